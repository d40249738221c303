/*
 * Lets the user edit where each plot sits on the current plot form, as percentages for left, top,
 * width and height, for up to twenty plots. The constructor copies each plot's location box into a
 * row of text boxes through SetPlotIn and hides the rows beyond the plot count. The OK handler
 * writes each visible row back into that plot's settings through SetPlotOut. The default-position
 * button lays out an even grid and fills the rows through SetPlotDef. It only changes text boxes,
 * so nothing reaches the plots until OK. Row n always edits Plots[n-1].
 */
using System;
using System.Windows.Forms;

using MDGenSubs;

namespace MDAccess
{
  public partial class frmMultiPlotPosition : Form
  {
    /// <summary>
    /// Main form that supplies the current form's plot group, the preferences and the help
    /// settings.
    /// </summary>
    frmMain fMain;
    PlotSettings PS;
    /// <summary>
    /// Permanent settings of the plot the constructor loaded most recently. SetPlotIn reads this
    /// field, not a parameter, for the row label, so it must be assigned before each call.
    /// </summary>
    PermPlotSettings PM;
    /// <summary>
    /// i and j are loop counters shared by the constructor, the OK handler and the grid layout.
    /// NPlots is the plot count, captured once when the dialog is built.
    /// </summary>
    int i, j, NPlots;
    int NDefPRows, NDefPCols;
    bool bVis;
    /// <summary>
    /// Cell width and height in percent. btnDefPos_Click sets them and SetPlotDef reads them, so
    /// they must be computed before any row is filled.
    /// </summary>
    double DefPW, DefPH;

