/*
 * Base for the XML reader and writer, exposing the timetable they fill or save.
 */
using TimeTableLinking.Objects;

namespace TimeTableLinking.Process
{
    public abstract class AbstractXML
    {
        public TimeTabling Scheduler;
    }
}
