/*
 * Builds a TimeTabling from the database inside the constructor: it opens the connection, reads
 * each table ordered by id and closes the connection. Years and activities are read in full first,
 * and only after that does each get its own query for groups or teachers. By then Read has closed
 * its reader, which matters because a connection serves one open reader at a time.
 * Institution_Name and Comments are never set and stay null.
 */
using TimeTableLinking.Objects;

namespace TimeTableLinking.Process
{
    public class ServerUpdateToXML : AbstractServer
    {
        public ServerUpdateToXML()
        {
            Connection.Open();
            Scheduler = new TimeTabling();
            Scheduler.Hours_List = Read("SELECT name FROM hours ORDER BY id", row => new Hour { Name = row.GetString(0) });
            Scheduler.Days_List = Read("SELECT name FROM days ORDER BY id", row => new Day { Name = row.GetString(0) });
            Scheduler.Students_List = Read("SELECT name, number_of_students FROM years ORDER BY id",
                row => new Year { Name = row.GetString(0), Number_of_Students = row.GetInt32(1) });
            // Groups join their year by name, so years sharing a name all receive the groups of
            // each.
            foreach (Year year in Scheduler.Students_List)
                year.Groups_List = Read("SELECT name FROM student_groups WHERE year = @p0 ORDER BY id",
                    row => new Group { Name = row.GetString(0) }, year.Name);
            Scheduler.Teachers_List = Read("SELECT name FROM teachers ORDER BY id", row => new Teacher { Name = row.GetString(0) });
            Scheduler.Subjects_List = Read("SELECT name FROM subjects ORDER BY id", row => new Subject { Name = row.GetString(0) });
            Scheduler.Activity_Tags_List = Read("SELECT name FROM activity_tags ORDER BY id", row => new Activity_Tag { Name = row.GetString(0) });
            // Columns are read by position, so the table must hold id, subject, students,
            // duration, total duration, group id and active in that order; a NULL in any of them
            // throws.
            Scheduler.Activities_List = Read("SELECT * FROM activities ORDER BY id", row => new Activity
            {
                Id = row.GetInt32(0), Subject = new Subject { Name = row.GetString(1) }, Students = row.GetString(2), Duration = row.GetInt32(3),
                Total_Duration = row.GetInt32(4), Activity_Group_Id = row.GetInt32(5), Active = row.GetBoolean(6)
            });
            foreach (Activity activity in Scheduler.Activities_List)
                activity.Teachers_List = Read("SELECT teacher FROM activity_teachers WHERE activity_id = @p0 ORDER BY id",
                    row => new Teacher { Name = row.GetString(0) }, activity.Id);
            Scheduler.Buildings_List = Read("SELECT name FROM buildings ORDER BY id", row => new Building { Name = row.GetString(0) });
            Scheduler.Rooms_List = Read("SELECT name, building, capacity FROM rooms ORDER BY id",
                row => new Room { Name = row.GetString(0), Building = new Building { Name = row.GetString(1) }, Capacity = row.GetInt32(2) });
            Connection.Close();
        }
    }
}
