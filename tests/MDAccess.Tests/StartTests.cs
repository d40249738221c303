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
            var seen = TestApp.Answering(
                () => TestApp.Pump(() => f.bGlobalInited && !timer1.Enabled, 30000),
                m => { if (!(m is Preferences)) return false; TestApp.Click(m, "btnOK"); return true; },
                TestApp.MessageOK);

            Assert.Equal("/Database=", f.strKW[1]);                     // globals set
            Assert.Equal("MDAccess Preferences", seen[0]);              // first run: no preferences file
            Assert.Contains("Creating a New Plot Form...", seen);       // then a new plot form (cancelled)
            Assert.True(File.Exists(f.Pref.PreferencesFile.Replace('\\', '/')));
            Assert.True(File.Exists(Path.Combine(f.Pref.DefMDA_DB_Dir.Replace('\\', '/'), f.ExampleDB)));
            TestApp.Close(f);
        }
    }
}
