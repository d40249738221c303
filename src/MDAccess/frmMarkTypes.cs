/*
 * Edits a working copy of the mark order, HoldMarkOrd, shown in a list box with one row per plot
 * piece. Up and Down swap the selected entry with its neighbour and redraw the list with the moved
 * entry still selected. Default refills the copy with the new-plot order. OK copies the order and
 * the line-mark flag back into PS, while Cancel leaves both unchanged.
 */
namespace MDAccess
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Order in which plot pieces take the marks (PS.MarkOrd), and whether lines carry marks. The
    /// order is edited in a copy, so Cancel leaves PS as it was.
    /// </summary>
    public class frmMarkTypes : Form
    {
        private frmMain fMain;
        private PlotSettings PS;
        private int[] HoldMarkOrd = new int[frmMain.MaxMarkTypes];
        private Button btnOK;
        private Button btnCancel;
        private Button btnUp;
        private Button btnDown;
        private Button btnDefault;
        private ListBox lbOrder;
        private CheckBox chkUseLineMarks;

        public frmMarkTypes(frmMain fMainI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
            this.PS = this.fMain.CP.PS;
            // CopyTo requires PS.MarkOrd to fit in MaxMarkTypes entries; a longer array makes it
            // throw.
            this.PS.MarkOrd.CopyTo(this.HoldMarkOrd, 0);
            this.chkUseLineMarks.Checked = this.PS.bUseLineMarks;
            this.ShowOrder(0);
        }

        /// <summary>Row i shows the mark that plot piece i+1 takes.</summary>
        private void ShowOrder(int ISel)
        {
            this.lbOrder.Items.Clear();
            for (int i = 0; i < frmMain.MaxMarkTypes; i++)
            {
                // Each stored entry indexes MarkText, so every code must be below that table's
                // length.
                this.lbOrder.Items.Add((i + 1).ToString() + ". " + this.fMain.MarkText[this.HoldMarkOrd[i]]);
            }
            this.lbOrder.SelectedIndex = ISel;
        }

        /// <summary>Swaps the selected row with its neighbour IStep rows away.</summary>
        private void MoveSelected(int IStep)
        {
            int i = this.lbOrder.SelectedIndex;
            int k = i + IStep;
            // Nothing moves when no row is selected, or for Up on row 0 or Down on the last row.
            if (i < 0 || k < 0 || k >= frmMain.MaxMarkTypes)
                return;
            int ITmp = this.HoldMarkOrd[i];
            this.HoldMarkOrd[i] = this.HoldMarkOrd[k];
            this.HoldMarkOrd[k] = ITmp;
            // For example, with order 1, 2, 3 and row 2 selected, Up gives 1, 3, 2 and selects row
            // 1, so another Up moves the same mark again.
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
            // Same default as a new plot: 1, 2, ..., MaxMarkTypes-1, 0.
            for (int i = 0; i < frmMain.MaxMarkTypes; i++)
            {
                // For example, with five marks the order becomes 1, 2, 3, 4, 0, so plot piece 5
                // takes mark 0.
                this.HoldMarkOrd[i] = (i + 1) % frmMain.MaxMarkTypes;
            }
            this.ShowOrder(0);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only here does the edited order reach PS; Cancel discards HoldMarkOrd.
            this.HoldMarkOrd.CopyTo(this.PS.MarkOrd, 0);
            this.PS.bUseLineMarks = this.chkUseLineMarks.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.chkUseLineMarks = new CheckBox();
            this.lbOrder = new ListBox();
            this.btnUp = new Button();
            this.btnDown = new Button();
            this.btnDefault = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.chkUseLineMarks.AutoSize = true;
            this.chkUseLineMarks.Location = new Point(16, 12);
            this.chkUseLineMarks.Name = "chkUseLineMarks";
            this.chkUseLineMarks.Text = "Use Marks on Lines";
            this.lbOrder.Location = new Point(16, 38);
            this.lbOrder.Name = "lbOrder";
            this.lbOrder.Size = new Size(150, 108);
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
            this.btnDefault.Location = new Point(180, 123);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new Size(100, 23);
            this.btnDefault.Text = "Reset to &Default";
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            this.btnOK.Location = new Point(60, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(160, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(296, 195);
            this.Controls.Add(this.chkUseLineMarks);
            this.Controls.Add(this.lbOrder);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMarkTypes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Mark Types";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
