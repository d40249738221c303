/*
 * Drives the new-plot path of the main form through its dialogs. Each test runs a menu handler or
 * NewForm under TestApp.Answering, giving one answering function per dialog it expects. It then
 * checks the dialog titles that were seen and the state of the current plot (f.CP) and plot form
 * (f.CF). The Form and Select helpers build those answering functions, so a test lists the dialogs
 * in the order the program shows them. In the preferences test, one frmMain writes a file and a
 * second frmMain reads it, so Write, the Preferences menu click and the later Read must run in
 * that order.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MDAccess.Tests
{
    public class NewPlotTests
    {
        /// <summary>
        /// Turns a typed answer into the Form predicate that Answering takes. A dialog of another
        /// type returns false and is left for the next function; a dialog of type T gets the answer
        /// and true is returned.
        /// </summary>
        static Func<Form, bool> Form<T>(Action<T> answer) where T : Form
        {
            return m => { if (!(m is T)) return false; answer((T)m); return true; };
        }

        /// <summary>Selects the given element positions (1-based) of dimension IDim and presses OK.</summary>
        static Action<MDA.frmSelElements> Select(int IDim, params int[] IEles)
        {
            return s =>
            {
                // The combo box index is 0-based, so dimension 1 is index 0.
                TestApp.Get<ComboBox>(s, "cmbDim").SelectedIndex = IDim - 1;
                TestApp.Click(s, "btnNone");
                ListBox lb = TestApp.Get<ListBox>(s, "lbAvl");
                // Element positions are 1-based, so position 2 selects list row 1.
                foreach (int i in IEles) lb.SetSelected(i - 1, true);
                TestApp.Click(s, "btnAdd");
                TestApp.Click(s, "btnOK");
            };
        }

        [Fact]
        public void PreferencesSavedInTheFormAreReadBackByTheNextStart()
        {
            frmMain f = TestApp.NewMain();
            // Writing here gives the file that the second start reads back further down.
            f.Pref.Write();
            f.Pref.bPreferencesFileExists = true;           // a later start: the file is there
            string d = TestApp.NewFolder(), sf = Path.Combine(d, "Plots"), mdb = Path.Combine(d, "Src.mdb");
            // The second function picks only a message ending in "does not exist." and answers
            // Yes, so the folder sf gets created; any other message falls through to MessageOK.
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuPref_Click"),
                Form<Preferences>(p =>
                {
                    TestApp.Get<TextBox>(p, "txtDefSF").Text = sf;
                    // Palette index 4 is what the second start shows as Autumn, and it becomes a
                    // new plot's IPalette.
                    TestApp.Get<ComboBox>(p, "cmbPalette").SelectedIndex = 4;
                    TestApp.Get<TabControl>(p, "tabDatabase").SelectedIndex = 0;
                    TestApp.Get<TextBox>(p, "txtMdbFile").Text = mdb;
                    TestApp.Click(p, "btnOK");
                }),
                m => { if (!m.Text.EndsWith("does not exist.")) return false; m.DialogResult = DialogResult.Yes; return true; },
                TestApp.MessageOK);
            Assert.Equal(3, seen.Count);                    // the form, create the folder?, created
            Assert.True(Directory.Exists(sf));
            string file = f.Pref.PreferencesFile;
            TestApp.Close(f);

            // The next start reads them (from the same file) and shows them in the form again;
            // a newly defined plot takes the default palette.
            f = TestApp.NewMain();
            // The second frmMain is pointed at the file the first one wrote, and then Read loads
            // it. The flag is set after Read, so the form opens as on a later start.
            f.Pref.PreferencesFile = file;
            f.Pref.Read();
            f.Pref.bPreferencesFileExists = true;
            string[] shown = null;
            // The texts are captured after Cancel, so nothing is written back; they show only what
            // the form loaded.
            TestApp.Answering(() => TestApp.Call(f, "mnuPref_Click"), Form<Preferences>(p => { TestApp.Click(p, "btnCancel"); shown = new[] {
                TestApp.Get<TextBox>(p, "txtDefSF").Text, TestApp.Get<ComboBox>(p, "cmbPalette").Text, TestApp.Get<TextBox>(p, "txtMdbFile").Text }; }));
            Assert.Equal(new[] { sf, "Autumn", mdb }, shown);
            // Opening the sample as a new plot shows that the palette read back, index 4, is the
            // one a new plot takes.
            var DBI = new MDGenSubs.clsDBAccessInfo { IDatabaseType = MDGenSubs.DBAccessType.Microsoft_Access, strDbFile = TestApp.SamplePath(f) };
            TestApp.Answering(() => f.OpenMDAandCreatePlot(DBI, true, null), TestApp.MessageOK);
            Assert.Equal(4, f.CP.PS.IPalette);
            TestApp.Close(f);
        }

        [Fact]
        public void NewFormOpensTheChosenDatabaseAsTheChosenPlotTypeWithTheSelectedElements()
        {
            frmMain f = TestApp.NewMain();
            // NewForm(0, 0) shows these dialogs in turn: the open choice, a file dialog answered
            // with the sample path, the plot type answered Lines, and element selection of
            // position 2 in dimension 1.
            var seen = TestApp.Answering(() => f.NewForm(0, 0),
                Form<frmOpen>(o => TestApp.Click(o, "bOK")),
                TestApp.FileAnswer(TestApp.SamplePath(f)),
                Form<PlotType>(p => TestApp.Click(p, "btnLine")),
                Form(Select(1, 2)),
                TestApp.MessageOK);

            // The file dialog is recorded by its title, so this list also checks the order of all
            // four dialogs.
            Assert.Equal(new[] { "Creating a New Plot Form...", "Select the MDA Access Database.", "Select the Plot Type to Display", "Select Elements" }, seen);
            Assert.Equal(PlotTypeCode.Lines, f.CP.PM.IPTy);
            Assert.Equal(TestApp.SamplePath(f), f.CP.PM.DBI.strDbFile);
            // Choosing position 2 of dimension 1 leaves ISel[1] as {0, 2}. Later, choosing
            // position 1 in the last dimension gives {0, 1}, so the chosen position sits at index
            // 1.
            Assert.Equal(new[] { 0, 2 }, f.CP.PS.ISel[1]);
            Assert.False(f.bDrawPlotErr);
            Assert.NotNull(f.CF.GrpPlt.myBitmap);

            // The Select Elements menu and the plot pieces menu of the toolbar.
            f.CF.GrpPlt.ReDrawTimeLapse = 0;
            int NDim = f.CP.NDim();
            // The drop-down has one item per dimension, so item NDim - 1 opens the selection for
            // the last dimension.
            seen = TestApp.Answering(() => TestApp.Get<ToolStripMenuItem>(f, "tsmiSelectElements").DropDownItems[NDim - 1].PerformClick(), Form(Select(NDim, 1)));
            Assert.Equal(new[] { "Select Elements" }, seen);
            Assert.Equal(new[] { 0, 1 }, f.CP.PS.ISel[NDim]);
            // The first plot pieces item puts dimension 1 on axis 1 and logs a change description
            // naming that dimension's title.
            TestApp.Get<ContextMenuStrip>(f, "cmsPlotPieces").Items[0].PerformClick();
            Assert.Equal(1, f.CP.PS.IAxisDim[1]);
            Assert.Equal("Plot Pieces: " + f.MD.DimTit[1], f.CF.PlotChangeDescriptions[f.CF.PlotChangeDescriptions.Count - 1]);
            TestApp.Close(f);
        }

        [Fact]
        public void CancellingAnyDialogOfNewFormLeavesNoPlotForm()
        {
            frmMain f = TestApp.NewMain();
            // Each step answers one dialog of NewForm in order. Run n gets only the first n steps,
            // so for n = 0, 1 and 2 each dialog, from the open choice to the plot type, is in turn
            // the one left unanswered.
            Func<Form, bool>[] steps = { Form<frmOpen>(o => TestApp.Click(o, "bOK")), TestApp.FileAnswer(TestApp.SamplePath(f)),
                Form<PlotType>(p => TestApp.Click(p, "btnPies")) };
            for (int n = 0; n < steps.Length; n++)
            {
                var seen = TestApp.Answering(() => f.NewForm(0, 0), new ArraySegment<Func<Form, bool>>(steps, 0, n).ToArray());
                Assert.Equal(n + 1, seen.Count);        // the n+1th dialog cancelled, nothing after it
                Assert.Empty(f.alPlotForms);
            }
            TestApp.Close(f);
        }
    }
}
