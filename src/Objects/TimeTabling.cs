/*
 * In-memory timetable filled by either the database reader or the XML reader, and turned by
 * RegentrationXml into the text that XMLWriteFile saves. The lists start empty, but readers
 * replace them with lists of their own. RegentrationXml builds the whole tree in one expression,
 * so its element order is the file's order, whatever order the readers filled the lists in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace TimeTableLinking.Objects
{
    public class TimeTabling
    {
        public string Institution_Name;
        public string Comments;
        public List<Hour> Hours_List = new List<Hour>();
        public List<Day> Days_List = new List<Day>();
        public List<Year> Students_List = new List<Year>();
        public List<Teacher> Teachers_List = new List<Teacher>();
        public List<Subject> Subjects_List = new List<Subject>();
        public List<Building> Buildings_List = new List<Building>();
        public List<Room> Rooms_List = new List<Room>();
        public List<Activity_Tag> Activity_Tags_List = new List<Activity_Tag>();
        public List<Activity> Activities_List = new List<Activity>();

        /// <summary>
        /// Only hours and days get a count element, taken from the list size, so a count read from
        /// a file is never reused: two hours give Number_of_Hours 2 followed by two Hour elements.
        /// A null Institution_Name or Comments becomes an empty element, while a null Subject,
        /// Building, Teachers_List or Groups_List throws.
        /// </summary>
        public string RegentrationXml()
        {
            // Activity teachers are bare text Teacher elements, unlike the Name-wrapped teacher
            // list, and XmlConvert writes ints and Active as plain text such as true.
            XElement fet = new XElement("fet", new XAttribute("version", "5.44.0"),
                new XElement("Institution_Name", Institution_Name),
                new XElement("Comments", Comments),
                new XElement("Hours_List", new XElement("Number_of_Hours", Hours_List.Count),
                    Hours_List.Select(item => Named("Hour", item.Name))),
                new XElement("Days_List", new XElement("Number_of_Days", Days_List.Count),
                    Days_List.Select(item => Named("Day", item.Name))),
                new XElement("Students_List", Students_List.Select(item => new XElement("Year",
                    new XElement("Name", item.Name),
                    new XElement("Number_of_Students", item.Number_of_Students),
                    item.Groups_List.Select(group => Named("Group", group.Name))))),
                new XElement("Teachers_List", Teachers_List.Select(item => Named("Teacher", item.Name))),
                new XElement("Subjects_List", Subjects_List.Select(item => Named("Subject", item.Name))),
                new XElement("Activity_Tags_List", Activity_Tags_List.Select(item => Named("Activity_Tag", item.Name))),
                new XElement("Activities_List", Activities_List.Select(item => new XElement("Activity",
                    item.Teachers_List.Select(teacher => new XElement("Teacher", teacher.Name)),
                    new XElement("Subject", item.Subject.Name),
                    new XElement("Students", item.Students),
                    new XElement("Duration", item.Duration),
                    new XElement("Total_Duration", item.Total_Duration),
                    new XElement("Id", item.Id),
                    new XElement("Activity_Group_Id", item.Activity_Group_Id),
                    new XElement("Active", item.Active)))),
                new XElement("Buildings_List", Buildings_List.Select(item => Named("Building", item.Name))),
                new XElement("Rooms_List", Rooms_List.Select(item => new XElement("Room",
                    new XElement("Name", item.Name),
                    new XElement("Building", item.Building.Name),
                    new XElement("Capacity", item.Capacity)))));
            // The declaration is prefixed by hand because the string form of an XElement omits it.
            return new XDeclaration("1.0", "UTF-8", null) + "\n" + fet;
        }

        private static XElement Named(string element, string name)
        {
            return new XElement(element, new XElement("Name", name));
        }
    }
}
