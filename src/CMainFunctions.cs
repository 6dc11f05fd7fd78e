/*
 * Runs profile-based backups for the plugin form and keeps the INI settings behind them.
 * LoadConfig reads the main settings and lists each profile file in the form's combo box.
 * SaveConfig and SaveProfile write the form's object list back, one INI section per object.
 * DoBackup clones the listed objects and collects their source files up front to size the progress
 * bar, then copies, skips and deletes object by object, sending the failures it catches to Error.
 * Config, CurrentProfile, BackupProfile and the loggers are static and shared by every instance,
 * and LoadConfig must run before saving or backing up.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using Welmeren;

namespace SmartBackup
{
    internal class CMainFunctions
    {
        #region Constants
        public const string cfgSGeneral = "General";
        public const string cfgELastProfile = "LastProfile";
        public const string cfgEColWidth = "ColWidth";
        public const string cfgENonInteractive = "NonInteractive";
        public const string cfgEUseRecycleBin = "UseRecycleBin";
        public const string cfgELogging = "Logging";
        public const string cfgEConfirmDelete = "ConfirmDelete";
        public const string cfgETargetPath = "TargetPath";
        public const string cfgECycleFolders = "CycleFolders";
        public const string cfgECycles = "Cycles";
        public const string cfgELevel1Archive = "Level1Archive";
        public const string cfgELevel1ArchiveCycles = "Level1ArchiveCycles";
        public const string cfgELevel2Archive = "Level2Archive";
        public const string cfgELevel2ArchiveCycles = "Level2ArchiveCycles";
        public const string cfgEIsDirectory = "IsDirectory";
        public const string cfgEIncludeSubdirectories = "IncludeSubdirectories";
        public const string cfgEOverwriteIfNewer = "OverwriteIfNewer";
        public const string cfgEOverwriteIfLarger = "OverwriteIfLarger";
        public const string cfgECopyOnlyArchive = "CopyOnlyArchive";
        public const string cfgECopyOnlyExisting = "CopyOnlyExisting";
        public const string cfgECopyOnlyNew = "CopyOnlyNew";
        public const string cfgEClearDestination = "ClearDestination";
        public const string cfgEDeleteSource = "DeleteSource";
        public const string cfgEDeleteNonExistingT = "DeleteNonExistingT";
        public const string cfgEDeleteNonExistingS = "DeleteNonExistingS";
        public const string cfgEExclusionList = "ExclusionList";

        /// <summary>
        /// When the Default profile file is missing, LoadConfig writes it with these cycle and
        /// archive values; a profile's file name is PROFILE_PREFIX plus its name plus .ini.
        /// </summary>
        public const string DEFAULT_PROFILE = "Default";
        public const string PROFILE_PREFIX = "SmartBackupProfile_";
        public const string CONFIG_FILE = "SmartBackup.ini";
        public const int MIN_COL_WIDTH = 150;
        public const int DEFAULT_CYCLES = 7;
        public const string DEFAULT_WEEK_ARCHIVE = "Wochen";
        public const int DEFAULT_WEEK_ARCHIVE_CYCLES = 4;
        public const string DEFAULT_MONTH_ARCHIVE = "Monate";
        public const int DEFAULT_MONTH_ARCHIVE_CYCLES = 12;

        // The profile element of each option, in the order of EBackupObjectOptions (1 to 11).
        private static readonly string[] OptionElements = { cfgEIsDirectory, cfgEIncludeSubdirectories, cfgEOverwriteIfNewer, cfgEOverwriteIfLarger, cfgECopyOnlyArchive, cfgECopyOnlyExisting, cfgECopyOnlyNew, cfgEClearDestination, cfgEDeleteSource, cfgEDeleteNonExistingT, cfgEDeleteNonExistingS };
        #endregion

        /// <summary>
        /// The main settings from SmartBackup.ini; each deletion, confirmation and error during a
        /// run reads them.
        /// </summary>
        public static CIniManager Config;
        /// <summary>
        /// The profile chosen in the form; LoadConfig sets it to null, and while it is null
        /// SaveConfig saves no profile.
        /// </summary>
        public static CIniManager CurrentProfile;
        public static CIniManager BackupProfile;
        public static string BasePath = Tools.PathOf(Assembly.GetExecutingAssembly().Location);
        public static readonly string strHelp =
            "Ein Klick auf eine Zelle schaltet die Option des Objekts ein oder aus.\n" +
            "DIR: Das Objekt ist ein Ordner (nicht umschaltbar)\n" +
            "SUB: Unterordner einschließen\n" +
            "OIN: Vorhandene Dateien nur überschreiben, wenn die Quelle neuer ist\n" +
            "OIL: Vorhandene Dateien nur überschreiben, wenn die Quelle größer ist\n" +
            "COA: Nur Dateien mit Archiv-Attribut kopieren, das danach gelöscht wird\n" +
            "COE: Nur Dateien kopieren, die im Ziel schon vorhanden sind\n" +
            "CON: Nur Dateien kopieren, die im Ziel noch fehlen\n" +
            "CLD: Das Ziel vor dem Kopieren leeren\n" +
            "DSR: Die Quelldateien nach dem Kopieren löschen\n" +
            "DNT: Quelldateien löschen, die im Ziel fehlen\n" +
            "DNS: Dateien im Ziel löschen, die in der Quelle fehlen\n" +
            "Das Kontextmenü der Liste fügt Objekte hinzu und setzt Zielpfade und Ausnahmen.";

        private static HtmlLogger _LogMain;
        private static HtmlLogger _LogCopied;
        private static HtmlLogger _LogSkipped;
        private static HtmlLogger _LogDeleted;

        private readonly PluginForm _Form;
        /// <summary>
        /// Error sets it during a run and DoBackup resets it at the start; it decides between
        /// Failure and Success.
        /// </summary>
        private bool _Failed;
        /// <summary>
        /// DoBackup clears it on entry, so only a value set while the run is going stops it; it is
        /// checked before each object and each file.
        /// </summary>
        public bool Abort;
        public event Action<BackupFinishedStates> BackupFinished;

        /// <summary>
        /// The log path and prefix are set on every construction, but the four loggers are created
        /// only while none exist yet.
        /// </summary>
        public CMainFunctions(PluginForm p_Form)
        {
            _Form = p_Form;
            HtmlLogger.LogPath = Tools.toPath(BasePath + "Logfiles");
            HtmlLogger.LogFilePrefix = "SmartBackup";
            // A logger's name can be created only once in a process.
            if (_LogMain == null)
            {
                _LogMain = HtmlLogger.CreateHtmlLogger("SmartBackup");
                _LogCopied = HtmlLogger.CreateHtmlLogger("Copied");
                _LogSkipped = HtmlLogger.CreateHtmlLogger("Skipped");
                _LogDeleted = HtmlLogger.CreateHtmlLogger("Deleted");
                foreach (HtmlLogger Logger in new HtmlLogger[] { _LogMain, _LogCopied, _LogSkipped, _LogDeleted })
                    Logger.Loglevel = LogLevels.INFO;
            }
        }

        #region Settings and profiles

        /// <summary>
        /// Replaces Config and clears the current profile and the profile list. A missing Default
        /// profile file is created first, so Default is listed even on a first start.
        /// </summary>
        public void LoadConfig()
        {
            Config = new CIniManager(BasePath + CONFIG_FILE);
            CurrentProfile = null;
            _Form.cmbProfiles.Items.Clear();

            if (!File.Exists(BasePath + PROFILE_PREFIX + DEFAULT_PROFILE + ".ini"))
            {
                CIniManager Default = new CIniManager(BasePath + PROFILE_PREFIX + DEFAULT_PROFILE + ".ini");
                Default[cfgSGeneral].AddElement(cfgETargetPath, "");
                Default[cfgSGeneral].AddElement(cfgECycleFolders, 0);
                Default[cfgSGeneral].AddElement(cfgECycles, DEFAULT_CYCLES);
                Default[cfgSGeneral].AddElement(cfgELevel1Archive, DEFAULT_WEEK_ARCHIVE);
                Default[cfgSGeneral].AddElement(cfgELevel1ArchiveCycles, DEFAULT_WEEK_ARCHIVE_CYCLES);
                Default[cfgSGeneral].AddElement(cfgELevel2Archive, DEFAULT_MONTH_ARCHIVE);
                Default[cfgSGeneral].AddElement(cfgELevel2ArchiveCycles, DEFAULT_MONTH_ARCHIVE_CYCLES);
                Default.Save();
            }

            // Each profile is listed under the name taken from its file name, e.g.
            // SmartBackupProfile_Work.ini is listed as Work.
            foreach (string ProfileFile in Directory.GetFiles(BasePath, PROFILE_PREFIX + "*.ini"))
                _Form.cmbProfiles.Items.Add(new CTextItem(new CIniManager(ProfileFile), ProfileNameFromFile(ProfileFile)));
        }

        /// <summary>
        /// The current profile's name is stored as LastProfile before that profile and then the
        /// main settings are saved.
        /// </summary>
        public void SaveConfig()
        {
            if (CurrentProfile != null)
            {
                Config[cfgSGeneral][cfgELastProfile].Value = ProfileNameFromFile(CurrentProfile.IniFileName);
                SaveProfile(ref CurrentProfile);
            }
            Config.Save();
        }

        /// <summary>Writes the shown objects into the profile in place of its object sections.</summary>
        public void SaveProfile(ref CIniManager p_Profile)
        {
            // The loop runs backwards because each removal shifts the indices after it; only the
            // General section is kept.
            for (int L = p_Profile.CountSections - 1; L >= 0; L--)
                if (p_Profile[L].Name != cfgSGeneral)
                    p_Profile.RemoveSection(p_Profile[L].Name);

            // Each list item's Tag holds its CBackupObject, which becomes a section named by its
            // source path.
            foreach (ListViewItem LVI in _Form.lvwElements.Items)
            {
                CBackupObject B = (CBackupObject)LVI.Tag;
                CIniSection Section = p_Profile.AddSection(B.Path);
                Section.AddElement(cfgETargetPath, B.BackupPath);
                // Options are numbered from 1, so option L is stored under OptionElements[L - 1],
                // as 1 or 0.
                for (int L = 1; L <= OptionElements.Length; L++)
                    Section.AddElement(OptionElements[L - 1], B.GetOptionState((EBackupObjectOptions)L) ? 1 : 0);
                Section.AddElement(cfgEExclusionList, B.ExclusionListString);
            }
            p_Profile.Save();
        }

        /// <summary>
        /// Strips the prefix and the four characters of .ini. For SmartBackupProfile_Work.ini (27
        /// chars) this is Substring(19, 27 - 19 - 4 = 4), which gives Work. A name shorter than the
        /// prefix plus the extension makes Substring throw.
        /// </summary>
        public string ProfileNameFromFile(string p_IniFileName)
        {
            string Name = Tools.FilenameOf(p_IniFileName);
            return Name.Substring(PROFILE_PREFIX.Length, Name.Length - PROFILE_PREFIX.Length - ".ini".Length);
        }

        /// <summary>
        /// The log folder is created first so that it exists to be opened; if starting it fails,
        /// the path is shown in the form's messages instead.
        /// </summary>
        public void OpenLogfilePath()
        {
            Directory.CreateDirectory(HtmlLogger.LogPath);
            try
            {
                Process.Start(HtmlLogger.LogPath);
            }
            catch (Exception)
            {
                _Form.Messages.AddMessage("Kein Dateimanager gefunden. Die Logdateien liegen in " + HtmlLogger.LogPath);
            }
        }

        #endregion

        #region Backup run

        public void DoBackup()
        {
            List<CBackupObject> Objects = new List<CBackupObject>();
            foreach (ListViewItem LVI in _Form.lvwElements.Items)
                Objects.Add((CBackupObject)LVI.Tag);
            DoBackup(Objects);
        }

        public void DoBackup(List<CBackupObject> p_Objects)
        {
            Abort = false;
            _Failed = false;
            BackupProfile = CurrentProfile;
            CIniSection General = BackupProfile[cfgSGeneral];
            HtmlLogger.Clear();

            // Stays empty unless cycle folders are on and a target path is set. In that case this
            // run's cycle folder replaces the target path as GlobalBackupPath, before any object
            // is cloned.
            string CycleFolder = "";
            CBackupObject.GlobalBackupPath = General[cfgETargetPath].Value;
            if (General[cfgECycleFolders].IntValue == 1 && General[cfgETargetPath].Value != "")
            {
                CycleFolder = NextCycleFolder(General);
                CBackupObject.GlobalBackupPath = CycleFolder;
            }

            // Every object is cloned and its file list built before any copying starts, so Steps,
            // the progress total, is the sum of all file counts; e.g. lists of 120 and 30 files
            // give 150.
            List<CBackupObject> Objects = new List<CBackupObject>();
            List<List<string>> Files = new List<List<string>>();
            int Steps = 0;
            foreach (CBackupObject Original in p_Objects)
            {
                Objects.Add(Original.Clone());
                Files.Add(SourceFiles(Objects[Objects.Count - 1]));
                Steps += Files[Files.Count - 1].Count;
            }

            _Form.Messages.ActivityStart("Backup \"" + ProfileNameFromFile(BackupProfile.IniFileName) + "\" läuft", Steps);
            // Abort stops this loop between objects, and BackupObject checks it again before each
            // file.
            for (int I = 0; I < Objects.Count && !Abort; I++)
                BackupObject(Objects[I], Files[I]);
            // Giving the cycle folder the current write time lets NextCycle choose a different
            // folder on the next run, once all cycle folders exist.
            if (CycleFolder != "" && Directory.Exists(CycleFolder))
                Directory.SetLastWriteTime(CycleFolder, DateTime.Now);
            _Form.Messages.ActivityEnd();

            if (Config[cfgSGeneral][cfgELogging].IntValue == 1)
                _LogMain.WriteLog();
            if (BackupFinished != null)
                BackupFinished(Abort ? BackupFinishedStates.Abort : _Failed ? BackupFinishedStates.Failure : BackupFinishedStates.Success);
            _Form.CheckObjectsExist();
        }

        /// <summary>The cycle folder of this run; a complete round first moves folder 1 into the archives.</summary>
        private string NextCycleFolder(CIniSection p_General)
        {
            // The cycle folder is the target text with the cycle number appended, e.g. T + 3.
            // Folder 1 moves into the level-1 archive only when it is the folder chosen, it
            // already exists and that archive keeps at least one cycle, so the archive takes it in
            // whenever a round comes back to it.
            string Target = Tools.toPath(p_General[cfgETargetPath].Value);
            string Folder = Target + NextCycle(Target, p_General[cfgECycles].IntValue);
            if (Folder == Target + "1" && Directory.Exists(Folder) && p_General[cfgELevel1ArchiveCycles].IntValue > 0)
                MoveToArchive(Folder, Tools.toPath(Target + p_General[cfgELevel1Archive].Value), p_General[cfgELevel1ArchiveCycles].IntValue,
                              Tools.toPath(Target + p_General[cfgELevel2Archive].Value), p_General[cfgELevel2ArchiveCycles].IntValue);
            return Folder;
        }

        /// <summary>The folder p_Base + n (n = 1..p_Cycles) to write next: the first that doesn't exist, else the one written longest ago.</summary>
        private static int NextCycle(string p_Base, int p_Cycles)
        {
            // Folder 1 starts as the oldest, and the strict < keeps the lower number when times
            // are equal. With 7 cycles and only folders 1 to 3 present, 4 is returned; with all 7
            // present and 5 written longest ago, 5 is returned. A cycle count of 0 or less returns
            // 1.
            int Oldest = 1;
            for (int N = 1; N <= p_Cycles; N++)
            {
                if (!Directory.Exists(p_Base + N))
                    return N;
                if (Directory.GetLastWriteTime(p_Base + N) < Directory.GetLastWriteTime(p_Base + Oldest))
                    Oldest = N;
            }
            return Oldest;
        }

        /// <summary>Moves p_Folder into the archive p_Archive; the folder it replaces moves on into the next archive when it is
        /// the archive's first and that level is on, else it is deleted.</summary>
        private void MoveToArchive(string p_Folder, string p_Archive, int p_Cycles, string p_NextArchive, int p_NextCycles)
        {
            Directory.CreateDirectory(p_Archive);
            // The archive slot is chosen by the same rule as the cycle folders; an occupied slot
            // is emptied first because Directory.Move fails when the destination exists.
            string Replaced = p_Archive + NextCycle(p_Archive, p_Cycles);
            if (Directory.Exists(Replaced))
            {
                // Only slot 1 of the level-1 archive is passed on, and the nested call passes 0
                // cycles for a next level, so the folder replaced in the level-2 archive is always
                // deleted.
                if (Replaced == p_Archive + "1" && p_NextCycles > 0)
                    MoveToArchive(Replaced, p_NextArchive, p_NextCycles, "", 0);
                else
                    DeletePath(Replaced);
            }
            Directory.Move(p_Folder, Replaced);
        }

        /// <summary>
        /// An existing folder yields its files, recursing into subfolders where that is set; an
        /// existing file yields itself; a missing source yields an empty list, and BackupObject
        /// reports it.
        /// </summary>
        private List<string> SourceFiles(CBackupObject p_Object)
        {
            List<string> Files = new List<string>();
            if (p_Object.Exists && p_Object.IsDirectory)
                CollectFiles(p_Object, p_Object.Path, Files);
            else if (p_Object.Exists)
                Files.Add(p_Object.Path);
            return Files;
        }

        /// <summary>
        /// Exclusions are matched against the bare name of each file and folder, so an excluded
        /// folder skips its whole subtree. A read error is reported and ends the scan of this
        /// folder only: files already added stay in the list, and the scan of sibling folders goes
        /// on.
        /// </summary>
        private void CollectFiles(CBackupObject p_Object, string p_Folder, List<string> p_Files)
        {
            try
            {
                foreach (string FileName in Directory.GetFiles(p_Folder))
                    if (!p_Object.IsExcluded(Tools.FilenameOf(FileName)))
                        p_Files.Add(FileName);
                if (p_Object.IncludeSubdirectories)
                    foreach (string Folder in Directory.GetDirectories(p_Folder))
                        if (!p_Object.IsExcluded(Tools.FilenameOf(Folder)))
                            CollectFiles(p_Object, Folder, p_Files);
            }
            catch (Exception E)
            {
                Error(p_Folder + " konnte nicht gelesen werden: " + E.Message);
            }
        }

        /// <summary>
        /// The steps run in this order: confirmation, clearing the target, deleting sources missing
        /// in the target, copying, then deleting target files missing in the source. A missing
        /// source or an empty target path ends the object with an error before anything is touched.
        /// </summary>
        private void BackupObject(CBackupObject p_Object, List<string> p_Files)
        {
            string Target = p_Object.GetTargetPath();
            if (!p_Object.Exists)
            {
                Error("Die Quelle " + p_Object.Path + " existiert nicht.");
                return;
            }
            if (Target == "")
            {
                Error("Für " + p_Object.Path + " gibt es keinen Zielpfad.");
                return;
            }

            bool MayDelete = ConfirmDeletions(p_Object);
            if (p_Object.ClearDestination && MayDelete)
            {
                // For a folder object the target's contents are removed and the target folder
                // itself stays; otherwise an existing target file is deleted.
                if (p_Object.IsDirectory && Directory.Exists(Target))
                    foreach (string Entry in Directory.GetFileSystemEntries(Target))
                        DeletePath(Entry);
                else if (File.Exists(Target))
                    DeletePath(Target);
            }
            // This runs before copying, so the File.Exists check in the copy loop skips any source
            // file deleted here.
            if (p_Object.DeleteNonExistingT && MayDelete)
                foreach (string FileName in p_Files)
                    if (!File.Exists(p_Object.GetTargetPath(FileName)))
                        DeletePath(FileName);

            foreach (string FileName in p_Files)
            {
                _Form.Messages.ActivityDo();
                if (Abort)
                    return;
                // Files can disappear between collection and copying, e.g. when the step above
                // deletes them; the loop passes over them without a message.
                if (File.Exists(FileName))
                    CopyFile(p_Object, FileName, MayDelete);
            }

            if (p_Object.DeleteNonExistingS && MayDelete && Directory.Exists(Target))
                DeleteNonExistingInSource(p_Object, Tools.toPath(Target), Tools.toPath(p_Object.Path));
        }

        /// <summary>Asks once before an object's deletions, where the settings want it; No leaves them out.</summary>
        private bool ConfirmDeletions(CBackupObject p_Object)
        {
            // Only options that would delete are listed, e.g. ClearDestination and DeleteSource
            // give a two-line question. Answering No means the object is still copied, but none of
            // its deletions run.
            List<string> What = new List<string>();
            if (p_Object.ClearDestination) What.Add("- der Inhalt des Ziels");
            if (p_Object.DeleteNonExistingT) What.Add("- Quelldateien, die im Ziel fehlen");
            if (p_Object.DeleteSource) What.Add("- die Quelldateien nach dem Kopieren");
            if (p_Object.DeleteNonExistingS) What.Add("- Dateien im Ziel, die in der Quelle fehlen");
            if (What.Count == 0 || Config[cfgSGeneral][cfgEConfirmDelete].IntValue != 1 || Config[cfgSGeneral][cfgENonInteractive].IntValue == 1)
                return true;
            return MessageBox.Show("Beim Sichern von " + p_Object.Path + " werden gelöscht:\n" + string.Join("\n", What.ToArray()) + "\n\nSoll gelöscht werden?",
                                   "SmartBackup: Löschen bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Skip reasons are checked in order: a missing archive bit first, then, when the target
        /// exists, CopyOnlyNew and the overwrite rules, otherwise CopyOnlyExisting. Newer and
        /// larger are alternatives: with both on, a source that is newer but smaller is still
        /// copied; with only OverwriteIfNewer, an older source is skipped; with neither on, an
        /// existing target is overwritten.
        /// </summary>
        private void CopyFile(CBackupObject p_Object, string p_Source, bool p_MayDelete)
        {
            string Target = p_Object.GetTargetPath(p_Source);
            FileInfo Source = new FileInfo(p_Source);
            string Skip = null;
            if (p_Object.CopyOnlyArchive && (Source.Attributes & FileAttributes.Archive) == 0)
                Skip = "ohne Archiv-Attribut";
            else if (File.Exists(Target))
            {
                FileInfo Existing = new FileInfo(Target);
                if (p_Object.CopyOnlyNew)
                    Skip = "im Ziel vorhanden";
                else if ((p_Object.OverwriteIfNewer || p_Object.OverwriteIfLarger)
                         && !(p_Object.OverwriteIfNewer && Source.LastWriteTime > Existing.LastWriteTime)
                         && !(p_Object.OverwriteIfLarger && Source.Length > Existing.Length))
                    Skip = "Ziel ist nicht älter oder kleiner";
            }
            else if (p_Object.CopyOnlyExisting)
                Skip = "fehlt im Ziel";

            if (Skip != null)
            {
                _LogSkipped.Log(p_Source + " (" + Skip + ")", LogLevels.INFO);
                return;
            }
            try
            {
                // Creates the target's folder first, so the copy also works where that folder does
                // not exist yet.
                Directory.CreateDirectory(Tools.PathOf(Target));
                File.Copy(p_Source, Target, true);
                if (p_Object.CopyOnlyArchive)
                    File.SetAttributes(p_Source, Source.Attributes & ~FileAttributes.Archive);
                _LogCopied.Log(p_Source + " -> " + Target, LogLevels.INFO);
            }
            catch (Exception E)
            {
                Error(p_Source + " konnte nicht kopiert werden: " + E.Message);
                // A failed copy returns before DeleteSource, so a source is deleted only after it
                // was copied.
                return;
            }
            if (p_Object.DeleteSource && p_MayDelete)
                DeletePath(p_Source);
        }

        /// <summary>
        /// Compares names at the same depth and ignores the exclusion list. Target files whose name
        /// is missing in the source are deleted. With IncludeSubdirectories, a target subfolder
        /// missing in the source is deleted whole, and one present in the source is walked.
        /// </summary>
        private void DeleteNonExistingInSource(CBackupObject p_Object, string p_Target, string p_Source)
        {
            foreach (string FileName in Directory.GetFiles(p_Target))
                if (!File.Exists(p_Source + Tools.FilenameOf(FileName)))
                    DeletePath(FileName);
            if (!p_Object.IncludeSubdirectories)
                return;
            foreach (string Folder in Directory.GetDirectories(p_Target))
            {
                if (!Directory.Exists(p_Source + Tools.FilenameOf(Folder)))
                    DeletePath(Folder);
                else
                    DeleteNonExistingInSource(p_Object, Tools.toPath(Folder), Tools.toPath(p_Source + Tools.FilenameOf(Folder)));
            }
        }

        /// <summary>Deletes a file or a folder with its content, into the recycle bin where the settings want it.</summary>
        private void DeletePath(string p_Path)
        {
            // The recycle-bin branches use the VisualBasic FileSystem calls, which show dialogs
            // only on errors; the other branches delete permanently, folders together with their
            // content.
            try
            {
                if (Config[cfgSGeneral][cfgEUseRecycleBin].IntValue == 1 && Directory.Exists(p_Path))
                    FileSystem.DeleteDirectory(p_Path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                else if (Config[cfgSGeneral][cfgEUseRecycleBin].IntValue == 1)
                    FileSystem.DeleteFile(p_Path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                else if (Directory.Exists(p_Path))
                    Directory.Delete(p_Path, true);
                else
                    File.Delete(p_Path);
                // Reached only when the deletion did not throw; a failure goes to Error instead
                // and marks the run as failed.
                _LogDeleted.Log(p_Path, LogLevels.INFO);
            }
            catch (Exception E)
            {
                Error(p_Path + " konnte nicht gelöscht werden: " + E.Message);
            }
        }

        /// <summary>
        /// Each reported problem marks the run as failed and goes to the main log and the form.
        /// Unless the run is non-interactive, a modal message box then blocks the run until it is
        /// confirmed.
        /// </summary>
        private void Error(string p_Message)
        {
            _Failed = true;
            _LogMain.Log(p_Message, LogLevels.ERROR);
            _Form.Messages.AddMessage(p_Message);
            if (Config[cfgSGeneral][cfgENonInteractive].IntValue != 1)
                MessageBox.Show(p_Message, "SmartBackup", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion
    }
}
