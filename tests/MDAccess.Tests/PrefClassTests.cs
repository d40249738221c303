/*
 * Checks that PrefClass writes its preferences file and reads it back. The first test points a
 * PrefClass at a temporary file, sets every folder and data source default, writes it, and
 * compares a second PrefClass that reads the same file. The second test deletes the default
 * preferences file so frmMain starts as on a first run. It answers the Preferences dialog shown
 * then, and checks that a later Preferences dialog and a fresh PrefClass both hold the saved
 * folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MDAccess.Tests
{
    public class PrefClassTests
    {
        [Fact]
        public void WrittenPreferencesAreReadBackByANewPrefClass()
        {
            // A unique temporary folder, so runs do not share a file.
            string dir = Path.Combine(Path.GetTempPath(), "MDAPrefTest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            PrefClass p = new PrefClass();
            // The folder of the default preferences path, cut at the last backslash; the finally
            // block removes it if it was left empty.
            string prefDir = p.PreferencesFile.Substring(0, p.PreferencesFile.LastIndexOf('\\'));
            try
            {
                p.PreferencesFile = Path.Combine(dir, "MDAPreferences.txt");
                // InitKeyWords runs after the file path is set and before Write, as it does for q
                // before Read.
                p.InitKeyWords();
                p.DefSFDir = dir + "\\Plot Save"; p.DefMDA_DB_Dir = dir + "\\Db"; p.DefExDir = dir + "\\Excel";
                p.DefTmpDir = dir + "\\Tmp"; p.DefEtdDir = dir + "\\Etd"; p.DefDataSourceDir = dir + "\\Src";
                p.DefPicturesDir = dir + "\\Pics";
                p.DefMDASqlServerServer = "srv1"; p.DefMDASqlServerDatabase = "mdadb";
                // The = inside the file name, and in the password below, must come back unchanged.
                p.DefMDAAccessDatabase = dir + "\\Db\\Sales=2020.mdb"; p.DefMDADBI.IDatabaseType = MDGenSubs.DBAccessType.SQL_Server;
                p.IPalette = 3; p.bSetNoFit = true; p.bUseDefSqlDataSource = true;
                p.DefSDSDBI.IDatabaseType = MDGenSubs.DBAccessType.SQL_Server; p.DefSDSDBI.strServer = "srv2"; p.DefSDSDBI.strDatabase = "Orders";
                p.DefSDSDBI.strUsername = "ann"; p.DefSDSDBI.strPassword = "pw=1"; p.DefSDSDBI.IAuthType = 2;
                p.DefSDSDBI.strDefQuery = "Select * from [Order Lines]"; p.DefSDSDBI.strDbFile = dir + "\\a.mdb";
                p.DefSDSDBI.strExcelFile = dir + "\\b.xls";
                p.Write();
                // The password must not appear as typed in the file, yet q still reads back the
                // same value below.
                Assert.DoesNotContain("pw=1", File.ReadAllText(p.PreferencesFile));

                PrefClass q = new PrefClass();
                q.PreferencesFile = p.PreferencesFile;
                q.InitKeyWords();
                q.Read();

                Assert.Equal(new[] { p.DefSFDir, p.DefMDA_DB_Dir, p.DefExDir, p.DefTmpDir, p.DefEtdDir, p.DefDataSourceDir, p.DefPicturesDir },
                    new[] { q.DefSFDir, q.DefMDA_DB_Dir, q.DefExDir, q.DefTmpDir, q.DefEtdDir, q.DefDataSourceDir, q.DefPicturesDir });
                Assert.Equal(3, q.IPalette);
                Assert.True(q.bSetNoFit);
                // The server, database, Access file and type, set through separate properties,
                // come back in q.DefMDADBI.
                Assert.Equal(new object[] { "srv1", "mdadb", p.DefMDAAccessDatabase, MDGenSubs.DBAccessType.SQL_Server },
                    new object[] { q.DefMDADBI.strServer, q.DefMDADBI.strDatabase, q.DefMDADBI.strDbFile, q.DefMDADBI.IDatabaseType });
                Assert.Equal(p.DefMDAAccessDatabase, q.DefMDAAccessDatabase);       // what Preferences shows and saves again
                Assert.True(q.bUseDefSqlDataSource);
                MDGenSubs.clsDBAccessInfo a = p.DefSDSDBI, b = q.DefSDSDBI;
                Assert.Equal(new object[] { a.IDatabaseType, a.strDbFile, a.strServer, a.strDatabase, a.strUsername, a.strPassword, a.IAuthType, a.strDefQuery, a.strExcelFile },
                    new object[] { b.IDatabaseType, b.strDbFile, b.strServer, b.strDatabase, b.strUsername, b.strPassword, b.IAuthType, b.strDefQuery, b.strExcelFile });
            }
            finally
            {
                Directory.Delete(dir, true);
                // Removed only when empty, so a preferences folder that already holds files stays.
                if (Directory.Exists(prefDir) && !Directory.EnumerateFileSystemEntries(prefDir).Any()) Directory.Delete(prefDir);
            }
        }

        [Fact]
        public void PreferencesOpenedAfterTheFirstRunShowAndKeepTheFoldersJustSaved()
        {
            string file = new PrefClass().PreferencesFile.Replace('\\', '/');
            // Backslashes were turned into slashes before this delete.
            File.Delete(file);                                  // a first run
            string saves = TestApp.NewFolder();
            var f = new frmMain();
            f.Show();
            Timer timer1 = TestApp.Get<Timer>(f, "timer1");
            // Pumps messages until initialisation is done and timer1 has stopped, with a limit of
            // 30000. The first-run Preferences dialog gets the new save folder.
            TestApp.Answering(() => TestApp.Pump(() => f.bGlobalInited && !timer1.Enabled, 30000), m =>
            {
                if (!(m is Preferences)) return false;
                TestApp.Get<TextBox>(m, "txtDefSF").Text = saves;
                TestApp.Click(m, "btnOK");
                return true;
            }, TestApp.MessageOK);
            string shown = null;
            TestApp.Answering(() => TestApp.Call(f, "mnuPref_Click"), m =>
            {
                if (!(m is Preferences)) return false;
                shown = TestApp.Get<TextBox>(m, "txtDefSF").Text;
                TestApp.Click(m, "btnOK");
                return true;
            }, TestApp.MessageOK);
            // Preferences opened later shows the folder saved on the first run, and a new
            // PrefClass reads that same folder from the file.
            Assert.Equal(saves, shown);
            PrefClass q = new PrefClass();
            q.InitKeyWords();
            q.Read();
            Assert.Equal(saves, q.DefSFDir);
            TestApp.Close(f);
            File.Delete(file);                                  // the next start is a first run again
        }
    }
}
