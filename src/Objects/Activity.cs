/*
 * Plain data for one activity, filled field by field from the database or the XML file and written
 * back by RegentrationXml.
 */
using System.Collections.Generic;

namespace TimeTableLinking.Objects
{
    public class Activity
    {
        public List<Teacher> Teachers_List;
        public Subject Subject;
        public string Students;
        public int Duration;
        public int Total_Duration;
        public int Id;
        public int Activity_Group_Id;
        public bool Active;
    }
}
