/*
 * Tests that drive frmMain's appearance menus on an opened sample plot. Each test calls a private
 * menu handler by name inside TestApp.Answering, whose answer functions fill in the dialog that
 * appears and click OK. It then checks the changed settings in f.CP.PS, the last entry of
 * PlotChangeDescriptions and, through Redrawn, that a new bitmap was drawn without error, and
 * closes the form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MDAccess.Tests
{
    public class AppearanceTests
    {
        /// <summary>
        /// Returns false for a form that is not a T, so the dialog is left for another answer, and
        /// true after running the answer on it.
        /// </summary>
        static Func<Form, bool> Form<T>(Action<T> answer) where T : Form
        {
            return m => { if (!(m is T)) return false; answer((T)m); return true; };
        }

        static T C<T>(Form f, string name) { return TestApp.Get<T>(f, name); }

        /// <summary>Clicks a check box of the form as the user does (it toggles, then Click runs).</summary>
        static void Tick(Form f, string box)
        {
            // OnClick is protected, so it is reached by reflection; setting Checked alone would
            // not raise Click.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(C<CheckBox>(f, box), new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The list is cast per entry, so each entry must be a string; an empty list throws here.
        /// </summary>
        static string LastChange(frmMain f) { var l = f.CF.PlotChangeDescriptions; return (string)l[l.Count - 1]; }

        /// <summary>Runs the handler of frmMain answering its dialog; asserts a new drawing was made.</summary>
        static void Redrawn(frmMain f, string handler, params Func<Form, bool>[] answers)
        {
            // Keeps the old bitmap reference, so NotSame proves the handler replaced it rather
            // than leaving the old drawing.
            Bitmap before = f.CF.GrpPlt.myBitmap;
            TestApp.Answering(() => TestApp.Call(f, handler), answers);
            Assert.NotSame(before, f.CF.GrpPlt.myBitmap);
            Assert.False(f.bDrawPlotErr);
        }

        [Fact]
        public void FillTypesTakesTheTickedOrderFirstAndRedraws()
        {
            frmMain f = TestApp.OpenSample();
            // Copied before the dialog runs, so the expected order is built from the old values.
            int[] old = (int[])f.CP.PS.FillTypeOrd.Clone();
            Redrawn(f, "mnuFillTypes_Click", Form<frmFillTypes>(d =>
            {
                C<CheckBox>(d, "chkUseFillTypes").Checked = true;
                // Box 3 is ticked before box 1, so if old starts 10,20,30,40 the expected order is
                // 30,10, then the unticked 20, then 40 onward unchanged.
                Tick(d, "chkFill3");
                Tick(d, "chkFill1");
                TestApp.Click(d, "btnOK");
            }));
            Assert.True(f.CP.PS.bUseFillTypes);
            Assert.Equal(new[] { old[2], old[0], old[1] }.Concat(old.Skip(3)), f.CP.PS.FillTypeOrd);
            Assert.Equal("Plot Piece Fill Types", LastChange(f));
            TestApp.Close(f);
        }

        [Fact]
        public void ScalesSetByTheUserAreTheDrawnScale()
        {
            frmMain f = TestApp.OpenSample();
            Redrawn(f, "mnuScales_Click", Form<frmScales>(d =>
            {
                C<CheckBox>(d, "chkUserSetScale").Checked = true;
                C<TextBox>(d, "txtLowValue").Text = "0";
                C<TextBox>(d, "txtHiValue").Text = "5000";
                C<NumericUpDown>(d, "nudNumerOfTickMarks").Value = 6;
                TestApp.Click(d, "btnOK");
            }));
            // Both ends are checked in one assertion as a two-element array.
            Assert.Equal(new[] { 0.0, 5000.0 }, new[] { f.CP.ScalStr, f.CP.ScalEnd });
            Assert.Equal("Scale Settings", LastChange(f));
            TestApp.Close(f);
        }

        [Fact]
        public void UserScalesAreRefusedWhenReversedWithOneTickOrWithoutAZeroTick()
        {
            frmMain f = TestApp.OpenSample();
            // Each row is low, high and tick count. 20..10 is reversed; 0..10 has one tick;
            // -10..20 in 3 ticks steps by 15 to -10,5,20, with no zero; in 4 ticks it steps by 10
            // to -10,0,10,20.
            foreach (var s in new[] { new[] { "20", "10", "3" }, new[] { "0", "10", "1" }, new[] { "-10", "20", "3" }, new[] { "-10", "20", "4" } })
            {
                bool bClosed = false;
                var seen = TestApp.Answering(() => TestApp.Call(f, "mnuScales_Click"), Form<frmScales>(d =>
                {
                    C<CheckBox>(d, "chkUserSetScale").Checked = true;
                    C<TextBox>(d, "txtLowValue").Text = s[0];
                    C<TextBox>(d, "txtHiValue").Text = s[1];
                    C<NumericUpDown>(d, "nudNumerOfTickMarks").Value = int.Parse(s[2]);
                    TestApp.Click(d, "btnOK");
                    // A refused scale leaves the dialog open with no OK result, so the answer
                    // cancels it itself.
                    bClosed = d.DialogResult == DialogResult.OK;
                    if (!bClosed) d.DialogResult = DialogResult.Cancel;
                }), TestApp.MessageOK);
                Assert.Equal(s[2] == "4", bClosed);                 // only -10..20 in 4 ticks has a 0 tick
                Assert.Equal(bClosed ? 1 : 2, seen.Count);
                Assert.Equal(bClosed ? 1 : 0, f.CP.PS.IUserSetScale1);  // a refused scale, cancelled, is not kept
            }
            TestApp.Close(f);
        }

        [Fact]
        public void BiscaleLeftOpenToPickElementsThenCancelledKeepsTheScale()
        {
            frmMain f = TestApp.OpenSample();
            PlotSettings PS = f.CP.PS;
            int IScale = PS.IScale;
            var ScaleTwo = (System.Collections.BitArray)PS.ISeF_ScaleTwo.Clone();
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuScales_Click"), Form<frmScales>(d =>
            {
                // Unticking every scale-two element makes OK ask about biscale elements; the Yes
                // answer returns to the dialog, which is then cancelled.
                C<RadioButton>(d, "rbSplitScale").Checked = true;
                CheckedListBox clb = C<CheckedListBox>(d, "clbScale2Elements");
                for (int i = 0; i < clb.Items.Count; i++) clb.SetItemChecked(i, false);
                TestApp.Click(d, "btnOK");                          // "select some Biscale Elements?" Yes
                d.DialogResult = DialogResult.Cancel;
            }), m => { if (!m.Text.StartsWith("No Biscale Elements")) return false; m.DialogResult = DialogResult.Yes; return true; });
            // The dialog and the question.
            Assert.Equal(2, seen.Count);
            // Cancelling must leave both the scale mode and the scale-two flags as they were.
            Assert.Equal(IScale, PS.IScale);
            Assert.Equal(ScaleTwo, PS.ISeF_ScaleTwo);
            TestApp.Close(f);
        }

        [Fact]
        public void PieDetailsExplodeTheTickedWedgesAndRedraw()
        {
            frmMain f = TestApp.OpenSample(PlotTypeCode.Pies);
            Redrawn(f, "mnuPlotTypeDetails_Click", Form<frmDetailsPie>(d =>
            {
                C<RadioButton>(d, "rbExplodeSelected").Checked = true;
                C<RadioButton>(d, "rbPieWedges").Checked = true;
                C<CheckedListBox>(d, "clbExplodedElements").SetItemChecked(1, true);
                TestApp.Click(d, "btnOK");
            }));
            PlotSettings PS = f.CP.PS;
            // These are the values the two ticked radio buttons are expected to set.
            Assert.Equal(new[] { 2, 1 }, new[] { PS.IPieExplode, PS.IExplodeAxis });
            // The test expects list row 1 to be element 2, so element 2 is exploded and element 1
            // is not.
            Assert.True(PS.ISeF_ExplodedPie.Get(f.CP.IseDBP(2, PS.IAxisDim[1])));
            Assert.False(PS.ISeF_ExplodedPie.Get(f.CP.IseDBP(1, PS.IAxisDim[1])));
            Assert.Equal("Pie Plot Type Details", LastChange(f));
            TestApp.Close(f);
        }

        [Fact]
        public void MenuTogglesChangeTheirSettingAndRedraw()
        {
            frmMain f = TestApp.OpenSample();
            PlotSettings PS = f.CP.PS;
            int I3D = PS.I3D;
            bool bLarge = PS.bLargeLegendPiece;
            // Each pair is a handler and a check that must hold after it runs; they run in this
            // order on the same plot.
            var toggles = new (string, Func<bool>)[]
            {
                ("mnuXAxis2Lines_Click", () => PS.IXAxisLines == 2),
                ("mnuDropZero_Click", () => PS.IDropData == 1),
                ("mnuPercentPlot_Click", () => PS.bPercentOfPlotGroupPlot),
                ("mnuPercentOfPagePlot_Click", () => PS.bPercentOfPagePlot && !PS.bPercentOfPlotGroupPlot),
                ("mnu3D_Click", () => PS.I3D == 1 - I3D && PS.I3DLegend == PS.I3D),
                ("mnuHeadLocLeft_Click", () => PS.IHeadingLocation == 2),
                ("mnuLLBottom_Click", () => PS.ILegendLocation == 2),
                ("tsmiLLSuppress_Click", () => PS.ILegendLocation == 10),
                ("tsmiLargeLegendPiece_Click", () => PS.bLargeLegendPiece != bLarge),
                ("mnuTabBot_Click", () => PS.ITabular == 3),
                ("mnuTabOff_Click", () => PS.ITabular == 0),
            };
            foreach (var t in toggles)
            {
                Redrawn(f, t.Item1);
                // Read again because a handler may replace f.CP.PS.
                PS = f.CP.PS;
                // The handler name is the failure message, so a failing toggle is named.
                Assert.True(t.Item2(), t.Item1);
            }
            TestApp.Close(f);
        }

        [Fact]
        public void FontMenusTakeTheFontDialogsSizeAndRedraw()
        {
            frmMain f = TestApp.OpenSample();
            Func<Form, bool> size16 = m =>
            {
                // The font dialog form is recognised by its private owner field; any other form
                // has none and is left alone.
                var fd = m.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(m) as FontDialog;
                if (fd == null) return false;
                ListBox sizes = TestApp.Get<ListBox>(fd, "fontsizeListBox");
                sizes.SelectedItem = sizes.Items.Cast<object>().First(i => i.ToString() == "16");
                // Calls the private OK handler so the dialog takes the chosen size as a user's OK
                // would.
                TestApp.Call(fd, "OnClickOkButton");
                return true;
            };
            Redrawn(f, "mnuLegendFont_Click", size16);
            Assert.Equal(16f, f.CP.PS.fntLegend.font.Size);
            Assert.Equal("Legend Font", LastChange(f));
            Redrawn(f, "tsmiAllTextGroupsFonts_Click", size16);
            // One change of all text group fonts must reach each of these groups.
            Assert.All(new[] { f.CP.PS.fntPageHeading, f.CP.PS.fntScale, f.CP.PS.fntTabular, f.CP.PS.fntXAxis }, c => Assert.Equal(16f, c.font.Size));
            TestApp.Close(f);
        }

        [Fact]
        public void FactorDataMultipliesTheDataAndRedraws()
        {
            frmMain f = TestApp.OpenSample();
            // Read before the factor is applied; only this one value is checked afterwards.
            double v = f.CP.vData[1, 1];
            Redrawn(f, "mnuFactorData_Click", Form<frmFactorData>(d =>
            {
                C<RadioButton>(d, "rbAll").Checked = true;
                C<TextBox>(d, "txtDataFactor").Text = "2";
                TestApp.Click(d, "btnOK");
            }));
            Assert.Equal(new[] { 1.0, 2.0 }, new[] { f.CP.PS.IUseDataFactor, f.CP.PS.DataFactor });
            // A factor of 2 turns, for example, 3.5 into 7.0.
            Assert.Equal(2 * v, f.CP.vData[1, 1]);
            Assert.Equal("Data Factor", LastChange(f));
            TestApp.Close(f);
        }
    }
}
