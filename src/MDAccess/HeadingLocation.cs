namespace MDAccess
{
    /// <summary>
    /// Values of PlotSettings.IHeadingLocation, as set by the Heading Location menu items.
    /// </summary>
    public enum HeadingLocation
    {
        Center = 1, Left, Right, UserDefined
    }
}
