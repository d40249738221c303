namespace MDAccess
{
    /// <summary>MLabl anchors on the middle of the text: the point is at its right, left or centre.</summary>
    public enum MidPosCode
    {
        Right = 4,
        Left = 5,
        Center = 6
    }
}
