namespace MDAccess
{
    public class PlotStat1
    {
        /// <summary>
        /// Legend locations (PS.ILegendLocation) as the legend menu numbers them: 1 above, 2
        /// below, 3 left, 4 right, 5 upper left, 6 upper right, 7 lower left (above the
        /// tabular), 8 lower right, 11 with the tabular.
        /// </summary>
        public enum eLegendLocCode
        {
            Above = 1,
            Below = 2,
            Left = 3,
            CenterRight = 4,
            UpperLeft = 5,
            CenterLeft = 5,
            UpperRight = 6,
            UnderTabularLeftAligned = 7,
            CenterLeftLower = 7,
            LowerRight = 8,
            UnderTabular = 11
        }
    }
}
