namespace MDAccess
{
    /// <summary>
    /// Kind of data source, held in clsDBAccessInfo.IDatabaseType (the same codes as DBAccessType).
    /// </summary>
    public enum eMDADBServer
    {
        eAccess = MDGenSubs.DBAccessType.Microsoft_Access,
        eSqlServer = MDGenSubs.DBAccessType.SQL_Server,
        eExcel = MDGenSubs.DBAccessType.Excel
    }
}
