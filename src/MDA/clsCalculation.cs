using System.Collections;

namespace MDA
{
    /// <summary>
    /// One calculated element of a dimension. Its values are worked out from the values of its
    /// component elements, held as element IDs in List, List2 and List3 (which lists a type uses:
    /// see CalcType).
    /// </summary>
    public class clsCalculation
    {
        public int CalcID;
        public string Etit = "";
        public CalcType IType = CalcType.Summation;
        public ArrayList List = new ArrayList();
        public ArrayList List2 = new ArrayList();
        public ArrayList List3 = new ArrayList();

        /// <summary>The component lists by number, 1 to 3, as they are stored.</summary>
        public ArrayList GetList(int IList)
        {
            return IList == 1 ? List : IList == 2 ? List2 : List3;
        }
    }
}
