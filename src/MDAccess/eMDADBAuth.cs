namespace MDAccess
{
    /// <summary>
    /// SQL Server authentication, held in clsDBAccessInfo.IAuthType.
    /// </summary>
    public enum eMDADBAuth
    {
        eWindows = 1,
        eSqlServer = 2
    }
}
