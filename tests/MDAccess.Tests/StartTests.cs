/*
 * Runs the program's start the way Main does. A frmMain is shown and its timer performs the start,
 * while TestApp.Pump waits for it to finish and the answering functions handle each dialog. The
 * tests cover a first start, a database named on the command line, and the About box.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MDAccess.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartAsksForThePreferencesWritesThemAndCopiesTheSample()
        {
            var f = new frmMain();             // as Main makes it; its timer does the start
            f.Show();
            Timer timer1 = TestApp.Get<Timer>(f, "timer1");
            // The start is done once bGlobalInited is set and timer1 has stopped. Preferences is
            // accepted when it opens, and messages go to MessageOK.
            var seen = TestApp.Answering(
                () => TestApp.Pump(() => f.bGlobalInited && !timer1.Enabled, 30000),
                m => { if (!(m is Preferences)) return false; TestApp.Click(m, "btnOK"); return true; },
                TestApp.MessageOK);

            Assert.Equal("/Database=", f.strKW[1]);                     // globals set
            Assert.Equal("MDAccess Preferences", seen[0]);              // first run: no preferences file
            Assert.Contains("Creating a New Plot Form...", seen);       // then a new plot form (cancelled)
            // Pref paths use backslashes, which are turned into "/" for this file system.
            Assert.True(File.Exists(f.Pref.PreferencesFile.Replace('\\', '/')));
            // The sample named by ExampleDB is copied into the default database folder.
            Assert.True(File.Exists(Path.Combine(f.Pref.DefMDA_DB_Dir.Replace('\\', '/'), f.ExampleDB)));
            TestApp.Close(f);
        }

        [Fact]
        public void DatabaseNamedOnTheCommandLineOpensAsANewPlot()
        {
            string mdb = Path.Combine(TestApp.NewFolder(), "some.mdb");
            // The command-line settings are set before Show, as Main sets them before the form
            // runs.
            var f = new frmMain { ICommandLine = 1 };   // as Main sets it for "MDAccess.exe some.mdb"
            File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, f.ExampleDB), mdb);
            f.CommandLineInputFile = mdb;
            f.Show();
            // Waiting ends once a plot form exists and its bitmap has been drawn.
            var seen = TestApp.Answering(
                () => TestApp.Pump(() => f.alPlotForms.Count > 0 && f.CF.GrpPlt.myBitmap != null, 30000),
                m => { if (!(m is Preferences)) return false; TestApp.Click(m, "btnOK"); return true; },
                m => { if (!(m is PlotType)) return false; TestApp.Click(m, "btnPies"); return true; },
                m => { if (!(m is MDA.frmSelElements)) return false; TestApp.Click(m, "btnOK"); return true; },
                TestApp.MessageOK);

            Assert.Contains("Select the Plot Type to Display", seen);
            Assert.DoesNotContain("Creating a New Plot Form...", seen);   // no open dialog: the named database opens
            Assert.Single(f.alPlotForms);
            Assert.Equal(PlotTypeCode.Pies, f.CP.PM.IPTy);
            Assert.Equal(mdb, f.CP.PM.DBI.strDbFile);
            Assert.False(f.bDrawPlotErr);
            TestApp.Close(f);
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            frmMain f = TestApp.NewMain();
            string ver = null;
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuAbout_Click"),
                m => { ver = TestApp.Get<Label>(m, "lblVersion").Text; m.DialogResult = DialogResult.OK; return true; });
            Assert.StartsWith("About", seen[0]);
            Assert.Equal("Version 2.8.0.0", ver);                     // frmMain.cs's VERSION
            TestApp.Close(f);
        }
    }
}
