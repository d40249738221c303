/*
 * Drives the main window as a user would: TestApp calls menu handlers by name, and Answering runs
 * an action, answers each dialog it meets with the given handlers in order and returns the titles
 * and messages it saw. Results are checked through the plot settings' location fractions and
 * through the pixels of the form's drawing bitmap, where the sample's Boeing bars are red. Most
 * tests start from TestApp.OpenSample or TwoPlots and end with TestApp.Close, so each builds and
 * tears down its own main window.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MDGenSubs;
using Xunit;

namespace MDAccess.Tests
{
    /// <summary>Several plots on a form, multi-page plots, same scale; the window menu.</summary>
    public class MultiPlotTests
    {
        /// <summary>
        /// Returns false for a form of any other type, so no button is clicked on a dialog this
        /// handler was not meant for.
        /// </summary>
        static bool Press(Form m, System.Type type, string button)
        {
            if (m.GetType() != type) return false;
            TestApp.Click(m, button);
            return true;
        }

        /// <summary>Adds a plot of the sample through Plots, Add a Plot (elements dialog cancelled); the forms seen.</summary>
        static System.Collections.Generic.List<string> AddPlot(frmMain f)
        {
            // The handlers cover the form to open, the file dialog filled with the sample's path
            // and the plot type; the elements dialog is given no handler.
            return TestApp.Answering(() => TestApp.Call(f, "mnuAddPlot_Click"), m => Press(m, typeof(frmOpen), "bOK"),
                TestApp.FileAnswer(TestApp.SamplePath(f)), m => Press(m, typeof(PlotType), "btnOK"));
        }

        /// <summary>The sample's plot and a second one added through Plots, Add a Plot.</summary>
        static frmMain TwoPlots()
        {
            frmMain f = TestApp.OpenSample();
            f.Size = new Size(1300, 1000);          // room for two plots, one above the other
            var seen = AddPlot(f);
            // Only titles are listed, so the added plot raised no message.
            Assert.Equal(new[] { "Add a New Plot Definition", "Select the MDA Access Database.", "Select the Plot Type to Display", "Select Elements" }, seen);
            Assert.Equal(2, f.CF.GrpPlt.Plots.Count);
            return f;
        }

        static BasePlot Plot(frmMain f, int i) { return f.CF.GrpPlt.GetPlot(i); }

        /// <summary>True when Boeing's red bars are drawn in the part of the form's drawing (x, y, w, h as fractions).</summary>
        static bool RedBars(frmMain f, double x, double y, double w, double h)
        {
            // Every second pixel in each direction is tested inside the fractional box; on a
            // 1000-pixel-wide bitmap, x 0.5 and w 0.5 cover columns 500 to 998, and more than 20
            // strongly red samples count as bars.
            Bitmap b = f.CF.GrpPlt.myBitmap;
            int n = 0;
            for (int i = (int)(x * b.Width); i < (int)((x + w) * b.Width); i += 2)
                for (int j = (int)(y * b.Height); j < (int)((y + h) * b.Height); j += 2)
                {
                    Color c = b.GetPixel(i, j);
                    if (c.R > 200 && c.G < 60 && c.B < 60) n++;
                }
            return n > 20;
        }

        [Fact]
        public void AddedPlotTilesGoesFullFormAndIsDeleted()
        {
            frmMain f = TwoPlots();
            // The added plot, now current, starts with a quarter of the form to its left.
            Assert.Equal(0.25, f.CP.PS.LocBox.PerOffLeft);
            Assert.Empty(TestApp.Answering(() => TestApp.Call(f, "mnuTileVert_Click")));     // side by side
            // Each plot keeps half the width, the first on the left and the second on the right.
            Assert.Equal(new[] { 0.0, 0.5, 0.5, 0.0 }, new[] { Plot(f, 0).PS.LocBox.PerOffLeft, Plot(f, 0).PS.LocBox.PerOffRight, Plot(f, 1).PS.LocBox.PerOffLeft, Plot(f, 1).PS.LocBox.PerOffRight });
            Assert.True(RedBars(f, 0, 0, 0.5, 1) && RedBars(f, 0.5, 0, 0.5, 1));
            Assert.Empty(TestApp.Answering(() => TestApp.Call(f, "mnuTileHorz_Click")));     // one above the other
            Assert.Equal(new[] { 0.0, 0.5, 0.5, 0.0 }, new[] { Plot(f, 0).PS.LocBox.PerOffTop, Plot(f, 0).PS.LocBox.PerOffBottom, Plot(f, 1).PS.LocBox.PerOffTop, Plot(f, 1).PS.LocBox.PerOffBottom });
            Assert.True(RedBars(f, 0, 0, 1, 0.5) && RedBars(f, 0, 0.5, 1, 0.5));
            // Full form puts the current plot back at the form's left edge.
            TestApp.Call(f, "mnuFullForm_Click");
            Assert.Equal(0, f.CP.PS.LocBox.ILeft);
            Assert.True(RedBars(f, 0, 0, 1, 0.5));
            Assert.Empty(TestApp.Answering(() => TestApp.Call(f, "mnuDeletePlot_Click")));
            Assert.Single(f.CF.GrpPlt.Plots);
            // The last plot is never deleted; the refusal comes as a message that must be
            // answered.
            Assert.Equal(new[] { "Delete Not Done.: Must have a least one Plot on a Plot Form." },
                TestApp.Answering(() => TestApp.Call(f, "mnuDeletePlot_Click"), TestApp.MessageOK));
            Assert.False(f.bDrawPlotErr);
            TestApp.Close(f);
        }

        [Fact]
        public void PlotFormOpensWithTheOtherPlotsWhenOnePlotsDefinitionIsMissing()
        {
            frmMain f = TwoPlots();
            AddPlot(f);
            f.CP.PS.LocBox.PerOffLeft = 0.1;                // the third plot's place
            // Message entries contain a colon, as the delete message does, so an empty filtered
            // list means the save raised no message.
            Assert.Empty(TestApp.Answering(() => TestApp.Call(f, "mnuFormSave_Click"), TestApp.FileAnswer("three.pff")).FindAll(s => s.Contains(":")));
            // Removes one of the plot definition files written next to the form file, so reopening
            // meets a definition that is missing.
            File.Delete(Path.Combine(f.Pref.DefSFDir, "three.Def1"));
            TestApp.Call(f, "mnuClose_Click");
            TestApp.Answering(() => TestApp.Call(f, "mnuFileOpen_Click"), TestApp.FileAnswer("three.pff"), TestApp.MessageOK);
            // The missing definition costs only its own plot; the current plot keeps the 0.1
            // offset given to the third plot before saving, and the form title starts with the
            // form file's name.
            Assert.Equal(2, f.CF.GrpPlt.Plots.Count);
            Assert.Equal(0.1, f.CP.PS.LocBox.PerOffLeft);
            Assert.StartsWith("three - ", f.CF.Text);
            TestApp.Close(f);
        }

        [Fact]
        public void UserDefinedPositionsPutThePlotsInColumnsAndTheMouseBandPlacesOne()
        {
            frmMain f = TwoPlots();
            Assert.Equal(new[] { "Multi-Plot User Defined Positions" }, TestApp.Answering(() => TestApp.Call(f, "tsmiTileUserDefined_Click"), m =>
            {
                if (!(m is frmMultiPlotPosition)) return false;
                TestApp.Get<ComboBox>(m, "cmbNPCols").SelectedIndex = 2;        // 2 columns
                TestApp.Click(m, "btnDefPos");
                TestApp.Click(m, "btnOK");
                return true;
            }));
            // With two columns, each plot fills half the width and the full height.
            Assert.Equal(new[] { 0.0, 0.5, 0.5, 0.0, 0.0, 0.0 }, new[] { Plot(f, 0).PS.LocBox.PerOffLeft, Plot(f, 0).PS.LocBox.PerOffRight,
                Plot(f, 1).PS.LocBox.PerOffLeft, Plot(f, 1).PS.LocBox.PerOffRight, Plot(f, 1).PS.LocBox.PerOffTop, Plot(f, 1).PS.LocBox.PerOffBottom });
            Assert.True(RedBars(f, 0, 0, 0.5, 1) && RedBars(f, 0.5, 0, 0.5, 1));
            // Position Plot with Mouse: the band dragged on the form is the current plot's place.
            TestApp.Call(f, "mnuPositionPlot_Click");
            Size c = f.CF.ClientSize;
            // The mouse goes down a quarter across and a tenth down and comes up three quarters
            // across and nine tenths down, which leaves a quarter of the form to the left and a
            // tenth below.
            TestApp.Call(f.CF, "MouseDownHandler", null, new MouseEventArgs(MouseButtons.Left, 1, c.Width / 4, c.Height / 10, 0));
            TestApp.Call(f.CF, "MouseUpHandler", null, new MouseEventArgs(MouseButtons.Left, 1, c.Width * 3 / 4, c.Height * 9 / 10, 0));
            Assert.Equal(0.25, f.CP.PS.LocBox.PerOffLeft, 2);
            Assert.Equal(0.1, f.CP.PS.LocBox.PerOffBottom, 2);
            TestApp.Close(f);
        }

        /// <summary>True when the first piece's colour is drawn inside every page's frame box.</summary>
        static bool PagesDrawn(frmMain f)
        {
            // Takes the colour of the first piece and requires at least one pixel of it inside
            // every page frame; frame boxes are measured from the plot's own corner, so LocBox's
            // left and top are added.
            Bitmap b = f.CF.GrpPlt.myBitmap;
            int c = f.CP.GetColor(f.CP.IGetColorNumber(1)).ToArgb();
            foreach (MBx B in f.CP.PS.MPP_FrameBox)
            {
                int n = 0;
                for (int x = B.ILeft; x < B.IRight; x += 2)
                    for (int y = B.ITop; y < B.IBottom; y += 2)
                        if (b.GetPixel(f.CP.PS.LocBox.ILeft + x, f.CP.PS.LocBox.ITop + y).ToArgb() == c) n++;
                if (n == 0) return false;
            }
            return true;
        }

        [Fact]
        public void MultiPagePlotDrawsPagesSideBySide()
        {
            frmMain f = TestApp.OpenSample();
            f.Bounds = Screen.PrimaryScreen.WorkingArea;    // Mono maximizes only through a window manager
            Assert.Equal(new[] { "Multi-Page Plot" }, TestApp.Answering(() => TestApp.Call(f, "mnuMultiPagePlots_Click"), m =>
            {
                if (!(m is frmMPP)) return false;
                TestApp.Get<RadioButton>(m, "rbMPPOn").Checked = true;
                TestApp.Get<ComboBox>(m, "cmbNPPHorz").SelectedIndex = 1;       // 2 across, 1 down
                TestApp.Get<ComboBox>(m, "cmbNPPVert").SelectedIndex = 0;
                TestApp.Click(m, "btnOK");
                return true;
            }));
            PlotSettings PS = f.CP.PS;
            int n = 0;
            // Two pages across and one down make two pages, each with its own frame box.
            Assert.Equal(2, PS.IMPP);
            Assert.Equal(2, PS.MPP_FrameBox.Length);
            // The second page starts to the right of the middle of the first, so the pages sit
            // side by side rather than on top of each other.
            Assert.True(PS.MPP_FrameBox[1].ILeft > PS.MPP_FrameBox[0].ILeft + PS.MPP_FrameBox[0].IWid / 2);
            Assert.True(PagesDrawn(f));
            // The plot number is that of the last page shown; after Next it moves on by the two
            // pages shown, from 2 to 4.
            Assert.Equal(2, f.CP.GetPlotNumber(ref n));
            TestApp.Call(f, "tsbNext_Click");                                   // Next steps by the pages shown
            Assert.Equal(4, f.CP.GetPlotNumber(ref n));
            Assert.True(PagesDrawn(f));
            Assert.False(f.bDrawPlotErr);
            TestApp.Close(f);
        }

        [Fact]
        public void SameScaleSpansEveryPageAndKeepsThePage()
        {
            frmMain f = TestApp.OpenSample();
            string heading = f.CP.strHTit;
            double pageMax = f.CP.dblDataMaxValu;
            Assert.Empty(TestApp.Answering(() => TestApp.Call(f, "tsbSameScale_Click")));
            // Same scale turns on scaling across all plots, which raises the maximum above the
            // current page's own while the page and its heading stay the same.
            Assert.Equal(1, f.CP.PS.IScaleAcrossAllPlots);
            Assert.True(f.CP.dblDataMaxValu > pageMax);
            Assert.Equal(heading, f.CP.strHTit);
            Assert.Empty(TestApp.Answering(() => TestApp.Call(f, "tsbSameScale_Click")));
            // Pressing it again turns the shared scale off and returns the page's own maximum.
            Assert.Equal(pageMax, f.CP.dblDataMaxValu);
            TestApp.Close(f);
        }

        [Fact]
        public void ReplacePlotRestoresTheDefinitionInThePlotsPlace()
        {
            frmMain f = TestApp.OpenSample();
            string def = Path.Combine(f.Pref.DefSFDir, "plot.Def");
            // The definition is saved while the plot is still of the sample's type, before it is
            // converted to lines.
            f.CP.SavePlotDef(def, false);
            TestApp.Answering(() => { f.CnvtPlotTo(f.CP, PlotTypeCode.Lines); f.PlotChanged("type"); });
            f.CP.PS.bFullForm = false;
            f.CP.PS.LocBox.PerOffLeft = 0.1;
            // Only the file dialog shows a title; the following message is answered with OK.
            Assert.Equal(new[] { "Select the Plot Definition File." }, TestApp.Answering(() => TestApp.Call(f, "mnuReplacePlot_Click"), TestApp.FileAnswer(def), TestApp.MessageOK));
            Assert.Single(f.CF.GrpPlt.Plots);
            // The plot type comes back from the file, while the place and the not-full-form
            // setting stay as they were before the replacement.
            Assert.Equal(PlotTypeCode.VPB, f.CP.PM.IPTy);
            Assert.Equal(0.1, f.CP.PS.LocBox.PerOffLeft);
            Assert.False(f.CP.PS.bFullForm);
            TestApp.Close(f);
        }

        [Fact]
        public void CascadeRedrawsEveryFormAtItsSize()
        {
            frmMain f = TestApp.OpenSample();
            f.CF.GrpPlt.ReDrawTimeLapse = 0.1;              // the program's own time lapse, on both forms
            f.Size = new Size(1300, 1000);                  // room for the plots in the cascaded forms
            var DBI = new clsDBAccessInfo { IDatabaseType = MDGenSubs.DBAccessType.Microsoft_Access, strDbFile = TestApp.SamplePath(f) };
            Assert.Empty(TestApp.Answering(() => Assert.True(f.OpenMDAandCreatePlot(DBI, true, null))));
            TestApp.Call(f, "mnuCascade_Click");
            // After cascading, every plot form's bitmap matches its client size, so each was
            // redrawn at its new size.
            foreach (frmPlot p in f.MdiChildren) Assert.Equal(p.ClientSize, p.GrpPlt.myBitmap.Size);
            Assert.True(RedBars(f, 0, 0, 1, 1));
            TestApp.Close(f);
        }

        [Fact]
        public void WindowsCascadeAndTile()
        {
            frmMain f = TestApp.OpenSample();
            var DBI = new clsDBAccessInfo { IDatabaseType = MDGenSubs.DBAccessType.Microsoft_Access, strDbFile = TestApp.SamplePath(f) };
            Assert.Empty(TestApp.Answering(() => Assert.True(f.OpenMDAandCreatePlot(DBI, true, null))));
            Form[] w = f.MdiChildren;
            // A zero time lapse on each form lets the redraws after the window commands happen at
            // once.
            foreach (frmPlot p in w) p.GrpPlt.ReDrawTimeLapse = 0;
            TestApp.Call(f, "mnuCascade_Click");
            // Each cascaded form sits 22 pixels right of and below the one before it.
            Assert.Equal(w[0].Location + new Size(22, 22), w[1].Location);
            TestApp.Call(f, "mnuWinTileHorz_Click");
            Assert.Equal(w[0].Width, w[1].Width);
            // Tiled horizontally, the forms share one width and stack with no gap, so their top
            // edges differ by exactly one height.
            Assert.Equal(w[0].Height, System.Math.Abs(w[0].Top - w[1].Top));
            TestApp.Call(f, "mnuWinTileVert_Click");
            Assert.Equal(w[0].Height, w[1].Height);
            // Tiled vertically, they share one height and sit side by side, one width apart.
            Assert.Equal(w[0].Width, System.Math.Abs(w[0].Left - w[1].Left));
            foreach (frmPlot p in w) Assert.Equal(p.ClientSize, p.GrpPlt.myBitmap.Size);
            TestApp.Close(f);
        }
    }
}
