/*
 * Builds a small Sales Data table, opens it with clsDbo and checks what GetTab returns: the rows,
 * the column types, and a grouped result that clsCIDB.DBG_CreateCIDB turns into a cube whose cells
 * DbReadByPos reads. Each test has its own temporary folder. The tests cover an .mdb file, the
 * SQL_Server type, and a query on a missing table that must throw.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using ChartItDB;
using DbStandIn;
using MDGenSubs;
using Xunit;

namespace MDAccess.Tests
{
    // Plots from a plain table: the SQL that clsCreateCIDB sends, through clsDbo, into clsCIDB.
    public class ChartItDBTests : IDisposable
    {
        /// <summary>
        /// xUnit builds the class anew for every test, so this name gives each test its own folder
        /// and no two tests share database files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "cidb" + Guid.NewGuid().ToString("N"));

        public ChartItDBTests()
        {
            Directory.CreateDirectory(dir);
            // The variable is process-wide, so it is set before any database is opened.
            Environment.SetEnvironmentVariable("MDACCESS_SQLSERVER_DIR", dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The rows give grouping something to do. Two rows share East/A/2020-01-02 (Qty 1 and 2,
        /// one Amount null), and one row has a null Region. The connection is disposed before
        /// clsDbo opens the same database.
        /// </summary>
        static clsDbo Open(clsDBAccessInfo DBI)
        {
            using (var cn = DbEngine.Open(DBI, true))
                foreach (string sql in new[] { "create table [Sales Data] (Region text, Product text, Day datetime, Qty integer, Amount double)",
                    "insert into [Sales Data] values ('West','B','2020-01-02',3,1.5), ('East','A','2020-01-02',1,2.5), ('East','A','2020-01-02',2,null), ('East','B','2020-01-03',4,1), (null,'A','2020-01-03',5,2)" })
                    DbEngine.Command(cn, sql).ExecuteNonQuery();
            var Dbo = new clsDbo();
            Assert.True(Dbo.CheckOpen(DBI));
            return Dbo;
        }

        /// <summary>
        /// IEP is passed as given. The tests put 0 first, then the 1-based region, product and day
        /// positions; Val(DBG, 0, 1, 2, 2, 0, 0) reads East, B, 2020/01/03.
        /// </summary>
        static double Val(clsCIDB DBG, params int[] IEP)
        {
            double d = 0;
            DBG.DbReadByPos(ref IEP, ref d);
            return d;
        }

        [Fact]
        public void AccessQuerySumsRowsIntoTheCube()
        {
            clsDbo Dbo = Open(new clsDBAccessInfo { strDbFile = Path.Combine(dir, "Sales.mdb") });
            DataTable DT = Dbo.GetTab("Select top 1 * from [Sales Data]", "DQ");
            Assert.Equal(1, DT.Rows.Count);
            Assert.Equal(typeof(DateTime), DT.Columns["Day"].DataType);
            Assert.Equal(typeof(double), DT.Columns["Amount"].DataType);
            DT = Dbo.GetTab("Select Distinct [Product] from [Sales Data] Where [Region]='East'  Order by [Product]", "DQ2");
            Assert.Equal(new object[] { "A", "B" }, new[] { DT.Rows[0][0], DT.Rows[1][0] });

            // The in-list drops the null-Region row, and grouping sums the two East/A rows to Qty
            // 3. Format$ makes Day text such as 2020/01/02.
            DT = Dbo.GetTab("Select [Region],[Product],Format$([Day],'yyyy/MM/dd') as [Day],Sum([Qty]) as [Sum_Qty] from [Sales Data] Where [Region] in ('East', 'West')   Group by [Region],[Product],[Day] Order by [Region] ASC,[Product] ASC,[Day] ASC ", "DQ");
            var DBG = new clsCIDB();
            var Meas = new ArrayList { "[Sum_Qty]" };
            int Err = 0;
            // Region, Product and Day fill three axes and "none" the rest, so NDim is 3.
            Assert.True(DBG.DBG_CreateCIDB(ref DT, "Region", "Product", "none", "none", "Day", false, ref Meas, true, false, false, 1000, ref Err));
            Assert.Equal(3, DBG.NDim());
            Assert.Equal(new[] { "East", "West", "A", "B", "2020/01/02", "2020/01/03" },
                new[] { DBG.Etit(1, 1), DBG.Etit(2, 1), DBG.Etit(1, 2), DBG.Etit(2, 2), DBG.Etit(1, 3), DBG.Etit(2, 3) });
            Assert.Equal(3, Val(DBG, 0, 1, 1, 1, 0, 0));   // East, A, 2020/01/02: 1 + 2
            Assert.Equal(4, Val(DBG, 0, 1, 2, 2, 0, 0));   // East, B, 2020/01/03
            Assert.Equal(3, Val(DBG, 0, 2, 2, 1, 0, 0));   // West, B, 2020/01/02
            // No row has East, A and 2020-01-03, so the empty cell reads 0.
            Assert.Equal(0, Val(DBG, 0, 2, 1, 1, 0, 0));
            Dbo.CloseDB();
        }

        [Fact]
        public void SqlServerQueryPutsNullsAndMeasuresOnAxes()
        {
            clsDbo Dbo = Open(new clsDBAccessInfo { IDatabaseType = DBAccessType.SQL_Server, strServer = "srv", strDatabase = "Sales" });
            // IsNull gives the null Region the title 'null' and counts a null Amount as 0, so
            // East's Amount is 2.5 + 0 + 1 = 3.5.
            DataTable DT = Dbo.GetTab("Select IsNull([Region],'null') as [Region], Sum(IsNull([Qty],0)) as [Sum_Qty] , Sum(IsNull([Amount],0)) as [Sum_Amount] from [Sales Data]  Group by [Region] Order by [Region] ASC ", "DQ");
            var DBG = new clsCIDB();
            var Meas = new ArrayList { "[Sum_Qty]", "[Sum_Amount]" };
            int Err = 0;
            // "Sum_s" puts the two measures in Meas on the second axis, giving 3 regions by 2
            // measures.
            Assert.True(DBG.DBG_CreateCIDB(ref DT, "Region", "Sum_s", "none", "none", "none", false, ref Meas, true, false, false, 1000, ref Err));
            Assert.Equal(new[] { 3, 2 }, new[] { DBG.Nse(1), DBG.Nse(2) });
            Assert.Equal("[Sum_Amount]", DBG.Etit(2, 2));
            int IEast = 0, INull = 0;
            // Where 'null' sorts among East and West depends on the database, so positions are
            // found by title.
            for (int i = 1; i <= 3; i++)
            {
                if (DBG.Etit(i, 1) == "East") IEast = i;
                if (DBG.Etit(i, 1) == "null") INull = i;
            }
            Assert.Equal(7, Val(DBG, 0, IEast, 1, 0, 0, 0));
            Assert.Equal(3.5, Val(DBG, 0, IEast, 2, 0, 0, 0));   // a null Amount sums as 0
            Assert.Equal(5, Val(DBG, 0, INull, 1, 0, 0, 0));
            Dbo.CloseDB();
        }

        [Fact]
        public void TableThatDoesNotExistFails()
        {
            clsDbo Dbo = Open(new clsDBAccessInfo { strDbFile = Path.Combine(dir, "Sales.mdb") });
            Assert.ThrowsAny<Exception>(() => Dbo.GetTab("Select top 1 * from [No Such Table]", "DQ"));
            Dbo.CloseDB();
        }
    }
}