    public frmMultiPlotPosition(frmMain fMainI)
    {
      InitializeComponent();
      fMain = fMainI;
      PS = fMain.CP.PS;

      NPlots = fMain.CF.GrpPlt.Plots.Count;

      // Index 0 is "Default", and every other index equals the number it shows; btnDefPos_Click
      // relies on that to use the index as a count.
      cmbNPCols.SelectedIndex = 0;
      cmbNPRows.SelectedIndex = 0;

      // The reduce-on-no-fit option starts from the stored preference and is written back only on
      // OK.
      chkReduce.Checked = fMain.Pref.bSetNoFit;

      for (i = 1; i <= 20; i++)
      {
        // Rows past the plot count are hidden. SetPlotIn returns before reading PS or PM for them,
        // so the values left over from the last real plot are never used.
        bVis = (i <= NPlots);

        if (bVis)
        {
          PS = ((BasePlot)fMain.CF.GrpPlt.Plots[i - 1]).PS;
          PM = ((BasePlot)fMain.CF.GrpPlt.Plots[i - 1]).PM;
        }

        // Each case passes row i's label and its four boxes. A plot past twenty has no row and is
        // neither shown nor saved.
        switch (i)
        {
          case 1:
            SetPlotIn(ref lblPlot1, ref txtP1L, ref txtP1T, ref txtP1W, ref txtP1H, ref PS, bVis);
            break;

          case 2:
            SetPlotIn(ref lblPlot2, ref txtP2L, ref txtP2T, ref txtP2W, ref txtP2H, ref PS, bVis);
            break;

          case 3:
            SetPlotIn(ref lblPlot3, ref txtP3L, ref txtP3T, ref txtP3W, ref txtP3H, ref PS, bVis);
            break;

          case 4:
            SetPlotIn(ref lblPlot4, ref txtP4L, ref txtP4T, ref txtP4W, ref txtP4H, ref PS, bVis);
            break;

          case 5:
            SetPlotIn(ref lblPlot5, ref txtP5L, ref txtP5T, ref txtP5W, ref txtP5H, ref PS, bVis);
            break;

          case 6:
            SetPlotIn(ref lblPlot6, ref txtP6L, ref txtP6T, ref txtP6W, ref txtP6H, ref PS, bVis);
            break;

          case 7:
            SetPlotIn(ref lblPlot7, ref txtP7L, ref txtP7T, ref txtP7W, ref txtP7H, ref PS, bVis);
            break;

          case 8:
            SetPlotIn(ref lblPlot8, ref txtP8L, ref txtP8T, ref txtP8W, ref txtP8H, ref PS, bVis);
            break;

          case 9:
            SetPlotIn(ref lblPlot9, ref txtP9L, ref txtP9T, ref txtP9W, ref txtP9H, ref PS, bVis);
            break;

          case 10:
            SetPlotIn(ref lblPlot10, ref txtP10L, ref txtP10T, ref txtP10W, ref txtP10H, ref PS, bVis);
            break;

          case 11:
            SetPlotIn(ref lblPlot11, ref txtP11L, ref txtP11T, ref txtP11W, ref txtP11H, ref PS, bVis);
            break;

          case 12:
            SetPlotIn(ref lblPlot12, ref txtP12L, ref txtP12T, ref txtP12W, ref txtP12H, ref PS, bVis);
            break;

          case 13:
            SetPlotIn(ref lblPlot13, ref txtP13L, ref txtP13T, ref txtP13W, ref txtP13H, ref PS, bVis);
            break;

          case 14:
            SetPlotIn(ref lblPlot14, ref txtP14L, ref txtP14T, ref txtP14W, ref txtP14H, ref PS, bVis);
            break;

          case 15:
            SetPlotIn(ref lblPlot15, ref txtP15L, ref txtP15T, ref txtP15W, ref txtP15H, ref PS, bVis);
            break;

          case 16:
            SetPlotIn(ref lblPlot16, ref txtP16L, ref txtP16T, ref txtP16W, ref txtP16H, ref PS, bVis);
            break;

          case 17:
            SetPlotIn(ref lblPlot17, ref txtP17L, ref txtP17T, ref txtP17W, ref txtP17H, ref PS, bVis);
            break;

          case 18:
            SetPlotIn(ref lblPlot18, ref txtP18L, ref txtP18T, ref txtP18W, ref txtP18H, ref PS, bVis);
            break;

          case 19:
            SetPlotIn(ref lblPlot19, ref txtP19L, ref txtP19T, ref txtP19W, ref txtP19H, ref PS, bVis);
            break;

          case 20:
            SetPlotIn(ref lblPlot20, ref txtP20L, ref txtP20T, ref txtP20W, ref txtP20H, ref PS, bVis);
            break;
        }
      }
    }

    /// <summary>
    /// Shows or hides one row and, when it is shown, fills it from the location box using the "N"
    /// number format. Width and height come from the opposite offsets: left 0.10 and right 0.20
    /// give (1 - 0.30) * 100 = 70.00. Every call moves both group boxes below this row and resizes
    /// the form, so after the loop the layout follows the last visible row.
    /// </summary>
    public void SetPlotIn(ref Label lblPlot1, ref TextBox txtP1L, ref TextBox txtP1T, ref TextBox txtP1W,
                          ref TextBox txtP1H, ref PlotSettings PS, bool bVis)
    {
      lblPlot1.Visible = bVis;
      txtP1L.Visible = bVis;
      txtP1T.Visible = bVis;
      txtP1W.Visible = bVis;
      txtP1H.Visible = bVis;

      if (!bVis) return;

      lblPlot1.Text = "Plot " + PM.IPlt.ToString() + ":";
      txtP1L.Text = (PS.LocBox.PerOffLeft * 100.0).ToString("N");
      txtP1T.Text = (PS.LocBox.PerOffTop * 100.0).ToString("N");
      txtP1W.Text = ((1.0 - (PS.LocBox.PerOffRight + PS.LocBox.PerOffLeft)) * 100.0).ToString("N");
      txtP1H.Text = ((1.0 - (PS.LocBox.PerOffBottom + PS.LocBox.PerOffTop)) * 100.0).ToString("N");
      gbPlotPages.Top = lblPlot1.Bottom + 20;
      gbButtons.Top = gbPlotPages.Bottom + 20;
      Height = gbButtons.Bottom + 40;
    }

