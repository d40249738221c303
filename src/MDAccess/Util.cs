/*
 * Matches column names case-insensitively after GSubs.RemoveBraket, and finds a DataTable column's
 * index with that comparison.
 */
using MDGenSubs;
using System.Data;

namespace MDAccess
{
    internal class Util
    {
        public static bool CompareColumnNames(string S1, string S2)
        {
            if(GSubs.RemoveBraket(S1.ToLower()) == GSubs.RemoveBraket(S2.ToLower())) 
             {  return true; }
            return false;
        }
        public static int GetColumnIndex(string strColName, DataTable DT)
        {
            strColName = GSubs.RemoveBraket(strColName).ToLower();
            // The name none maps to index 0, the same index as a real first column, and no match
            // returns -1.
            if (strColName == "none")  { return 0; }
            for (int i = 0; i <= DT.Columns.Count - 1; ++i)
            {
                if(CompareColumnNames(DT.Columns[i].ColumnName, strColName))
                 { return i; }
            }
            return -1;
        }
    }
}
