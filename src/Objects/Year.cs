/*
 * Year of students; Groups_List stays null until a reader assigns it.
 */
using System.Collections.Generic;

namespace TimeTableLinking.Objects
{
    public class Year
    {
        public string Name;
        public int Number_of_Students;
        public List<Group> Groups_List;
    }
}
