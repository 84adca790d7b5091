/*
 * Room with a capacity; Building holds only a name, not a shared object.
 */
namespace TimeTableLinking.Objects
{
    public class Room
    {
        public string Name;
        public Building Building;
        public int Capacity;
    }
}