    /// <summary>
    /// Turns one visible row's percentages into fractions and stores them in the plot's location
    /// box. Hidden rows are skipped. The right and bottom offsets are derived from the other
    /// values: left 10 and width 70 become 0.1 and 0.7, so PerOffRight = 1 - 0.8 = 0.2.
    /// </summary>
    public void SetPlotOut(ref Label lblPlot1, ref TextBox txtP1L, ref TextBox txtP1T, ref TextBox txtP1W,
                           ref TextBox txtP1H, ref PlotSettings PS)
    {
      if (!lblPlot1.Visible) return;

      double P1L = MDAGSubs.ValDbl(txtP1L.Text) / 100.0;
      double P1T = MDAGSubs.ValDbl(txtP1T.Text) / 100.0;
      double P1W = MDAGSubs.ValDbl(txtP1W.Text) / 100.0;
      double P1H = MDAGSubs.ValDbl(txtP1H.Text) / 100.0;
      // bFullForm is cleared for every saved row, even when its values were not edited.
      PS.bFullForm = false;
      PS.LocBox.PerOffLeft = P1L;
      PS.LocBox.PerOffTop = P1T;
      // The pixel fields are the fractions multiplied by this dialog's client area; the int cast
      // truncates them toward zero.
      PS.LocBox.ILeft = (int)(P1L * this.ClientSize.Width);
      PS.LocBox.ITop = (int)(P1T * this.ClientSize.Height);
      PS.LocBox.IWid = (int)(P1W * this.ClientSize.Width);
      PS.LocBox.IHeight = (int)(P1H * this.ClientSize.Height);
      PS.LocBox.PerOffRight = (1.0 - (P1L + P1W));
      PS.LocBox.PerOffBottom = (1.0 - (P1T + P1H));
    }

    /// <summary>
    /// Fills one row for the grid cell at row i and column j. Both are 1-based and hide the fields
    /// of the same name. With DefPW 50 and DefPH 33.33, cell (3,1) gets left 0.00, top 66.67, width
    /// 50.00 and height 33.33.
    /// </summary>
    public void SetPlotDef(ref TextBox txtP1L, ref TextBox txtP1T, ref TextBox txtP1W,
                           ref TextBox txtP1H, int i, int j)
    {
      txtP1L.Text = ((j - 1) * DefPW).ToString("N");
      txtP1T.Text = ((i - 1) * DefPH).ToString("N");
      txtP1W.Text = DefPW.ToString("N");
      txtP1H.Text = DefPH.ToString("N");
    }

