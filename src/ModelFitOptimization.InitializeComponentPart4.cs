namespace SyroZo
{
    public partial class ModelFitOptimization
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelFitOptimization));
            this.rdBtSolidsPlotLogConc.Size = new System.Drawing.Size(93, 19);
            this.rdBtSolidsPlotLogConc.TabIndex = 309;
            this.rdBtSolidsPlotLogConc.Text = "plot log [  ]";
            this.rdBtSolidsPlotLogConc.UseVisualStyleBackColor = true;
            this.rdBtSolidsPlotLogConc.CheckedChanged += new System.EventHandler(this.RdBtSolidsPlotConc_CheckedChanged);
            // 
            // tabPagefpHGases
            // 
            this.tabPagefpHGases.AutoScroll = true;
            this.tabPagefpHGases.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.tabPagefpHGases.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPagefpHGases.Controls.Add(this.grpBxGasSpeciation);
            this.tabPagefpHGases.Controls.Add(this.panel1);
            this.tabPagefpHGases.Location = new System.Drawing.Point(4, 22);
            this.tabPagefpHGases.Name = "tabPagefpHGases";
            this.tabPagefpHGases.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagefpHGases.Size = new System.Drawing.Size(1193, 224);
            this.tabPagefpHGases.TabIndex = 5;
            this.tabPagefpHGases.Text = "f(pH) Gases";
            // 
            // grpBxGasSpeciation
            // 
            this.grpBxGasSpeciation.Controls.Add(this.dataGridfpHOD_Gases);
            this.grpBxGasSpeciation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBxGasSpeciation.Location = new System.Drawing.Point(172, 3);
            this.grpBxGasSpeciation.Name = "grpBxGasSpeciation";
            this.grpBxGasSpeciation.Size = new System.Drawing.Size(1014, 214);
            this.grpBxGasSpeciation.TabIndex = 3;
            this.grpBxGasSpeciation.TabStop = false;
            this.grpBxGasSpeciation.Text = "Gas Speciation";
            // 
            // dataGridfpHOD_Gases
            // 
            this.dataGridfpHOD_Gases.AllowUserToAddRows = false;
            this.dataGridfpHOD_Gases.AllowUserToDeleteRows = false;
            this.dataGridfpHOD_Gases.AllowUserToResizeRows = false;
            this.dataGridfpHOD_Gases.AlternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                BackColor = System.Drawing.Color.LightBlue
            };
            this.dataGridfpHOD_Gases.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.dataGridfpHOD_Gases.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridfpHOD_Gases.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridfpHOD_Gases.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dataGridfpHOD_Gases.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridfpHOD_Gases.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode = System.Windows.Forms.DataGridViewTriState.False
            };
            this.dataGridfpHOD_Gases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridfpHOD_Gases.Location = new System.Drawing.Point(3, 16);
            this.dataGridfpHOD_Gases.Name = "dataGridfpHOD_Gases";
            this.dataGridfpHOD_Gases.ReadOnly = true;
            this.dataGridfpHOD_Gases.RowHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dataGridfpHOD_Gases.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridfpHOD_Gases.Size = new System.Drawing.Size(1008, 195);
            this.dataGridfpHOD_Gases.TabIndex = 0;
            this.dataGridfpHOD_Gases.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridfpHOD_Gases_CellEnter);
            this.dataGridfpHOD_Gases.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatagridfpHOD_all_KeyDown);
            // 
            // panel1
            //
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.rdBtGasPlotLogConc);
            this.panel1.Controls.Add(this.chkBxInclude_Aqueous_Solids);
            this.panel1.Controls.Add(this.chkBxGasesOverlay);
            this.panel1.Controls.Add(this.rdBtGasPlotLog);
            this.panel1.Controls.Add(this.rdBtGasPlotPercent);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.cmbBxSelectGasSpecies);
            this.panel1.Controls.Add(this.rdBtGasPlotPartialPressure);
            this.panel1.Controls.Add(this.rdBtGasPlotConc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(169, 214);
            this.panel1.TabIndex = 2;
            // 
            // rdBtGasPlotLogConc
            //
            this.rdBtGasPlotLogConc.AutoSize = true;
            this.rdBtGasPlotLogConc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtGasPlotLogConc.Location = new System.Drawing.Point(13, 139);
            this.rdBtGasPlotLogConc.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtGasPlotLogConc.Name = "rdBtGasPlotLogConc";
            this.rdBtGasPlotLogConc.Size = new System.Drawing.Size(97, 19);
            this.rdBtGasPlotLogConc.TabIndex = 336;
            this.rdBtGasPlotLogConc.Text = "plot log  [  ]";
            this.toolTip1.SetToolTip(this.rdBtGasPlotLogConc, "Amount of gas\r\nper liter of liquid");
            this.rdBtGasPlotLogConc.UseVisualStyleBackColor = true;
            this.rdBtGasPlotLogConc.CheckedChanged += new System.EventHandler(this.RdBtGasPlotPartialPressure_CheckedChanged);
            //
            // chkBxInclude_Aqueous_Solids
            //
            this.chkBxInclude_Aqueous_Solids.AutoSize = true;
            this.chkBxInclude_Aqueous_Solids.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxInclude_Aqueous_Solids.Location = new System.Drawing.Point(13, 164);
            this.chkBxInclude_Aqueous_Solids.Name = "chkBxInclude_Aqueous_Solids";
            this.chkBxInclude_Aqueous_Solids.Size = new System.Drawing.Size(128, 19);
            this.chkBxInclude_Aqueous_Solids.TabIndex = 335;
            this.chkBxInclude_Aqueous_Solids.Text = "include (aq)+(s)";
            this.chkBxInclude_Aqueous_Solids.UseVisualStyleBackColor = true;
            this.chkBxInclude_Aqueous_Solids.Visible = false;
            this.chkBxInclude_Aqueous_Solids.CheckedChanged += new System.EventHandler(this.ChkBxInclude_Aqueous_Solids_CheckedChanged);
            //
            // chkBxGasesOverlay
            //
            this.chkBxGasesOverlay.AutoSize = true;
            this.chkBxGasesOverlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxGasesOverlay.Location = new System.Drawing.Point(13, 184);
            this.chkBxGasesOverlay.Name = "chkBxGasesOverlay";
            this.chkBxGasesOverlay.Size = new System.Drawing.Size(106, 19);
            this.chkBxGasesOverlay.TabIndex = 334;
            this.chkBxGasesOverlay.Text = "overlay plots";
            this.chkBxGasesOverlay.UseVisualStyleBackColor = true;
            this.chkBxGasesOverlay.CheckedChanged += new System.EventHandler(this.ChkBxGasesOverlay_CheckedChanged);
            //
            // rdBtGasPlotLog
            //
            this.rdBtGasPlotLog.AutoSize = true;
            this.rdBtGasPlotLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtGasPlotLog.Location = new System.Drawing.Point(13, 97);
            this.rdBtGasPlotLog.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtGasPlotLog.Name = "rdBtGasPlotLog";
            this.rdBtGasPlotLog.Size = new System.Drawing.Size(94, 19);
            this.rdBtGasPlotLog.TabIndex = 309;
            this.rdBtGasPlotLog.Text = "plot log Pp";
            this.rdBtGasPlotLog.UseVisualStyleBackColor = true;
            this.rdBtGasPlotLog.CheckedChanged += new System.EventHandler(this.RdBtGasPlotPartialPressure_CheckedChanged);
            //
            // rdBtGasPlotPercent
            //
            this.rdBtGasPlotPercent.AutoSize = true;
            this.rdBtGasPlotPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtGasPlotPercent.Location = new System.Drawing.Point(13, 76);
            this.rdBtGasPlotPercent.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtGasPlotPercent.Name = "rdBtGasPlotPercent";
            this.rdBtGasPlotPercent.Size = new System.Drawing.Size(86, 19);
            this.rdBtGasPlotPercent.TabIndex = 308;
            this.rdBtGasPlotPercent.Text = "plot Pp %";
            this.toolTip1.SetToolTip(this.rdBtGasPlotPercent, resources.GetString("rdBtGasPlotPercent.ToolTip"));
            this.rdBtGasPlotPercent.UseVisualStyleBackColor = true;
            this.rdBtGasPlotPercent.CheckedChanged += new System.EventHandler(this.RdBtGasPlotPartialPressure_CheckedChanged);
            // 
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(10, 7);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(106, 15);
            this.label10.TabIndex = 307;
            this.label10.Text = "Select Species:";
            //
            // cmbBxSelectGasSpecies
            //
            this.cmbBxSelectGasSpecies.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.cmbBxSelectGasSpecies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSelectGasSpecies.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxSelectGasSpecies.ForeColor = System.Drawing.Color.Black;
            this.cmbBxSelectGasSpecies.FormattingEnabled = true;
            this.cmbBxSelectGasSpecies.Location = new System.Drawing.Point(13, 27);
            this.cmbBxSelectGasSpecies.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.cmbBxSelectGasSpecies.Name = "cmbBxSelectGasSpecies";
            this.cmbBxSelectGasSpecies.Size = new System.Drawing.Size(140, 23);
            this.cmbBxSelectGasSpecies.TabIndex = 13;
            this.cmbBxSelectGasSpecies.SelectedIndexChanged += new System.EventHandler(this.CmbBxSelectGasSpecies_SelectedIndexChanged);
            //
            // rdBtGasPlotPartialPressure
            //
            this.rdBtGasPlotPartialPressure.AutoSize = true;
            this.rdBtGasPlotPartialPressure.Checked = true;
            this.rdBtGasPlotPartialPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtGasPlotPartialPressure.Location = new System.Drawing.Point(13, 55);
            this.rdBtGasPlotPartialPressure.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtGasPlotPartialPressure.Name = "rdBtGasPlotPartialPressure";
            this.rdBtGasPlotPartialPressure.Size = new System.Drawing.Size(138, 19);
            this.rdBtGasPlotPartialPressure.TabIndex = 2;
            this.rdBtGasPlotPartialPressure.TabStop = true;
            this.rdBtGasPlotPartialPressure.Text = "plot partial P (Pp)";
            this.rdBtGasPlotPartialPressure.UseVisualStyleBackColor = true;
            this.rdBtGasPlotPartialPressure.CheckedChanged += new System.EventHandler(this.RdBtGasPlotPartialPressure_CheckedChanged);
            // 
            // rdBtGasPlotConc
            //
            this.rdBtGasPlotConc.AutoSize = true;
            this.rdBtGasPlotConc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtGasPlotConc.Location = new System.Drawing.Point(13, 118);
            this.rdBtGasPlotConc.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtGasPlotConc.Name = "rdBtGasPlotConc";
            this.rdBtGasPlotConc.Size = new System.Drawing.Size(148, 19);
            this.rdBtGasPlotConc.TabIndex = 1;
            this.rdBtGasPlotConc.Text = "plot [concentration]";
            this.toolTip1.SetToolTip(this.rdBtGasPlotConc, "Amount of gas\r\nper liter of liquid");
            this.rdBtGasPlotConc.UseVisualStyleBackColor = true;
            this.rdBtGasPlotConc.CheckedChanged += new System.EventHandler(this.RdBtGasPlotPartialPressure_CheckedChanged);
            // 
            // tabPagepepH
            // 
            this.tabPagepepH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.tabPagepepH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPagepepH.Controls.Add(this.groupBox3);
            this.tabPagepepH.Controls.Add(this.groupBox2);
            this.tabPagepepH.Controls.Add(this.panel2);
            this.tabPagepepH.Controls.Add(this.groupBox1);
            this.tabPagepepH.Location = new System.Drawing.Point(4, 22);
            this.tabPagepepH.Name = "tabPagepepH";
            this.tabPagepepH.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagepepH.Size = new System.Drawing.Size(1193, 224);
            this.tabPagepepH.TabIndex = 8;
            this.tabPagepepH.Text = "pe-pH";
            // 
            // groupBox3
            //
            this.groupBox3.AutoSize = true;
            this.groupBox3.Controls.Add(this.rdBnUsingpevalues);
            this.groupBox3.Controls.Add(this.rdBnUsingEhvalues);
            this.groupBox3.Controls.Add(this.ckBxshowLabels_pepH);
            this.groupBox3.Controls.Add(this.ckBxshowLegend_pepH);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox3.Location = new System.Drawing.Point(517, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(122, 214);
            this.groupBox3.TabIndex = 309;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Graph Options:";
            //
            // rdBnUsingpevalues
            //
            this.rdBnUsingpevalues.AutoSize = true;
            this.rdBnUsingpevalues.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdBnUsingpevalues.Checked = true;
            this.rdBnUsingpevalues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBnUsingpevalues.Location = new System.Drawing.Point(13, 51);
            this.rdBnUsingpevalues.Name = "rdBnUsingpevalues";
            this.rdBnUsingpevalues.Size = new System.Drawing.Size(102, 17);
            this.rdBnUsingpevalues.TabIndex = 397;
            this.rdBnUsingpevalues.TabStop = true;
            this.rdBnUsingpevalues.Text = "Using pe Values";
            this.rdBnUsingpevalues.UseVisualStyleBackColor = true;
            this.rdBnUsingpevalues.CheckedChanged += new System.EventHandler(this.RdBnUsingpevalues_CheckedChanged);
            //
            // rdBnUsingEhvalues
            //
            this.rdBnUsingEhvalues.AutoSize = true;
            this.rdBnUsingEhvalues.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdBnUsingEhvalues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBnUsingEhvalues.Location = new System.Drawing.Point(13, 23);
            this.rdBnUsingEhvalues.Name = "rdBnUsingEhvalues";
            this.rdBnUsingEhvalues.Size = new System.Drawing.Size(103, 17);
            this.rdBnUsingEhvalues.TabIndex = 396;
            this.rdBnUsingEhvalues.Text = "Using Eh Values";
            this.rdBnUsingEhvalues.UseVisualStyleBackColor = true;
            // 
            // ckBxshowLabels_pepH
            //
            this.ckBxshowLabels_pepH.AutoSize = true;
            this.ckBxshowLabels_pepH.Checked = true;
            this.ckBxshowLabels_pepH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckBxshowLabels_pepH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckBxshowLabels_pepH.Location = new System.Drawing.Point(13, 148);
            this.ckBxshowLabels_pepH.Name = "ckBxshowLabels_pepH";
            this.ckBxshowLabels_pepH.Size = new System.Drawing.Size(91, 19);
            this.ckBxshowLabels_pepH.TabIndex = 394;
            this.ckBxshowLabels_pepH.Text = "show labels";
            this.toolTip1.SetToolTip(this.ckBxshowLabels_pepH, "Assumes standard conditions:\r\nT = 25 ºC\r\nP(gases) = 1 atm.");
            this.ckBxshowLabels_pepH.UseVisualStyleBackColor = true;
            this.ckBxshowLabels_pepH.CheckedChanged += new System.EventHandler(this.CkBxshowLabels_pepH_CheckedChanged);
            // 
            // ckBxshowLegend_pepH
            //
            this.ckBxshowLegend_pepH.AutoSize = true;
            this.ckBxshowLegend_pepH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckBxshowLegend_pepH.Location = new System.Drawing.Point(13, 115);
            this.ckBxshowLegend_pepH.Name = "ckBxshowLegend_pepH";
            this.ckBxshowLegend_pepH.Size = new System.Drawing.Size(96, 19);
            this.ckBxshowLegend_pepH.TabIndex = 393;
            this.ckBxshowLegend_pepH.Text = "show legend";
            this.toolTip1.SetToolTip(this.ckBxshowLegend_pepH, "Assumes standard conditions:\r\nT = 25 ºC\r\nP(gases) = 1 atm.");
            this.ckBxshowLegend_pepH.UseVisualStyleBackColor = true;
            this.ckBxshowLegend_pepH.CheckedChanged += new System.EventHandler(this.CkBxshowLegend_pepH_CheckedChanged);
            // 
            // groupBox2
            //
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.chbxShowHpeLine);
            this.groupBox2.Controls.Add(this.ckBxH2Ocropdiagram);
            this.groupBox2.Controls.Add(this.ckBxH2Ostabilitylimits);
            this.groupBox2.Controls.Add(this.btnRedrawSpeciation);
            this.groupBox2.Controls.Add(this.lblUsingpe);
            this.groupBox2.Controls.Add(this.txtBxpe_reset);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox2.Location = new System.Drawing.Point(342, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(175, 214);
            this.groupBox2.TabIndex = 308;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "pH Speciation:";
            // 
            // chbxShowHpeLine
            //
            this.chbxShowHpeLine.AutoSize = true;
            this.chbxShowHpeLine.Checked = true;
            this.chbxShowHpeLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbxShowHpeLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxShowHpeLine.Location = new System.Drawing.Point(91, 50);
            this.chbxShowHpeLine.Name = "chbxShowHpeLine";
            this.chbxShowHpeLine.Size = new System.Drawing.Size(78, 19);
            this.chbxShowHpeLine.TabIndex = 395;
            this.chbxShowHpeLine.Text = "show line";
            this.chbxShowHpeLine.UseVisualStyleBackColor = true;
            this.chbxShowHpeLine.CheckedChanged += new System.EventHandler(this.ChbxShowHpeLine_CheckedChanged);
            // 
            // ckBxH2Ocropdiagram
            //
            this.ckBxH2Ocropdiagram.AutoSize = true;
            this.ckBxH2Ocropdiagram.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckBxH2Ocropdiagram.Location = new System.Drawing.Point(64, 180);
            this.ckBxH2Ocropdiagram.Name = "ckBxH2Ocropdiagram";
            this.ckBxH2Ocropdiagram.Size = new System.Drawing.Size(99, 19);
            this.ckBxH2Ocropdiagram.TabIndex = 394;
            this.ckBxH2Ocropdiagram.Text = "crop diagram";
            this.toolTip1.SetToolTip(this.ckBxH2Ocropdiagram, "Assumes standard conditions:\r\nT = 25 ºC\r\nP(gases) = 1 atm.");
            this.ckBxH2Ocropdiagram.UseVisualStyleBackColor = true;
            this.ckBxH2Ocropdiagram.Visible = false;
            this.ckBxH2Ocropdiagram.CheckedChanged += new System.EventHandler(this.CkBxH2Ocropdiagram_CheckedChanged);
            // 
            // ckBxH2Ostabilitylimits
            //
            this.ckBxH2Ostabilitylimits.AutoSize = true;
            this.ckBxH2Ostabilitylimits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckBxH2Ostabilitylimits.Location = new System.Drawing.Point(13, 155);
            this.ckBxH2Ostabilitylimits.Name = "ckBxH2Ostabilitylimits";
            this.ckBxH2Ostabilitylimits.Size = new System.Drawing.Size(150, 19);
            this.ckBxH2Ostabilitylimits.TabIndex = 393;
            this.ckBxH2Ostabilitylimits.Text = "add H2O stability limits";
            this.toolTip1.SetToolTip(this.ckBxH2Ostabilitylimits, "Assumes standard conditions:\r\nT = 25 ºC\r\nP(gases) = 1 atm.");
            this.ckBxH2Ostabilitylimits.UseVisualStyleBackColor = true;
            this.ckBxH2Ostabilitylimits.CheckedChanged += new System.EventHandler(this.CkBxH2Ostabilitylimits_CheckedChanged);
            // 
            // btnRedrawSpeciation
            //
            this.btnRedrawSpeciation.AutoSize = true;
            this.btnRedrawSpeciation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnRedrawSpeciation.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnRedrawSpeciation.FlatAppearance.BorderSize = 2;
            this.btnRedrawSpeciation.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnRedrawSpeciation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnRedrawSpeciation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRedrawSpeciation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRedrawSpeciation.Location = new System.Drawing.Point(13, 78);
            this.btnRedrawSpeciation.Margin = new System.Windows.Forms.Padding(2, 2, 8, 8);
            this.btnRedrawSpeciation.Name = "btnRedrawSpeciation";
            this.btnRedrawSpeciation.Size = new System.Drawing.Size(150, 30);
            this.btnRedrawSpeciation.TabIndex = 391;
            this.btnRedrawSpeciation.TabStop = false;
            this.btnRedrawSpeciation.Text = "Redraw Speciation";
            this.btnRedrawSpeciation.UseVisualStyleBackColor = false;
            this.btnRedrawSpeciation.Click += new System.EventHandler(this.BtnRedrawSpeciation_Click);
            // 
            // lblUsingpe
            //
            this.lblUsingpe.AutoSize = true;
            this.lblUsingpe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsingpe.Location = new System.Drawing.Point(10, 23);
            this.lblUsingpe.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUsingpe.Name = "lblUsingpe";
            this.lblUsingpe.Size = new System.Drawing.Size(76, 15);
            this.lblUsingpe.TabIndex = 306;
            this.lblUsingpe.Text = "Using pe =";
            // 
            // txtBxpe_reset
            //
            this.txtBxpe_reset.AllowDrop = true;
            this.txtBxpe_reset.BackColor = System.Drawing.Color.White;
            this.txtBxpe_reset.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBxpe_reset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxpe_reset.ForeColor = System.Drawing.Color.Black;
            this.txtBxpe_reset.Location = new System.Drawing.Point(103, 20);
            this.txtBxpe_reset.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtBxpe_reset.Name = "txtBxpe_reset";
            this.txtBxpe_reset.Size = new System.Drawing.Size(60, 21);
            this.txtBxpe_reset.TabIndex = 312;
            this.txtBxpe_reset.Text = "0";
            this.txtBxpe_reset.Enter += new System.EventHandler(this.TxtBxpe_reset_Enter);
            this.txtBxpe_reset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBxpe_reset.Leave += new System.EventHandler(this.TxtBxpe_reset_Leave);
            // 
            // panel2
            //
            this.panel2.AutoSize = true;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.llb_selectSpeciesEdit);
            this.panel2.Controls.Add(this.rdbtn_solidLiquid_BLatValue);
            this.panel2.Controls.Add(this.rdbtn_solidLiquid_BLequal);
            this.panel2.Controls.Add(this.txtBx_pepH_solidLiquidBoundaryConc);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.cmbBxpepHElement);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(177, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(165, 214);
            this.panel2.TabIndex = 306;
            // 
            // llb_selectSpeciesEdit
            //
            this.llb_selectSpeciesEdit.AutoSize = true;
            this.llb_selectSpeciesEdit.Location = new System.Drawing.Point(90, 66);
            this.llb_selectSpeciesEdit.Name = "llb_selectSpeciesEdit";
            this.llb_selectSpeciesEdit.Size = new System.Drawing.Size(63, 13);
            this.llb_selectSpeciesEdit.TabIndex = 315;
            this.llb_selectSpeciesEdit.TabStop = true;
            this.llb_selectSpeciesEdit.Text = "edit species";
            this.llb_selectSpeciesEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llb_selectSpeciesEdit_LinkClicked);
            // 
            // rdbtn_solidLiquid_BLatValue
            //
            this.rdbtn_solidLiquid_BLatValue.AutoSize = true;
            this.rdbtn_solidLiquid_BLatValue.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdbtn_solidLiquid_BLatValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtn_solidLiquid_BLatValue.Location = new System.Drawing.Point(13, 140);
            this.rdbtn_solidLiquid_BLatValue.Name = "rdbtn_solidLiquid_BLatValue";
            this.rdbtn_solidLiquid_BLatValue.Size = new System.Drawing.Size(144, 30);
            this.rdbtn_solidLiquid_BLatValue.TabIndex = 314;
            this.rdbtn_solidLiquid_BLatValue.Text = "Liquid boundary lines at\r\nminimum value (in mol/L):";
            this.toolTip1.SetToolTip(this.rdbtn_solidLiquid_BLatValue, resources.GetString("rdbtn_solidLiquid_BLatValue.ToolTip"));
            this.rdbtn_solidLiquid_BLatValue.UseVisualStyleBackColor = true;
            // 
            // rdbtn_solidLiquid_BLequal
            //
            this.rdbtn_solidLiquid_BLequal.AutoSize = true;
            this.rdbtn_solidLiquid_BLequal.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdbtn_solidLiquid_BLequal.Checked = true;
            this.rdbtn_solidLiquid_BLequal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtn_solidLiquid_BLequal.Location = new System.Drawing.Point(13, 102);
            this.rdbtn_solidLiquid_BLequal.Name = "rdbtn_solidLiquid_BLequal";
            this.rdbtn_solidLiquid_BLequal.Size = new System.Drawing.Size(124, 30);
            this.rdbtn_solidLiquid_BLequal.TabIndex = 313;
            this.rdbtn_solidLiquid_BLequal.TabStop = true;
            this.rdbtn_solidLiquid_BLequal.Text = "All boundary lines at\r\nequal concentrations";
            this.rdbtn_solidLiquid_BLequal.UseVisualStyleBackColor = true;
            this.rdbtn_solidLiquid_BLequal.CheckedChanged += new System.EventHandler(this.Rdbtn_solidLiquid_BLequal_CheckedChanged);
            // 
            // txtBx_pepH_solidLiquidBoundaryConc
            //
            this.txtBx_pepH_solidLiquidBoundaryConc.AllowDrop = true;
            this.txtBx_pepH_solidLiquidBoundaryConc.BackColor = System.Drawing.Color.White;
            this.txtBx_pepH_solidLiquidBoundaryConc.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBx_pepH_solidLiquidBoundaryConc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBx_pepH_solidLiquidBoundaryConc.ForeColor = System.Drawing.Color.Black;
            this.txtBx_pepH_solidLiquidBoundaryConc.Location = new System.Drawing.Point(93, 176);
            this.txtBx_pepH_solidLiquidBoundaryConc.Margin = new System.Windows.Forms.Padding(2);
            this.txtBx_pepH_solidLiquidBoundaryConc.Name = "txtBx_pepH_solidLiquidBoundaryConc";
            this.txtBx_pepH_solidLiquidBoundaryConc.Size = new System.Drawing.Size(60, 21);
            this.txtBx_pepH_solidLiquidBoundaryConc.TabIndex = 312;
            this.txtBx_pepH_solidLiquidBoundaryConc.Text = "0.001";
            this.toolTip1.SetToolTip(this.txtBx_pepH_solidLiquidBoundaryConc, resources.GetString("txtBx_pepH_solidLiquidBoundaryConc.ToolTip"));
            this.txtBx_pepH_solidLiquidBoundaryConc.Enter += new System.EventHandler(this.TxtBx_pepH_solidLiquidBoundaryConc_Enter);
            this.txtBx_pepH_solidLiquidBoundaryConc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBx_pepH_solidLiquidBoundaryConc.Leave += new System.EventHandler(this.TxtBx_pepH_solidLiquidBoundaryConc_Leave);
            // 
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(10, 7);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(106, 15);
            this.label19.TabIndex = 307;
            this.label19.Text = "Select Species:";
            // 
            // cmbBxpepHElement
            //
            this.cmbBxpepHElement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.cmbBxpepHElement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxpepHElement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxpepHElement.ForeColor = System.Drawing.Color.Black;
            this.cmbBxpepHElement.FormattingEnabled = true;
            this.cmbBxpepHElement.Location = new System.Drawing.Point(13, 27);
            this.cmbBxpepHElement.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.cmbBxpepHElement.Name = "cmbBxpepHElement";
            this.cmbBxpepHElement.Size = new System.Drawing.Size(140, 23);
            this.cmbBxpepHElement.TabIndex = 13;
            this.cmbBxpepHElement.SelectedIndexChanged += new System.EventHandler(this.CmbBxpepHElement_SelectedIndexChanged);
            // 
            // groupBox1
            //
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.lblExecutionTimepepH);
            this.groupBox1.Controls.Add(this.ckBxSolidFill);
            this.groupBox1.Controls.Add(this.lblStartpe);
            this.groupBox1.Controls.Add(this.btnpepHDraw);
            this.groupBox1.Controls.Add(this.txtBxStartpe);
            this.groupBox1.Controls.Add(this.lblEndpe);
            this.groupBox1.Controls.Add(this.txtBxEndpe);
            this.groupBox1.Controls.Add(this.lblpeSteps);
            this.groupBox1.Controls.Add(this.txtboxfinalpeincrements);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(174, 214);
            this.groupBox1.TabIndex = 304;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Draw/Fit Range:";
            // 
            // lblExecutionTimepepH
            //
            this.lblExecutionTimepepH.AutoSize = true;
            this.lblExecutionTimepepH.Location = new System.Drawing.Point(10, 175);
            this.lblExecutionTimepepH.Name = "lblExecutionTimepepH";
            this.lblExecutionTimepepH.Size = new System.Drawing.Size(112, 26);
            this.lblExecutionTimepepH.TabIndex = 395;
            this.lblExecutionTimepepH.Text = "execution time:\r\npink/red/event count:";
            this.toolTip1.SetToolTip(this.lblExecutionTimepepH, "pink count   = number of events with ionic strength > 0.5 mol/L\r\nred count     = n" +
        "umber of events with loopcounter exceeded\r\nevent count = total number of pH-re" +
        "dox events calculated");
            // 
            // ckBxSolidFill
            //
            this.ckBxSolidFill.AutoSize = true;
            this.ckBxSolidFill.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckBxSolidFill.Location = new System.Drawing.Point(96, 110);
            this.ckBxSolidFill.Name = "ckBxSolidFill";
            this.ckBxSolidFill.Size = new System.Drawing.Size(67, 19);
            this.ckBxSolidFill.TabIndex = 392;
            this.ckBxSolidFill.Text = "solid fill";
            this.ckBxSolidFill.UseVisualStyleBackColor = true;
            this.ckBxSolidFill.CheckedChanged += new System.EventHandler(this.CkBxSolidFill_CheckedChanged);
            // 
            // lblStartpe
            //
            this.lblStartpe.AutoSize = true;
            this.lblStartpe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartpe.Location = new System.Drawing.Point(10, 23);
            this.lblStartpe.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStartpe.Name = "lblStartpe";
            this.lblStartpe.Size = new System.Drawing.Size(61, 15);
            this.lblStartpe.TabIndex = 306;
            this.lblStartpe.Text = "Start pe:";
            // 
            // btnpepHDraw
            //
            this.btnpepHDraw.AutoSize = true;
            this.btnpepHDraw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnpepHDraw.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnpepHDraw.FlatAppearance.BorderSize = 2;
            this.btnpepHDraw.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnpepHDraw.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnpepHDraw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnpepHDraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnpepHDraw.Location = new System.Drawing.Point(13, 137);
            this.btnpepHDraw.Margin = new System.Windows.Forms.Padding(2, 2, 8, 8);
            this.btnpepHDraw.Name = "btnpepHDraw";
            this.btnpepHDraw.Size = new System.Drawing.Size(150, 30);
            this.btnpepHDraw.TabIndex = 391;
            this.btnpepHDraw.TabStop = false;
            this.btnpepHDraw.Text = "Draw";
            this.btnpepHDraw.UseVisualStyleBackColor = false;
            this.btnpepHDraw.Click += new System.EventHandler(this.BtnpepHDraw_Click);
            // 
            // txtBxStartpe
            //
            this.txtBxStartpe.AllowDrop = true;
            this.txtBxStartpe.BackColor = System.Drawing.Color.White;
            this.txtBxStartpe.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBxStartpe.ForeColor = System.Drawing.Color.Black;
            this.txtBxStartpe.Location = new System.Drawing.Point(85, 22);
            this.txtBxStartpe.Margin = new System.Windows.Forms.Padding(2);
            this.txtBxStartpe.Name = "txtBxStartpe";
            this.txtBxStartpe.Size = new System.Drawing.Size(60, 20);
            this.txtBxStartpe.TabIndex = 310;
            this.txtBxStartpe.Text = "22";
            this.toolTip1.SetToolTip(this.txtBxStartpe, "If color is PINK, then graph is not using this value. \r\nClick \"Redraw\" button.");
            this.txtBxStartpe.Enter += new System.EventHandler(this.TxtBxStartpe_Enter);
            this.txtBxStartpe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBxStartpe.Leave += new System.EventHandler(this.TxtBxStartpe_Leave);
            // 
            // lblEndpe
            //
            this.lblEndpe.AutoSize = true;
            this.lblEndpe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndpe.Location = new System.Drawing.Point(10, 51);
            this.lblEndpe.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEndpe.Name = "lblEndpe";
            this.lblEndpe.Size = new System.Drawing.Size(56, 15);
            this.lblEndpe.TabIndex = 304;
            this.lblEndpe.Text = "End pe:";
            // 
            // txtBxEndpe
            //
            this.txtBxEndpe.AllowDrop = true;
            this.txtBxEndpe.BackColor = System.Drawing.Color.White;
            this.txtBxEndpe.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBxEndpe.ForeColor = System.Drawing.Color.Black;
            this.txtBxEndpe.Location = new System.Drawing.Point(85, 50);
            this.txtBxEndpe.Margin = new System.Windows.Forms.Padding(2);
            this.txtBxEndpe.Name = "txtBxEndpe";
            this.txtBxEndpe.Size = new System.Drawing.Size(60, 20);
            this.txtBxEndpe.TabIndex = 311;
            this.txtBxEndpe.Text = "-16";
            this.toolTip1.SetToolTip(this.txtBxEndpe, "If color is PINK, then graph is not using this value. \r\nClick \"Redraw\" button.");
            this.txtBxEndpe.Enter += new System.EventHandler(this.TxtBxEndpe_Enter);
            this.txtBxEndpe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBxEndpe.Leave += new System.EventHandler(this.TxtBxEndpe_Leave);
            // 
            // lblpeSteps
            //
            this.lblpeSteps.AutoSize = true;
            this.lblpeSteps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpeSteps.Location = new System.Drawing.Point(10, 79);
            this.lblpeSteps.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblpeSteps.Name = "lblpeSteps";
            this.lblpeSteps.Size = new System.Drawing.Size(65, 15);
            this.lblpeSteps.TabIndex = 302;
            this.lblpeSteps.Text = "pe steps:";
            this.toolTip1.SetToolTip(this.lblpeSteps, resources.GetString("lblpeSteps.ToolTip"));
            // 
            // txtboxfinalpeincrements
            //
            this.txtboxfinalpeincrements.AllowDrop = true;
            this.txtboxfinalpeincrements.BackColor = System.Drawing.Color.White;
            this.txtboxfinalpeincrements.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtboxfinalpeincrements.ForeColor = System.Drawing.Color.Black;
            this.txtboxfinalpeincrements.Location = new System.Drawing.Point(85, 78);
            this.txtboxfinalpeincrements.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtboxfinalpeincrements.Name = "txtboxfinalpeincrements";
            this.txtboxfinalpeincrements.Size = new System.Drawing.Size(60, 20);
            this.txtboxfinalpeincrements.TabIndex = 312;
            this.txtboxfinalpeincrements.Text = "1";
            this.toolTip1.SetToolTip(this.txtboxfinalpeincrements, "If color is PINK, then graph is not using this value. \r\nClick \"Redraw\" button.");
            this.txtboxfinalpeincrements.Enter += new System.EventHandler(this.Txtboxfinalpeincrements_Enter);
            this.txtboxfinalpeincrements.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtboxfinalpeincrements.Leave += new System.EventHandler(this.Txtboxfinalpeincrements_Leave);
            // 
            // tabPageTitration
            // 
            this.tabPageTitration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.tabPageTitration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageTitration.Controls.Add(this.grpBxTitrationSummary);
            this.tabPageTitration.Controls.Add(this.grpBxTitrationAnalysis);
            this.tabPageTitration.Controls.Add(this.grpBxTitrationPlotOptions);
            this.tabPageTitration.Location = new System.Drawing.Point(4, 22);
            this.tabPageTitration.Name = "tabPageTitration";
            this.tabPageTitration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTitration.Size = new System.Drawing.Size(1193, 224);
            this.tabPageTitration.TabIndex = 9;
            this.tabPageTitration.Text = "Titration";
            // 
            // grpBxTitrationSummary
            //
            this.grpBxTitrationSummary.Controls.Add(this.dataGridfpHOD_Titration);
            this.grpBxTitrationSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBxTitrationSummary.Location = new System.Drawing.Point(342, 3);
            this.grpBxTitrationSummary.Name = "grpBxTitrationSummary";
            this.grpBxTitrationSummary.Size = new System.Drawing.Size(844, 214);
            this.grpBxTitrationSummary.TabIndex = 306;
            this.grpBxTitrationSummary.TabStop = false;
            this.grpBxTitrationSummary.Text = "Titration Summary (Base-Acid)";
            // 
            // dataGridfpHOD_Titration
            //
            this.dataGridfpHOD_Titration.AllowUserToAddRows = false;
            this.dataGridfpHOD_Titration.AllowUserToDeleteRows = false;
            this.dataGridfpHOD_Titration.AllowUserToResizeRows = false;
            this.dataGridfpHOD_Titration.AlternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                BackColor = System.Drawing.Color.LightBlue
            };
            this.dataGridfpHOD_Titration.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.dataGridfpHOD_Titration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridfpHOD_Titration.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridfpHOD_Titration.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dataGridfpHOD_Titration.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridfpHOD_Titration.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TitrationColumn1,
            this.TitrationColumn2,
            this.TitrationColumn3,
            this.TitrationColumn4,
            this.TitrationColumn5,
            this.TitrationColumn6,
            this.TitrationColumn7});
            this.dataGridfpHOD_Titration.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode = System.Windows.Forms.DataGridViewTriState.False
            };
            this.dataGridfpHOD_Titration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridfpHOD_Titration.Location = new System.Drawing.Point(3, 16);
            this.dataGridfpHOD_Titration.Name = "dataGridfpHOD_Titration";
            this.dataGridfpHOD_Titration.ReadOnly = true;
            this.dataGridfpHOD_Titration.RowHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText
            };
            this.dataGridfpHOD_Titration.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridfpHOD_Titration.RowTemplate.ReadOnly = true;
            this.dataGridfpHOD_Titration.Size = new System.Drawing.Size(838, 195);
            this.dataGridfpHOD_Titration.TabIndex = 1;
            this.dataGridfpHOD_Titration.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridfpHOD_Titration_CellEnter);
            this.dataGridfpHOD_Titration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatagridfpHOD_all_KeyDown);
            //
            // TitrationColumn1
            //
            this.TitrationColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TitrationColumn1.HeaderText = "Vol. Added";
            this.TitrationColumn1.MinimumWidth = 75;
            this.TitrationColumn1.Name = "TitrationColumn1";
            this.TitrationColumn1.ReadOnly = true;
            this.TitrationColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TitrationColumn1.Width = 75;
            // 
            // TitrationColumn2
            //
            this.TitrationColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TitrationColumn2.HeaderText = "Vol. Total";
            this.TitrationColumn2.MinimumWidth = 65;
            this.TitrationColumn2.Name = "TitrationColumn2";
            this.TitrationColumn2.ReadOnly = true;
            this.TitrationColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TitrationColumn2.Width = 65;
            // 
            // TitrationColumn3
            //
            this.TitrationColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TitrationColumn3.HeaderText = "Equivalent Conc.";
            this.TitrationColumn3.MinimumWidth = 100;
            this.TitrationColumn3.Name = "TitrationColumn3";
            this.TitrationColumn3.ReadOnly = true;
            this.TitrationColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TitrationColumn4
            //
            this.TitrationColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TitrationColumn4.HeaderText = "ß";
            this.TitrationColumn4.Name = "TitrationColumn4";
            this.TitrationColumn4.ReadOnly = true;
            this.TitrationColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TitrationColumn4.Width = 19;
            // 
            // TitrationColumn5
            //
            this.TitrationColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TitrationColumn5.HeaderText = "1/ß";
            this.TitrationColumn5.Name = "TitrationColumn5";
            this.TitrationColumn5.ReadOnly = true;
            this.TitrationColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TitrationColumn5.Width = 30;
            // 
            // TitrationColumn6
            //
            this.TitrationColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TitrationColumn6.HeaderText = "2nd derivative";
            this.TitrationColumn6.Name = "TitrationColumn6";
            this.TitrationColumn6.ReadOnly = true;
            this.TitrationColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TitrationColumn6.Width = 72;
            // 
            // TitrationColumn7
            //
            this.TitrationColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TitrationColumn7.HeaderText = "LC";
            this.TitrationColumn7.Name = "TitrationColumn7";
            this.TitrationColumn7.ReadOnly = true;
            this.TitrationColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TitrationColumn7.Width = 26;
            // 
            // grpBxTitrationAnalysis
            //
            this.grpBxTitrationAnalysis.AutoSize = true;
            this.grpBxTitrationAnalysis.Controls.Add(this.lblTitrationDeltaPointAnalysis);
            this.grpBxTitrationAnalysis.Controls.Add(this.lkLblTitrtionpHpointNextDown);
            this.grpBxTitrationAnalysis.Controls.Add(this.lkLblTitrtionpHpointNextUp);
            this.grpBxTitrationAnalysis.Controls.Add(this.txtBxTitrtionpHpoint2);
            this.grpBxTitrationAnalysis.Controls.Add(this.txtBxTitrtionpHpoint1);
            this.grpBxTitrationAnalysis.Controls.Add(this.chkBxTitrtionpHpoint2);
            this.grpBxTitrationAnalysis.Controls.Add(this.chkBxTitrtionpHpoint1);
            this.grpBxTitrationAnalysis.Controls.Add(this.lblZPT_pH);
            this.grpBxTitrationAnalysis.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpBxTitrationAnalysis.Location = new System.Drawing.Point(167, 3);
            this.grpBxTitrationAnalysis.MinimumSize = new System.Drawing.Size(175, 0);
            this.grpBxTitrationAnalysis.Name = "grpBxTitrationAnalysis";
            this.grpBxTitrationAnalysis.Size = new System.Drawing.Size(175, 214);
            this.grpBxTitrationAnalysis.TabIndex = 307;
            this.grpBxTitrationAnalysis.TabStop = false;
            this.grpBxTitrationAnalysis.Text = "Analysis";
            this.grpBxTitrationAnalysis.Leave += new System.EventHandler(this.GrpBxTitrationAnalysis_Leave);
            // 
            // lblTitrationDeltaPointAnalysis
            //
            this.lblTitrationDeltaPointAnalysis.AutoSize = true;
            this.lblTitrationDeltaPointAnalysis.Location = new System.Drawing.Point(6, 156);
            this.lblTitrationDeltaPointAnalysis.Name = "lblTitrationDeltaPointAnalysis";
            this.lblTitrationDeltaPointAnalysis.Size = new System.Drawing.Size(75, 13);
            this.lblTitrationDeltaPointAnalysis.TabIndex = 7;
            this.lblTitrationDeltaPointAnalysis.Text = "∆ values = xxx";
            this.toolTip1.SetToolTip(this.lblTitrationDeltaPointAnalysis, "Volume and concentration difference \r\nbetween the two values corresponding to pH " +
        "1 and 2.");
            // 
            // lkLblTitrtionpHpointNextDown
            //
            this.lkLblTitrtionpHpointNextDown.AutoSize = true;
            this.lkLblTitrtionpHpointNextDown.Location = new System.Drawing.Point(27, 133);
            this.lkLblTitrtionpHpointNextDown.Name = "lkLblTitrtionpHpointNextDown";
            this.lkLblTitrtionpHpointNextDown.Size = new System.Drawing.Size(120, 13);
            this.lkLblTitrtionpHpointNextDown.TabIndex = 6;
            this.lkLblTitrtionpHpointNextDown.TabStop = true;
            this.lkLblTitrtionpHpointNextDown.Text = "auto select next DOWN";
            this.toolTip1.SetToolTip(this.lkLblTitrtionpHpointNextDown, resources.GetString("lkLblTitrtionpHpointNextDown.ToolTip"));
            this.lkLblTitrtionpHpointNextDown.Visible = false;
            this.lkLblTitrtionpHpointNextDown.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LkLblTitrtionpHpointNextDown_LinkClicked);
            // 
            // lkLblTitrtionpHpointNextUp
            //
            this.lkLblTitrtionpHpointNextUp.AutoSize = true;
            this.lkLblTitrtionpHpointNextUp.Location = new System.Drawing.Point(27, 112);
            this.lkLblTitrtionpHpointNextUp.Name = "lkLblTitrtionpHpointNextUp";
            this.lkLblTitrtionpHpointNextUp.Size = new System.Drawing.Size(100, 13);
            this.lkLblTitrtionpHpointNextUp.TabIndex = 5;
            this.lkLblTitrtionpHpointNextUp.TabStop = true;
            this.lkLblTitrtionpHpointNextUp.Text = "auto select next UP";
            this.toolTip1.SetToolTip(this.lkLblTitrtionpHpointNextUp, resources.GetString("lkLblTitrtionpHpointNextUp.ToolTip"));
            this.lkLblTitrtionpHpointNextUp.Visible = false;
            this.lkLblTitrtionpHpointNextUp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LkLblTitrtionpHpointNextUp_LinkClicked);
            // 
            // txtBxTitrtionpHpoint2
            //
            this.txtBxTitrtionpHpoint2.Location = new System.Drawing.Point(73, 81);
            this.txtBxTitrtionpHpoint2.Name = "txtBxTitrtionpHpoint2";
            this.txtBxTitrtionpHpoint2.Size = new System.Drawing.Size(76, 20);
            this.txtBxTitrtionpHpoint2.TabIndex = 4;
            this.toolTip1.SetToolTip(this.txtBxTitrtionpHpoint2, "Enter pH value for point 2\r\n\r\nor, enter box and click \"auto select next UP / DOWN" +
        "\".");
            this.txtBxTitrtionpHpoint2.Enter += new System.EventHandler(this.TxtBxTitrtionpHpoint2_Enter);
            this.txtBxTitrtionpHpoint2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBxTitrtionpHpoint2.Leave += new System.EventHandler(this.TxtBxTitrtionpHpoint2_Leave);
            // 
            // txtBxTitrtionpHpoint1
            //
            this.txtBxTitrtionpHpoint1.Location = new System.Drawing.Point(73, 50);
            this.txtBxTitrtionpHpoint1.Name = "txtBxTitrtionpHpoint1";
            this.txtBxTitrtionpHpoint1.Size = new System.Drawing.Size(76, 20);
            this.txtBxTitrtionpHpoint1.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtBxTitrtionpHpoint1, "Enter pH value for point 1\r\n\r\nor, enter box and click \"auto select next UP / DOWN" +
        "\".");
            this.txtBxTitrtionpHpoint1.Enter += new System.EventHandler(this.TxtBxTitrtionpHpoint1_Enter);
            this.txtBxTitrtionpHpoint1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBxTitrtionpHpoint1.Leave += new System.EventHandler(this.TxtBxTitrtionpHpoint1_Leave);
            // 
            // chkBxTitrtionpHpoint2
            //
            this.chkBxTitrtionpHpoint2.AutoSize = true;
            this.chkBxTitrtionpHpoint2.Checked = true;
            this.chkBxTitrtionpHpoint2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxTitrtionpHpoint2.Location = new System.Drawing.Point(9, 83);
            this.chkBxTitrtionpHpoint2.Name = "chkBxTitrtionpHpoint2";
            this.chkBxTitrtionpHpoint2.Size = new System.Drawing.Size(58, 17);
            this.chkBxTitrtionpHpoint2.TabIndex = 2;
            this.chkBxTitrtionpHpoint2.Text = "pH 2 =";
            this.toolTip1.SetToolTip(this.chkBxTitrtionpHpoint2, "Check true to mark point on titration curve.");
            this.chkBxTitrtionpHpoint2.UseVisualStyleBackColor = true;
            this.chkBxTitrtionpHpoint2.CheckedChanged += new System.EventHandler(this.ChkBxTitrtionpHpoint1_CheckedChanged);
            // 
            // chkBxTitrtionpHpoint1
            //
            this.chkBxTitrtionpHpoint1.AutoSize = true;
            this.chkBxTitrtionpHpoint1.Checked = true;
            this.chkBxTitrtionpHpoint1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxTitrtionpHpoint1.Location = new System.Drawing.Point(9, 52);
            this.chkBxTitrtionpHpoint1.Name = "chkBxTitrtionpHpoint1";
            this.chkBxTitrtionpHpoint1.Size = new System.Drawing.Size(58, 17);
            this.chkBxTitrtionpHpoint1.TabIndex = 1;
            this.chkBxTitrtionpHpoint1.Text = "pH 1 =";
            this.toolTip1.SetToolTip(this.chkBxTitrtionpHpoint1, "Check true to mark point on titration curve.");
            this.chkBxTitrtionpHpoint1.UseVisualStyleBackColor = true;
            this.chkBxTitrtionpHpoint1.CheckedChanged += new System.EventHandler(this.ChkBxTitrtionpHpoint1_CheckedChanged);
            // 
            // lblZPT_pH
            //
            this.lblZPT_pH.AutoSize = true;
            this.lblZPT_pH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZPT_pH.Location = new System.Drawing.Point(6, 21);
            this.lblZPT_pH.Name = "lblZPT_pH";
            this.lblZPT_pH.Size = new System.Drawing.Size(109, 15);
            this.lblZPT_pH.TabIndex = 0;
            this.lblZPT_pH.Text = "ZPT pH = xx.xxx";
            // 
            // grpBxTitrationPlotOptions
            //
            this.grpBxTitrationPlotOptions.AutoSize = true;
            this.grpBxTitrationPlotOptions.Controls.Add(this.chkBxPlotAcidMinusBase);
            this.grpBxTitrationPlotOptions.Controls.Add(this.txtBxMultiplierSecondDerivative);
            this.grpBxTitrationPlotOptions.Controls.Add(this.chkBxMultiplierSecondDerivative);
            this.grpBxTitrationPlotOptions.Controls.Add(this.chkBxInclude_secondDerivative);
            this.grpBxTitrationPlotOptions.Controls.Add(this.txtBxMultiplierInverseBuffer);
            this.grpBxTitrationPlotOptions.Controls.Add(this.txtBxMultiplierBuffer);
            this.grpBxTitrationPlotOptions.Controls.Add(this.chkBxMultiplierBuffer);
            this.grpBxTitrationPlotOptions.Controls.Add(this.chkBxMultiplierInverseBuffer);
            this.grpBxTitrationPlotOptions.Controls.Add(this.chkBxInclude_BufferCapacity);
            this.grpBxTitrationPlotOptions.Controls.Add(this.rdbtPlotTitrant_mL);
            this.grpBxTitrationPlotOptions.Controls.Add(this.rdbtPlotTitrant_molL);
            this.grpBxTitrationPlotOptions.Controls.Add(this.chkBxInclude_firstDerivative);
            this.grpBxTitrationPlotOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpBxTitrationPlotOptions.Location = new System.Drawing.Point(3, 3);
            this.grpBxTitrationPlotOptions.Name = "grpBxTitrationPlotOptions";
            this.grpBxTitrationPlotOptions.Size = new System.Drawing.Size(164, 214);
            this.grpBxTitrationPlotOptions.TabIndex = 305;
            this.grpBxTitrationPlotOptions.TabStop = false;
            this.grpBxTitrationPlotOptions.Text = "Plot options:";
            // 
            // chkBxPlotAcidMinusBase
            //
            this.chkBxPlotAcidMinusBase.AutoSize = true;
            this.chkBxPlotAcidMinusBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxPlotAcidMinusBase.Location = new System.Drawing.Point(6, 194);
            this.chkBxPlotAcidMinusBase.Name = "chkBxPlotAcidMinusBase";
            this.chkBxPlotAcidMinusBase.Size = new System.Drawing.Size(106, 17);
            this.chkBxPlotAcidMinusBase.TabIndex = 363;
            this.chkBxPlotAcidMinusBase.Text = "plot (Acid - Base)";
            this.toolTip1.SetToolTip(this.chkBxPlotAcidMinusBase, "Checked:        Acid values are positive, Base values are negative.\r\n\r\nNot checked:" +
        " Acid values are negative, Base values are positive.");
            this.chkBxPlotAcidMinusBase.UseVisualStyleBackColor = true;
        }
    }
}
