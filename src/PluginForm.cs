/*
 * Provides the backup plugin's user interface: a tab with a list of files and folders to back up,
 * one column per copy option, a per-item target path column, and a profile selector with menus for
 * profiles, items and backups. Initialize must run first; it creates the status notifier, the
 * CMainFunctions instance and the updater, then loads the config, which selects the last used
 * profile. Every profile switch goes through cmbProfiles_SelectedIndexChanged, which saves the
 * outgoing CMainFunctions.CurrentProfile, makes the chosen combo item's CIniManager current and
 * refills the list from it. Each list item carries its CBackupObject in Tag, and its Name holds
 * the object's path so duplicates can be found by key. Edits made through the menus, mouse,
 * keyboard or drag and drop change the list and then call SaveProfile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Welmeren;
using SmartTools;
using SmartBackup.Properties;

namespace SmartBackup
{
    public partial class PluginForm : Form, ISmartTools
    {
        /// <summary>
        /// Text colour of items whose path does not exist, applied by CheckObjectsExist.
        /// </summary>
        private readonly Color COLOR_DISABLED = Color.DarkGray;
        /// <summary>
        /// Text colour of items whose path exists.
        /// </summary>
        private readonly Color COLOR_ENABLED = Color.Black;
        private CMainFunctions _MainFunctions;
        private CUpdater _Updater;
        internal CNotifier Messages;
        /// <summary>
        /// Set by a right click on an option cell in lvwElements_MouseClick; the next opening of
        /// the item context menu is cancelled and the flag cleared.
        /// </summary>
        private bool _bSkipMenu;
        ToolTip TTHelp;
        /// <summary>
        /// Re-entrancy guard for lvwElements_ColumnWidthChanged, which saves the config and could
        /// otherwise run again while a width change is being handled.
        /// </summary>
        private bool bColumnWidthChangedRunning = false;


        /// <summary>
        /// Only builds the controls; Messages, _MainFunctions and _Updater stay null until
        /// Initialize is called.
        /// </summary>
        public PluginForm()
        {
            InitializeComponent();
        }

        #region ISmartTools members
        #region Public functions
        /// <summary>
        /// Hands out the designer-built tab page as an object rather than the form itself.
        /// </summary>
        public Object ReturnPluginTab()
        { return PluginSmartBackup; }

        /// <summary>
        /// After the config is loaded, an empty last-profile entry falls back to the default
        /// profile name. The loop then selects the combo item whose text matches; setting
        /// SelectedItem raises cmbProfiles_SelectedIndexChanged, which loads that profile into the
        /// list. If no item matches, nothing is selected here.
        /// </summary>
        public void LoadConfig()
        {
            _MainFunctions.LoadConfig();
            if (CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELastProfile].Value == "")
                CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELastProfile].Value = CMainFunctions.DEFAULT_PROFILE;

            foreach (Welmeren.CTextItem TI in cmbProfiles.Items)
                if (TI.Text == CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELastProfile].Value)
                    cmbProfiles.SelectedItem = TI;
        }

        public void SaveConfig()
        {
            _MainFunctions.SaveConfig();
        }


        /// <summary>
        /// The order matters: Messages and _MainFunctions must exist before LoadConfig, because
        /// selecting a profile runs the combo handler, which uses both.
        /// </summary>
        public void Initialize(string p_Parameters)
        {
            Messages = new CNotifier(lblStatus, SmartTools.CMainFunctions.DEFAULTSTATUS);
            _MainFunctions = new CMainFunctions(this);
            _MainFunctions.BackupFinished += _MainFunctions_BackupFinished;


            // The updater gets the current AppVersion, the update location, this assembly's path,
            // the name of the version file, and the module name.
            _Updater = new CUpdater(AppVersion, "https://updates.example/SmartTools/Updates/SmartBackup/", Assembly.GetExecutingAssembly().Location, "Version.txt", "", Assembly.GetExecutingAssembly().ManifestModule.ToString()); // Parm 2: Where to look for Updates.
            _Updater.OnNoNewVersion += _UpdaterOnNoNewVersion;
            _Updater.OnError += _UpdaterOnError;
            _Updater.OnNewVersion += _UpdaterOnNewVersion;
            _Updater.OnMainFileDownloaded += _UpdaterOnMainFileDownloaded;

            // Loads the config and selects a profile; see LoadConfig.
            LoadConfig();

            // Raises a stored column width below MIN_COL_WIDTH to that minimum before applying it
            // to the path column. Setting the width afterwards fires
            // lvwElements_ColumnWidthChanged, which writes the value back and saves the config.
            CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgEColWidth].IntValue = Math.Max(CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgEColWidth].IntValue, CMainFunctions.MIN_COL_WIDTH);
            CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgEColWidth].IntValue = Math.Min(CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgEColWidth].IntValue, int.MaxValue);
            lvwElements.Columns[0].Width = CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgEColWidth].IntValue;

            // The help tooltip is shown on demand by btHelp_Click.
            TTHelp = new ToolTip();
            TTHelp.Active = true;
            TTHelp.ToolTipTitle = "Hilfe";
        }

        /// <summary>
        /// Starts a two-step activity and takes the first step; the updater callbacks take the
        /// second step and end it. The error callback ends the activity without that second step.
        /// </summary>
        public void UpdateCheck()
        {
            Messages.ActivityStart("Prüfe auf Updates...", 2);
            Messages.ActivityDo();
            _Updater.CheckUpdate();
        }


        /// <summary>
        /// Copies the global flags from Config and the per-profile target and cycle settings from
        /// CurrentProfile into a fresh OptionForm. Checkboxes map to 1 or 0. Only on OK are the
        /// values written back and both the config and the current profile saved; the form is
        /// disposed in either case.
        /// </summary>
        public void Options()
        {
            OptionForm F = new OptionForm();

            F.chkSilentMode.Checked = CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgENonInteractive].IntValue == 1;
            F.chkUseRecycleBin.Checked = CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgEUseRecycleBin].IntValue == 1;
            F.chkLogging.Checked = CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELogging].IntValue == 1;
            F.chkConfirmDelete.Checked = CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgEConfirmDelete].IntValue == 1;

            // Shows the profile name derived from the current profile's ini file name.
            F.lblProfilename.Text = "Profil: " + _MainFunctions.ProfileNameFromFile(CMainFunctions.CurrentProfile.IniFileName);
            F.txtTarget.Text = CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgETargetPath].Value;

            F.chkCycleFolders.Checked = CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECycleFolders].IntValue == 1;
            // The up-down values are decimals; on OK they are turned back into ints with
            // Convert.ToInt32.
            F.udCycles.Value = CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECycles].IntValue;
            F.txtLevel1Archive.Text = CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELevel1Archive].Value;
            F.udLevel1.Value = CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELevel1ArchiveCycles].IntValue;
            F.txtLevel2Archive.Text = CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELevel2Archive].Value;
            F.udLevel2.Value = CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELevel2ArchiveCycles].IntValue;


            if (F.ShowDialog() == DialogResult.OK)
            {
                CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgENonInteractive].IntValue = F.chkSilentMode.Checked ? 1 : 0;
                CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgEUseRecycleBin].IntValue = F.chkUseRecycleBin.Checked ? 1 : 0;
                CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELogging].IntValue = F.chkLogging.Checked ? 1 : 0;
                CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgEConfirmDelete].IntValue = F.chkConfirmDelete.Checked ? 1 : 0;

                CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgETargetPath].Value = F.txtTarget.Text;
                CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECycleFolders].IntValue = F.chkCycleFolders.Checked ? 1 : 0;
                CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECycles].IntValue = Convert.ToInt32(F.udCycles.Value);
                CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELevel1Archive].Value = F.txtLevel1Archive.Text;
                CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELevel1ArchiveCycles].IntValue = Convert.ToInt32(F.udLevel1.Value);
                CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELevel2Archive].Value = F.txtLevel2Archive.Text;
                CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELevel2ArchiveCycles].IntValue = Convert.ToInt32(F.udLevel2.Value);

                _MainFunctions.SaveConfig();
                _MainFunctions.SaveProfile(ref CMainFunctions.CurrentProfile);
            }
            F.Dispose();
        }


        public void ShowAboutBox()
        {
            AboutForm A = new AboutForm();
            A.ShowDialog();

        }


        public void Cleanup()
        {
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Ends the activity started by UpdateCheck or btUpdate_Click and shows the updater's error
        /// text.
        /// </summary>
        private void _UpdaterOnError(string p_msg)
        {
            Messages.ActivityEnd();
            Messages.AddMessage("Beim Update-Vorgang ist ein Fehler aufgetreten: " + p_msg);
        }

        private void _UpdaterOnNoNewVersion()
        {
            Messages.ActivityDo();
            Messages.ActivityEnd();
        }

        /// <summary>
        /// Reveals the otherwise hidden update button and puts the offered version into its
        /// caption, for example "Aktualisieren (1.5.0)".
        /// </summary>
        private void _UpdaterOnNewVersion(string p_Version)
        {
            Messages.ActivityDo();
            Messages.ActivityEnd();
            Messages.AddMessage("Eine neue Version ist online verfügbar. Der Aktualisieren-Button ist jetzt freigegeben.");
            btUpdate.Text = "Aktualisieren (" + p_Version + ")";
            btUpdate.Visible = true;
        }
        private void _UpdaterOnMainFileDownloaded()
        {
            Messages.ActivityDo();
            Messages.ActivityEnd();
            Messages.AddMessage("Das Update für dieses Plugin wurde heruntergeladen. Es wird beim nächsten Start von SmartTools aktiviert.");
        }

        /// <summary>
        /// Shows the help text below and to the right of the button, since the offsets equal its
        /// width and height, for 30000 ms, that is 30 seconds.
        /// </summary>
        private void btHelp_Click(object sender, EventArgs e)
        {
            TTHelp.Show(CMainFunctions.strHelp, btHelp, btHelp.Width, btHelp.Height, 30000);
        }

        /// <summary>
        /// Opens the button's attached menu so that its right edge lines up with the button's right
        /// edge. For example, a 23-pixel button and a 201-pixel menu give x = 23 - 201 = -178, and
        /// y is the button's height, so the menu appears just below it.
        /// </summary>
        private void btMainMenu_Click(object sender, EventArgs e)
        {
            ContextMenuStrip Menu = ((Button)sender).ContextMenuStrip; //Button hat Backup-Menü angedockt.
            Menu.Show(sender as Control, ((Button)sender).Width - Menu.Size.Width, ((Button)sender).Height);
        }

        /// <summary>
        /// Hides the button so the download can't be started twice, then starts a two-step
        /// activity; _UpdaterOnMainFileDownloaded or _UpdaterOnError ends it.
        /// </summary>
        private void btUpdate_Click(object sender, EventArgs e)
        {
            btUpdate.Visible = false;
            Messages.ActivityStart("Das zu aktualisierende Plugin wird jetzt heruntergeladen...", 2);
            _Updater.GetMainFile();
            Messages.ActivityDo();
        }


        /// <summary>
        /// While DoBackup runs, Backup is disabled and Abort enabled; both are restored as soon as
        /// DoBackup returns. ctxMnuSaveThis copies Backup's Enabled state, so single-item backups
        /// are blocked during this time as well.
        /// </summary>
        private void ctxMenuMainBackup_Click(object sender, EventArgs e)
        {
            ctxMenuMainBackup.Enabled = false;
            ctxMenuMainAbort.Enabled = true;
            _MainFunctions.DoBackup();
            ctxMenuMainAbort.Enabled = false;
            ctxMenuMainBackup.Enabled = true;
        }

        /// <summary>
        /// Sets the Abort flag on _MainFunctions and disables the item so it can't be clicked
        /// again.
        /// </summary>
        private void ctxMenuMainAbort_Click(object sender, EventArgs e)
        {
            _MainFunctions.Abort = true;
            ctxMenuMainAbort.Enabled = false;

        }

        private void ctxMenuMainLogfiles_Click(object sender, EventArgs e)
        {
            _MainFunctions.OpenLogfilePath();
        }


        /// <summary>
        /// Picks the menu items by how many items are selected. With none, only the two add entries
        /// stay visible. With one, the target-path removal appears only if the object has a target
        /// path, and exclusions only for directories. With several, editing and exclusions are
        /// hidden and the labels switch to plural.
        /// </summary>
        private void ctxMenuListItem_Opening(object sender, CancelEventArgs e)
        {
            // A right click on an option cell suppresses the menu once; the flag is cleared at the
            // end of this handler.
            e.Cancel = _bSkipMenu;

            if (lvwElements.SelectedItems.Count == 0)
            {
                ctxMnuEdit.Visible = false;
                ctxMnuDel.Visible = false;
                ctxMnuSeparator1.Visible = false;
                ctxMnuBackupPath.Visible = false;
                ctxMnuBackupPathDel.Visible = false;
                ctxMnuExclusions.Visible = false;
                ctxMnuSeparator2.Visible = false;
                ctxMnuSaveThis.Visible = false;
            }

            if (lvwElements.SelectedItems.Count == 1)
            {
                ctxMnuDel.Text = "Objekt löschen";
                ctxMnuSaveThis.Text = "Dieses Objekt jetzt sichern";
                ctxMnuEdit.Visible = true;
                ctxMnuDel.Visible = true;
                ctxMnuSeparator1.Visible = true;
                ctxMnuBackupPath.Visible = true;
                ctxMnuBackupPathDel.Visible = (((CBackupObject)lvwElements.SelectedItems[0].Tag).BackupPath.Length > 0);
                ctxMnuExclusions.Visible = ((CBackupObject)lvwElements.SelectedItems[0].Tag).IsDirectory;
                ctxMnuSeparator2.Visible = true;
                ctxMnuSaveThis.Visible = true;
            }

            if (lvwElements.SelectedItems.Count > 1)
            {
                ctxMnuDel.Text = "Objekte löschen";
                ctxMnuSaveThis.Text = "Diese Objekte jetzt sichern";
                ctxMnuEdit.Visible = false;
                ctxMnuDel.Visible = true;
                ctxMnuSeparator1.Visible = true;
                ctxMnuBackupPath.Visible = true;
                ctxMnuBackupPathDel.Visible = true;
                ctxMnuExclusions.Visible = false;
                ctxMnuSeparator2.Visible = true;
                ctxMnuSaveThis.Visible = true;
            }

            // A backup for selected objects is only offered while no full backup started from the
            // main menu is running.
            ctxMnuSaveThis.Enabled = ctxMenuMainBackup.Enabled;

            _bSkipMenu = false;
        }



        /// <summary>
        /// Adds the chosen file with all options off, saves the profile, then recolours the list.
        /// Cancelling the dialog only recolours.
        /// </summary>
        private void ctxMnuAddFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                AddObjectToList(openFileDialog1.FileName, false);
                _MainFunctions.SaveProfile(ref CMainFunctions.CurrentProfile);
            }
            CheckObjectsExist();
        }

        /// <summary>
        /// Same flow as adding a file, but for a folder.
        /// </summary>
        private void ctxMnuAddFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                AddObjectToList(folderBrowserDialog1.SelectedPath, true);
                _MainFunctions.SaveProfile(ref CMainFunctions.CurrentProfile);
            }
            CheckObjectsExist();
        }

        /// <summary>
        /// Also bound to double-clicking the list. For several selected items it does nothing. For
        /// one item it reopens the matching dialog at the object's current path. A new path is
        /// accepted if no other item has it; choosing the same path again is allowed. LVI.Name is
        /// updated along with B.Path so that ElementExists keeps finding the item by its key.
        /// </summary>
        private void ctxMnuEdit_Click(object sender, EventArgs e)
        {
            if (lvwElements.SelectedItems.Count > 1)
                return;

            ListViewItem LVI = lvwElements.SelectedItems[0];
            CBackupObject B = (CBackupObject)LVI.Tag;
            if (B.IsDirectory)
            {
                folderBrowserDialog1.ShowNewFolderButton = false;
                folderBrowserDialog1.SelectedPath = "";
                folderBrowserDialog1.SelectedPath = B.Path;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (!ElementExists(folderBrowserDialog1.SelectedPath) || (B.Path == folderBrowserDialog1.SelectedPath))
                    {
                        B.Path = folderBrowserDialog1.SelectedPath;
                        LVI.Name = B.Path;
                        _MainFunctions.SaveProfile(ref CMainFunctions.CurrentProfile);
                    }
                    else
                    {
                        Messages.AddMessage(folderBrowserDialog1.SelectedPath + " gehört schon zur Liste.");
                    }
                }
            }
            else
            {
                openFileDialog1.InitialDirectory = B.Path;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (!ElementExists(openFileDialog1.FileName) || (B.Path == openFileDialog1.FileName))
                    {
                        B.Path = openFileDialog1.FileName;
                        LVI.Name = B.Path;
                        _MainFunctions.SaveProfile(ref CMainFunctions.CurrentProfile);
                    }
                    else
                    {
                        Messages.AddMessage(openFileDialog1.FileName + " gehört schon zur Liste.");
                    }
                }
            }
            // Re-applies the ascending order set on the list, then recolours items by whether
            // their paths exist.
            lvwElements.Sort();
            CheckObjectsExist();
        }

        /// <summary>
        /// Only a deletion of two or more items asks for confirmation; a single item is removed at
        /// once.
        /// </summary>
        private void ctxMnuDel_Click(object sender, EventArgs e)
        {
            DialogResult Answer = DialogResult.Yes;
            if (lvwElements.SelectedItems.Count > 1)
                Answer = MessageBox.Show(lvwElements.SelectedItems.Count.ToString() + " Objekte entfernen?", "Entfernen bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (Answer != DialogResult.Yes)
                return;

            // Only the list items are removed here; nothing else in this handler touches the
            // profile, so the change reaches it through the SaveProfile call that follows.
            foreach (ListViewItem LVI in lvwElements.SelectedItems)
            { LVI.Remove(); }

            _MainFunctions.SaveProfile(ref CMainFunctions.CurrentProfile);
            CheckObjectsExist();
        }

        /// <summary>
        /// The dialog starts at the first selected object's target path, and the folder chosen is
        /// then applied to every selected object. New folders may be created here, unlike in the
        /// add and edit dialogs.
        /// </summary>
        private void ctxMnuBackupPath_Click(object sender, EventArgs e)
        {
            CBackupObject B = (CBackupObject)lvwElements.SelectedItems[0].Tag;
            folderBrowserDialog1.ShowNewFolderButton = true;
            folderBrowserDialog1.SelectedPath = B.BackupPath;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                foreach (ListViewItem LVI in lvwElements.SelectedItems)
                {
                    B = (CBackupObject)LVI.Tag;
                    B.BackupPath = folderBrowserDialog1.SelectedPath;
                    BackupObject_Refresh(B);
                }
                _MainFunctions.SaveProfile(ref CMainFunctions.CurrentProfile);
            }
        }

        /// <summary>
        /// Clears the individual target path on every selected object and redraws each of their
        /// rows.
        /// </summary>
        private void ctxMnuBackupPathDel_Click(object sender, EventArgs e)
        {
            CBackupObject B;
            foreach (ListViewItem LVI in lvwElements.SelectedItems)
            {
                B = (CBackupObject)LVI.Tag;
                B.BackupPath = "";
                BackupObject_Refresh(B);
            }
            _MainFunctions.SaveProfile(ref CMainFunctions.CurrentProfile);
        }

        /// <summary>
        /// Edits the exclusion list of the single selected object; the menu offers this only for
        /// one selected directory.
        /// </summary>
        private void ctxMnuExclusions_Click(object sender, EventArgs e)
        {

            ExcludeForm F = new ExcludeForm();
            CBackupObject B = (CBackupObject)lvwElements.SelectedItems[0].Tag;

            F.ExclusionListString = B.ExclusionListString;
            if (F.ShowDialog() == DialogResult.OK)
            {
                B.ExclusionListString = F.ExclusionListString;
                _MainFunctions.SaveProfile(ref CMainFunctions.CurrentProfile);
            }
        }



        /// <summary>
        /// Backs up only the CBackupObjects of the selected rows, with the same enabling of Backup
        /// and Abort as a full backup.
        /// </summary>
        private void ctxMnuSaveThis_Click(object sender, EventArgs e)
        {
            ctxMenuMainBackup.Enabled = false;
            ctxMenuMainAbort.Enabled = true;
            List<CBackupObject> Objects = new List<CBackupObject>();
            foreach (ListViewItem LVI in lvwElements.SelectedItems)
            { Objects.Add((CBackupObject)LVI.Tag); }
            _MainFunctions.DoBackup(Objects);
            ctxMenuMainAbort.Enabled = false;
            ctxMenuMainBackup.Enabled = true;
        }


        /// <summary>
        /// Opens the profile menu 18 pixels right of and below the button's top left corner.
        /// </summary>
        private void btProfileMenu_Click(object sender, EventArgs e)
        {
            ctxMenuProfiles.Show(sender as Control, 18, 18);
        }


        /// <summary>
        /// The name dialog gets the existing combo items, and a result of Abort cancels. The new
        /// profile's ini file is named BasePath + PROFILE_PREFIX + name + ".ini". It gets only a
        /// General section with an empty target path, cycle folders off and the default cycle and
        /// archive values. Selecting the new item runs the combo handler, which saves the
        /// previously current profile and shows the new, empty list before the new profile is
        /// written.
        /// </summary>
        private void ctxMenuProfilesAdd_Click(object sender, EventArgs e)
        {
            ProfileNameInputForm F = new ProfileNameInputForm();

            F.ExistingNames = cmbProfiles.Items;
            if (F.ShowDialog() == DialogResult.Abort)
                return;

            CTextItem T;
            CIniManager NewProfile = new Welmeren.CIniManager(CMainFunctions.BasePath + CMainFunctions.PROFILE_PREFIX + F.txtProfileName.Text + ".ini");
            NewProfile.AddSection(CMainFunctions.cfgSGeneral);
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgETargetPath, "");
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgECycleFolders, 0);
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgECycles, CMainFunctions.DEFAULT_CYCLES);
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgELevel1Archive, CMainFunctions.DEFAULT_WEEK_ARCHIVE);
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgELevel1ArchiveCycles, CMainFunctions.DEFAULT_WEEK_ARCHIVE_CYCLES);
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgELevel2Archive, CMainFunctions.DEFAULT_MONTH_ARCHIVE);
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgELevel2ArchiveCycles, CMainFunctions.DEFAULT_MONTH_ARCHIVE_CYCLES);

            T = new CTextItem(NewProfile, F.txtProfileName.Text);
            cmbProfiles.Items.Add(T);
            cmbProfiles.SelectedItem = T;
            _MainFunctions.SaveProfile(ref NewProfile);
        }

        /// <summary>
        /// Nothing selected, or the default profile, stops the rename. The ini file is renamed to
        /// PROFILE_PREFIX + new name + ".ini", and on a failed rename the combo is left unchanged.
        /// </summary>
        private void ctxMenuProfilesRename_Click(object sender, EventArgs e)
        {
            ProfileNameInputForm F = new ProfileNameInputForm();
            String oldName;
            CTextItem cmb;
            CIniManager p;

            if (cmbProfiles.SelectedItem == null)
                return;


            oldName = ((CTextItem)cmbProfiles.SelectedItem).Text;
            if (oldName == CMainFunctions.DEFAULT_PROFILE)
            {
                Messages.AddMessage("Das Default-Profil kann nicht umbenannt werden!");
                return;
            }

            cmb = (CTextItem)cmbProfiles.SelectedItem;
            p = (CIniManager)cmb.Data;
            F.ExistingNames = cmbProfiles.Items;
            F.txtProfileName.Text = oldName;
            if (F.ShowDialog() == DialogResult.Abort)
                return;

            if (!p.Rename(CMainFunctions.PROFILE_PREFIX + F.txtProfileName.Text + ".ini"))
            {
                Messages.AddMessage("Das Profil " + oldName + " konnte nicht umbenannt werden. Dateifehler.");
                return;
            }

            // The combo is Sorted, so the item is removed and added again to move it to the
            // position its new name requires. Selecting it again runs the combo handler and
            // reloads the list.
            cmb.Text = F.txtProfileName.Text;
            cmbProfiles.Items.Remove(cmb);
            cmbProfiles.Items.Add(cmb);
            cmbProfiles.SelectedItem = cmb;
        }

        /// <summary>
        /// Copies the target path and all cycle and archive settings from the selected profile's
        /// General section into a new profile. No other sections are copied, so the new profile
        /// starts with an empty object list. It is saved before being selected.
        /// </summary>
        private void ctxMenuProfilesClone_Click(object sender, EventArgs e)
        {

            ProfileNameInputForm F = new ProfileNameInputForm();
            CTextItem T;
            CIniManager OldProfile = (CIniManager)((CTextItem)cmbProfiles.SelectedItem).Data;

            F.ExistingNames = cmbProfiles.Items;
            if (F.ShowDialog() == DialogResult.Abort)
                return;

            CIniManager NewProfile = new Welmeren.CIniManager(CMainFunctions.BasePath + CMainFunctions.PROFILE_PREFIX + F.txtProfileName.Text + ".ini");
            NewProfile.AddSection(CMainFunctions.cfgSGeneral);
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgETargetPath, OldProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgETargetPath].Value);
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgECycleFolders, OldProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECycleFolders].IntValue);
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgECycles, OldProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECycles].IntValue);
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgELevel1Archive, OldProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELevel1Archive].Value);
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgELevel1ArchiveCycles, OldProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELevel1ArchiveCycles].Value);
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgELevel2Archive, OldProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELevel2Archive].Value);
            NewProfile[CMainFunctions.cfgSGeneral].AddElement(CMainFunctions.cfgELevel2ArchiveCycles, OldProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELevel2ArchiveCycles].Value);

            T = new CTextItem(NewProfile, F.txtProfileName.Text);
            cmbProfiles.Items.Add(T);
            _MainFunctions.SaveProfile(ref NewProfile);
            cmbProfiles.SelectedItem = T;

        }

        /// <summary>
        /// The default profile can't be deleted, and the user must confirm.
        /// </summary>
        private void ctxMenuProfilesDel_Click(object sender, EventArgs e)
        {
            if (cmbProfiles.SelectedItem == null)
                return;

            string oldName = ((CTextItem)cmbProfiles.SelectedItem).Text;
            if (oldName == CMainFunctions.DEFAULT_PROFILE)
            {
                Messages.AddMessage("Das Default-Profil kann nicht gelöscht werden!");
                return;
            }
            if (MessageBox.Show("Soll das Profil " + oldName + " wirklich gelöscht werden?", "SmartBackup: Delete Profile", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                return;

            int pNr = cmbProfiles.SelectedIndex;
            cmbProfiles.Items.Remove(cmbProfiles.SelectedItem);
            // The file is looked up in the assembly's folder, using PROFILE_PREFIX + name +
            // ".ini".
            File.Delete(Tools.PathOf(Assembly.GetExecutingAssembly().Location) + CMainFunctions.PROFILE_PREFIX + oldName + ".ini");
            // With no current profile, the selection handler skips its save step, so the deleted
            // profile is not written back.
            CMainFunctions.CurrentProfile = null;
            cmbProfiles.SelectedIndex = -1; // loads a profile even where the new index equals the old one
            // Selects the entry before the deleted one, or the first entry. For example, deleting
            // index 3 selects index 2, and deleting index 0 selects the entry that moved up to
            // index 0.
            cmbProfiles.SelectedIndex = Math.Max(pNr - 1, 0);
        }


        /// <summary>
        /// An index of -1 with items left is turned into 0. Setting it runs this handler again, so
        /// that inner call does the save and load, and the outer call then repeats them for the
        /// same item.
        /// </summary>
        private void cmbProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cmbProfiles.SelectedIndex == -1) && (cmbProfiles.Items.Count > 0))
                cmbProfiles.SelectedIndex = 0;

            if (CMainFunctions.CurrentProfile != null) //Dieses Profil sichern, außer bei initialer Auswahl
                _MainFunctions.SaveProfile(ref CMainFunctions.CurrentProfile);

            // Each combo item's Data holds the profile's CIniManager. The list is rebuilt from it
            // and then recoloured.
            CMainFunctions.CurrentProfile = (CIniManager)((CTextItem)cmbProfiles.SelectedItem).Data;
            FillList(CMainFunctions.CurrentProfile);
            CheckObjectsExist();
        }


        /// <summary>
        /// A left click on an option cell toggles that option on the item's CBackupObject. The path
        /// column and the last (target path) column are ignored. Each option cell's Tag holds its
        /// column number 1 to 11, set in AddObjectToList, and is read as an EBackupObjectOptions
        /// value. A right click on an option cell only sets _bSkipMenu, so no context menu opens
        /// over that cell.
        /// </summary>
        private void lvwElements_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem LVI = lvwElements.GetItemAt(e.X, e.Y);
            if (LVI == null)
                return;

            ListViewItem.ListViewSubItem LVIS = LVI.GetSubItemAt(e.X, e.Y);
            if (LVIS == null)
                return;

            if (LVIS.Equals(LVI.SubItems[0]) || LVIS.Equals(LVI.SubItems[LVI.SubItems.Count - 1])) //Nur feld 1 bis vorletzte Spalte geht
                return;

            if (e.Button == MouseButtons.Right)
            {
                _bSkipMenu = true;
                return;
            }

            CBackupObject B = (CBackupObject)LVI.Tag;

            // This handler does not change the cell's text itself.
            if (!B.GetOptionState((EBackupObjectOptions)LVIS.Tag))
                B.EnableOption((EBackupObjectOptions)LVIS.Tag);
            else
                B.DisableOption((EBackupObjectOptions)LVIS.Tag);

            _MainFunctions.SaveConfig();
        }

        /// <summary>
        /// The Delete key reuses the delete handler, including its confirmation for several items.
        /// Every key press recolours the list.
        /// </summary>
        private void lvwElements_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
                ctxMnuDel_Click(lvwElements, new EventArgs());
            CheckObjectsExist();
        }

        /// <summary>
        /// Accepts every drag with a copy effect; the type of the data is checked only on drop.
        /// </summary>
        private void lvwElements_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Only file-drop data is used. Each dropped path is added as a folder if a directory of
        /// that name exists, and otherwise as a file. Paths already in the list are reported and
        /// skipped by AddObjectToList. The profile is saved once after all paths have been added.
        /// </summary>
        private void lvwElements_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files == null)
                return;

            for (int I = 0; I < files.Length; I++)
            {
                AddObjectToList(files[I], Directory.Exists(files[I]));
            }
            _MainFunctions.SaveProfile(ref CMainFunctions.CurrentProfile);
            CheckObjectsExist();
        }

        /// <summary>
        /// Only the path column's width is persisted. The null check skips width changes made
        /// before any config is loaded.
        /// </summary>
        private void lvwElements_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (bColumnWidthChangedRunning)
                return;

            bColumnWidthChangedRunning = true;

            if ((CMainFunctions.Config != null) && (e.ColumnIndex == 0))
            {
                CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgEColWidth].IntValue = lvwElements.Columns[0].Width;
                SaveConfig();
            }
            bColumnWidthChangedRunning = false;
        }


        /// <summary>
        /// Finds every row whose Tag equals the object and redraws it: column 0 gets the object's
        /// text, columns 1 to 11 show "X" for each enabled option, and column 12 shows the target
        /// path. Every row is scanned on each call.
        /// </summary>
        private void BackupObject_Refresh(CBackupObject p_Object)
        {
            foreach (ListViewItem LVI in lvwElements.Items)
            {
                if (LVI.Tag.Equals(p_Object))
                {
                    LVI.Text = p_Object.ToString();
                    for (int L = 1; L <= 11; L++)
                    {
                        LVI.SubItems[L].Text = p_Object.GetOptionState((EBackupObjectOptions)L) ? "X" : "";
                    }
                    LVI.SubItems[12].Text = p_Object.BackupPath;
                }
            }
        }

        /// <summary>
        /// Reports the result using the name of CMainFunctions.BackupProfile, a separate field from
        /// the profile now shown.
        /// </summary>
        private void _MainFunctions_BackupFinished(BackupFinishedStates State)
        {
            // The profile name is derived from the file name of the profile that was backed up.
            String ProfileName = _MainFunctions.ProfileNameFromFile(CMainFunctions.BackupProfile.IniFileName);
            switch (State)
            {
                case BackupFinishedStates.Success: Messages.AddMessage("Backup \"" + ProfileName + "\" erfolgreich abgeschlossen!"); break;
                case BackupFinishedStates.Failure: Messages.AddMessage("Backup \"" + ProfileName + "\" mit Fehlern abgeschlossen!"); break;
                case BackupFinishedStates.Abort: Messages.AddMessage("Backup \"" + ProfileName + "\" wurde vom Benutzer abgebrochen."); break;
            }

        }


        #region Helper functions

        /// <summary>
        /// A path already in the list is reported and not added. Otherwise a CBackupObject is built
        /// from the arguments and its Refresh event is wired to BackupObject_Refresh. The row gets
        /// 11 option subitems tagged 1 to 11 plus a target-path subitem, which matches the 13 list
        /// columns: index 0 is the path, 1 to 11 are the options and 12 is the target. The final
        /// refresh fills in the X marks.
        /// </summary>
        internal void AddObjectToList(string p_Path, string p_BackupPath, bool p_IsDir, bool p_IncludeSubdirs, bool p_OverwriteIfNewer, bool p_OverwriteIfLarger, bool p_CopyOnlyArchive, bool p_CopyOnlyExisting, bool p_CopyOnlyNew, bool p_ClearDestination, bool p_DeleteSource, bool p_DeleteNonExistingT, bool p_DeleteNonExistingS, string p_ExclusionList)
        {
            if (ElementExists(p_Path))
            {
                Messages.AddMessage(p_Path + " gehört schon zur Liste.");
                return;
            }
            ListViewItem LVI;
            ListViewItem.ListViewSubItem LVIS;
            CBackupObject BO = new CBackupObject(p_Path, p_IsDir);
            BO.BackupPath = p_BackupPath;
            BO.IncludeSubdirectories = p_IncludeSubdirs;
            BO.OverwriteIfNewer = p_OverwriteIfNewer;
            BO.OverwriteIfLarger = p_OverwriteIfLarger;
            BO.CopyOnlyArchive = p_CopyOnlyArchive;
            BO.CopyOnlyExisting = p_CopyOnlyExisting;
            BO.CopyOnlyNew = p_CopyOnlyNew;
            BO.ClearDestination = p_ClearDestination;
            BO.DeleteSource = p_DeleteSource;
            BO.DeleteNonExistingT = p_DeleteNonExistingT;
            BO.DeleteNonExistingS = p_DeleteNonExistingS;
            BO.Refresh += BackupObject_Refresh;
            BO.ExclusionListString = p_ExclusionList;

            LVI = new ListViewItem();
            LVI.Tag = BO;
            LVI.Text = BO.ToString();
            // The path becomes the item's key; ElementExists and the duplicate checks rely on it.
            LVI.Name = BO.Path;
            for (int I = 1; I <= 11; I++)
            {
                LVIS = new ListViewItem.ListViewSubItem();
                LVIS.Tag = I;
                LVI.SubItems.Add(LVIS);
            }

            LVIS = new ListViewItem.ListViewSubItem();
            LVIS.Text = BO.BackupPath;
            LVI.SubItems.Add(LVIS);

            lvwElements.Items.Add(LVI);
            BackupObject_Refresh(BO);
        }

        /// <summary>
        /// Adds an object with no target path, no exclusions and every option off.
        /// </summary>
        internal void AddObjectToList(string p_Path, bool p_IsDir)
        {
            AddObjectToList(p_Path, "", p_IsDir, false, false, false, false, false, false, false, false, false, false, "");
        }

        /// <summary>
        /// Looks up items by their Name key, which holds the path. ListView key lookups ignore
        /// case, so paths that differ only in case count as the same entry.
        /// </summary>
        internal bool ElementExists(string p_Path)
        {
            return lvwElements.Items.ContainsKey(p_Path);
        }



        /// <summary>
        /// Greys out every row whose object reports that its path does not exist, and shows all
        /// others in black.
        /// </summary>
        internal void CheckObjectsExist()
        {
            CBackupObject BO;
            foreach (ListViewItem LVI in lvwElements.Items)
            {
                BO = (CBackupObject)LVI.Tag;
                LVI.ForeColor = BO.Exists ? COLOR_ENABLED : COLOR_DISABLED;
            }

        }

        /// <summary>
        /// Rebuilds the list from a profile: every section except General describes one object. The
        /// section name is its path, and its keys supply the target path, the directory flag, the
        /// option flags stored as 1 or 0, and the exclusion list.
        /// </summary>
        private void FillList(CIniManager p_Profile)
        {
            lvwElements.Items.Clear();

            for (int L = 0; L < p_Profile.CountSections; L++)
            {
                if (p_Profile[L].Name != CMainFunctions.cfgSGeneral)
                    AddObjectToList(p_Profile[L].Name,
                                    p_Profile[L][CMainFunctions.cfgETargetPath].Value,
                                    p_Profile[L][CMainFunctions.cfgEIsDirectory].IntValue == 1,
                                    p_Profile[L][CMainFunctions.cfgEIncludeSubdirectories].IntValue == 1,
                                    p_Profile[L][CMainFunctions.cfgEOverwriteIfNewer].IntValue == 1,
                                    p_Profile[L][CMainFunctions.cfgEOverwriteIfLarger].IntValue == 1,
                                    p_Profile[L][CMainFunctions.cfgECopyOnlyArchive].IntValue == 1,
                                    p_Profile[L][CMainFunctions.cfgECopyOnlyExisting].IntValue == 1,
                                    p_Profile[L][CMainFunctions.cfgECopyOnlyNew].IntValue == 1,
                                    p_Profile[L][CMainFunctions.cfgEClearDestination].IntValue == 1,
                                    p_Profile[L][CMainFunctions.cfgEDeleteSource].IntValue == 1,
                                    p_Profile[L][CMainFunctions.cfgEDeleteNonExistingT].IntValue == 1,
                                    p_Profile[L][CMainFunctions.cfgEDeleteNonExistingS].IntValue == 1,
                                    p_Profile[L][CMainFunctions.cfgEExclusionList].Value);
            }
        }
        #endregion

        #endregion

        #endregion


        #region Public properties

        public string AppVersion //Wird für diverse Updates benötigt, z.B. Updateskript

        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." +
                       Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "." +
                       Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();
            }
        }

        #endregion
    }
}
