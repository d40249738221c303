/*
 * Exercises paging, axis layout, undo and redo, and bar visibility in the main window by calling
 * the same handlers that the menus and tool buttons run. It then reads the status bar and the
 * current plot's settings. Panel reads the text of one status bar panel; panel 2 holds the page
 * counter. Each test opens the sample in its starting layout, so the expected values follow from
 * that state.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MDAccess.Tests
{
    /// <summary>
    /// Paging through the plot pages, the layout of dimensions on the axes, undo and redo of
    /// plot changes, and the bars of the main window, each through its menu or tool handler.
    /// </summary>
    public class PagingTests
    {
        static string Panel(frmMain f, int i) { return TestApp.Get<StatusBar>(f, "sb").Panels[i].Text; }

        [Fact]
        public void FirstPreviousNextAndLastChangeThePageShown()
        {
            frmMain f = TestApp.OpenSample();
            // The page count is Nse of the dimension on axis 3 times Nse of the dimension on axis
            // 4. For example, 3 and 4 would make the panel read "Plot 1 of 12".
            int n = f.CP.Nse(f.CP.PS.IAxisDim[3]) * f.CP.Nse(f.CP.PS.IAxisDim[4]);
            Assert.Equal("Plot 1 of " + n, Panel(f, 2));
            string h1 = f.CP.strHTit;
            TestApp.Call(f, "tsbLast_Click");
            Assert.Equal("Plot " + n + " of " + n, Panel(f, 2));
            TestApp.Call(f, "tsbPrevious_Click");
            Assert.Equal("Plot " + (n - 1) + " of " + n, Panel(f, 2));
            TestApp.Call(f, "tsbFirst_Click");
            Assert.Equal("Plot 1 of " + n, Panel(f, 2));
            // Going back to the first page restores its heading, while page 2 has a different one.
            Assert.Equal(h1, f.CP.strHTit);
            TestApp.Call(f, "tsbNext_Click");
            Assert.Equal("Plot 2 of " + n, Panel(f, 2));
            Assert.NotEqual(h1, f.CP.strHTit);
            // Page 2 sets the position of the axis-3 dimension to 2, so that dimension steps first
            // as the pages advance.
            Assert.Equal(2, f.CP.PS.IX[f.CP.PS.IAxisDim[3]]);
            Assert.False(f.bDrawPlotErr);
            TestApp.Close(f);
        }

        [Fact]
        public void AxisMenusAndGridLayoutAssignTheDimensions()
        {
            frmMain f = TestApp.OpenSample();
            // pg, pp and page hold the dimensions that were on axes 2, 1 and 3 before the menu
            // moves them.
            int pg = f.CP.PS.IAxisDim[2], pp = f.CP.PS.IAxisDim[1], page = f.CP.PS.IAxisDim[3];
            // Item page - 1 is the dimension on the pages axis. Choosing it swaps that dimension
            // with the one on axis 2, as the next two asserts show.
            TestApp.Get<ToolStripMenuItem>(f, "tsmi1PlotGroups").DropDownItems[page - 1].PerformClick();
            Assert.Equal(page, f.CP.PS.IAxisDim[2]);
            Assert.Equal(pg, f.CP.PS.IAxisDim[3]);
            Assert.StartsWith("Plot Groups: ", (string)f.CF.PlotChangeDescriptions[f.CF.PlotChangeDescriptions.Count - 1]);

            // The plot is converted to Grid before the layout form is opened; that form's title
            // begins "Grid - Report Axis".
            TestApp.Answering(() => { f.CnvtPlotTo(f.CP, PlotTypeCode.Grid); f.PlotChanged("type"); }, TestApp.MessageOK);

            var seen = TestApp.Answering(() => TestApp.Call(f, "tsmiLayoutForm_Click"), m =>
            {
                if (!(m is frmGridLayout)) return false;
                TestApp.Get<CheckBox>(m, "chkRowGroups").Checked = true;
                TestApp.Click(m, "btnOk");
                return true;
            }, TestApp.MessageOK);
            Assert.StartsWith("Grid - Report Axis", seen[0]);
            Assert.True(f.CP.PS.bRowGroupsOn);
            Assert.Equal(3, f.CP.PS.IRowGroupsAxis);
            // the row groups take the dimension no axis had; the pages keep theirs
            Assert.Equal(new[] { pp, page, 10 - pp - pg - page, pg }, new[] { f.CP.PS.IAxisDim[1], f.CP.PS.IAxisDim[2], f.CP.PS.IAxisDim[3], f.CP.PS.IAxisDim[4] });
            Assert.True(TestApp.Get<ToolStripMenuItem>(f, "tsmi1RowGroups").Available);
            TestApp.Close(f);
        }

        [Fact]
        public void UndoAndRedoRestoreTheSavedChanges()
        {
            frmMain f = TestApp.OpenSample();
            // the save and temp folders apart, as Preferences makes them
            f.Pref.DefSFDir = Directory.CreateDirectory(f.Pref.DefMDA_DB_Dir + "\\PlotSaveFiles").FullName;
            f.Pref.DefTmpDir = Directory.CreateDirectory(f.Pref.DefMDA_DB_Dir + "\\Tmp").FullName;
            // Going to page 2 first lets undo show that the page position comes back along with
            // the plot type.
            TestApp.Call(f, "tsbNext_Click");
            TestApp.Answering(() => TestApp.Call(f, "menuPies_Click"), TestApp.MessageOK);
            Assert.True(TestApp.Get<ToolStripButton>(f, "tsbUndo").Enabled);
            Assert.False(TestApp.Get<ToolStripButton>(f, "tsbRedo").Enabled);

            // An empty answered list shows that undo and redo put up no dialogs.
            Assert.Empty(TestApp.Answering(() => TestApp.Call(f, "tsbUndo_Click"), TestApp.MessageOK));
            // Undo brings back VPB, the type the sample opens with, and keeps page 2.
            Assert.Equal(PlotTypeCode.VPB, f.CP.PM.IPTy);
            Assert.Equal(2, f.CP.PS.IX[f.CP.PS.IAxisDim[3]]);
            Assert.True(TestApp.Get<ToolStripButton>(f, "tsbRedo").Enabled);
            Assert.Empty(TestApp.Answering(() => TestApp.Call(f, "tsbRedo_Click"), TestApp.MessageOK));
            Assert.Equal(PlotTypeCode.Pies, f.CP.PM.IPTy);
            Assert.False(f.bDrawPlotErr);
            TestApp.Close(f);
        }

        [Fact]
        public void ToolSelectionSavefileAndInfoBarsShowAndHide()
        {
            frmMain f = TestApp.OpenSample();
            TestApp.Call(f, "mnuToolBar_Click");
            TestApp.Call(f, "mnuSelectionBar_Click");
            TestApp.Call(f, "mnuSavefileBarTop_Click");
            TestApp.Call(f, "mnuInfoBarHide_Click");
            Assert.False(TestApp.Get<ToolStrip>(f, "tsMain").Visible);
            Assert.False(TestApp.Get<GroupBox>(f, "groupBox1").Visible);
            // Moving the savefile bar to the top docks the status bar sb at the top.
            Assert.Equal(DockStyle.Top, TestApp.Get<StatusBar>(f, "sb").Dock);
            Assert.False(TestApp.Get<Control>(f, "SS2").Visible);
            // A second click shows the tool bar again, so this menu item toggles it.
            TestApp.Call(f, "mnuToolBar_Click");
            TestApp.Call(f, "mnuInfoBarBottom_Click");
            Assert.True(TestApp.Get<ToolStrip>(f, "tsMain").Visible);
            Assert.True(TestApp.Get<Control>(f, "SS2").Visible);
            TestApp.Close(f);
        }
    }
}
