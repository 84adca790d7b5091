/*
 * Shared connection string; FormConnection replaces the default after a successful test.
 */
using TimeTableLinking.Globals;

namespace TimeTableLinking.Untilites
{
    public static class Setting
    {
        public static string ConnectionString = DEFINE.Connection_Default;
    }
}
