/*
 * Proposes a use for each column of the builder's data table and lets the user change it in the
 * grid, one row per column; the Attribute-of combo lists a blank and every column name.
 * WriteDatabase turns the rows back into use codes and attribute-column indices, checks them, gets
 * the target through GetDBI, then hands both arrays to the builder. Grid row c stays tied to data
 * column c, because the grid allows no rows to be added or deleted.
 */
namespace MDA_Creator
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using MDA;

	/// <summary>
	/// Chooses the use of each column of the builder's data table (dimension, time dimension,
	/// data value, attribute of a dimension column, or not used) and the new MDA database, then
	/// has the builder write it. Text columns start as dimensions, number columns as data values.
	/// </summary>
	public class frmBuildMDA : frmMDADatabase
	{
		clsMDABuilder MB;
		private Label lblColumns;
		private DataGridView dgvColumns;
		private DataGridViewTextBoxColumn colColumn;
		private DataGridViewComboBoxColumn colUse;
		private DataGridViewComboBoxColumn colAtrOf;

		public frmBuildMDA(clsMDABuilder MBI)
		{
			InitializeComponent();
			MB = MBI;
			tabDatabase.TabPages.Remove(MSExcel);
			strHelpKey = "MDA Database Build from External Data";
			colUse.Items.AddRange(clsMDABuilder.strUses);
			colAtrOf.Items.Add("");
			int NDims = 0;
			// Date, text and Boolean columns are proposed as dimensions (dates as time dimensions)
			// until MaxDim-1 are taken; later ones stay unused. Primitive numeric and decimal
			// columns become values, anything else unused. Example: with MaxDim 10, only the first
			// 9 such columns are proposed.
			foreach (DataColumn c in MB.DataTbl.Columns)
			{
				colAtrOf.Items.Add(c.ColumnName);
				int IUse = clsMDABuilder.UseNone;
				if (c.DataType == typeof(DateTime) || c.DataType == typeof(string) || c.DataType == typeof(bool))
				{
					if (NDims < clsMDA.MaxDim - 1) IUse = c.DataType == typeof(DateTime) ? clsMDABuilder.UseTimeDim : clsMDABuilder.UseDim;
					NDims += IUse == clsMDABuilder.UseNone ? 0 : 1;
				}
				else if (c.DataType.IsPrimitive || c.DataType == typeof(decimal))
				{
					IUse = clsMDABuilder.UseValue;
				}
				dgvColumns.Rows.Add(c.ColumnName, clsMDABuilder.strUses[IUse], "");
			}
		}

		protected override bool WriteDatabase()
		{
			int N = MB.DataTbl.Columns.Count, NDims = 0, NVals = 0;
			int[] IUse = new int[N], IAtrOf = new int[N];
			for (int c = 0; c < N; c++)
			{
				DataGridViewRow r = dgvColumns.Rows[c];
				// Text not found in strUses gives -1, which Max turns into 0, the first use in the
				// list.
				IUse[c] = Math.Max(0, Array.IndexOf(clsMDABuilder.strUses, Convert.ToString(r.Cells[1].Value)));
				// A blank or unknown "Attribute of" cell gives -1, which the attribute check below
				// rejects.
				IAtrOf[c] = MB.DataTbl.Columns.IndexOf(Convert.ToString(r.Cells[2].Value));
				if (IUse[c] == clsMDABuilder.UseDim || IUse[c] == clsMDABuilder.UseTimeDim) NDims++;
				if (IUse[c] == clsMDABuilder.UseValue) NVals++;
			}
			// Only the first failing check is reported, in this order: no dimension, no value, too
			// many dimensions.
			string s = NDims == 0 ? "Select at least one Column to be a Dimension." : NVals == 0 ? "Select at least one Column to be a Data Value." : NDims >= clsMDA.MaxDim ? "Select at most " + (clsMDA.MaxDim - 1) + " Columns to be Dimensions." : "";
			// Stops at the first error. An attribute column must point at a column that is itself
			// a dimension or time dimension; && binds tighter than ||.
			for (int c = 0; c < N && s.Length == 0; c++)
				if (IUse[c] == clsMDABuilder.UseAttribute && (IAtrOf[c] < 0 || IUse[IAtrOf[c]] != clsMDABuilder.UseDim && IUse[IAtrOf[c]] != clsMDABuilder.UseTimeDim))
					s = "Attribute Column '" + MB.DataTbl.Columns[c].ColumnName + "' must be an Attribute of a Dimension Column.";
			if (s.Length > 0)
			{
				MessageBox.Show(s, "Column Use", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			// The target database is asked for only once the column uses pass.
			if (!GetDBI())
				return false;
			try
			{
				// The finally block resets the cursor whether Build returns or throws. An
				// exception becomes a message and false, so the form stays open.
				Cursor.Current = Cursors.WaitCursor;
				MB.Build(DBI, IUse, IAtrOf);
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show("The MDA Database was not written:\n\n" + e.Message, "MDA Database Build Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void InitializeComponent()
		{
			lblColumns = new Label();
			dgvColumns = new DataGridView();
			colColumn = new DataGridViewTextBoxColumn();
			colUse = new DataGridViewComboBoxColumn();
			colAtrOf = new DataGridViewComboBoxColumn();
			((System.ComponentModel.ISupportInitialize)dgvColumns).BeginInit();
			SuspendLayout();
			lblColumns.Location = new Point(12, 118);
			lblColumns.Name = "lblColumns";
			lblColumns.Size = new Size(544, 16);
			lblColumns.Text = "Columns to be Dimensions, Columns to be Data Values, and Columns to be Attributes (if any):";
			dgvColumns.AllowUserToAddRows = false;
			dgvColumns.AllowUserToDeleteRows = false;
			dgvColumns.Columns.AddRange(new DataGridViewColumn[] { colColumn, colUse, colAtrOf });
			dgvColumns.EditMode = DataGridViewEditMode.EditOnEnter;
			dgvColumns.Location = new Point(12, 137);
			dgvColumns.Name = "dgvColumns";
			dgvColumns.RowHeadersVisible = false;
			dgvColumns.Size = new Size(544, 250);
			dgvColumns.TabIndex = 1;
			colColumn.HeaderText = "Column";
			colColumn.ReadOnly = true;
			colColumn.Width = 200;
			colUse.HeaderText = "Use";
			colUse.Width = 130;
			colAtrOf.HeaderText = "Attribute of Dimension";
			colAtrOf.Width = 190;
			btnWrite.Location = new Point(96, 405);
			btnCancel.Location = new Point(304, 405);
			btnHelp.Location = new Point(397, 405);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(568, 440);
			Controls.Add(lblColumns);
			Controls.Add(dgvColumns);
			Name = "frmBuildMDA";
			Text = "MDA Database Build from External Data";
			((System.ComponentModel.ISupportInitialize)dgvColumns).EndInit();
			ResumeLayout(false);
		}
	}
}
