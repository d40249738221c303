/*
 * A fixed-border dialog that shows one image button per plot type and reports the user's choice
 * through the public NewIPTy field. The constructor builds the controls, then shows the current
 * plot type so the dialog opens with that title in the label. Each plot button routes through
 * SetPlotType, which stores the code and looks up its title in the main form's PlotTypeTit table.
 * The button then triggers OK, so one click both selects and confirms. Cancel closes the dialog
 * without touching NewIPTy, and Help opens the main form's help file without closing the dialog.
 */
namespace MDAccess {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	//********************************************7*******************************^******
	/// <summary>
	/// Class to setup the Plot type class and show the input plot choice.
	/// </summary>
	//*057:1**************************************************************************$******

	public class PlotType: System.Windows.Forms.Form {
		/// <summary>
		/// The chosen plot type, which the caller reads after the dialog closes. It changes only
		/// through SetPlotType: once from the constructor, then by whichever plot button is
		/// clicked. After Cancel it still holds the code passed to the constructor.
		/// </summary>
		public PlotTypeCode NewIPTy;
		/// <summary>
		/// The owning main form, used for the title table in SetPlotType and for the help settings
		/// in btnHelp_Click. It must be non-null before either of those runs.
		/// </summary>
		public frmMain fMain;
		#region Designer Code
		//######################################################

		private System.Windows.Forms.Button btnVPBar;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnLine;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnVSBar;
		private System.Windows.Forms.Button btnLayer;
		private System.Windows.Forms.Button btnPies;
		private System.Windows.Forms.Button btnTabGrid;
		private System.Windows.Forms.Button btnHPB;
		private System.Windows.Forms.Button btnHSB;
		private System.Windows.Forms.Button btnVPBwLine;
		private System.Windows.Forms.Button btnVSBwLine;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnNoPlot;
		private System.Windows.Forms.Button btnScatter;
		private System.Windows.Forms.Button btnBubble;
		private System.Windows.Forms.Button btnTabular;
		private System.Windows.Forms.Button btnCET;
		/// <summary>
		/// Designer component container, released in Dispose only when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//*******************************************************
		#endregion

		//*5631*[PlotType]****************************************************************^*****^******
		public PlotType(PlotTypeCode CurPlotType,frmMain fMainI) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must be assigned before the SetPlotType call below, because SetPlotType reads
			// fMain.PlotTypeTit. Reversing the two lines would dereference a null fMain.
			fMain = fMainI;
			// InitializeComponent has already created label1, so SetPlotType can write the
			// starting type's title into it. The dialog therefore opens showing the current
			// selection rather than a blank label.
			SetPlotType(CurPlotType);
		}

