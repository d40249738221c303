/*
 * Round-trip tests for building MDA databases: from a source table through clsMDABuilder, from
 * typed titles through the scratch form, and by renaming titles in a copy of the sample. Every
 * result is closed and opened again through Open, which requires status 0, and values are read
 * back by position through Read. Each test instance works in its own temporary folder, which
 * Dispose deletes along with everything in it.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using DbStandIn;
using MDA;
using MDA_Creator;
using MDGenSubs;
using Xunit;

namespace MDAccess.Tests
{
    public class MDABuilderTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own fresh folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "MDABuilderTest" + Guid.NewGuid().ToString("N"));

        public MDABuilderTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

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
        /// Positions start at IEP[1], with IEP[0] left 0; for example Read(MD, 1, 1, 1) passes
        /// {0,1,1,1,0,0,0,0}.
        /// </summary>
        static double Read(clsMDA MD, params int[] pos)
        {
            int[] IEP = new int[8];
            Array.Copy(pos, 0, IEP, 1, pos.Length);
            double v = -1;
            MD.DbReadByPos(ref IEP, ref v);
            return v;
        }

        clsDBAccessInfo Access(string name)
        {
            clsDBAccessInfo DBI = new clsDBAccessInfo();
            DBI.strDbFile = Path.Combine(dir, name);
            return DBI;
        }

        [Fact]
        public void ASourceTableBecomesAnMdaDatabase()
        {
            clsDBAccessInfo Src = Access("Source.mdb");
            using (DbConnection cn = DbEngine.Open(Src, true))
            {
                DbEngine.Command(cn, "Create Table Sales (Region Text, Product Text, Manager Text, Units Integer)").ExecuteNonQuery();
                DbEngine.Command(cn, "Insert Into Sales Values ('South', 'Nuts', 'Bob', 4), ('North', 'Bolts', 'Ann', 5), " +
                    "('South', 'Nuts', 'Bob', 6), ('North', 'Nuts', 'Ann', 7), ('South', 'Bolts', 'Bob', Null)").ExecuteNonQuery();
            }
            Src.strDefQuery = "Sales";
            clsMDABuilder MC = new clsMDABuilder();
            Assert.True(MC.SetCreateTableForms(Src));              // a source naming its table is read without a form
            // Columns map in order: Region and Product become dimensions, Manager an attribute and
            // Units the value; IAtrOf ties the Manager column to column 0, Region, which is why
            // Display shows "North (Ann)".
            int[] IUse = { clsMDABuilder.UseDim, clsMDABuilder.UseDim, clsMDABuilder.UseAttribute, clsMDABuilder.UseValue };
            int[] IAtrOf = { -1, -1, 0, -1 };
            clsDBAccessInfo Out = Access("Sales.mdb");
            MC.Build(Out, IUse, IAtrOf);

            clsMDA MD = Open(Out.strDbFile);
            // The measure dimension comes first, so Region and Product follow as dimensions 2 and
            // 3; elements appear in the order the rows first name them, so South comes before
            // North.
            Assert.Equal(new[] { 3, 1 }, new[] { MD.NDim, MD.IMeasDim });
            Assert.Equal(new[] { "Measure", "Region", "Product" }, new[] { MD.DimTit[1], MD.DimTit[2], MD.DimTit[3] });
            Assert.Equal(new[] { "Units", "South", "North", "Nuts", "Bolts" }, new[] { MD.Etit(1, 1), MD.Etit(1, 2), MD.Etit(2, 2), MD.Etit(1, 3), MD.Etit(2, 3) });
            Assert.Equal("North (Ann)", MD.Display(2, 2));
            Assert.Equal(10, Read(MD, 1, 1, 1));                   // the two South Nuts rows add up
            // Read(1, 2, 2) is North Bolts, the single row with 5 units.
            Assert.Equal(5, Read(MD, 1, 2, 2));
            Assert.Equal(0, Read(MD, 1, 1, 2));                    // a null value writes nothing
            MD.DbClose();

            // From the element table window: the rows come in its hierarchy order (Region).
            MC.NAtrSrt = 1;
            MC.IAtrSrt = new[] { 0, 1 };
            MC.IAtrPosinTab = new[] { 0, 1, 2, 3, 4 };
            MC.Build(Out, IUse, IAtrOf);
            MD = Open(Out.strDbFile);
            Assert.Equal(new[] { "North", "Bolts", "Nuts" }, new[] { MD.Etit(1, 2), MD.Etit(1, 3), MD.Etit(2, 3) });
            // Read(1, 1, 2) is now North Nuts, the row holding 7.
            Assert.Equal(7, Read(MD, 1, 1, 2));
            MD.DbClose();
        }

        [Fact]
        public void ANewDatabaseFromScratchTakesTypedTitlesThenValues()
        {
            frmCreateMDAScratch F = new frmCreateMDAScratch();
            clsDBAccessInfo DBI = Access("Scratch.mdb");
            F.Set(ref DBI);
            F.Show();
            DataGridView dgv = (DataGridView)F.Controls.Find("dgvDims", true)[0];
            // The leading blank in " South" is trimmed, and the trailing ";" of the measure row
            // adds no element.
            dgv.Rows[0].SetValues("Region", "North; South");
            dgv.Rows[2].SetValues("Measure", "Units;Price;", true);   // an empty row between is passed over
            ((Button)F.Controls.Find("btnWrite", true)[0]).PerformClick();
            Assert.Equal(DialogResult.OK, F.DialogResult);
            F.Dispose();
            Assert.Equal(DBI.strDbFile, F.NewDBI.strDbFile);

            // The values, as the grid plot's data editing writes them.
            clsMDA MD = Open(F.NewDBI.strDbFile);
            // Region becomes dimension 1 with two elements and the measure dimension is second.
            Assert.Equal(new[] { 2, 2, 2 }, new[] { MD.NDim, MD.IMeasDim, MD.get_NElmtA(1) });
            Assert.Equal(new[] { "Measure", "South", "Price" }, new[] { MD.DimTit[2], MD.Etit(2, 1), MD.Etit(2, 2) });
            // IEP picks element 2 of dimension 1 (South) and element 1 of dimension 2 (Units);
            // reopening shows the value was stored.
            int[] IEP = { 0, 2, 1, 0, 0, 0, 0, 0 };
            double v = 12.5;
            MD.DbWriteByPos(ref IEP, ref v);
            MD.DbClose();
            MD = Open(F.NewDBI.strDbFile);
            Assert.Equal(12.5, Read(MD, 2, 1));
            MD.DbClose();
        }

        [Fact]
        public void RenamedTitlesAreThereAfterReopening()
        {
            string f = Path.Combine(dir, "Jet.mdb");
            // The sample is copied so the renames leave the shared file untouched.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(MDABuilderTests).Assembly.Location), "JetISum7yrMDA.mdb"), f);
            clsMDA MD = Open(f);
            MD.SetTitle(2, 2, "Airbus SE");
            MD.SetTitle(5, 2, "All Makers");                       // a calculated element
            // Element 0 names the dimension itself, so this title shows up as DimTit[3].
            MD.SetTitle(0, 3, "Area");
            MD.DbClose();
            MD = Open(f);
            Assert.Equal(new[] { "Airbus SE", "All Makers", "Area" }, new[] { MD.Etit(2, 2), MD.Etit(5, 2), MD.DimTit[3] });
            MD.DbClose();
        }
    }
}
