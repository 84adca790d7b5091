/*
 * Building name; each room gets its own instance built from a name.
 */
namespace TimeTableLinking.Objects
{
    public class Building
    {
        public string Name;
    }
}
