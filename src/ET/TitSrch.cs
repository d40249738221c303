/*
 * Filters a clsETEleTab's elements by whether their displayed title begins with or contains the
 * typed text, and writes the matches back as the table's available list. Setup must run before the
 * form is shown: it stores the table, sets IModalCancel to 1 and centres the form on the parent.
 * Only a search that finds something resets IModalCancel to 0, so closing the form any other way
 * leaves it at 1.
 */
using System;
using System.Windows.Forms;

namespace ET
{
	/// <summary>
	/// Searches the element titles; the elements found become the available list of the table.
	/// </summary>
	public partial class TitSrch : Form
	{
		clsETEleTab Selat;

		public TitSrch()
		{
			InitializeComponent();
		}

		public void Setup(ref clsETEleTab SelatI, ref Form fParent)
		{
			Selat = SelatI;
			Selat.IModalCancel = 1;
			Text = "Search " + Selat.Desc + " Titles";
			// The subset option is offered only when fewer elements are available than exist, so
			// that a subset is really in use.
			chkAvl.Enabled = Selat.NAvl < Selat.NElmt;
			StartPosition = FormStartPosition.Manual;
			Left = fParent.Left + (fParent.Width - Width) / 2;
			Top = fParent.Top + (fParent.Height - Height) / 2;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			StringComparison Cmp = chkCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			bool bAvl = chkAvl.Enabled && chkAvl.Checked;
			int N = bAvl ? Selat.NAvl : Selat.NElmt;
			// IFound is 1-based and slot 0 is unused, so it has room for N matches.
			int[] IFound = new int[N + 1];
			int NFound = 0;
			for (int i = 1; i <= N; i++)
			{
				// For a subset search, position i is mapped to its element number through the
				// indexer; otherwise the position is the element number.
				int IEle = bAvl ? Selat[i] : i;
				int p = Selat.Display(ref IEle).IndexOf(txtSrch.Text, Cmp);
				if (rbBegin.Checked ? p == 0 : p >= 0) IFound[++NFound] = IEle;
			}
			if (NFound == 0)
			{
				MessageBox.Show("No " + Selat.Desc + " titles found.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// The list is rewritten only after the scan, so the loop above read the old subset
			// throughout.
			for (int i = 1; i <= NFound; i++) Selat[i] = IFound[i];
			Selat.NAvl = NFound;
			// IFullTable becomes 1 only when every element matched, for example 40 found of 40.
			Selat.IFullTable = NFound == Selat.NElmt ? 1 : 0;
			Selat.IModalCancel = 0;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
