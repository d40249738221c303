/*
 * Tests for clsMDA against the sample database: opening, element selections, reading by position,
 * calculated elements, writing values, adding and removing calculations, copying into a new
 * database with added elements, and refusing files that are missing or foreign. Read-only tests
 * open the sample in place; tests that write use CopyOfSample so the shared file stays unchanged.
 * Values are read through Read, whose positions fill IEP from index 1, and the expected numbers
 * agree across tests, for example 2380 and 1500 for the same manufacturer and region in the two
 * years.
 */
using System;
using System.IO;
using MDA;
using MDGenSubs;
using Xunit;

namespace MDAccess.Tests
{
    public class MDATests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "MDATest" + Guid.NewGuid().ToString("N"));
        static readonly string Sample = Path.Combine(Path.GetDirectoryName(typeof(MDATests).Assembly.Location), "JetISum7yrMDA.mdb");

        public MDATests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        // Opens an MDA database the way BasePlot.OpenAccessDb does.
        static clsMDA Open(string f)
        {
            clsMDA MD = new clsMDA();
            MD.FullName = f;
            MD.DB = new clsDatabase(DBAccessType.Microsoft_Access, f);
            int st = -1;
            MD.DbOpen(DBAccessType.Microsoft_Access, ref st);
            Assert.Equal(0, st);
            return MD;
        }

        static double Read(clsMDA MD, params int[] pos)
        {
            int[] IEP = new int[8];
            Array.Copy(pos, 0, IEP, 1, pos.Length);
            double v = -1;
            MD.DbReadByPos(ref IEP, ref v);
            return v;
        }

        string CopyOfSample()
        {
            string f = Path.Combine(dir, "Jet.mdb");
            File.Copy(Sample, f);
            return f;
        }

        [Fact]
        public void SampleOpensAndValuesAreReadThroughTheSelections()
        {
            clsMDA MD = Open(Sample);
            // The sample has four dimensions, with measures in dimension 1 and time in dimension
            // 4.
            Assert.Equal(new[] { 4, 1, 4 }, new[] { MD.NDim, MD.IMeasDim, MD.ITimeDim });
            Assert.Equal("Manufacturer", MD.DimTit[2]);
            Assert.Equal("Airbus (France)", MD.Display(2, 2));
            Assert.Equal(8, MD.MaxInDim);
            for (int d = 1; d <= MD.NDim; d++) MD.SelectAll(d);
            // SetZeroSel empties dimension 4's selection, so the two AddSel calls build it up from
            // nothing.
            MD.SetZeroSel(4);
            MD.EleTabs[4].AddSel(7, 1);             // 2007, then 2001 in front of it
            MD.EleTabs[4].AddSel(1, 1);
            MD.EleTabs[3].RemSel(1);                 // Europe is now the first region
            // Ise gives the element at a selection position, so 2001 (element 1) comes before 2007
            // (element 7); IseF gives 1 for a selected element and 0 for one that is not.
            Assert.Equal(new[] { 2, 1, 7, 1, 0 }, new[] { MD.Nse(4), MD.Ise(1, 4), MD.Ise(2, 4), MD.IseF(7, 4), MD.IseF(2, 4) });
            Assert.Equal("Europe", MD.Etit(MD.Ise(1, 3), 3));
            // IseDBP converts a selection position into the database position that Read needs.
            Assert.Equal(1500, Read(MD, 1, MD.IseDBP(2, 2), MD.IseDBP(1, 3), MD.IseDBP(1, 4)));
            Assert.Equal(2380, Read(MD, 1, MD.IseDBP(2, 2), MD.IseDBP(1, 3), MD.IseDBP(2, 4)));
            MD.DbClose();
            Assert.Equal(0, MD.IDbOpen);
        }

        [Fact]
        public void CalculatedElementsAreWorkedOutFromTheirComponents()
        {
            clsMDA MD = Open(Sample);
            // Dimension 2 has four stored manufacturers, and its fifth element is calculated.
            Assert.Equal(new[] { 4, 5 }, new[] { MD.get_NElmtNonCalc(2), MD.get_NElmtA(2) });
            Assert.Equal("All Manufacturers", MD.Etit(5, 2));
            Assert.Equal(4682, Read(MD, 1, 5, 2, 7));                 // summation over manufacturers
            Assert.Equal(18813, Read(MD, 1, 5, 7, 7));                // ... of the summation over regions
            Assert.Equal(18813 - 13985, Read(MD, 1, 5, 7, 8));        // ... of the difference 2007 less 2001
            // Element 8 of the time dimension is the difference, so manufacturer 2 in region 2
            // gives 2380 less 1500.
            Assert.Equal(2380 - 1500, Read(MD, 1, 2, 2, 8));
            MD.DbClose();
        }

        [Fact]
        public void WrittenValuesAndCalculationsAreThereAfterReopening()
        {
            string f = CopyOfSample();
            clsMDA MD = Open(f);
            int[] IEP = { 0, 1, 3, 2, 7, 0, 0, 0 };
            double v = 400;
            MD.DbWriteByPos(ref IEP, ref v);
            Assert.Equal(400, Read(MD, 1, 3, 2, 7));
            // The summation picks up the new value right away: the old 347 drops out and 400 comes
            // in.
            Assert.Equal(4682 - 347 + 400, Read(MD, 1, 5, 2, 7));
            clsCalculation C = new clsCalculation();
            C.Etit = "Airbus less Boeing";
            // List is added and List2 taken away, so the result is Airbus (2) less Boeing (1),
            // which reads 2380 - 1689 after reopening.
            C.IType = CalcType.Summation;
            C.List.Add(2);
            C.List2.Add(1);
            MD.AddCalc(2, C);
            MD.SelectAll(2);
            MD.RemoveCalc(2, 1);                                       // the selection moves with the positions
            // With calculation 1 removed, the new one moves from element 6 to element 5; the
            // selection shrinks to 5 and position 6 is no longer selected.
            Assert.Equal(new[] { 5, 5, 0 }, new[] { MD.Nse(2), MD.Ise(5, 2), MD.IseF(6, 2) });
            MD.DbClose();

            MD = Open(f);
            Assert.Equal("Airbus less Boeing", MD.Etit(5, 2));
            Assert.Equal(2380 - 1689, Read(MD, 1, 5, 2, 7));
            Assert.Equal(400, Read(MD, 1, 3, 2, 7));
            MD.DbClose();
        }

        [Fact]
        public void NewDatabaseFromTheCurrentOneHasTheNewElementsDataAndCalculations()
        {
            clsMDA MD = Open(Sample);
            clsDBAccessInfo DBI = new clsDBAccessInfo();
            DBI.strDbFile = Path.Combine(dir, "Jet2.mdb");
            // The names array starts at index 1, so "Fokker" and "Saab" become new elements of
            // dimension 2; the call returns false here and the new file then opens.
            Assert.False(MD.DbCopy2NewMDA(DBI, true, 2, new[] { "", "Fokker", "Saab" }, 2));
            MD.DbClose();

            MD = Open(DBI.strDbFile);
            // Six stored elements now come before the calculated one, which moves to 7, and
            // dimension 2 keeps its Country attribute field.
            Assert.Equal(new[] { 6, 7 }, new[] { MD.EleTabs[2].NElmt, MD.get_NElmtA(2) });
            Assert.Equal(new[] { "Saab", "All Manufacturers", "Country" }, new[] { MD.Etit(6, 2), MD.Etit(7, 2), MD.DB.DimTables[2].AtFldTit[0] });
            Assert.Equal(0, Read(MD, 1, 6, 2, 7));
            int[] IEP = { 0, 1, 6, 2, 7, 0, 0, 0 };
            double v = 10;
            MD.DbWriteByPos(ref IEP, ref v);
            Assert.Equal(10, Read(MD, 1, 6, 2, 7));
            Assert.Equal(4682, Read(MD, 1, 7, 2, 7));              // the summation keeps to its own components
            MD.DbClose();
        }

        [Fact]
        public void AMissingOrForeignDatabaseDoesNotOpen()
        {
            clsMDA MD = new clsMDA();
            MD.DB = new clsDatabase(DBAccessType.Microsoft_Access, Path.Combine(dir, "None.mdb"));
            Assert.False(MD.DB.DbExists());
            int st = 0;
            MD.DbOpen(DBAccessType.Microsoft_Access, ref st);
            // A file that does not exist gives status 3.
            Assert.Equal(3, st);

            string f = Path.Combine(dir, "Other.mdb");
            File.WriteAllBytes(f, new byte[0]);
            MD.DB = new clsDatabase(DBAccessType.Microsoft_Access, f);
            MD.DbOpen(DBAccessType.Microsoft_Access, ref st);
            // A zero-byte file gives status 4, and the database stays marked as not open.
            Assert.Equal(4, st);
            Assert.Equal(0, MD.IDbOpen);
        }
    }
}
