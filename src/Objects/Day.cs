/*
 * Day name, kept in list order and written as a Day element with a Name child.
 */
namespace TimeTableLinking.Objects
{
    public class Day
    {
        public string Name;
    }
}
