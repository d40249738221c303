using System.Collections;
using System.Runtime.CompilerServices;

namespace MDA
{
    /// <summary>The element tables of an MDA database, one per dimension, 1-based.</summary>
    public class clsEleTabs
    {
        ArrayList mTabs = new ArrayList();
        public bool bFlagCalcsEntered;   // calculations were changed while elements were being selected

        [IndexerName("Tab")]
        public clsEleTab this[int IDim] { get { return (clsEleTab)mTabs[IDim - 1]; } }
        public clsEleTab get_Item(int IDim) { return this[IDim]; }
        public int Count { get { return mTabs.Count; } }
        public void Add(clsEleTab ET) { mTabs.Add(ET); }
        public void Clear() { mTabs.Clear(); }
    }
}
