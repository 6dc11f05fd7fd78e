/*
 * Drives the plug-in's profile and object-list UI through TestHost. Each test starts the plug-in
 * in an empty settings folder, calls private event handlers by name, and checks list contents,
 * status text and ini files, often across a Restart that saves and reloads everything. Answers to
 * modal dialogs are queued with AnswerName, Answer or TestHost.WhenShown before the handler that
 * opens the dialog is called. That handler blocks in the dialog's modal loop until the polling
 * timer finds the dialog and ends it. The tests depend on the plug-in's static state, so they run
 * one at a time.
 */
using System.IO;
using System.Windows.Forms;
using Welmeren;
using Xunit;

namespace SmartBackup.Tests
{
    public class ProfileTests
    {
        /// <summary>
        /// If nothing is selected, the cast yields null and reading Text throws, so callers use
        /// this only while a profile is selected.
        /// </summary>
        private static string Selected(TestHost p_Host)
        {
            return ((CTextItem)p_Host.Plugin.cmbProfiles.SelectedItem).Text;
        }

        /// <summary>Answers the next profile name dialog with p_Name and OK.</summary>
        private static void AnswerName(string p_Name)
        {
            // Clicking AcceptButton runs the form's own name check, so the dialog's result depends
            // on whether p_Name passes it. The test at 193 shows which names are refused.
            TestHost.WhenShown<ProfileNameInputForm>(F =>
            {
                F.txtProfileName.Text = p_Name;
                ((Button)F.AcceptButton).PerformClick();
            });
        }

        /// <summary>Answers the next message box (or folder dialog) with p_Result, after p_Act.</summary>
        private static void Answer(DialogResult p_Result, System.Action p_Act = null)
        {
            // p_Act runs before DialogResult is set, so a SelectedPath assigned in it is already
            // in place when the modal call returns to the handler.
            TestHost.WhenShown<Form>(F =>
            {
                if (p_Act != null) p_Act();
                F.DialogResult = p_Result;
            });
        }

        [Fact]
        public void StartCreatesAndSelectsTheDefaultProfile()
        {
            using (TestHost Host = new TestHost())
            {
                // A start with no ini files writes the Default profile file and selects it. Column
                // 0 begins at MIN_COL_WIDTH.
                Assert.True(File.Exists(Host.Folder + CMainFunctions.PROFILE_PREFIX + "Default.ini"));
                Assert.Equal("Default", Selected(Host));
                Assert.Equal(CMainFunctions.MIN_COL_WIDTH, Host.Plugin.lvwElements.Columns[0].Width);
                Assert.Equal("Bereit", Host.Status);
            }
        }

