namespace MDAccess
{
    /// <summary>The part of a plot under the mouse, which picks the items of the plot's context menu.</summary>
    public enum ContextMenuType
    {
        None,
        Location,
        InternalMargin,
        Frame,
        Heading,
        Legend,
        LegendPiece,
        PlotGroups,
        PlotGroupOne,
        PlotPiece,
        Scale,
        Scale2LegendMark,
        Scale2PGMark,
        StatLine,
        TabularUnder,
        Annotation,
        GridPlot
    }
}
