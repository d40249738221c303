using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ET
{
	/// <summary>
	/// Searches by attribute: picks an attribute and some of its values; the elements that have
	/// one of those values become the available list of the table.
	/// </summary>
	public partial class frmAttrbutF : Form
	{
		clsETEleTab Selat;
		int IRecCnt, IAvlRec = 1;

		public frmAttrbutF()
		{
			InitializeComponent();
		}

		public void Setup(ref clsETEleTab SelatI)
		{
			Selat = SelatI;
			Text = "Search " + Selat.Desc + " by Attribute";
			chkAvl.Enabled = Selat.NAvl < Selat.NElmt;
			for (int a = 1; a <= Selat.NAtFlds; a++) cboAtr.Items.Add(Selat.get_AtFldTit(a));
			if (cboAtr.Items.Count > 0) cboAtr.SelectedIndex = 0;
		}

		/// <summary>IRecCntO: the elements found, now first in the available list; IAvlRecO: 1 when cancelled.</summary>
		public void Retrn(ref int IRecCntO, ref clsETEleTab SelatO, ref int IAvlRecO)
		{
			IRecCntO = IRecCnt;
			SelatO = Selat;
			IAvlRecO = IAvlRec;
		}

		private void cboAtr_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The attribute's values in their order, each once.
			int IAtr = cboAtr.SelectedIndex + 1;
			int[] IEles = new int[Selat.NElmt];
			for (int i = 0; i < IEles.Length; i++) IEles[i] = i + 1;
			Array.Sort(IEles, (e1, e2) => Selat.CompAt(e1, e2, IAtr));
			lbVal.BeginUpdate();
			lbVal.Items.Clear();
			string strLast = null;
			for (int i = 0; i < IEles.Length; i++)
			{
				string s = Selat.GetAtDesc(ref IEles[i], ref IAtr);
				if (s != strLast) lbVal.Items.Add(s);
				strLast = s;
			}
			lbVal.EndUpdate();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			int IAtr = cboAtr.SelectedIndex + 1;
			HashSet<string> Vals = new HashSet<string>();
			foreach (object o in lbVal.SelectedItems) Vals.Add(o.ToString());
			bool bAvl = chkAvl.Enabled && chkAvl.Checked;
			int N = Vals.Count == 0 ? 0 : bAvl ? Selat.NAvl : Selat.NElmt;
			int[] IFound = new int[N + 1];
			IRecCnt = 0;
			for (int i = 1; i <= N; i++)
			{
				int IEle = bAvl ? Selat[i] : i;
				if (Vals.Contains(Selat.GetAtDesc(ref IEle, ref IAtr))) IFound[++IRecCnt] = IEle;
			}
			for (int i = 1; i <= IRecCnt; i++) Selat[i] = IFound[i];
			IAvlRec = 0;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
