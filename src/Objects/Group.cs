/*
 * Student group name, listed under its Year in both the database and the XML.
 */
namespace TimeTableLinking.Objects
{
    public class Group
    {
        public string Name;
    }
}
