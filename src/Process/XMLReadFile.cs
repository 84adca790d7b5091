/*
 * Loads a timetable file into a TimeTabling in the constructor. Each list is found by its wrapper
 * element and then its item elements, so a missing wrapper gives an empty list and other children
 * such as Number_of_Hours are skipped. String fields use the string cast and become null when the
 * element is absent. Int and bool fields use explicit casts, which throw when the element is
 * missing or cannot be parsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using TimeTableLinking.Objects;

namespace TimeTableLinking.Process
{
    public class XMLReadFile : AbstractXML
    {
        public XMLReadFile(string fileName)
        {
            XElement fet = XElement.Load(fileName);
            Scheduler = new TimeTabling();
            Scheduler.Institution_Name = (string)fet.Element("Institution_Name");
            Scheduler.Comments = (string)fet.Element("Comments");
            Scheduler.Hours_List = Read(fet, "Hours_List", "Hour", item => new Hour { Name = Name(item) });
            Scheduler.Days_List = Read(fet, "Days_List", "Day", item => new Day { Name = Name(item) });
            Scheduler.Students_List = Read(fet, "Students_List", "Year", item => new Year
            {
                Name = Name(item),
                Number_of_Students = (int)item.Element("Number_of_Students"),
                Groups_List = item.Elements("Group").Select(group => new Group { Name = Name(group) }).ToList()
            });
            Scheduler.Teachers_List = Read(fet, "Teachers_List", "Teacher", item => new Teacher { Name = Name(item) });
            Scheduler.Subjects_List = Read(fet, "Subjects_List", "Subject", item => new Subject { Name = Name(item) });
            Scheduler.Activity_Tags_List = Read(fet, "Activity_Tags_List", "Activity_Tag", item => new Activity_Tag { Name = Name(item) });
            // Inside an activity the teachers are bare text elements, unlike Teachers_List
            // entries, so Value is read directly; Active goes through XmlConvert, so the lowercase
            // true or false written by RegentrationXml parses.
            Scheduler.Activities_List = Read(fet, "Activities_List", "Activity", item => new Activity
            {
                Teachers_List = item.Elements("Teacher").Select(teacher => new Teacher { Name = teacher.Value }).ToList(),
                Subject = new Subject { Name = (string)item.Element("Subject") }, Students = (string)item.Element("Students"),
                Duration = (int)item.Element("Duration"), Total_Duration = (int)item.Element("Total_Duration"), Id = (int)item.Element("Id"),
                Activity_Group_Id = (int)item.Element("Activity_Group_Id"), Active = (bool)item.Element("Active")
            });
            Scheduler.Buildings_List = Read(fet, "Buildings_List", "Building", item => new Building { Name = Name(item) });
            Scheduler.Rooms_List = Read(fet, "Rooms_List", "Room", item => new Room
            {
                Name = Name(item), Building = new Building { Name = (string)item.Element("Building") }, Capacity = (int)item.Element("Capacity")
            });
        }

        /// <summary>
        /// Example: a Hours_List with two Hour children yields two items in document order; several
        /// Hours_List wrappers would be merged into one list.
        /// </summary>
        private static List<T> Read<T>(XElement fet, string list, string element, Func<XElement, T> make)
        {
            return fet.Elements(list).Elements(element).Select(make).ToList();
        }

        private static string Name(XElement item)
        {
            return (string)item.Element("Name");
        }
    }
}
