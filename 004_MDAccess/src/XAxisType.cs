namespace MDAccess
{
    /// <summary>Lines of plot group titles (PS.IXAxisLines): best fit, one line, two lines.</summary>
    public enum XAxisType
    {
        Overlap = 0,
        OneLine = 1,
        TwoLines = 2
    }
}
