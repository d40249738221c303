/*
 * Reads the grid rows into 1-based title lists and checks them, and only then asks GetDBI for the
 * target, so invalid entries never reach a database. The database is created with no attribute
 * fields and no time dimension, and the elements are added in the order typed. DBI is copied into
 * NewDBI only when all of that succeeds.
 */
namespace MDAccess
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using MDA;
	using MDA_Creator;
	using MDGenSubs;

	/// <summary>
	/// A new MDA database from the keyboard: the database, then the title of each dimension and
	/// its element titles (separated by ';'), one of the dimensions perhaps the measures. Writes
	/// the database with its elements; NewDBI names it, for the data values to be entered in the
	/// grid plot (frmMain.NewMDAEnterDataForm).
	/// </summary>
	public class frmCreateMDAScratch : frmMDADatabase
	{
		/// <summary>
		/// Filled by DBI.CopyTo only after a successful write.
		/// </summary>
		public clsDBAccessInfo NewDBI = new clsDBAccessInfo();
		private Label lblDims;
		private DataGridView dgvDims;
		private DataGridViewTextBoxColumn colDimTit;
		private DataGridViewTextBoxColumn colEtits;
		private DataGridViewCheckBoxColumn colMeasure;

		public frmCreateMDAScratch()
		{
			InitializeComponent();
			tabDatabase.TabPages.Remove(MSExcel);
			strHelpKey = "MDA Database Create from Scratch";
			// The grid allows no added or deleted rows, so these MaxDim rows cap the number of
			// dimensions.
			for (int d = 1; d <= clsMDA.MaxDim; d++)
				dgvDims.Rows.Add("", "", false);
		}

		protected override bool WriteDatabase()
		{
			// The placeholders at index 0 make index d dimension d, the numbering used with
			// DbCreate and DbAddElement.
			List<string> DimTit = new List<string> { "" };
			List<string[]> Etits = new List<string[]> { null };
			int IMeasDim = 0;
			// Holds the first problem found; later checks test that it is still empty, so the
			// message names only that one.
			string s = "";
			foreach (DataGridViewRow r in dgvDims.Rows)
			{
				string strDim = Convert.ToString(r.Cells[0].Value).Trim();
				List<string> E = new List<string>();
				foreach (string t in Convert.ToString(r.Cells[1].Value).Split(';'))
				{
					if (t.Trim().Length == 0) continue;
					if (E.FindIndex(x => string.Equals(x, t.Trim(), StringComparison.OrdinalIgnoreCase)) >= 0 && s.Length == 0)
						s = "Element Title '" + t.Trim() + "' is entered twice in Dimension '" + strDim + "'.";
					E.Add(t.Trim());
				}
				// Fully blank rows are skipped, so rows 1 and 3 filled give dimensions 1 and 2,
				// though messages still name the grid row.
				if (strDim.Length == 0 && E.Count == 0) continue;
				if (s.Length == 0 && (strDim.Length == 0 || E.Count == 0))
					s = strDim.Length == 0 ? "Dimension " + (r.Index + 1) + " has Element Titles but no Title." : "Dimension '" + strDim + "' has no Element Titles.";
				// true.Equals is false for an unset cell; only the first ticked kept row counts,
				// and DimTit.Count is the number that row is about to get.
				if (true.Equals(r.Cells[2].Value) && IMeasDim == 0)
					IMeasDim = DimTit.Count;
				DimTit.Add(strDim);
				Etits.Add(E.ToArray());
			}
			if (s.Length == 0 && DimTit.Count == 1)
				s = "No Dimensions have been entered.";
			if (s.Length > 0)
			{
				MessageBox.Show(s, "Dimension and Element Titles", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			if (!GetDBI())
				return false;
			clsDatabase DB = new clsDatabase(DBI);
			try
			{
				DB.DbCreate(DimTit.ToArray(), null, IMeasDim, 0);
				for (int d = 1; d < DimTit.Count; d++)
					foreach (string t in Etits[d])
						DB.DbAddElement(d, t);
			}
			catch (Exception e)
			{
				MessageBox.Show("The MDA Database was not written:\n\n" + e.Message, "MDA Database Create Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally
			{
				DB.DbClose();
			}
			DBI.CopyTo(NewDBI);
			return true;
		}

		private void InitializeComponent()
		{
			lblDims = new Label();
			dgvDims = new DataGridView();
			colDimTit = new DataGridViewTextBoxColumn();
			colEtits = new DataGridViewTextBoxColumn();
			colMeasure = new DataGridViewCheckBoxColumn();
			((System.ComponentModel.ISupportInitialize)dgvDims).BeginInit();
			SuspendLayout();
			lblDims.Location = new Point(12, 118);
			lblDims.Name = "lblDims";
			lblDims.Size = new Size(544, 16);
			lblDims.Text = "Dimension Titles and their Element Titles (Element Titles separated by ';'):";
			dgvDims.AllowUserToAddRows = false;
			dgvDims.AllowUserToDeleteRows = false;
			dgvDims.Columns.AddRange(new DataGridViewColumn[] { colDimTit, colEtits, colMeasure });
			dgvDims.Location = new Point(12, 137);
			dgvDims.Name = "dgvDims";
			dgvDims.Size = new Size(544, 200);
			dgvDims.TabIndex = 1;
			colDimTit.HeaderText = "Dimension Title";
			colDimTit.Width = 130;
			colEtits.HeaderText = "Element Titles";
			colEtits.Width = 300;
			colMeasure.HeaderText = "Measures";
			colMeasure.Width = 65;
			btnWrite.Location = new Point(96, 355);
			btnCancel.Location = new Point(304, 355);
			btnHelp.Location = new Point(397, 355);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(568, 390);
			Controls.Add(lblDims);
			Controls.Add(dgvDims);
			Name = "frmCreateMDAScratch";
			Text = "Create New MDA Database from Scratch";
			((System.ComponentModel.ISupportInitialize)dgvDims).EndInit();
			ResumeLayout(false);
		}
	}
}
