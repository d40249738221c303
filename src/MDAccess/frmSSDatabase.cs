namespace MDAccess
{
    using System.Drawing;

    /// <summary>
    /// Chooses a SQL Server server and database and its authentication: the Sql Server page of
    /// frmSqlDataSource alone, working on its own DBI in the same way.
    /// </summary>
    public class frmSSDatabase : frmSqlDataSource
    {
        public frmSSDatabase(frmMain fMainI) : base(fMainI)
        {
            this.tabDatabase.TabPages.Remove(this.MSAccess);
            this.tabDatabase.TabPages.Remove(this.MSExcel);
            this.lblTableOrQuery.Visible = false;
            this.cmbTableOrQuery.Visible = false;
            this.btnLoadTables.Visible = false;
            this.Name = "frmSSDatabase";
            this.Text = "Sql Server Database";
        }
    }
}
