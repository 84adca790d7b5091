/*
 * Subject name; each activity holds its own instance built from a name string.
 */
namespace TimeTableLinking.Objects
{
    public class Subject
    {
        public string Name;
    }
}
