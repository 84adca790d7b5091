/*
 * Base for classes that load the timetable from MySQL. Each instance builds its connection from
 * the Setting string current when the instance is constructed, and Read runs one query over that
 * connection.
 */
using System;
using System.Collections.Generic;
using MySqlConnector;
using TimeTableLinking.Objects;
using TimeTableLinking.Untilites;

namespace TimeTableLinking.Process
{
    public abstract class AbstractServer
    {
        public TimeTabling Scheduler;
        protected MySqlConnection Connection = new MySqlConnection(Setting.ConnectionString);

        protected List<T> Read<T>(string sql, Func<MySqlDataReader, T> make, params object[] values)
        {
            List<T> list = new List<T>();
            using (MySqlCommand command = new MySqlCommand(sql, Connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                using (MySqlDataReader reader = command.ExecuteReader())
                    while (reader.Read()) list.Add(make(reader));
            }
            return list;
        }
    }
}
