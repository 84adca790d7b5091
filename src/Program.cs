/*
 * With arguments, Adapter runs them through Execute; with none, FormTest starts on the STA thread
 * that Windows Forms needs.
 */
using System;
using System.Windows.Forms;
using TimeTableLinking.Gui;

namespace TimeTableLinking
{
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0) new Adapter(args).Execute();
            else Application.Run(new FormTest());
        }
    }
}
