/*
 * Unit tests of CBackupObject's rules and HtmlLogger, without the UI. They cover which options
 * exclude each other, how target paths are built, how exclusion lists are normalized and matched,
 * and how the logger filters, escapes and writes. Objects are built on paths that need not exist.
 * TargetPaths and the logger test set static paths that other code shares.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace SmartBackup.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Reads options 1 to 11 of EBackupObjectOptions in enum order. The order matches the
        /// abbreviation list in OptionConflicts.
        /// </summary>
        private static bool[] States(CBackupObject p_Object)
        {
            bool[] Result = new bool[11];
            for (int I = 1; I <= 11; I++)
                Result[I - 1] = p_Object.GetOptionState((EBackupObjectOptions)I);
            return Result;
        }

        [Fact]
        public void OptionConflicts()
        {
            CBackupObject Folder = new CBackupObject("/nowhere", true);
            foreach (EBackupObjectOptions Option in new[] { EBackupObjectOptions.OverwriteIfNewer, EBackupObjectOptions.OverwriteIfLarger, EBackupObjectOptions.CopyonlyArchive, EBackupObjectOptions.CopyOnlyExisting, EBackupObjectOptions.DeleteSource })
                Folder.EnableOption(Option);
            Folder.EnableOption(EBackupObjectOptions.ClearDestination);
            // DIR SUB OIN OIL COA COE CON CLD DSR DNT DNS: CLD keeps only COA and DSR.
            Assert.Equal(new[] { true, false, false, false, true, false, false, true, true, false, false }, States(Folder));

            // Enabling DNT clears CLD and DSR.
            Folder.EnableOption(EBackupObjectOptions.DeleteNonExistingInTarget);
            Assert.Equal(new[] { true, false, false, false, true, false, false, false, false, true, false }, States(Folder));
            // Enabling DNS clears DNT.
            Folder.EnableOption(EBackupObjectOptions.DeleteNonExistingInSource);
            Assert.Equal(new[] { true, false, false, false, true, false, false, false, false, false, true }, States(Folder));
            // Enabling CopyOnlyNew clears DNS. COA is then switched off by hand, leaving only DIR
            // and CON.
            Folder.EnableOption(EBackupObjectOptions.CopyOnlyNew);
            Folder.DisableOption(EBackupObjectOptions.CopyonlyArchive);
            Assert.Equal(new[] { true, false, false, false, false, false, true, false, false, false, false }, States(Folder));

            CBackupObject File = new CBackupObject("/nowhere.txt", false);
            // None of these options take effect on a non-directory object; all eleven states stay
            // false.
            foreach (EBackupObjectOptions Option in new[] { EBackupObjectOptions.IsDirectory, EBackupObjectOptions.IncludeSubdirectories, EBackupObjectOptions.CopyOnlyNew, EBackupObjectOptions.DeleteNonExistingInTarget, EBackupObjectOptions.DeleteNonExistingInSource })
                File.EnableOption(Option);
            Assert.Equal(new bool[11], States(File));
        }

        [Fact]
        public void TargetPaths()
        {
            CBackupObject Folder = new CBackupObject("/src/data", true);
            CBackupObject File = new CBackupObject(@"C:\Data\a.txt", false);
            CBackupObject.GlobalBackupPath = "";
            // With an empty global path and no own BackupPath there is no target.
            Assert.Equal("", File.GetTargetPath());

            CBackupObject.GlobalBackupPath = "/global";
            // The global path is joined with "/" and the whole source path with its colon dropped:
            // C:\Data\a.txt gives /global/C\Data\a.txt. A folder's path keeps its leading slash,
            // hence the double slash.
            Assert.Equal("/global/C\\Data\\a.txt", File.GetTargetPath());
            Assert.Equal("/global//src/data/x", Folder.GetTargetPath("/src/data/x"));

            Folder.BackupPath = "/own";
            File.BackupPath = "/own";
            // With an own BackupPath the folder's target is relative to its source:
            // /src/data/sub/x minus /src/data leaves /sub/x, appended to /own. A file gets the own
            // path plus its file name.
            Assert.Equal("/own/sub/x", Folder.GetTargetPath("/src/data/sub/x"));
            Assert.Equal("/own/", Folder.GetTargetPath());
            Assert.Equal("/own/a.txt", File.GetTargetPath());
            // The static path is reset so later tests start without it.
            CBackupObject.GlobalBackupPath = null;
        }

        [Fact]
        public void Exclusions()
        {
            CBackupObject Folder = new CBackupObject("/src", true);
            // Entries are trimmed, < and > are removed, and empty entries and the repeated "a" are
            // dropped. Case is kept and a trailing | is added. Clone carries the list over.
            Folder.ExclusionListString = "a| a |<b>|*.TMP||?at";
            Assert.Equal("a|b|*.TMP|?at|", Folder.ExclusionListString);
            Assert.Equal("a|b|*.TMP|?at|", Folder.Clone().ExclusionListString);

            Folder.ExclusionListString = "*.tmp|?at";
            // Matching ignores case and may hit any part of the name: *.tmp matches x.tmp.bak, and
            // ?at matches cat.txt and Concat. It does not match at, which has nothing before at,
            // or tmp, which lacks the dot.
            foreach (string Name in new[] { "x.TMP", "x.tmp.bak", "cat.txt", "Concat" })
                Assert.True(Folder.IsExcluded(Name), Name);
            foreach (string Name in new[] { "x.txt", "at", "tmp" })
                Assert.False(Folder.IsExcluded(Name), Name);
        }

        [Fact]
        public void HtmlLoggerNamesLevelsAndFile()
        {
            HtmlLogger Logger = HtmlLogger.CreateHtmlLogger("RulesTest");
            Assert.NotNull(Logger);
            // A logger name can be created only once, and the names LogHistory and Instances are
            // refused.
            Assert.Null(HtmlLogger.CreateHtmlLogger("RulesTest"));
            Assert.Null(HtmlLogger.CreateHtmlLogger("LogHistory"));
            Assert.Null(HtmlLogger.CreateHtmlLogger("Instances"));

            // Messages below Loglevel are dropped. Kept text is HTML-escaped in Content.
            Logger.Loglevel = LogLevels.WARN;
            Logger.Log("kept <warning>", LogLevels.WARN);
            Logger.Log("dropped info", LogLevels.INFO);
            Assert.Contains("kept &lt;warning&gt;", Logger.Content);
            Assert.DoesNotContain("dropped info", Logger.Content);

            // WriteLog succeeds with a folder that does not yet exist. The file it writes loads as
            // XML whose text holds the unescaped message.
            string Folder = Path.Combine(Path.GetTempPath(), "sbtestlog" + System.Guid.NewGuid().ToString("N")) + "/";
            HtmlLogger.LogPath = Folder;
            Assert.True(Logger.WriteLog());
            XmlDocument Written = new XmlDocument();
            Written.Load(Directory.GetFiles(Folder)[0]);
            Assert.Contains("kept <warning>", Written.InnerText);
            Directory.Delete(Folder, true);
        }
    }
}
