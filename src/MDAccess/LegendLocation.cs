namespace MDAccess
{
    /// <summary>
    /// Values of PlotSettings.ILegendLocation, as set by the Legend Location menu items.
    /// </summary>
    public enum LegendLocation
    {
        Top = 1, Bottom, Left, Right, TopLeft, TopRight, BottomLeft, BottomRight, UserDefined, Suppress, WithTabular
    }
}
