/*
 * Saves a timetable by writing RegentrationXml to the file in the constructor, replacing any
 * existing content.
 */
using System.IO;
using TimeTableLinking.Objects;

namespace TimeTableLinking.Process
{
    public class XMLWriteFile : AbstractXML
    {
        public XMLWriteFile(TimeTabling scheduler, string fileName)
        {
            Scheduler = scheduler;
            File.WriteAllText(fileName, scheduler.RegentrationXml());
        }
    }
}
