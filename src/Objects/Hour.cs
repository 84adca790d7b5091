/*
 * Hour name; the XML writer counts these to fill Number_of_Hours.
 */
namespace TimeTableLinking.Objects
{
    public class Hour
    {
        public string Name;
    }
}
