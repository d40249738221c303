/*
 * Saves and reopens plot definitions (.Def) and plot forms (.pff) through the File menu handlers,
 * then compares the plot that comes back with the one that was saved. Open gives each test the
 * sample with its save and temp folders set apart, so the files land in DefSFDir. Save asserts
 * that no message containing a colon appeared; error messages here begin with ": ", as the
 * failed-open test shows. Nse collects the per-dimension counts so that a whole selection compares
 * as one array. Saving a form writes a .Def0 file beside the .pff, and deleting removes both.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ChartItDB;
using Xunit;

namespace MDAccess.Tests
{
    /// <summary>
    /// Plot definition (.Def) and plot form (.pff) files through the File menu: saved, opened,
    /// restored and deleted, the plot coming back the same.
    /// </summary>
    public class PlotFileTests
    {
        /// <summary>The sample open; the save and temp folders apart, as Preferences makes them.</summary>
        static frmMain Open()
        {
            frmMain f = TestApp.OpenSample();
            f.Pref.DefSFDir = Directory.CreateDirectory(f.Pref.DefMDA_DB_Dir + "\\PlotSaveFiles").FullName;
            f.Pref.DefTmpDir = Directory.CreateDirectory(f.Pref.DefMDA_DB_Dir + "\\Tmp").FullName;
            return f;
        }

        [Fact]
        public void PlotDefinitionSavedAndOpenedReadsBackItsSettings()
        {
            frmMain f = Open();
            PlotSettings ps = f.CP.PS;
            // These values are compared one by one, in the same order, with the reopened plot's
            // settings below.
            ps.ISortGroups = 2; ps.ISortPieces = 1; ps.ILegendLocation = 4; ps.IHeadingLocation = 3; ps.I3D = 0;
            ps.IScale = 2; ps.IUserSetScale1 = 1; ps.UserSetLowValue1 = 5; ps.UserSetHiValue1 = 500; ps.IUserSetNTicks1 = 4;
            ps.fntLegend.font = new Font(FontFamily.GenericSerif, 13, FontStyle.Bold);
            // The annotation text has two lines joined by CRLF, which checks that line breaks
            // survive the file.
            var ann = new AnnotationClass(f) { Text = "First\r\nSecond", NLines = 2 };
            ann.Box.ITop = 40; ann.Box.ILeft = 60;
            ps.Annotations.Add(ann);
            // Page 2 gives IX a position away from the first page, which the reopened plot must
            // keep.
            TestApp.Call(f, "tsbNext_Click");
            f.PlotChanged("settings");
            // FileAnswer gets a bare name; the full path the save used is read back from
            // strSaveFile.
            Assert.Empty(TestApp.Answering(() => TestApp.Call(f, "mnuSavePlot_Click"), TestApp.FileAnswer("one.Def")).FindAll(s => s.Contains(":")));
            string file = f.CP.PM.strSaveFile;
            // The saved path uses backslashes, which are turned into "/" to find the file on this
            // system.
            Assert.True(File.Exists(file.Replace('\\', '/')), file);

            // Opening the definition adds a second plot form, and its settings are a new object.
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuOpenPlotDef_Click"), TestApp.FileAnswer("one.Def"), TestApp.MessageOK);
            Assert.True(2 == f.alPlotForms.Count, string.Join(" | ", seen));
            PlotSettings rs = f.CP.PS;
            Assert.NotSame(ps, rs);
            // 13f and true are the legend font's size and bold. The name is taken from the saved
            // font because GenericSerif maps to whichever serif family the system has.
            Assert.Equal(new object[] { 2, 1, 4, 3, 0, 2, 1, 5.0, 500.0, 4, 13f, true, ps.fntLegend.font.Name },
                new object[] { rs.ISortGroups, rs.ISortPieces, rs.ILegendLocation, rs.IHeadingLocation, rs.I3D, rs.IScale,
                    rs.IUserSetScale1, rs.UserSetLowValue1, rs.UserSetHiValue1, rs.IUserSetNTicks1, rs.fntLegend.font.Size, rs.fntLegend.font.Bold, rs.fntLegend.font.Name });
            Assert.Single(rs.Annotations);
            Assert.Equal("First\r\nSecond", rs.Annotations[0].Text);
            Assert.Equal(ps.IX, rs.IX);
            Assert.Equal(ps.IAxisDim, rs.IAxisDim);
            TestApp.Close(f);
        }

        [Fact]
        public void PlotDefinitionOfADatabaseWithAnEqualsSignInItsNameOpensThatDatabase()
        {
            frmMain f = TestApp.NewMain();
            // The file name holds "=", the same character that ends keywords such as "/Database=".
            // The definition must still give back the whole path.
            string mdb = Path.Combine(f.Pref.DefMDA_DB_Dir, "Jets=7yr.mdb");
            File.Copy(TestApp.SamplePath(f), mdb);
            var DBI = new MDGenSubs.clsDBAccessInfo { IDatabaseType = MDGenSubs.DBAccessType.Microsoft_Access, strDbFile = mdb };
            Assert.Empty(TestApp.Answering(() => Assert.True(f.OpenMDAandCreatePlot(DBI, true, null)), TestApp.MessageOK));
            string def = Path.Combine(f.Pref.DefSFDir, "eq.Def");
            // SavePlotDef is called directly, so no save dialog is shown.
            f.CP.SavePlotDef(def, false);
            TestApp.Answering(() => TestApp.Call(f, "mnuOpenPlotDef_Click"), TestApp.FileAnswer(def), TestApp.MessageOK);
            Assert.Equal(2, f.alPlotForms.Count);
            Assert.Equal(mdb, f.CP.PM.DBI.strDbFile);
            Assert.False(f.bDrawPlotErr);
            TestApp.Close(f);
        }

        /// <summary>Saves the plot form through File/Save as name, in the save folder.</summary>
        static void Save(frmMain f, string name)
        {
            Assert.Empty(TestApp.Answering(() => TestApp.Call(f, "mnuFormSave_Click"), TestApp.FileAnswer(name)).FindAll(s => s.Contains(":")));
        }

        /// <summary>
        /// Dimensions are 1-based, so entry i - 1 holds Nse(i); for example, 4 dimensions fill n[0]
        /// to n[3].
        /// </summary>
        static int[] Nse(BasePlot P) { var n = new int[P.NDim()]; for (int i = 1; i <= n.Length; i++) n[i - 1] = P.Nse(i); return n; }

        [Fact]
        public void PlotFormSavedClosedAndOpenedComesBackTheSame()
        {
            frmMain f = Open();
            // HSB with ISortPieces 2 is the form state that must survive the save.
            TestApp.Answering(() => TestApp.Call(f, "mnuHSB_Click"), TestApp.MessageOK);
            f.CP.PS.ISortPieces = 2;
            // Item 1 opens the selection for dimension 2. Removing the first selected element
            // leaves it one short of NElmt(2), as the next assert checks.
            TestApp.Answering(() => TestApp.Get<ToolStripMenuItem>(f, "tsmiSelectElements").DropDownItems[1].PerformClick(), m =>
            {
                TestApp.Get<ListBox>(m, "lbSel").SelectedIndex = 0;
                TestApp.Click(m, "btnRem");
                TestApp.Click(m, "btnOK");
                return true;
            });
            int[] nse = Nse(f.CP);
            Assert.Equal(f.CP.NElmt(2) - 1, nse[1]);
            Save(f, "form.pff");
            string sf = Path.Combine(f.Pref.DefSFDir, "form");
            Assert.True(File.Exists(sf + ".Def0"));
            // Closing leaves no plot form, so the reopened form will be the only one.
            TestApp.Call(f, "mnuClose_Click");
            Assert.Empty(f.alPlotForms);

            Assert.Empty(TestApp.Answering(() => TestApp.Call(f, "mnuFileOpen_Click"), TestApp.FileAnswer("form.pff"), TestApp.MessageOK).FindAll(s => s.Contains(":")));
            Assert.Single(f.alPlotForms);
            Assert.Equal(PlotTypeCode.HSB, f.CP.PM.IPTy);
            Assert.Equal(2, f.CP.PS.ISortPieces);
            Assert.Equal(nse, Nse(f.CP));
            // The status bar shows the full .pff path, built from DefSFDir and the name that was
            // given.
            Assert.Equal("Savefile Location: " + sf + ".pff", TestApp.Get<StatusBar>(f, "sb").Panels[0].Text);
            Assert.Equal("form", f.CF.Text);                    // titled by the file's name alone
            Assert.False(f.bDrawPlotErr);
            TestApp.Close(f);
        }

        [Fact]
        public void FailedFormOpenLeavesTheFormsAsTheyWere()
        {
            frmMain f = Open();
            frmPlot current = f.CF;
            Assert.Equal(new[] { "Select the Form Definition File.", ": " + TestApp.SamplePath(f) + " is not a valid Form Definition File." },
                TestApp.Answering(() => TestApp.Call(f, "mnuFileOpen_Click"), TestApp.FileAnswer(TestApp.SamplePath(f)), TestApp.MessageOK));
            Assert.Single(f.alPlotForms);
            // The failed open keeps the same current form object.
            Assert.Same(current, f.CF);
            TestApp.Close(f);
        }

        [Fact]
        public void RestoreReadsTheSavedFormBackAndDeleteRemovesItsFiles()
        {
            frmMain f = Open();
            Save(f, "keep.pff");
            // Changing to Pies after the save makes it visible whether restore brings back the
            // saved VPB plot.
            TestApp.Answering(() => TestApp.Call(f, "menuPies_Click"), TestApp.MessageOK);
            Assert.Equal(PlotTypeCode.Pies, f.CP.PM.IPTy);
            Assert.Equal(new[] { "Select the Form Definition File." },
                TestApp.Answering(() => TestApp.Call(f, "mnuFileRestore_Click"), TestApp.FileAnswer("keep.pff"), TestApp.MessageOK));
            Assert.Equal(PlotTypeCode.VPB, f.CP.PM.IPTy);
            // Restore replaces the plot in the current form instead of adding another.
            Assert.Single(f.CF.GrpPlt.Plots);

            string sf = Path.Combine(f.Pref.DefSFDir, "keep");
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuDeletePff_Click"), TestApp.FileAnswer("keep.pff"),
                m => { if (!m.Text.StartsWith("Confirm")) return TestApp.MessageOK(m); m.DialogResult = DialogResult.Yes; return true; });
            Assert.Equal(3, seen.Count);
            Assert.False(File.Exists(sf + ".pff"));
            Assert.False(File.Exists(sf + ".Def0"));
            TestApp.Close(f);
        }
    }
}
