/*
 * Drives frmMain's menu handlers end to end through their dialogs. Each result is checked either
 * in the main window's current plot or by reopening the written Access file with a fresh clsMDA.
 * Each test gets its own folder from the constructor, which also points MDACCESS_SQLSERVER_DIR at
 * that folder; Dispose deletes it. Source seeds a Sales table for the external-data and table-plot
 * tests. Answers built by On, Yes and DontSave are handed to TestApp.Answering to fill in and
 * dismiss each dialog as it appears. Val reads single values by element position, so expected
 * numbers can be compared across databases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DbStandIn;
using MDA;
using MDGenSubs;
using Xunit;

namespace MDAccess.Tests
{
    // Job 10 (new MDA databases, calculations, data and title editing, factor data) and
    // job 11 (plots from a plain table or query), each from frmMain's own menu handlers.
    public class DataTests : IDisposable
    {
        /// <summary>
        /// A fresh folder per test: xUnit builds a new instance of the class for every test, so
        /// each test writes its databases apart and Dispose removes only its own.
        /// </summary>
        readonly string dir = TestApp.NewFolder();

        /// <summary>
        /// Set before any test body runs, so code that reads MDACCESS_SQLSERVER_DIR looks in this
        /// test's folder.
        /// </summary>
        public DataTests() { Environment.SetEnvironmentVariable("MDACCESS_SQLSERVER_DIR", dir); }
        /// <summary>
        /// Deletes recursively, taking with it every database the test wrote.
        /// </summary>
        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>A table of sales in the database that DBI names.</summary>
        static clsDBAccessInfo Source(clsDBAccessInfo DBI)
        {
            // Seeds four rows: West/Nuts 3, East/Bolts 1, East/Bolts 2 and East/Nuts 4. Tests that
            // group by region and product therefore expect East/Bolts to sum to 1 + 2 = 3,
            // East/Nuts 4 and West/Nuts 3.
            using (var cn = DbEngine.Open(DBI, true))
                foreach (string sql in new[] { "create table [Sales] (Region text, Product text, Qty integer)",
                    "insert into [Sales] values ('West','Nuts',3), ('East','Bolts',1), ('East','Bolts',2), ('East','Nuts',4)" })
                    DbEngine.Command(cn, sql).ExecuteNonQuery();
            // DBI comes back unchanged, so callers can build it inline and keep using it.
            return DBI;
        }

        /// <summary>An answer for forms of type T.</summary>
        static Func<Form, bool> On<T>(Action<T> a) where T : Form
        {
            // Returns false for any other form type, leaving that form to another answer; on a
            // match it runs a against the form cast to T and reports the form handled.
            return m => { if (!(m is T)) return false; a((T)m); return true; };
        }

        /// <summary>An answer pressing Yes on the message box whose caption starts with caption.</summary>
        static Func<Form, bool> Yes(string caption)
        {
            // Matches by prefix, so Yes("Closing Plot Forms") answers any caption that begins with
            // those words.
            return m => { if (!m.Text.StartsWith(caption)) return false; m.DialogResult = DialogResult.Yes; return true; };
        }

        /// <summary>An answer pressing No on "Do you want to Save" as a plot form closes.</summary>
        static bool DontSave(Form m)
        {
            // The prefix is the singular, so it also matches a caption beginning "Closing Plot
            // Forms".
            if (!m.Text.StartsWith("Closing Plot Form")) return false;
            m.DialogResult = DialogResult.No;
            return true;
        }

        /// <summary>
        /// Shorthand for reading a named member off a form through TestApp.Get; T may be a control
        /// or an array of controls.
        /// </summary>
        static T C<T>(Form m, string field) { return TestApp.Get<T>(m, field); }

        /// <summary>The value at the given element positions (1-based) of the first dimensions.</summary>
        static double Val(clsMDA MD, params int[] pos)
        {
            // Slot 0 stays unused because dimensions count from 1; eight slots hold up to seven
            // positions.
            int[] IEP = new int[8];
            // Shifts the positions one place right: Val(MD, 1, 3, 2, 5) gives IEP = {0, 1, 3, 2,
            // 5, 0, 0, 0}.
            Array.Copy(pos, 0, IEP, 1, pos.Length);
            // Starts at -1 and is returned as is if the read leaves it unchanged.
            double v = -1;
            MD.DbReadByPos(ref IEP, ref v);
            return v;
        }

        /// <summary>
        /// Opens an Access-type MDA file with a new clsMDA and fails the test unless DbOpen reports
        /// status 0; the caller must call DbClose.
        /// </summary>
        static clsMDA Open(string f)
        {
            clsMDA MD = new clsMDA();
            MD.DB = new clsDatabase(DBAccessType.Microsoft_Access, f);
            int st = -1;
            MD.DbOpen(DBAccessType.Microsoft_Access, ref st);
            Assert.Equal(0, st);
            return MD;
        }

        /// <summary>
        /// Types text into a cell of the grid plot and leaves the cell, as the user does with Tab;
        /// returns the database positions of the cell.
        /// </summary>
        static int[] TypeInGrid(frmMain f, int row, int col, string text)
        {
            DataGridView DG = f.CP.DG;
            // Selecting the cell first makes BeginEdit open its editing control on that cell.
            DG.CurrentCell = DG[col, row];
            DG.BeginEdit(true);
            DG.EditingControl.Text = text;
            // Moving to column 0 of the same row ends the edit, so the typed text is committed as
            // leaving the cell by Tab does.
            DG.CurrentCell = DG[0, row];
            int[] pos = new int[f.CP.NDim()];
            // PS.IX and IseDBP count dimensions from 1 while pos is 0-based; the array fits Val,
            // which shifts it back to 1-based.
            for (int d = 1; d <= pos.Length; d++) pos[d - 1] = f.CP.IseDBP(f.CP.PS.IX[d], d);
            return pos;
        }

        /// <summary>Writes the new database the form names in its file box.</summary>
        static void Write(Form m, string file)
        {
            C<TextBox>(m, "txtMDAFile").Text = file;
            // The add-element form writes through btnAddData; every other creator form writes
            // through btnWrite.
            TestApp.Click(m, m is frmCreateMDAAddElement ? "btnAddData" : "btnWrite");
        }

        /// <summary>
        /// Selects two Manufacturer elements in reverse order and writes a database from them.
        /// Source element 3 (Embraer) becomes element 1 and source element 1 (Boeing) becomes
        /// element 2. Dimension 2 shrinks to 2 elements while the other dimensions keep their
        /// counts.
        /// </summary>
        [Fact]
        public void NewDatabaseFromTheCurrentSelections()
        {
            frmMain f = TestApp.OpenSample();
            var ET = f.CP.MD.EleTabs[2];                // Manufacturer: Embraer, then Boeing
            // Nse = 0 clears the old selection before AddSel places element 3 first and element 1
            // second.
            ET.Nse = 0; ET.AddSel(3, 1); ET.AddSel(1, 2);
            f.CP.SetSelections();
            string mdb = Path.Combine(dir, "Part.mdb");
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuNewMDADatabaseFromCurrent_Click"),
                On<frmCreateMDAFromSelections>(m => Write(m, mdb)), TestApp.MessageOK);
            // The last caption seen is the confirmation that the file was written.
            Assert.StartsWith("MDA Database Written", seen[seen.Count - 1]);
            clsMDA MD = Open(mdb);
            Assert.Equal(new[] { 2, 7, 8 }, new[] { MD.get_NElmtA(2), MD.get_NElmtA(3), MD.get_NElmtA(4) });
            Assert.Equal(new[] { "Embraer", "Boeing", "World" }, new[] { MD.Etit(1, 2), MD.Etit(2, 2), MD.Etit(7, 3) });
            Assert.Equal(Val(f.CP.MD, 1, 3, 2, 5), Val(MD, 1, 1, 2, 5));
            Assert.Equal(Val(f.CP.MD, 2, 1, 7, 1), Val(MD, 2, 2, 7, 1));   // a calculated element's value is stored
            MD.DbClose();
            TestApp.Close(f);
        }

        /// <summary>
        /// Adds one Manufacturer element, Comac, to a copy of the sample. The copy becomes the open
        /// database, shown as a grid holding only the new element and ready for its values.
        /// </summary>
        [Fact]
        public void NewDatabaseAddingElementsThenTheirValuesInTheGrid()
        {
            frmMain f = TestApp.OpenSample();
            var seen = TestApp.Answering(() => TestApp.Call(f, "tsmiNewMDADatabaseFromCurrentAddElements_Click"),
                On<frmCreateMDAAddElement>(m =>
                {
                    C<ComboBox>(m, "cmbDimension").SelectedIndex = 1;     // Manufacturer
                    C<TextBox>(m, "txtNewElement1").Text = "Comac";
                    // No extension is given; the file is written as Added.mdb, which the later
                    // assertions open.
                    Write(m, Path.Combine(dir, "Added"));                // a full path, as Browse gives
                }), Yes("Closing Plot Forms"), DontSave, TestApp.MessageOK);
            Assert.Equal("Select Elements", seen[seen.Count - 1]);
            string mdb = Path.Combine(dir, "Added.mdb");
            // Backslashes are turned into slashes before the comparison with the Path.Combine
            // result.
            Assert.Equal(mdb, f.CP.MD.FullName.Replace('\\', '/'));
            Assert.Equal(PlotTypeCode.Grid, f.CP.PM.IPTy);
            Assert.Equal(1, f.CP.Nse(2));                               // the grid shows the new element
            Assert.Equal("Comac", f.CP.Etit(f.CP.Ise(1, 2), 2));
            int[] pos = TypeInGrid(f, 0, 1, "12.5");
            // The cell's position in dimension 2 is 5, the new element; element 6 is titled All
            // Manufacturers.
            Assert.Equal(5, pos[1]);
            TestApp.Close(f);
            clsMDA MD = Open(mdb);
            Assert.Equal(new[] { "Comac", "All Manufacturers" }, new[] { MD.Etit(5, 2), MD.Etit(6, 2) });
            Assert.Equal(12.5, Val(MD, pos));
            clsMDA MD0 = Open(TestApp.SamplePath(f));
            // The same position read from both files shows that the sample's values were carried
            // into the copy.
            Assert.Equal(Val(MD0, 1, 1, 1, 1), Val(MD, 1, 1, 1, 1));      // the values copied
            MD0.DbClose();
            MD.DbClose();
        }

        /// <summary>
        /// Builds a two-dimension database from names typed into the scratch grid: each row holds a
        /// dimension title, then its elements separated by semicolons.
        /// </summary>
        [Fact]
        public void NewDatabaseFromScratchThenItsValuesInTheGrid()
        {
            frmMain f = TestApp.NewMain();
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuNewMDADatabaseFromScratch_Click"),
                On<frmCreateMDAScratch>(m =>
                {
                    DataGridView dgv = C<DataGridView>(m, "dgvDims");
                    dgv.Rows[0].SetValues("Region", "North;South");
                    dgv.Rows[1].SetValues("Measure", "Units;Price", true);
                    // A bare name with no folder; the file is then opened from Pref.DefMDA_DB_Dir
                    // with .mdb added.
                    Write(m, "Keyed");
                }), TestApp.MessageOK);
            Assert.Equal("Select Elements", seen[seen.Count - 1]);
            // The new database opens with data editing already on, so values can be typed at once.
            Assert.True(f.CP.PS.bDataEditingOn);
            int[] pos = TypeInGrid(f, 1, 2, "7");
            TestApp.Close(f);
            clsMDA MD = Open(Path.Combine(f.Pref.DefMDA_DB_Dir, "Keyed.mdb"));
            // Region with North;South gives Etit(2, 1) = South, and Measure with Units;Price gives
            // Etit(2, 2) = Price.
            Assert.Equal(new[] { "Region", "South", "Price" }, new[] { MD.DimTit[1], MD.Etit(2, 1), MD.Etit(2, 2) });
            Assert.Equal(7, Val(MD, pos));
            MD.DbClose();
        }

        /// <summary>
        /// Builds a database from the Sales table: Region and Product become dimensions 2 and 3
        /// after Measure, with elements in the order they first appear in the rows. Val(MD, 1, 2,
        /// 2) is Qty for East and Bolts, 1 + 2 = 3.
        /// </summary>
        [Fact]
        public void NewDatabaseFromExternalData()
        {
            frmMain f = TestApp.NewMain();
            string src = Source(new clsDBAccessInfo { strDbFile = Path.Combine(dir, "Sales.mdb") }).strDbFile;
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuNewMDAwithoutET_Click"),
                On<MDA_Creator.frmCreateTable>(m => { C<ComboBox>(m, "cmbTable").Text = "Sales"; Write(m, src); }),
                On<MDA_Creator.frmBuildMDA>(m => Write(m, "Built")),
                On<PlotType>(m => m.DialogResult = DialogResult.OK), TestApp.MessageOK);
            // Exactly these two captions are seen for the whole flow.
            Assert.Equal(new[] { "Select the Data Source and its Table or Query", "MDA Database Build from External Data" }, seen);
            clsMDA MD = f.CP.MD;
            Assert.Equal(new[] { "Measure", "Region", "Product" }, new[] { MD.DimTit[1], MD.DimTit[2], MD.DimTit[3] });
            Assert.Equal(new[] { "West", "East", "Nuts", "Bolts" }, new[] { MD.Etit(1, 2), MD.Etit(2, 2), MD.Etit(1, 3), MD.Etit(2, 3) });
            Assert.Equal(3, Val(MD, 1, 2, 2));
            Assert.False(f.bDrawPlotErr);
            TestApp.Close(f);
        }

        /// <summary>
        /// With no answers passed, the data source dialog is the only caption recorded. Afterwards
        /// the sample's plot can still be switched to pies, so the open plot was left in place.
        /// </summary>
        [Fact]
        public void CancelledNewDatabaseLeavesTheCurrentPlot()
        {
            frmMain f = TestApp.OpenSample();
            Assert.Equal(new[] { "Select the Data Source and its Table or Query" }, TestApp.Answering(() => TestApp.Call(f, "mnuNewMDAwithoutET_Click")));
            TestApp.Answering(() => TestApp.Call(f, "mnuPlotType_Click"), On<PlotType>(m => TestApp.Click(m, "btnPies")), TestApp.MessageOK);
            Assert.Equal(PlotTypeCode.Pies, f.CP.PM.IPTy);
            TestApp.Close(f);
        }

        /// <summary>
        /// Uses the same Sales table but goes through the element table window first; its MDAccess
        /// button leads on to the build form.
        /// </summary>
        [Fact]
        public void NewDatabaseFromExternalDataThroughTheElementTable()
        {
            frmMain f = TestApp.NewMain();
            string src = Source(new clsDBAccessInfo { strDbFile = Path.Combine(dir, "Sales.mdb") }).strDbFile;
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuNewMDAwithET_Click"),
                On<MDA_Creator.frmCreateTable>(m => { C<ComboBox>(m, "cmbTable").Text = "Sales"; Write(m, src); }),
                m => { if (m.GetType().Name != "SelMenuS") return false; TestApp.Click(m, "_btnMDAccess"); m.Close(); return true; },
                On<MDA_Creator.frmBuildMDA>(m => Write(m, "FromET")), TestApp.MessageOK);
            Assert.Equal("Sales Selection Menu", seen[2]);                 // the element table window
            // The fifth caption is the write confirmation.
            Assert.StartsWith("MDA Database Written", seen[4]);
            clsMDA MD = Open(Path.Combine(f.Pref.DefMDA_DB_Dir, "FromET.mdb"));
            // Three dimensions, Measure plus Region and Product, with two elements each.
            Assert.Equal(new[] { 3, 2, 2 }, new[] { MD.NDim, MD.get_NElmtA(2), MD.get_NElmtA(3) });
            // Element order is not fixed in this flow, so the positions of East and Nuts are
            // looked up; East/Nuts is 4.
            Assert.Equal(4, Val(MD, 1, MD.Etit(1, 2) == "East" ? 1 : 2, MD.Etit(1, 3) == "Nuts" ? 1 : 2));
            MD.DbClose();
            TestApp.Close(f);
        }

        /// <summary>
        /// Adds a Difference calculation on Manufacturer from item 0 of the first list and item 1
        /// of the second. It appears as element 6 and is kept in the file.
        /// </summary>
        [Fact]
        public void CalculationAddedGivesANewElement()
        {
            frmMain f = TestApp.OpenSample();
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuCalcs_Click"), On<frmCalcs>(m =>
            {
                C<ComboBox>(m, "cmbDim").SelectedIndex = 1;                 // Manufacturer
                C<TextBox>(m, "txtTitle").Text = "Boeing less Airbus";
                C<ComboBox>(m, "cmbType").SelectedIndex = 1;                // Difference
                C<CheckedListBox>(m, "clbList").SetItemChecked(0, true);
                C<CheckedListBox>(m, "clbList2").SetItemChecked(1, true);
                TestApp.Click(m, "btnAdd");
                m.DialogResult = DialogResult.OK;
            }));
            Assert.Equal(new[] { "Calculations" }, seen);
            Assert.Equal(6, f.MD.get_NElmtA(2));                            // a new element to select
            Assert.Equal("Boeing less Airbus", f.MD.Etit(6, 2));
            // Element 6 equals element 1 minus element 2 at the same positions in the other
            // dimensions.
            Assert.Equal(Val(f.MD, 1, 1, 1, 1) - Val(f.MD, 1, 2, 1, 1), Val(f.MD, 1, 6, 1, 1));
            TestApp.Close(f);
            clsMDA MD = Open(TestApp.SamplePath(f));
            Assert.Equal("Boeing less Airbus", MD.Etit(6, 2));              // kept in the database
            MD.DbClose();
        }

        /// <summary>
        /// Turning on editing first needs the plot switched to a grid; both prompts are answered
        /// Yes.
        /// </summary>
        [Fact]
        public void DataEditedInTheGridIsWrittenToTheDatabase()
        {
            frmMain f = TestApp.OpenSample();
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuAllowDataGridEditing_Click"),
                Yes("Plot Type must be Grid Plot"), Yes("Allow Data Editing?"), TestApp.MessageOK);
            // Exactly two prompts: the grid-type question and the editing question.
            Assert.Equal(2, seen.Count);
            Assert.True(f.CP.PS.bDataEditingOn);
            int[] pos = TypeInGrid(f, 1, 2, "1234");
            // The last column holds a calculated element, so typing there brings up a message
            // instead.
            seen = TestApp.Answering(() => TypeInGrid(f, 0, f.CP.DG.ColumnCount - 1, "5"), TestApp.MessageOK);
            Assert.StartsWith("Calculation Element Values Cannot be Changed.", seen[0]);   // a year's difference
            TestApp.Close(f);
            clsMDA MD = Open(TestApp.SamplePath(f));
            Assert.Equal(1234, Val(MD, pos));
            MD.DbClose();
        }

        /// <summary>
        /// Renames dimension 2 to Maker and its second element to Airbus SE. The plot forms are
        /// closed first, and afterwards the file holds the new titles while element 1 stays Boeing.
        /// </summary>
        [Fact]
        public void EditedTitlesAreInTheDatabase()
        {
            frmMain f = TestApp.OpenSample();
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuEditDimElementTitles_Click"),
                Yes("Edit Element Titles?"), Yes("Closing Plot Forms"), DontSave,
                On<frmChangeDimElementTitles>(m =>
                {
                    C<ComboBox>(m, "cmbDimension").SelectedIndex = 1;
                    C<TextBox>(m, "txtDimTit").Text = "Maker";
                    // Cell [0, 1] is column 0 of the second row, which is element 2.
                    C<DataGridView>(m, "dgvTitles")[0, 1].Value = "Airbus SE";
                    TestApp.Click(m, "btnOK");
                }));
            Assert.Equal("Edit Dimension and Element Titles", seen[seen.Count - 1]);
            Assert.Single(seen.FindAll(t => t.StartsWith("Closing Plot Form...")));   // asked once as the form closes
            Assert.Empty(f.alPlotForms);
            clsMDA MD = Open(TestApp.SamplePath(f));
            Assert.Equal(new[] { "Maker", "Airbus SE", "Boeing" }, new[] { MD.DimTit[2], MD.Etit(2, 2), MD.Etit(1, 2) });
            MD.DbClose();
            TestApp.Close(f);
        }

        /// <summary>
        /// A factor of 0.5 applied to all data halves each plotted value; vData[1, 1] is compared
        /// before and after.
        /// </summary>
        [Fact]
        public void FactorDataScalesThePlottedValues()
        {
            frmMain f = TestApp.OpenSample();
            double v = f.CP.vData[1, 1];
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuFactorData_Click"), On<frmFactorData>(m =>
            {
                C<RadioButton>(m, "rbAll").Checked = true;
                C<TextBox>(m, "txtDataFactor").Text = "0.5";
                TestApp.Click(m, "btnOK");
            }));
            Assert.Equal(1, seen.Count);
            Assert.Equal(v * 0.5, f.CP.vData[1, 1]);
            TestApp.Close(f);
        }

        /// <summary>File|New: a new plot form from the data source's table or view (frmOpen's "Sql Table or View").</summary>
        List<string> NewPlotFromTable(frmMain f, clsDBAccessInfo DBI, string table, Action<frmSelectData> select = null)
        {
            // Goes through frmOpen, frmSqlDataSource, frmSelectData and PlotType. When given,
            // select sets filters on frmSelectData before its OK. A null table leaves the table
            // box as it was loaded.
            return TestApp.Answering(() => TestApp.Call(f, "mnuNew_Click"),
                On<frmOpen>(m => { C<RadioButton>(m, "rbNewPlot").Checked = true; C<RadioButton>(m, "rbChartItSS").Checked = true; TestApp.Click(m, "bOK"); }),
                On<frmSqlDataSource>(m =>
                {
                    // Maps the type code to a tab: codes 0 and 1 share tab 0, code 2 is tab 1 and
                    // code 3 is tab 2.
                    C<TabControl>(m, "tabDatabase").SelectedIndex = new[] { 0, 0, 1, 2 }[DBI.IDatabaseType];
                    C<TextBox>(m, "txtMdbFile").Text = DBI.strDbFile;
                    C<TextBox>(m, "txtExcelFile").Text = DBI.strExcelFile;
                    C<TextBox>(m, "txtSServer").Text = DBI.strServer;
                    if (DBI.IDatabaseType == DBAccessType.SQL_Server) TestApp.Click(m, "btnLoadDatabases");   // lists its databases
                    TestApp.Click(m, "btnLoadTables");                      // and the database's tables
                    if (table != null) C<ComboBox>(m, "cmbTableOrQuery").Text = table;
                    TestApp.Click(m, "btnOk");
                }),
                On<frmSelectData>(m => { if (select != null) select(m); TestApp.Click(m, "btnOk"); }),
                On<PlotType>(m => m.DialogResult = DialogResult.OK), TestApp.MessageOK);
        }

        /// <summary>
        /// Plots the same Sales rows from each source type. Product goes on dimension 1 and Region
        /// on dimension 2, in title order, so Bolts/East = 1 + 2 = 3, Nuts/East = 4 and Nuts/West =
        /// 3.
        /// </summary>
        [Theory]
        [InlineData(DBAccessType.Microsoft_Access)]
        [InlineData(DBAccessType.SQL_Server)]
        [InlineData(DBAccessType.Excel)]
        public void PlotFromATableOrView(int type)
        {
            frmMain f = TestApp.NewMain();
            var DBI = Source(new clsDBAccessInfo { IDatabaseType = type, strDbFile = Path.Combine(dir, "Sales.mdb"), strExcelFile = Path.Combine(dir, "Sales.xls"), strServer = "srv", strDatabase = "Sales" });
            var seen = NewPlotFromTable(f, DBI, null);
            Assert.Equal(new[] { "Creating a New Plot Form...", "Data Source - Table or Query", "Select Data", "Select the Plot Type to Display" }, seen);
            clsMDA MD = f.CP.MD;                                            // plot pieces Product, plot groups Region
            // A plain table gives a data set that is not an MDA database.
            Assert.False(MD.IsMDA);
            Assert.Equal(new[] { "Bolts", "Nuts", "East", "West" }, new[] { MD.Etit(1, 1), MD.Etit(2, 1), MD.Etit(1, 2), MD.Etit(2, 2) });
            Assert.Equal(new double[] { 3, 4, 3 }, new[] { Val(MD, 1, 1), Val(MD, 2, 1), Val(MD, 2, 2) });
            Assert.False(f.bDrawPlotErr);
            TestApp.Close(f);
        }

        /// <summary>
        /// Adds rows with a null Region, then multi-selects regions with Product set to Nuts. With
        /// null and West picked, the Nuts rows are null/6 and West/3, so the Qty list reads 3,6;
        /// with null alone only 6 remains.
        /// </summary>
        [Theory]
        [InlineData("null,West", "3,6")]
        [InlineData("null", "6")]
        public void MultiSelectWithNullKeepsTheOtherFilters(string picks, string qtys)
        {
            frmMain f = TestApp.NewMain();
            var DBI = Source(new clsDBAccessInfo { strDbFile = Path.Combine(dir, "Sales.mdb") });
            using (var cn = DbEngine.Open(DBI, false))
                DbEngine.Command(cn, "insert into [Sales] values (null,'Bolts',5), (null,'Nuts',6), ('West','Bolts',7)").ExecuteNonQuery();
            string listed = null;
            var seen = NewPlotFromTable(f, DBI, null, m =>
            {
                ComboBox[] sel = C<ComboBox[]>(m, "cmbSel");               // Product, Qty, Region
                // Entering the Region combo first makes the multi-select list apply to Region.
                TestApp.Call(m, "cmbSel_Enter", sel[2], EventArgs.Empty);
                C<CheckBox>(m, "chkMultiSelect").Checked = true;
                CheckedListBox clb = C<CheckedListBox>(m, "clbMultiSelect");
                // Each pick is found by its text in the list, null included.
                foreach (string s in picks.Split(',')) clb.SetItemChecked(clb.Items.IndexOf(s), true);
                TestApp.Call(m, "LoadSelValues", 0);
                sel[0].SelectedItem = "Nuts";
                TestApp.Call(m, "LoadSelValues", 1);                     // the Qty values left to pick
                // Skip(1) drops the combo's first entry, leaving only the Qty values.
                listed = string.Join(",", sel[1].Items.Cast<object>().Skip(1));
            });
            Assert.Equal(new[] { "Creating a New Plot Form...", "Data Source - Table or Query", "Select Data", "Select the Plot Type to Display" }, seen);
            Assert.Equal(qtys, listed);
            clsMDA MD = f.CP.MD;                                            // only Nuts, from the picked regions
            Assert.Equal(new[] { "Nuts" }, Enumerable.Range(1, MD.Nse(1)).Select(i => MD.Etit(i, 1)));
            // The Region titles come back in the order picked, with the null region titled null.
            Assert.Equal(picks, string.Join(",", Enumerable.Range(1, MD.Nse(2)).Select(i => MD.Etit(i, 2))));
            TestApp.Close(f);
        }

        /// <summary>
        /// Names a table that is not in the file: the third caption reports that the file could not
        /// be opened, and no plot form is made.
        /// </summary>
        [Fact]
        public void ATableThatDoesNotExistReportsFailure()
        {
            frmMain f = TestApp.NewMain();
            var DBI = Source(new clsDBAccessInfo { strDbFile = Path.Combine(dir, "Sales.mdb") });
            var seen = NewPlotFromTable(f, DBI, "No Such Table");
            Assert.StartsWith(": Could not open: " + DBI.strDbFile, seen[2]);
            Assert.Empty(f.alPlotForms);
            TestApp.Close(f);
        }

        /// <summary>
        /// Runs a SQL query against the server database and builds an MDA database from its result;
        /// West/Nuts 3 and East/Nuts 4 become Region elements 1 and 2.
        /// </summary>
        [Fact]
        public void PlotFromASqlQueryThroughANewMdaDatabase()
        {
            frmMain f = TestApp.NewMain();
            Source(new clsDBAccessInfo { IDatabaseType = DBAccessType.SQL_Server, strServer = "srv", strDatabase = "Sales" });
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuNew_Click"),
                On<frmOpen>(m => { C<RadioButton>(m, "rbNewPlot").Checked = true; C<RadioButton>(m, "rbSql").Checked = true; TestApp.Click(m, "bOK"); }),
                On<MDA_Creator.frmCreateTable>(m =>
                {
                    C<TabControl>(m, "tabDatabase").SelectedIndex = 1;
                    C<TextBox>(m, "txtServer").Text = "srv";
                    C<ComboBox>(m, "cmbDatabase").Text = "Sales";
                    C<ComboBox>(m, "cmbTable").Text = "Select Region, Qty From Sales Where Product = 'Nuts'";
                    TestApp.Click(m, "btnWrite");
                }),
                On<MDA_Creator.frmBuildMDA>(m => Write(m, "Nuts")),
                On<PlotType>(m => m.DialogResult = DialogResult.OK), TestApp.MessageOK);
            Assert.Equal(new[] { "Creating a New Plot Form...", "Select the Data Source and its Table or Query", "MDA Database Build from External Data", "Select the Plot Type to Display", "Select Elements" }, seen);
            clsMDA MD = f.CP.MD;
            // Unlike a plain table, this data comes from the MDA database written on the way.
            Assert.True(MD.IsMDA);
            Assert.Equal(new[] { "West", "East" }, new[] { MD.Etit(1, 2), MD.Etit(2, 2) });
            Assert.Equal(new double[] { 3, 4 }, new[] { Val(MD, 1, 1), Val(MD, 1, 2) });
            Assert.False(f.bDrawPlotErr);
            TestApp.Close(f);
        }
    }
}
