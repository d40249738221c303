namespace MDAccess
{
    /// <summary>The point of a diagonal label (MLablDiagonal) placed at the given position.</summary>
    public enum LabelPoint
    {
        TopMiddle,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomMiddle,
        BottomRight
    }
}
