namespace MDAccess
{
  partial class frmMultiPlotPosition
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMultiPlotPosition));
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnHelp = new System.Windows.Forms.Button();
      this.lblPlot1 = new System.Windows.Forms.Label();
      this.lblPlot2 = new System.Windows.Forms.Label();
      this.lblPlot3 = new System.Windows.Forms.Label();
      this.lblPlot4 = new System.Windows.Forms.Label();
      this.lblPlot5 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.txtP1L = new System.Windows.Forms.TextBox();
      this.txtP1T = new System.Windows.Forms.TextBox();
      this.txtP1W = new System.Windows.Forms.TextBox();
      this.txtP1H = new System.Windows.Forms.TextBox();
      this.txtP2H = new System.Windows.Forms.TextBox();
      this.txtP2W = new System.Windows.Forms.TextBox();
      this.txtP2T = new System.Windows.Forms.TextBox();
      this.txtP2L = new System.Windows.Forms.TextBox();
      this.txtP3H = new System.Windows.Forms.TextBox();
      this.txtP3W = new System.Windows.Forms.TextBox();
      this.txtP3T = new System.Windows.Forms.TextBox();
      this.txtP3L = new System.Windows.Forms.TextBox();
      this.txtP4H = new System.Windows.Forms.TextBox();
      this.txtP4W = new System.Windows.Forms.TextBox();
      this.txtP4T = new System.Windows.Forms.TextBox();
      this.txtP4L = new System.Windows.Forms.TextBox();
      this.txtP5H = new System.Windows.Forms.TextBox();
      this.txtP5W = new System.Windows.Forms.TextBox();
      this.txtP5T = new System.Windows.Forms.TextBox();
      this.txtP5L = new System.Windows.Forms.TextBox();
      this.btnDefPos = new System.Windows.Forms.Button();
      this.txtP6H = new System.Windows.Forms.TextBox();
      this.txtP6W = new System.Windows.Forms.TextBox();
      this.txtP6T = new System.Windows.Forms.TextBox();
      this.txtP6L = new System.Windows.Forms.TextBox();
      this.lblPlot6 = new System.Windows.Forms.Label();
      this.lblPlot7 = new System.Windows.Forms.Label();
      this.lblPlot8 = new System.Windows.Forms.Label();
      this.lblPlot9 = new System.Windows.Forms.Label();
      this.lblPlot10 = new System.Windows.Forms.Label();
      this.lblPlot11 = new System.Windows.Forms.Label();
      this.lblPlot12 = new System.Windows.Forms.Label();
      this.lblPlot13 = new System.Windows.Forms.Label();
      this.lblPlot14 = new System.Windows.Forms.Label();
      this.lblPlot15 = new System.Windows.Forms.Label();
      this.lblPlot16 = new System.Windows.Forms.Label();
      this.lblPlot17 = new System.Windows.Forms.Label();
      this.lblPlot18 = new System.Windows.Forms.Label();
      this.lblPlot19 = new System.Windows.Forms.Label();
      this.lblPlot20 = new System.Windows.Forms.Label();
      this.txtP7H = new System.Windows.Forms.TextBox();
      this.txtP7W = new System.Windows.Forms.TextBox();
      this.txtP7T = new System.Windows.Forms.TextBox();
      this.txtP7L = new System.Windows.Forms.TextBox();
      this.txtP8H = new System.Windows.Forms.TextBox();
      this.txtP8W = new System.Windows.Forms.TextBox();
      this.txtP8T = new System.Windows.Forms.TextBox();
      this.txtP8L = new System.Windows.Forms.TextBox();
      this.txtP9H = new System.Windows.Forms.TextBox();
      this.txtP9W = new System.Windows.Forms.TextBox();
      this.txtP9T = new System.Windows.Forms.TextBox();
      this.txtP9L = new System.Windows.Forms.TextBox();
      this.txtP10H = new System.Windows.Forms.TextBox();
      this.txtP10W = new System.Windows.Forms.TextBox();
      this.txtP10T = new System.Windows.Forms.TextBox();
      this.txtP10L = new System.Windows.Forms.TextBox();
      this.txtP11H = new System.Windows.Forms.TextBox();
      this.txtP11W = new System.Windows.Forms.TextBox();
      this.txtP11T = new System.Windows.Forms.TextBox();
      this.txtP11L = new System.Windows.Forms.TextBox();
      this.txtP12H = new System.Windows.Forms.TextBox();
      this.txtP12W = new System.Windows.Forms.TextBox();
      this.txtP12T = new System.Windows.Forms.TextBox();
      this.txtP12L = new System.Windows.Forms.TextBox();
      this.txtP13H = new System.Windows.Forms.TextBox();
      this.txtP13W = new System.Windows.Forms.TextBox();
      this.txtP13T = new System.Windows.Forms.TextBox();
      this.txtP13L = new System.Windows.Forms.TextBox();
      this.txtP14H = new System.Windows.Forms.TextBox();
      this.txtP14W = new System.Windows.Forms.TextBox();
      this.txtP14T = new System.Windows.Forms.TextBox();
      this.txtP14L = new System.Windows.Forms.TextBox();
      this.txtP15H = new System.Windows.Forms.TextBox();
      this.txtP15W = new System.Windows.Forms.TextBox();
      this.txtP15T = new System.Windows.Forms.TextBox();
      this.txtP15L = new System.Windows.Forms.TextBox();
      this.txtP16H = new System.Windows.Forms.TextBox();
      this.txtP16W = new System.Windows.Forms.TextBox();
      this.txtP16T = new System.Windows.Forms.TextBox();
      this.txtP16L = new System.Windows.Forms.TextBox();
      this.txtP17H = new System.Windows.Forms.TextBox();
      this.txtP17W = new System.Windows.Forms.TextBox();
      this.txtP17T = new System.Windows.Forms.TextBox();
      this.txtP17L = new System.Windows.Forms.TextBox();
      this.txtP18H = new System.Windows.Forms.TextBox();
      this.txtP18W = new System.Windows.Forms.TextBox();
      this.txtP18T = new System.Windows.Forms.TextBox();
      this.txtP18L = new System.Windows.Forms.TextBox();
      this.txtP19H = new System.Windows.Forms.TextBox();
      this.txtP19W = new System.Windows.Forms.TextBox();
      this.txtP19T = new System.Windows.Forms.TextBox();
      this.txtP19L = new System.Windows.Forms.TextBox();
      this.txtP20H = new System.Windows.Forms.TextBox();
      this.txtP20W = new System.Windows.Forms.TextBox();
      this.txtP20T = new System.Windows.Forms.TextBox();
      this.txtP20L = new System.Windows.Forms.TextBox();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.gbButtons = new System.Windows.Forms.GroupBox();
      this.chkReduce = new System.Windows.Forms.CheckBox();
      this.gbPlotPages = new System.Windows.Forms.GroupBox();
      this.cmbNPRows = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.cmbNPCols = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.gbButtons.SuspendLayout();
      this.gbPlotPages.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(89, 42);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 4;
      this.btnOK.Text = "&Ok";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(195, 42);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 5;
      this.btnCancel.Text = "&Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnHelp
      // 
      this.btnHelp.Location = new System.Drawing.Point(301, 42);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(75, 23);
      this.btnHelp.TabIndex = 6;
      this.btnHelp.Text = "&Help";
      this.btnHelp.UseVisualStyleBackColor = true;
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // lblPlot1
      // 
      this.lblPlot1.AutoSize = true;
      this.lblPlot1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot1.Location = new System.Drawing.Point(39, 58);
      this.lblPlot1.Name = "lblPlot1";
      this.lblPlot1.Size = new System.Drawing.Size(44, 13);
      this.lblPlot1.TabIndex = 7;
      this.lblPlot1.Text = "Plot 1:";
      // 
      // lblPlot2
      // 
      this.lblPlot2.AutoSize = true;
      this.lblPlot2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot2.Location = new System.Drawing.Point(39, 81);
      this.lblPlot2.Name = "lblPlot2";
      this.lblPlot2.Size = new System.Drawing.Size(44, 13);
      this.lblPlot2.TabIndex = 8;
      this.lblPlot2.Text = "Plot 2:";
      // 
      // lblPlot3
      // 
      this.lblPlot3.AutoSize = true;
      this.lblPlot3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot3.Location = new System.Drawing.Point(39, 104);
      this.lblPlot3.Name = "lblPlot3";
      this.lblPlot3.Size = new System.Drawing.Size(44, 13);
      this.lblPlot3.TabIndex = 9;
      this.lblPlot3.Text = "Plot 3:";
      // 
      // lblPlot4
      // 
      this.lblPlot4.AutoSize = true;
      this.lblPlot4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot4.Location = new System.Drawing.Point(39, 127);
      this.lblPlot4.Name = "lblPlot4";
      this.lblPlot4.Size = new System.Drawing.Size(44, 13);
      this.lblPlot4.TabIndex = 10;
      this.lblPlot4.Text = "Plot 4:";
      // 
      // lblPlot5
      // 
      this.lblPlot5.AutoSize = true;
      this.lblPlot5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot5.Location = new System.Drawing.Point(39, 150);
      this.lblPlot5.Name = "lblPlot5";
      this.lblPlot5.Size = new System.Drawing.Size(44, 13);
      this.lblPlot5.TabIndex = 11;
      this.lblPlot5.Text = "Plot 5:";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label5.Location = new System.Drawing.Point(90, 39);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(91, 13);
      this.label5.TabIndex = 12;
      this.label5.Text = "% Left Position";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label6.Location = new System.Drawing.Point(189, 39);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(91, 13);
      this.label6.TabIndex = 13;
      this.label6.Text = "% Top Position";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label7.Location = new System.Drawing.Point(306, 39);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(49, 13);
      this.label7.TabIndex = 14;
      this.label7.Text = "%Width";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label8.Location = new System.Drawing.Point(378, 39);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(57, 13);
      this.label8.TabIndex = 15;
      this.label8.Text = "% Height";
      // 
      // txtP1L
      // 
      this.txtP1L.Location = new System.Drawing.Point(105, 55);
      this.txtP1L.Name = "txtP1L";
      this.txtP1L.Size = new System.Drawing.Size(61, 20);
      this.txtP1L.TabIndex = 16;
      // 
      // txtP1T
      // 
      this.txtP1T.Location = new System.Drawing.Point(196, 55);
      this.txtP1T.Name = "txtP1T";
      this.txtP1T.Size = new System.Drawing.Size(61, 20);
      this.txtP1T.TabIndex = 17;
      // 
      // txtP1W
      // 
      this.txtP1W.Location = new System.Drawing.Point(289, 55);
      this.txtP1W.Name = "txtP1W";
      this.txtP1W.Size = new System.Drawing.Size(61, 20);
      this.txtP1W.TabIndex = 18;
      // 
      // txtP1H
      // 
      this.txtP1H.Location = new System.Drawing.Point(369, 55);
      this.txtP1H.Name = "txtP1H";
      this.txtP1H.Size = new System.Drawing.Size(61, 20);
      this.txtP1H.TabIndex = 19;
      // 
      // txtP2H
      // 
      this.txtP2H.Location = new System.Drawing.Point(369, 78);
      this.txtP2H.Name = "txtP2H";
      this.txtP2H.Size = new System.Drawing.Size(61, 20);
      this.txtP2H.TabIndex = 23;
      // 
      // txtP2W
      // 
      this.txtP2W.Location = new System.Drawing.Point(289, 78);
      this.txtP2W.Name = "txtP2W";
      this.txtP2W.Size = new System.Drawing.Size(61, 20);
      this.txtP2W.TabIndex = 22;
      // 
      // txtP2T
      // 
      this.txtP2T.Location = new System.Drawing.Point(196, 78);
      this.txtP2T.Name = "txtP2T";
      this.txtP2T.Size = new System.Drawing.Size(61, 20);
      this.txtP2T.TabIndex = 21;
      // 
      // txtP2L
      // 
      this.txtP2L.Location = new System.Drawing.Point(105, 78);
      this.txtP2L.Name = "txtP2L";
      this.txtP2L.Size = new System.Drawing.Size(61, 20);
      this.txtP2L.TabIndex = 20;
      // 
      // txtP3H
      // 
      this.txtP3H.Location = new System.Drawing.Point(369, 101);
      this.txtP3H.Name = "txtP3H";
      this.txtP3H.Size = new System.Drawing.Size(61, 20);
      this.txtP3H.TabIndex = 27;
      // 
      // txtP3W
      // 
      this.txtP3W.Location = new System.Drawing.Point(289, 101);
      this.txtP3W.Name = "txtP3W";
      this.txtP3W.Size = new System.Drawing.Size(61, 20);
      this.txtP3W.TabIndex = 26;
      // 
      // txtP3T
      // 
      this.txtP3T.Location = new System.Drawing.Point(196, 101);
      this.txtP3T.Name = "txtP3T";
      this.txtP3T.Size = new System.Drawing.Size(61, 20);
      this.txtP3T.TabIndex = 25;
      // 
      // txtP3L
      // 
      this.txtP3L.Location = new System.Drawing.Point(105, 101);
      this.txtP3L.Name = "txtP3L";
      this.txtP3L.Size = new System.Drawing.Size(61, 20);
      this.txtP3L.TabIndex = 24;
      // 
      // txtP4H
      // 
      this.txtP4H.Location = new System.Drawing.Point(369, 124);
      this.txtP4H.Name = "txtP4H";
      this.txtP4H.Size = new System.Drawing.Size(61, 20);
      this.txtP4H.TabIndex = 31;
      // 
      // txtP4W
      // 
      this.txtP4W.Location = new System.Drawing.Point(289, 124);
      this.txtP4W.Name = "txtP4W";
      this.txtP4W.Size = new System.Drawing.Size(61, 20);
      this.txtP4W.TabIndex = 30;
      // 
      // txtP4T
      // 
      this.txtP4T.Location = new System.Drawing.Point(196, 124);
      this.txtP4T.Name = "txtP4T";
      this.txtP4T.Size = new System.Drawing.Size(61, 20);
      this.txtP4T.TabIndex = 29;
      // 
      // txtP4L
      // 
      this.txtP4L.Location = new System.Drawing.Point(105, 124);
      this.txtP4L.Name = "txtP4L";
      this.txtP4L.Size = new System.Drawing.Size(61, 20);
      this.txtP4L.TabIndex = 28;
      // 
      // txtP5H
      // 
      this.txtP5H.Location = new System.Drawing.Point(369, 147);
      this.txtP5H.Name = "txtP5H";
      this.txtP5H.Size = new System.Drawing.Size(61, 20);
      this.txtP5H.TabIndex = 35;
      // 
      // txtP5W
      // 
      this.txtP5W.Location = new System.Drawing.Point(289, 147);
      this.txtP5W.Name = "txtP5W";
      this.txtP5W.Size = new System.Drawing.Size(61, 20);
      this.txtP5W.TabIndex = 34;
      // 
      // txtP5T
      // 
      this.txtP5T.Location = new System.Drawing.Point(196, 147);
      this.txtP5T.Name = "txtP5T";
      this.txtP5T.Size = new System.Drawing.Size(61, 20);
      this.txtP5T.TabIndex = 33;
      // 
      // txtP5L
      // 
      this.txtP5L.Location = new System.Drawing.Point(105, 147);
      this.txtP5L.Name = "txtP5L";
      this.txtP5L.Size = new System.Drawing.Size(61, 20);
      this.txtP5L.TabIndex = 32;
      // 
      // btnDefPos
      // 
      this.btnDefPos.Location = new System.Drawing.Point(159, 76);
      this.btnDefPos.Name = "btnDefPos";
      this.btnDefPos.Size = new System.Drawing.Size(146, 23);
      this.btnDefPos.TabIndex = 36;
      this.btnDefPos.Text = "Set Default Positions";
      this.toolTip1.SetToolTip(this.btnDefPos, "Set Positions evenly dispersed across the Form");
      this.btnDefPos.UseVisualStyleBackColor = true;
      this.btnDefPos.Click += new System.EventHandler(this.btnDefPos_Click);
      // 
      // txtP6H
      // 
      this.txtP6H.Location = new System.Drawing.Point(369, 170);
      this.txtP6H.Name = "txtP6H";
      this.txtP6H.Size = new System.Drawing.Size(61, 20);
      this.txtP6H.TabIndex = 41;
      // 
      // txtP6W
      // 
      this.txtP6W.Location = new System.Drawing.Point(289, 170);
      this.txtP6W.Name = "txtP6W";
      this.txtP6W.Size = new System.Drawing.Size(61, 20);
      this.txtP6W.TabIndex = 40;
      // 
      // txtP6T
      // 
      this.txtP6T.Location = new System.Drawing.Point(196, 170);
      this.txtP6T.Name = "txtP6T";
      this.txtP6T.Size = new System.Drawing.Size(61, 20);
      this.txtP6T.TabIndex = 39;
      // 
      // txtP6L
      // 
      this.txtP6L.Location = new System.Drawing.Point(105, 170);
      this.txtP6L.Name = "txtP6L";
      this.txtP6L.Size = new System.Drawing.Size(61, 20);
      this.txtP6L.TabIndex = 38;
      // 
      // lblPlot6
      // 
      this.lblPlot6.AutoSize = true;
      this.lblPlot6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot6.Location = new System.Drawing.Point(39, 173);
      this.lblPlot6.Name = "lblPlot6";
      this.lblPlot6.Size = new System.Drawing.Size(44, 13);
      this.lblPlot6.TabIndex = 37;
      this.lblPlot6.Text = "Plot 6:";
      // 
      // lblPlot7
      // 
      this.lblPlot7.AutoSize = true;
      this.lblPlot7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot7.Location = new System.Drawing.Point(39, 196);
      this.lblPlot7.Name = "lblPlot7";
      this.lblPlot7.Size = new System.Drawing.Size(44, 13);
      this.lblPlot7.TabIndex = 42;
      this.lblPlot7.Text = "Plot 7:";
      // 
      // lblPlot8
      // 
      this.lblPlot8.AutoSize = true;
      this.lblPlot8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot8.Location = new System.Drawing.Point(39, 219);
      this.lblPlot8.Name = "lblPlot8";
      this.lblPlot8.Size = new System.Drawing.Size(44, 13);
      this.lblPlot8.TabIndex = 43;
      this.lblPlot8.Text = "Plot 8:";
      // 
      // lblPlot9
      // 
      this.lblPlot9.AutoSize = true;
      this.lblPlot9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot9.Location = new System.Drawing.Point(39, 242);
      this.lblPlot9.Name = "lblPlot9";
      this.lblPlot9.Size = new System.Drawing.Size(44, 13);
      this.lblPlot9.TabIndex = 44;
      this.lblPlot9.Text = "Plot 9:";
      // 
      // lblPlot10
      // 
      this.lblPlot10.AutoSize = true;
      this.lblPlot10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot10.Location = new System.Drawing.Point(32, 265);
      this.lblPlot10.Name = "lblPlot10";
      this.lblPlot10.Size = new System.Drawing.Size(51, 13);
      this.lblPlot10.TabIndex = 45;
      this.lblPlot10.Text = "Plot 10:";
      // 
      // lblPlot11
      // 
      this.lblPlot11.AutoSize = true;
      this.lblPlot11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot11.Location = new System.Drawing.Point(32, 288);
      this.lblPlot11.Name = "lblPlot11";
      this.lblPlot11.Size = new System.Drawing.Size(51, 13);
      this.lblPlot11.TabIndex = 46;
      this.lblPlot11.Text = "Plot 11:";
      // 
      // lblPlot12
      // 
      this.lblPlot12.AutoSize = true;
      this.lblPlot12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot12.Location = new System.Drawing.Point(32, 311);
      this.lblPlot12.Name = "lblPlot12";
      this.lblPlot12.Size = new System.Drawing.Size(51, 13);
      this.lblPlot12.TabIndex = 47;
      this.lblPlot12.Text = "Plot 12:";
      // 
      // lblPlot13
      // 
      this.lblPlot13.AutoSize = true;
      this.lblPlot13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot13.Location = new System.Drawing.Point(32, 334);
      this.lblPlot13.Name = "lblPlot13";
      this.lblPlot13.Size = new System.Drawing.Size(51, 13);
      this.lblPlot13.TabIndex = 48;
      this.lblPlot13.Text = "Plot 13:";
      // 
      // lblPlot14
      // 
      this.lblPlot14.AutoSize = true;
      this.lblPlot14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot14.Location = new System.Drawing.Point(32, 357);
      this.lblPlot14.Name = "lblPlot14";
      this.lblPlot14.Size = new System.Drawing.Size(51, 13);
      this.lblPlot14.TabIndex = 49;
      this.lblPlot14.Text = "Plot 14:";
      // 
      // lblPlot15
      // 
      this.lblPlot15.AutoSize = true;
      this.lblPlot15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot15.Location = new System.Drawing.Point(32, 380);
      this.lblPlot15.Name = "lblPlot15";
      this.lblPlot15.Size = new System.Drawing.Size(51, 13);
      this.lblPlot15.TabIndex = 50;
      this.lblPlot15.Text = "Plot 15:";
      // 
      // lblPlot16
      // 
      this.lblPlot16.AutoSize = true;
      this.lblPlot16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot16.Location = new System.Drawing.Point(32, 403);
      this.lblPlot16.Name = "lblPlot16";
      this.lblPlot16.Size = new System.Drawing.Size(51, 13);
      this.lblPlot16.TabIndex = 51;
      this.lblPlot16.Text = "Plot 16:";
      // 
      // lblPlot17
      // 
      this.lblPlot17.AutoSize = true;
      this.lblPlot17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot17.Location = new System.Drawing.Point(32, 426);
      this.lblPlot17.Name = "lblPlot17";
      this.lblPlot17.Size = new System.Drawing.Size(51, 13);
      this.lblPlot17.TabIndex = 52;
      this.lblPlot17.Text = "Plot 17:";
      // 
      // lblPlot18
      // 
      this.lblPlot18.AutoSize = true;
      this.lblPlot18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot18.Location = new System.Drawing.Point(32, 449);
      this.lblPlot18.Name = "lblPlot18";
      this.lblPlot18.Size = new System.Drawing.Size(51, 13);
      this.lblPlot18.TabIndex = 53;
      this.lblPlot18.Text = "Plot 18:";
      // 
      // lblPlot19
      // 
      this.lblPlot19.AutoSize = true;
      this.lblPlot19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot19.Location = new System.Drawing.Point(32, 472);
      this.lblPlot19.Name = "lblPlot19";
      this.lblPlot19.Size = new System.Drawing.Size(51, 13);
      this.lblPlot19.TabIndex = 54;
      this.lblPlot19.Text = "Plot 19:";
      // 
      // lblPlot20
      // 
      this.lblPlot20.AutoSize = true;
      this.lblPlot20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPlot20.Location = new System.Drawing.Point(32, 495);
      this.lblPlot20.Name = "lblPlot20";
      this.lblPlot20.Size = new System.Drawing.Size(51, 13);
      this.lblPlot20.TabIndex = 55;
      this.lblPlot20.Text = "Plot 20:";
      // 
      // txtP7H
      // 
      this.txtP7H.Location = new System.Drawing.Point(369, 193);
      this.txtP7H.Name = "txtP7H";
      this.txtP7H.Size = new System.Drawing.Size(61, 20);
      this.txtP7H.TabIndex = 59;
      // 
      // txtP7W
      // 
      this.txtP7W.Location = new System.Drawing.Point(289, 193);
      this.txtP7W.Name = "txtP7W";
      this.txtP7W.Size = new System.Drawing.Size(61, 20);
      this.txtP7W.TabIndex = 58;
      // 
      // txtP7T
      // 
      this.txtP7T.Location = new System.Drawing.Point(196, 193);
      this.txtP7T.Name = "txtP7T";
      this.txtP7T.Size = new System.Drawing.Size(61, 20);
      this.txtP7T.TabIndex = 57;
      // 
      // txtP7L
      // 
      this.txtP7L.Location = new System.Drawing.Point(105, 193);
      this.txtP7L.Name = "txtP7L";
      this.txtP7L.Size = new System.Drawing.Size(61, 20);
      this.txtP7L.TabIndex = 56;
      // 
      // txtP8H
      // 
      this.txtP8H.Location = new System.Drawing.Point(369, 216);
      this.txtP8H.Name = "txtP8H";
      this.txtP8H.Size = new System.Drawing.Size(61, 20);
      this.txtP8H.TabIndex = 63;
      // 
      // txtP8W
      // 
      this.txtP8W.Location = new System.Drawing.Point(289, 216);
      this.txtP8W.Name = "txtP8W";
      this.txtP8W.Size = new System.Drawing.Size(61, 20);
      this.txtP8W.TabIndex = 62;
      // 
      // txtP8T
      // 
      this.txtP8T.Location = new System.Drawing.Point(196, 216);
      this.txtP8T.Name = "txtP8T";
      this.txtP8T.Size = new System.Drawing.Size(61, 20);
      this.txtP8T.TabIndex = 61;
      // 
      // txtP8L
      // 
      this.txtP8L.Location = new System.Drawing.Point(105, 216);
      this.txtP8L.Name = "txtP8L";
      this.txtP8L.Size = new System.Drawing.Size(61, 20);
      this.txtP8L.TabIndex = 60;
      // 
      // txtP9H
      // 
      this.txtP9H.Location = new System.Drawing.Point(369, 239);
      this.txtP9H.Name = "txtP9H";
      this.txtP9H.Size = new System.Drawing.Size(61, 20);
      this.txtP9H.TabIndex = 67;
      // 
      // txtP9W
      // 
      this.txtP9W.Location = new System.Drawing.Point(289, 239);
      this.txtP9W.Name = "txtP9W";
      this.txtP9W.Size = new System.Drawing.Size(61, 20);
      this.txtP9W.TabIndex = 66;
      // 
      // txtP9T
      // 
      this.txtP9T.Location = new System.Drawing.Point(196, 239);
      this.txtP9T.Name = "txtP9T";
      this.txtP9T.Size = new System.Drawing.Size(61, 20);
      this.txtP9T.TabIndex = 65;
      // 
      // txtP9L
      // 
      this.txtP9L.Location = new System.Drawing.Point(105, 239);
      this.txtP9L.Name = "txtP9L";
      this.txtP9L.Size = new System.Drawing.Size(61, 20);
      this.txtP9L.TabIndex = 64;
      // 
      // txtP10H
      // 
      this.txtP10H.Location = new System.Drawing.Point(369, 262);
      this.txtP10H.Name = "txtP10H";
      this.txtP10H.Size = new System.Drawing.Size(61, 20);
      this.txtP10H.TabIndex = 71;
      // 
      // txtP10W
      // 
      this.txtP10W.Location = new System.Drawing.Point(289, 262);
      this.txtP10W.Name = "txtP10W";
      this.txtP10W.Size = new System.Drawing.Size(61, 20);
      this.txtP10W.TabIndex = 70;
      // 
      // txtP10T
      // 
      this.txtP10T.Location = new System.Drawing.Point(196, 262);
      this.txtP10T.Name = "txtP10T";
      this.txtP10T.Size = new System.Drawing.Size(61, 20);
      this.txtP10T.TabIndex = 69;
      // 
      // txtP10L
      // 
      this.txtP10L.Location = new System.Drawing.Point(105, 262);
      this.txtP10L.Name = "txtP10L";
      this.txtP10L.Size = new System.Drawing.Size(61, 20);
      this.txtP10L.TabIndex = 68;
      // 
      // txtP11H
      // 
      this.txtP11H.Location = new System.Drawing.Point(369, 285);
      this.txtP11H.Name = "txtP11H";
      this.txtP11H.Size = new System.Drawing.Size(61, 20);
      this.txtP11H.TabIndex = 75;
      // 
      // txtP11W
      // 
      this.txtP11W.Location = new System.Drawing.Point(289, 285);
      this.txtP11W.Name = "txtP11W";
      this.txtP11W.Size = new System.Drawing.Size(61, 20);
      this.txtP11W.TabIndex = 74;
      // 
      // txtP11T
      // 
      this.txtP11T.Location = new System.Drawing.Point(196, 285);
      this.txtP11T.Name = "txtP11T";
      this.txtP11T.Size = new System.Drawing.Size(61, 20);
      this.txtP11T.TabIndex = 73;
      // 
      // txtP11L
      // 
      this.txtP11L.Location = new System.Drawing.Point(105, 285);
      this.txtP11L.Name = "txtP11L";
      this.txtP11L.Size = new System.Drawing.Size(61, 20);
      this.txtP11L.TabIndex = 72;
      // 
      // txtP12H
      // 
      this.txtP12H.Location = new System.Drawing.Point(369, 308);
      this.txtP12H.Name = "txtP12H";
      this.txtP12H.Size = new System.Drawing.Size(61, 20);
      this.txtP12H.TabIndex = 79;
      // 
      // txtP12W
      // 
      this.txtP12W.Location = new System.Drawing.Point(289, 308);
      this.txtP12W.Name = "txtP12W";
      this.txtP12W.Size = new System.Drawing.Size(61, 20);
      this.txtP12W.TabIndex = 78;
      // 
      // txtP12T
      // 
      this.txtP12T.Location = new System.Drawing.Point(196, 308);
      this.txtP12T.Name = "txtP12T";
      this.txtP12T.Size = new System.Drawing.Size(61, 20);
      this.txtP12T.TabIndex = 77;
      // 
      // txtP12L
      // 
      this.txtP12L.Location = new System.Drawing.Point(105, 308);
      this.txtP12L.Name = "txtP12L";
      this.txtP12L.Size = new System.Drawing.Size(61, 20);
      this.txtP12L.TabIndex = 76;
      // 
      // txtP13H
      // 
      this.txtP13H.Location = new System.Drawing.Point(369, 331);
      this.txtP13H.Name = "txtP13H";
      this.txtP13H.Size = new System.Drawing.Size(61, 20);
      this.txtP13H.TabIndex = 83;
      // 
      // txtP13W
      // 
      this.txtP13W.Location = new System.Drawing.Point(289, 331);
      this.txtP13W.Name = "txtP13W";
      this.txtP13W.Size = new System.Drawing.Size(61, 20);
      this.txtP13W.TabIndex = 82;
      // 
      // txtP13T
      // 
      this.txtP13T.Location = new System.Drawing.Point(196, 331);
      this.txtP13T.Name = "txtP13T";
      this.txtP13T.Size = new System.Drawing.Size(61, 20);
      this.txtP13T.TabIndex = 81;
      // 
      // txtP13L
      // 
      this.txtP13L.Location = new System.Drawing.Point(105, 331);
      this.txtP13L.Name = "txtP13L";
      this.txtP13L.Size = new System.Drawing.Size(61, 20);
      this.txtP13L.TabIndex = 80;
      // 
      // txtP14H
      // 
      this.txtP14H.Location = new System.Drawing.Point(369, 354);
      this.txtP14H.Name = "txtP14H";
      this.txtP14H.Size = new System.Drawing.Size(61, 20);
      this.txtP14H.TabIndex = 87;
      // 
      // txtP14W
      // 
      this.txtP14W.Location = new System.Drawing.Point(289, 354);
      this.txtP14W.Name = "txtP14W";
      this.txtP14W.Size = new System.Drawing.Size(61, 20);
      this.txtP14W.TabIndex = 86;
      // 
      // txtP14T
      // 
      this.txtP14T.Location = new System.Drawing.Point(196, 354);
      this.txtP14T.Name = "txtP14T";
      this.txtP14T.Size = new System.Drawing.Size(61, 20);
      this.txtP14T.TabIndex = 85;
      // 
      // txtP14L
      // 
      this.txtP14L.Location = new System.Drawing.Point(105, 354);
      this.txtP14L.Name = "txtP14L";
      this.txtP14L.Size = new System.Drawing.Size(61, 20);
      this.txtP14L.TabIndex = 84;
      // 
      // txtP15H
      // 
      this.txtP15H.Location = new System.Drawing.Point(369, 377);
      this.txtP15H.Name = "txtP15H";
      this.txtP15H.Size = new System.Drawing.Size(61, 20);
      this.txtP15H.TabIndex = 91;
      // 
      // txtP15W
      // 
      this.txtP15W.Location = new System.Drawing.Point(289, 377);
      this.txtP15W.Name = "txtP15W";
      this.txtP15W.Size = new System.Drawing.Size(61, 20);
      this.txtP15W.TabIndex = 90;
      // 
      // txtP15T
      // 
      this.txtP15T.Location = new System.Drawing.Point(196, 377);
      this.txtP15T.Name = "txtP15T";
      this.txtP15T.Size = new System.Drawing.Size(61, 20);
      this.txtP15T.TabIndex = 89;
      // 
      // txtP15L
      // 
      this.txtP15L.Location = new System.Drawing.Point(105, 377);
      this.txtP15L.Name = "txtP15L";
      this.txtP15L.Size = new System.Drawing.Size(61, 20);
      this.txtP15L.TabIndex = 88;
      // 
      // txtP16H
      // 
      this.txtP16H.Location = new System.Drawing.Point(369, 400);
      this.txtP16H.Name = "txtP16H";
      this.txtP16H.Size = new System.Drawing.Size(61, 20);
      this.txtP16H.TabIndex = 95;
      // 
      // txtP16W
      // 
      this.txtP16W.Location = new System.Drawing.Point(289, 400);
      this.txtP16W.Name = "txtP16W";
      this.txtP16W.Size = new System.Drawing.Size(61, 20);
      this.txtP16W.TabIndex = 94;
      // 
      // txtP16T
      // 
      this.txtP16T.Location = new System.Drawing.Point(196, 400);
      this.txtP16T.Name = "txtP16T";
      this.txtP16T.Size = new System.Drawing.Size(61, 20);
      this.txtP16T.TabIndex = 93;
      // 
      // txtP16L
      // 
      this.txtP16L.Location = new System.Drawing.Point(105, 400);
      this.txtP16L.Name = "txtP16L";
      this.txtP16L.Size = new System.Drawing.Size(61, 20);
      this.txtP16L.TabIndex = 92;
      // 
      // txtP17H
      // 
      this.txtP17H.Location = new System.Drawing.Point(369, 423);
      this.txtP17H.Name = "txtP17H";
      this.txtP17H.Size = new System.Drawing.Size(61, 20);
      this.txtP17H.TabIndex = 99;
      // 
      // txtP17W
      // 
      this.txtP17W.Location = new System.Drawing.Point(289, 423);
      this.txtP17W.Name = "txtP17W";
      this.txtP17W.Size = new System.Drawing.Size(61, 20);
      this.txtP17W.TabIndex = 98;
      // 
      // txtP17T
      // 
      this.txtP17T.Location = new System.Drawing.Point(196, 423);
      this.txtP17T.Name = "txtP17T";
      this.txtP17T.Size = new System.Drawing.Size(61, 20);
      this.txtP17T.TabIndex = 97;
      // 
      // txtP17L
      // 
      this.txtP17L.Location = new System.Drawing.Point(105, 423);
      this.txtP17L.Name = "txtP17L";
      this.txtP17L.Size = new System.Drawing.Size(61, 20);
      this.txtP17L.TabIndex = 96;
      // 
      // txtP18H
      // 
      this.txtP18H.Location = new System.Drawing.Point(369, 446);
      this.txtP18H.Name = "txtP18H";
      this.txtP18H.Size = new System.Drawing.Size(61, 20);
      this.txtP18H.TabIndex = 103;
      // 
      // txtP18W
      // 
      this.txtP18W.Location = new System.Drawing.Point(289, 446);
      this.txtP18W.Name = "txtP18W";
      this.txtP18W.Size = new System.Drawing.Size(61, 20);
      this.txtP18W.TabIndex = 102;
      // 
      // txtP18T
      // 
      this.txtP18T.Location = new System.Drawing.Point(196, 446);
      this.txtP18T.Name = "txtP18T";
      this.txtP18T.Size = new System.Drawing.Size(61, 20);
      this.txtP18T.TabIndex = 101;
      // 
      // txtP18L
      // 
      this.txtP18L.Location = new System.Drawing.Point(105, 446);
      this.txtP18L.Name = "txtP18L";
      this.txtP18L.Size = new System.Drawing.Size(61, 20);
      this.txtP18L.TabIndex = 100;
      // 
      // txtP19H
      // 
      this.txtP19H.Location = new System.Drawing.Point(369, 469);
      this.txtP19H.Name = "txtP19H";
      this.txtP19H.Size = new System.Drawing.Size(61, 20);
      this.txtP19H.TabIndex = 107;
      // 
      // txtP19W
      // 
      this.txtP19W.Location = new System.Drawing.Point(289, 469);
      this.txtP19W.Name = "txtP19W";
      this.txtP19W.Size = new System.Drawing.Size(61, 20);
      this.txtP19W.TabIndex = 106;
      // 
      // txtP19T
      // 
      this.txtP19T.Location = new System.Drawing.Point(196, 469);
      this.txtP19T.Name = "txtP19T";
      this.txtP19T.Size = new System.Drawing.Size(61, 20);
      this.txtP19T.TabIndex = 105;
      // 
      // txtP19L
      // 
      this.txtP19L.Location = new System.Drawing.Point(105, 469);
      this.txtP19L.Name = "txtP19L";
      this.txtP19L.Size = new System.Drawing.Size(61, 20);
      this.txtP19L.TabIndex = 104;
      // 
      // txtP20H
      // 
      this.txtP20H.Location = new System.Drawing.Point(369, 492);
      this.txtP20H.Name = "txtP20H";
      this.txtP20H.Size = new System.Drawing.Size(61, 20);
      this.txtP20H.TabIndex = 111;
      // 
      // txtP20W
      // 
      this.txtP20W.Location = new System.Drawing.Point(289, 492);
      this.txtP20W.Name = "txtP20W";
      this.txtP20W.Size = new System.Drawing.Size(61, 20);
      this.txtP20W.TabIndex = 110;
      // 
      // txtP20T
      // 
      this.txtP20T.Location = new System.Drawing.Point(196, 492);
      this.txtP20T.Name = "txtP20T";
      this.txtP20T.Size = new System.Drawing.Size(61, 20);
      this.txtP20T.TabIndex = 109;
      // 
      // txtP20L
      // 
      this.txtP20L.Location = new System.Drawing.Point(105, 492);
      this.txtP20L.Name = "txtP20L";
      this.txtP20L.Size = new System.Drawing.Size(61, 20);
      this.txtP20L.TabIndex = 108;
      // 
      // gbButtons
      // 
      this.gbButtons.Controls.Add(this.chkReduce);
      this.gbButtons.Controls.Add(this.btnHelp);
      this.gbButtons.Controls.Add(this.btnCancel);
      this.gbButtons.Controls.Add(this.btnOK);
      this.gbButtons.Location = new System.Drawing.Point(19, 495);
      this.gbButtons.Name = "gbButtons";
      this.gbButtons.Size = new System.Drawing.Size(465, 78);
      this.gbButtons.TabIndex = 112;
      this.gbButtons.TabStop = false;
      // 
      // chkReduce
      // 
      this.chkReduce.AutoSize = true;
      this.chkReduce.Location = new System.Drawing.Point(168, 19);
      this.chkReduce.Name = "chkReduce";
      this.chkReduce.Size = new System.Drawing.Size(129, 17);
      this.chkReduce.TabIndex = 7;
      this.chkReduce.Text = "Set Reduce on No Fit";
      this.toolTip1.SetToolTip(this.chkReduce, "When Plot doesn't fit in Plot Space; Eliminate Margin, Reduce Font Size to 8 for all Text Groups");
      this.chkReduce.UseVisualStyleBackColor = true;
      // 
      // gbPlotPages
      // 
      this.gbPlotPages.Controls.Add(this.cmbNPRows);
      this.gbPlotPages.Controls.Add(this.btnDefPos);
      this.gbPlotPages.Controls.Add(this.label2);
      this.gbPlotPages.Controls.Add(this.cmbNPCols);
      this.gbPlotPages.Controls.Add(this.label1);
      this.gbPlotPages.Location = new System.Drawing.Point(19, 579);
      this.gbPlotPages.Name = "gbPlotPages";
      this.gbPlotPages.Size = new System.Drawing.Size(465, 115);
      this.gbPlotPages.TabIndex = 113;
      this.gbPlotPages.TabStop = false;
      this.gbPlotPages.Text = "Number of Plot Pages";
      // 
      // cmbNPRows
      // 
      this.cmbNPRows.FormattingEnabled = true;
      this.cmbNPRows.Items.AddRange(new object[] {
            "Default",
            "1",
            "2",
            "3",
            "4",
            "5"});
      this.cmbNPRows.Location = new System.Drawing.Point(296, 49);
      this.cmbNPRows.Name = "cmbNPRows";
      this.cmbNPRows.Size = new System.Drawing.Size(66, 21);
      this.cmbNPRows.TabIndex = 3;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(103, 48);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(182, 22);
      this.label2.TabIndex = 2;
      this.label2.Text = "Number of Plot Rows:";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cmbNPCols
      // 
      this.cmbNPCols.FormattingEnabled = true;
      this.cmbNPCols.Items.AddRange(new object[] {
            "Default",
            "1",
            "2",
            "3",
            "4",
            "5"});
      this.cmbNPCols.Location = new System.Drawing.Point(296, 23);
      this.cmbNPCols.Name = "cmbNPCols";
      this.cmbNPCols.Size = new System.Drawing.Size(66, 21);
      this.cmbNPCols.TabIndex = 1;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(103, 22);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(182, 22);
      this.label1.TabIndex = 0;
      this.label1.Text = "Number of Plot Columns:";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(15, 5);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(472, 27);
      this.label3.TabIndex = 114;
      this.label3.Text = "Set the positions of the Plots within the current Plot Form.  Plots are listed from back to front with the Current Plot being the last plot listed.  Positions are % from upper left conner.";
      // 
      // frmMultiPlotPosition
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(503, 726);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.gbPlotPages);
      this.Controls.Add(this.gbButtons);
      this.Controls.Add(this.txtP20H);
      this.Controls.Add(this.txtP20W);
      this.Controls.Add(this.txtP20T);
      this.Controls.Add(this.txtP20L);
      this.Controls.Add(this.txtP19H);
      this.Controls.Add(this.txtP19W);
      this.Controls.Add(this.txtP19T);
      this.Controls.Add(this.txtP19L);
      this.Controls.Add(this.txtP18H);
      this.Controls.Add(this.txtP18W);
      this.Controls.Add(this.txtP18T);
      this.Controls.Add(this.txtP18L);
      this.Controls.Add(this.txtP17H);
      this.Controls.Add(this.txtP17W);
      this.Controls.Add(this.txtP17T);
      this.Controls.Add(this.txtP17L);
      this.Controls.Add(this.txtP16H);
      this.Controls.Add(this.txtP16W);
      this.Controls.Add(this.txtP16T);
      this.Controls.Add(this.txtP16L);
      this.Controls.Add(this.txtP15H);
      this.Controls.Add(this.txtP15W);
      this.Controls.Add(this.txtP15T);
      this.Controls.Add(this.txtP15L);
      this.Controls.Add(this.txtP14H);
      this.Controls.Add(this.txtP14W);
      this.Controls.Add(this.txtP14T);
      this.Controls.Add(this.txtP14L);
      this.Controls.Add(this.txtP13H);
      this.Controls.Add(this.txtP13W);
      this.Controls.Add(this.txtP13T);
      this.Controls.Add(this.txtP13L);
      this.Controls.Add(this.txtP12H);
      this.Controls.Add(this.txtP12W);
      this.Controls.Add(this.txtP12T);
      this.Controls.Add(this.txtP12L);
      this.Controls.Add(this.txtP11H);
      this.Controls.Add(this.txtP11W);
      this.Controls.Add(this.txtP11T);
      this.Controls.Add(this.txtP11L);
      this.Controls.Add(this.txtP10H);
      this.Controls.Add(this.txtP10W);
      this.Controls.Add(this.txtP10T);
      this.Controls.Add(this.txtP10L);
      this.Controls.Add(this.txtP9H);
      this.Controls.Add(this.txtP9W);
      this.Controls.Add(this.txtP9T);
      this.Controls.Add(this.txtP9L);
      this.Controls.Add(this.txtP8H);
      this.Controls.Add(this.txtP8W);
      this.Controls.Add(this.txtP8T);
      this.Controls.Add(this.txtP8L);
      this.Controls.Add(this.txtP7H);
      this.Controls.Add(this.txtP7W);
      this.Controls.Add(this.txtP7T);
      this.Controls.Add(this.txtP7L);
      this.Controls.Add(this.lblPlot20);
      this.Controls.Add(this.lblPlot19);
      this.Controls.Add(this.lblPlot18);
      this.Controls.Add(this.lblPlot17);
      this.Controls.Add(this.lblPlot16);
      this.Controls.Add(this.lblPlot15);
      this.Controls.Add(this.lblPlot14);
      this.Controls.Add(this.lblPlot13);
      this.Controls.Add(this.lblPlot12);
      this.Controls.Add(this.lblPlot11);
      this.Controls.Add(this.lblPlot10);
      this.Controls.Add(this.lblPlot9);
      this.Controls.Add(this.lblPlot8);
      this.Controls.Add(this.lblPlot7);
      this.Controls.Add(this.txtP6H);
      this.Controls.Add(this.txtP6W);
      this.Controls.Add(this.txtP6T);
      this.Controls.Add(this.txtP6L);
      this.Controls.Add(this.lblPlot6);
      this.Controls.Add(this.txtP5H);
      this.Controls.Add(this.txtP5W);
      this.Controls.Add(this.txtP5T);
      this.Controls.Add(this.txtP5L);
      this.Controls.Add(this.txtP4H);
      this.Controls.Add(this.txtP4W);
      this.Controls.Add(this.txtP4T);
      this.Controls.Add(this.txtP4L);
      this.Controls.Add(this.txtP3H);
      this.Controls.Add(this.txtP3W);
      this.Controls.Add(this.txtP3T);
      this.Controls.Add(this.txtP3L);
      this.Controls.Add(this.txtP2H);
      this.Controls.Add(this.txtP2W);
      this.Controls.Add(this.txtP2T);
      this.Controls.Add(this.txtP2L);
      this.Controls.Add(this.txtP1H);
      this.Controls.Add(this.txtP1W);
      this.Controls.Add(this.txtP1T);
      this.Controls.Add(this.txtP1L);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.lblPlot5);
      this.Controls.Add(this.lblPlot4);
      this.Controls.Add(this.lblPlot3);
      this.Controls.Add(this.lblPlot2);
      this.Controls.Add(this.lblPlot1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmMultiPlotPosition";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Multi-Plot User Defined Positions";
      this.Load += new System.EventHandler(this.frm_Load);
      this.gbButtons.ResumeLayout(false);
      this.gbButtons.PerformLayout();
      this.gbPlotPages.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnHelp;
    private System.Windows.Forms.Label lblPlot1;
    private System.Windows.Forms.Label lblPlot2;
    private System.Windows.Forms.Label lblPlot3;
    private System.Windows.Forms.Label lblPlot4;
    private System.Windows.Forms.Label lblPlot5;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox txtP1L;
    private System.Windows.Forms.TextBox txtP1T;
    private System.Windows.Forms.TextBox txtP1W;
    private System.Windows.Forms.TextBox txtP1H;
    private System.Windows.Forms.TextBox txtP2H;
    private System.Windows.Forms.TextBox txtP2W;
    private System.Windows.Forms.TextBox txtP2T;
    private System.Windows.Forms.TextBox txtP2L;
    private System.Windows.Forms.TextBox txtP3H;
    private System.Windows.Forms.TextBox txtP3W;
    private System.Windows.Forms.TextBox txtP3T;
    private System.Windows.Forms.TextBox txtP3L;
    private System.Windows.Forms.TextBox txtP4H;
    private System.Windows.Forms.TextBox txtP4W;
    private System.Windows.Forms.TextBox txtP4T;
    private System.Windows.Forms.TextBox txtP4L;
    private System.Windows.Forms.TextBox txtP5H;
    private System.Windows.Forms.TextBox txtP5W;
    private System.Windows.Forms.TextBox txtP5T;
    private System.Windows.Forms.TextBox txtP5L;
    private System.Windows.Forms.Button btnDefPos;
    private System.Windows.Forms.TextBox txtP6H;
    private System.Windows.Forms.TextBox txtP6W;
    private System.Windows.Forms.TextBox txtP6T;
    private System.Windows.Forms.TextBox txtP6L;
    private System.Windows.Forms.Label lblPlot6;
    private System.Windows.Forms.Label lblPlot7;
    private System.Windows.Forms.Label lblPlot8;
    private System.Windows.Forms.Label lblPlot9;
    private System.Windows.Forms.Label lblPlot10;
    private System.Windows.Forms.Label lblPlot11;
    private System.Windows.Forms.Label lblPlot12;
    private System.Windows.Forms.Label lblPlot13;
    private System.Windows.Forms.Label lblPlot14;
    private System.Windows.Forms.Label lblPlot15;
    private System.Windows.Forms.Label lblPlot16;
    private System.Windows.Forms.Label lblPlot17;
    private System.Windows.Forms.Label lblPlot18;
    private System.Windows.Forms.Label lblPlot19;
    private System.Windows.Forms.Label lblPlot20;
    private System.Windows.Forms.TextBox txtP7H;
    private System.Windows.Forms.TextBox txtP7W;
    private System.Windows.Forms.TextBox txtP7T;
    private System.Windows.Forms.TextBox txtP7L;
    private System.Windows.Forms.TextBox txtP8H;
    private System.Windows.Forms.TextBox txtP8W;
    private System.Windows.Forms.TextBox txtP8T;
    private System.Windows.Forms.TextBox txtP8L;
    private System.Windows.Forms.TextBox txtP9H;
    private System.Windows.Forms.TextBox txtP9W;
    private System.Windows.Forms.TextBox txtP9T;
    private System.Windows.Forms.TextBox txtP9L;
    private System.Windows.Forms.TextBox txtP10H;
    private System.Windows.Forms.TextBox txtP10W;
    private System.Windows.Forms.TextBox txtP10T;
    private System.Windows.Forms.TextBox txtP10L;
    private System.Windows.Forms.TextBox txtP11H;
    private System.Windows.Forms.TextBox txtP11W;
    private System.Windows.Forms.TextBox txtP11T;
    private System.Windows.Forms.TextBox txtP11L;
    private System.Windows.Forms.TextBox txtP12H;
    private System.Windows.Forms.TextBox txtP12W;
    private System.Windows.Forms.TextBox txtP12T;
    private System.Windows.Forms.TextBox txtP12L;
    private System.Windows.Forms.TextBox txtP13H;
    private System.Windows.Forms.TextBox txtP13W;
    private System.Windows.Forms.TextBox txtP13T;
    private System.Windows.Forms.TextBox txtP13L;
    private System.Windows.Forms.TextBox txtP14H;
    private System.Windows.Forms.TextBox txtP14W;
    private System.Windows.Forms.TextBox txtP14T;
    private System.Windows.Forms.TextBox txtP14L;
    private System.Windows.Forms.TextBox txtP15H;
    private System.Windows.Forms.TextBox txtP15W;
    private System.Windows.Forms.TextBox txtP15T;
    private System.Windows.Forms.TextBox txtP15L;
    private System.Windows.Forms.TextBox txtP16H;
    private System.Windows.Forms.TextBox txtP16W;
    private System.Windows.Forms.TextBox txtP16T;
    private System.Windows.Forms.TextBox txtP16L;
    private System.Windows.Forms.TextBox txtP17H;
    private System.Windows.Forms.TextBox txtP17W;
    private System.Windows.Forms.TextBox txtP17T;
    private System.Windows.Forms.TextBox txtP17L;
    private System.Windows.Forms.TextBox txtP18H;
    private System.Windows.Forms.TextBox txtP18W;
    private System.Windows.Forms.TextBox txtP18T;
    private System.Windows.Forms.TextBox txtP18L;
    private System.Windows.Forms.TextBox txtP19H;
    private System.Windows.Forms.TextBox txtP19W;
    private System.Windows.Forms.TextBox txtP19T;
    private System.Windows.Forms.TextBox txtP19L;
    private System.Windows.Forms.TextBox txtP20H;
    private System.Windows.Forms.TextBox txtP20W;
    private System.Windows.Forms.TextBox txtP20T;
    private System.Windows.Forms.TextBox txtP20L;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.GroupBox gbButtons;
    private System.Windows.Forms.GroupBox gbPlotPages;
    private System.Windows.Forms.ComboBox cmbNPRows;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox cmbNPCols;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckBox chkReduce;
    private System.Windows.Forms.Label label3;
  }
}
