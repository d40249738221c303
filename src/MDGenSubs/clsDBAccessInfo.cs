namespace MDGenSubs
{
    /// <summary>
    /// Database type codes held in clsDBAccessInfo.IDatabaseType.
    /// </summary>
    public static class DBAccessType
    {
        public const int Microsoft_Access = 1;
        public const int SQL_Server = 2;
        public const int Excel = 3;
    }

    /// <summary>
    /// Where a database is and how to reach it: an Access file, an Excel workbook or a SQL Server
    /// server and database, with the authentication for the server.
    /// </summary>
    public class clsDBAccessInfo
    {
        /// <summary>
        /// The same codes as DBAccessType, under the names some callers use.
        /// </summary>
        public static class DBTYPE
        {
            public const int MicrosoftAccess = DBAccessType.Microsoft_Access;
            public const int SqlServer = DBAccessType.SQL_Server;
            public const int Excel = DBAccessType.Excel;
        }

        public int IDatabaseType = DBAccessType.Microsoft_Access;
        public int IAuthType = 1;                 // 1-Windows authentication, 2-SQL Server login
        public string strDbFile = "";
        public string strExcelFile = "";
        public string strServer = "";
        public string strDatabase = "";
        public string strUsername = "";
        public string strPassword = "";
        public string strDefQuery = "";
        public string strChartItGuid = "";       // identity of the ChartIt data built from this source
        public bool bWriteUsernamePassword;
        public bool IsMDA = true;                 // false for a plain table or query (ChartIt data)

        public void CopyTo(clsDBAccessInfo DBI)
        {
            DBI.IDatabaseType = IDatabaseType;
            DBI.IAuthType = IAuthType;
            DBI.strDbFile = strDbFile;
            DBI.strExcelFile = strExcelFile;
            DBI.strServer = strServer;
            DBI.strDatabase = strDatabase;
            DBI.strUsername = strUsername;
            DBI.strPassword = strPassword;
            DBI.strDefQuery = strDefQuery;
            DBI.strChartItGuid = strChartItGuid;
            DBI.bWriteUsernamePassword = bWriteUsernamePassword;
            DBI.IsMDA = IsMDA;
        }

        /// <summary>
        /// True when both name the same database: the same file, or the same server and database.
        /// </summary>
        public bool IsSame(clsDBAccessInfo DBI)
        {
            if (DBI == null || DBI.IDatabaseType != IDatabaseType) return false;
            if (IDatabaseType == DBAccessType.SQL_Server)
                return string.Equals(DBI.strServer.Trim(), strServer.Trim(), System.StringComparison.OrdinalIgnoreCase)
                    && string.Equals(DBI.strDatabase.Trim(), strDatabase.Trim(), System.StringComparison.OrdinalIgnoreCase);
            return string.Equals(DBI.strDbFile.Trim(), strDbFile.Trim(), System.StringComparison.OrdinalIgnoreCase)
                && string.Equals(DBI.strExcelFile.Trim(), strExcelFile.Trim(), System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
