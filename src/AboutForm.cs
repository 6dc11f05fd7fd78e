/*
 * Shows the about box and sets its version label from the first three parts of the assembly
 * version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace SmartBackup
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        }
    }
}