		//56*************************************************************************033*******2**^*****
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		//::*****************************************************************************^*****^******
		protected override void Dispose(bool disposing) {
			// Managed components are released only on an explicit dispose, not during
			// finalization.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			// The base form's cleanup runs in both cases, whatever the value of disposing.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		//8231*[InitializeComponent]******************************************************^*****^******
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotType));
			this.label1 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnNoPlot = new System.Windows.Forms.Button();
			this.btnCET = new System.Windows.Forms.Button();
			this.btnTabular = new System.Windows.Forms.Button();
			this.btnBubble = new System.Windows.Forms.Button();
			this.btnScatter = new System.Windows.Forms.Button();
			this.btnVSBwLine = new System.Windows.Forms.Button();
			this.btnVPBwLine = new System.Windows.Forms.Button();
			this.btnHSB = new System.Windows.Forms.Button();
			this.btnHPB = new System.Windows.Forms.Button();
			this.btnTabGrid = new System.Windows.Forms.Button();
			this.btnPies = new System.Windows.Forms.Button();
			this.btnLayer = new System.Windows.Forms.Button();
			this.btnVSBar = new System.Windows.Forms.Button();
			this.btnLine = new System.Windows.Forms.Button();
			this.btnVPBar = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Location = new System.Drawing.Point(100, 246);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(280, 16);
			this.label1.TabIndex = 0;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(80, 279);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(203, 279);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(326, 279);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 13;
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnNoPlot
			// 
			this.btnNoPlot.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnNoPlot.Location = new System.Drawing.Point(240, 112);
			this.btnNoPlot.Name = "btnNoPlot";
			this.btnNoPlot.Size = new System.Drawing.Size(120, 56);
			this.btnNoPlot.TabIndex = 14;
			this.btnNoPlot.Text = "No Plot";
			this.btnNoPlot.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnNoPlot.Click += new System.EventHandler(this.btnNoPlot_Click);
			// 
			// btnCET
			// 
			this.btnCET.Image = SolmeTro.Properties.Resources.ImgCET;
			this.btnCET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCET.Location = new System.Drawing.Point(240, 168);
			this.btnCET.Name = "btnCET";
			this.btnCET.Size = new System.Drawing.Size(120, 56);
			this.btnCET.TabIndex = 18;
			this.btnCET.Text = "CET Plot";
			this.btnCET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnCET.Click += new System.EventHandler(this.btnCET_Click);
			// 
			// btnTabular
			// 
			this.btnTabular.Image = SolmeTro.Properties.Resources.ImgTabular;
			this.btnTabular.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnTabular.Location = new System.Drawing.Point(120, 168);
			this.btnTabular.Name = "btnTabular";
			this.btnTabular.Size = new System.Drawing.Size(120, 56);
			this.btnTabular.TabIndex = 17;
			this.btnTabular.Text = "Tabular Plot";
			this.btnTabular.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnTabular.Click += new System.EventHandler(this.btnTabular_Click);
			// 
			// btnBubble
			// 
			this.btnBubble.Image = SolmeTro.Properties.Resources.ImgBubble;
			this.btnBubble.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnBubble.Location = new System.Drawing.Point(0, 168);
			this.btnBubble.Name = "btnBubble";
			this.btnBubble.Size = new System.Drawing.Size(120, 56);
			this.btnBubble.TabIndex = 16;
			this.btnBubble.Text = "Bubble";
			this.btnBubble.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnBubble.Click += new System.EventHandler(this.btnBubble_Click);
			// 
			// btnScatter
			// 
			this.btnScatter.Image = ((System.Drawing.Image)(resources.GetObject("btnScatter.Image")));
			this.btnScatter.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnScatter.Location = new System.Drawing.Point(360, 112);
			this.btnScatter.Name = "btnScatter";
			this.btnScatter.Size = new System.Drawing.Size(120, 56);
			this.btnScatter.TabIndex = 15;
			this.btnScatter.Text = "Scatter";
			this.btnScatter.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnScatter.Click += new System.EventHandler(this.btnScatter_Click);
			// 
			// btnVSBwLine
			// 
			this.btnVSBwLine.Image = ((System.Drawing.Image)(resources.GetObject("btnVSBwLine.Image")));
			this.btnVSBwLine.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnVSBwLine.Location = new System.Drawing.Point(120, 112);
			this.btnVSBwLine.Name = "btnVSBwLine";
			this.btnVSBwLine.Size = new System.Drawing.Size(120, 56);
			this.btnVSBwLine.TabIndex = 12;
			this.btnVSBwLine.Text = "Vert. S. Bars w/Line";
			this.btnVSBwLine.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnVSBwLine.Click += new System.EventHandler(this.btnVSBwLine_Click);
			// 
			// btnVPBwLine
			// 
			this.btnVPBwLine.Image = ((System.Drawing.Image)(resources.GetObject("btnVPBwLine.Image")));
			this.btnVPBwLine.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnVPBwLine.Location = new System.Drawing.Point(0, 112);
			this.btnVPBwLine.Name = "btnVPBwLine";
			this.btnVPBwLine.Size = new System.Drawing.Size(120, 56);
			this.btnVPBwLine.TabIndex = 11;
			this.btnVPBwLine.Text = "Vert. P. Bars w/Line";
			this.btnVPBwLine.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnVPBwLine.Click += new System.EventHandler(this.btnVPBwLine_Click);
			// 
			// btnHSB
			// 
			this.btnHSB.Image = ((System.Drawing.Image)(resources.GetObject("btnHSB.Image")));
			this.btnHSB.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnHSB.Location = new System.Drawing.Point(360, 0);
			this.btnHSB.Name = "btnHSB";
			this.btnHSB.Size = new System.Drawing.Size(120, 56);
			this.btnHSB.TabIndex = 6;
			this.btnHSB.Text = "Horz. Stacked Bars";
			this.btnHSB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnHSB.Click += new System.EventHandler(this.btnHSB_Click);
			// 
			// btnHPB
			// 
			this.btnHPB.Image = ((System.Drawing.Image)(resources.GetObject("btnHPB.Image")));
			this.btnHPB.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnHPB.Location = new System.Drawing.Point(240, 0);
			this.btnHPB.Name = "btnHPB";
			this.btnHPB.Size = new System.Drawing.Size(120, 56);
			this.btnHPB.TabIndex = 5;
			this.btnHPB.Text = "Horz. Parallel Bars";
			this.btnHPB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnHPB.Click += new System.EventHandler(this.btnHPB_Click);
			// 
			// btnTabGrid
			// 
			this.btnTabGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnTabGrid.Image")));
			this.btnTabGrid.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnTabGrid.Location = new System.Drawing.Point(360, 56);
			this.btnTabGrid.Name = "btnTabGrid";
			this.btnTabGrid.Size = new System.Drawing.Size(120, 56);
			this.btnTabGrid.TabIndex = 10;
			this.btnTabGrid.Text = "Grid Plot";
			this.btnTabGrid.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnTabGrid.Click += new System.EventHandler(this.btnTabGrid_Click);
			// 
			// btnPies
			// 
			this.btnPies.Image = ((System.Drawing.Image)(resources.GetObject("btnPies.Image")));
			this.btnPies.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnPies.Location = new System.Drawing.Point(240, 56);
			this.btnPies.Name = "btnPies";
			this.btnPies.Size = new System.Drawing.Size(120, 56);
			this.btnPies.TabIndex = 9;
			this.btnPies.Text = "Pies";
			this.btnPies.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnPies.Click += new System.EventHandler(this.btnPies_Click);
			// 
			// btnLayer
			// 
			this.btnLayer.Image = ((System.Drawing.Image)(resources.GetObject("btnLayer.Image")));
			this.btnLayer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnLayer.Location = new System.Drawing.Point(120, 56);
			this.btnLayer.Name = "btnLayer";
			this.btnLayer.Size = new System.Drawing.Size(120, 56);
			this.btnLayer.TabIndex = 8;
			this.btnLayer.Text = "Layers";
			this.btnLayer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnLayer.Click += new System.EventHandler(this.btnLayer_Click);
			// 
			// btnVSBar
			// 
			this.btnVSBar.Image = ((System.Drawing.Image)(resources.GetObject("btnVSBar.Image")));
			this.btnVSBar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnVSBar.Location = new System.Drawing.Point(120, 0);
			this.btnVSBar.Name = "btnVSBar";
			this.btnVSBar.Size = new System.Drawing.Size(120, 56);
			this.btnVSBar.TabIndex = 4;
			this.btnVSBar.Text = "Vert. Stacked Bars";
			this.btnVSBar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnVSBar.Click += new System.EventHandler(this.btnVSBar_Click);
			// 
			// btnLine
			// 
			this.btnLine.Image = ((System.Drawing.Image)(resources.GetObject("btnLine.Image")));
			this.btnLine.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnLine.Location = new System.Drawing.Point(0, 56);
			this.btnLine.Name = "btnLine";
			this.btnLine.Size = new System.Drawing.Size(120, 56);
			this.btnLine.TabIndex = 7;
			this.btnLine.Text = "Lines";
			this.btnLine.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnLine.Click += new System.EventHandler(this.btnLine_Click);
			// 
			// btnVPBar
			// 
			this.btnVPBar.Image = ((System.Drawing.Image)(resources.GetObject("btnVPBar.Image")));
			this.btnVPBar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnVPBar.Location = new System.Drawing.Point(0, 0);
			this.btnVPBar.Name = "btnVPBar";
			this.btnVPBar.Size = new System.Drawing.Size(120, 56);
			this.btnVPBar.TabIndex = 3;
			this.btnVPBar.Text = "Vert. Parallel Bars";
			this.btnVPBar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnVPBar.Click += new System.EventHandler(this.btnVPBar_Click);
			// 
			// PlotType
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 323);
			this.Controls.Add(this.btnCET);
			this.Controls.Add(this.btnTabular);
			this.Controls.Add(this.btnBubble);
			this.Controls.Add(this.btnScatter);
			this.Controls.Add(this.btnNoPlot);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnVSBwLine);
			this.Controls.Add(this.btnVPBwLine);
			this.Controls.Add(this.btnHSB);
			this.Controls.Add(this.btnHPB);
			this.Controls.Add(this.btnTabGrid);
			this.Controls.Add(this.btnPies);
			this.Controls.Add(this.btnLayer);
			this.Controls.Add(this.btnVSBar);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnLine);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnVPBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PlotType";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select the Plot Type to Display";
			this.ResumeLayout(false);

		}
		#endregion
		//::*****************************************************************************^*****^******

		//8231*[btnVPBar_Click]***********************************************************^*****^******
		private void btnVPBar_Click(System.Object sender,System.EventArgs e) {
			// Every plot button follows this pattern: record the code, then fire btnOK's Click
			// handler. The dialog closes with an OK result and NewIPTy already holding the new
			// choice.
			SetPlotType(PlotTypeCode.VPB);
			btnOK.PerformClick();
		}

		//56*************************************************************************033*******2**^*****
		///<summary>Close the dialog with a Cancel response.</summary>
		///<remarks>Passed Parameters:<para/>
		///          sender: The object which called this</para>
		///     <para>       e: Arguments</para>
		///</remarks>
		///::****************************************************************************^******
		private void btnCancel_Click(object sender,System.EventArgs e) {
			// btnCancel also carries DialogResult.Cancel from the designer. Setting it here keeps
			// the result explicit before Close, and NewIPTy is left unchanged.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		//56*************************************************************************033*******2**^*****
		//[btnVerticalSB_Click]***********************************************************^*****^******
		private void btnVSBar_Click(System.Object sender,System.EventArgs e) {
			// Same select-then-confirm pattern as btnVPBar_Click, for the vertical stacked bar
			// code.
			SetPlotType(PlotTypeCode.VSB);
			btnOK.PerformClick();
		}

		//56*************************************************************************033*******2**^*****
		///<summary>Use the "Click" event of the area button to set the plot type.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///::****************************************************************************^*****^******
		private void btnLayer_Click(object sender,System.EventArgs e) {
			// Selecting Layers closes the dialog at once with an OK result.
			SetPlotType(PlotTypeCode.Layers);
			btnOK.PerformClick();
		}

		///<summary>Use the "Click" event of the area button to set the plot type.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///::****************************************************************************^*****^******
		private void btnPies_Click(object sender,System.EventArgs e) {
			// Selecting Pies records that code and closes with OK.
			SetPlotType(PlotTypeCode.Pies);
			btnOK.PerformClick();
		}

		///<summary>Use the "Click" event of the area button to set the plot type.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///::****************************************************************************^*****^******
		private void btnTabGrid_Click(object sender,System.EventArgs e) {
			// The "Grid Plot" button maps to PlotTypeCode.Grid and closes with OK.
			SetPlotType(PlotTypeCode.Grid);
			btnOK.PerformClick();
		}

		//=========================================================================^¯¯¯¯¯¯^
		///<summary>Close the dialog with an OK response</summary>
		///<remarks>Passed Parameters:<para/>
		///          sender: The object which called this</para>
		///     <para>       e: Arguments</para>
		///</remarks>
		///::¯¯¯¯¯¯¯¯¯¯^
		private void btnOK_Click(object sender,System.EventArgs e) {
			// OK is the signal for the caller to read NewIPTy. Every plot button ends here through
			// PerformClick, so the OK result always comes with a freshly set type.
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		//56*************************************************************************033*******2****
		///<summary>Sets the plot type variable NewIPTy and shows its title</summary>
		///<remarks><para>Called by the button click events.</para>
		///		 Passed Parameters:<para/>
		///          pt: The plot type code to be recorded<para/>
		///</remarks>
		///:::¯¯¯¯¯¯¯¯¯¯^
		private void SetPlotType(PlotTypeCode pt) {
			// The field is stored first so that the label lookup below uses the value just
			// recorded.
			NewIPTy = pt;
			// The title is found by the enum's underlying integer. For example, if a code's value
			// were 3, the label would show PlotTypeTit[3]. The table needs an entry for every code
			// a button can pass, or the indexer throws and the dialog never reaches OK.
			label1.Text = fMain.PlotTypeTit[(int)NewIPTy];
		}

		//56*************************************************************************033*******2**^*****
		///<summary>Use the "Click" event of the area button to set the plot type.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///:::****************************************************************************^******
		private void btnHPB_Click(object sender,System.EventArgs e) {
			// Horizontal parallel bar choice, confirmed immediately through OK.
			SetPlotType(PlotTypeCode.HPB);
			btnOK.PerformClick();
		}

		///<summary>Use the "Click" event of the area button to set the plot type.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///::****************************************************************************^******
		private void btnHSB_Click(object sender,System.EventArgs e) {
			// Horizontal stacked bar choice, confirmed immediately through OK.
			SetPlotType(PlotTypeCode.HSB);
			btnOK.PerformClick();
		}

		//56*************************************************************************033*******2**^*****
		///<summary>Use the "Click" event of the area button to set the plot type.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///:::****************************************************************************^******
		private void btnLine_Click(object sender,System.EventArgs e) {
			// The "Lines" button maps to PlotTypeCode.Lines and then confirms with OK.
			SetPlotType(PlotTypeCode.Lines);
			btnOK.PerformClick();
		}

		//56*************************************************************************033*******2**^*****
		///<summary>Use the "Click" event of the area button to set the plot type.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///:::****************************************************************************^******
		private void btnVPBwLine_Click(object sender,System.EventArgs e) {
			// Vertical parallel bars with a line, recorded and confirmed in one click.
			SetPlotType(PlotTypeCode.VPBwLine);
			btnOK.PerformClick();
		}

		///<summary>Use the "Click" event of the area button to set the plot type.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///:::****************************************************************************^******
		private void btnVSBwLine_Click(object sender,System.EventArgs e) {
			// Vertical stacked bars with a line, recorded and confirmed in one click.
			SetPlotType(PlotTypeCode.VSBwLine);
			btnOK.PerformClick();
		}

		//56*************************************************************************033*******2**^*****
		///<summary>Use the "Click" event of the area button to go to help subsystem.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///:::****************************************************************************^*****^******
		private void btnHelp_Click(object sender,System.EventArgs e) {
			// The help path is copied from fMain.Helpfile into HP.HelpNamespace on each click, so
			// the current setting is used. The dialog stays open and NewIPTy is not changed.
			fMain.HP.HelpNamespace = fMain.Helpfile;
			// Opens the help file's keyword index at the "Plot Types" entry, with this dialog as
			// the parent.
			Help.ShowHelp(this,fMain.HP.HelpNamespace,HelpNavigator.KeywordIndex,"Plot Types");
		}

		//56*************************************************************************033*******2**^*****
		///<summary>Use the "Click" event of the area button to set the plot type.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///:::****************************************************************************^******
		private void btnNoPlot_Click(object sender,System.EventArgs e) {
			// No Plot is a real selection, not a cancel: the caller gets an OK result with NewIPTy
			// set to NoPlot.
			SetPlotType(PlotTypeCode.NoPlot);
			btnOK.PerformClick();
		}

		//56*************************************************************************033*******2**^*****
		///<summary>Use the "Click" event of the area button to set the plot type.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///::****************************************************************************^******
		private void btnScatter_Click(object sender,System.EventArgs e) {
			// The Scatter button takes its image from this form's resources and otherwise behaves
			// like the other plot buttons.
			SetPlotType(PlotTypeCode.Scatter);
			btnOK.PerformClick();
		}

		//56*************************************************************************033*******2**^*****
		///<summary>Use the "Click" event of the area button to set the plot type.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///:::****************************************************************************^******
		private void btnBubble_Click(object sender,System.EventArgs e) {
			// The Bubble button takes its image from the project resources, yet selection works
			// the same way.
			SetPlotType(PlotTypeCode.Bubble);
			btnOK.PerformClick();
		}

		//56*************************************************************************033*******2**^*****
		///<summary>Use the "Click" event of the area button to set the plot type.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///:::****************************************************************************^******
		private void btnTabular_Click(object sender,System.EventArgs e) {
			// Tabular choice, recorded through SetPlotType and then confirmed with OK.
			SetPlotType(PlotTypeCode.Tabular);
			btnOK.PerformClick();
		}

		//56*************************************************************************033*******2**^*****
		///<summary>Use the "Click" event of the area button to set the plot type.</summary>
		///<param name="sender">The object which called this</param>
		///<param name="e">Arguments</param>
		///::****************************************************************************^******
		private void btnCET_Click(object sender,System.EventArgs e) {
			// CET choice, recorded through SetPlotType and then confirmed with OK, the same as
			// every other plot button.
			SetPlotType(PlotTypeCode.CET);
			btnOK.PerformClick();
		}
	}
}
