using System;
using System.IO;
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
        readonly string dir = TestApp.NewFolder();

        public DataTests() { Environment.SetEnvironmentVariable("MDACCESS_SQLSERVER_DIR", dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>A table of sales in the database that DBI names.</summary>
        static clsDBAccessInfo Source(clsDBAccessInfo DBI)
        {
            using (var cn = DbEngine.Open(DBI, true))
                foreach (string sql in new[] { "create table [Sales] (Region text, Product text, Qty integer)",
                    "insert into [Sales] values ('West','Nuts',3), ('East','Bolts',1), ('East','Bolts',2), ('East','Nuts',4)" })
                    DbEngine.Command(cn, sql).ExecuteNonQuery();
            return DBI;
        }

        /// <summary>An answer for forms of type T.</summary>
        static Func<Form, bool> On<T>(Action<T> a) where T : Form
        {
            return m => { if (!(m is T)) return false; a((T)m); return true; };
        }

        /// <summary>An answer pressing Yes on the message box whose caption starts with caption.</summary>
        static Func<Form, bool> Yes(string caption)
        {
            return m => { if (!m.Text.StartsWith(caption)) return false; m.DialogResult = DialogResult.Yes; return true; };
        }

        /// <summary>An answer pressing No on "Do you want to Save" as a plot form closes.</summary>
        static bool DontSave(Form m)
        {
            if (!m.Text.StartsWith("Closing Plot Form")) return false;
            m.DialogResult = DialogResult.No;
            return true;
        }

        static T C<T>(Form m, string field) { return TestApp.Get<T>(m, field); }

        /// <summary>The value at the given element positions (1-based) of the first dimensions.</summary>
        static double Val(clsMDA MD, params int[] pos)
        {
            int[] IEP = new int[8];
            Array.Copy(pos, 0, IEP, 1, pos.Length);
            double v = -1;
            MD.DbReadByPos(ref IEP, ref v);
            return v;
        }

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
        /// The main window on the screen, as maximized by the program (a grid plot is copied from
        /// the screen; Xvfb has no window manager to maximize it).
        /// </summary>
        static frmMain Fit(frmMain f)
        {
            f.SetBounds(0, 0, 1024, 768);
            return f;
        }

        static frmMain Sample() { return Fit(TestApp.OpenSample()); }

        /// <summary>
        /// Types text into a cell of the grid plot and leaves the cell, as the user does with Tab;
        /// returns the database positions of the cell.
        /// </summary>
        static int[] TypeInGrid(frmMain f, int row, int col, string text)
        {
            DataGridView DG = f.CP.DG;
            DG.CurrentCell = DG[col, row];
            DG.BeginEdit(true);
            DG.EditingControl.Text = text;
            DG.CurrentCell = DG[0, row];
            int[] pos = new int[f.CP.NDim()];
            for (int d = 1; d <= pos.Length; d++) pos[d - 1] = f.CP.IseDBP(f.CP.PS.IX[d], d);
            return pos;
        }

        /// <summary>Writes the new database the form names in its file box.</summary>
        static void Write(Form m, string file)
        {
            C<TextBox>(m, "txtMDAFile").Text = file;
            TestApp.Click(m, m is frmCreateMDAAddElement ? "btnAddData" : "btnWrite");
        }

        [Fact]
        public void NewDatabaseFromTheCurrentSelections()
        {
            frmMain f = Sample();
            var ET = f.CP.MD.EleTabs[2];                // Manufacturer: Embraer, then Boeing
            ET.Nse = 0; ET.AddSel(3, 1); ET.AddSel(1, 2);
            f.CP.SetSelections();
            string mdb = Path.Combine(dir, "Part.mdb");
            var seen = TestApp.Answering(() => TestApp.Call(f, "mnuNewMDADatabaseFromCurrent_Click"),
                On<frmCreateMDAFromSelections>(m => Write(m, mdb)), TestApp.MessageOK);
            Assert.StartsWith("MDA Database Written", seen[seen.Count - 1]);
            clsMDA MD = Open(mdb);
            Assert.Equal(new[] { 2, 7, 8 }, new[] { MD.get_NElmtA(2), MD.get_NElmtA(3), MD.get_NElmtA(4) });
            Assert.Equal(new[] { "Embraer", "Boeing", "World" }, new[] { MD.Etit(1, 2), MD.Etit(2, 2), MD.Etit(7, 3) });
            Assert.Equal(Val(f.CP.MD, 1, 3, 2, 5), Val(MD, 1, 1, 2, 5));
            Assert.Equal(Val(f.CP.MD, 2, 1, 7, 1), Val(MD, 2, 2, 7, 1));   // a calculated element's value is stored
            MD.DbClose();
            TestApp.Close(f);
        }

        [Fact]
        public void NewDatabaseAddingElementsThenTheirValuesInTheGrid()
        {
            frmMain f = Sample();
            var seen = TestApp.Answering(() => TestApp.Call(f, "tsmiNewMDADatabaseFromCurrentAddElements_Click"),
                On<frmCreateMDAAddElement>(m =>
                {
                    C<ComboBox>(m, "cmbDimension").SelectedIndex = 1;     // Manufacturer
                    C<TextBox>(m, "txtNewElement1").Text = "Comac";
                    Write(m, "Added");
                }), Yes("Closing Plot Forms"), DontSave, TestApp.MessageOK);
            Assert.Equal("Select Elements", seen[seen.Count - 1]);
            string mdb = Path.Combine(f.Pref.DefMDA_DB_Dir, "Added.mdb");
            Assert.Equal(mdb, f.CP.MD.FullName.Replace('\\', '/'));
            Assert.Equal(PlotTypeCode.Grid, f.CP.PM.IPTy);
            Assert.Equal(1, f.CP.Nse(2));                               // the grid shows the new element
            Assert.Equal("Comac", f.CP.Etit(f.CP.Ise(1, 2), 2));
            int[] pos = TypeInGrid(f, 0, 1, "12.5");
            Assert.Equal(5, pos[1]);
            TestApp.Close(f);
            clsMDA MD = Open(mdb);
            Assert.Equal(new[] { "Comac", "All Manufacturers" }, new[] { MD.Etit(5, 2), MD.Etit(6, 2) });
            Assert.Equal(12.5, Val(MD, pos));
            clsMDA MD0 = Open(TestApp.SamplePath(f));
            Assert.Equal(Val(MD0, 1, 1, 1, 1), Val(MD, 1, 1, 1, 1));      // the values copied
            MD0.DbClose();
            MD.DbClose();
        }
    }
}
