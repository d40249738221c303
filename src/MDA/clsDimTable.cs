namespace MDA
{
    /// <summary>
    /// One dimension as stored in an MDA database: its title and type, the table of its elements
    /// (MDA_Dim1, MDA_Dim2, ...) and that table's attribute fields.
    /// </summary>
    public class clsDimTable
    {
        public string DimTit = "";
        public int DimType;                    // clsDatabase.DimTypeMeasure, DimTypeTime or 0
        public string TableName = "";
        public string[] AtFldTit = new string[0];
        public int Image_LocationFieldPos;     // 1-based attribute field of the image location, 0 if none
        public int NElmt;                      // stored elements
    }
}
