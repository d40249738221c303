/*
 * Edits a working copy of the line type order, HoldLineTypeOrd, shown in a list box with one row
 * per plot piece. Up and Down swap the selected entry with its neighbour in the copy, then redraw
 * the list with the moved entry still selected. Default refills the copy. OK copies the order back
 * into PS.LineTypeOrd and also writes the line-type flag, the curved flag and the thickness, which
 * the controls have shown since the constructor.
 */
namespace MDAccess
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Order in which plot pieces take the line types (PS.LineTypeOrd), with the other line
    /// settings. The order is edited in a copy, so Cancel leaves PS as it was.
    /// </summary>
    public class frmLineTypes2 : Form
    {
        private frmMain fMain;
        private PlotSettings PS;
        private int[] HoldLineTypeOrd = new int[frmMain.MaxLineTypes];
        private Button btnOK;
        private Button btnCancel;
        private Button btnUp;
        private Button btnDown;
        private Button btnDefault;
        private ListBox lbOrder;
        private CheckBox chkUseLineTypes;
        private CheckBox chkCurvedLines;
        private Label label1;
        private NumericUpDown nudThickness;

        public frmLineTypes2(frmMain fMainI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
            this.PS = this.fMain.CP.PS;
            // CopyTo requires PS.LineTypeOrd to fit in MaxLineTypes entries; a longer array makes
            // it throw.
            this.PS.LineTypeOrd.CopyTo(this.HoldLineTypeOrd, 0);
            this.chkUseLineTypes.Checked = this.PS.bUseLineTypes;
            this.chkCurvedLines.Checked = this.PS.bUseCurvedLines;
            // Clamped to the box's maximum of 10, because setting Value above Maximum throws; a
            // stored thickness of 12 shows as 10.
            this.nudThickness.Value = Math.Min(this.nudThickness.Maximum, this.PS.ILineThickness);
            this.ShowOrder(0);
        }

        /// <summary>Row i shows the line type that plot piece i+1 takes.</summary>
        private void ShowOrder(int ISel)
        {
            this.lbOrder.Items.Clear();
            for (int i = 0; i < frmMain.MaxLineTypes; i++)
            {
                // Each stored entry indexes LineTypeText, so every code must be below that table's
                // length.
                this.lbOrder.Items.Add((i + 1).ToString() + ". " + this.fMain.LineTypeText[this.HoldLineTypeOrd[i]]);
            }
            // Keeping the moved row selected lets repeated Up or Down clicks carry the same entry
            // further.
            this.lbOrder.SelectedIndex = ISel;
        }

        /// <summary>Swaps the selected row with its neighbour IStep rows away.</summary>
        private void MoveSelected(int IStep)
        {
            int i = this.lbOrder.SelectedIndex;
            int k = i + IStep;
            // Nothing moves when no row is selected, or for Up on row 0 or Down on the last row.
            if (i < 0 || k < 0 || k >= frmMain.MaxLineTypes)
                return;
            int ITmp = this.HoldLineTypeOrd[i];
            this.HoldLineTypeOrd[i] = this.HoldLineTypeOrd[k];
            this.HoldLineTypeOrd[k] = ITmp;
            // For example, with order 1, 2, 3 and row 1 selected, Down gives 1, 3, 2 and selects
            // row 2.
            this.ShowOrder(k);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            this.MoveSelected(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            this.MoveSelected(1);
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Same default as a new plot: 1, 2, ..., MaxLineTypes-1, 0.
            for (int i = 0; i < frmMain.MaxLineTypes; i++)
            {
                // For example, with four line types the order becomes 1, 2, 3, 0, so plot piece 4
                // takes type 0.
                this.HoldLineTypeOrd[i] = (i + 1) % frmMain.MaxLineTypes;
            }
            this.ShowOrder(0);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only here does the edited order reach PS; Cancel discards HoldLineTypeOrd.
            this.HoldLineTypeOrd.CopyTo(this.PS.LineTypeOrd, 0);
            this.PS.bUseLineTypes = this.chkUseLineTypes.Checked;
            this.PS.bUseCurvedLines = this.chkCurvedLines.Checked;
            this.PS.ILineThickness = (int)this.nudThickness.Value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.chkUseLineTypes = new CheckBox();
            this.lbOrder = new ListBox();
            this.btnUp = new Button();
            this.btnDown = new Button();
            this.btnDefault = new Button();
            this.chkCurvedLines = new CheckBox();
            this.label1 = new Label();
            this.nudThickness = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudThickness)).BeginInit();
            this.SuspendLayout();
            this.chkUseLineTypes.AutoSize = true;
            this.chkUseLineTypes.Location = new Point(16, 12);
            this.chkUseLineTypes.Name = "chkUseLineTypes";
            this.chkUseLineTypes.Text = "Use Line Types (otherwise solid lines)";
            this.lbOrder.Location = new Point(16, 38);
            this.lbOrder.Name = "lbOrder";
            this.lbOrder.Size = new Size(150, 82);
            this.btnUp.Location = new Point(180, 38);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(100, 23);
            this.btnUp.Text = "Move &Up";
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            this.btnDown.Location = new Point(180, 64);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(100, 23);
            this.btnDown.Text = "Move Do&wn";
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            this.btnDefault.Location = new Point(180, 97);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new Size(100, 23);
            this.btnDefault.Text = "Reset to &Default";
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            this.chkCurvedLines.AutoSize = true;
            this.chkCurvedLines.Location = new Point(16, 130);
            this.chkCurvedLines.Name = "chkCurvedLines";
            this.chkCurvedLines.Text = "Curved Lines";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 158);
            this.label1.Name = "label1";
            this.label1.Text = "Line Thickness:";
            this.nudThickness.Location = new Point(110, 156);
            this.nudThickness.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudThickness.Name = "nudThickness";
            this.nudThickness.Size = new Size(56, 20);
            this.btnOK.Location = new Point(60, 190);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(160, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(296, 225);
            this.Controls.Add(this.chkUseLineTypes);
            this.Controls.Add(this.lbOrder);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.chkCurvedLines);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudThickness);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLineTypes2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Line Types";
            ((System.ComponentModel.ISupportInitialize)(this.nudThickness)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
