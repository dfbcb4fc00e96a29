using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using prinonia.Properties;

// Forms share one display and the program keeps static state (the splash, the registry).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace prinonia.Tests
{
    /// <summary>
    /// Starts the program's main window as Program.Main does and reaches its menu by item names.
    /// </summary>
    static class ProgramDriver
    {
        public const string Key = "Software\\ObtaNia";

        public static void ClearRegistry()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
        }

        public static string Stored(string name)
        {
            return new registry_helper().read_registry(name);
        }

        /// <summary>
        /// Runs read with the named URL setting pointed at a file that holds xml, then restores it.
        /// </summary>
        public static void ReadFromFile(string setting, string xml, Action read)
        {
            object url = Settings.Default[setting];
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, xml);
                Settings.Default[setting] = file;
                read();
            }
            finally
            {
                Settings.Default[setting] = url;
                File.Delete(file);
            }
        }

        public static formMAIN StartMain()
        {
            formMAIN main = new formMAIN();
            main.Show();
            DateTime until = DateTime.Now.AddSeconds(20);
            while (formMAIN.about != null && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.Null(formMAIN.about); // the splash was closed once the window was activated
            return main;
        }

        public static T Item<T>(this formMAIN main, string name) where T : ToolStripItem
        {
            return (T)main.ContextMenuStrip.Items[name];
        }

        public static ToolStripComboBox Stations(this formMAIN main)
        {
            return main.Item<ToolStripComboBox>("menuSTATIONLIST");
        }
    }
}
