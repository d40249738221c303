namespace MDAccess
{
    public class TabularCode
    {
        /// <summary>Tabular settings (PS.ITabular): off, or the tabular block under the plot.</summary>
        public enum eParameter
        {
            Off = 0,
            Tabular = 3
        }
    }
}