    private void frm_Load(object sender, EventArgs e)
    {

    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
      // The help namespace is refreshed from fMain.Helpfile each time, before the keyword index
      // opens at "Plots".
      fMain.HP.HelpNamespace = fMain.Helpfile;
      Help.ShowHelp(this, fMain.HP.HelpNamespace, HelpNavigator.KeywordIndex, "Plots");
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // Cancel leaves every plot and the preference as they were.
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // The preference is saved before any plot, so it is stored even when no plot rows exist.
      fMain.Pref.bSetNoFit = chkReduce.Checked;
 
      for (i = 1; i <= NPlots; i++)
      {
        // PS is pointed at plot i before the switch, so SetPlotOut writes into that plot.
        PS = ((BasePlot)fMain.CF.GrpPlt.Plots[i - 1]).PS;

        switch (i)
        {
          case 1:
            SetPlotOut(ref lblPlot1, ref txtP1L, ref txtP1T, ref txtP1W, ref txtP1H, ref PS);
            break;

          case 2:
            SetPlotOut(ref lblPlot2, ref txtP2L, ref txtP2T, ref txtP2W, ref txtP2H, ref PS);
            break;

          case 3:
            SetPlotOut(ref lblPlot3, ref txtP3L, ref txtP3T, ref txtP3W, ref txtP3H, ref PS);
            break;

          case 4:
            SetPlotOut(ref lblPlot4, ref txtP4L, ref txtP4T, ref txtP4W, ref txtP4H, ref PS);
            break;

          case 5:
            SetPlotOut(ref lblPlot5, ref txtP5L, ref txtP5T, ref txtP5W, ref txtP5H, ref PS);
            break;

          case 6:
            SetPlotOut(ref lblPlot6, ref txtP6L, ref txtP6T, ref txtP6W, ref txtP6H, ref PS);
            break;

          case 7:
            SetPlotOut(ref lblPlot7, ref txtP7L, ref txtP7T, ref txtP7W, ref txtP7H, ref PS);
            break;

          case 8:
            SetPlotOut(ref lblPlot8, ref txtP8L, ref txtP8T, ref txtP8W, ref txtP8H, ref PS);
            break;

          case 9:
            SetPlotOut(ref lblPlot9, ref txtP9L, ref txtP9T, ref txtP9W, ref txtP9H, ref PS);
            break;

          case 10:
            SetPlotOut(ref lblPlot10, ref txtP10L, ref txtP10T, ref txtP10W, ref txtP10H, ref PS);
            break;

          case 11:
            SetPlotOut(ref lblPlot11, ref txtP11L, ref txtP11T, ref txtP11W, ref txtP11H, ref PS);
            break;

          case 12:
            SetPlotOut(ref lblPlot12, ref txtP12L, ref txtP12T, ref txtP12W, ref txtP12H, ref PS);
            break;

          case 13:
            SetPlotOut(ref lblPlot13, ref txtP13L, ref txtP13T, ref txtP13W, ref txtP13H, ref PS);
            break;

          case 14:
            SetPlotOut(ref lblPlot14, ref txtP14L, ref txtP14T, ref txtP14W, ref txtP14H, ref PS);
            break;

          case 15:
            SetPlotOut(ref lblPlot15, ref txtP15L, ref txtP15T, ref txtP15W, ref txtP15H, ref PS);
            break;

          case 16:
            SetPlotOut(ref lblPlot16, ref txtP16L, ref txtP16T, ref txtP16W, ref txtP16H, ref PS);
            break;

          case 17:
            SetPlotOut(ref lblPlot17, ref txtP17L, ref txtP17T, ref txtP17W, ref txtP17H, ref PS);
            break;

          case 18:
            SetPlotOut(ref lblPlot18, ref txtP18L, ref txtP18T, ref txtP18W, ref txtP18H, ref PS);
            break;

          case 19:
            SetPlotOut(ref lblPlot19, ref txtP19L, ref txtP19T, ref txtP19W, ref txtP19H, ref PS);
            break;

          case 20:
            SetPlotOut(ref lblPlot20, ref txtP20L, ref txtP20T, ref txtP20W, ref txtP20H, ref PS);
            break;
        }
      }

      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Chooses a grid large enough for every plot, then fills the cells row by row. Cell numbers
    /// above twenty match no case. Cells past the plot count fill hidden rows, and OK ignores those
    /// rows.
    /// </summary>
    private void btnDefPos_Click(object sender, EventArgs e)
    {
      if (cmbNPCols.SelectedIndex > 0)
      {
        NDefPCols = cmbNPCols.SelectedIndex;
        // The chosen row count is used only if rows times columns covers every plot. "Default"
        // rows (index 0) never covers them when any plot exists.
        if (cmbNPRows.SelectedIndex * NDefPCols>= NPlots)
        {
          NDefPRows = cmbNPRows.SelectedIndex;
        }
        else
        {
          // Ceiling division: 5 plots in 2 columns gives 5/2 = 2, and since 2*2 < 5 the result is
          // 3 rows.
          NDefPRows = NPlots / NDefPCols;
          if (NDefPRows * NDefPCols < NPlots) NDefPRows++;
        }
      }
      else if (cmbNPRows.SelectedIndex > 0)
      {
        NDefPRows = cmbNPRows.SelectedIndex;
        // The columns are derived from the chosen rows by the same ceiling division, and the
        // column box is not consulted.
        NDefPCols = NPlots / NDefPRows;
        if (NDefPRows * NDefPCols < NPlots) NDefPCols++;
      }
      else
      {
        // Takes the square root, truncated, then adds a row and then a column while the grid is
        // too small. 5 plots gives 2x2, then 3x2 (6 >= 5); 7 plots ends at 3x3. With no plots the
        // grid is 0x0 and the loops below do nothing.
        NDefPRows = (int)Math.Sqrt(NPlots);
        NDefPCols = NDefPRows;
        if (NDefPRows * NDefPCols < NPlots) NDefPRows++;
        if (NDefPRows * NDefPCols < NPlots) NDefPCols++;
      }

      DefPW = 100.0 / NDefPCols;
      DefPH = 100.0 / NDefPRows;

      for (i = 1; i <= NDefPRows; i++)
      {
        for (j = 1; j <= NDefPCols; j++)
        {
          // Row-major cell number: in a 2-column grid, row 2 and column 1 gives cell 3.
          switch ((i - 1) * NDefPCols + j)
          {
            case 1:
              SetPlotDef(ref txtP1L, ref txtP1T, ref txtP1W, ref txtP1H, i, j);
              break;

            case 2:
              SetPlotDef(ref txtP2L, ref txtP2T, ref txtP2W, ref txtP2H, i, j);
              break;

            case 3:
              SetPlotDef(ref txtP3L, ref txtP3T, ref txtP3W, ref txtP3H, i, j);
              break;

            case 4:
              SetPlotDef(ref txtP4L, ref txtP4T, ref txtP4W, ref txtP4H, i, j);
              break;

            case 5:
              SetPlotDef(ref txtP5L, ref txtP5T, ref txtP5W, ref txtP5H, i, j);
              break;

            case 6:
              SetPlotDef(ref txtP6L, ref txtP6T, ref txtP6W, ref txtP6H, i, j);
              break;

            case 7:
              SetPlotDef(ref txtP7L, ref txtP7T, ref txtP7W, ref txtP7H, i, j);
              break;

            case 8:
              SetPlotDef(ref txtP8L, ref txtP8T, ref txtP8W, ref txtP8H, i, j);
              break;

            case 9:
              SetPlotDef(ref txtP9L, ref txtP9T, ref txtP9W, ref txtP9H, i, j);
              break;

            case 10:
              SetPlotDef(ref txtP10L, ref txtP10T, ref txtP10W, ref txtP10H, i, j);
              break;

            case 11:
              SetPlotDef(ref txtP11L, ref txtP11T, ref txtP11W, ref txtP11H, i, j);
              break;

            case 12:
              SetPlotDef(ref txtP12L, ref txtP12T, ref txtP12W, ref txtP12H, i, j);
              break;

            case 13:
              SetPlotDef(ref txtP13L, ref txtP13T, ref txtP13W, ref txtP13H, i, j);
              break;

            case 14:
              SetPlotDef(ref txtP14L, ref txtP14T, ref txtP14W, ref txtP14H, i, j);
              break;

            case 15:
              SetPlotDef(ref txtP15L, ref txtP15T, ref txtP15W, ref txtP15H, i, j);
              break;

            case 16:
              SetPlotDef(ref txtP16L, ref txtP16T, ref txtP16W, ref txtP16H, i, j);
              break;

            case 17:
              SetPlotDef(ref txtP17L, ref txtP17T, ref txtP17W, ref txtP17H, i, j);
              break;

            case 18:
              SetPlotDef(ref txtP18L, ref txtP18T, ref txtP18W, ref txtP18H, i, j);
              break;

            case 19:
              SetPlotDef(ref txtP19L, ref txtP19T, ref txtP19W, ref txtP19H, i, j);
              break;

            case 20:
              SetPlotDef(ref txtP20L, ref txtP20T, ref txtP20W, ref txtP20H, i, j);
              break;
          }
        }
      }
    }
  }
}
