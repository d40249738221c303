/*
 * Holds the field lists, selection values and grouping choices for one database chart selection,
 * and stamps each new instance with a sequence number from a shared static counter.
 */
using System.Collections;

namespace ChartItDB
{
    public class clsCIDBSelections
    {
        /// <summary>
        /// Shared by all instances and never reset here, so the first instance gets aID 1, the
        /// second 2, and so on.
        /// </summary>
        public static int aIDCnt;
        public int aID;
        public int NumFields = 0;
        public int NumSelectFields = 0;
        public int NumSumFields = 0;
        public bool bMultiSelectOn = false;
        public ArrayList alAllFlds = new ArrayList();
        public Hashtable AllFieldDataType = new Hashtable();
        public string strConnectionString = "";
        public string strTableOrView = "";
        /// <summary>
        /// Both arrays have 21 slots; the ArrayList slots start null and must be created before
        /// use.
        /// </summary>
        public bool[] bMultiSelectFld = new bool[21];
        public ArrayList[] MultiSelectFlds = new ArrayList[21];
        public ArrayList SelectionFlds = new ArrayList();
        public ArrayList SelectionFldVals = new ArrayList();
        public ArrayList SelMeasures = new ArrayList();
        public ArrayList SelColumnarFlds = new ArrayList();
        public string GridColumnarOrder;
        public ArrayList ColNames = new ArrayList();
        public string strPPs = "";
        public string strPGs = "";
        public string strRGs = "None";
        public string strCGs = "None";
        public string strPPages = "None";
        public string strPage = "";

        public clsCIDBSelections()
        {
            aIDCnt += 1;
            aID = aIDCnt;
        }
    }
}
