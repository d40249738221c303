namespace MDAccess
{
    /// <summary>
    /// Values of PlotSettings.ITabular, as set by the Tabular menu items.
    /// </summary>
    public enum TabularPosition
    {
        Off = 0, Top, Middle, Bottom, TopDiagonal
    }
}
