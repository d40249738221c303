namespace MDAccess
{
    /// <summary>
    /// Lines of plot group titles on the X axis (PlotSettings.IXAxisLines).
    /// </summary>
    public enum XAxisType
    {
        Overlap = 0,        // best fit
        OneLine = 1,
        TwoLines = 2
    }
}
