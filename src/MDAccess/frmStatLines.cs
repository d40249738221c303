/*
 * A dialog that loads the plot's statistical line settings from PlotSettings into check boxes and
 * two radio buttons, and writes them back only when OK is clicked. Cancel closes through the
 * button's DialogResult and leaves PS untouched.
 */
namespace MDAccess
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Average, standard deviation and trend lines, their labels and values, and whether they are
    /// taken per scale (IStatLineAss 1) or per plot piece (2, series plot types only).
    /// </summary>
    public class frmStatLines : Form
    {
        private frmMain fMain;
        /// <summary>
        /// PS is the same object as fMain.CP.PS, so OK writes straight into the current plot's
        /// settings rather than into a copy.
        /// </summary>
        private PlotSettings PS;
        private Button btnOK;
        private Button btnCancel;
        private CheckBox chkAverage;
        private CheckBox chkStdDev;
        private CheckBox chkTrend;
        private CheckBox chkLabels;
        private CheckBox chkValues;
        private GroupBox gbAss;
        private RadioButton rbByScale;
        private RadioButton rbByPiece;

        public frmStatLines(frmMain fMainI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
            this.PS = this.fMain.CP.PS;
            this.chkAverage.Checked = this.PS.bAverageLines;
            this.chkStdDev.Checked = this.PS.bStdDevLines;
            this.chkTrend.Checked = this.PS.bTrendLines;
            this.chkLabels.Checked = this.PS.bDisplayStatLineLabels;
            this.chkValues.Checked = this.PS.bDisplayStatLineValues;
            // DrawStatLines falls back to lines by scale for plot types that are not series.
            this.rbByPiece.Enabled = this.fMain.CP.PM.bPlotTypeSeries;
            // When the plot type is not a series, rbByPiece is disabled and unchecked, so a stored
            // 2 shows as By Scale. Pressing OK then stores 1. For example, IStatLineAss 2 on a
            // non-series plot leads to rbByScale being checked, and OK writes 1.
            this.rbByPiece.Checked = this.PS.IStatLineAss == 2 && this.rbByPiece.Enabled;
            this.rbByScale.Checked = !this.rbByPiece.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.PS.bAverageLines = this.chkAverage.Checked;
            this.PS.bStdDevLines = this.chkStdDev.Checked;
            this.PS.bTrendLines = this.chkTrend.Checked;
            this.PS.bDisplayStatLineLabels = this.chkLabels.Checked;
            this.PS.bDisplayStatLineValues = this.chkValues.Checked;
            // Only 1 or 2 is ever written here, whatever value PS held before.
            this.PS.IStatLineAss = this.rbByPiece.Checked ? 2 : 1;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.chkAverage = new CheckBox();
            this.chkStdDev = new CheckBox();
            this.chkTrend = new CheckBox();
            this.chkLabels = new CheckBox();
            this.chkValues = new CheckBox();
            this.gbAss = new GroupBox();
            this.rbByScale = new RadioButton();
            this.rbByPiece = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.gbAss.SuspendLayout();
            this.SuspendLayout();
            this.chkAverage.AutoSize = true;
            this.chkAverage.Location = new Point(16, 12);
            this.chkAverage.Name = "chkAverage";
            this.chkAverage.Text = "Average Lines";
            this.chkStdDev.AutoSize = true;
            this.chkStdDev.Location = new Point(16, 35);
            this.chkStdDev.Name = "chkStdDev";
            this.chkStdDev.Text = "Standard Deviation Lines";
            this.chkTrend.AutoSize = true;
            this.chkTrend.Location = new Point(16, 58);
            this.chkTrend.Name = "chkTrend";
            this.chkTrend.Text = "Trend Lines";
            this.chkLabels.AutoSize = true;
            this.chkLabels.Location = new Point(16, 90);
            this.chkLabels.Name = "chkLabels";
            this.chkLabels.Text = "Display Line Labels";
            this.chkValues.AutoSize = true;
            this.chkValues.Location = new Point(16, 113);
            this.chkValues.Name = "chkValues";
            this.chkValues.Text = "Display Line Values";
            this.gbAss.Controls.Add(this.rbByScale);
            this.gbAss.Controls.Add(this.rbByPiece);
            this.gbAss.Location = new Point(12, 142);
            this.gbAss.Name = "gbAss";
            this.gbAss.Size = new Size(240, 48);
            this.gbAss.Text = "Lines Calculated";
            this.rbByScale.AutoSize = true;
            this.rbByScale.Location = new Point(10, 20);
            this.rbByScale.Size = new Size(75, 17);
            this.rbByScale.Name = "rbByScale";
            this.rbByScale.Text = "By Scale";
            this.rbByPiece.AutoSize = true;
            this.rbByPiece.Location = new Point(110, 20);
            this.rbByPiece.Size = new Size(95, 17);
            this.rbByPiece.Name = "rbByPiece";
            this.rbByPiece.Text = "By Plot Piece";
            this.btnOK.Location = new Point(44, 202);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(144, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(264, 237);
            this.Controls.Add(this.chkAverage);
            this.Controls.Add(this.chkStdDev);
            this.Controls.Add(this.chkTrend);
            this.Controls.Add(this.chkLabels);
            this.Controls.Add(this.chkValues);
            this.Controls.Add(this.gbAss);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStatLines";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Statistical Lines";
            this.gbAss.ResumeLayout(false);
            this.gbAss.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
