using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The plug-in keeps static state (settings, profiles, the log document): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartBackup.Tests
{
    /// <summary>Starts the plug-in as the host does (Initialize, its tab in a window), in its folder without settings
    /// or profiles; Data is a folder for the files of a test.</summary>
    internal sealed class TestHost : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly string Folder = CMainFunctions.BasePath;
        public readonly string Data = Path.Combine(Path.GetTempPath(), "sbtest" + Guid.NewGuid().ToString("N")) + "/";
        public PluginForm Plugin;
        private Form _Window;

        public TestHost()
        {
            RemoveSettings();
            Directory.CreateDirectory(Data);
            Start();
        }

        private void RemoveSettings()
        {
            foreach (string Ini in Directory.GetFiles(Folder, "*.ini"))
                File.Delete(Ini);
            if (Directory.Exists(HtmlLogger.LogPath))
                Directory.Delete(HtmlLogger.LogPath, true);
        }

        public void Start()
        {
            CMainFunctions.Config = null;
            Plugin = new PluginForm();
            Plugin.Initialize("");
            _Window = new Form { ClientSize = new System.Drawing.Size(640, 420) };
            TabControl Tabs = new TabControl { Dock = DockStyle.Fill };
            Tabs.TabPages.Add((TabPage)Plugin.ReturnPluginTab());
            _Window.Controls.Add(Tabs);
            _Window.Show();
            Application.DoEvents();
        }

        /// <summary>Closes as the host does (SaveConfig, Cleanup) and starts again on the same folder.</summary>
        public void Restart()
        {
            Close();
            Start();
        }

        private void Close()
        {
            Plugin.SaveConfig();
            Plugin.Cleanup();
            _Window.Dispose();
        }

        public string Status
        {
            get { return Field<Label>("lblStatus").Text; }
        }

        public T Field<T>(string p_Name)
        {
            return Field<T>(Plugin, p_Name);
        }

        public static T Field<T>(object p_Owner, string p_Name)
        {
            return (T)p_Owner.GetType().GetField(p_Name, Private).GetValue(p_Owner);
        }

        /// <summary>Calls one of the form's event handlers.</summary>
        public void Call(string p_Handler, EventArgs p_Args = null)
        {
            typeof(PluginForm).GetMethod(p_Handler, Private).Invoke(Plugin, new object[] { Plugin, p_Args ?? EventArgs.Empty });
        }

        public CBackupObject Add(string p_Path)
        {
            Plugin.AddObjectToList(p_Path, Directory.Exists(p_Path));
            return (CBackupObject)Plugin.lvwElements.Items[p_Path].Tag;
        }

        public void Select(params string[] p_Paths)
        {
            foreach (ListViewItem LVI in Plugin.lvwElements.Items)
                LVI.Selected = Array.IndexOf(p_Paths, LVI.Name) >= 0;
        }

        /// <summary>Runs p_Act on the dialog of type T as soon as the next modal call shows it.</summary>
        public static void WhenShown<T>(Action<T> p_Act) where T : Form
        {
            Timer Poll = new Timer { Interval = 50 };
            Form[] Before = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(Before, 0);
            Poll.Tick += (s, e) =>
            {
                foreach (Form Open in Application.OpenForms)
                    if (Open is T && Open.Visible && Array.IndexOf(Before, Open) < 0)
                    {
                        Poll.Dispose();
                        p_Act((T)Open);
                        return;
                    }
            };
            Poll.Start();
        }

        public void Dispose()
        {
            Close();
            Directory.Delete(Data, true);
            RemoveSettings();
        }
    }
}
