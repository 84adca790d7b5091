/*
 * Teacher name, used both for the teacher list and inside activities.
 */
namespace TimeTableLinking.Objects
{
    public class Teacher
    {
        public string Name;
    }
}
