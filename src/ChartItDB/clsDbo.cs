using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using MDGenSubs;
using DbStandIn;

namespace ChartItDB
{
    /// <summary>
    /// The connection to the plain table or query data source (an Access file, an Excel workbook
    /// or a SQL Server database) that the ChartIt data is read from.
    /// </summary>
    public class clsDbo
    {
        public DbConnection cn;
        public clsDBAccessInfo DBI = new clsDBAccessInfo();

        /// <summary>
        /// Keeps the connection when it is open on the database DBII names, else opens that one
        /// in its place. Tells the user and returns false when it cannot be opened.
        /// </summary>
        public bool CheckOpen(clsDBAccessInfo DBII)
        {
            if (cn != null && cn.State == ConnectionState.Open && DBI.IsSame(DBII)) return true;
            CloseDB();
            try
            {
                cn = DbEngine.Open(DBII, false);
                DBII.CopyTo(DBI);
                return true;
            }
            catch (Exception e)
            {
                cn = null;
                MessageBox.Show("Could not open the Data Source.\nException: " + e.Message, "Data Source not opened.");
                return false;
            }
        }

        /// <summary>
        /// Runs the query on the open connection and returns its rows in a table named strName.
        /// </summary>
        public DataTable GetTab(string strSql, string strName)
        {
            DataTable DT = new DataTable(strName);
            using (DbCommand cmd = DbEngine.Command(cn, strSql))
            using (DbDataReader rd = cmd.ExecuteReader())
            {
                DT.Load(rd);
            }
            return DT;
        }

        /// <summary>
        /// The names of the tables and views (queries) of the open database, sorted; only the
        /// views when bViewsOnly.
        /// </summary>
        public ArrayList GetTablesAndViews(bool bViewsOnly)
        {
            ArrayList al = new ArrayList();
            if (!bViewsOnly)
            {
                foreach (DataRow r in cn.GetSchema("Tables").Rows)
                {
                    if (r["TABLE_TYPE"].ToString().ToUpper().IndexOf("SYSTEM") < 0) al.Add(r["TABLE_NAME"].ToString());
                }
            }
            foreach (DataRow r in cn.GetSchema("Views").Rows) al.Add(r["TABLE_NAME"].ToString());
            al.Sort();
            return al;
        }

        public void CloseDB()
        {
            if (cn != null) cn.Close();
            cn = null;
        }
    }
}
