using System;
using System.Diagnostics;
using System.Windows.Forms;
using AutoUpdaterDotNET;

namespace Sirius
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
            //The download dialog leaves the downloaded setup to be started once the program has ended
            if (AutoUpdater.StartSetUp)
            {
                Process.Start(new ProcessStartInfo { FileName = AutoUpdater.Setup_Path, UseShellExecute = true });
            }
        }
    }
}
