namespace MDAccess
{
    /// <summary>Scale settings (PS.IScale) compared as plain numbers.</summary>
    public static class ScaleCode
    {
        /// <summary>Two scales, each series on its own (bi-scale).</summary>
        public const int SingleXY = 3;
    }
}
