using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MDAccess.Tests
{
    public class PlotTypeTests
    {
        public static IEnumerable<object[]> Types()
        {
            string[] buttons = { "btnVPBar", "btnVSBar", "btnHPB", "btnHSB", "btnLine", "btnLayer", "btnPies", "btnTabGrid",
                "btnVPBwLine", "btnVSBwLine", "btnNoPlot", "btnScatter", "btnBubble", "btnTabular", "btnCET" };
            for (int i = 1; i <= 15; i++) yield return new object[] { (PlotTypeCode)i, buttons[i - 1] };
        }

        /// <summary>
        /// Plots > Plot Type: the type's button in the Plot Type dialog converts the sample's plot and
        /// redraws it. Scatter and CET ask to put Measure (2 elements) on the plot groups, Bubble says
        /// it keeps 3 years: the user says yes.
        /// </summary>
        [Theory]
        [MemberData(nameof(Types))]
        public void EachPlotTypeChosenInThePlotTypeDialogDrawsTheSample(PlotTypeCode type, string button)
        {
            frmMain f = TestApp.OpenSample();
            // The main window opens maximized; Mono maximizes only through a window manager.
            f.Bounds = Screen.PrimaryScreen.WorkingArea;
            // Horizontal parallel bars carry a legend title beside each bar: 2 measures, not 8 years, fit.
            if (type == PlotTypeCode.HPB) TestApp.Get<ToolStripMenuItem>(f, "tsmi1PlotGroups").DropDownItems[0].PerformClick();
            Bitmap before = f.CF.GrpPlt.myBitmap;
            List<string> seen = TestApp.Answering(() => TestApp.Call(f, "mnuPlotType_Click"),
                m => { if (!(m is PlotType)) return false; TestApp.Click(m, button); return true; },
                m => { if (!TestApp.MessageOK(m)) return false; m.DialogResult = DialogResult.Yes; return true; });
            Assert.Equal(type, f.CP.PM.IPTy);
            Assert.False(f.bDrawPlotErr);
            Assert.DoesNotContain(seen, s => s.Contains("Problem"));
            Bitmap b = f.CF.GrpPlt.myBitmap;
            Assert.NotSame(before, b);
            if (type == PlotTypeCode.Grid)
            {   // a grid plot's table, a row a piece titled in full, drawn with its grid lines
                DataGridView DG = f.CP.DG;
                Rectangle r = DG.GetCellDisplayRectangle(1, 1, false);
                Assert.Equal(f.CP.NBars, DG.Rows.Count);
                foreach (DataGridViewRow row in DG.Rows)
                    Assert.True(TextRenderer.MeasureText(row.Cells[0].Value.ToString(), DG.Font).Width < DG.Columns[0].Width);
                Assert.Equal(DG.GridColor.ToArgb(), b.GetPixel(DG.Left + r.Right - 1, DG.Top + r.Bottom - 1).ToArgb());
            }
            else
            {   // the first piece's colour: bars, lines, slices, points, tabular and legend titles
                int c = f.CP.GetColor(f.CP.IGetColorNumber(1)).ToArgb(), n = 0;
                for (int x = 0; x < b.Width; x++)
                    for (int y = 0; y < b.Height; y++) if (b.GetPixel(x, y).ToArgb() == c) n++;
                Assert.True(n > 0, "nothing drawn");
            }
            TestApp.Close(f);
        }
    }
}
