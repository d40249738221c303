/*
 * Builds a new database from the plot CP. It is created with the source dimension titles,
 * attribute field titles and measure and time dimension numbers. Each dimension's selected
 * elements are added, then every combination of selections is read from MD and the non-zero values
 * are written. WriteDatabase shows a message and returns false when no target is given, when the
 * target is the open database, or when writing fails.
 */
namespace MDAccess
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using MDA;
	using MDA_Creator;

	/// <summary>
	/// A new MDA database from the current plot's selections: each dimension keeps only its
	/// selected elements, in the order of the selection (a calculated element becomes a stored
	/// one holding its results), with their attributes and data values.
	/// </summary>
	public class frmCreateMDAFromSelections : frmMDADatabase
	{
		public frmMain fMain;
		private Label lblSelections;
		private ListBox lbSelections;

		public frmCreateMDAFromSelections(frmMain fMainI)
		{
			InitializeComponent();
			fMain = fMainI;
			tabDatabase.TabPages.Remove(MSExcel);
			strHelpKey = "MDA Database Create from Current";
			for (int d = 1; d <= fMain.CP.NDim(); d++)
				lbSelections.Items.Add(fMain.MD.DimTit[d] + ": " + fMain.CP.Nse(d) + " of " + fMain.CP.NElmt(d) + " Elements selected");
		}

		protected override bool WriteDatabase()
		{
			BasePlot CP = fMain.CP;
			clsMDA MD = CP.MD;
			// GetDBI takes the target from the form; false ends the write before anything is
			// created.
			if (!GetDBI())
				return false;
			if (DBI.IsSame(MD.DBI))
			{
				MessageBox.Show("The new MDA Database must not be the current Database.", "Database is Open", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			int NDim = CP.NDim();
			string[] DimTit = new string[NDim + 1];
			string[][] AtFldTit = new string[NDim + 1][];
			for (int d = 1; d <= NDim; d++)
			{
				DimTit[d] = fMain.MD.DimTit[d];
				AtFldTit[d] = MD.IsMDA ? MD.DB.DimTables[d].AtFldTit : null;
			}
			clsDatabase DBN = new clsDatabase(DBI);
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				DBN.DbCreate(DimTit, AtFldTit, MD.IMeasDim, MD.ITimeDim);
				for (int d = 1; d <= NDim; d++)
					for (int i = 1; i <= CP.Nse(d); i++)
					{
						int IEle = CP.Ise(i, d);
						// Attribute values are passed only for elements numbered within the
						// element table; higher numbers get none.
						bool bAt = MD.IsMDA && IEle <= MD.EleTabs[d].NElmt;
						DBN.DbAddElement(d, CP.Etit(IEle, d), bAt ? (string[])MD.EleTabs[d].AtVals[IEle - 1] : null);
					}
				// Every combination of the selections, the first dimension counting fastest.
				int[] I = new int[NDim + 1], IEP = new int[clsMDA.MaxDim + 1];
				for (int d = 1; d <= NDim; d++) I[d] = 1;
				while (I[NDim] <= CP.Nse(NDim))
				{
					for (int d = 1; d <= NDim; d++) IEP[d] = CP.IseDBP(I[d], d);
					double v = 0;
					MD.DbReadByPos(ref IEP, ref v);
					if (v != 0) DBN.DbWriteValue(I, v);
					for (int d = 1; d <= NDim; d++)
					{
						if (++I[d] <= CP.Nse(d) || d == NDim) break;
						I[d] = 1;
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("The new MDA Database was not written:\n\n" + e.Message, "MDA Database Create Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally
			{
				// Runs on success and failure alike, closing the new database and restoring the
				// cursor.
				DBN.DbClose();
				Cursor.Current = Cursors.Default;
			}
			MessageBox.Show("The new MDA Database has been written:\n\n" + (DBI.IDatabaseType == MDGenSubs.DBAccessType.SQL_Server ? DBI.strServer + "\\" + DBI.strDatabase : DBI.strDbFile), "MDA Database Written", MessageBoxButtons.OK, MessageBoxIcon.Information);
			return true;
		}

		private void InitializeComponent()
		{
			lblSelections = new Label();
			lbSelections = new ListBox();
			SuspendLayout();
			lblSelections.Location = new Point(12, 118);
			lblSelections.Name = "lblSelections";
			lblSelections.Size = new Size(544, 16);
			lblSelections.Text = "The new Database holds the Elements selected in the current Plot:";
			lbSelections.Location = new Point(12, 137);
			lbSelections.Name = "lbSelections";
			lbSelections.Size = new Size(544, 100);
			lbSelections.TabIndex = 1;
			btnWrite.Location = new Point(96, 255);
			btnCancel.Location = new Point(304, 255);
			btnHelp.Location = new Point(397, 255);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(568, 290);
			Controls.Add(lblSelections);
			Controls.Add(lbSelections);
			Name = "frmCreateMDAFromSelections";
			Text = "Create New MDA Database from Current Selections";
			ResumeLayout(false);
		}
	}
}
