/*
 * Sets the layout, default values, tooltips and event handlers for the options tab, the parameter
 * grid columns and the mass-balance grid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        /// <summary>
        /// Every control field must already be assigned before this runs, because each line
        /// dereferences one.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelFitOptimization));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridIonAdsModelParameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridIonAdsModelParameters.Size = new System.Drawing.Size(718, 147);
            this.dataGridIonAdsModelParameters.TabIndex = 1;
            this.dataGridIonAdsModelParameters.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridIonAdsModelParameters_CellContentClick);
            this.dataGridIonAdsModelParameters.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridIonAdsModelParameters_CellEnter);
            this.dataGridIonAdsModelParameters.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridIonAdsModelParameters_CellLeave);
            this.dataGridIonAdsModelParameters.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridIonAdsModelParameters_CellLeave);
            this.dataGridIonAdsModelParameters.Leave += new System.EventHandler(this.DataGridIonAdsModelParameters_Leave);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column1.HeaderText = "#";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 21;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column3.HeaderText = "Use";
            this.Column3.MinimumWidth = 35;
            this.Column3.Name = "Column3";
            this.Column3.Width = 35;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Column2.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column2.HeaderText = "Surface Reaction";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Γmax, mol/L";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 80;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column5.HeaderText = "Fit Γmax";
            this.Column5.MinimumWidth = 55;
            this.Column5.Name = "Column5";
            this.Column5.Width = 60;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "pK";
            this.Column6.Name = "Column6";
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 80;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column7.HeaderText = "Fit pK";
            this.Column7.MinimumWidth = 55;
            this.Column7.Name = "Column7";
            this.Column7.Width = 55;
            // 
            // tabPageGraphOptions
            // 
            this.tabPageGraphOptions.AutoScroll = true;
            this.tabPageGraphOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.tabPageGraphOptions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageGraphOptions.Controls.Add(this.lblExecutionTime);
            this.tabPageGraphOptions.Controls.Add(this.btnCloseAtOptions);
            this.tabPageGraphOptions.Controls.Add(this.btnExportResults);
            this.tabPageGraphOptions.Controls.Add(this.btnRefresh);
            this.tabPageGraphOptions.Controls.Add(this.grpBxDisplayAqueous);
            this.tabPageGraphOptions.Controls.Add(this.btnEditSymbols);
            this.tabPageGraphOptions.Controls.Add(this.grpBxDisplay);
            this.tabPageGraphOptions.Controls.Add(this.grpBxpHDisplay);
            this.tabPageGraphOptions.Controls.Add(this.grpBxStopConditions);
            this.tabPageGraphOptions.Controls.Add(this.grpBxDrawFitRange);
            this.tabPageGraphOptions.Location = new System.Drawing.Point(4, 22);
            this.tabPageGraphOptions.Name = "tabPageGraphOptions";
            this.tabPageGraphOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGraphOptions.Size = new System.Drawing.Size(1193, 224);
            this.tabPageGraphOptions.TabIndex = 1;
            this.tabPageGraphOptions.Text = "Options";
            // 
            // lblExecutionTime
            // 
            this.lblExecutionTime.AutoSize = true;
            this.lblExecutionTime.Location = new System.Drawing.Point(930, 51);
            this.lblExecutionTime.Name = "lblExecutionTime";
            this.lblExecutionTime.Size = new System.Drawing.Size(112, 26);
            this.lblExecutionTime.TabIndex = 394;
            this.lblExecutionTime.Text = "execution time:\r\npink/red/event count:";
            this.toolTip1.SetToolTip((Control)this.lblExecutionTime, "pink count   = number of events with ionic strength > 0.5 mol/L\r\nred count     = number of events with loopcounter exceeded\r\nevent count = total number of pH events calculated");
            // 
            // btnCloseAtOptions
            // 
            this.btnCloseAtOptions.AutoSize = true;
            this.btnCloseAtOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnCloseAtOptions.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnCloseAtOptions.FlatAppearance.BorderSize = 2;
            this.btnCloseAtOptions.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCloseAtOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnCloseAtOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseAtOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseAtOptions.Location = new System.Drawing.Point(931, 11);
            this.btnCloseAtOptions.Margin = new System.Windows.Forms.Padding(2, 2, 8, 8);
            this.btnCloseAtOptions.Name = "btnCloseAtOptions";
            this.btnCloseAtOptions.Size = new System.Drawing.Size(150, 30);
            this.btnCloseAtOptions.TabIndex = 393;
            this.btnCloseAtOptions.TabStop = false;
            this.btnCloseAtOptions.Text = "Close";
            this.btnCloseAtOptions.UseVisualStyleBackColor = false;
            this.btnCloseAtOptions.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnExportResults
            // 
            this.btnExportResults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnExportResults.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnExportResults.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnExportResults.FlatAppearance.BorderSize = 2;
            this.btnExportResults.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnExportResults.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnExportResults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportResults.Location = new System.Drawing.Point(931, 163);
            this.btnExportResults.Margin = new System.Windows.Forms.Padding(2);
            this.btnExportResults.Name = "btnExportResults";
            this.btnExportResults.Size = new System.Drawing.Size(150, 30);
            this.btnExportResults.TabIndex = 204;
            this.btnExportResults.Text = "Export Results";
            this.btnExportResults.UseVisualStyleBackColor = false;
            this.btnExportResults.Click += new System.EventHandler(this.BtnExportResults_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoSize = true;
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnRefresh.FlatAppearance.BorderSize = 2;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(931, 87);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(2, 2, 8, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(150, 30);
            this.btnRefresh.TabIndex = 390;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // grpBxDisplayAqueous
            // 
            this.grpBxDisplayAqueous.AutoSize = true;
            this.grpBxDisplayAqueous.Controls.Add(this.chkBx_Concincr);
            this.grpBxDisplayAqueous.Controls.Add(this.txtBx_Concincr);
            this.grpBxDisplayAqueous.Controls.Add(this.chkBx_Concmin);
            this.grpBxDisplayAqueous.Controls.Add(this.chkBx_Concmax);
            this.grpBxDisplayAqueous.Controls.Add(this.txtBx_Concmax);
            this.grpBxDisplayAqueous.Controls.Add(this.txtBx_Concmin);
            this.grpBxDisplayAqueous.Controls.Add(this.label4);
            this.grpBxDisplayAqueous.Controls.Add(this.cmbBxDisplayUnits);
            this.grpBxDisplayAqueous.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpBxDisplayAqueous.Location = new System.Drawing.Point(727, 3);
            this.grpBxDisplayAqueous.Name = "grpBxDisplayAqueous";
            this.grpBxDisplayAqueous.Size = new System.Drawing.Size(181, 214);
            this.grpBxDisplayAqueous.TabIndex = 306;
            this.grpBxDisplayAqueous.TabStop = false;
            this.grpBxDisplayAqueous.Text = "Concentration Values:";
            // 
            // chkBx_Concincr
            // 
            this.chkBx_Concincr.AutoSize = true;
            this.chkBx_Concincr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBx_Concincr.Location = new System.Drawing.Point(10, 158);
            this.chkBx_Concincr.Name = "chkBx_Concincr";
            this.chkBx_Concincr.Size = new System.Drawing.Size(90, 19);
            this.chkBx_Concincr.TabIndex = 340;
            this.chkBx_Concincr.Text = "Conc. incr";
            this.chkBx_Concincr.UseVisualStyleBackColor = true;
            // 
            // txtBx_Concincr
            // 
            this.txtBx_Concincr.AllowDrop = true;
            this.txtBx_Concincr.BackColor = System.Drawing.Color.White;
            this.txtBx_Concincr.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBx_Concincr.ForeColor = System.Drawing.Color.Black;
            this.txtBx_Concincr.Location = new System.Drawing.Point(110, 158);
            this.txtBx_Concincr.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtBx_Concincr.Name = "txtBx_Concincr";
            this.txtBx_Concincr.Size = new System.Drawing.Size(60, 20);
            this.txtBx_Concincr.TabIndex = 358;
            this.txtBx_Concincr.Text = "0.1";
            this.txtBx_Concincr.Enter += new System.EventHandler(this.TxtBx_Concincr_Enter);
            this.txtBx_Concincr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBx_Concincr.Leave += new System.EventHandler(this.TxtBx_Concincr_Leave);
            // 
            // chkBx_Concmin
            // 
            this.chkBx_Concmin.AutoSize = true;
            this.chkBx_Concmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBx_Concmin.Location = new System.Drawing.Point(10, 133);
            this.chkBx_Concmin.Name = "chkBx_Concmin";
            this.chkBx_Concmin.Size = new System.Drawing.Size(90, 19);
            this.chkBx_Concmin.TabIndex = 339;
            this.chkBx_Concmin.Text = "Conc. min";
            this.chkBx_Concmin.UseVisualStyleBackColor = true;
            // 
            // chkBx_Concmax
            // 
            this.chkBx_Concmax.AutoSize = true;
            this.chkBx_Concmax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBx_Concmax.Location = new System.Drawing.Point(10, 108);
            this.chkBx_Concmax.Name = "chkBx_Concmax";
            this.chkBx_Concmax.Size = new System.Drawing.Size(93, 19);
            this.chkBx_Concmax.TabIndex = 338;
            this.chkBx_Concmax.Text = "Conc. max";
            this.chkBx_Concmax.UseVisualStyleBackColor = true;
            // 
            // txtBx_Concmax
            // 
            this.txtBx_Concmax.AllowDrop = true;
            this.txtBx_Concmax.BackColor = System.Drawing.Color.White;
            this.txtBx_Concmax.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBx_Concmax.ForeColor = System.Drawing.Color.Black;
            this.txtBx_Concmax.Location = new System.Drawing.Point(110, 108);
            this.txtBx_Concmax.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtBx_Concmax.Name = "txtBx_Concmax";
            this.txtBx_Concmax.Size = new System.Drawing.Size(60, 20);
            this.txtBx_Concmax.TabIndex = 356;
            this.txtBx_Concmax.Text = "1.0";
            this.txtBx_Concmax.Enter += new System.EventHandler(this.TxtBx_Concmax_Enter);
            this.txtBx_Concmax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBx_Concmax.Leave += new System.EventHandler(this.TxtBx_Concmax_Leave);
            // 
            // txtBx_Concmin
            // 
            this.txtBx_Concmin.AllowDrop = true;
            this.txtBx_Concmin.BackColor = System.Drawing.Color.White;
            this.txtBx_Concmin.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBx_Concmin.ForeColor = System.Drawing.Color.Black;
            this.txtBx_Concmin.Location = new System.Drawing.Point(110, 133);
            this.txtBx_Concmin.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtBx_Concmin.Name = "txtBx_Concmin";
            this.txtBx_Concmin.Size = new System.Drawing.Size(60, 20);
            this.txtBx_Concmin.TabIndex = 357;
            this.txtBx_Concmin.Text = "0";
            this.txtBx_Concmin.Enter += new System.EventHandler(this.TxtBx_Concmin_Enter);
            this.txtBx_Concmin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBx_Concmin.Leave += new System.EventHandler(this.TxtBx_Concmin_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 15);
            this.label4.TabIndex = 19;
            this.label4.Text = "Concentration Units:";
            // 
            // cmbBxDisplayUnits
            // 
            this.cmbBxDisplayUnits.BackColor = System.Drawing.Color.White;
            this.cmbBxDisplayUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxDisplayUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxDisplayUnits.ForeColor = System.Drawing.Color.Black;
            this.cmbBxDisplayUnits.FormattingEnabled = true;
            this.cmbBxDisplayUnits.Items.AddRange(new object[] { "mol/L", "mmol/L", "μmol/L" });
            this.cmbBxDisplayUnits.Location = new System.Drawing.Point(62, 45);
            this.cmbBxDisplayUnits.Name = "cmbBxDisplayUnits";
            this.cmbBxDisplayUnits.Size = new System.Drawing.Size(108, 24);
            this.cmbBxDisplayUnits.TabIndex = 346;
            this.toolTip1.SetToolTip((Control)this.cmbBxDisplayUnits, "Note: \r\nAll concentrations are in mol/L units when\r\nrunning draw curves or optimizatio" +
        "n.\r\n\r\nUpon completion of calculations,\r\nthe values are then converted to \r\nthe units " +
        "selected for display.");
            this.cmbBxDisplayUnits.SelectedIndexChanged += new System.EventHandler(this.CmbBxDisplayUnits_SelectedIndexChanged);
            // 
            // btnEditSymbols
            // 
            this.btnEditSymbols.AutoSize = true;
            this.btnEditSymbols.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnEditSymbols.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnEditSymbols.FlatAppearance.BorderSize = 2;
            this.btnEditSymbols.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnEditSymbols.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnEditSymbols.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditSymbols.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditSymbols.Location = new System.Drawing.Point(931, 125);
            this.btnEditSymbols.Margin = new System.Windows.Forms.Padding(2, 2, 8, 8);
            this.btnEditSymbols.Name = "btnEditSymbols";
            this.btnEditSymbols.Size = new System.Drawing.Size(150, 30);
            this.btnEditSymbols.TabIndex = 391;
            this.btnEditSymbols.TabStop = false;
            this.btnEditSymbols.Text = "Edit Symbols";
            this.btnEditSymbols.UseVisualStyleBackColor = false;
            this.btnEditSymbols.Click += new System.EventHandler(this.BtnEditSymbols_Click);
            // 
            // grpBxDisplay
            // 
            this.grpBxDisplay.AutoSize = true;
            this.grpBxDisplay.Controls.Add(this.chkbx_Adsincr);
            this.grpBxDisplay.Controls.Add(this.txtBx_Adsincr);
            this.grpBxDisplay.Controls.Add(this.chkBx_Adsmin);
            this.grpBxDisplay.Controls.Add(this.chkBx_Adsmax);
            this.grpBxDisplay.Controls.Add(this.txtBx_Adsmax);
            this.grpBxDisplay.Controls.Add(this.txtBx_Adsmin);
            this.grpBxDisplay.Controls.Add(this.label1);
            this.grpBxDisplay.Controls.Add(this.cmbBxAdsorptionUnits);
            this.grpBxDisplay.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpBxDisplay.Location = new System.Drawing.Point(555, 3);
            this.grpBxDisplay.Name = "grpBxDisplay";
            this.grpBxDisplay.Size = new System.Drawing.Size(172, 214);
            this.grpBxDisplay.TabIndex = 304;
            this.grpBxDisplay.TabStop = false;
            this.grpBxDisplay.Text = "Adsorption Values:";
            // 
            // chkbx_Adsincr
            // 
            this.chkbx_Adsincr.AutoSize = true;
            this.chkbx_Adsincr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbx_Adsincr.Location = new System.Drawing.Point(10, 158);
            this.chkbx_Adsincr.Name = "chkbx_Adsincr";
            this.chkbx_Adsincr.Size = new System.Drawing.Size(81, 19);
            this.chkbx_Adsincr.TabIndex = 337;
            this.chkbx_Adsincr.Text = "Ads. incr";
            this.chkbx_Adsincr.UseVisualStyleBackColor = true;
            // 
            // txtBx_Adsincr
            // 
            this.txtBx_Adsincr.AllowDrop = true;
            this.txtBx_Adsincr.BackColor = System.Drawing.Color.White;
            this.txtBx_Adsincr.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBx_Adsincr.ForeColor = System.Drawing.Color.Black;
            this.txtBx_Adsincr.Location = new System.Drawing.Point(101, 158);
            this.txtBx_Adsincr.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtBx_Adsincr.Name = "txtBx_Adsincr";
            this.txtBx_Adsincr.Size = new System.Drawing.Size(60, 20);
            this.txtBx_Adsincr.TabIndex = 355;
            this.txtBx_Adsincr.Text = "0.1";
            this.txtBx_Adsincr.Enter += new System.EventHandler(this.TxtBx_Adsincr_Enter);
            this.txtBx_Adsincr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBx_Adsincr.Leave += new System.EventHandler(this.TxtBx_Adsincr_Leave);
            // 
            // chkBx_Adsmin
            // 
            this.chkBx_Adsmin.AutoSize = true;
            this.chkBx_Adsmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBx_Adsmin.Location = new System.Drawing.Point(10, 133);
            this.chkBx_Adsmin.Name = "chkBx_Adsmin";
            this.chkBx_Adsmin.Size = new System.Drawing.Size(81, 19);
            this.chkBx_Adsmin.TabIndex = 336;
            this.chkBx_Adsmin.Text = "Ads. min";
            this.chkBx_Adsmin.UseVisualStyleBackColor = true;
            // 
            // chkBx_Adsmax
            // 
            this.chkBx_Adsmax.AutoSize = true;
            this.chkBx_Adsmax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBx_Adsmax.Location = new System.Drawing.Point(10, 108);
            this.chkBx_Adsmax.Name = "chkBx_Adsmax";
            this.chkBx_Adsmax.Size = new System.Drawing.Size(84, 19);
            this.chkBx_Adsmax.TabIndex = 335;
            this.chkBx_Adsmax.Text = "Ads. max";
            this.chkBx_Adsmax.UseVisualStyleBackColor = true;
            // 
            // txtBx_Adsmax
            // 
            this.txtBx_Adsmax.AllowDrop = true;
            this.txtBx_Adsmax.BackColor = System.Drawing.Color.White;
            this.txtBx_Adsmax.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBx_Adsmax.ForeColor = System.Drawing.Color.Black;
            this.txtBx_Adsmax.Location = new System.Drawing.Point(100, 108);
            this.txtBx_Adsmax.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtBx_Adsmax.Name = "txtBx_Adsmax";
            this.txtBx_Adsmax.Size = new System.Drawing.Size(60, 20);
            this.txtBx_Adsmax.TabIndex = 353;
            this.txtBx_Adsmax.Text = "1.0";
            this.txtBx_Adsmax.Enter += new System.EventHandler(this.TxtBx_Adsmax_Enter);
            this.txtBx_Adsmax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBx_Adsmax.Leave += new System.EventHandler(this.TxtBx_Adsmax_Leave);
            // 
            // txtBx_Adsmin
            // 
            this.txtBx_Adsmin.AllowDrop = true;
            this.txtBx_Adsmin.BackColor = System.Drawing.Color.White;
            this.txtBx_Adsmin.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBx_Adsmin.ForeColor = System.Drawing.Color.Black;
            this.txtBx_Adsmin.Location = new System.Drawing.Point(101, 133);
            this.txtBx_Adsmin.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtBx_Adsmin.Name = "txtBx_Adsmin";
            this.txtBx_Adsmin.Size = new System.Drawing.Size(60, 20);
            this.txtBx_Adsmin.TabIndex = 354;
            this.txtBx_Adsmin.Text = "0";
            this.txtBx_Adsmin.Enter += new System.EventHandler(this.TxtBx_Adsmin_Enter);
            this.txtBx_Adsmin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBx_Adsmin.Leave += new System.EventHandler(this.TxtBx_Adsmin_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 15);
            this.label1.TabIndex = 19;
            this.label1.Text = "Adsorption Units:";
            // 
            // cmbBxAdsorptionUnits
            // 
            this.cmbBxAdsorptionUnits.BackColor = System.Drawing.Color.White;
            this.cmbBxAdsorptionUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxAdsorptionUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxAdsorptionUnits.ForeColor = System.Drawing.Color.Black;
            this.cmbBxAdsorptionUnits.FormattingEnabled = true;
            this.cmbBxAdsorptionUnits.Items.AddRange(new object[] { "mol/L", "mmol/L", "μmol/L", "mol/g", "mmol/g", "mol/kg", "μmol/g", "μmol/m²" });
            this.cmbBxAdsorptionUnits.Location = new System.Drawing.Point(52, 45);
            this.cmbBxAdsorptionUnits.Name = "cmbBxAdsorptionUnits";
            this.cmbBxAdsorptionUnits.Size = new System.Drawing.Size(108, 24);
            this.cmbBxAdsorptionUnits.TabIndex = 345;
            this.toolTip1.SetToolTip((Control)this.cmbBxAdsorptionUnits, "Note: \r\nAll concentrations are in mol/L units when\r\nrunning draw curves or optimizatio" +
        "n.\r\n\r\nUpon completion of calculations,\r\nthe values are then converted to \r\nthe units " +
        "selected for display.");
            this.cmbBxAdsorptionUnits.SelectedIndexChanged += new System.EventHandler(this.CmbBxAdsorptionUnits_SelectedIndexChanged);
            // 
            // grpBxpHDisplay
            // 
            this.grpBxpHDisplay.AutoSize = true;
            this.grpBxpHDisplay.Controls.Add(this.chkBxShowpHonXaxis);
            this.grpBxpHDisplay.Controls.Add(this.chkBxShowGrid);
            this.grpBxpHDisplay.Controls.Add(this.txtBx_pHmin);
            this.grpBxpHDisplay.Controls.Add(this.txtBx_pHmax);
            this.grpBxpHDisplay.Controls.Add(this.chkBx_pHmax);
            this.grpBxpHDisplay.Controls.Add(this.chkbx_pHincr);
            this.grpBxpHDisplay.Controls.Add(this.chkBx_pHmin);
            this.grpBxpHDisplay.Controls.Add(this.txtBx_pHincr);
            this.grpBxpHDisplay.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpBxpHDisplay.Location = new System.Drawing.Point(394, 3);
            this.grpBxpHDisplay.Name = "grpBxpHDisplay";
            this.grpBxpHDisplay.Size = new System.Drawing.Size(161, 214);
            this.grpBxpHDisplay.TabIndex = 321;
            this.grpBxpHDisplay.TabStop = false;
            this.grpBxpHDisplay.Text = "pH Values:";
            // 
            // chkBxShowpHonXaxis
            // 
            this.chkBxShowpHonXaxis.AutoSize = true;
            this.chkBxShowpHonXaxis.Checked = true;
            this.chkBxShowpHonXaxis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxShowpHonXaxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxShowpHonXaxis.Location = new System.Drawing.Point(10, 50);
            this.chkBxShowpHonXaxis.Name = "chkBxShowpHonXaxis";
            this.chkBxShowpHonXaxis.Size = new System.Drawing.Size(145, 19);
            this.chkBxShowpHonXaxis.TabIndex = 331;
            this.chkBxShowpHonXaxis.Text = "Show pH on x-axis";
            this.toolTip1.SetToolTip((Control)this.chkBxShowpHonXaxis, "Applies to all graphs.");
            this.chkBxShowpHonXaxis.UseVisualStyleBackColor = true;
            this.chkBxShowpHonXaxis.CheckedChanged += new System.EventHandler(this.ChkBxShowpHonXaxis_CheckedChanged);
            // 
            // chkBxShowGrid
            // 
            this.chkBxShowGrid.AutoSize = true;
            this.chkBxShowGrid.Checked = true;
            this.chkBxShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxShowGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxShowGrid.Location = new System.Drawing.Point(10, 22);
            this.chkBxShowGrid.Name = "chkBxShowGrid";
            this.chkBxShowGrid.Size = new System.Drawing.Size(97, 19);
            this.chkBxShowGrid.TabIndex = 330;
            this.chkBxShowGrid.Text = "Show grids";
            this.toolTip1.SetToolTip((Control)this.chkBxShowGrid, "Applies to all graphs.");
            this.chkBxShowGrid.UseVisualStyleBackColor = true;
            this.chkBxShowGrid.CheckedChanged += new System.EventHandler(this.ChkBxShowGrid_CheckedChanged);
            // 
            // txtBx_pHmin
            // 
            this.txtBx_pHmin.AllowDrop = true;
            this.txtBx_pHmin.BackColor = System.Drawing.Color.White;
            this.txtBx_pHmin.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBx_pHmin.ForeColor = System.Drawing.Color.Black;
            this.txtBx_pHmin.Location = new System.Drawing.Point(91, 133);
            this.txtBx_pHmin.Margin = new System.Windows.Forms.Padding(2);
            this.txtBx_pHmin.Name = "txtBx_pHmin";
            this.txtBx_pHmin.Size = new System.Drawing.Size(60, 20);
            this.txtBx_pHmin.TabIndex = 351;
            this.txtBx_pHmin.Text = "0";
            this.txtBx_pHmin.Enter += new System.EventHandler(this.TxtBx_pHmin_Enter);
            this.txtBx_pHmin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBx_pHmin.Leave += new System.EventHandler(this.TxtBx_pHmin_Leave);
            // 
            // txtBx_pHmax
            // 
            this.txtBx_pHmax.AllowDrop = true;
            this.txtBx_pHmax.BackColor = System.Drawing.Color.White;
            this.txtBx_pHmax.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBx_pHmax.ForeColor = System.Drawing.Color.Black;
            this.txtBx_pHmax.Location = new System.Drawing.Point(91, 108);
            this.txtBx_pHmax.Margin = new System.Windows.Forms.Padding(2);
            this.txtBx_pHmax.Name = "txtBx_pHmax";
            this.txtBx_pHmax.Size = new System.Drawing.Size(60, 20);
            this.txtBx_pHmax.TabIndex = 350;
            this.txtBx_pHmax.Text = "14";
            this.txtBx_pHmax.Enter += new System.EventHandler(this.TxtBx_pHmax_Enter);
            this.txtBx_pHmax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBx_pHmax.Leave += new System.EventHandler(this.TxtBx_pHmax_Leave);
            // 
            // chkBx_pHmax
            // 
            this.chkBx_pHmax.AutoSize = true;
            this.chkBx_pHmax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBx_pHmax.Location = new System.Drawing.Point(10, 108);
            this.chkBx_pHmax.Name = "chkBx_pHmax";
            this.chkBx_pHmax.Size = new System.Drawing.Size(75, 19);
            this.chkBx_pHmax.TabIndex = 332;
            this.chkBx_pHmax.Text = "pH max";
            this.chkBx_pHmax.UseVisualStyleBackColor = true;
            // 
            // chkbx_pHincr
            // 
            this.chkbx_pHincr.AutoSize = true;
            this.chkbx_pHincr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbx_pHincr.Location = new System.Drawing.Point(10, 158);
            this.chkbx_pHincr.Name = "chkbx_pHincr";
            this.chkbx_pHincr.Size = new System.Drawing.Size(72, 19);
            this.chkbx_pHincr.TabIndex = 334;
            this.chkbx_pHincr.Text = "pH incr";
            this.chkbx_pHincr.UseVisualStyleBackColor = true;
            // 
            // chkBx_pHmin
            // 
            this.chkBx_pHmin.AutoSize = true;
            this.chkBx_pHmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBx_pHmin.Location = new System.Drawing.Point(10, 133);
            this.chkBx_pHmin.Name = "chkBx_pHmin";
            this.chkBx_pHmin.Size = new System.Drawing.Size(72, 19);
            this.chkBx_pHmin.TabIndex = 333;
            this.chkBx_pHmin.Text = "pH min";
            this.chkBx_pHmin.UseVisualStyleBackColor = true;
            // 
            // txtBx_pHincr
            // 
            this.txtBx_pHincr.AllowDrop = true;
            this.txtBx_pHincr.BackColor = System.Drawing.Color.White;
            this.txtBx_pHincr.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBx_pHincr.ForeColor = System.Drawing.Color.Black;
            this.txtBx_pHincr.Location = new System.Drawing.Point(91, 158);
            this.txtBx_pHincr.Margin = new System.Windows.Forms.Padding(2);
            this.txtBx_pHincr.Name = "txtBx_pHincr";
            this.txtBx_pHincr.Size = new System.Drawing.Size(60, 20);
            this.txtBx_pHincr.TabIndex = 352;
            this.txtBx_pHincr.Text = "0.5";
            this.txtBx_pHincr.Enter += new System.EventHandler(this.TxtBx_pHincr_Enter);
            this.txtBx_pHincr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBx_pHincr.Leave += new System.EventHandler(this.TxtBx_pHincr_Leave);
            // 
            // grpBxStopConditions
            // 
            this.grpBxStopConditions.AutoSize = true;
            this.grpBxStopConditions.Controls.Add(this.labelLogSIcriteria);
            this.grpBxStopConditions.Controls.Add(this.txtbxLogSIcriteria);
            this.grpBxStopConditions.Controls.Add(this.txtBx_Gmaxprecision);
            this.grpBxStopConditions.Controls.Add(this.labelGmaxprecision);
            this.grpBxStopConditions.Controls.Add(this.labelpKprecision);
            this.grpBxStopConditions.Controls.Add(this.txtBx_pKprecision);
            this.grpBxStopConditions.Controls.Add(this.labelMaxNumOfIterations);
            this.grpBxStopConditions.Controls.Add(this.txtBxMaxNoOfIterations);
            this.grpBxStopConditions.Controls.Add(this.txtbxSCPercentDeltaTolerance);
            this.grpBxStopConditions.Controls.Add(this.labelPercentDeltaConc);
            this.grpBxStopConditions.Controls.Add(this.txtbxMBPercentPrecision);
            this.grpBxStopConditions.Controls.Add(this.labelPercentPrecision);
            this.grpBxStopConditions.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpBxStopConditions.Location = new System.Drawing.Point(159, 3);
            this.grpBxStopConditions.Name = "grpBxStopConditions";
            this.grpBxStopConditions.Size = new System.Drawing.Size(235, 214);
            this.grpBxStopConditions.TabIndex = 305;
            this.grpBxStopConditions.TabStop = false;
            this.grpBxStopConditions.Text = "Stop Conditions:";
            // 
            // labelLogSIcriteria
            // 
            this.labelLogSIcriteria.AutoSize = true;
            this.labelLogSIcriteria.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLogSIcriteria.Location = new System.Drawing.Point(5, 130);
            this.labelLogSIcriteria.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLogSIcriteria.Name = "labelLogSIcriteria";
            this.labelLogSIcriteria.Size = new System.Drawing.Size(99, 15);
            this.labelLogSIcriteria.TabIndex = 326;
            this.labelLogSIcriteria.Text = "log SI Criteria:";
            this.toolTip1.SetToolTip((Control)this.labelLogSIcriteria, "If the number of iterations exceeds this number,\r\nthen SyroZo will skip to the nex" +
        "t pH value.\r\n\r\nThis overrides the \"% Error Criteria\" and the \r\n\"% ∆c Criteria\" values" +
        " noted above.");
            // 
            // txtbxLogSIcriteria
            // 
            this.txtbxLogSIcriteria.AllowDrop = true;
            this.txtbxLogSIcriteria.BackColor = System.Drawing.Color.White;
            this.txtbxLogSIcriteria.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtbxLogSIcriteria.ForeColor = System.Drawing.Color.Black;
            this.txtbxLogSIcriteria.Location = new System.Drawing.Point(164, 129);
            this.txtbxLogSIcriteria.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtbxLogSIcriteria.Name = "txtbxLogSIcriteria";
            this.txtbxLogSIcriteria.Size = new System.Drawing.Size(60, 20);
            this.txtbxLogSIcriteria.TabIndex = 327;
            this.txtbxLogSIcriteria.Text = "0.0001";
            this.toolTip1.SetToolTip((Control)this.txtbxLogSIcriteria, "If the number of iterations exceeds this number,\r\nthen SyroZo will skip to the nex" +
        "t pH value.\r\n\r\nThis overrides the \"% Error Criteria\" and the \r\n\"% ∆c Criteria\" values" +
        " noted above.");
            this.txtbxLogSIcriteria.Enter += new System.EventHandler(this.TxtbxLogSIcriteria_Enter);
            this.txtbxLogSIcriteria.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtbxLogSIcriteria.Leave += new System.EventHandler(this.TxtbxLogSIcriteria_Leave);
            // 
            // txtBx_Gmaxprecision
            // 
            this.txtBx_Gmaxprecision.AllowDrop = true;
            this.txtBx_Gmaxprecision.BackColor = System.Drawing.Color.White;
            this.txtBx_Gmaxprecision.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBx_Gmaxprecision.ForeColor = System.Drawing.Color.Black;
            this.txtBx_Gmaxprecision.Location = new System.Drawing.Point(164, 181);
            this.txtBx_Gmaxprecision.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtBx_Gmaxprecision.Name = "txtBx_Gmaxprecision";
            this.txtBx_Gmaxprecision.Size = new System.Drawing.Size(60, 20);
            this.txtBx_Gmaxprecision.TabIndex = 322;
            this.txtBx_Gmaxprecision.Text = "0.1";
            this.toolTip1.SetToolTip((Control)this.txtBx_Gmaxprecision, "For model optimization,\r\nspecify the precision desired.");
            this.txtBx_Gmaxprecision.Enter += new System.EventHandler(this.TxtBx_Gmaxprecision_Enter);
            this.txtBx_Gmaxprecision.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBx_Gmaxprecision.Leave += new System.EventHandler(this.TxtBx_Gmaxprecision_Leave);
            // 
            // labelGmaxprecision
            // 
            this.labelGmaxprecision.AutoSize = true;
            this.labelGmaxprecision.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGmaxprecision.Location = new System.Drawing.Point(5, 182);
            this.labelGmaxprecision.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelGmaxprecision.Name = "labelGmaxprecision";
            this.labelGmaxprecision.Size = new System.Drawing.Size(125, 15);
            this.labelGmaxprecision.TabIndex = 304;
            this.labelGmaxprecision.Text = "% Γmax precision:";
            // 
            // labelpKprecision
            // 
            this.labelpKprecision.AutoSize = true;
            this.labelpKprecision.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelpKprecision.Location = new System.Drawing.Point(5, 156);
            this.labelpKprecision.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelpKprecision.Name = "labelpKprecision";
            this.labelpKprecision.Size = new System.Drawing.Size(91, 15);
            this.labelpKprecision.TabIndex = 306;
            this.labelpKprecision.Text = "pK precision:";
            // 
            // txtBx_pKprecision
            // 
            this.txtBx_pKprecision.AllowDrop = true;
            this.txtBx_pKprecision.BackColor = System.Drawing.Color.White;
            this.txtBx_pKprecision.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBx_pKprecision.ForeColor = System.Drawing.Color.Black;
            this.txtBx_pKprecision.Location = new System.Drawing.Point(164, 155);
            this.txtBx_pKprecision.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtBx_pKprecision.Name = "txtBx_pKprecision";
            this.txtBx_pKprecision.Size = new System.Drawing.Size(60, 20);
            this.txtBx_pKprecision.TabIndex = 321;
            this.txtBx_pKprecision.Text = "0.1";
            this.toolTip1.SetToolTip((Control)this.txtBx_pKprecision, "For model optimization,\r\nspecify the precision desired.");
            this.txtBx_pKprecision.Enter += new System.EventHandler(this.TxtBx_pKprecision_Enter);
            this.txtBx_pKprecision.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBx_pKprecision.Leave += new System.EventHandler(this.TxtBx_pKprecision_Leave);
            // 
            // labelMaxNumOfIterations
            // 
            this.labelMaxNumOfIterations.AutoSize = true;
            this.labelMaxNumOfIterations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMaxNumOfIterations.Location = new System.Drawing.Point(5, 23);
            this.labelMaxNumOfIterations.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMaxNumOfIterations.Name = "labelMaxNumOfIterations";
            this.labelMaxNumOfIterations.Size = new System.Drawing.Size(148, 15);
            this.labelMaxNumOfIterations.TabIndex = 310;
            this.labelMaxNumOfIterations.Text = "Max. No. of Iterations:";
            this.toolTip1.SetToolTip((Control)this.labelMaxNumOfIterations, "If the number of iterations exceeds this number,\r\nthen SyroZo will skip to the nex" +
        "t pH value.\r\n\r\nThis overrides the \"% Error Criteria\" and the \r\n\"% ∆c Criteria\" values" +
        " noted above.");
            // 
            // txtBxMaxNoOfIterations
            // 
            this.txtBxMaxNoOfIterations.AllowDrop = true;
            this.txtBxMaxNoOfIterations.BackColor = System.Drawing.Color.White;
            this.txtBxMaxNoOfIterations.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBxMaxNoOfIterations.ForeColor = System.Drawing.Color.Black;
            this.txtBxMaxNoOfIterations.Location = new System.Drawing.Point(164, 22);
            this.txtBxMaxNoOfIterations.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtBxMaxNoOfIterations.Name = "txtBxMaxNoOfIterations";
            this.txtBxMaxNoOfIterations.Size = new System.Drawing.Size(60, 20);
            this.txtBxMaxNoOfIterations.TabIndex = 325;
            this.txtBxMaxNoOfIterations.Text = "1000";
            this.toolTip1.SetToolTip((Control)this.txtBxMaxNoOfIterations, "If the number of iterations exceeds this number,\r\nthen SyroZo will skip to the nex" +
        "t pH value.\r\n\r\nThis overrides the \"% Error Criteria\" and the \r\n\"% ∆c Criteria\" values" +
        " noted above.");
            this.txtBxMaxNoOfIterations.Enter += new System.EventHandler(this.TxtBxMaxNoOfIterations_Enter);
            this.txtBxMaxNoOfIterations.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBxMaxNoOfIterations.Leave += new System.EventHandler(this.TxtBxMaxNoOfIterations_Leave);
            // 
            // txtbxSCPercentDeltaTolerance
            // 
            this.txtbxSCPercentDeltaTolerance.AllowDrop = true;
            this.txtbxSCPercentDeltaTolerance.BackColor = System.Drawing.Color.White;
            this.txtbxSCPercentDeltaTolerance.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtbxSCPercentDeltaTolerance.ForeColor = System.Drawing.Color.Black;
            this.txtbxSCPercentDeltaTolerance.Location = new System.Drawing.Point(164, 103);
            this.txtbxSCPercentDeltaTolerance.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtbxSCPercentDeltaTolerance.Name = "txtbxSCPercentDeltaTolerance";
            this.txtbxSCPercentDeltaTolerance.Size = new System.Drawing.Size(60, 20);
            this.txtbxSCPercentDeltaTolerance.TabIndex = 324;
            this.txtbxSCPercentDeltaTolerance.Text = "0.01";
            this.toolTip1.SetToolTip((Control)this.txtbxSCPercentDeltaTolerance, resources.GetString("txtbxSCPercentDeltaTolerance.ToolTip"));
            this.txtbxSCPercentDeltaTolerance.Enter += new System.EventHandler(this.TxtbxSCPercentDeltaTolerance_Enter);
            this.txtbxSCPercentDeltaTolerance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtbxSCPercentDeltaTolerance.Leave += new System.EventHandler(this.TxtbxSCPercentDeltaTolerance_Leave);
            // 
            // labelPercentDeltaConc
            // 
            this.labelPercentDeltaConc.AutoSize = true;
            this.labelPercentDeltaConc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPercentDeltaConc.Location = new System.Drawing.Point(5, 89);
            this.labelPercentDeltaConc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelPercentDeltaConc.Name = "labelPercentDeltaConc";
            this.labelPercentDeltaConc.Size = new System.Drawing.Size(151, 30);
            this.labelPercentDeltaConc.TabIndex = 308;
            this.labelPercentDeltaConc.Text = "Species Concentration\r\n% ∆c Criteria:";
            this.labelPercentDeltaConc.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.toolTip1.SetToolTip((Control)this.labelPercentDeltaConc, resources.GetString("labelPercentDeltaConc.ToolTip"));
            // 
            // txtbxMBPercentPrecision
            // 
            this.txtbxMBPercentPrecision.AllowDrop = true;
            this.txtbxMBPercentPrecision.BackColor = System.Drawing.Color.White;
            this.txtbxMBPercentPrecision.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtbxMBPercentPrecision.ForeColor = System.Drawing.Color.Black;
            this.txtbxMBPercentPrecision.Location = new System.Drawing.Point(164, 62);
            this.txtbxMBPercentPrecision.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtbxMBPercentPrecision.Name = "txtbxMBPercentPrecision";
            this.txtbxMBPercentPrecision.Size = new System.Drawing.Size(60, 20);
            this.txtbxMBPercentPrecision.TabIndex = 223;
            this.txtbxMBPercentPrecision.Text = "0.01";
            this.toolTip1.SetToolTip((Control)this.txtbxMBPercentPrecision, resources.GetString("txtbxMBPercentPrecision.ToolTip"));
            this.txtbxMBPercentPrecision.Enter += new System.EventHandler(this.TxtboxMBPercentPrecision_Enter);
            this.txtbxMBPercentPrecision.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtbxMBPercentPrecision.Leave += new System.EventHandler(this.TxtboxMBPercentPrecision_Leave);
            // 
            // labelPercentPrecision
            // 
            this.labelPercentPrecision.AutoSize = true;
            this.labelPercentPrecision.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPercentPrecision.Location = new System.Drawing.Point(5, 48);
            this.labelPercentPrecision.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelPercentPrecision.Name = "labelPercentPrecision";
            this.labelPercentPrecision.Size = new System.Drawing.Size(132, 30);
            this.labelPercentPrecision.TabIndex = 300;
            this.labelPercentPrecision.Text = "Mass Balance (MB)\r\n% Error Criteria:";
            this.labelPercentPrecision.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.toolTip1.SetToolTip((Control)this.labelPercentPrecision, resources.GetString("labelPercentPrecision.ToolTip"));
            // 
            // grpBxDrawFitRange
            // 
            this.grpBxDrawFitRange.AutoSize = true;
            this.grpBxDrawFitRange.Controls.Add(this.ckbxCrossLink);
            this.grpBxDrawFitRange.Controls.Add(this.chkBxAnalyzeEachLoop);
            this.grpBxDrawFitRange.Controls.Add(this.chkBxFastTrack);
            this.grpBxDrawFitRange.Controls.Add(this.label3);
            this.grpBxDrawFitRange.Controls.Add(this.txtBxStartpH);
            this.grpBxDrawFitRange.Controls.Add(this.label2);
            this.grpBxDrawFitRange.Controls.Add(this.txtBxEndpH);
            this.grpBxDrawFitRange.Controls.Add(this.labelfinalpHincrements);
            this.grpBxDrawFitRange.Controls.Add(this.txtboxfinalpHincrements);
            this.grpBxDrawFitRange.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpBxDrawFitRange.Location = new System.Drawing.Point(3, 3);
            this.grpBxDrawFitRange.Name = "grpBxDrawFitRange";
            this.grpBxDrawFitRange.Size = new System.Drawing.Size(156, 214);
            this.grpBxDrawFitRange.TabIndex = 303;
            this.grpBxDrawFitRange.TabStop = false;
            this.grpBxDrawFitRange.Text = "Draw/Fit Range:";
            // 
            // ckbxCrossLink
            // 
            this.ckbxCrossLink.AutoSize = true;
            this.ckbxCrossLink.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.ckbxCrossLink.Location = new System.Drawing.Point(13, 183);
            this.ckbxCrossLink.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.ckbxCrossLink.Name = "ckbxCrossLink";
            this.ckbxCrossLink.Size = new System.Drawing.Size(105, 17);
            this.ckbxCrossLink.TabIndex = 316;
            this.ckbxCrossLink.Text = "Cross-Link Rxns.";
            this.toolTip1.SetToolTip((Control)this.ckbxCrossLink, "Number at end = Number of cross-linked reaction sets.");
            this.ckbxCrossLink.UseVisualStyleBackColor = true;
            this.ckbxCrossLink.CheckedChanged += new System.EventHandler(this.CkbxCrossLink_options_CheckedChanged);
            // 
            // chkBxAnalyzeEachLoop
            // 
            this.chkBxAnalyzeEachLoop.AutoSize = true;
            this.chkBxAnalyzeEachLoop.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkBxAnalyzeEachLoop.Location = new System.Drawing.Point(13, 158);
            this.chkBxAnalyzeEachLoop.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.chkBxAnalyzeEachLoop.Name = "chkBxAnalyzeEachLoop";
            this.chkBxAnalyzeEachLoop.Size = new System.Drawing.Size(118, 17);
            this.chkBxAnalyzeEachLoop.TabIndex = 314;
            this.chkBxAnalyzeEachLoop.Text = "Analyze Each Loop\r\n";
            this.toolTip1.SetToolTip((Control)this.chkBxAnalyzeEachLoop, resources.GetString("chkBxAnalyzeEachLoop.ToolTip"));
            this.chkBxAnalyzeEachLoop.UseVisualStyleBackColor = true;
            this.chkBxAnalyzeEachLoop.CheckedChanged += new System.EventHandler(this.ChkBxAnalyzeEachLoop_CheckedChanged);
            // 
            // chkBxFastTrack
            // 
            this.chkBxFastTrack.AutoSize = true;
            this.chkBxFastTrack.Checked = true;
            this.chkBxFastTrack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxFastTrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxFastTrack.Location = new System.Drawing.Point(13, 131);
            this.chkBxFastTrack.Name = "chkBxFastTrack";
            this.chkBxFastTrack.Size = new System.Drawing.Size(82, 19);
            this.chkBxFastTrack.TabIndex = 313;
            this.chkBxFastTrack.Text = "Fast Track";
            this.toolTip1.SetToolTip((Control)this.chkBxFastTrack, resources.GetString("chkBxFastTrack.ToolTip"));
            this.chkBxFastTrack.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(10, 23);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 15);
            this.label3.TabIndex = 306;
            this.label3.Text = "Start pH:";
            // 
            // txtBxStartpH
            // 
            this.txtBxStartpH.AllowDrop = true;
            this.txtBxStartpH.BackColor = System.Drawing.Color.White;
            this.txtBxStartpH.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBxStartpH.ForeColor = System.Drawing.Color.Black;
            this.txtBxStartpH.Location = new System.Drawing.Point(85, 22);
            this.txtBxStartpH.Margin = new System.Windows.Forms.Padding(2);
            this.txtBxStartpH.Name = "txtBxStartpH";
            this.txtBxStartpH.Size = new System.Drawing.Size(60, 20);
            this.txtBxStartpH.TabIndex = 310;
            this.txtBxStartpH.Text = "0";
            this.toolTip1.SetToolTip((Control)this.txtBxStartpH, "Start pH: Draw & optimization starts at this pH value.\r\n\r\nAll data with pH values" +
        " below this value will be ignored \r\nin the optimization criteria.");
            this.txtBxStartpH.Enter += new System.EventHandler(this.TxtBxStartpH_Enter);
            this.txtBxStartpH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBxStartpH.Leave += new System.EventHandler(this.TxtBxStartpH_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 51);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 15);
            this.label2.TabIndex = 304;
            this.label2.Text = "End pH:";
            // 
            // txtBxEndpH
            // 
            this.txtBxEndpH.AllowDrop = true;
            this.txtBxEndpH.BackColor = System.Drawing.Color.White;
            this.txtBxEndpH.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBxEndpH.ForeColor = System.Drawing.Color.Black;
            this.txtBxEndpH.Location = new System.Drawing.Point(85, 50);
            this.txtBxEndpH.Margin = new System.Windows.Forms.Padding(2);
            this.txtBxEndpH.Name = "txtBxEndpH";
            this.txtBxEndpH.Size = new System.Drawing.Size(60, 20);
            this.txtBxEndpH.TabIndex = 311;
            this.txtBxEndpH.Text = "14";
            this.toolTip1.SetToolTip((Control)this.txtBxEndpH, "End pH: Draw & optimization starts at this pH value.\r\n\r\nAll data with pH values ab" +
        "ove this value will be ignored \r\nin the optimization criteria.");
            this.txtBxEndpH.Enter += new System.EventHandler(this.TxtBxEndpH_Enter);
            this.txtBxEndpH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtBxEndpH.Leave += new System.EventHandler(this.TxtBxEndpH_Leave);
            // 
            // labelfinalpHincrements
            // 
            this.labelfinalpHincrements.AutoSize = true;
            this.labelfinalpHincrements.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelfinalpHincrements.Location = new System.Drawing.Point(10, 79);
            this.labelfinalpHincrements.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelfinalpHincrements.Name = "labelfinalpHincrements";
            this.labelfinalpHincrements.Size = new System.Drawing.Size(67, 15);
            this.labelfinalpHincrements.TabIndex = 302;
            this.labelfinalpHincrements.Text = "pH steps:";
            this.toolTip1.SetToolTip((Control)this.labelfinalpHincrements, resources.GetString("labelfinalpHincrements.ToolTip"));
            // 
            // txtboxfinalpHincrements
            // 
            this.txtboxfinalpHincrements.AllowDrop = true;
            this.txtboxfinalpHincrements.BackColor = System.Drawing.Color.White;
            this.txtboxfinalpHincrements.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtboxfinalpHincrements.ForeColor = System.Drawing.Color.Black;
            this.txtboxfinalpHincrements.Location = new System.Drawing.Point(85, 78);
            this.txtboxfinalpHincrements.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.txtboxfinalpHincrements.Name = "txtboxfinalpHincrements";
            this.txtboxfinalpHincrements.Size = new System.Drawing.Size(60, 20);
            this.txtboxfinalpHincrements.TabIndex = 312;
            this.txtboxfinalpHincrements.Text = "0.1";
            this.toolTip1.SetToolTip((Control)this.txtboxfinalpHincrements, resources.GetString("txtboxfinalpHincrements.ToolTip"));
            this.txtboxfinalpHincrements.Enter += new System.EventHandler(this.TxtboxfinalpHincrements_Enter);
            this.txtboxfinalpHincrements.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_item);
            this.txtboxfinalpHincrements.Leave += new System.EventHandler(this.TxtboxfinalpHincrements_Leave);
            // 
            // tabPagefpHMassBalance
            // 
            this.tabPagefpHMassBalance.AutoScroll = true;
            this.tabPagefpHMassBalance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.tabPagefpHMassBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPagefpHMassBalance.Controls.Add(this.grpBxMB);
            this.tabPagefpHMassBalance.Controls.Add(this.panelSelectMassBalance);
            this.tabPagefpHMassBalance.Location = new System.Drawing.Point(4, 22);
            this.tabPagefpHMassBalance.Name = "tabPagefpHMassBalance";
            this.tabPagefpHMassBalance.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagefpHMassBalance.Size = new System.Drawing.Size(1193, 224);
            this.tabPagefpHMassBalance.TabIndex = 3;
            this.tabPagefpHMassBalance.Text = "f(pH) Mass Balance";
            // 
            // grpBxMB
            // 
            this.grpBxMB.Controls.Add(this.dataGridfpHOD_MB);
            this.grpBxMB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBxMB.Location = new System.Drawing.Point(172, 3);
            this.grpBxMB.Name = "grpBxMB";
            this.grpBxMB.Size = new System.Drawing.Size(1014, 214);
            this.grpBxMB.TabIndex = 4;
            this.grpBxMB.TabStop = false;
            this.grpBxMB.Text = "Mass Balance Summary";
            // 
            // dataGridfpHOD_MB
            // 
            this.dataGridfpHOD_MB.AllowUserToAddRows = false;
            this.dataGridfpHOD_MB.AllowUserToDeleteRows = false;
            this.dataGridfpHOD_MB.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightBlue;
            this.dataGridfpHOD_MB.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridfpHOD_MB.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.dataGridfpHOD_MB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridfpHOD_MB.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridfpHOD_MB.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridfpHOD_MB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridfpHOD_MB.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridfpHOD_MB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridfpHOD_MB.Location = new System.Drawing.Point(3, 16);
            this.dataGridfpHOD_MB.Name = "dataGridfpHOD_MB";
            this.dataGridfpHOD_MB.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridfpHOD_MB.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridfpHOD_MB.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridfpHOD_MB.Size = new System.Drawing.Size(1008, 195);
            this.dataGridfpHOD_MB.TabIndex = 0;
            this.dataGridfpHOD_MB.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridfpHOD_MB_CellEnter);
            this.dataGridfpHOD_MB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatagridfpHOD_all_KeyDown);
        }
    }
}
