namespace MDAccess
{
    /// <summary>
    /// Plot type codes. The values are those of frmMain.PlotTypeTit, the plot type menu tags and
    /// the /Plot_Type= line of .Def files.
    /// </summary>
    public enum PlotTypeCode
    {
        Undefined = 0,
        VPB = 1,
        VSB = 2,
        HPB = 3,
        HSB = 4,
        Lines = 5,
        Layers = 6,
        Pies = 7,
        Grid = 8,
        VPBwLine = 9,
        VSBwLine = 10,
        NoPlot = 11,
        Scatter = 12,
        Bubble = 13,
        Tabular = 14,
        CET = 15
    }
}
