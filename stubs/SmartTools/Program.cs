// Stand-in for the host program SmartTools: puts a downloaded plug-in update in place, loads SmartBackup.dll
// from its own folder, shows the plug-in's tab and offers its options, update check and about box.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SmartTools
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            string Folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            foreach (string Update in Directory.GetFiles(Folder, "*.new"))
            {
                string Installed = Update.Substring(0, Update.Length - 4);
                File.Delete(Installed);
                File.Move(Update, Installed);
            }

            Assembly PluginAssembly = Assembly.LoadFrom(Path.Combine(Folder, "SmartBackup.dll"));
            Type PluginType = Array.Find(PluginAssembly.GetExportedTypes(), T => typeof(ISmartTools).IsAssignableFrom(T));
            ISmartTools Plugin = (ISmartTools)Activator.CreateInstance(PluginType);
            Plugin.Initialize("");

            Form Main = new Form { Text = "SmartTools", ClientSize = new System.Drawing.Size(640, 440) };
            TabControl Tabs = new TabControl { Dock = DockStyle.Fill };
            Tabs.TabPages.Add((TabPage)Plugin.ReturnPluginTab());
            MenuStrip Menu = new MenuStrip();
            ToolStripMenuItem Extras = new ToolStripMenuItem("Extras");
            Extras.DropDownItems.Add("Optionen...", null, (s, e) => Plugin.Options());
            Extras.DropDownItems.Add("Auf Updates prüfen", null, (s, e) => Plugin.UpdateCheck());
            Extras.DropDownItems.Add("Über SmartBackup...", null, (s, e) => Plugin.ShowAboutBox());
            Menu.Items.Add(Extras);
            Main.Controls.Add(Tabs);
            Main.Controls.Add(Menu);
            Main.MainMenuStrip = Menu;
            Main.FormClosing += (s, e) => { Plugin.SaveConfig(); Plugin.Cleanup(); };
            Application.Run(Main);
        }
    }
}
