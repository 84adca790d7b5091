/*
 * Small window for editing the database connection string. It tests the string by opening a
 * connection and stores it in Setting only when that test succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MySqlConnector;
using TimeTableLinking.Untilites;

namespace TimeTableLinking.Gui
{
    public class FormConnection : Form
    {
        private TextBox textBox_Connection;
        private Button button_Connect;
        public FormConnection()
        {
            this.InitializeComponent();
            this.textBox_Connection.Text = Setting.ConnectionString;
        }
        /// <summary>
        /// A failed open leaves Setting unchanged and the form open, showing the exception message;
        /// servers built later read the stored string when they are constructed.
        /// </summary>
        private void button_Connect_Click(object sender, EventArgs e)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this.textBox_Connection.Text))
                    connection.Open();
                Setting.ConnectionString = this.textBox_Connection.Text;
                MessageBox.Show("Connected");
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.textBox_Connection = new TextBox();
            this.button_Connect = new Button();
            this.textBox_Connection.Location = new Point(12, 12);
            this.textBox_Connection.Size = new Size(460, 20);
            this.button_Connect.Location = new Point(397, 38);
            this.button_Connect.Size = new Size(75, 23);
            this.button_Connect.Text = "Connect";
            this.button_Connect.Click += new EventHandler(this.button_Connect_Click);
            this.ClientSize = new Size(484, 73);
            this.Controls.Add(this.button_Connect);
            this.Controls.Add(this.textBox_Connection);
            this.Text = "Connection";
        }
    }
}
