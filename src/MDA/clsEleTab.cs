using System;
using System.Collections;
using Microsoft.VisualBasic;

namespace MDA
{
    /// <summary>
    /// The element table of one dimension of an MDA database. Positions are 1-based: the stored
    /// elements 1..NElmt in database order, then the calculated elements NElmt+1..NElmtA, one for
    /// each entry of Calcs (a 1-based Collection of clsCalculation). The selection: Nse selected
    /// elements, Ise(1..Nse) their positions in the order shown, IseF(position) 1 where selected.
    /// An element ID (as held in calculation lists) is a stored element's position, or minus the
    /// CalcID of a calculated element.
    /// </summary>
    public class clsEleTab
    {
        public ArrayList Etits = new ArrayList();    // titles of the stored elements
        public ArrayList AtVals = new ArrayList();   // string[] of attribute values of each stored element
        public Collection Calcs = new Collection();
        public int IImageFld;                        // attribute field holding the image location, 0 if none
        int mNse;
        int[] mIse = new int[1];
        int[] mIseF = new int[1];

        public int NElmt { get { return Etits.Count; } }
        public int NElmtNonCalc { get { return Etits.Count; } }
        public int NElmtA { get { return Etits.Count + Calcs.Count; } }

        public int Nse
        {
            get { return mNse; }
            set { mNse = Math.Max(value, 0); Grow(ref mIse, mNse); }
        }

        public int Ise(int I) { return I > 0 && I <= mNse ? mIse[I] : 0; }
        public void IseSet(int I, int IEle) { if (I > 0) { Grow(ref mIse, I); mIse[I] = IEle; } }
        public int IseF(int IEle) { return IEle > 0 && IEle < mIseF.Length ? mIseF[IEle] : 0; }
        public void IseFSet(int IEle, int ISet) { if (IEle > 0) { Grow(ref mIseF, IEle); mIseF[IEle] = ISet; } }

        static void Grow(ref int[] A, int I)
        {
            if (I >= A.Length) Array.Resize(ref A, Math.Max(I + 1, A.Length * 2));
        }

        public string Etit(int IEle)
        {
            if (IEle > 0 && IEle <= NElmt) return (string)Etits[IEle - 1];
            if (IEle > NElmt && IEle <= NElmtA) return ((clsCalculation)Calcs[IEle - NElmt]).Etit;
            return "";
        }

        /// <summary>Attribute IFld (1-based) of element IEle; "" for a calculated element.</summary>
        public string GetAtVal(ref int IEle, ref int IFld)
        {
            if (IEle < 1 || IEle > NElmt) return "";
            string[] A = (string[])AtVals[IEle - 1];
            return IFld > 0 && IFld <= A.Length ? A[IFld - 1] : "";
        }

        /// <summary>The title followed by the element's attribute values (not its image location).</summary>
        public string Display(int IEle)
        {
            string s = "";
            if (IEle > 0 && IEle <= NElmt)
            {
                string[] A = (string[])AtVals[IEle - 1];
                for (int i = 0; i < A.Length; i++)
                    if (i + 1 != IImageFld && A[i].Length > 0) s += (s.Length > 0 ? ", " : "") + A[i];
            }
            return s.Length > 0 ? Etit(IEle) + " (" + s + ")" : Etit(IEle);
        }

        public int EleID(int IEle)
        {
            return IEle > NElmt ? -((clsCalculation)Calcs[IEle - NElmt]).CalcID : IEle;
        }

        /// <summary>The position of the element with ID IEleID, 0 if there is none.</summary>
        public int FindCalcIDPos(int IEleID)
        {
            if (IEleID > 0) return IEleID <= NElmt ? IEleID : 0;
            for (int i = 1; i <= Calcs.Count; i++)
                if (((clsCalculation)Calcs[i]).CalcID == -IEleID) return NElmt + i;
            return 0;
        }

        /// <summary>Selects element IEle at selection position IPos; later selections move down one.</summary>
        public void AddSel(int IEle, int IPos)
        {
            IPos = Math.Max(1, Math.Min(IPos, mNse + 1));
            Nse = mNse + 1;
            for (int i = mNse; i > IPos; i--) mIse[i] = mIse[i - 1];
            mIse[IPos] = IEle;
            IseFSet(IEle, 1);
        }

        /// <summary>Removes the selection at position IPos.</summary>
        public void RemSel(int IPos)
        {
            if (IPos < 1 || IPos > mNse) return;
            IseFSet(mIse[IPos], 0);
            for (int i = IPos; i < mNse; i++) mIse[i] = mIse[i + 1];
            mNse--;
        }

        public void SelectAll()
        {
            SetZeroSel();
            for (int i = 1; i <= NElmtA; i++) AddSel(i, i);
        }

        public void SetZeroSel()
        {
            mIseF = new int[NElmtA + 1];
            mNse = 0;
        }

        /// <summary>Drops calculation ICalc (1-based); the selection follows the positions that move.</summary>
        public void RemoveCalc(int ICalc)
        {
            int IPos = NElmt + ICalc;
            for (int i = mNse; i >= 1; i--) if (mIse[i] == IPos) RemSel(i);
            Calcs.Remove(ICalc);
            for (int i = 1; i <= mNse; i++) if (mIse[i] > IPos) mIse[i]--;
            mIseF = new int[NElmtA + 1];
            for (int i = 1; i <= mNse; i++) mIseF[mIse[i]] = 1;
        }
    }
}
