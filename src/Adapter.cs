/*
 * Runs one action picked by command-line arguments: the first argument is a mode flag and the
 * second names an XML file. In update mode it pulls a timetable from ServerUpdateToXML, writes it
 * to that file through XMLWriteFile and then shows a message box, while commit mode only shows a
 * message box.
 */
using System;
using System.Linq;
using TimeTableLinking.Gui;
using System.Windows.Forms;
using TimeTableLinking.Globals;
using TimeTableLinking.Objects;
using TimeTableLinking.Process;

namespace TimeTableLinking
{
    public class Adapter
    {
        private string m_strFlag;
        private string m_strFileName;
        private TimeTabling m_Scheduler;

        /// <summary>
        /// With no arguments both fields stay null; with only one, m_strFileName stays null.
        /// </summary>
        public Adapter(string[] args)
        {
            int count = args.Count();
            if (count >= 1)
            {
                m_strFlag = args[0];
                if (count >= 2) m_strFileName = args[1];
            }
        }

        public void Execute()
        {
            if (m_strFlag == DEFINE.Flag_UpdateToFileXml) UpdateToFileXml();
            else if (m_strFlag == DEFINE.Flag_CommitFromFileXml) CommitFromFileXml();
        }

        private void UpdateToFileXml()
        {
            Update();
            // Save must follow Update, because it writes m_Scheduler, which Update fills.
            Save();
            MessageBox.Show("Update");
        }

        private void CommitFromFileXml()
        {
            MessageBox.Show("Commit");
        }

        private void Update()
        {
            m_Scheduler = new ServerUpdateToXML().Scheduler;
        }

        private void Save() 
        {
            new XMLWriteFile(m_Scheduler, m_strFileName);
        }

        private void Load() 
        {

        }

        private void Commit() 
        {

        }
    }
}
