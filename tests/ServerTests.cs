/*
 * Integration test on the database at Setting.ConnectionString. It replaces the rows of five
 * tables, runs ServerUpdateToXML and checks row order and column mapping. Years go in Y2 before Y1
 * and activities 8 before 7, so the expected lists show that id, not name, decides order.
 */
using MySqlConnector;
using TimeTableLinking.Objects;
using TimeTableLinking.Process;
using TimeTableLinking.Untilites;
using Xunit;

namespace TimeTableLinking.Tests
{
    public class ServerTests
    {
        [Fact]
        public void UpdateReadsTheTablesInOrder()
        {
            using (MySqlConnection connection = new MySqlConnection(Setting.ConnectionString))
            {
                connection.Open();
                // The activities insert names no columns, so its values follow the table's column
                // order, which is the order ServerUpdateToXML reads by position.
                new MySqlCommand(@"DELETE FROM years; DELETE FROM student_groups; DELETE FROM activities;
                    DELETE FROM activity_teachers; DELETE FROM rooms;
                    INSERT INTO years (name, number_of_students) VALUES ('Y2', 25), ('Y1', 30);
                    INSERT INTO student_groups (year, name) VALUES ('Y1', 'Y1a'), ('Y2', 'Y2a');
                    INSERT INTO activities VALUES (8, 'Art', 'Y2', 1, 1, 0, 0), (7, 'Math', 'Y1', 1, 2, 7, 1);
                    INSERT INTO activity_teachers (activity_id, teacher) VALUES (7, 'Bob'), (8, 'Cy'), (7, 'Ann');
                    INSERT INTO rooms (name, building, capacity) VALUES ('R1', 'Main', 40);", connection).ExecuteNonQuery();
            }
            TimeTabling scheduler = new ServerUpdateToXML().Scheduler;
            Assert.Equal(new[] { "Y2 25 Y2a", "Y1 30 Y1a" }, scheduler.Students_List.ConvertAll(
                item => item.Name + " " + item.Number_of_Students + " " + Assert.Single(item.Groups_List).Name));
            // Activity 7 sorts first; its teachers come back in insertion order, and Active prints
            // as True through the string form of bool.
            Activity activity = scheduler.Activities_List[0];
            Assert.Equal(new[] { "Bob", "Ann" }, activity.Teachers_List.ConvertAll(item => item.Name));
            Assert.Equal("Math Y1 1 2 7 7 True", activity.Subject.Name + " " + activity.Students + " " + activity.Duration + " " +
                activity.Total_Duration + " " + activity.Id + " " + activity.Activity_Group_Id + " " + activity.Active);
            Room room = Assert.Single(scheduler.Rooms_List);
            Assert.Equal("R1 Main 40", room.Name + " " + room.Building.Name + " " + room.Capacity);
        }
    }
}
