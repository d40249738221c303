/*
 * Tits is filled from MD on Load and is the only place edits live: the text box and grid show one
 * dimension at a time, and KeepDim copies them back before another dimension is shown or before
 * Write checks them. Only Write changes MD, through SetTitle for titles that differ. The caller
 * must set MD before showing the form, because the constructor sets only fMain and Load reads MD.
 */
namespace MDAccess
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using MDA;

	/// <summary>
	/// Edits the titles of the dimensions and elements (calculated ones too) of the open database
	/// MD. The titles are kept per dimension while the user moves between dimensions; Write
	/// checks that none is blank or repeated within its dimension and writes the changed ones.
	/// </summary>
	public class frmChangeDimElementTitles : Form
	{
		public frmMain fMain;
		public clsMDA MD;
		public string Helpfile = "";
		string[][] Tits;        // [dimension][0: the dimension's title, 1..: its elements' titles]
		/// <summary>
		/// 1-based number of the dimension now in the grid; it stays 0 until the first one is
		/// shown, which tells KeepDim there is nothing to keep.
		/// </summary>
		int IDimShown;

		private Label lblDimension;
		private ComboBox cmbDimension;
		private Label lblDimTit;
		private TextBox txtDimTit;
		private DataGridView dgvTitles;
		private DataGridViewTextBoxColumn colEtit;
		private Button btnOK;
		private Button btnCancel;
		private Button btnHelp;

		public frmChangeDimElementTitles(frmMain fMainI)
		{
			InitializeComponent();
			fMain = fMainI;
		}

		private void frmChangeDimElementTitles_Load(object sender, EventArgs e)
		{
			Tits = new string[MD.NDim + 1][];
			for (int d = 1; d <= MD.NDim; d++)
			{
				Tits[d] = new string[MD.get_NElmtA(d) + 1];
				Tits[d][0] = MD.DimTit[d];
				for (int i = 1; i < Tits[d].Length; i++) Tits[d][i] = MD.Etit(i, d);
				cmbDimension.Items.Add(MD.DimTit[d]);
			}
			// Raises SelectedIndexChanged, which shows dimension 1.
			cmbDimension.SelectedIndex = 0;
		}

		private void cmbDimension_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Must run before IDimShown changes, so the edits in the controls are stored under the
			// dimension they belong to.
			KeepDim();
			IDimShown = cmbDimension.SelectedIndex + 1;
			txtDimTit.Text = Tits[IDimShown][0];
			dgvTitles.Rows.Clear();
			for (int i = 1; i < Tits[IDimShown].Length; i++)
				dgvTitles.Rows[dgvTitles.Rows.Add(Tits[IDimShown][i])].HeaderCell.Value = i.ToString();
		}

		void KeepDim()
		{
			if (IDimShown == 0) return;
			// Commits a cell still being edited so its text is in Value; an emptied cell reads as
			// "" and fails the blank check in Write.
			dgvTitles.EndEdit();
			Tits[IDimShown][0] = txtDimTit.Text.Trim();
			for (int i = 1; i < Tits[IDimShown].Length; i++)
				Tits[IDimShown][i] = Convert.ToString(dgvTitles.Rows[i - 1].Cells[0].Value).Trim();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			KeepDim();
			for (int d = 1; d <= MD.NDim; d++)
				for (int i = 0; i < Tits[d].Length; i++)
				{
					string s = Tits[d][i].Length == 0 ? (i == 0 ? "A Dimension Title" : "An Element Title") + " is blank." : "";
					// j starts at 1 and stops below i, so only element titles are compared, each
					// with those before it, ignoring case: "North", "south", "NORTH" reports
					// positions 1 and 3.
					for (int j = 1; j < i && s.Length == 0; j++)
						if (string.Equals(Tits[d][i], Tits[d][j], StringComparison.OrdinalIgnoreCase))
							s = "Element Titles must be unique.\n\n '" + Tits[d][i] + "'\n\nExists in positions " + j + " and " + i;
					if (s.Length == 0) continue;
					// The first problem stops the write before anything reaches MD; its dimension
					// is shown first so the grid holds the titles the message names.
					cmbDimension.SelectedIndex = d - 1;
					MessageBox.Show(s, "Dimension '" + MD.DimTit[d] + "'", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			for (int d = 1; d <= MD.NDim; d++)
				for (int i = 0; i < Tits[d].Length; i++)
					if (Tits[d][i] != (i == 0 ? MD.DimTit[d] : MD.Etit(i, d)))
						MD.SetTitle(i, d, Tits[d][i]);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, Helpfile, HelpNavigator.KeywordIndex, "Edit Dimension and Element Titles");
		}

		private void InitializeComponent()
		{
			lblDimension = new Label();
			cmbDimension = new ComboBox();
			lblDimTit = new Label();
			txtDimTit = new TextBox();
			dgvTitles = new DataGridView();
			colEtit = new DataGridViewTextBoxColumn();
			btnOK = new Button();
			btnCancel = new Button();
			btnHelp = new Button();
			((System.ComponentModel.ISupportInitialize)dgvTitles).BeginInit();
			SuspendLayout();
			lblDimension.Location = new Point(12, 15);
			lblDimension.Size = new Size(110, 16);
			lblDimension.Text = "Dimension:";
			cmbDimension.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbDimension.Location = new Point(128, 12);
			cmbDimension.Name = "cmbDimension";
			cmbDimension.Size = new Size(260, 21);
			cmbDimension.TabIndex = 0;
			cmbDimension.SelectedIndexChanged += new EventHandler(cmbDimension_SelectedIndexChanged);
			lblDimTit.Location = new Point(12, 44);
			lblDimTit.Size = new Size(110, 16);
			lblDimTit.Text = "Dimension Title:";
			txtDimTit.Location = new Point(128, 41);
			txtDimTit.Name = "txtDimTit";
			txtDimTit.Size = new Size(260, 20);
			txtDimTit.TabIndex = 1;
			dgvTitles.AllowUserToAddRows = false;
			dgvTitles.AllowUserToDeleteRows = false;
			dgvTitles.Columns.Add(colEtit);
			dgvTitles.Location = new Point(12, 72);
			dgvTitles.Name = "dgvTitles";
			dgvTitles.RowHeadersWidth = 50;
			dgvTitles.Size = new Size(376, 300);
			dgvTitles.TabIndex = 2;
			colEtit.HeaderText = "Element Title";
			colEtit.Width = 300;
			btnOK.Location = new Point(12, 385);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(120, 23);
			btnOK.TabIndex = 3;
			btnOK.Text = "&Write Titles";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(220, 385);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 4;
			btnCancel.Text = "&Cancel";
			btnHelp.Location = new Point(313, 385);
			btnHelp.Name = "btnHelp";
			btnHelp.Size = new Size(75, 23);
			btnHelp.TabIndex = 5;
			btnHelp.Text = "&Help";
			btnHelp.Click += new EventHandler(btnHelp_Click);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new Size(400, 420);
			Controls.Add(lblDimension);
			Controls.Add(cmbDimension);
			Controls.Add(lblDimTit);
			Controls.Add(txtDimTit);
			Controls.Add(dgvTitles);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			Controls.Add(btnHelp);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmChangeDimElementTitles";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Edit Dimension and Element Titles";
			Load += new EventHandler(frmChangeDimElementTitles_Load);
			((System.ComponentModel.ISupportInitialize)dgvTitles).EndInit();
			ResumeLayout(false);
		}
	}
}
