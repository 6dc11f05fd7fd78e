/*
 * Asks for a new profile name and sets DialogResult to OK only when the text is not blank, holds
 * none of the characters Windows forbids in file names and matches no entry of ExistingNames.
 * Otherwise lblMessage says why and the form stays open. Closing it any other way yields Abort.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SmartBackup
{
    public partial class ProfileNameInputForm : Form
    {
        /// <summary>
        /// Must be set before OK is clicked, since IsTaken walks through it.
        /// </summary>
        internal ComboBox.ObjectCollection ExistingNames;

        public ProfileNameInputForm()
        {
            InitializeComponent();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            string Name = txtProfileName.Text;
            if (Name.Trim() == "")
                lblMessage.Text = "Bitte einen Namen eingeben.";
            else if (Name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || Name.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0)
                lblMessage.Text = "Der Name darf keines der Zeichen \\ / : * ? \" < > | enthalten.";
            else if (IsTaken(Name))
                lblMessage.Text = "Ein Profil mit diesem Namen gibt es schon.";
            else
                this.DialogResult = DialogResult.OK;
        }

        private bool IsTaken(string p_Name)
        {
            // Entries are compared by their ToString text, ignoring case, so "Daily" counts as
            // taken when "daily" is listed.
            foreach (object Existing in ExistingNames)
                if (string.Equals(Existing.ToString(), p_Name, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        private void ProfileNameInputForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every way of closing but a valid OK counts as abort.
            if (this.DialogResult != DialogResult.OK)
                this.DialogResult = DialogResult.Abort;
        }
    }
}