        [Fact]
        public void ObjectsWithOptionsExclusionsTargetsAndColumnWidthAreFoundAgainAfterRestart()
        {
            using (TestHost Host = new TestHost())
            {
                string Folder = Directory.CreateDirectory(Host.Data + "folder").FullName;
                string FileName = Host.Data + "file.txt";
                File.WriteAllText(FileName, "x");
                FolderBrowserDialog Browser = Host.Field<FolderBrowserDialog>("folderBrowserDialog1");

                // The folder dialog's answer must be queued before ctxMnuAddFolder_Click opens it.
                Answer(DialogResult.OK, () => Browser.SelectedPath = Folder);
                Host.Call("ctxMnuAddFolder_Click");
                // The drop carries the new file and the folder that is already listed. The file is
                // added, the folder is refused with a status message, and two items remain.
                Host.Call("lvwElements_DragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new string[] { FileName, Folder }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(Folder + " gehört schon zur Liste.", Host.Status);
                Assert.Equal(2, Host.Plugin.lvwElements.Items.Count);

                ListViewItem Item = Host.Plugin.lvwElements.Items[Folder];
                // Each click lands 2 pixels inside the subitem's bounds so the handler's hit test
                // finds that cell. The order matters: OIN is clicked after CLD and clears it.
                foreach (int Column in new int[] { 2, 8, 3 })
                {
                    System.Drawing.Rectangle Cell = Item.SubItems[Column].Bounds;
                    Host.Call("lvwElements_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, Cell.X + 2, Cell.Y + 2, 0));
                }
                // SUB on; CLD on, then OIN on switches CLD off again.
                Assert.Equal(new string[] { "X", "X", "X", "", "", "", "", "", "", "", "", "" }, Texts(Item));

                Host.Select(Folder);
                // The exclusion dialog keeps its text box private, hence Field. Its answer is
                // queued before ctxMnuExclusions_Click opens it.
                TestHost.WhenShown<ExcludeForm>(F =>
                {
                    TestHost.Field<TextBox>(F, "txtExclusions").Lines = new string[] { "*.tmp", "Cache" };
                    ((Button)F.AcceptButton).PerformClick();
                });
                Host.Call("ctxMnuExclusions_Click");
                Answer(DialogResult.OK, () => Browser.SelectedPath = Host.Data + "target");
                Host.Call("ctxMnuBackupPath_Click");
                Assert.Equal(Host.Data + "target", Item.SubItems[12].Text);
                // The width is set directly so that the value restored after Restart is clearly
                // not MIN_COL_WIDTH.
                Host.Plugin.lvwElements.Columns[0].Width = 321;

                // Restart saves, disposes the window and builds a new PluginForm, so Item must be
                // looked up again afterwards.
                Host.Restart();

                Item = Host.Plugin.lvwElements.Items[Folder];
                Assert.Equal(new string[] { "X", "X", "X", "", "", "", "", "", "", "", "", Host.Data + "target" }, Texts(Item));
                // The exclusions come back in their normalized form, ending in a separator.
                Assert.Equal("*.tmp|Cache|", ((CBackupObject)Item.Tag).ExclusionListString);
                // Column 1 stays empty for the dropped file, while it holds X for the folder.
                Assert.Equal("", Texts(Host.Plugin.lvwElements.Items[FileName])[0]);
                Assert.Equal(321, Host.Plugin.lvwElements.Columns[0].Width);

                Host.Select(Folder);
                Host.Call("ctxMnuBackupPathDel_Click");
                Assert.Equal("", Item.SubItems[12].Text);
                // Removing the target is written to the profile at once: a fresh CIniManager reads
                // an empty value under the folder's section without any Restart.
                Assert.Equal("", new CIniManager(CMainFunctions.CurrentProfile.IniFileName)[Folder][CMainFunctions.cfgETargetPath].Value);
            }
        }

        /// <summary>
        /// Copies subitems 1 through 12 into a zero-based array. These are the eleven option
        /// columns and the target path in column 12.
        /// </summary>
        private static string[] Texts(ListViewItem p_Item)
        {
            string[] Result = new string[12];
            for (int I = 1; I <= 12; I++)
                Result[I - 1] = p_Item.SubItems[I].Text;
            return Result;
        }

        [Fact]
        public void ObjectsAreEditedRemovedAndMissingSourcesGreyed()
        {
            using (TestHost Host = new TestHost())
            {
                foreach (string Name in new string[] { "a", "b", "c" })
                    File.WriteAllText(Host.Data + Name, Name);
                Host.Add(Host.Data + "a");
                Host.Add(Host.Data + "b");
                Host.Add(Host.Data + "c");
                // A path that does not exist can still be added when flagged as a folder.
                // CheckObjectsExist then greys it and leaves existing items black.
                Host.Plugin.AddObjectToList(Host.Data + "missing", true);
                Host.Plugin.CheckObjectsExist();
                Assert.Equal(System.Drawing.Color.DarkGray, Host.Plugin.lvwElements.Items[Host.Data + "missing"].ForeColor);
                Assert.Equal(System.Drawing.Color.Black, Host.Plugin.lvwElements.Items[Host.Data + "a"].ForeColor);

                // Double click: the missing folder gets a path that exists.
                string Found = Directory.CreateDirectory(Host.Data + "found").FullName;
                Host.Select(Host.Data + "missing");
                // The edit handler opens the folder dialog for a folder. The item is then keyed by
                // the new path, which is why it is found under Found.
                Answer(DialogResult.OK, () => Host.Field<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = Found);
                Host.Call("ctxMnuEdit_Click");
                Assert.Equal(System.Drawing.Color.Black, Host.Plugin.lvwElements.Items[Found].ForeColor);

                Host.Select(Host.Data + "a");
                // No answer is queued here, so removing a single item with the Delete key must not
                // open any dialog.
                Host.Call("lvwElements_KeyDown", new KeyEventArgs(Keys.Delete));
                Host.Select(Host.Data + "b", Host.Data + "c");
                // Answering No keeps both selected items: a is gone, so b, c and the edited folder
                // remain.
                Answer(DialogResult.No);
                Host.Call("ctxMnuDel_Click");
                Assert.Equal(3, Host.Plugin.lvwElements.Items.Count);
                Answer(DialogResult.Yes);
                Host.Call("ctxMnuDel_Click");

                // After Restart only the edited folder is left.
                Host.Restart();
                Assert.Equal(Found, Host.Plugin.lvwElements.Items[0].Name);
                Assert.Single(Host.Plugin.lvwElements.Items);
            }
        }

        [Fact]
        public void ProfilesAreCreatedClonedRenamedSwitchedAndDeleted()
        {
            using (TestHost Host = new TestHost())
            {
                // Each profile command opens the name dialog, so its answer is queued first.
                AnswerName("Arbeit");
                Host.Call("ctxMenuProfilesAdd_Click");
                Assert.Equal("Arbeit", Selected(Host));
                // This item goes into Arbeit. Cloning copies the current list into Kopie, as the
                // next assertion checks.
                Host.Plugin.AddObjectToList(Host.Data + "x", true);

                AnswerName("Kopie");
                Host.Call("ctxMenuProfilesClone_Click");
                Assert.Equal("Kopie", Selected(Host));
                Assert.Equal(Host.Data + "x", Host.Plugin.lvwElements.Items[0].Name);

                AnswerName("Zweit");
                // Renaming moves the ini file: Zweit exists and Kopie is gone.
                Host.Call("ctxMenuProfilesRename_Click");
                Assert.Equal("Zweit", Selected(Host));
                Assert.True(File.Exists(Host.Folder + CMainFunctions.PROFILE_PREFIX + "Zweit.ini"));
                Assert.False(File.Exists(Host.Folder + CMainFunctions.PROFILE_PREFIX + "Kopie.ini"));

                // Changing SelectedIndex alone switches the profile and reloads its one-item list.
                Host.Plugin.cmbProfiles.SelectedIndex = 0;
                Assert.Equal("Arbeit", Selected(Host));
                Assert.Single(Host.Plugin.lvwElements.Items);

                Answer(DialogResult.Yes);
                // Deleting a profile removes its ini file and falls back to Default with its empty
                // list. The combo's selected Data must be the same object as CurrentProfile.
                Host.Call("ctxMenuProfilesDel_Click");
                Assert.False(File.Exists(Host.Folder + CMainFunctions.PROFILE_PREFIX + "Arbeit.ini"));
                Assert.Equal("Default", Selected(Host));
                Assert.Empty(Host.Plugin.lvwElements.Items);
                Assert.Same(((CTextItem)Host.Plugin.cmbProfiles.SelectedItem).Data, CMainFunctions.CurrentProfile);

                Host.Restart();
                // After Restart the profiles are rebuilt from their ini files, with Default first.
                Assert.Equal(new object[] { "Default", "Zweit" }, new object[] { Host.Plugin.cmbProfiles.Items[0].ToString(), Host.Plugin.cmbProfiles.Items[1].ToString() });
            }
        }

        [Fact]
        public void TheDefaultProfileIsNotRenamedOrDeletedAndNamesAreChecked()
        {
            using (TestHost Host = new TestHost())
            {
                // These handlers refuse Default with a status message and open no dialog, so no
                // answer is queued.
                Host.Call("ctxMenuProfilesRename_Click");
                Assert.Equal("Das Default-Profil kann nicht umbenannt werden!", Host.Status);
                Host.Call("ctxMenuProfilesDel_Click");
                Assert.Equal("Das Default-Profil kann nicht gelöscht werden!", Host.Status);
                Assert.True(File.Exists(Host.Folder + CMainFunctions.PROFILE_PREFIX + "Default.ini"));

                // The form is shown modelessly, so clicking AcceptButton only sets DialogResult.
                // Each refused case is covered: a blank name, a case variant of an existing name,
                // and names with / or :. Each leaves the result not OK and shows a message.
                ProfileNameInputForm F = new ProfileNameInputForm { ExistingNames = Host.Plugin.cmbProfiles.Items };
                F.Show();
                foreach (string Name in new string[] { " ", "default", "a/b", "a:b" })
                {
                    F.txtProfileName.Text = Name;
                    ((Button)F.AcceptButton).PerformClick();
                    Assert.NotEqual(DialogResult.OK, F.DialogResult);
                    Assert.NotEqual("", F.lblMessage.Text);
                }
                F.txtProfileName.Text = "Neu";
                ((Button)F.AcceptButton).PerformClick();
                Assert.Equal(DialogResult.OK, F.DialogResult);
                F.Dispose();

                // Cancelling the name dialog adds no profile.
                Answer(DialogResult.Cancel);
                Host.Call("ctxMenuProfilesAdd_Click");
                Assert.Single(Host.Plugin.cmbProfiles.Items);
            }
        }

        [Fact]
        public void OptionsDialogSavesPluginAndProfileSettings()
        {
            using (TestHost Host = new TestHost())
            {
                // The dialog's initial values are checked first. Then one plug-in setting
                // (logging) and three profile settings are changed and accepted.
                TestHost.WhenShown<OptionForm>(F =>
                {
                    Assert.Equal("Profil: Default", F.lblProfilename.Text);
                    Assert.Equal(CMainFunctions.DEFAULT_CYCLES, (int)F.udCycles.Value);
                    F.chkLogging.Checked = true;
                    F.txtTarget.Text = Host.Data + "backup";
                    F.chkCycleFolders.Checked = true;
                    F.udLevel2.Value = 3;
                    ((Button)F.AcceptButton).PerformClick();
                });
                Host.Plugin.Options();
                Host.Restart();
                // After Restart the logging flag is read from the global Config and the other
                // three from the current profile's General section.
                Assert.Equal(1, CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELogging].IntValue);
                Assert.Equal(Host.Data + "backup", CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgETargetPath].Value);
                Assert.Equal(1, CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECycleFolders].IntValue);
                Assert.Equal(3, CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELevel2ArchiveCycles].IntValue);
            }
        }

        [Fact]
        public void AboutBoxAndHelpTooltipShow()
        {
            using (TestHost Host = new TestHost())
            {
                string Version = null;
                TestHost.WhenShown<AboutForm>(F =>
                {
                    Version = F.lblVersion.Text;
                    // Closing the about box lets ShowAboutBox return.
                    F.Close();
                });
                Host.Plugin.ShowAboutBox();
                Assert.Equal("Version 1.0.0", Version);

                Host.Call("btHelp_Click");
                // Every option column header, indices 1 to 11, must appear in the help text
                // followed by a colon.
                foreach (ColumnHeader Column in Host.Plugin.lvwElements.Columns)
                    if (Column.Index >= 1 && Column.Index <= 11)
                        Assert.Contains(Column.Text + ":", CMainFunctions.strHelp);
            }
        }
    }
}
