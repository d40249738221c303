namespace MDAccess
{
    /// <summary>
    /// MLabl anchors for labels along a top or bottom edge: Center hangs the text centred
    /// below the point, Left stands it centred above the point, Bottom centres it on the point.
    /// </summary>
    public enum TopPosCode
    {
        Center = 2,
        Left = 3,
        Bottom = 6
    }
}
