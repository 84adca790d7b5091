/*
 * Fixed strings shared by the program: two command-line flags, the default XML folder and file
 * name, and the starting database connection string.
 */
namespace TimeTableLinking.Globals
{
    public static class DEFINE
    {
        public const string Flag_UpdateToFileXml = "-update";
        public const string Flag_CommitFromFileXml = "-commit";
        public const string Patch_Folder_Xml_Default = "Xml";
        public const string Patch_File_Xml_Default = "TimeTable.fet";
        public const string Connection_Default = "Server=localhost;Database=timetable;User ID=timetable;Password=timetable";
    }
}
