using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoUpdaterDotNET;

namespace Sirius.Tests
{
    /// <summary>
    /// The program in the test's output folder: its files, its main window, the control unit as shipped,
    /// and the message boxes it shows (answered as soon as they open).
    /// </summary>
    public sealed class ProgramUnderTest : IDisposable
    {
        public static readonly string Folder = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
        public static readonly string LocalXml = Path.Combine(Folder, "SiriusII_Local_Config.xml");

        private readonly Timer answerer = new Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();
        public MainForm Form;

        public ProgramUnderTest()
        {
            // A new start of the program: nothing read yet from an earlier test's local config
            AutoUpdater.InstalledVersions = new ComponentVersions();
            File.Delete(ControlUnit.ImagePath);
            answerer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add(box.Text);
                    box.Close();
                }
            };
            answerer.Start();
        }

        /// <summary>
        /// A program folder as the setup leaves it: nothing downloaded
        /// </summary>
        public static void Fresh()
        {
            foreach (string file in new[] { LocalXml, Path.Combine(Folder, "ReadMe.rtf") })
            {
                File.Delete(file);
            }
            foreach (string folder in new[] { "Firmware", "FactoryConfigurations", "DataLinkerDriver" })
            {
                if (Directory.Exists(Path.Combine(Folder, folder))) Directory.Delete(Path.Combine(Folder, folder), true);
            }
        }

        public void Start()
        {
            Form = new MainForm();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public object Call(string method, params object[] arguments)
        {
            return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, arguments);
        }

        /// <summary>
        /// A click as the user makes it; a button that is hidden or disabled takes none
        /// </summary>
        public void Click(string control)
        {
            Control clicked = Get<Control>(control);
            if (clicked is Button button)
            {
                button.PerformClick();
            }
            else
            {
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(clicked, new object[] { EventArgs.Empty });
            }
            Application.DoEvents();
        }

        public void Dispose()
        {
            answerer.Dispose();
            if (Form != null) Form.Dispose();
            // Takes what is left in the queue, such as the quit message of Application.Exit, so that
            // the next test's dialogs do not end at once
            Application.DoEvents();
        }
    }
}
