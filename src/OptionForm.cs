/*
 * Window that only builds its designer controls, with no behaviour of its own.
 */
using System.Windows.Forms;

namespace SmartBackup
{
    public partial class OptionForm : Form
    {
        public OptionForm()
        {
            InitializeComponent();
        }
    }
}
