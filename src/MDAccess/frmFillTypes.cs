/*
 * Dialog that edits the plot settings it shares with the main form: whether fills are used,
 * whether they are black, the fill style group and the order of fill types. The order is edited in
 * a working copy, HoldFillTypeOrd. SetupFills draws one hatched swatch per row into an off-screen
 * bitmap, which the Paint handler copies onto the form. Clicking the row check boxes numbers the
 * rows in click order through SetOrder. OK builds the new order from those numbers, puts
 * unnumbered rows after them, and writes it to PS with the two toggles. The group is written to PS
 * as soon as it is selected, and Cancel restores it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MDAccess
{
    public partial class frmFillTypes : Form
    {
        frmMain fMain;
        PlotSettings PS;
        /// <summary>
        /// Loop counter shared by several methods; btnOK_Click reads its value after the first loop
        /// to know where to continue.
        /// </summary>
        int i;
        /// <summary>
        /// Working copy of the order that the rows display and the buttons edit; PS.FillTypeOrd
        /// changes only in btnOK_Click.
        /// </summary>
        int[] HoldFillTypeOrd = new int[frmMain.MaxFillTypes];
        /// <summary>
        /// Off-screen image holding the swatches, replaced on each SetupFills.
        /// </summary>
        Bitmap myBitmap;
        Graphics GrphObj;
        Pen mpen;
        /// <summary>
        /// Count of numbered rows, which is also the highest number shown.
        /// </summary>
        int IOrder;
        int HoldFillStyleGroup;

        /// <summary>
        /// Loads the controls from PS and copies the stored order into HoldFillTypeOrd before
        /// SetupFills, so the first swatches match PS.
        /// </summary>
        public frmFillTypes(frmMain fMainI)
        {
            InitializeComponent();
            fMain = fMainI;
            // PS is the same object as fMain.CP.PS, so writes through either name change the main
            // form's settings directly.
            PS = fMain.CP.PS;
            // Saved so btnCancel_Click can undo the group, which
            // cmbFillStyleGroup_SelectedIndexChanged writes into PS at once.
            HoldFillStyleGroup = PS.IFillStyleGroup;

            chkUseFillTypes.Checked = PS.bUseFillTypes;
            chkFillTypesBlack.Checked = PS.bFillTypesBlack;
            cmbFillStyleGroup.SelectedIndex = PS.IFillStyleGroup;

            for (i = 0; i < frmMain.MaxFillTypes; i++)
            {
                HoldFillTypeOrd[i] = PS.FillTypeOrd[i];
            }
            SetupFills();
        }

        /// <summary>
        /// Builds a new client-sized bitmap and redraws all swatches; it must run before the first
        /// Paint, and again after any change to HoldFillTypeOrd or the group.
        /// </summary>
        public void SetupFills()
        {
            int i1;
            int ILength;

            // Swatch width is 80% of the gap between label and check box: with left edges 92 and
            // 23, i1 = (int)(69 * 0.8) = 55, so each swatch starts at x = 37 and, at width 54,
            // ends at 91, just left of the box.
            i1 = (int)((chkFill1.Left - label1.Left) * 0.8);
            ILength = i1 - 1;
            myBitmap = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            // The pen color is read only here; chkFillTypesBlack has no handler, so toggling it
            // reaches the swatches only at the next SetupFills (Reset buttons or a group change).
            if (chkFillTypesBlack.Checked)
            {
                mpen = new Pen(Color.Black);
            }
            else
            {
                mpen = new Pen(Color.Red);
            }
            GrphObj = Graphics.FromImage(myBitmap);

            // FillText receives the name of each style in the current group; FillStyles is indexed
            // [type, group].
            for (i = 0; i < frmMain.MaxFillTypes; i++)
            {
                fMain.FillText[i] = frmMain.FillStyles[i, PS.IFillStyleGroup].ToString();
            }

            // Row i shows type HoldFillTypeOrd[i], its name as the check box text and its hatch
            // through Fill, which looks up the same entry; every row uses chkFill1's height.
            for (i = 0; i < frmMain.MaxFillTypes; i++)
            {
                switch (i)
                {
                    case 0:
                        chkFill1.Text = fMain.FillText[HoldFillTypeOrd[i]];
                        Fill(chkFill1.Left - i1, chkFill1.Top, ILength, chkFill1.Height, i, mpen);
                        break;
                    case 1:
                        chkFill2.Text = fMain.FillText[HoldFillTypeOrd[i]];
                        Fill(chkFill2.Left - i1, chkFill2.Top, ILength, chkFill1.Height, i, mpen);
                        break;
                    case 2:
                        chkFill3.Text = fMain.FillText[HoldFillTypeOrd[i]];
                        Fill(chkFill3.Left - i1, chkFill3.Top, ILength, chkFill1.Height, i, mpen);
                        break;
                    case 3:
                        chkFill4.Text = fMain.FillText[HoldFillTypeOrd[i]];
                        Fill(chkFill4.Left - i1, chkFill4.Top, ILength, chkFill1.Height, i, mpen);
                        break;
                    case 4:
                        chkFill5.Text = fMain.FillText[HoldFillTypeOrd[i]];
                        Fill(chkFill5.Left - i1, chkFill5.Top, ILength, chkFill1.Height, i, mpen);
                        break;
                    case 5:
                        chkFill6.Text = fMain.FillText[HoldFillTypeOrd[i]];
                        Fill(chkFill6.Left - i1, chkFill6.Top, ILength, chkFill1.Height, i, mpen);
                        break;
                    case 6:
                        chkFill7.Text = fMain.FillText[HoldFillTypeOrd[i]];
                        Fill(chkFill7.Left - i1, chkFill7.Top, ILength, chkFill1.Height, i, mpen);
                        break;
                    case 7:
                        chkFill8.Text = fMain.FillText[HoldFillTypeOrd[i]];
                        Fill(chkFill8.Left - i1, chkFill8.Top, ILength, chkFill1.Height, i, mpen);
                        break;
                }
            }
        }

        /// <summary>
        /// Paints one swatch into GrphObj, hatched in the pen color on white and outlined in black.
        /// It relies on SetupFills having just pointed GrphObj at myBitmap, because
        /// frmFillTypes_Paint reassigns that field to the paint surface.
        /// </summary>
        public void Fill(int ILeft, int ITop, int IWid, int IHeight, int IFill, Pen mPen)
        {
            mPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
            // IFill is a row index; for 0 to MaxFillTypes - 1 the modulo leaves it unchanged.
            HatchBrush myBrush = new HatchBrush(frmMain.FillStyles[HoldFillTypeOrd[IFill % frmMain.MaxFillTypes], PS.IFillStyleGroup], mPen.Color, Color.White);
            GrphObj.FillRectangle(myBrush, ILeft, ITop, IWid, IHeight);
            GrphObj.DrawRectangle(new Pen(Color.Black), ILeft, ITop, IWid, IHeight);
        }


        /// <summary>
        /// Runs on each repaint; btnCurrent, btnDefault and the group handler call Refresh so it
        /// runs right after SetupFills.
        /// </summary>
        private void frmFillTypes_Paint(object sender, PaintEventArgs e)
        {
            GrphObj = e.Graphics;
            GrphObj.DrawImage(myBitmap, 0, 0);
        }

        /// <summary>
        /// These handlers are wired to Click, so they run only on user clicks, after Checked has
        /// toggled; ClearLabels can uncheck boxes without re-entering SetOrder.
        /// </summary>
        private void chkFill1_CheckedChanged(object sender, EventArgs e)
        {
            SetOrder(chkFill1.Checked, label1);
        }

        private void chkFill2_CheckedChanged(object sender, EventArgs e)
        {
            SetOrder(chkFill2.Checked, label2);
        }

        private void chkFill3_CheckedChanged(object sender, EventArgs e)
        {
            SetOrder(chkFill3.Checked, label3);
        }

        private void chkFill4_CheckedChanged(object sender, EventArgs e)
        {
            SetOrder(chkFill4.Checked, label4);
        }

        private void chkFill5_CheckedChanged(object sender, EventArgs e)
        {
            SetOrder(chkFill5.Checked, label5);
        }

        private void chkFill6_CheckedChanged(object sender, EventArgs e)
        {
            SetOrder(chkFill6.Checked, label6);
        }

        private void chkFill7_CheckedChanged(object sender, EventArgs e)
        {
            SetOrder(chkFill7.Checked, label7);
        }

        private void chkFill8_CheckedChanged(object sender, EventArgs e)
        {
            SetOrder(chkFill8.Checked, label8);
        }

        /// <summary>
        /// Keeps the labels numbered 1 to IOrder in click order with no gaps. Checking gives the
        /// next number; unchecking a numbered row removes its number N and shifts every higher
        /// number down by one. Example: clicking rows 3, 1, 5 gives "1", "2", "3"; unchecking row 3
        /// (N = 1) turns rows 1 and 5 into "1" and "2", and IOrder becomes 2.
        /// </summary>
        private void SetOrder(bool bBeingChked, Label lbl)
        {
            if (bBeingChked)
            {
                IOrder++;
                lbl.Text = IOrder.ToString();
                btnClear.Enabled = true;
            }
            else if (lbl.Text.Length > 0)
            {
                int N = System.Convert.ToInt16(lbl.Text);
                lbl.Text = "";
                IOrder--;
                if (label1.Text.Length > 0)
                    if (System.Convert.ToInt16(label1.Text) > N)
                        label1.Text = (System.Convert.ToInt16(label1.Text) - 1).ToString();
                if (label2.Text.Length > 0)
                    if (System.Convert.ToInt16(label2.Text) > N)
                        label2.Text = (System.Convert.ToInt16(label2.Text) - 1).ToString();
                if (label3.Text.Length > 0)
                    if (System.Convert.ToInt16(label3.Text) > N)
                        label3.Text = (System.Convert.ToInt16(label3.Text) - 1).ToString();
                if (label4.Text.Length > 0)
                    if (System.Convert.ToInt16(label4.Text) > N)
                        label4.Text = (System.Convert.ToInt16(label4.Text) - 1).ToString();
                if (label5.Text.Length > 0)
                    if (System.Convert.ToInt16(label5.Text) > N)
                        label5.Text = (System.Convert.ToInt16(label5.Text) - 1).ToString();
                if (label6.Text.Length > 0)
                    if (System.Convert.ToInt16(label6.Text) > N)
                        label6.Text = (System.Convert.ToInt16(label6.Text) - 1).ToString();
                if (label7.Text.Length > 0)
                    if (System.Convert.ToInt16(label7.Text) > N)
                        label7.Text = (System.Convert.ToInt16(label7.Text) - 1).ToString();
                if (label8.Text.Length > 0)
                    if (System.Convert.ToInt16(label8.Text) > N)
                        label8.Text = (System.Convert.ToInt16(label8.Text) - 1).ToString();
            }
        }
        private void frmFillTypes_Load(object sender, EventArgs e)
        {

        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            ClearLabels();
        }

        /// <summary>
        /// Discards edits by recopying the order from PS, clears the numbering and redraws.
        /// </summary>
        private void btnCurrent_Click(object sender, System.EventArgs e)
        {
            for (i = 0; i < frmMain.MaxFillTypes; i++)
            {
                HoldFillTypeOrd[i] = PS.FillTypeOrd[i];
            }
            ClearLabels();
            SetupFills();
            this.Refresh();
        }
        /// <summary>
        /// Resets numbering: all labels blank, all boxes unchecked, IOrder 0 so the next click gets
        /// 1, and Clear disabled until a box is checked again.
        /// </summary>
        private void ClearLabels()
        {
            label1.Text = "";
            label2.Text = "";
            label3.Text = "";
            label4.Text = "";
            label5.Text = "";
            label6.Text = "";
            label7.Text = "";
            label8.Text = "";
            chkFill1.Checked = false;
            chkFill2.Checked = false;
            chkFill3.Checked = false;
            chkFill4.Checked = false;
            chkFill5.Checked = false;
            chkFill6.Checked = false;
            chkFill7.Checked = false;
            chkFill8.Checked = false;
            btnClear.Enabled = false;
            IOrder = 0;

        }

        private void btnDefault_Click(object sender, System.EventArgs e)
        {
            for (i = 0; i < frmMain.MaxFillTypes; i++)
            {
                // Each row gets the next type index, and the last wraps to 0; with eight types the
                // order is 1, 2, …, 7, 0.
                HoldFillTypeOrd[i] = (i + 1) % frmMain.MaxFillTypes;
            }
            ClearLabels();
            SetupFills();
            this.Refresh();
        }

        /// <summary>
        /// Writes the two toggles, then rebuilds PS.FillTypeOrd from the row numbers; the group is
        /// already in PS.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {

            int N;
            int Ifill;
            int[] HoldArray = new int[frmMain.MaxFillTypes];

            fMain.CP.PS.bUseFillTypes = chkUseFillTypes.Checked;
            fMain.CP.PS.bFillTypesBlack = chkFillTypesBlack.Checked;

            // Position i takes the row numbered i + 1. The loop stops at the first number not
            // found, leaving i at the next free position, or at MaxFillTypes if every row is
            // numbered. HoldArray marks the rows used.
            for (i = 0; i < frmMain.MaxFillTypes; i++)
            {
                N = GetFillOrder(i + 1);
                if (N != -1)
                {
                    PS.FillTypeOrd[i] = HoldFillTypeOrd[N];
                    HoldArray[N] = 1;
                }
                else
                {
                    break;
                }
            }
            // Remaining positions take the unnumbered rows from top to bottom. Example: row 3 is
            // "1", row 1 is "2", no others; positions 0 and 1 get rows 3 and 1, then rows 2, 4, 5
            // and so on. With no box checked, the order shown is saved unchanged.
            for (Ifill = i; Ifill < frmMain.MaxFillTypes; Ifill++)
            {
                for (int j = 0; j < frmMain.MaxFillTypes; j++)
                {
                    if (HoldArray[j] == 0)
                    {
                        PS.FillTypeOrd[Ifill] = HoldFillTypeOrd[j];
                        HoldArray[j] = 1;
                        break;
                    }
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Returns the zero-based row whose label holds N, or -1 if no row does; SetOrder keeps
        /// numbers unique, so at most one row matches.
        /// </summary>
        private int GetFillOrder(int N)
        {
            int i = -1;
            if (label1.Text.Length > 0)
                if (System.Convert.ToInt16(label1.Text) == N) i = 0;
            if (label2.Text.Length > 0)
                if (System.Convert.ToInt16(label2.Text) == N) i = 1;
            if (label3.Text.Length > 0)
                if (System.Convert.ToInt16(label3.Text) == N) i = 2;
            if (label4.Text.Length > 0)
                if (System.Convert.ToInt16(label4.Text) == N) i = 3;
            if (label5.Text.Length > 0)
                if (System.Convert.ToInt16(label5.Text) == N) i = 4;
            if (label6.Text.Length > 0)
                if (System.Convert.ToInt16(label6.Text) == N) i = 5;
            if (label7.Text.Length > 0)
                if (System.Convert.ToInt16(label7.Text) == N) i = 6;
            if (label8.Text.Length > 0)
                if (System.Convert.ToInt16(label8.Text) == N) i = 7;
            if (i != -1)
                return i;
            else
                return -1;
        }

        /// <summary>
        /// Only the group needs restoring: the order was edited in HoldFillTypeOrd, and only
        /// btnOK_Click writes the toggles.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            PS.IFillStyleGroup = HoldFillStyleGroup;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help file's keyword index at the "Fill Types" entry.
            fMain.HP.HelpNamespace = fMain.Helpfile;
            Help.ShowHelp(this, fMain.HP.HelpNamespace, HelpNavigator.KeywordIndex, "Fill Types");
        }

        private void cmbFillStyleGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The group goes into PS as soon as the selection changes, not in btnOK_Click;
            // btnCancel_Click puts the original back. SetupFills reads it from PS.
            PS.IFillStyleGroup = cmbFillStyleGroup.SelectedIndex;
            // Rows keep their HoldFillTypeOrd entries and click numbers; only the names and
            // hatches change to the new group.
            SetupFills();
            Refresh();
        }

    }
}
