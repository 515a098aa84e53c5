/*
 * Builds the form's option panels and read-only grids, wires their events, then finishes form
 * setup.
 */
namespace SyroZo
{
    public partial class ModelFitOptimization
    {
        private void InitializeComponentPart3()
        {
            // 
            // panelSelectMassBalance
            // 
            this.panelSelectMassBalance.AutoSize = true;
            this.panelSelectMassBalance.Controls.Add(this.ckBxChargeBalance_autoZoomIn);
            this.panelSelectMassBalance.Controls.Add(this.lblMBzpc);
            this.panelSelectMassBalance.Controls.Add(this.rdBtMBPlotLogConc);
            this.panelSelectMassBalance.Controls.Add(this.rdBtMBPlotPercent);
            this.panelSelectMassBalance.Controls.Add(this.label5);
            this.panelSelectMassBalance.Controls.Add(this.cmbBxSelectMBIon);
            this.panelSelectMassBalance.Controls.Add(this.rdBtMBPlotConc);
            this.panelSelectMassBalance.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSelectMassBalance.Location = new System.Drawing.Point(3, 3);
            this.panelSelectMassBalance.Name = "panelSelectMassBalance";
            this.panelSelectMassBalance.Size = new System.Drawing.Size(169, 214);
            this.panelSelectMassBalance.TabIndex = 3;
            // 
            // ckBxChargeBalance_autoZoomIn
            // 
            this.ckBxChargeBalance_autoZoomIn.AutoSize = true;
            this.ckBxChargeBalance_autoZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckBxChargeBalance_autoZoomIn.Location = new System.Drawing.Point(13, 139);
            this.ckBxChargeBalance_autoZoomIn.Name = "ckBxChargeBalance_autoZoomIn";
            this.ckBxChargeBalance_autoZoomIn.Size = new System.Drawing.Size(92, 19);
            this.ckBxChargeBalance_autoZoomIn.TabIndex = 335;
            this.ckBxChargeBalance_autoZoomIn.Text = "auto zoom in";
            this.ckBxChargeBalance_autoZoomIn.UseVisualStyleBackColor = true;
            this.ckBxChargeBalance_autoZoomIn.Visible = false;
            this.ckBxChargeBalance_autoZoomIn.CheckedChanged += new System.EventHandler(this.CkBxChargeBalance_autoZoomIn_CheckedChanged);
            // 
            // lblMBzpc
            // 
            this.lblMBzpc.AutoSize = true;
            this.lblMBzpc.Location = new System.Drawing.Point(10, 164);
            this.lblMBzpc.Name = "lblMBzpc";
            this.lblMBzpc.Size = new System.Drawing.Size(0, 13);
            this.lblMBzpc.TabIndex = 334;
            // 
            // rdBtMBPlotLogConc
            // 
            this.rdBtMBPlotLogConc.AutoSize = true;
            this.rdBtMBPlotLogConc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtMBPlotLogConc.Location = new System.Drawing.Point(13, 97);
            this.rdBtMBPlotLogConc.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtMBPlotLogConc.Name = "rdBtMBPlotLogConc";
            this.rdBtMBPlotLogConc.Size = new System.Drawing.Size(97, 19);
            this.rdBtMBPlotLogConc.TabIndex = 309;
            this.rdBtMBPlotLogConc.Text = "plot log  [  ]";
            this.rdBtMBPlotLogConc.UseVisualStyleBackColor = true;
            this.rdBtMBPlotLogConc.CheckedChanged += new System.EventHandler(this.RdBtMBPlotConc_CheckedChanged);
            // 
            // rdBtMBPlotPercent
            // 
            this.rdBtMBPlotPercent.AutoSize = true;
            this.rdBtMBPlotPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtMBPlotPercent.Location = new System.Drawing.Point(13, 76);
            this.rdBtMBPlotPercent.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtMBPlotPercent.Name = "rdBtMBPlotPercent";
            this.rdBtMBPlotPercent.Size = new System.Drawing.Size(68, 19);
            this.rdBtMBPlotPercent.TabIndex = 308;
            this.rdBtMBPlotPercent.Text = "plot %";
            this.rdBtMBPlotPercent.UseVisualStyleBackColor = true;
            this.rdBtMBPlotPercent.CheckedChanged += new System.EventHandler(this.RdBtMBPlotConc_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(10, 7);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 15);
            this.label5.TabIndex = 307;
            this.label5.Text = "Select Ion:";
            // 
            // cmbBxSelectMBIon
            // 
            this.cmbBxSelectMBIon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.cmbBxSelectMBIon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSelectMBIon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxSelectMBIon.ForeColor = System.Drawing.Color.Black;
            this.cmbBxSelectMBIon.FormattingEnabled = true;
            this.cmbBxSelectMBIon.Location = new System.Drawing.Point(13, 27);
            this.cmbBxSelectMBIon.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.cmbBxSelectMBIon.Name = "cmbBxSelectMBIon";
            this.cmbBxSelectMBIon.Size = new System.Drawing.Size(140, 23);
            this.cmbBxSelectMBIon.TabIndex = 13;
            this.cmbBxSelectMBIon.SelectedIndexChanged += new System.EventHandler(this.CmbBxSelectMBIon_SelectedIndexChanged);
            // 
            // rdBtMBPlotConc
            // 
            this.rdBtMBPlotConc.AutoSize = true;
            this.rdBtMBPlotConc.Checked = true;
            this.rdBtMBPlotConc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtMBPlotConc.Location = new System.Drawing.Point(13, 55);
            this.rdBtMBPlotConc.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtMBPlotConc.Name = "rdBtMBPlotConc";
            this.rdBtMBPlotConc.Size = new System.Drawing.Size(148, 19);
            this.rdBtMBPlotConc.TabIndex = 1;
            this.rdBtMBPlotConc.TabStop = true;
            this.rdBtMBPlotConc.Text = "plot [concentration]";
            this.rdBtMBPlotConc.UseVisualStyleBackColor = true;
            this.rdBtMBPlotConc.CheckedChanged += new System.EventHandler(this.RdBtMBPlotConc_CheckedChanged);
            // 
            // tabPagefpHAdsData
            // 
            this.tabPagefpHAdsData.AutoScroll = true;
            this.tabPagefpHAdsData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.tabPagefpHAdsData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPagefpHAdsData.Controls.Add(this.grpBxAdsDataAnalysis);
            this.tabPagefpHAdsData.Controls.Add(this.paneladsdataanalysis);
            this.tabPagefpHAdsData.Controls.Add(this.panelSelectAdsDataAnalysis);
            this.tabPagefpHAdsData.Location = new System.Drawing.Point(4, 22);
            this.tabPagefpHAdsData.Name = "tabPagefpHAdsData";
            this.tabPagefpHAdsData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagefpHAdsData.Size = new System.Drawing.Size(1193, 224);
            this.tabPagefpHAdsData.TabIndex = 2;
            this.tabPagefpHAdsData.Text = "f(pH) Data Analysis";
            // 
            // grpBxAdsDataAnalysis
            // 
            this.grpBxAdsDataAnalysis.Controls.Add(this.dataGridfpHOD_AdsorptionDataAnalysis);
            this.grpBxAdsDataAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBxAdsDataAnalysis.Location = new System.Drawing.Point(332, 3);
            this.grpBxAdsDataAnalysis.Name = "grpBxAdsDataAnalysis";
            this.grpBxAdsDataAnalysis.Size = new System.Drawing.Size(854, 214);
            this.grpBxAdsDataAnalysis.TabIndex = 4;
            this.grpBxAdsDataAnalysis.TabStop = false;
            this.grpBxAdsDataAnalysis.Text = "Adsorption Data Analysis";
            // 
            // dataGridfpHOD_AdsorptionDataAnalysis
            // 
            this.dataGridfpHOD_AdsorptionDataAnalysis.AllowUserToAddRows = false;
            this.dataGridfpHOD_AdsorptionDataAnalysis.AllowUserToDeleteRows = false;
            this.dataGridfpHOD_AdsorptionDataAnalysis.AllowUserToResizeRows = false;
            this.dataGridfpHOD_AdsorptionDataAnalysis.AlternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                BackColor = System.Drawing.Color.LightBlue
            };
            this.dataGridfpHOD_AdsorptionDataAnalysis.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.dataGridfpHOD_AdsorptionDataAnalysis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridfpHOD_AdsorptionDataAnalysis.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridfpHOD_AdsorptionDataAnalysis.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dataGridfpHOD_AdsorptionDataAnalysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridfpHOD_AdsorptionDataAnalysis.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode = System.Windows.Forms.DataGridViewTriState.False
            };
            this.dataGridfpHOD_AdsorptionDataAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridfpHOD_AdsorptionDataAnalysis.Location = new System.Drawing.Point(3, 16);
            this.dataGridfpHOD_AdsorptionDataAnalysis.Name = "dataGridfpHOD_AdsorptionDataAnalysis";
            this.dataGridfpHOD_AdsorptionDataAnalysis.ReadOnly = true;
            this.dataGridfpHOD_AdsorptionDataAnalysis.RowHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dataGridfpHOD_AdsorptionDataAnalysis.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridfpHOD_AdsorptionDataAnalysis.Size = new System.Drawing.Size(848, 195);
            this.dataGridfpHOD_AdsorptionDataAnalysis.TabIndex = 0;
            this.dataGridfpHOD_AdsorptionDataAnalysis.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridfpHOD_AdsorptionDataAnalysis_CellEnter);
            this.dataGridfpHOD_AdsorptionDataAnalysis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatagridfpHOD_all_KeyDown);
            // 
            // paneladsdataanalysis
            // 
            this.paneladsdataanalysis.AutoScroll = true;
            this.paneladsdataanalysis.Controls.Add(this.labelRsquareErrorSummaryADA);
            this.paneladsdataanalysis.Dock = System.Windows.Forms.DockStyle.Left;
            this.paneladsdataanalysis.Location = new System.Drawing.Point(172, 3);
            this.paneladsdataanalysis.Name = "paneladsdataanalysis";
            this.paneladsdataanalysis.Size = new System.Drawing.Size(160, 214);
            this.paneladsdataanalysis.TabIndex = 3;
            // 
            // labelRsquareErrorSummaryADA
            // 
            this.labelRsquareErrorSummaryADA.AutoSize = true;
            this.labelRsquareErrorSummaryADA.Location = new System.Drawing.Point(6, 7);
            this.labelRsquareErrorSummaryADA.Name = "labelRsquareErrorSummaryADA";
            this.labelRsquareErrorSummaryADA.Size = new System.Drawing.Size(96, 13);
            this.labelRsquareErrorSummaryADA.TabIndex = 0;
            this.labelRsquareErrorSummaryADA.Text = "data not optimized";
            // 
            // panelSelectAdsDataAnalysis
            // 
            this.panelSelectAdsDataAnalysis.AutoSize = true;
            this.panelSelectAdsDataAnalysis.Controls.Add(this.label8);
            this.panelSelectAdsDataAnalysis.Controls.Add(this.cmbBxSelectAdsDataAnalysis);
            this.panelSelectAdsDataAnalysis.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSelectAdsDataAnalysis.Location = new System.Drawing.Point(3, 3);
            this.panelSelectAdsDataAnalysis.Name = "panelSelectAdsDataAnalysis";
            this.panelSelectAdsDataAnalysis.Size = new System.Drawing.Size(169, 214);
            this.panelSelectAdsDataAnalysis.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(10, 7);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 15);
            this.label8.TabIndex = 307;
            this.label8.Text = "Select Ion:";
            // 
            // cmbBxSelectAdsDataAnalysis
            // 
            this.cmbBxSelectAdsDataAnalysis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.cmbBxSelectAdsDataAnalysis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSelectAdsDataAnalysis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxSelectAdsDataAnalysis.ForeColor = System.Drawing.Color.Black;
            this.cmbBxSelectAdsDataAnalysis.FormattingEnabled = true;
            this.cmbBxSelectAdsDataAnalysis.Location = new System.Drawing.Point(13, 27);
            this.cmbBxSelectAdsDataAnalysis.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.cmbBxSelectAdsDataAnalysis.Name = "cmbBxSelectAdsDataAnalysis";
            this.cmbBxSelectAdsDataAnalysis.Size = new System.Drawing.Size(140, 23);
            this.cmbBxSelectAdsDataAnalysis.TabIndex = 13;
            this.cmbBxSelectAdsDataAnalysis.SelectedIndexChanged += new System.EventHandler(this.CmbBxSelectAdsDataAnalysis_SelectedIndexChanged);
            // 
            // tabPagefpHAdsorption
            // 
            this.tabPagefpHAdsorption.AutoScroll = true;
            this.tabPagefpHAdsorption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.tabPagefpHAdsorption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPagefpHAdsorption.Controls.Add(this.grpBxSpeciation);
            this.tabPagefpHAdsorption.Controls.Add(this.panelSelectODdisplayoption);
            this.tabPagefpHAdsorption.Location = new System.Drawing.Point(4, 22);
            this.tabPagefpHAdsorption.Name = "tabPagefpHAdsorption";
            this.tabPagefpHAdsorption.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagefpHAdsorption.Size = new System.Drawing.Size(1193, 224);
            this.tabPagefpHAdsorption.TabIndex = 4;
            this.tabPagefpHAdsorption.Text = "f(pH) Adsorption";
            // 
            // grpBxSpeciation
            // 
            this.grpBxSpeciation.Controls.Add(this.dataGridfpHOD_Adsorbed);
            this.grpBxSpeciation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBxSpeciation.Location = new System.Drawing.Point(172, 3);
            this.grpBxSpeciation.Name = "grpBxSpeciation";
            this.grpBxSpeciation.Size = new System.Drawing.Size(1014, 214);
            this.grpBxSpeciation.TabIndex = 3;
            this.grpBxSpeciation.TabStop = false;
            this.grpBxSpeciation.Text = "Adsorption Speciation";
            // 
            // dataGridfpHOD_Adsorbed
            // 
            this.dataGridfpHOD_Adsorbed.AllowUserToAddRows = false;
            this.dataGridfpHOD_Adsorbed.AllowUserToDeleteRows = false;
            this.dataGridfpHOD_Adsorbed.AllowUserToResizeRows = false;
            this.dataGridfpHOD_Adsorbed.AlternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                BackColor = System.Drawing.Color.LightBlue
            };
            this.dataGridfpHOD_Adsorbed.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.dataGridfpHOD_Adsorbed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridfpHOD_Adsorbed.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridfpHOD_Adsorbed.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dataGridfpHOD_Adsorbed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridfpHOD_Adsorbed.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode = System.Windows.Forms.DataGridViewTriState.False
            };
            this.dataGridfpHOD_Adsorbed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridfpHOD_Adsorbed.Location = new System.Drawing.Point(3, 16);
            this.dataGridfpHOD_Adsorbed.Name = "dataGridfpHOD_Adsorbed";
            this.dataGridfpHOD_Adsorbed.ReadOnly = true;
            this.dataGridfpHOD_Adsorbed.RowHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dataGridfpHOD_Adsorbed.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridfpHOD_Adsorbed.Size = new System.Drawing.Size(1008, 195);
            this.dataGridfpHOD_Adsorbed.TabIndex = 0;
            this.dataGridfpHOD_Adsorbed.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridfpHOD_Adsorbed_CellEnter);
            this.dataGridfpHOD_Adsorbed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatagridfpHOD_all_KeyDown);
            // 
            // panelSelectODdisplayoption
            // 
            this.panelSelectODdisplayoption.AutoSize = true;
            this.panelSelectODdisplayoption.Controls.Add(this.chkBxIncludeSolidsAtAds);
            this.panelSelectODdisplayoption.Controls.Add(this.label7);
            this.panelSelectODdisplayoption.Controls.Add(this.chkBxAdsorptionOverlay);
            this.panelSelectODdisplayoption.Controls.Add(this.rdBtAdsorptionPlotLogConc);
            this.panelSelectODdisplayoption.Controls.Add(this.rdBtAdsorptionPlotConc);
            this.panelSelectODdisplayoption.Controls.Add(this.rdBtAdsorptionPlotConcPercent);
            this.panelSelectODdisplayoption.Controls.Add(this.rdBtAdsorptionPlotConcAlt);
            this.panelSelectODdisplayoption.Controls.Add(this.cmbBxSelectAdsorption);
            this.panelSelectODdisplayoption.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSelectODdisplayoption.Location = new System.Drawing.Point(3, 3);
            this.panelSelectODdisplayoption.Name = "panelSelectODdisplayoption";
            this.panelSelectODdisplayoption.Size = new System.Drawing.Size(169, 214);
            this.panelSelectODdisplayoption.TabIndex = 2;
            // 
            // chkBxIncludeSolidsAtAds
            // 
            this.chkBxIncludeSolidsAtAds.AutoSize = true;
            this.chkBxIncludeSolidsAtAds.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxIncludeSolidsAtAds.Location = new System.Drawing.Point(13, 164);
            this.chkBxIncludeSolidsAtAds.Name = "chkBxIncludeSolidsAtAds";
            this.chkBxIncludeSolidsAtAds.Size = new System.Drawing.Size(92, 19);
            this.chkBxIncludeSolidsAtAds.TabIndex = 335;
            this.chkBxIncludeSolidsAtAds.Text = "include (s)";
            this.chkBxIncludeSolidsAtAds.UseVisualStyleBackColor = true;
            this.chkBxIncludeSolidsAtAds.Visible = false;
            this.chkBxIncludeSolidsAtAds.CheckedChanged += new System.EventHandler(this.ChkBxIncludeSolidsAtAds_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(10, 7);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 15);
            this.label7.TabIndex = 307;
            this.label7.Text = "Select Ion:";
            // 
            // chkBxAdsorptionOverlay
            // 
            this.chkBxAdsorptionOverlay.AutoSize = true;
            this.chkBxAdsorptionOverlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxAdsorptionOverlay.Location = new System.Drawing.Point(13, 184);
            this.chkBxAdsorptionOverlay.Name = "chkBxAdsorptionOverlay";
            this.chkBxAdsorptionOverlay.Size = new System.Drawing.Size(106, 19);
            this.chkBxAdsorptionOverlay.TabIndex = 334;
            this.chkBxAdsorptionOverlay.Text = "overlay plots";
            this.chkBxAdsorptionOverlay.UseVisualStyleBackColor = true;
            this.chkBxAdsorptionOverlay.CheckedChanged += new System.EventHandler(this.ChkBxAdsorptionOverlay_CheckedChanged);
            // 
            // rdBtAdsorptionPlotLogConc
            // 
            this.rdBtAdsorptionPlotLogConc.AutoSize = true;
            this.rdBtAdsorptionPlotLogConc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtAdsorptionPlotLogConc.Location = new System.Drawing.Point(13, 118);
            this.rdBtAdsorptionPlotLogConc.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtAdsorptionPlotLogConc.Name = "rdBtAdsorptionPlotLogConc";
            this.rdBtAdsorptionPlotLogConc.Size = new System.Drawing.Size(97, 19);
            this.rdBtAdsorptionPlotLogConc.TabIndex = 310;
            this.rdBtAdsorptionPlotLogConc.Text = "plot log  [  ]";
            this.rdBtAdsorptionPlotLogConc.UseVisualStyleBackColor = true;
            this.rdBtAdsorptionPlotLogConc.CheckedChanged += new System.EventHandler(this.RdBtAdsorptionPlotConc_CheckedChanged);
            // 
            // rdBtAdsorptionPlotConc
            // 
            this.rdBtAdsorptionPlotConc.AutoSize = true;
            this.rdBtAdsorptionPlotConc.Checked = true;
            this.rdBtAdsorptionPlotConc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtAdsorptionPlotConc.Location = new System.Drawing.Point(13, 55);
            this.rdBtAdsorptionPlotConc.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtAdsorptionPlotConc.Name = "rdBtAdsorptionPlotConc";
            this.rdBtAdsorptionPlotConc.Size = new System.Drawing.Size(108, 19);
            this.rdBtAdsorptionPlotConc.TabIndex = 1;
            this.rdBtAdsorptionPlotConc.TabStop = true;
            this.rdBtAdsorptionPlotConc.Text = "plot { mol/L }";
            this.rdBtAdsorptionPlotConc.UseVisualStyleBackColor = true;
            this.rdBtAdsorptionPlotConc.CheckedChanged += new System.EventHandler(this.RdBtAdsorptionPlotConc_CheckedChanged);
            // 
            // rdBtAdsorptionPlotConcPercent
            // 
            this.rdBtAdsorptionPlotConcPercent.AutoSize = true;
            this.rdBtAdsorptionPlotConcPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtAdsorptionPlotConcPercent.Location = new System.Drawing.Point(13, 97);
            this.rdBtAdsorptionPlotConcPercent.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtAdsorptionPlotConcPercent.Name = "rdBtAdsorptionPlotConcPercent";
            this.rdBtAdsorptionPlotConcPercent.Size = new System.Drawing.Size(68, 19);
            this.rdBtAdsorptionPlotConcPercent.TabIndex = 309;
            this.rdBtAdsorptionPlotConcPercent.Text = "plot %";
            this.rdBtAdsorptionPlotConcPercent.UseVisualStyleBackColor = true;
            this.rdBtAdsorptionPlotConcPercent.CheckedChanged += new System.EventHandler(this.RdBtAdsorptionPlotConc_CheckedChanged);
            // 
            // rdBtAdsorptionPlotConcAlt
            // 
            this.rdBtAdsorptionPlotConcAlt.AutoSize = true;
            this.rdBtAdsorptionPlotConcAlt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtAdsorptionPlotConcAlt.Location = new System.Drawing.Point(13, 76);
            this.rdBtAdsorptionPlotConcAlt.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtAdsorptionPlotConcAlt.Name = "rdBtAdsorptionPlotConcAlt";
            this.rdBtAdsorptionPlotConcAlt.Size = new System.Drawing.Size(108, 19);
            this.rdBtAdsorptionPlotConcAlt.TabIndex = 308;
            this.rdBtAdsorptionPlotConcAlt.Text = "plot { mol/L }";
            this.rdBtAdsorptionPlotConcAlt.UseVisualStyleBackColor = true;
            this.rdBtAdsorptionPlotConcAlt.CheckedChanged += new System.EventHandler(this.RdBtAdsorptionPlotConc_CheckedChanged);
            // 
            // cmbBxSelectAdsorption
            // 
            this.cmbBxSelectAdsorption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.cmbBxSelectAdsorption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSelectAdsorption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxSelectAdsorption.ForeColor = System.Drawing.Color.Black;
            this.cmbBxSelectAdsorption.FormattingEnabled = true;
            this.cmbBxSelectAdsorption.Location = new System.Drawing.Point(13, 27);
            this.cmbBxSelectAdsorption.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.cmbBxSelectAdsorption.Name = "cmbBxSelectAdsorption";
            this.cmbBxSelectAdsorption.Size = new System.Drawing.Size(140, 23);
            this.cmbBxSelectAdsorption.TabIndex = 13;
            this.cmbBxSelectAdsorption.SelectedIndexChanged += new System.EventHandler(this.CmbBxSelectAdsorption_SelectedIndexChanged);
            // 
            // tabPagefpHAqueous
            // 
            this.tabPagefpHAqueous.AutoScroll = true;
            this.tabPagefpHAqueous.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.tabPagefpHAqueous.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPagefpHAqueous.Controls.Add(this.grpBxAqueousSpeciation);
            this.tabPagefpHAqueous.Controls.Add(this.panelSelectAqueous);
            this.tabPagefpHAqueous.Location = new System.Drawing.Point(4, 22);
            this.tabPagefpHAqueous.Name = "tabPagefpHAqueous";
            this.tabPagefpHAqueous.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagefpHAqueous.Size = new System.Drawing.Size(1193, 224);
            this.tabPagefpHAqueous.TabIndex = 6;
            this.tabPagefpHAqueous.Text = "f(pH) Aqueous";
            // 
            // grpBxAqueousSpeciation
            // 
            this.grpBxAqueousSpeciation.Controls.Add(this.dataGridfpHOD_Aqueous);
            this.grpBxAqueousSpeciation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBxAqueousSpeciation.Location = new System.Drawing.Point(172, 3);
            this.grpBxAqueousSpeciation.Name = "grpBxAqueousSpeciation";
            this.grpBxAqueousSpeciation.Size = new System.Drawing.Size(1014, 214);
            this.grpBxAqueousSpeciation.TabIndex = 3;
            this.grpBxAqueousSpeciation.TabStop = false;
            this.grpBxAqueousSpeciation.Text = "Aqueous Speciation";
            // 
            // dataGridfpHOD_Aqueous
            // 
            this.dataGridfpHOD_Aqueous.AllowUserToAddRows = false;
            this.dataGridfpHOD_Aqueous.AllowUserToDeleteRows = false;
            this.dataGridfpHOD_Aqueous.AllowUserToResizeRows = false;
            this.dataGridfpHOD_Aqueous.AlternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                BackColor = System.Drawing.Color.LightBlue
            };
            this.dataGridfpHOD_Aqueous.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.dataGridfpHOD_Aqueous.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridfpHOD_Aqueous.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridfpHOD_Aqueous.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dataGridfpHOD_Aqueous.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridfpHOD_Aqueous.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode = System.Windows.Forms.DataGridViewTriState.False
            };
            this.dataGridfpHOD_Aqueous.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridfpHOD_Aqueous.Location = new System.Drawing.Point(3, 16);
            this.dataGridfpHOD_Aqueous.Name = "dataGridfpHOD_Aqueous";
            this.dataGridfpHOD_Aqueous.ReadOnly = true;
            this.dataGridfpHOD_Aqueous.RowHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dataGridfpHOD_Aqueous.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridfpHOD_Aqueous.Size = new System.Drawing.Size(1008, 195);
            this.dataGridfpHOD_Aqueous.TabIndex = 0;
            this.dataGridfpHOD_Aqueous.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridfpHOD_Aqueous_CellEnter);
            this.dataGridfpHOD_Aqueous.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatagridfpHOD_all_KeyDown);
            // 
            // panelSelectAqueous
            // 
            this.panelSelectAqueous.AutoSize = true;
            this.panelSelectAqueous.Controls.Add(this.chkBxIncludeSolids);
            this.panelSelectAqueous.Controls.Add(this.chkBxAqueousOverlay);
            this.panelSelectAqueous.Controls.Add(this.rdBtAqueousPlotLogConc);
            this.panelSelectAqueous.Controls.Add(this.rdBtAqueousPlotPercent);
            this.panelSelectAqueous.Controls.Add(this.label6);
            this.panelSelectAqueous.Controls.Add(this.cmbBxSelectAqueousIon);
            this.panelSelectAqueous.Controls.Add(this.rdBtAqueousPlotActivity);
            this.panelSelectAqueous.Controls.Add(this.rdBtAqueousPlotConc);
            this.panelSelectAqueous.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSelectAqueous.Location = new System.Drawing.Point(3, 3);
            this.panelSelectAqueous.Name = "panelSelectAqueous";
            this.panelSelectAqueous.Size = new System.Drawing.Size(169, 214);
            this.panelSelectAqueous.TabIndex = 2;
            // 
            // chkBxIncludeSolids
            // 
            this.chkBxIncludeSolids.AutoSize = true;
            this.chkBxIncludeSolids.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxIncludeSolids.Location = new System.Drawing.Point(13, 164);
            this.chkBxIncludeSolids.Name = "chkBxIncludeSolids";
            this.chkBxIncludeSolids.Size = new System.Drawing.Size(92, 19);
            this.chkBxIncludeSolids.TabIndex = 335;
            this.chkBxIncludeSolids.Text = "include (s)";
            this.chkBxIncludeSolids.UseVisualStyleBackColor = true;
            this.chkBxIncludeSolids.Visible = false;
            this.chkBxIncludeSolids.CheckedChanged += new System.EventHandler(this.ChkBxIncludeSolids_CheckedChanged);
            // 
            // chkBxAqueousOverlay
            // 
            this.chkBxAqueousOverlay.AutoSize = true;
            this.chkBxAqueousOverlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxAqueousOverlay.Location = new System.Drawing.Point(13, 184);
            this.chkBxAqueousOverlay.Name = "chkBxAqueousOverlay";
            this.chkBxAqueousOverlay.Size = new System.Drawing.Size(106, 19);
            this.chkBxAqueousOverlay.TabIndex = 334;
            this.chkBxAqueousOverlay.Text = "overlay plots";
            this.chkBxAqueousOverlay.UseVisualStyleBackColor = true;
            this.chkBxAqueousOverlay.CheckedChanged += new System.EventHandler(this.ChkBxAqueousOverlay_CheckedChanged);
            // 
            // rdBtAqueousPlotLogConc
            // 
            this.rdBtAqueousPlotLogConc.AutoSize = true;
            this.rdBtAqueousPlotLogConc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtAqueousPlotLogConc.Location = new System.Drawing.Point(13, 139);
            this.rdBtAqueousPlotLogConc.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtAqueousPlotLogConc.Name = "rdBtAqueousPlotLogConc";
            this.rdBtAqueousPlotLogConc.Size = new System.Drawing.Size(97, 19);
            this.rdBtAqueousPlotLogConc.TabIndex = 310;
            this.rdBtAqueousPlotLogConc.Text = "plot log  [  ]";
            this.rdBtAqueousPlotLogConc.UseVisualStyleBackColor = true;
            this.rdBtAqueousPlotLogConc.CheckedChanged += new System.EventHandler(this.RdBtAqueousPlotConc_CheckedChanged);
            // 
            // rdBtAqueousPlotPercent
            // 
            this.rdBtAqueousPlotPercent.AutoSize = true;
            this.rdBtAqueousPlotPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtAqueousPlotPercent.Location = new System.Drawing.Point(13, 97);
            this.rdBtAqueousPlotPercent.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtAqueousPlotPercent.Name = "rdBtAqueousPlotPercent";
            this.rdBtAqueousPlotPercent.Size = new System.Drawing.Size(68, 19);
            this.rdBtAqueousPlotPercent.TabIndex = 309;
            this.rdBtAqueousPlotPercent.Text = "plot %";
            this.rdBtAqueousPlotPercent.UseVisualStyleBackColor = true;
            this.rdBtAqueousPlotPercent.CheckedChanged += new System.EventHandler(this.RdBtAqueousPlotConc_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(10, 7);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 15);
            this.label6.TabIndex = 307;
            this.label6.Text = "Select Species:";
            // 
            // cmbBxSelectAqueousIon
            // 
            this.cmbBxSelectAqueousIon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.cmbBxSelectAqueousIon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSelectAqueousIon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxSelectAqueousIon.ForeColor = System.Drawing.Color.Black;
            this.cmbBxSelectAqueousIon.FormattingEnabled = true;
            this.cmbBxSelectAqueousIon.Location = new System.Drawing.Point(13, 27);
            this.cmbBxSelectAqueousIon.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.cmbBxSelectAqueousIon.Name = "cmbBxSelectAqueousIon";
            this.cmbBxSelectAqueousIon.Size = new System.Drawing.Size(140, 23);
            this.cmbBxSelectAqueousIon.TabIndex = 13;
            this.cmbBxSelectAqueousIon.SelectedIndexChanged += new System.EventHandler(this.CmbBxSelectAqueousIon_SelectedIndexChanged);
            // 
            // rdBtAqueousPlotActivity
            // 
            this.rdBtAqueousPlotActivity.AutoSize = true;
            this.rdBtAqueousPlotActivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtAqueousPlotActivity.Location = new System.Drawing.Point(13, 76);
            this.rdBtAqueousPlotActivity.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtAqueousPlotActivity.Name = "rdBtAqueousPlotActivity";
            this.rdBtAqueousPlotActivity.Size = new System.Drawing.Size(111, 19);
            this.rdBtAqueousPlotActivity.TabIndex = 308;
            this.rdBtAqueousPlotActivity.Text = "plot {activity}";
            this.rdBtAqueousPlotActivity.UseVisualStyleBackColor = true;
            this.rdBtAqueousPlotActivity.CheckedChanged += new System.EventHandler(this.RdBtAqueousPlotConc_CheckedChanged);
            // 
            // rdBtAqueousPlotConc
            // 
            this.rdBtAqueousPlotConc.AutoSize = true;
            this.rdBtAqueousPlotConc.Checked = true;
            this.rdBtAqueousPlotConc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtAqueousPlotConc.Location = new System.Drawing.Point(13, 55);
            this.rdBtAqueousPlotConc.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtAqueousPlotConc.Name = "rdBtAqueousPlotConc";
            this.rdBtAqueousPlotConc.Size = new System.Drawing.Size(148, 19);
            this.rdBtAqueousPlotConc.TabIndex = 1;
            this.rdBtAqueousPlotConc.TabStop = true;
            this.rdBtAqueousPlotConc.Text = "plot [concentration]";
            this.rdBtAqueousPlotConc.UseVisualStyleBackColor = true;
            this.rdBtAqueousPlotConc.CheckedChanged += new System.EventHandler(this.RdBtAqueousPlotConc_CheckedChanged);
            // 
            // tabPagefpHSolids
            // 
            this.tabPagefpHSolids.AutoScroll = true;
            this.tabPagefpHSolids.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.tabPagefpHSolids.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPagefpHSolids.Controls.Add(this.grpBxSolidsSpeciation);
            this.tabPagefpHSolids.Controls.Add(this.panelSelectSolids);
            this.tabPagefpHSolids.Location = new System.Drawing.Point(4, 22);
            this.tabPagefpHSolids.Name = "tabPagefpHSolids";
            this.tabPagefpHSolids.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagefpHSolids.Size = new System.Drawing.Size(1193, 224);
            this.tabPagefpHSolids.TabIndex = 7;
            this.tabPagefpHSolids.Text = "f(pH) Solids";
            // 
            // grpBxSolidsSpeciation
            // 
            this.grpBxSolidsSpeciation.Controls.Add(this.dataGridfpHOD_Solids);
            this.grpBxSolidsSpeciation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBxSolidsSpeciation.Location = new System.Drawing.Point(172, 3);
            this.grpBxSolidsSpeciation.Name = "grpBxSolidsSpeciation";
            this.grpBxSolidsSpeciation.Size = new System.Drawing.Size(1014, 214);
            this.grpBxSolidsSpeciation.TabIndex = 3;
            this.grpBxSolidsSpeciation.TabStop = false;
            this.grpBxSolidsSpeciation.Text = "Solids Speciation";
            // 
            // dataGridfpHOD_Solids
            // 
            this.dataGridfpHOD_Solids.AllowUserToAddRows = false;
            this.dataGridfpHOD_Solids.AllowUserToDeleteRows = false;
            this.dataGridfpHOD_Solids.AllowUserToResizeRows = false;
            this.dataGridfpHOD_Solids.AlternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                BackColor = System.Drawing.Color.LightBlue
            };
            this.dataGridfpHOD_Solids.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.dataGridfpHOD_Solids.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridfpHOD_Solids.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridfpHOD_Solids.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dataGridfpHOD_Solids.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridfpHOD_Solids.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode = System.Windows.Forms.DataGridViewTriState.False
            };
            this.dataGridfpHOD_Solids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridfpHOD_Solids.Location = new System.Drawing.Point(3, 16);
            this.dataGridfpHOD_Solids.Name = "dataGridfpHOD_Solids";
            this.dataGridfpHOD_Solids.ReadOnly = true;
            this.dataGridfpHOD_Solids.RowHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dataGridfpHOD_Solids.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridfpHOD_Solids.Size = new System.Drawing.Size(1008, 195);
            this.dataGridfpHOD_Solids.TabIndex = 0;
            this.dataGridfpHOD_Solids.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridfpHOD_Solids_CellEnter);
            this.dataGridfpHOD_Solids.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatagridfpHOD_all_KeyDown);
            // 
            // panelSelectSolids
            // 
            this.panelSelectSolids.AutoSize = true;
            this.panelSelectSolids.Controls.Add(this.panelSelectSolidslogSI);
            this.panelSelectSolids.Controls.Add(this.label9);
            this.panelSelectSolids.Controls.Add(this.cmbBxSelectSolidIon);
            this.panelSelectSolids.Controls.Add(this.panelSelectSolidsStandard);
            this.panelSelectSolids.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSelectSolids.Location = new System.Drawing.Point(3, 3);
            this.panelSelectSolids.Name = "panelSelectSolids";
            this.panelSelectSolids.Size = new System.Drawing.Size(169, 214);
            this.panelSelectSolids.TabIndex = 2;
            // 
            // panelSelectSolidslogSI
            // 
            this.panelSelectSolidslogSI.Controls.Add(this.ckBxAllowedSolidsOnly);
            this.panelSelectSolidslogSI.Controls.Add(this.rdbtPlotSIUSatd);
            this.panelSelectSolidslogSI.Controls.Add(this.rdbtPlotSISSatd);
            this.panelSelectSolidslogSI.Controls.Add(this.label12);
            this.panelSelectSolidslogSI.Controls.Add(this.rdbtPlotSIAll);
            this.panelSelectSolidslogSI.Location = new System.Drawing.Point(0, 52);
            this.panelSelectSolidslogSI.Name = "panelSelectSolidslogSI";
            this.panelSelectSolidslogSI.Size = new System.Drawing.Size(169, 160);
            this.panelSelectSolidslogSI.TabIndex = 15;
            this.panelSelectSolidslogSI.Visible = false;
            // 
            // ckBxAllowedSolidsOnly
            // 
            this.ckBxAllowedSolidsOnly.AutoSize = true;
            this.ckBxAllowedSolidsOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckBxAllowedSolidsOnly.Location = new System.Drawing.Point(13, 133);
            this.ckBxAllowedSolidsOnly.Name = "ckBxAllowedSolidsOnly";
            this.ckBxAllowedSolidsOnly.Size = new System.Drawing.Size(143, 19);
            this.ckBxAllowedSolidsOnly.TabIndex = 4;
            this.ckBxAllowedSolidsOnly.Text = "allowed solids only";
            this.ckBxAllowedSolidsOnly.UseVisualStyleBackColor = true;
            this.ckBxAllowedSolidsOnly.CheckedChanged += new System.EventHandler(this.CkBxAllowedSolidsOnly_CheckedChanged);
            // 
            // rdbtPlotSIUSatd
            // 
            this.rdbtPlotSIUSatd.AutoSize = true;
            this.rdbtPlotSIUSatd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtPlotSIUSatd.Location = new System.Drawing.Point(13, 87);
            this.rdbtPlotSIUSatd.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdbtPlotSIUSatd.Name = "rdbtPlotSIUSatd";
            this.rdbtPlotSIUSatd.Size = new System.Drawing.Size(125, 19);
            this.rdbtPlotSIUSatd.TabIndex = 3;
            this.rdbtPlotSIUSatd.Text = "undersaturated";
            this.rdbtPlotSIUSatd.UseVisualStyleBackColor = true;
            this.rdbtPlotSIUSatd.CheckedChanged += new System.EventHandler(this.RdbtPlotSIAll_CheckedChanged);
            // 
            // rdbtPlotSISSatd
            // 
            this.rdbtPlotSISSatd.AutoSize = true;
            this.rdbtPlotSISSatd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtPlotSISSatd.Location = new System.Drawing.Point(13, 66);
            this.rdbtPlotSISSatd.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdbtPlotSISSatd.Name = "rdbtPlotSISSatd";
            this.rdbtPlotSISSatd.Size = new System.Drawing.Size(120, 19);
            this.rdbtPlotSISSatd.TabIndex = 2;
            this.rdbtPlotSISSatd.Text = "supersaturated";
            this.rdbtPlotSISSatd.UseVisualStyleBackColor = true;
            this.rdbtPlotSISSatd.CheckedChanged += new System.EventHandler(this.RdbtPlotSIAll_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(10, 3);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "plot log(SI) of:";
            // 
            // rdbtPlotSIAll
            // 
            this.rdbtPlotSIAll.AutoSize = true;
            this.rdbtPlotSIAll.Checked = true;
            this.rdbtPlotSIAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtPlotSIAll.Location = new System.Drawing.Point(13, 45);
            this.rdbtPlotSIAll.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdbtPlotSIAll.Name = "rdbtPlotSIAll";
            this.rdbtPlotSIAll.Size = new System.Drawing.Size(84, 19);
            this.rdbtPlotSIAll.TabIndex = 1;
            this.rdbtPlotSIAll.TabStop = true;
            this.rdbtPlotSIAll.Text = "all solids";
            this.rdbtPlotSIAll.UseVisualStyleBackColor = true;
            this.rdbtPlotSIAll.CheckedChanged += new System.EventHandler(this.RdbtPlotSIAll_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(10, 7);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 15);
            this.label9.TabIndex = 307;
            this.label9.Text = "Select Ion:";
            // 
            // cmbBxSelectSolidIon
            // 
            this.cmbBxSelectSolidIon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.cmbBxSelectSolidIon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSelectSolidIon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxSelectSolidIon.ForeColor = System.Drawing.Color.Black;
            this.cmbBxSelectSolidIon.FormattingEnabled = true;
            this.cmbBxSelectSolidIon.Location = new System.Drawing.Point(13, 27);
            this.cmbBxSelectSolidIon.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.cmbBxSelectSolidIon.Name = "cmbBxSelectSolidIon";
            this.cmbBxSelectSolidIon.Size = new System.Drawing.Size(140, 23);
            this.cmbBxSelectSolidIon.TabIndex = 13;
            this.cmbBxSelectSolidIon.SelectedIndexChanged += new System.EventHandler(this.CmbBxSelectSolidIon_SelectedIndexChanged);
            // 
            // panelSelectSolidsStandard
            // 
            this.panelSelectSolidsStandard.Controls.Add(this.rdBtSolidsPlotConc);
            this.panelSelectSolidsStandard.Controls.Add(this.chkBxIncludeAqueous);
            this.panelSelectSolidsStandard.Controls.Add(this.rdBtSolidsPlotPercent);
            this.panelSelectSolidsStandard.Controls.Add(this.chkBxSolidsOverlay);
            this.panelSelectSolidsStandard.Controls.Add(this.rdBtSolidsPlotLogConc);
            this.panelSelectSolidsStandard.Location = new System.Drawing.Point(0, 52);
            this.panelSelectSolidsStandard.Name = "panelSelectSolidsStandard";
            this.panelSelectSolidsStandard.Size = new System.Drawing.Size(169, 160);
            this.panelSelectSolidsStandard.TabIndex = 14;
            // 
            // rdBtSolidsPlotConc
            // 
            this.rdBtSolidsPlotConc.AutoSize = true;
            this.rdBtSolidsPlotConc.Checked = true;
            this.rdBtSolidsPlotConc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtSolidsPlotConc.Location = new System.Drawing.Point(13, 3);
            this.rdBtSolidsPlotConc.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtSolidsPlotConc.Name = "rdBtSolidsPlotConc";
            this.rdBtSolidsPlotConc.Size = new System.Drawing.Size(148, 19);
            this.rdBtSolidsPlotConc.TabIndex = 1;
            this.rdBtSolidsPlotConc.TabStop = true;
            this.rdBtSolidsPlotConc.Text = "plot [concentration]";
            this.rdBtSolidsPlotConc.UseVisualStyleBackColor = true;
            this.rdBtSolidsPlotConc.CheckedChanged += new System.EventHandler(this.RdBtSolidsPlotConc_CheckedChanged);
            // 
            // chkBxIncludeAqueous
            // 
            this.chkBxIncludeAqueous.AutoSize = true;
            this.chkBxIncludeAqueous.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxIncludeAqueous.Location = new System.Drawing.Point(13, 112);
            this.chkBxIncludeAqueous.Name = "chkBxIncludeAqueous";
            this.chkBxIncludeAqueous.Size = new System.Drawing.Size(98, 19);
            this.chkBxIncludeAqueous.TabIndex = 335;
            this.chkBxIncludeAqueous.Text = "include (aq)";
            this.chkBxIncludeAqueous.UseVisualStyleBackColor = true;
            this.chkBxIncludeAqueous.Visible = false;
            this.chkBxIncludeAqueous.CheckedChanged += new System.EventHandler(this.ChkBxIncludeAqueous_CheckedChanged);
            // 
            // rdBtSolidsPlotPercent
            // 
            this.rdBtSolidsPlotPercent.AutoSize = true;
            this.rdBtSolidsPlotPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtSolidsPlotPercent.Location = new System.Drawing.Point(13, 24);
            this.rdBtSolidsPlotPercent.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtSolidsPlotPercent.Name = "rdBtSolidsPlotPercent";
            this.rdBtSolidsPlotPercent.Size = new System.Drawing.Size(68, 19);
            this.rdBtSolidsPlotPercent.TabIndex = 308;
            this.rdBtSolidsPlotPercent.Text = "plot %";
            this.rdBtSolidsPlotPercent.UseVisualStyleBackColor = true;
            this.rdBtSolidsPlotPercent.CheckedChanged += new System.EventHandler(this.RdBtSolidsPlotConc_CheckedChanged);
            // 
            // chkBxSolidsOverlay
            // 
            this.chkBxSolidsOverlay.AutoSize = true;
            this.chkBxSolidsOverlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxSolidsOverlay.Location = new System.Drawing.Point(13, 132);
            this.chkBxSolidsOverlay.Name = "chkBxSolidsOverlay";
            this.chkBxSolidsOverlay.Size = new System.Drawing.Size(106, 19);
            this.chkBxSolidsOverlay.TabIndex = 334;
            this.chkBxSolidsOverlay.Text = "overlay plots";
            this.chkBxSolidsOverlay.UseVisualStyleBackColor = true;
            this.chkBxSolidsOverlay.CheckedChanged += new System.EventHandler(this.ChkBxSolidsOverlay_CheckedChanged);
            // 
            // rdBtSolidsPlotLogConc
            // 
            this.rdBtSolidsPlotLogConc.AutoSize = true;
            this.rdBtSolidsPlotLogConc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtSolidsPlotLogConc.Location = new System.Drawing.Point(13, 45);
            this.rdBtSolidsPlotLogConc.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.rdBtSolidsPlotLogConc.Name = "rdBtSolidsPlotLogConc";
        }

        /// <summary>
        /// Closes the setup by ending grid initialization and resuming each container's layout.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.chkBxPlotAcidMinusBase.CheckedChanged += new System.EventHandler(this.ChkBxPlotAcidMinusBase_CheckedChanged);
            // 
            // txtBxMultiplierSecondDerivative
            // 
            this.txtBxMultiplierSecondDerivative.Location = new System.Drawing.Point(96, 168);
            this.txtBxMultiplierSecondDerivative.Name = "txtBxMultiplierSecondDerivative";
            this.txtBxMultiplierSecondDerivative.Size = new System.Drawing.Size(60, 20);
            this.txtBxMultiplierSecondDerivative.TabIndex = 362;
            this.txtBxMultiplierSecondDerivative.Text = "1";
            this.txtBxMultiplierSecondDerivative.Enter += new System.EventHandler(this.TxtBxMultiplierSecondDerivative_Enter);
            this.txtBxMultiplierSecondDerivative.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBxMultiplierSecondDerivative.Leave += new System.EventHandler(this.TxtBxMultiplierSecondDerivative_Leave);
            // 
            // chkBxMultiplierSecondDerivative
            // 
            this.chkBxMultiplierSecondDerivative.AutoSize = true;
            this.chkBxMultiplierSecondDerivative.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxMultiplierSecondDerivative.Location = new System.Drawing.Point(22, 170);
            this.chkBxMultiplierSecondDerivative.Name = "chkBxMultiplierSecondDerivative";
            this.chkBxMultiplierSecondDerivative.Size = new System.Drawing.Size(72, 17);
            this.chkBxMultiplierSecondDerivative.TabIndex = 361;
            this.chkBxMultiplierSecondDerivative.Text = "multiplier";
            this.chkBxMultiplierSecondDerivative.UseVisualStyleBackColor = true;
            this.chkBxMultiplierSecondDerivative.CheckedChanged += new System.EventHandler(this.ChkBxInclude_BufferCapacity_CheckedChanged);
            // 
            // chkBxInclude_secondDerivative
            // 
            this.chkBxInclude_secondDerivative.AutoSize = true;
            this.chkBxInclude_secondDerivative.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxInclude_secondDerivative.Location = new System.Drawing.Point(6, 150);
            this.chkBxInclude_secondDerivative.Name = "chkBxInclude_secondDerivative";
            this.chkBxInclude_secondDerivative.Size = new System.Drawing.Size(126, 17);
            this.chkBxInclude_secondDerivative.TabIndex = 360;
            this.chkBxInclude_secondDerivative.Text = "plot 2nd derivative";
            this.chkBxInclude_secondDerivative.UseVisualStyleBackColor = true;
            this.chkBxInclude_secondDerivative.CheckedChanged += new System.EventHandler(this.ChkBxInclude_BufferCapacity_CheckedChanged);
            // 
            // txtBxMultiplierInverseBuffer
            // 
            this.txtBxMultiplierInverseBuffer.Location = new System.Drawing.Point(96, 120);
            this.txtBxMultiplierInverseBuffer.Name = "txtBxMultiplierInverseBuffer";
            this.txtBxMultiplierInverseBuffer.Size = new System.Drawing.Size(60, 20);
            this.txtBxMultiplierInverseBuffer.TabIndex = 356;
            this.txtBxMultiplierInverseBuffer.Text = "1";
            this.txtBxMultiplierInverseBuffer.Enter += new System.EventHandler(this.TxtBxMultiplierInverseBuffer_Enter);
            this.txtBxMultiplierInverseBuffer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBxMultiplierInverseBuffer.Leave += new System.EventHandler(this.TxtBxMultiplierInverseBuffer_Leave);
            // 
            // txtBxMultiplierBuffer
            // 
            this.txtBxMultiplierBuffer.Location = new System.Drawing.Point(96, 72);
            this.txtBxMultiplierBuffer.Name = "txtBxMultiplierBuffer";
            this.txtBxMultiplierBuffer.Size = new System.Drawing.Size(60, 20);
            this.txtBxMultiplierBuffer.TabIndex = 353;
            this.txtBxMultiplierBuffer.Text = "1";
            this.txtBxMultiplierBuffer.Enter += new System.EventHandler(this.TxtBxMultiplierBuffer_Enter);
            this.txtBxMultiplierBuffer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBxMultiplierBuffer.Leave += new System.EventHandler(this.TxtBxMultiplierBuffer_Leave);
            // 
            // chkBxMultiplierBuffer
            // 
            this.chkBxMultiplierBuffer.AutoSize = true;
            this.chkBxMultiplierBuffer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxMultiplierBuffer.Location = new System.Drawing.Point(22, 74);
            this.chkBxMultiplierBuffer.Name = "chkBxMultiplierBuffer";
            this.chkBxMultiplierBuffer.Size = new System.Drawing.Size(72, 17);
            this.chkBxMultiplierBuffer.TabIndex = 352;
            this.chkBxMultiplierBuffer.Text = "multiplier";
            this.chkBxMultiplierBuffer.UseVisualStyleBackColor = true;
            this.chkBxMultiplierBuffer.CheckedChanged += new System.EventHandler(this.ChkBxInclude_BufferCapacity_CheckedChanged);
            // 
            // chkBxMultiplierInverseBuffer
            // 
            this.chkBxMultiplierInverseBuffer.AutoSize = true;
            this.chkBxMultiplierInverseBuffer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxMultiplierInverseBuffer.Location = new System.Drawing.Point(22, 122);
            this.chkBxMultiplierInverseBuffer.Name = "chkBxMultiplierInverseBuffer";
            this.chkBxMultiplierInverseBuffer.Size = new System.Drawing.Size(72, 17);
            this.chkBxMultiplierInverseBuffer.TabIndex = 355;
            this.chkBxMultiplierInverseBuffer.Text = "multiplier";
            this.chkBxMultiplierInverseBuffer.UseVisualStyleBackColor = true;
            this.chkBxMultiplierInverseBuffer.CheckedChanged += new System.EventHandler(this.ChkBxInclude_BufferCapacity_CheckedChanged);
            // 
            // chkBxInclude_BufferCapacity
            // 
            this.chkBxInclude_BufferCapacity.AutoSize = true;
            this.chkBxInclude_BufferCapacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxInclude_BufferCapacity.Location = new System.Drawing.Point(6, 54);
            this.chkBxInclude_BufferCapacity.Name = "chkBxInclude_BufferCapacity";
            this.chkBxInclude_BufferCapacity.Size = new System.Drawing.Size(60, 17);
            this.chkBxInclude_BufferCapacity.TabIndex = 351;
            this.chkBxInclude_BufferCapacity.Text = "plot ß";
            this.chkBxInclude_BufferCapacity.UseVisualStyleBackColor = true;
            this.chkBxInclude_BufferCapacity.CheckedChanged += new System.EventHandler(this.ChkBxInclude_BufferCapacity_CheckedChanged);
            // 
            // rdbtPlotTitrant_mL
            // 
            this.rdbtPlotTitrant_mL.AutoSize = true;
            this.rdbtPlotTitrant_mL.Checked = true;
            this.rdbtPlotTitrant_mL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtPlotTitrant_mL.Location = new System.Drawing.Point(6, 22);
            this.rdbtPlotTitrant_mL.Name = "rdbtPlotTitrant_mL";
            this.rdbtPlotTitrant_mL.Size = new System.Drawing.Size(46, 17);
            this.rdbtPlotTitrant_mL.TabIndex = 349;
            this.rdbtPlotTitrant_mL.TabStop = true;
            this.rdbtPlotTitrant_mL.Text = "mL";
            this.rdbtPlotTitrant_mL.UseVisualStyleBackColor = true;
            this.rdbtPlotTitrant_mL.Click += new System.EventHandler(this.RdbtPlotTitrant_mol_Click);
            // 
            // rdbtPlotTitrant_molL
            // 
            this.rdbtPlotTitrant_molL.AutoSize = true;
            this.rdbtPlotTitrant_molL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtPlotTitrant_molL.Location = new System.Drawing.Point(78, 22);
            this.rdbtPlotTitrant_molL.Name = "rdbtPlotTitrant_molL";
            this.rdbtPlotTitrant_molL.Size = new System.Drawing.Size(46, 17);
            this.rdbtPlotTitrant_molL.TabIndex = 350;
            this.rdbtPlotTitrant_molL.Text = "mol/L";
            this.rdbtPlotTitrant_molL.UseVisualStyleBackColor = true;
            this.rdbtPlotTitrant_molL.Click += new System.EventHandler(this.RdbtPlotTitrant_mol_Click);
            // 
            // chkBxInclude_firstDerivative
            // 
            this.chkBxInclude_firstDerivative.AutoSize = true;
            this.chkBxInclude_firstDerivative.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxInclude_firstDerivative.Location = new System.Drawing.Point(6, 102);
            this.chkBxInclude_firstDerivative.Name = "chkBxInclude_firstDerivative";
            this.chkBxInclude_firstDerivative.Size = new System.Drawing.Size(66, 17);
            this.chkBxInclude_firstDerivative.TabIndex = 354;
            this.chkBxInclude_firstDerivative.Text = "plot 1/ß";
            this.chkBxInclude_firstDerivative.UseVisualStyleBackColor = true;
            this.chkBxInclude_firstDerivative.CheckedChanged += new System.EventHandler(this.ChkBxInclude_BufferCapacity_CheckedChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 300;
            this.toolTip1.ReshowDelay = 300;
            // 
            // ModelFitOptimization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.panelBottomgraphs);
            this.Controls.Add(this.paneltop);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ModelFitOptimization";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SyroZo --> Model Fit Optimization";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModelFitOptimization_FormClosing);
            this.Load += new System.EventHandler(this.ModelFitOptimization_Load);
            this.panelBottomgraphs.ResumeLayout(false);
            this.panelBottomgraphs.PerformLayout();
            this.progressGridUpdatePanel.ResumeLayout(false);
            this.progressGridUpdatePanel.PerformLayout();
            this.progressPanel.ResumeLayout(false);
            this.progressPanel.PerformLayout();
            this.paneltop.ResumeLayout(false);
            this.paneltop.PerformLayout();
            this.tabOptimizationControl.ResumeLayout(false);
            this.tabOptimizationControl.PerformLayout();
            this.tabPageOptParameters.ResumeLayout(false);
            this.tabPageOptParameters.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAdsorptionDataToShowFit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridIonAdsModelParameters)).EndInit();
            this.tabPageGraphOptions.ResumeLayout(false);
            this.tabPageGraphOptions.PerformLayout();
            this.grpBxDisplayAqueous.ResumeLayout(false);
            this.grpBxDisplayAqueous.PerformLayout();
            this.grpBxDisplay.ResumeLayout(false);
            this.grpBxDisplay.PerformLayout();
            this.grpBxpHDisplay.ResumeLayout(false);
            this.grpBxpHDisplay.PerformLayout();
            this.grpBxStopConditions.ResumeLayout(false);
            this.grpBxStopConditions.PerformLayout();
            this.grpBxDrawFitRange.ResumeLayout(false);
            this.grpBxDrawFitRange.PerformLayout();
            this.tabPagefpHMassBalance.ResumeLayout(false);
            this.tabPagefpHMassBalance.PerformLayout();
            this.grpBxMB.ResumeLayout(false);
            this.grpBxMB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_MB)).EndInit();
            this.panelSelectMassBalance.ResumeLayout(false);
            this.panelSelectMassBalance.PerformLayout();
            this.tabPagefpHAdsData.ResumeLayout(false);
            this.tabPagefpHAdsData.PerformLayout();
            this.grpBxAdsDataAnalysis.ResumeLayout(false);
            this.grpBxAdsDataAnalysis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_AdsorptionDataAnalysis)).EndInit();
            this.paneladsdataanalysis.ResumeLayout(false);
            this.paneladsdataanalysis.PerformLayout();
            this.panelSelectAdsDataAnalysis.ResumeLayout(false);
            this.panelSelectAdsDataAnalysis.PerformLayout();
            this.tabPagefpHAdsorption.ResumeLayout(false);
            this.tabPagefpHAdsorption.PerformLayout();
            this.grpBxSpeciation.ResumeLayout(false);
            this.grpBxSpeciation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_Adsorbed)).EndInit();
            this.panelSelectODdisplayoption.ResumeLayout(false);
            this.panelSelectODdisplayoption.PerformLayout();
            this.tabPagefpHAqueous.ResumeLayout(false);
            this.tabPagefpHAqueous.PerformLayout();
            this.grpBxAqueousSpeciation.ResumeLayout(false);
            this.grpBxAqueousSpeciation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_Aqueous)).EndInit();
            this.panelSelectAqueous.ResumeLayout(false);
            this.panelSelectAqueous.PerformLayout();
            this.tabPagefpHSolids.ResumeLayout(false);
            this.tabPagefpHSolids.PerformLayout();
            this.grpBxSolidsSpeciation.ResumeLayout(false);
            this.grpBxSolidsSpeciation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_Solids)).EndInit();
            this.panelSelectSolids.ResumeLayout(false);
            this.panelSelectSolids.PerformLayout();
            this.panelSelectSolidslogSI.ResumeLayout(false);
            this.panelSelectSolidslogSI.PerformLayout();
            this.panelSelectSolidsStandard.ResumeLayout(false);
            this.panelSelectSolidsStandard.PerformLayout();
            this.tabPagefpHGases.ResumeLayout(false);
            this.tabPagefpHGases.PerformLayout();
            this.grpBxGasSpeciation.ResumeLayout(false);
            this.grpBxGasSpeciation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_Gases)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPagepepH.ResumeLayout(false);
            this.tabPagepepH.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageTitration.ResumeLayout(false);
            this.tabPageTitration.PerformLayout();
            this.grpBxTitrationSummary.ResumeLayout(false);
            this.grpBxTitrationSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_Titration)).EndInit();
            this.grpBxTitrationAnalysis.ResumeLayout(false);
            this.grpBxTitrationAnalysis.PerformLayout();
            this.grpBxTitrationPlotOptions.ResumeLayout(false);
            this.grpBxTitrationPlotOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
