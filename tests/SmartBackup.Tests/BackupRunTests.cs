/*
 * Runs whole backups through the plug-in's menu handlers on a TestHost, then checks the resulting
 * files and the final status text. NewHost gives each test a host with message boxes off and the
 * current profile aimed at Data/target. Write creates source or target files with a chosen age,
 * Host.Add returns a CBackupObject whose options the test sets, and Mirrored computes where a
 * source path lands under that target. Settings and profile values change between runs within one
 * test, so each later step inherits the flags and files that the earlier steps left behind.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Welmeren;
using Xunit;

namespace SmartBackup.Tests
{
    public class BackupRunTests
    {
        /// <summary>
        /// This is the status a run must leave when it ends without errors. It assumes the host's
        /// current profile is named Default.
        /// </summary>
        private const string SUCCESS = "Backup \"Default\" erfolgreich abgeschlossen!";

        /// <summary>A host whose profile target is Data/target, with no message boxes during a run.</summary>
        private static TestHost NewHost()
        {
            TestHost Host = new TestHost();
            Setting(CMainFunctions.cfgENonInteractive, 1);
            // Mirrored assumes this same Data/target path. A test that blanks it must set it back
            // before relying on Mirrored again.
            Profile(CMainFunctions.cfgETargetPath, Host.Data + "target");
            return Host;
        }

        private static void Setting(string p_Element, int p_Value)
        {
            // Global settings live in the general section of Config, and IntValue stores the
            // number as its decimal text.
            CMainFunctions.Config[CMainFunctions.cfgSGeneral][p_Element].IntValue = p_Value;
        }

        private static void Profile(string p_Element, object p_Value)
        {
            // Profile values are stored as text, so ints and paths can share this one helper.
            CMainFunctions.CurrentProfile[CMainFunctions.cfgSGeneral][p_Element].Value = p_Value.ToString();
        }

        private static void Write(string p_File, string p_Text, int p_DaysOld = 0)
        {
            // PathOf keeps the trailing separator, so CreateDirectory builds every missing parent
            // folder before the file is written.
            Directory.CreateDirectory(Tools.PathOf(p_File));
            File.WriteAllText(p_File, p_Text);
            // Backdates the write time by whole days from now, so the copy rules can compare ages:
            // a file 2 days old is older than one 1 day old.
            File.SetLastWriteTime(p_File, DateTime.Now.AddDays(-p_DaysOld));
        }

        /// <summary>Where the run puts a source path under the profile target.</summary>
        private static string Mirrored(TestHost p_Host, string p_Source)
        {
            // Drive colons are dropped, so C:\data\a.txt becomes target\C\data\a.txt.
            return Tools.toPath(p_Host.Data + "target") + p_Source.Replace(":", "");
        }

        private static string Run(TestHost p_Host)
        {
            // The status is read right after the handler returns, so the test expects the run to
            // be finished by then.
            p_Host.Call("ctxMenuMainBackup_Click");
            return p_Host.Status;
        }

        [Fact]
        public void RunCopiesTheProfileOrTheSelectedObjectsToMirroredAndIndividualTargets()
        {
            using (TestHost Host = NewHost())
            {
                Write(Host.Data + "src/a.txt", "a");
                Write(Host.Data + "src/sub/b.txt", "b");
                Write(Host.Data + "single.txt", "s");
                Write(Host.Data + "own/o.txt", "o");
                Host.Add(Host.Data + "src").IncludeSubdirectories = true;
                Host.Add(Host.Data + "single.txt");
                // An object with its own BackupPath lands directly in that folder without the
                // mirrored path, and nothing of it appears under the profile target.
                Host.Add(Host.Data + "own").BackupPath = Host.Data + "owntarget";

                Assert.Equal(SUCCESS, Run(Host));
                Assert.Equal("b", File.ReadAllText(Mirrored(Host, Host.Data + "src/sub/b.txt")));
                Assert.True(File.Exists(Mirrored(Host, Host.Data + "src/a.txt")));
                Assert.True(File.Exists(Mirrored(Host, Host.Data + "single.txt")));
                Assert.Equal("o", File.ReadAllText(Host.Data + "owntarget/o.txt"));
                Assert.False(File.Exists(Mirrored(Host, Host.Data + "own/o.txt")));

                Write(Host.Data + "src/a.txt", "a2");
                Write(Host.Data + "single.txt", "s2");
                // Only the selected object is saved by this handler: single.txt gets s2, while
                // src/a.txt keeps its old content a.
                Host.Select(Host.Data + "single.txt");
                Host.Call("ctxMnuSaveThis_Click");
                Assert.Equal(SUCCESS, Host.Status);
                Assert.Equal("s2", File.ReadAllText(Mirrored(Host, Host.Data + "single.txt")));
                Assert.Equal("a", File.ReadAllText(Mirrored(Host, Host.Data + "src/a.txt")));
            }
        }

        [Fact]
        public void CopyRulesChooseWhichFilesAreCopied()
        {
            using (TestHost Host = NewHost())
            {
                CBackupObject B = Host.Add(Directory.CreateDirectory(Host.Data + "src").FullName);
                Action<CBackupObject>[] Options =
                {
                    O => { }, O => O.OverwriteIfNewer = true, O => O.OverwriteIfLarger = true,
                    O => O.CopyOnlyExisting = true, O => O.CopyOnlyNew = true, O => O.CopyOnlyArchive = true
                };
                // Which of newer, older, larger, fresh (missing in the target) each option copies.
                string[] Expected = { "newer older larger fresh", "newer fresh", "larger fresh", "newer older larger", "fresh", "" };
                for (int I = 0; I < Options.Length; I++)
                {
                    // The target is removed before each option set, and the writes below recreate
                    // the target copies, so one set's results can't affect the next.
                    if (Directory.Exists(Host.Data + "target"))
                        Directory.Delete(Host.Data + "target", true);
                    // Resetting all flags leaves exactly one option on per run, or none for set 0.
                    B.OverwriteIfNewer = B.OverwriteIfLarger = B.CopyOnlyExisting = B.CopyOnlyNew = B.CopyOnlyArchive = false;
                    Options[I](B);
                    // newer has a 1-day-old source over a 2-day-old copy, and older is the
                    // reverse. larger has a 4-byte source over a 3-byte, younger copy. fresh
                    // exists only in the source.
                    Write(Host.Data + "src/newer", "new", 1);
                    Write(Mirrored(Host, Host.Data + "src/newer"), "old", 2);
                    Write(Host.Data + "src/older", "new", 2);
                    Write(Mirrored(Host, Host.Data + "src/older"), "old", 1);
                    Write(Host.Data + "src/larger", "new!", 2);
                    Write(Mirrored(Host, Host.Data + "src/larger"), "old", 1);
                    Write(Host.Data + "src/fresh", "new");

                    Assert.Equal(SUCCESS, Run(Host));
                    foreach (string Name in new string[] { "newer", "older", "larger", "fresh" })
                    {
                        string Target = Mirrored(Host, Host.Data + "src/" + Name);
                        // A target counts as copied when it reads "new…". The prepared copies read
                        // "old", so fresh counts only if it was created.
                        bool Copied = File.Exists(Target) && File.ReadAllText(Target).StartsWith("new");
                        // Padding both sides with spaces makes the match whole-word; set 1, "
                        // newer fresh ", contains " fresh " but not " older ".
                        Assert.True(Copied == (" " + Expected[I] + " ").Contains(" " + Name + " "), "option set " + I + ", file " + Name);
                    }
                }
            }
        }

        [Fact]
        public void DeleteRulesAndExclusions()
        {
            using (TestHost Host = NewHost())
            {
                Write(Host.Data + "src/a.txt", "a");
                Write(Host.Data + "src/x.TMP.bak", "x");
                Write(Host.Data + "src/Cache/c.txt", "c");
                Write(Host.Data + "src/sub/s.txt", "s");
                CBackupObject B = Host.Add(Host.Data + "src");
                B.IncludeSubdirectories = true;
                // Patterns are separated by |. The test expects *.tmp to catch x.TMP.bak, so
                // matching ignores case and isn't tied to the name's end, and it expects cache to
                // drop the Cache folder.
                B.ExclusionListString = "*.tmp|cache|";
                Assert.Equal(SUCCESS, Run(Host));
                Assert.True(File.Exists(Mirrored(Host, Host.Data + "src/sub/s.txt")));
                Assert.False(File.Exists(Mirrored(Host, Host.Data + "src/x.TMP.bak")));
                Assert.False(Directory.Exists(Mirrored(Host, Host.Data + "src/Cache")));

                // DNS: what the source lacks goes from the target, folders too with SUB.
                Write(Mirrored(Host, Host.Data + "src/gone.txt"), "g");
                Write(Mirrored(Host, Host.Data + "src/gonedir/g.txt"), "g");
                B.DeleteNonExistingS = true;
                Run(Host);
                Assert.False(File.Exists(Mirrored(Host, Host.Data + "src/gone.txt")));
                Assert.False(Directory.Exists(Mirrored(Host, Host.Data + "src/gonedir")));
                Assert.True(File.Exists(Mirrored(Host, Host.Data + "src/a.txt")));

                // DNT: what the target lacks goes from the source, and is not copied.
                File.Delete(Mirrored(Host, Host.Data + "src/a.txt"));
                B.DeleteNonExistingT = true;
                Run(Host);
                Assert.False(File.Exists(Host.Data + "src/a.txt"));
                Assert.False(File.Exists(Mirrored(Host, Host.Data + "src/a.txt")));
                // sub/s.txt survives because its copy is still in the target. DeleteNonExistingS
                // also stays on from the previous step.
                Assert.True(File.Exists(Host.Data + "src/sub/s.txt"));

                // CLD empties the target first; DSR deletes what was copied, through the recycle bin setting.
                B.ClearDestination = true;
                B.DeleteSource = true;
                // Even with the recycle-bin setting on, the copied source must be gone from its
                // folder, while the excluded x.TMP.bak is expected to stay in the source.
                Setting(CMainFunctions.cfgEUseRecycleBin, 1);
                Write(Mirrored(Host, Host.Data + "src/stale.txt"), "old");
                Run(Host);
                Assert.False(File.Exists(Mirrored(Host, Host.Data + "src/stale.txt")));
                Assert.True(File.Exists(Mirrored(Host, Host.Data + "src/sub/s.txt")));
                Assert.False(File.Exists(Host.Data + "src/sub/s.txt"));
                Assert.True(File.Exists(Host.Data + "src/x.TMP.bak"));
            }
        }

        [Fact]
        public void ConfirmDeleteNoLeavesTheDeletionsOutAndMissingSourceGreys()
        {
            using (TestHost Host = NewHost())
            {
                Write(Host.Data + "f.txt", "f");
                Host.Add(Host.Data + "f.txt").DeleteSource = true;
                Setting(CMainFunctions.cfgENonInteractive, 0);
                Setting(CMainFunctions.cfgEConfirmDelete, 1);
                bool Asked = false;
                // TestHost answers a shown Form through this callback. Answering No must still end
                // with SUCCESS and leave f.txt in place.
                TestHost.WhenShown<Form>(F => { Asked = true; F.DialogResult = DialogResult.No; });
                Assert.Equal(SUCCESS, Run(Host));
                Assert.True(Asked);
                Assert.True(File.Exists(Host.Data + "f.txt"));

                TestHost.WhenShown<Form>(F => F.DialogResult = DialogResult.Yes);
                Assert.Equal(SUCCESS, Run(Host));
                Assert.False(File.Exists(Host.Data + "f.txt"));
                Assert.True(File.Exists(Mirrored(Host, Host.Data + "f.txt")));
                // With its source deleted, the object's list row is expected to turn dark grey.
                Assert.Equal(System.Drawing.Color.DarkGray, Host.Plugin.lvwElements.Items[0].ForeColor);
            }
        }

        [Fact]
        public void CycleFoldersRotateIntoWeekAndMonthArchives()
        {
            using (TestHost Host = NewHost())
            {
                Write(Host.Data + "v.txt", "0");
                Host.Add(Host.Data + "v.txt");
                // Two numbered cycle folders are set up, along with two first-level archive
                // folders (Wochen) and one second-level folder (Monate), as the expected folders
                // below show.
                Profile(CMainFunctions.cfgECycleFolders, 1);
                Profile(CMainFunctions.cfgECycles, 2);
                Profile(CMainFunctions.cfgELevel1ArchiveCycles, 2);
                Profile(CMainFunctions.cfgELevel2ArchiveCycles, 1);
                // Each run writes its number into v.txt, so every folder's copy tells which run
                // made it.
                for (int RunNo = 1; RunNo <= 7; RunNo++)
                {
                    Write(Host.Data + "v.txt", RunNo.ToString());
                    Assert.Equal(SUCCESS, Run(Host));
                }
                // Run 3 moved folder 1 (run 1) to Wochen/1, run 5 moved it (run 3) to Wochen/2,
                // run 7 moved Wochen/1 on to Monate/1 and folder 1 (run 5) to Wochen/1.
                string[] Folders = { "1", "2", "Wochen/1", "Wochen/2", "Monate/1" };
                string[] Runs = { "7", "6", "5", "3", "1" };
                // Each folder holds the mirrored path, so Data/v.txt sits under target/<folder>/
                // with the drive colon dropped.
                for (int I = 0; I < Folders.Length; I++)
                    Assert.Equal(Runs[I], File.ReadAllText(Tools.toPath(Host.Data + "target/" + Folders[I]) + (Host.Data + "v.txt").Replace(":", "")));
            }
        }

        [Fact]
        public void MissingSourceOrTargetFailsAndAbortStopsTheRun()
        {
            using (TestHost Host = NewHost())
            {
                Host.Plugin.AddObjectToList(Host.Data + "missing", true);
                Assert.Equal("Backup \"Default\" mit Fehlern abgeschlossen!", Run(Host));

                // Clearing the list drops the missing object, so each later run fails or stops
                // only for the reason under test.
                Host.Plugin.lvwElements.Items.Clear();
                Write(Host.Data + "src/a", "a");
                Write(Host.Data + "src/b", "b");
                Host.Add(Host.Data + "src");
                // An empty target path is a failure on its own, even with an existing source.
                Profile(CMainFunctions.cfgETargetPath, "");
                Assert.Equal("Backup \"Default\" mit Fehlern abgeschlossen!", Run(Host));

                Profile(CMainFunctions.cfgETargetPath, Host.Data + "target");
                Label Status = Host.Field<Label>("lblStatus");
                // The abort handler is called from inside the run once the status shows progress
                // (1/2). The run must then end with the abort message and leave no target folder.
                Status.TextChanged += (s, e) => { if (Status.Text.Contains("(1/2)")) Host.Call("ctxMenuMainAbort_Click"); };
                Assert.Equal("Backup \"Default\" wurde vom Benutzer abgebrochen.", Run(Host));
                Assert.False(Directory.Exists(Host.Data + "target"));
            }
        }

        [Fact]
        public void LogFileIsWrittenOnlyWithLoggingAndItsFolderOpens()
        {
            using (TestHost Host = NewHost())
            {
                Write(Host.Data + "a.txt", "a");
                Host.Add(Host.Data + "a.txt");
                Run(Host);
                // NewHost leaves logging unset, and then a run must not even create the log
                // folder.
                Assert.False(Directory.Exists(HtmlLogger.LogPath));

                Setting(CMainFunctions.cfgELogging, 1);
                Run(Host);
                string[] Logs = Directory.GetFiles(HtmlLogger.LogPath, "SmartBackup *.htm");
                Assert.Single(Logs);
                // Loading with XmlDocument also requires the log to be well-formed XML. InnerText
                // joins all the text, so the copy line is found whatever markup surrounds it.
                XmlDocument Log = new XmlDocument();
                Log.Load(Logs[0]);
                Assert.Contains("Kopiert> " + Host.Data + "a.txt", Log.InnerText);

                // Deleting the folder first shows that the handler creates it rather than finding
                // it already there.
                Directory.Delete(HtmlLogger.LogPath, true);
                Host.Call("ctxMenuMainLogfiles_Click");
                Assert.True(Directory.Exists(HtmlLogger.LogPath));
            }
        }
    }
}
