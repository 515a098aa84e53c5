namespace SyroZo
{
    partial class AdsOfIonsPresent
    {
        private System.ComponentModel.IContainer components;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdsOfIonsPresent));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpBxShowGraph = new System.Windows.Forms.GroupBox();
            this.zedGraphfpH = new ZedGraph.ZedGraphControl();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridAdsPresent = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txtBxAdsorptionOffset = new System.Windows.Forms.TextBox();
            this.cmbBxAdsUnits = new System.Windows.Forms.ComboBox();
            this.labelAdsorptionOffset = new System.Windows.Forms.Label();
            this.btnSortData = new System.Windows.Forms.Button();
            this.nmbOfIonsText = new System.Windows.Forms.Label();
            this.chkBxShowpHonXaxis = new System.Windows.Forms.CheckBox();
            this.txtbxBriefComment = new System.Windows.Forms.TextBox();
            this.lblShortComment = new System.Windows.Forms.Label();
            this.btnClearGrid = new System.Windows.Forms.Button();
            this.btnDeleteRow = new System.Windows.Forms.Button();
            this.lblIonID = new System.Windows.Forms.Label();
            this.btnInsertRow = new System.Windows.Forms.Button();
            this.dataGridAds_fpH = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelEnterAdsData = new System.Windows.Forms.Panel();
            this.grpBxShowGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAdsPresent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAds_fpH)).BeginInit();
            this.panelEnterAdsData.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBxShowGraph
            // 
            this.grpBxShowGraph.Controls.Add(this.zedGraphfpH);
            this.grpBxShowGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBxShowGraph.Location = new System.Drawing.Point(0, 362);
            this.grpBxShowGraph.Name = "grpBxShowGraph";
            this.grpBxShowGraph.Size = new System.Drawing.Size(1209, 422);
            this.grpBxShowGraph.TabIndex = 27;
            this.grpBxShowGraph.TabStop = false;
            // 
            // zedGraphfpH
            // 
            this.zedGraphfpH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphfpH.IsShowPointValues = true;
            this.zedGraphfpH.Location = new System.Drawing.Point(3, 16);
            this.zedGraphfpH.Margin = new System.Windows.Forms.Padding(0);
            this.zedGraphfpH.Name = "zedGraphfpH";
            this.zedGraphfpH.ScrollGrace = 0D;
            this.zedGraphfpH.ScrollMaxX = 0D;
            this.zedGraphfpH.ScrollMaxY = 0D;
            this.zedGraphfpH.ScrollMaxY2 = 0D;
            this.zedGraphfpH.ScrollMinX = 0D;
            this.zedGraphfpH.ScrollMinY = 0D;
            this.zedGraphfpH.ScrollMinY2 = 0D;
            this.zedGraphfpH.Size = new System.Drawing.Size(1203, 403);
            this.zedGraphfpH.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.FlatAppearance.BorderSize = 2;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(890, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 20, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(220, 50);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "(X) CANCEL:\r\nignore edits made + exit";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnDone
            // 
            this.btnDone.AutoSize = true;
            this.btnDone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnDone.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDone.FlatAppearance.BorderSize = 2;
            this.btnDone.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnDone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnDone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Location = new System.Drawing.Point(497, 8);
            this.btnDone.Margin = new System.Windows.Forms.Padding(2);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(220, 50);
            this.btnDone.TabIndex = 14;
            this.btnDone.TabStop = false;
            this.btnDone.Text = "DONE:\r\nuse these values + exit";
            this.btnDone.UseVisualStyleBackColor = false;
            this.btnDone.Click += new System.EventHandler(this.BtnDone_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Adsorption Units =";
            // 
            // dataGridAdsPresent
            // 
            this.dataGridAdsPresent.AllowDrop = true;
            this.dataGridAdsPresent.AllowUserToAddRows = false;
            this.dataGridAdsPresent.AllowUserToDeleteRows = false;
            this.dataGridAdsPresent.AllowUserToResizeRows = false;
            this.dataGridAdsPresent.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(215)))));
            this.dataGridAdsPresent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridAdsPresent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridAdsPresent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridAdsPresent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column3});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridAdsPresent.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridAdsPresent.Location = new System.Drawing.Point(10, 125);
            this.dataGridAdsPresent.Margin = new System.Windows.Forms.Padding(3, 3, 10, 10);
            this.dataGridAdsPresent.MultiSelect = false;
            this.dataGridAdsPresent.Name = "dataGridAdsPresent";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridAdsPresent.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridAdsPresent.RowHeadersVisible = false;
            this.dataGridAdsPresent.Size = new System.Drawing.Size(322, 225);
            this.dataGridAdsPresent.TabIndex = 0;
            this.dataGridAdsPresent.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridAdsPresent_CellContentClick);
            this.dataGridAdsPresent.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridAdsPresent_CellEnter);
            this.dataGridAdsPresent.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridAdsPresent_CellLeave);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "Ion Name";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column3.FillWeight = 25F;
            this.Column3.HeaderText = "Adsorption Data";
            this.Column3.Name = "Column3";
            // 
            // txtBxAdsorptionOffset
            // 
            this.txtBxAdsorptionOffset.AllowDrop = true;
            this.txtBxAdsorptionOffset.BackColor = System.Drawing.Color.White;
            this.txtBxAdsorptionOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxAdsorptionOffset.ForeColor = System.Drawing.Color.Black;
            this.txtBxAdsorptionOffset.Location = new System.Drawing.Point(870, 182);
            this.txtBxAdsorptionOffset.MaxLength = 60;
            this.txtBxAdsorptionOffset.Name = "txtBxAdsorptionOffset";
            this.txtBxAdsorptionOffset.Size = new System.Drawing.Size(105, 22);
            this.txtBxAdsorptionOffset.TabIndex = 28;
            this.txtBxAdsorptionOffset.Text = "0";
            this.toolTip1.SetToolTip(this.txtBxAdsorptionOffset, resources.GetString("txtBxAdsorptionOffset.ToolTip"));
            this.txtBxAdsorptionOffset.Enter += new System.EventHandler(this.TxtBxAdsorptionOffset_Enter);
            this.txtBxAdsorptionOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Goto_Nextby);
            this.txtBxAdsorptionOffset.Leave += new System.EventHandler(this.TxtBxAdsorptionOffset_Leave);
            // 
            // cmbBxAdsUnits
            // 
            this.cmbBxAdsUnits.BackColor = System.Drawing.Color.White;
            this.cmbBxAdsUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxAdsUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxAdsUnits.ForeColor = System.Drawing.Color.Black;
            this.cmbBxAdsUnits.FormattingEnabled = true;
            this.cmbBxAdsUnits.Items.AddRange(new object[] {
            "mol/L",
            "mmol/L",
            "μmol/L",
            "mol/g",
            "mmol/g",
            "mol/kg",
            "μmol/g",
            "μmol/m²"});
            this.cmbBxAdsUnits.Location = new System.Drawing.Point(135, 41);
            this.cmbBxAdsUnits.Name = "cmbBxAdsUnits";
            this.cmbBxAdsUnits.Size = new System.Drawing.Size(121, 24);
            this.cmbBxAdsUnits.TabIndex = 2;
            this.cmbBxAdsUnits.SelectedIndexChanged += new System.EventHandler(this.CmbBxAdsUnits_SelectedIndexChanged);
            // 
            // labelAdsorptionOffset
            // 
            this.labelAdsorptionOffset.AutoSize = true;
            this.labelAdsorptionOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAdsorptionOffset.Location = new System.Drawing.Point(741, 185);
            this.labelAdsorptionOffset.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelAdsorptionOffset.Name = "labelAdsorptionOffset";
            this.labelAdsorptionOffset.Size = new System.Drawing.Size(120, 16);
            this.labelAdsorptionOffset.TabIndex = 27;
            this.labelAdsorptionOffset.Text = "Adsorption Offset =";
            this.toolTip1.SetToolTip(this.labelAdsorptionOffset, resources.GetString("labelAdsorptionOffset.ToolTip"));
            // 
            // btnSortData
            // 
            this.btnSortData.AutoSize = true;
            this.btnSortData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnSortData.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSortData.FlatAppearance.BorderSize = 2;
            this.btnSortData.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSortData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnSortData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSortData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSortData.Location = new System.Drawing.Point(985, 219);
            this.btnSortData.Margin = new System.Windows.Forms.Padding(2, 2, 20, 2);
            this.btnSortData.Name = "btnSortData";
            this.btnSortData.Size = new System.Drawing.Size(125, 30);
            this.btnSortData.TabIndex = 26;
            this.btnSortData.TabStop = false;
            this.btnSortData.Text = "Sort Data";
            this.btnSortData.UseVisualStyleBackColor = false;
            this.btnSortData.Click += new System.EventHandler(this.BtnSortData_Click);
            // 
            // nmbOfIonsText
            // 
            this.nmbOfIonsText.AutoSize = true;
            this.nmbOfIonsText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmbOfIonsText.Location = new System.Drawing.Point(10, 10);
            this.nmbOfIonsText.Name = "nmbOfIonsText";
            this.nmbOfIonsText.Size = new System.Drawing.Size(166, 16);
            this.nmbOfIonsText.TabIndex = 1;
            this.nmbOfIonsText.Text = "Number of ions present = 0";
            // 
            // chkBxShowpHonXaxis
            // 
            this.chkBxShowpHonXaxis.AutoSize = true;
            this.chkBxShowpHonXaxis.Checked = true;
            this.chkBxShowpHonXaxis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxShowpHonXaxis.Location = new System.Drawing.Point(985, 322);
            this.chkBxShowpHonXaxis.Margin = new System.Windows.Forms.Padding(3, 3, 20, 10);
            this.chkBxShowpHonXaxis.Name = "chkBxShowpHonXaxis";
            this.chkBxShowpHonXaxis.Size = new System.Drawing.Size(117, 17);
            this.chkBxShowpHonXaxis.TabIndex = 25;
            this.chkBxShowpHonXaxis.Text = "Show pH on x-axis.";
            this.chkBxShowpHonXaxis.UseVisualStyleBackColor = true;
            this.chkBxShowpHonXaxis.CheckedChanged += new System.EventHandler(this.ChkBxShowpHonXaxis_CheckedChanged);
            // 
            // txtbxBriefComment
            // 
            this.txtbxBriefComment.AllowDrop = true;
            this.txtbxBriefComment.BackColor = System.Drawing.Color.White;
            this.txtbxBriefComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbxBriefComment.ForeColor = System.Drawing.Color.Black;
            this.txtbxBriefComment.Location = new System.Drawing.Point(740, 148);
            this.txtbxBriefComment.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.txtbxBriefComment.MaxLength = 60;
            this.txtbxBriefComment.Name = "txtbxBriefComment";
            this.txtbxBriefComment.Size = new System.Drawing.Size(370, 22);
            this.txtbxBriefComment.TabIndex = 22;
            this.toolTip1.SetToolTip(this.txtbxBriefComment, "60 character limit.");
            this.txtbxBriefComment.Enter += new System.EventHandler(this.TxtbxBriefComment_Enter);
            this.txtbxBriefComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Goto_Nextby);
            this.txtbxBriefComment.Leave += new System.EventHandler(this.TxtbxBriefComment_Leave);
            // 
            // lblShortComment
            // 
            this.lblShortComment.AutoSize = true;
            this.lblShortComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShortComment.Location = new System.Drawing.Point(737, 125);
            this.lblShortComment.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.lblShortComment.Name = "lblShortComment";
            this.lblShortComment.Size = new System.Drawing.Size(96, 16);
            this.lblShortComment.TabIndex = 21;
            this.lblShortComment.Text = "Brief comment:";
            // 
            // btnClearGrid
            // 
            this.btnClearGrid.AutoSize = true;
            this.btnClearGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnClearGrid.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClearGrid.FlatAppearance.BorderSize = 2;
            this.btnClearGrid.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnClearGrid.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnClearGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearGrid.Location = new System.Drawing.Point(744, 313);
            this.btnClearGrid.Margin = new System.Windows.Forms.Padding(10, 2, 2, 10);
            this.btnClearGrid.Name = "btnClearGrid";
            this.btnClearGrid.Size = new System.Drawing.Size(185, 30);
            this.btnClearGrid.TabIndex = 20;
            this.btnClearGrid.TabStop = false;
            this.btnClearGrid.Text = "Clear All Data";
            this.btnClearGrid.UseVisualStyleBackColor = false;
            this.btnClearGrid.Click += new System.EventHandler(this.BtnClearGrid_Click);
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.AutoSize = true;
            this.btnDeleteRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnDeleteRow.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDeleteRow.FlatAppearance.BorderSize = 2;
            this.btnDeleteRow.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnDeleteRow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnDeleteRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteRow.Location = new System.Drawing.Point(744, 266);
            this.btnDeleteRow.Margin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Size = new System.Drawing.Size(185, 30);
            this.btnDeleteRow.TabIndex = 19;
            this.btnDeleteRow.TabStop = false;
            this.btnDeleteRow.Text = "Delete Data Row";
            this.btnDeleteRow.UseVisualStyleBackColor = false;
            this.btnDeleteRow.Click += new System.EventHandler(this.BtnDeleteRow_Click);
            // 
            // lblIonID
            // 
            this.lblIonID.AutoSize = true;
            this.lblIonID.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIonID.ForeColor = System.Drawing.Color.Maroon;
            this.lblIonID.Location = new System.Drawing.Point(359, 83);
            this.lblIonID.Margin = new System.Windows.Forms.Padding(3);
            this.lblIonID.Name = "lblIonID";
            this.lblIonID.Size = new System.Drawing.Size(228, 18);
            this.lblIonID.TabIndex = 17;
            this.lblIonID.Text = "Enter pH and adsorption data";
            // 
            // btnInsertRow
            // 
            this.btnInsertRow.AutoSize = true;
            this.btnInsertRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnInsertRow.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnInsertRow.FlatAppearance.BorderSize = 2;
            this.btnInsertRow.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnInsertRow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnInsertRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInsertRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInsertRow.Location = new System.Drawing.Point(744, 219);
            this.btnInsertRow.Margin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.btnInsertRow.Name = "btnInsertRow";
            this.btnInsertRow.Size = new System.Drawing.Size(185, 30);
            this.btnInsertRow.TabIndex = 18;
            this.btnInsertRow.TabStop = false;
            this.btnInsertRow.Text = "Insert Data Row";
            this.btnInsertRow.UseVisualStyleBackColor = false;
            this.btnInsertRow.Click += new System.EventHandler(this.BtnInsertRow_Click);
            // 
            // dataGridAds_fpH
            // 
            this.dataGridAds_fpH.AllowDrop = true;
            this.dataGridAds_fpH.AllowUserToOrderColumns = true;
            this.dataGridAds_fpH.AllowUserToResizeRows = false;
            this.dataGridAds_fpH.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridAds_fpH.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(215)))));
            this.dataGridAds_fpH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridAds_fpH.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridAds_fpH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridAds_fpH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.Column4});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridAds_fpH.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridAds_fpH.Location = new System.Drawing.Point(362, 125);
            this.dataGridAds_fpH.Margin = new System.Windows.Forms.Padding(3, 3, 10, 10);
            this.dataGridAds_fpH.Name = "dataGridAds_fpH";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridAds_fpH.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridAds_fpH.RowHeadersVisible = false;
            this.dataGridAds_fpH.Size = new System.Drawing.Size(355, 225);
            this.dataGridAds_fpH.TabIndex = 16;
            this.dataGridAds_fpH.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridAds_fpH_CellEnter);
            this.dataGridAds_fpH.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridAds_fpH_CellLeave);
            this.dataGridAds_fpH.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridAds_fpH_CellMouseEnter);
            this.dataGridAds_fpH.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataGridAds_fpH_RowsAdded);
            this.dataGridAds_fpH.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DataGridAds_fpH_KeyUp);
            this.dataGridAds_fpH.Enter += new System.EventHandler(this.DataGridAds_fpH_Enter);
            this.dataGridAds_fpH.Leave += new System.EventHandler(this.DataGridAds_fpH_Leave);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "#";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 35;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "pH";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.HeaderText = "Measured Amount Adsorbed";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.ForeColor = System.Drawing.Color.Black;
            this.toolTip1.InitialDelay = 300;
            this.toolTip1.ReshowDelay = 300;
            // 
            // panelEnterAdsData
            // 
            this.panelEnterAdsData.AutoScroll = true;
            this.panelEnterAdsData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEnterAdsData.Controls.Add(this.btnCancel);
            this.panelEnterAdsData.Controls.Add(this.nmbOfIonsText);
            this.panelEnterAdsData.Controls.Add(this.btnDone);
            this.panelEnterAdsData.Controls.Add(this.dataGridAds_fpH);
            this.panelEnterAdsData.Controls.Add(this.label2);
            this.panelEnterAdsData.Controls.Add(this.btnInsertRow);
            this.panelEnterAdsData.Controls.Add(this.dataGridAdsPresent);
            this.panelEnterAdsData.Controls.Add(this.lblIonID);
            this.panelEnterAdsData.Controls.Add(this.txtBxAdsorptionOffset);
            this.panelEnterAdsData.Controls.Add(this.btnDeleteRow);
            this.panelEnterAdsData.Controls.Add(this.cmbBxAdsUnits);
            this.panelEnterAdsData.Controls.Add(this.btnClearGrid);
            this.panelEnterAdsData.Controls.Add(this.labelAdsorptionOffset);
            this.panelEnterAdsData.Controls.Add(this.lblShortComment);
            this.panelEnterAdsData.Controls.Add(this.btnSortData);
            this.panelEnterAdsData.Controls.Add(this.txtbxBriefComment);
            this.panelEnterAdsData.Controls.Add(this.chkBxShowpHonXaxis);
            this.panelEnterAdsData.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEnterAdsData.Location = new System.Drawing.Point(0, 0);
            this.panelEnterAdsData.Name = "panelEnterAdsData";
            this.panelEnterAdsData.Size = new System.Drawing.Size(1209, 362);
            this.panelEnterAdsData.TabIndex = 28;
            // 
            // AdsOfIonsPresent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(215)))));
            this.ClientSize = new System.Drawing.Size(1209, 784);
            this.Controls.Add(this.grpBxShowGraph);
            this.Controls.Add(this.panelEnterAdsData);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AdsOfIonsPresent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SyroZo --> Adsorption Data";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdsOfIonsPresent_FormClosing);
            this.Load += new System.EventHandler(this.AdsOfIonsPresent_Load);
            this.grpBxShowGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAdsPresent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAds_fpH)).EndInit();
            this.panelEnterAdsData.ResumeLayout(false);
            this.panelEnterAdsData.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpBxShowGraph;
        private ZedGraph.ZedGraphControl zedGraphfpH;
        private System.Windows.Forms.TextBox txtbxBriefComment;
        private System.Windows.Forms.Label lblShortComment;
        private System.Windows.Forms.Button btnClearGrid;
        private System.Windows.Forms.Button btnDeleteRow;
        private System.Windows.Forms.Label lblIonID;
        private System.Windows.Forms.Button btnInsertRow;
        private System.Windows.Forms.DataGridView dataGridAds_fpH;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dataGridAdsPresent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbBxAdsUnits;
        private System.Windows.Forms.Label nmbOfIonsText;
        private System.Windows.Forms.Button btnSortData;
        private System.Windows.Forms.CheckBox chkBxShowpHonXaxis;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column3;
        private System.Windows.Forms.TextBox txtBxAdsorptionOffset;
        private System.Windows.Forms.Label labelAdsorptionOffset;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.Panel panelEnterAdsData;
    }
}
