/*
 * Named activity tag, written as an Activity_Tag element with a Name child.
 */
namespace TimeTableLinking.Objects
{
    public class Activity_Tag
    {
        public string Name;
    }
}
