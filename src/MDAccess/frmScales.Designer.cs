namespace MDAccess
{
    partial class frmScales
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScales));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbUserSetScale = new System.Windows.Forms.GroupBox();
            this.chkUserSetScale = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nudNumerOfTickMarks = new System.Windows.Forms.NumericUpDown();
            this.txtHiValue = new System.Windows.Forms.TextBox();
            this.txtLowValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbUserSetScale2 = new System.Windows.Forms.GroupBox();
            this.chkUserSetScale2 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nudNumerOfTickMarks2 = new System.Windows.Forms.NumericUpDown();
            this.txtHiValue2 = new System.Windows.Forms.TextBox();
            this.txtLowValue2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.gbScaleType = new System.Windows.Forms.GroupBox();
            this.rbSplitScale = new System.Windows.Forms.RadioButton();
            this.rbDoubleScale = new System.Windows.Forms.RadioButton();
            this.rbSingleScale = new System.Windows.Forms.RadioButton();
            this.gbScaleOptions = new System.Windows.Forms.GroupBox();
            this.chkSuppressBiscaleLabels = new System.Windows.Forms.CheckBox();
            this.chkSuppressFirstScale = new System.Windows.Forms.CheckBox();
            this.chkScaleAcrossAllPlots = new System.Windows.Forms.CheckBox();
            this.chkScaleGridLines = new System.Windows.Forms.CheckBox();
            this.chkMinorTickMarks = new System.Windows.Forms.CheckBox();
            this.gbSplitScale = new System.Windows.Forms.GroupBox();
            this.clbScale2Elements = new System.Windows.Forms.CheckedListBox();
            this.rbScale2PlotGroups = new System.Windows.Forms.RadioButton();
            this.rbScale2PlotPieces = new System.Windows.Forms.RadioButton();
            this.gbScale1Options = new System.Windows.Forms.GroupBox();
            this.chkIncludeZero1 = new System.Windows.Forms.CheckBox();
            this.gbScale2Options = new System.Windows.Forms.GroupBox();
            this.chkMarkScale2PGs = new System.Windows.Forms.CheckBox();
            this.chkScaleGridLines2 = new System.Windows.Forms.CheckBox();
            this.chkMinorTickMarks2 = new System.Windows.Forms.CheckBox();
            this.chkIncludeZero2 = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbUserSetScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumerOfTickMarks)).BeginInit();
            this.gbUserSetScale2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumerOfTickMarks2)).BeginInit();
            this.gbScaleType.SuspendLayout();
            this.gbScaleOptions.SuspendLayout();
            this.gbSplitScale.SuspendLayout();
            this.gbScale1Options.SuspendLayout();
            this.gbScale2Options.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(101, 481);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(224, 481);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbUserSetScale
            // 
            this.gbUserSetScale.Controls.Add(this.chkUserSetScale);
            this.gbUserSetScale.Controls.Add(this.label3);
            this.gbUserSetScale.Controls.Add(this.nudNumerOfTickMarks);
            this.gbUserSetScale.Controls.Add(this.txtHiValue);
            this.gbUserSetScale.Controls.Add(this.txtLowValue);
            this.gbUserSetScale.Controls.Add(this.label2);
            this.gbUserSetScale.Controls.Add(this.label1);
            this.gbUserSetScale.Location = new System.Drawing.Point(17, 321);
            this.gbUserSetScale.Name = "gbUserSetScale";
            this.gbUserSetScale.Size = new System.Drawing.Size(241, 136);
            this.gbUserSetScale.TabIndex = 4;
            this.gbUserSetScale.TabStop = false;
            this.gbUserSetScale.Text = "User Set Scale - Scale 1";
            // 
            // chkUserSetScale
            // 
            this.chkUserSetScale.AutoSize = true;
            this.chkUserSetScale.Location = new System.Drawing.Point(19, 19);
            this.chkUserSetScale.Name = "chkUserSetScale";
            this.chkUserSetScale.Size = new System.Drawing.Size(119, 17);
            this.chkUserSetScale.TabIndex = 6;
            this.chkUserSetScale.Text = "Use User Set Scale";
            this.toolTip1.SetToolTip(this.chkUserSetScale, "Use User Set Scale, otherwise autoScale");
            this.chkUserSetScale.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "# of Tick Marks:";
            this.toolTip1.SetToolTip(this.label3, "Includes zero tick mark");
            // 
            // nudNumerOfTickMarks
            // 
            this.nudNumerOfTickMarks.Location = new System.Drawing.Point(117, 98);
            this.nudNumerOfTickMarks.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudNumerOfTickMarks.Name = "nudNumerOfTickMarks";
            this.nudNumerOfTickMarks.Size = new System.Drawing.Size(46, 20);
            this.nudNumerOfTickMarks.TabIndex = 4;
            // 
            // txtHiValue
            // 
            this.txtHiValue.Location = new System.Drawing.Point(88, 40);
            this.txtHiValue.Name = "txtHiValue";
            this.txtHiValue.Size = new System.Drawing.Size(75, 20);
            this.txtHiValue.TabIndex = 3;
            // 
            // txtLowValue
            // 
            this.txtLowValue.Location = new System.Drawing.Point(88, 66);
            this.txtLowValue.Name = "txtLowValue";
            this.txtLowValue.Size = new System.Drawing.Size(75, 20);
            this.txtLowValue.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "High Value:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Low Value:";
            // 
            // gbUserSetScale2
            // 
            this.gbUserSetScale2.Controls.Add(this.chkUserSetScale2);
            this.gbUserSetScale2.Controls.Add(this.label4);
            this.gbUserSetScale2.Controls.Add(this.nudNumerOfTickMarks2);
            this.gbUserSetScale2.Controls.Add(this.txtHiValue2);
            this.gbUserSetScale2.Controls.Add(this.txtLowValue2);
            this.gbUserSetScale2.Controls.Add(this.label5);
            this.gbUserSetScale2.Controls.Add(this.label6);
            this.gbUserSetScale2.Enabled = false;
            this.gbUserSetScale2.Location = new System.Drawing.Point(264, 321);
            this.gbUserSetScale2.Name = "gbUserSetScale2";
            this.gbUserSetScale2.Size = new System.Drawing.Size(241, 136);
            this.gbUserSetScale2.TabIndex = 7;
            this.gbUserSetScale2.TabStop = false;
            this.gbUserSetScale2.Text = "User Set Scale - Scale 2";
            // 
            // chkUserSetScale2
            // 
            this.chkUserSetScale2.AutoSize = true;
            this.chkUserSetScale2.Location = new System.Drawing.Point(19, 19);
            this.chkUserSetScale2.Name = "chkUserSetScale2";
            this.chkUserSetScale2.Size = new System.Drawing.Size(119, 17);
            this.chkUserSetScale2.TabIndex = 6;
            this.chkUserSetScale2.Text = "Use User Set Scale";
            this.toolTip1.SetToolTip(this.chkUserSetScale2, "Use User Set Scale, otherwise autoscale");
            this.chkUserSetScale2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "# of Tick Marks:";
            this.toolTip1.SetToolTip(this.label4, "Includes zero tick mark");
            // 
            // nudNumerOfTickMarks2
            // 
            this.nudNumerOfTickMarks2.Location = new System.Drawing.Point(117, 98);
            this.nudNumerOfTickMarks2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudNumerOfTickMarks2.Name = "nudNumerOfTickMarks2";
            this.nudNumerOfTickMarks2.Size = new System.Drawing.Size(46, 20);
            this.nudNumerOfTickMarks2.TabIndex = 4;
            // 
            // txtHiValue2
            // 
            this.txtHiValue2.Location = new System.Drawing.Point(88, 40);
            this.txtHiValue2.Name = "txtHiValue2";
            this.txtHiValue2.Size = new System.Drawing.Size(75, 20);
            this.txtHiValue2.TabIndex = 3;
            // 
            // txtLowValue2
            // 
            this.txtLowValue2.Location = new System.Drawing.Point(88, 66);
            this.txtLowValue2.Name = "txtLowValue2";
            this.txtLowValue2.Size = new System.Drawing.Size(75, 20);
            this.txtLowValue2.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "High Value:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Low Value:";
            // 
            // gbScaleType
            // 
            this.gbScaleType.Controls.Add(this.rbSplitScale);
            this.gbScaleType.Controls.Add(this.rbDoubleScale);
            this.gbScaleType.Controls.Add(this.rbSingleScale);
            this.gbScaleType.Location = new System.Drawing.Point(17, 12);
            this.gbScaleType.Name = "gbScaleType";
            this.gbScaleType.Size = new System.Drawing.Size(488, 52);
            this.gbScaleType.TabIndex = 10;
            this.gbScaleType.TabStop = false;
            this.gbScaleType.Text = "Scale Type";
            // 
            // rbSplitScale
            // 
            this.rbSplitScale.AutoSize = true;
            this.rbSplitScale.Location = new System.Drawing.Point(404, 19);
            this.rbSplitScale.Name = "rbSplitScale";
            this.rbSplitScale.Size = new System.Drawing.Size(61, 17);
            this.rbSplitScale.TabIndex = 12;
            this.rbSplitScale.Text = "BiScale";
            this.toolTip1.SetToolTip(this.rbSplitScale, "Two Separate Scales with different associated Elements");
            this.rbSplitScale.UseVisualStyleBackColor = true;
            this.rbSplitScale.CheckedChanged += new System.EventHandler(this.rbSplitScale_CheckedChanged);
            // 
            // rbDoubleScale
            // 
            this.rbDoubleScale.AutoSize = true;
            this.rbDoubleScale.Location = new System.Drawing.Point(209, 19);
            this.rbDoubleScale.Name = "rbDoubleScale";
            this.rbDoubleScale.Size = new System.Drawing.Size(89, 17);
            this.rbDoubleScale.TabIndex = 11;
            this.rbDoubleScale.Text = "Double Scale";
            this.toolTip1.SetToolTip(this.rbDoubleScale, "Two Identical Scales");
            this.rbDoubleScale.UseVisualStyleBackColor = true;
            this.rbDoubleScale.CheckedChanged += new System.EventHandler(this.rbDoubleScale_CheckedChanged);
            // 
            // rbSingleScale
            // 
            this.rbSingleScale.AutoSize = true;
            this.rbSingleScale.Checked = true;
            this.rbSingleScale.Location = new System.Drawing.Point(19, 19);
            this.rbSingleScale.Name = "rbSingleScale";
            this.rbSingleScale.Size = new System.Drawing.Size(84, 17);
            this.rbSingleScale.TabIndex = 10;
            this.rbSingleScale.TabStop = true;
            this.rbSingleScale.Text = "Single Scale";
            this.toolTip1.SetToolTip(this.rbSingleScale, "Just One Scale");
            this.rbSingleScale.UseVisualStyleBackColor = true;
            this.rbSingleScale.CheckedChanged += new System.EventHandler(this.rbSingleScale_CheckedChanged);
            // 
            // gbScaleOptions
            // 
            this.gbScaleOptions.Controls.Add(this.chkSuppressBiscaleLabels);
            this.gbScaleOptions.Controls.Add(this.chkSuppressFirstScale);
            this.gbScaleOptions.Controls.Add(this.chkScaleAcrossAllPlots);
            this.gbScaleOptions.Location = new System.Drawing.Point(17, 168);
            this.gbScaleOptions.Name = "gbScaleOptions";
            this.gbScaleOptions.Size = new System.Drawing.Size(241, 147);
            this.gbScaleOptions.TabIndex = 11;
            this.gbScaleOptions.TabStop = false;
            this.gbScaleOptions.Text = "General Options";
            // 
            // chkSuppressBiscaleLabels
            // 
            this.chkSuppressBiscaleLabels.AutoSize = true;
            this.chkSuppressBiscaleLabels.Enabled = false;
            this.chkSuppressBiscaleLabels.Location = new System.Drawing.Point(19, 67);
            this.chkSuppressBiscaleLabels.Name = "chkSuppressBiscaleLabels";
            this.chkSuppressBiscaleLabels.Size = new System.Drawing.Size(141, 17);
            this.chkSuppressBiscaleLabels.TabIndex = 13;
            this.chkSuppressBiscaleLabels.Text = "Suppress Biscale Labels";
            this.toolTip1.SetToolTip(this.chkSuppressBiscaleLabels, "Labels beside the Scale when Scale has 1 associated Element");
            this.chkSuppressBiscaleLabels.UseVisualStyleBackColor = true;
            // 
            // chkSuppressFirstScale
            // 
            this.chkSuppressFirstScale.AutoSize = true;
            this.chkSuppressFirstScale.Enabled = false;
            this.chkSuppressFirstScale.Location = new System.Drawing.Point(19, 44);
            this.chkSuppressFirstScale.Name = "chkSuppressFirstScale";
            this.chkSuppressFirstScale.Size = new System.Drawing.Size(122, 17);
            this.chkSuppressFirstScale.TabIndex = 12;
            this.chkSuppressFirstScale.Text = "Suppress First Scale";
            this.chkSuppressFirstScale.UseVisualStyleBackColor = true;
            // 
            // chkScaleAcrossAllPlots
            // 
            this.chkScaleAcrossAllPlots.AutoSize = true;
            this.chkScaleAcrossAllPlots.Location = new System.Drawing.Point(19, 21);
            this.chkScaleAcrossAllPlots.Name = "chkScaleAcrossAllPlots";
            this.chkScaleAcrossAllPlots.Size = new System.Drawing.Size(128, 17);
            this.chkScaleAcrossAllPlots.TabIndex = 11;
            this.chkScaleAcrossAllPlots.Text = "Scale Across All Plots";
            this.toolTip1.SetToolTip(this.chkScaleAcrossAllPlots, "Same Scale(s) across all Pages in the Plot");
            this.chkScaleAcrossAllPlots.UseVisualStyleBackColor = true;
            // 
            // chkScaleGridLines
            // 
            this.chkScaleGridLines.AutoSize = true;
            this.chkScaleGridLines.Location = new System.Drawing.Point(19, 66);
            this.chkScaleGridLines.Name = "chkScaleGridLines";
            this.chkScaleGridLines.Size = new System.Drawing.Size(103, 17);
            this.chkScaleGridLines.TabIndex = 12;
            this.chkScaleGridLines.Text = "Scale Grid Lines";
            this.chkScaleGridLines.UseVisualStyleBackColor = true;
            // 
            // chkMinorTickMarks
            // 
            this.chkMinorTickMarks.AutoSize = true;
            this.chkMinorTickMarks.Location = new System.Drawing.Point(19, 43);
            this.chkMinorTickMarks.Name = "chkMinorTickMarks";
            this.chkMinorTickMarks.Size = new System.Drawing.Size(108, 17);
            this.chkMinorTickMarks.TabIndex = 10;
            this.chkMinorTickMarks.Text = "Minor Tick Marks";
            this.chkMinorTickMarks.UseVisualStyleBackColor = true;
            this.chkMinorTickMarks.CheckedChanged += new System.EventHandler(this.chkMinorTickMarks_CheckedChanged);
            // 
            // gbSplitScale
            // 
            this.gbSplitScale.Controls.Add(this.clbScale2Elements);
            this.gbSplitScale.Controls.Add(this.rbScale2PlotGroups);
            this.gbSplitScale.Controls.Add(this.rbScale2PlotPieces);
            this.gbSplitScale.Enabled = false;
            this.gbSplitScale.Location = new System.Drawing.Point(264, 168);
            this.gbSplitScale.Name = "gbSplitScale";
            this.gbSplitScale.Size = new System.Drawing.Size(241, 147);
            this.gbSplitScale.TabIndex = 12;
            this.gbSplitScale.TabStop = false;
            this.gbSplitScale.Text = "Scale 2 Selections";
            // 
            // clbScale2Elements
            // 
            this.clbScale2Elements.CheckOnClick = true;
            this.clbScale2Elements.FormattingEnabled = true;
            this.clbScale2Elements.Location = new System.Drawing.Point(7, 43);
            this.clbScale2Elements.Name = "clbScale2Elements";
            this.clbScale2Elements.Size = new System.Drawing.Size(225, 94);
            this.clbScale2Elements.TabIndex = 2;
            this.toolTip1.SetToolTip(this.clbScale2Elements, "Elements to be Scaled by Scale 2");
            // 
            // rbScale2PlotGroups
            // 
            this.rbScale2PlotGroups.AutoSize = true;
            this.rbScale2PlotGroups.Location = new System.Drawing.Point(124, 20);
            this.rbScale2PlotGroups.Name = "rbScale2PlotGroups";
            this.rbScale2PlotGroups.Size = new System.Drawing.Size(80, 17);
            this.rbScale2PlotGroups.TabIndex = 1;
            this.rbScale2PlotGroups.Text = "Plot Groups";
            this.toolTip1.SetToolTip(this.rbScale2PlotGroups, "Plot Group Dimension");
            this.rbScale2PlotGroups.UseVisualStyleBackColor = true;
            this.rbScale2PlotGroups.CheckedChanged += new System.EventHandler(this.rbScale2PlotGroups_CheckedChanged);
            // 
            // rbScale2PlotPieces
            // 
            this.rbScale2PlotPieces.AutoSize = true;
            this.rbScale2PlotPieces.Checked = true;
            this.rbScale2PlotPieces.Location = new System.Drawing.Point(19, 20);
            this.rbScale2PlotPieces.Name = "rbScale2PlotPieces";
            this.rbScale2PlotPieces.Size = new System.Drawing.Size(78, 17);
            this.rbScale2PlotPieces.TabIndex = 0;
            this.rbScale2PlotPieces.TabStop = true;
            this.rbScale2PlotPieces.Text = "Plot Pieces";
            this.toolTip1.SetToolTip(this.rbScale2PlotPieces, "Plot Piece Dimension");
            this.rbScale2PlotPieces.UseVisualStyleBackColor = true;
            this.rbScale2PlotPieces.CheckedChanged += new System.EventHandler(this.rbScale2PlotPieces_CheckedChanged);
            // 
            // gbScale1Options
            // 
            this.gbScale1Options.Controls.Add(this.chkScaleGridLines);
            this.gbScale1Options.Controls.Add(this.chkIncludeZero1);
            this.gbScale1Options.Controls.Add(this.chkMinorTickMarks);
            this.gbScale1Options.Location = new System.Drawing.Point(17, 70);
            this.gbScale1Options.Name = "gbScale1Options";
            this.gbScale1Options.Size = new System.Drawing.Size(241, 92);
            this.gbScale1Options.TabIndex = 13;
            this.gbScale1Options.TabStop = false;
            this.gbScale1Options.Text = "Scale 1 Options";
            // 
            // chkIncludeZero1
            // 
            this.chkIncludeZero1.AutoSize = true;
            this.chkIncludeZero1.Location = new System.Drawing.Point(19, 20);
            this.chkIncludeZero1.Name = "chkIncludeZero1";
            this.chkIncludeZero1.Size = new System.Drawing.Size(86, 17);
            this.chkIncludeZero1.TabIndex = 9;
            this.chkIncludeZero1.Text = "Include Zero";
            this.chkIncludeZero1.UseVisualStyleBackColor = true;
            // 
            // gbScale2Options
            // 
            this.gbScale2Options.Controls.Add(this.chkMarkScale2PGs);
            this.gbScale2Options.Controls.Add(this.chkScaleGridLines2);
            this.gbScale2Options.Controls.Add(this.chkMinorTickMarks2);
            this.gbScale2Options.Controls.Add(this.chkIncludeZero2);
            this.gbScale2Options.Enabled = false;
            this.gbScale2Options.Location = new System.Drawing.Point(264, 70);
            this.gbScale2Options.Name = "gbScale2Options";
            this.gbScale2Options.Size = new System.Drawing.Size(241, 92);
            this.gbScale2Options.TabIndex = 14;
            this.gbScale2Options.TabStop = false;
            this.gbScale2Options.Text = "Scale 2 Options";
            // 
            // chkMarkScale2PGs
            // 
            this.chkMarkScale2PGs.AutoSize = true;
            this.chkMarkScale2PGs.Location = new System.Drawing.Point(124, 20);
            this.chkMarkScale2PGs.Name = "chkMarkScale2PGs";
            this.chkMarkScale2PGs.Size = new System.Drawing.Size(102, 17);
            this.chkMarkScale2PGs.TabIndex = 14;
            this.chkMarkScale2PGs.Text = "Mark Selections";
            this.toolTip1.SetToolTip(this.chkMarkScale2PGs, "Flag Selections when associated with Scale 2");
            this.chkMarkScale2PGs.UseVisualStyleBackColor = true;
            // 
            // chkScaleGridLines2
            // 
            this.chkScaleGridLines2.AutoSize = true;
            this.chkScaleGridLines2.Location = new System.Drawing.Point(19, 66);
            this.chkScaleGridLines2.Name = "chkScaleGridLines2";
            this.chkScaleGridLines2.Size = new System.Drawing.Size(103, 17);
            this.chkScaleGridLines2.TabIndex = 13;
            this.chkScaleGridLines2.Text = "Scale Grid Lines";
            this.chkScaleGridLines2.UseVisualStyleBackColor = true;
            // 
            // chkMinorTickMarks2
            // 
            this.chkMinorTickMarks2.AutoSize = true;
            this.chkMinorTickMarks2.Location = new System.Drawing.Point(19, 43);
            this.chkMinorTickMarks2.Name = "chkMinorTickMarks2";
            this.chkMinorTickMarks2.Size = new System.Drawing.Size(108, 17);
            this.chkMinorTickMarks2.TabIndex = 10;
            this.chkMinorTickMarks2.Text = "Minor Tick Marks";
            this.chkMinorTickMarks2.UseVisualStyleBackColor = true;
            // 
            // chkIncludeZero2
            // 
            this.chkIncludeZero2.AutoSize = true;
            this.chkIncludeZero2.Location = new System.Drawing.Point(19, 20);
            this.chkIncludeZero2.Name = "chkIncludeZero2";
            this.chkIncludeZero2.Size = new System.Drawing.Size(86, 17);
            this.chkIncludeZero2.TabIndex = 9;
            this.chkIncludeZero2.Text = "Include Zero";
            this.chkIncludeZero2.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(347, 481);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 15;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmScales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 516);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.gbScale2Options);
            this.Controls.Add(this.gbScale1Options);
            this.Controls.Add(this.gbSplitScale);
            this.Controls.Add(this.gbScaleOptions);
            this.Controls.Add(this.gbScaleType);
            this.Controls.Add(this.gbUserSetScale2);
            this.Controls.Add(this.gbUserSetScale);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScales";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scale Settings";
            this.Load += new System.EventHandler(this.frmScales_Load);
            this.gbUserSetScale.ResumeLayout(false);
            this.gbUserSetScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumerOfTickMarks)).EndInit();
            this.gbUserSetScale2.ResumeLayout(false);
            this.gbUserSetScale2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumerOfTickMarks2)).EndInit();
            this.gbScaleType.ResumeLayout(false);
            this.gbScaleType.PerformLayout();
            this.gbScaleOptions.ResumeLayout(false);
            this.gbScaleOptions.PerformLayout();
            this.gbSplitScale.ResumeLayout(false);
            this.gbSplitScale.PerformLayout();
            this.gbScale1Options.ResumeLayout(false);
            this.gbScale1Options.PerformLayout();
            this.gbScale2Options.ResumeLayout(false);
            this.gbScale2Options.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbUserSetScale;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudNumerOfTickMarks;
        private System.Windows.Forms.TextBox txtHiValue;
        private System.Windows.Forms.TextBox txtLowValue;
        private System.Windows.Forms.CheckBox chkUserSetScale;
        private System.Windows.Forms.GroupBox gbUserSetScale2;
        private System.Windows.Forms.CheckBox chkUserSetScale2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudNumerOfTickMarks2;
        private System.Windows.Forms.TextBox txtHiValue2;
        private System.Windows.Forms.TextBox txtLowValue2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gbScaleType;
        private System.Windows.Forms.RadioButton rbSplitScale;
        private System.Windows.Forms.RadioButton rbDoubleScale;
        private System.Windows.Forms.RadioButton rbSingleScale;
        private System.Windows.Forms.GroupBox gbScaleOptions;
        private System.Windows.Forms.CheckBox chkScaleAcrossAllPlots;
        private System.Windows.Forms.CheckBox chkMinorTickMarks;
        private System.Windows.Forms.CheckBox chkScaleGridLines;
        private System.Windows.Forms.GroupBox gbSplitScale;
        private System.Windows.Forms.RadioButton rbScale2PlotGroups;
        private System.Windows.Forms.RadioButton rbScale2PlotPieces;
        private System.Windows.Forms.CheckedListBox clbScale2Elements;
        private System.Windows.Forms.GroupBox gbScale1Options;
        private System.Windows.Forms.CheckBox chkIncludeZero1;
        private System.Windows.Forms.GroupBox gbScale2Options;
        private System.Windows.Forms.CheckBox chkMinorTickMarks2;
        private System.Windows.Forms.CheckBox chkIncludeZero2;
        private System.Windows.Forms.CheckBox chkSuppressFirstScale;
        private System.Windows.Forms.CheckBox chkScaleGridLines2;
        private System.Windows.Forms.CheckBox chkSuppressBiscaleLabels;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.CheckBox chkMarkScale2PGs;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
