/*
 * Tests XMLReadFile against a Sample.fet file beside the tests, and checks that XMLWriteFile
 * output reads back to the same serialization.
 */
using System.IO;
using TimeTableLinking.Objects;
using TimeTableLinking.Process;
using Xunit;

namespace TimeTableLinking.Tests
{
    public class XmlTests
    {
        [Fact]
        public void OpenReadsEveryListOfTheFile()
        {
            TimeTabling scheduler = new XMLReadFile("Sample.fet").Scheduler;
            Assert.Equal("School Term 1", scheduler.Institution_Name + " " + scheduler.Comments);
            Assert.Equal(new[] { "8", "9" }, scheduler.Hours_List.ConvertAll(item => item.Name));
            // Days_List is expected to be empty, whether absent or without Day children, since
            // Read returns an empty list either way.
            Assert.Empty(scheduler.Days_List);
            Year year = Assert.Single(scheduler.Students_List);
            Assert.Equal("Y1 30 Y1a", year.Name + " " + year.Number_of_Students + " " + Assert.Single(year.Groups_List).Name);
            Activity activity = Assert.Single(scheduler.Activities_List);
            Assert.Equal(new[] { "Ann", "Bob" }, activity.Teachers_List.ConvertAll(item => item.Name));
            Assert.Equal("Math Y1 1 2 7 0 True", activity.Subject.Name + " " + activity.Students + " " + activity.Duration + " " +
                activity.Total_Duration + " " + activity.Id + " " + activity.Activity_Group_Id + " " + activity.Active);
            Room room = Assert.Single(scheduler.Rooms_List);
            Assert.Equal("R1 Main 40", room.Name + " " + room.Building.Name + " " + room.Capacity);
        }

        [Fact]
        public void SaveWritesWhatOpenReadsBack()
        {
            TimeTabling scheduler = new XMLReadFile("Sample.fet").Scheduler;
            string fileName = Path.GetTempFileName();
            new XMLWriteFile(scheduler, fileName);
            // Comparing two serializations instead of the raw files avoids depending on
            // formatting: the saved text is reread and written again, so any field lost on the way
            // changes the string.
            Assert.Equal(scheduler.RegentrationXml(), new XMLReadFile(fileName).Scheduler.RegentrationXml());
            // The activity teacher must stay a bare text element, not one wrapped in Name.
            Assert.Contains("<Teacher>Bob</Teacher>", File.ReadAllText(fileName));
        }
    }
}
