/*
 * Edits an element table's hierarchy levels, its shown columns and whether the panes are split.
 * The edits are kept in local copies and written to Selat only when OK finds a difference. Selat
 * must be set before the form loads: Load clears IChanged, copies the current levels into ISrt and
 * ticks the columns now shown. ISrt and IAtr hold attribute numbers that match lbSrt and lbAtr row
 * for row. LoadLists rebuilds both boxes from them after every add, remove or move.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ET
{
	/// <summary>
	/// Orders the titles of an element table: the attributes that make the hierarchy levels, in
	/// order (the last one orders the leaves), the columns shown, and whether hierarchy nodes and
	/// leaves take separate panes. ICancel is 1 unless OK was clicked; Selat.IChanged 1 when
	/// anything changed.
	/// </summary>
	public partial class frmTitOrderF : Form
	{
		public clsETEleTab Selat;
		public int ICancel = 1;
		List<int> ISrt = new List<int>();   // the attributes of lbSrt
		List<int> IAtr = new List<int>();   // the attributes of lbAtr

		public frmTitOrderF()
		{
			InitializeComponent();
		}

		private void frmTitOrderF_Load(object sender, EventArgs e)
		{
			Text = Selat.Desc + " Order";
			Selat.IChanged = 0;
			for (int l = 1; l <= Selat.NAtrSrt; l++) ISrt.Add(Selat.get_IAtrSrtP(l));
			// NAtFlds + 1 columns are offered, and item a - 1 stands for column a. The search
			// starts at index 1 of IAtrDsp, so a result above 0 means the column is in the shown
			// list.
			for (int a = 1; a <= Selat.NAtFlds + 1; a++)
				clbDsp.Items.Add(Selat.get_AtFldTit(a), Array.IndexOf(Selat.IAtrDsp, a, 1, Selat.NAtrDsp) > 0);
			chkSep.Checked = Selat.ISepNodesLeaves != 0;
			LoadLists(-1);
		}

		void LoadLists(int ISel)
		{
			lbAtr.Items.Clear();
			lbSrt.Items.Clear();
			IAtr.Clear();
			for (int a = 1; a <= Selat.NAtFlds; a++)
			{
				// Attributes that are already levels, or that are display-only, are left out, so
				// no attribute can be added twice.
				if (Selat.mDspOnly[a] || ISrt.Contains(a)) continue;
				IAtr.Add(a);
				lbAtr.Items.Add(Selat.get_AtFldTit(a));
			}
			foreach (int a in ISrt) lbSrt.Items.Add(Selat.get_AtFldTit(a));
			// An argument of -1 leaves nothing selected.
			lbSrt.SelectedIndex = ISel;
		}

		private void cmdAdd_Click(object sender, EventArgs e)
		{
			if (lbAtr.SelectedIndex < 0) return;
			ISrt.Add(IAtr[lbAtr.SelectedIndex]);
			LoadLists(ISrt.Count - 1);
		}

		private void cmdRem_Click(object sender, EventArgs e)
		{
			if (lbSrt.SelectedIndex < 0) return;
			ISrt.RemoveAt(lbSrt.SelectedIndex);
			LoadLists(-1);
		}

		private void cmdUpDn_Click(object sender, EventArgs e)
		{
			int i = lbSrt.SelectedIndex, j = i + (sender == cmdUp ? -1 : 1);
			// Moving the first row up or the last row down does nothing.
			if (i < 0 || j < 0 || j >= ISrt.Count) return;
			int a = ISrt[i];
			ISrt[i] = ISrt[j];
			ISrt[j] = a;
			LoadLists(j);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (clbDsp.CheckedIndices.Count == 0)
			{
				MessageBox.Show("Please check at least one column to show.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			int NSrt = ISrt.Count, NDsp = 0, ISep = chkSep.Checked ? 1 : 0;
			// IAtrDsp is 1-based and has room for all NAtFlds + 1 columns.
			int[] IAtrSrt = new int[Selat.NAtFlds + 1], IAtrDsp = new int[Selat.NAtFlds + 2];
			for (int l = 1; l <= NSrt; l++) IAtrSrt[l] = ISrt[l - 1];
			// CheckedIndices come in ascending order, so the columns are kept in list order, and
			// item i becomes column i + 1.
			foreach (int i in clbDsp.CheckedIndices) IAtrDsp[++NDsp] = i + 1;
			// The two signatures are compared so that choosing the same settings again does not
			// count as a change.
			string strOld = Sig(Selat.NAtrSrt, Selat.IAtrSrt, Selat.NAtrDsp, Selat.IAtrDsp, Selat.ISepNodesLeaves);
			if (Sig(NSrt, IAtrSrt, NDsp, IAtrDsp, ISep) != strOld)
			{
				Selat.NAtrDsp = NDsp;
				Selat.IAtrDsp = IAtrDsp;
				Selat.ISepNodesLeaves = ISep;
				Selat.SetSort(ref NSrt, ref IAtrSrt);
				Selat.IHierOn = NSrt > 1 ? 1 : 0;
				Selat.IChanged = 1;
				// The hierarchy information is marked for saving only when a hierarchy file name
				// is held.
				Selat.bSaveHierInfo = Selat.strHierFile.Length > 0;
			}
			ICancel = 0;
			Close();
		}

		static string Sig(int NSrt, int[] ISrt, int NDsp, int[] IDsp, int ISep)
		{
			// It skips slot 0 of both arrays. For example, levels 3,1, columns 1,2,5 and a split
			// give "3,1|1,2,5|1".
			return string.Join(",", new ArraySegment<int>(ISrt, 1, NSrt)) + "|" + string.Join(",", new ArraySegment<int>(IDsp, 1, NDsp)) + "|" + ISep;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
