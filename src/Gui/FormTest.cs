/*
 * A test window that moves a timetable between an XML file, a server and the screen. Scheduler is
 * the shared state. Open replaces it with the timetable read from a chosen file and lists its
 * contents. Update replaces it with the one from ServerUpdateToXML and shows its XML text. Save
 * writes whatever it holds to a fixed file beside the executable, and Connect only opens a
 * FormConnection dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using TimeTableLinking.Globals;
using TimeTableLinking.Objects;
using TimeTableLinking.Process;
using TimeTableLinking.Untilites;
using Day = TimeTableLinking.Objects.Day;

namespace TimeTableLinking.Gui
{
    public class FormTest : Form
    {
        private AbstractXML Xml;
        private AbstractServer Server;
        private TimeTabling Scheduler;
        private FormConnection frmConnect;
        private ListBox listBox;
        private Button button_Open;
        private OpenFileDialog openFileDialog;
        private Button button_Save;
        private SaveFileDialog saveFileDialog;
        private RichTextBox richTextBox;
        private Button button_Connect;
        private Button button_Update;
        private IContainer components = null;
        public FormTest()
        {
            this.InitializeComponent();
            // Starts with an empty TimeTabling, so Save has a timetable to write even before Open
            // or Update.
            this.Scheduler = new TimeTabling();
        }
        protected override void Dispose(bool disposing) { if (disposing && (this.components != null)) { this.components.Dispose(); } base.Dispose(disposing); }
        private void button_Open_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                MessageBox.Show(fileName);
                this.Xml = new XMLReadFile(fileName);
                // The reader's timetable becomes the form's Scheduler, so a later Save writes what
                // was opened.
                Scheduler = this.Xml.Scheduler;
                Display(Scheduler);
            }
        }
        /// <summary>
        /// Clears the list, then adds the institution name and comments, then one line per item of
        /// each list that is not null, in a fixed order: hours, days, years, teachers, subjects,
        /// buildings, rooms, activity tags and activities. Years add their student count and group
        /// count. Rooms add their building name and capacity. Activities join teacher count,
        /// subject name, duration, total duration, id, group id, active flag and students,
        /// separated by spaces.
        /// </summary>
        private void Display(TimeTabling scheduler)
        {
            listBox.Items.Clear();
            listBox.Items.Add(scheduler.Institution_Name);
            listBox.Items.Add(scheduler.Comments);

            if (scheduler.Hours_List != null)
                foreach (Hour item in scheduler.Hours_List)
                    listBox.Items.Add(item.Name);

            if (scheduler.Days_List != null)
                foreach (Day item in scheduler.Days_List)
                    listBox.Items.Add(item.Name);

            if (scheduler.Students_List != null)
                foreach (Year item in scheduler.Students_List)
                    listBox.Items.Add(item.Name + " " + item.Number_of_Students + " " + item.Groups_List.Count);

            if (scheduler.Teachers_List != null)
                foreach (Teacher item in scheduler.Teachers_List)
                    listBox.Items.Add(item.Name);

            if (scheduler.Subjects_List != null)
                foreach (Subject item in scheduler.Subjects_List)
                    listBox.Items.Add(item.Name);

            if (scheduler.Buildings_List != null)
                foreach (Building item in scheduler.Buildings_List)
                    listBox.Items.Add(item.Name);

            if (scheduler.Rooms_List != null)
                foreach (Room item in scheduler.Rooms_List)
                    listBox.Items.Add(item.Name + " " + item.Building.Name + " " + item.Capacity);

            if (scheduler.Activity_Tags_List != null)
                foreach (Activity_Tag item in scheduler.Activity_Tags_List)
                    listBox.Items.Add(item.Name);

            if (scheduler.Activities_List != null)
                foreach (Activity item in scheduler.Activities_List)
                    listBox.Items.Add(item.Teachers_List.Count + " " +
                        item.Subject.Name + " " + item.Duration + " " +
                        item.Total_Duration + " " + item.Id + " " +
                        item.Activity_Group_Id + " " + item.Active + " " + item.Students);
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            this.richTextBox.Clear();
            // Shows the timetable's XML text before it is written.
            this.richTextBox.Text = Scheduler.RegentrationXml();
            string strCurrentFolder = Path.GetDirectoryName(Application.ExecutablePath);
            // The folder under the executable's directory is created first so XMLWriteFile can
            // write into it. Paths are joined with backslashes.
            if (!Directory.Exists(String.Format("{0}\\{1}", strCurrentFolder, DEFINE.Patch_Folder_Xml_Default)))
                Directory.CreateDirectory(String.Format("{0}\\{1}", strCurrentFolder, DEFINE.Patch_Folder_Xml_Default));
            Xml = new XMLWriteFile(Scheduler, String.Format("{0}\\{1}\\{2}", strCurrentFolder, DEFINE.Patch_Folder_Xml_Default, DEFINE.Patch_File_Xml_Default));
        }

        private void button_Connect_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns.
            using (this.frmConnect = new FormConnection())
                this.frmConnect.ShowDialog();
        }

        private void button_Update_Click(object sender, EventArgs e)
        {
            this.Server = new ServerUpdateToXML();
            this.richTextBox.Clear();
            // Replaces Scheduler, so a following Save writes the server's timetable. The list box
            // keeps its old contents until Open is used again.
            this.Scheduler = this.Server.Scheduler;
            this.richTextBox.Text = this.Scheduler.RegentrationXml();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormTest));
            this.listBox = new ListBox();
            this.button_Open = new Button();
            this.openFileDialog = new OpenFileDialog();
            this.button_Save = new Button();
            this.saveFileDialog = new SaveFileDialog();
            this.richTextBox = new RichTextBox();
            this.button_Connect = new Button();
            this.button_Update = new Button();
            this.SuspendLayout();
            // 
            // listBox
            // 
            this.listBox.FormattingEnabled = true;
            this.listBox.Location = new Point(12, 12);
            this.listBox.Name = "listBox";
            this.listBox.Size = new Size(709, 186);
            this.listBox.TabIndex = 0;
            // 
            // button_Open
            // 
            this.button_Open.Location = new Point(646, 386);
            this.button_Open.Name = "button_Open";
            this.button_Open.Size = new Size(75, 23);
            this.button_Open.TabIndex = 1;
            this.button_Open.Text = "Open";
            this.button_Open.UseVisualStyleBackColor = true;
            this.button_Open.Click += new EventHandler(this.button_Open_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "All files (*.*)|*.*";
            this.openFileDialog.InitialDirectory = "C:\\";
            // 
            // button_Save
            // 
            this.button_Save.Location = new Point(565, 386);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new Size(75, 23);
            this.button_Save.TabIndex = 2;
            this.button_Save.Text = "Save";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "TKB (*.fet)|*.fet";
            this.saveFileDialog.InitialDirectory = "C:\\";
            // 
            // richTextBox
            // 
            this.richTextBox.Location = new Point(12, 204);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new Size(709, 176);
            this.richTextBox.TabIndex = 3;
            this.richTextBox.Text = "";
            // 
            // button_Connect
            // 
            this.button_Connect.Location = new Point(484, 386);
            this.button_Connect.Name = "button_Connect";
            this.button_Connect.Size = new Size(75, 23);
            this.button_Connect.TabIndex = 4;
            this.button_Connect.Text = "Connect";
            this.button_Connect.UseVisualStyleBackColor = true;
            this.button_Connect.Click += new EventHandler(this.button_Connect_Click);
            // 
            // button_Update
            // 
            this.button_Update.Location = new Point(403, 386);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new Size(75, 23);
            this.button_Update.TabIndex = 5;
            this.button_Update.Text = "Update";
            this.button_Update.UseVisualStyleBackColor = true;
            this.button_Update.Click += new EventHandler(this.button_Update_Click);
            // 
            // FormTest
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(733, 421);
            this.Controls.Add(this.button_Update);
            this.Controls.Add(this.button_Connect);
            this.Controls.Add(this.richTextBox);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.button_Open);
            this.Controls.Add(this.listBox);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTest";
            this.Text = "Form test linking Xml";
            this.ResumeLayout(false);
        }
    }
}
