namespace MDAccess
{
    /// <summary>
    /// Database type codes of a plot definition (.Def), held in clsDBAccessInfo.IDatabaseType as
    /// in DBAccessType. A SQL Server source is written under /SqlDatabase= and read back as CIS.
    /// </summary>
    public static class DatabaseType
    {
        public const int CIS = MDGenSubs.DBAccessType.SQL_Server;
        public const int Excel = MDGenSubs.DBAccessType.Excel;
    }
}
