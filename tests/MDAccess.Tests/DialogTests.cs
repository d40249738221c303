/*
 * Checks the dialogs on the main menu and on the plot form's context menu. OK<T> opens a dialog
 * through its handler, sets its controls, and presses btnOK. It then checks that the change
 * counter NChgCur rose, that no draw error occurred, and that a pixel hash of the plot bitmap
 * changed. Each test then asserts the field the dialog should have written. To converts the plot
 * type before the type-specific detail dialogs are tried. The last test saves the plot definition
 * before and after every dialog and compares the two files.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MDAccess.Tests
{
    /// <summary>
    /// The dialogs of the main menu and the plot form's context menu: each opened by its menu
    /// handler, driven through its own controls and OK, writes its setting and the plot is redrawn
    /// with it; cancelled, it changes nothing.
    /// </summary>
    public class DialogTests
    {
        static T C<T>(Form m, string name) { return TestApp.Get<T>(m, name); }

        /// <summary>Opens dialog T by menu, drives it, presses OK; asserts a change was recorded and drawn.</summary>
        static void OK<T>(frmMain f, Action menu, Action<T> drive) where T : Form
        {
            // Taken before the menu runs, so the checks below compare before and after this one
            // dialog.
            int n = f.CF.NChgCur;
            long h = Hash(f.CF.GrpPlt.myBitmap);
            // Only a form of type T is answered. Any other form is left unanswered and recorded,
            // which fails the single-caption check.
            var seen = TestApp.Answering(menu, m =>
            {
                if (!(m is T)) return false;
                drive((T)m);
                TestApp.Click(m, "btnOK");
                return true;
            });
            Assert.Single(seen);                // the dialog alone, no message box
            Assert.True(f.CF.NChgCur > n, "no change recorded");
            Assert.False(f.bDrawPlotErr);
            Assert.NotEqual(h, Hash(f.CF.GrpPlt.myBitmap));
        }

        /// <summary>Converts the plot, answering No/OK to its questions on the plot groups.</summary>
        static void To(frmMain f, PlotTypeCode type)
        {
            // PlotChanged("type") follows the conversion so the plot is redrawn as the new type.
            // MessageOK answers the questions about plot groups.
            TestApp.Answering(() => { f.CnvtPlotTo(f.CP, type); f.PlotChanged("type"); }, TestApp.MessageOK);
            Assert.Equal(type, f.CP.PM.IPTy);
        }

        static long Hash(Bitmap b)
        {
            // Locked as 32-bit ARGB, so each pixel is one int. Stride / 4 * Height ints cover
            // every row, padding included.
            var d = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var px = new int[d.Stride / 4 * b.Height];
            System.Runtime.InteropServices.Marshal.Copy(d.Scan0, px, 0, px.Length);
            b.UnlockBits(d);
            long h = 17;
            // A 17/31 polynomial hash, which wraps in C#'s default unchecked arithmetic. Equal
            // bitmaps always give equal hashes.
            foreach (int p in px) h = h * 31 + p;
            return h;
        }

        [Fact]
        public void BackgroundsFontColorsAndPieceColorsAreWrittenAndDrawn()
        {
            frmMain f = TestApp.OpenSample();
            OK<frmBGColors>(f, () => TestApp.Call(f, "mnuBGColors_Click"), m =>
            {
                C<ComboBox>(m, "cmbBox").SelectedIndex = 3;
                C<CheckBox>(m, "chkShow").Checked = false;
            });
            Assert.True(f.CP.PS.LegendBox.bOff);
            OK<frmFontColors>(f, () => TestApp.Call(f, "mnuLegendFontColors_Click"), m => C<CheckBox>(m, "chkBox").Checked = true);
            Assert.True(f.CP.PS.fntLegend.bBox);
            OK<frmPlotPieceColors>(f, () => TestApp.Call(f, "mnuPlotPieceColor_Click"), m => C<ComboBox>(m, "cmbPalette").SelectedIndex = 3);
            Assert.Equal(3, f.CP.PS.IPalette);
            TestApp.Close(f);
        }

        [Fact]
        public void LineTypeAndMarkOrdersAreSwapped()
        {
            frmMain f = TestApp.OpenSample(PlotTypeCode.Lines);
            // Cloned, since the dialog writes into the same arrays.
            int[] lt = (int[])f.CP.PS.LineTypeOrd.Clone(), mk = (int[])f.CP.PS.MarkOrd.Clone();
            OK<frmLineTypes2>(f, () => f.mnuLineTypes_Click(null, null), m =>
            {
                C<ListBox>(m, "lbOrder").SelectedIndex = 0;
                // Down on the first entry swaps entries 0 and 1; Up on entry 1 below does the
                // same.
                TestApp.Click(m, "btnDown");
            });
            Assert.Equal(new[] { lt[1], lt[0] }, new[] { f.CP.PS.LineTypeOrd[0], f.CP.PS.LineTypeOrd[1] });
            OK<frmMarkTypes>(f, () => TestApp.Call(f, "mnuMarkTypes_Click"), m =>
            {
                C<ListBox>(m, "lbOrder").SelectedIndex = 1;
                TestApp.Click(m, "btnUp");
            });
            Assert.Equal(new[] { mk[1], mk[0] }, new[] { f.CP.PS.MarkOrd[0], f.CP.PS.MarkOrd[1] });
            TestApp.Close(f);
        }

        [Fact]
        public void DecimalPlacesAndTrailingCharactersShowInTheTabular()
        {
            frmMain f = TestApp.OpenSample(PlotTypeCode.Tabular);
            OK<frmDecPlc>(f, () => TestApp.Call(f, "menuItem10_Click"), m =>
            {
                C<RadioButton>(m, "rbDimension").Checked = true;
                // The combo is 0-based and dimensions are 1-based, hence the -1.
                C<ComboBox>(m, "cmbDim").SelectedIndex = f.CP.PS.IAxisDim[1] - 1;
                C<ComboBox>(m, "cmbEle").SelectedIndex = 1;
                C<NumericUpDown>(m, "nudEle").Value = 3;
            });
            Assert.Equal(3, f.CP.PS.IDecPlcMeth);
            // cmbEle index 1 is element 2 of that dimension, so its database position comes from
            // IseDBP(2, dim).
            Assert.Equal(3, f.CP.PS.mNDP[f.CP.IseDBP(2, f.CP.PS.IAxisDim[1])]);
            OK<frmTrailingTabChars>(f, () => TestApp.Call(f, "mnuTrailingTabChars_Click"), m =>
            {
                C<RadioButton>(m, "rbAll").Checked = true;
                C<TextBox>(m, "txtAll").Text = "$";
            });
            Assert.Equal(1, f.CP.PS.ITTC);
            Assert.Equal("$", f.CP.PS.strTTCAll);
            TestApp.Close(f);
        }

        [Fact]
        public void StatLinesSortAndLayoutChangeThePlot()
        {
            frmMain f = TestApp.OpenSample();
            OK<frmStatLines>(f, () => TestApp.Call(f, "mnuStatLines_Click"), m => C<CheckBox>(m, "chkTrend").Checked = true);
            Assert.True(f.CP.PS.bTrendLines);
            OK<frmSort>(f, () => TestApp.Call(f, "mnuSort_Click"), m => C<ComboBox>(m, "cmbSortPieces").SelectedIndex = 2);
            // Combo index 2 is stored as 3.
            Assert.Equal(3, f.CP.PS.ISortPieces);
            int d1 = f.CP.PS.IAxisDim[1], d2 = f.CP.PS.IAxisDim[2];
            // Choosing the group dimension for plot pieces swaps the two axis dimensions.
            OK<frmLayout>(f, () => f.ShowLayout(), m => C<ComboBox>(m, "cmbPlotPieces").SelectedIndex = d2 - 1);
            Assert.Equal(new[] { d2, d1 }, new[] { f.CP.PS.IAxisDim[1], f.CP.PS.IAxisDim[2] });
            TestApp.Close(f);
        }

        [Fact]
        public void LegendHeadingAndTabularLocationsFromThePlotFormsMenu()
        {
            frmMain f = TestApp.OpenSample();
            frmPlot p = f.CF;
            OK<frmLegendLocation>(f, () => TestApp.Call(p, "legendLocationToolStripMenuItem_Click"), m => C<RadioButton[]>(m, "rbLocation")[1].Checked = true);
            Assert.Equal(2, f.CP.PS.ILegendLocation);
            OK<frmHeadingLocation>(f, () => TestApp.Call(p, "headingLocationToolStripMenuItem_Click"), m => C<RadioButton[]>(m, "rbLocation")[1].Checked = true);
            Assert.Equal(2, f.CP.PS.IHeadingLocation);
            OK<frmTabularLocation>(f, () => TestApp.Call(p, "tabularLocationToolStripMenuItem_Click"), m => C<RadioButton[]>(m, "rbLocation")[1].Checked = true);
            Assert.Equal(1, f.CP.PS.ITabular);
            TestApp.Close(f);
        }

        [Fact]
        public void AnnotationAddedWhereClickedThenRemoved()
        {
            frmMain f = TestApp.OpenSample();
            // MousePt is 100 right and 80 below the plot's LocBox corner. The annotation's box is
            // stored at that offset, (100, 80), not at the absolute point.
            f.CF.MousePt = new Point(f.CP.PS.LocBox.ILeft + 100, f.CP.PS.LocBox.ITop + 80);
            OK<frmAnnotations>(f, () => TestApp.Call(f.CF, "annotationPictureAddNewToolStripMenuItem_Click"), m => C<TextBox>(m, "txtText").Text = "Note");
            Assert.Single(f.CP.PS.Annotations);
            Assert.Equal("Note", f.CP.PS.Annotations[0].Text);
            Assert.Equal(new Point(100, 80), new Point(f.CP.PS.Annotations[0].Box.ILeft, f.CP.PS.Annotations[0].Box.ITop));
            OK<frmAnnotations>(f, () => TestApp.Call(f, "mnuAnnotations_Click"), m => TestApp.Click(m, "btnRemove"));
            Assert.Empty(f.CP.PS.Annotations);
            TestApp.Close(f);
        }

        [Fact]
        public void ScatterAndBubbleDetailsReorderThePlotGroups()
        {
            frmMain f = TestApp.OpenSample();
            To(f, PlotTypeCode.Scatter);
            int IDim = f.CP.PS.IAxisDim[2];
            int e1 = f.CP.Ise(1, IDim), e2 = f.CP.Ise(2, IDim);
            OK<frmDetailsScatter>(f, () => f.mnuPlotTypeDetails_Click(null, null), m =>
            {
                C<ComboBox[]>(m, "cmbRole")[0].SelectedIndex = 1;
                C<ComboBox[]>(m, "cmbRole")[1].SelectedIndex = 0;
            });
            Assert.Equal(new[] { e2, e1 }, new[] { f.CP.Ise(1, IDim), f.CP.Ise(2, IDim) });
            To(f, PlotTypeCode.Bubble);
            int e3 = f.CP.Ise(3, IDim);
            OK<frmDetailsBubble>(f, () => f.mnuPlotTypeDetails_Click(null, null), m =>
            {
                C<ComboBox[]>(m, "cmbRole")[0].SelectedIndex = 2;
                // After the scatter swap the order is e2, e1, e3. Giving group 1 role 2 and group
                // 3 role 0 makes it e3, e1, e2.
                C<ComboBox[]>(m, "cmbRole")[2].SelectedIndex = 0;
            });
            Assert.Equal(new[] { e3, e1, e2 }, new[] { f.CP.Ise(1, IDim), f.CP.Ise(2, IDim), f.CP.Ise(3, IDim) });
            TestApp.Close(f);
        }

        [Fact]
        public void TabularAndCETDetails()
        {
            frmMain f = TestApp.OpenSample(PlotTypeCode.Tabular);
            OK<frmDetailsTabular>(f, () => f.mnuPlotTypeDetails_Click(null, null), m => C<RadioButton>(m, "rbRight").Checked = true);
            Assert.Equal(2, f.CP.PS.ITabPlotLayout);
            To(f, PlotTypeCode.CET);
            OK<frmDetailsCET>(f, () => f.mnuPlotTypeDetails_Click(null, null), m => C<NumericUpDown>(m, "nudVertBreaks").Value = 5);
            Assert.Equal(5, f.CP.PS.NCETVertBreaks);
            TestApp.Close(f);
        }

        /// <summary>Cancelling each dialog, or pressing OK with nothing changed, leaves the plot definition as it was.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CancelOrUnchangedOKChangesNothing(bool bOK)
        {
            frmMain f = TestApp.OpenSample();
            frmPlot p = f.CF;
            string a = Path.Combine(f.Pref.DefTmpDir, "a.Def"), b = Path.Combine(f.Pref.DefTmpDir, "b.Def");
            f.CP.SavePlotDef(a, false);
            // With bOK false, this answer takes no form, so each dialog closes without OK.
            Func<Form, bool> ok = m => { if (bOK) TestApp.Click(m, "btnOK"); return bOK; };
            foreach (string h in new[] { "mnuBGColors_Click", "mnuLegendFontColors_Click", "mnuPlotPieceColor_Click", "mnuLineTypes_Click",
                "mnuMarkTypes_Click", "menuItem10_Click", "mnuTrailingTabChars_Click", "mnuStatLines_Click", "mnuSort_Click", "mnuAnnotations_Click" })
                Assert.Single(TestApp.Answering(() => TestApp.Call(f, h), ok));
            foreach (string h in new[] { "legendLocationToolStripMenuItem_Click", "headingLocationToolStripMenuItem_Click",
                "tabularLocationToolStripMenuItem_Click", "axisAssociationToolStripMenuItem_Click" })
                Assert.Single(TestApp.Answering(() => TestApp.Call(p, h), ok));
            f.CP.SavePlotDef(b, false);
            // The two saved definitions must match text for text.
            Assert.Equal(File.ReadAllText(a), File.ReadAllText(b));
            TestApp.Close(f);
        }
    }
}
