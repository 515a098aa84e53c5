namespace SyroZo
{
    partial class GasPhases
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GasPhases));
            this.panelGases_L = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelGasesInDatabase = new System.Windows.Forms.Label();
            this.lstBxGasesInDatabase = new System.Windows.Forms.ListBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkBxGasesCanExist = new System.Windows.Forms.CheckBox();
            this.labelVolume = new System.Windows.Forms.Label();
            this.txtBxVolume = new System.Windows.Forms.TextBox();
            this.cmbBxVolumeUnit = new System.Windows.Forms.ComboBox();
            this.chkBxVolumeInfinite = new System.Windows.Forms.CheckBox();
            this.labelPressure = new System.Windows.Forms.Label();
            this.txtBxPressure = new System.Windows.Forms.TextBox();
            this.chkBxPressureFixed = new System.Windows.Forms.CheckBox();
            this.labelRelativeHumidity = new System.Windows.Forms.Label();
            this.txtBxRelativeHumidity = new System.Windows.Forms.TextBox();
            this.chkBxCurvature = new System.Windows.Forms.CheckBox();
            this.btnCurvature = new System.Windows.Forms.Button();
            this.lblCurvature = new System.Windows.Forms.Label();
            this.lblGasName = new System.Windows.Forms.Label();
            this.labelGasPercent = new System.Windows.Forms.Label();
            this.txtBxGasPercent = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.dataGridGasesPresent = new System.Windows.Forms.DataGridView();
            this.ColumnGas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelGases_L.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridGasesPresent)).BeginInit();
            this.SuspendLayout();
            // 
            // panelGases_L
            // 
            this.panelGases_L.Controls.Add(this.lstBxGasesInDatabase);
            this.panelGases_L.Controls.Add(this.labelGasesInDatabase);
            this.panelGases_L.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelGases_L.Location = new System.Drawing.Point(0, 0);
            this.panelGases_L.Name = "panelGases_L";
            this.panelGases_L.Size = new System.Drawing.Size(220, 600);
            this.panelGases_L.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.btnDone);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.chkBxGasesCanExist);
            this.panel1.Controls.Add(this.labelVolume);
            this.panel1.Controls.Add(this.txtBxVolume);
            this.panel1.Controls.Add(this.cmbBxVolumeUnit);
            this.panel1.Controls.Add(this.chkBxVolumeInfinite);
            this.panel1.Controls.Add(this.labelPressure);
            this.panel1.Controls.Add(this.txtBxPressure);
            this.panel1.Controls.Add(this.chkBxPressureFixed);
            this.panel1.Controls.Add(this.labelRelativeHumidity);
            this.panel1.Controls.Add(this.txtBxRelativeHumidity);
            this.panel1.Controls.Add(this.chkBxCurvature);
            this.panel1.Controls.Add(this.btnCurvature);
            this.panel1.Controls.Add(this.lblCurvature);
            this.panel1.Controls.Add(this.lblGasName);
            this.panel1.Controls.Add(this.labelGasPercent);
            this.panel1.Controls.Add(this.txtBxGasPercent);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Controls.Add(this.dataGridGasesPresent);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(220, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(680, 600);
            this.panel1.TabIndex = 1;
            // 
            // labelGasesInDatabase
            // 
            this.labelGasesInDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGasesInDatabase.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelGasesInDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelGasesInDatabase.Location = new System.Drawing.Point(0, 0);
            this.labelGasesInDatabase.Name = "labelGasesInDatabase";
            this.labelGasesInDatabase.Size = new System.Drawing.Size(220, 30);
            this.labelGasesInDatabase.TabIndex = 1;
            this.labelGasesInDatabase.Text = "Gases in Database";
            // 
            // lstBxGasesInDatabase
            // 
            this.lstBxGasesInDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstBxGasesInDatabase.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstBxGasesInDatabase.FormattingEnabled = true;
            this.lstBxGasesInDatabase.IntegralHeight = false;
            this.lstBxGasesInDatabase.Location = new System.Drawing.Point(0, 30);
            this.lstBxGasesInDatabase.Name = "lstBxGasesInDatabase";
            this.lstBxGasesInDatabase.Size = new System.Drawing.Size(220, 570);
            this.lstBxGasesInDatabase.TabIndex = 2;
            this.lstBxGasesInDatabase.SelectedIndexChanged += new System.EventHandler(this.lstBxGasesInDatabase_SelectedIndexChanged);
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
            this.btnDone.Location = new System.Drawing.Point(12, 12);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(250, 50);
            this.btnDone.TabIndex = 3;
            this.btnDone.Text = "DONE:\r\nuse edits made + exit";
            this.btnDone.UseVisualStyleBackColor = false;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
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
            this.btnCancel.Location = new System.Drawing.Point(374, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(250, 50);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "(X) CANCEL:\r\nignore edits made + exit";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkBxGasesCanExist
            // 
            this.chkBxGasesCanExist.AutoSize = true;
            this.chkBxGasesCanExist.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxGasesCanExist.Location = new System.Drawing.Point(12, 80);
            this.chkBxGasesCanExist.Name = "chkBxGasesCanExist";
            this.chkBxGasesCanExist.Size = new System.Drawing.Size(400, 24);
            this.chkBxGasesCanExist.TabIndex = 5;
            this.chkBxGasesCanExist.Text = "Gases can exist (a gas headspace is present)";
            this.chkBxGasesCanExist.UseVisualStyleBackColor = true;
            // 
            // labelVolume
            // 
            this.labelVolume.AutoSize = true;
            this.labelVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVolume.Location = new System.Drawing.Point(12, 118);
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.Size = new System.Drawing.Size(200, 20);
            this.labelVolume.TabIndex = 6;
            this.labelVolume.Text = "Headspace volume:";
            // 
            // txtBxVolume
            // 
            this.txtBxVolume.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxVolume.Location = new System.Drawing.Point(250, 115);
            this.txtBxVolume.Name = "txtBxVolume";
            this.txtBxVolume.Size = new System.Drawing.Size(100, 27);
            this.txtBxVolume.TabIndex = 7;
            this.txtBxVolume.Text = "100";
            this.txtBxVolume.Enter += new System.EventHandler(this.numericTextBox_Enter);
            this.txtBxVolume.Leave += new System.EventHandler(this.numericTextBox_Leave);
            // 
            // cmbBxVolumeUnit
            // 
            this.cmbBxVolumeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxVolumeUnit.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxVolumeUnit.FormattingEnabled = true;
            this.cmbBxVolumeUnit.Items.AddRange(new object[] {
            "mL",
            "L",
            "m³"});
            this.cmbBxVolumeUnit.Location = new System.Drawing.Point(360, 115);
            this.cmbBxVolumeUnit.Name = "cmbBxVolumeUnit";
            this.cmbBxVolumeUnit.Size = new System.Drawing.Size(70, 28);
            this.cmbBxVolumeUnit.TabIndex = 8;
            // 
            // chkBxVolumeInfinite
            // 
            this.chkBxVolumeInfinite.AutoSize = true;
            this.chkBxVolumeInfinite.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxVolumeInfinite.Location = new System.Drawing.Point(450, 118);
            this.chkBxVolumeInfinite.Name = "chkBxVolumeInfinite";
            this.chkBxVolumeInfinite.Size = new System.Drawing.Size(150, 21);
            this.chkBxVolumeInfinite.TabIndex = 9;
            this.chkBxVolumeInfinite.Text = "infinite volume";
            this.chkBxVolumeInfinite.UseVisualStyleBackColor = true;
            // 
            // labelPressure
            // 
            this.labelPressure.AutoSize = true;
            this.labelPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPressure.Location = new System.Drawing.Point(12, 153);
            this.labelPressure.Name = "labelPressure";
            this.labelPressure.Size = new System.Drawing.Size(200, 20);
            this.labelPressure.TabIndex = 10;
            this.labelPressure.Text = "Total pressure (atm):";
            // 
            // txtBxPressure
            // 
            this.txtBxPressure.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxPressure.Location = new System.Drawing.Point(250, 150);
            this.txtBxPressure.Name = "txtBxPressure";
            this.txtBxPressure.Size = new System.Drawing.Size(100, 27);
            this.txtBxPressure.TabIndex = 11;
            this.txtBxPressure.Text = "1";
            this.txtBxPressure.Enter += new System.EventHandler(this.numericTextBox_Enter);
            this.txtBxPressure.Leave += new System.EventHandler(this.numericTextBox_Leave);
            // 
            // chkBxPressureFixed
            // 
            this.chkBxPressureFixed.AutoSize = true;
            this.chkBxPressureFixed.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxPressureFixed.Location = new System.Drawing.Point(360, 153);
            this.chkBxPressureFixed.Name = "chkBxPressureFixed";
            this.chkBxPressureFixed.Size = new System.Drawing.Size(150, 21);
            this.chkBxPressureFixed.TabIndex = 12;
            this.chkBxPressureFixed.Text = "pressure is fixed";
            this.chkBxPressureFixed.UseVisualStyleBackColor = true;
            // 
            // labelRelativeHumidity
            // 
            this.labelRelativeHumidity.AutoSize = true;
            this.labelRelativeHumidity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRelativeHumidity.Location = new System.Drawing.Point(12, 188);
            this.labelRelativeHumidity.Name = "labelRelativeHumidity";
            this.labelRelativeHumidity.Size = new System.Drawing.Size(230, 20);
            this.labelRelativeHumidity.TabIndex = 13;
            this.labelRelativeHumidity.Text = "Relative humidity (rh %):";
            // 
            // txtBxRelativeHumidity
            // 
            this.txtBxRelativeHumidity.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxRelativeHumidity.Location = new System.Drawing.Point(250, 185);
            this.txtBxRelativeHumidity.Name = "txtBxRelativeHumidity";
            this.txtBxRelativeHumidity.Size = new System.Drawing.Size(100, 27);
            this.txtBxRelativeHumidity.TabIndex = 14;
            this.txtBxRelativeHumidity.Text = "0";
            this.txtBxRelativeHumidity.Enter += new System.EventHandler(this.numericTextBox_Enter);
            this.txtBxRelativeHumidity.Leave += new System.EventHandler(this.numericTextBox_Leave);
            // 
            // chkBxCurvature
            // 
            this.chkBxCurvature.AutoSize = true;
            this.chkBxCurvature.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxCurvature.Location = new System.Drawing.Point(12, 225);
            this.chkBxCurvature.Name = "chkBxCurvature";
            this.chkBxCurvature.Size = new System.Drawing.Size(500, 24);
            this.chkBxCurvature.TabIndex = 15;
            this.chkBxCurvature.Text = "Curved gas-liquid boundary: multiply KH by β";
            this.chkBxCurvature.UseVisualStyleBackColor = true;
            // 
            // btnCurvature
            // 
            this.btnCurvature.AutoSize = true;
            this.btnCurvature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnCurvature.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnCurvature.FlatAppearance.BorderSize = 2;
            this.btnCurvature.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCurvature.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnCurvature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCurvature.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCurvature.Location = new System.Drawing.Point(12, 258);
            this.btnCurvature.Name = "btnCurvature";
            this.btnCurvature.Size = new System.Drawing.Size(250, 40);
            this.btnCurvature.TabIndex = 16;
            this.btnCurvature.Text = "Curvature Parameters ...";
            this.btnCurvature.UseVisualStyleBackColor = false;
            this.btnCurvature.Click += new System.EventHandler(this.btnCurvature_Click);
            // 
            // lblCurvature
            // 
            this.lblCurvature.AutoSize = true;
            this.lblCurvature.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurvature.Location = new System.Drawing.Point(280, 258);
            this.lblCurvature.Name = "lblCurvature";
            this.lblCurvature.Size = new System.Drawing.Size(340, 40);
            this.lblCurvature.TabIndex = 17;
            this.lblCurvature.Text = "r = ";
            // 
            // lblGasName
            // 
            this.lblGasName.AutoSize = true;
            this.lblGasName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGasName.Location = new System.Drawing.Point(12, 315);
            this.lblGasName.Name = "lblGasName";
            this.lblGasName.Size = new System.Drawing.Size(360, 20);
            this.lblGasName.TabIndex = 18;
            this.lblGasName.Text = "Gas: click on a gas in the list on the left";
            // 
            // labelGasPercent
            // 
            this.labelGasPercent.AutoSize = true;
            this.labelGasPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGasPercent.Location = new System.Drawing.Point(12, 353);
            this.labelGasPercent.Name = "labelGasPercent";
            this.labelGasPercent.Size = new System.Drawing.Size(200, 20);
            this.labelGasPercent.TabIndex = 19;
            this.labelGasPercent.Text = "Percent (%):";
            // 
            // txtBxGasPercent
            // 
            this.txtBxGasPercent.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxGasPercent.Location = new System.Drawing.Point(250, 350);
            this.txtBxGasPercent.Name = "txtBxGasPercent";
            this.txtBxGasPercent.Size = new System.Drawing.Size(100, 27);
            this.txtBxGasPercent.TabIndex = 20;
            this.txtBxGasPercent.Text = "0";
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnAdd.FlatAppearance.BorderSize = 2;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(12, 390);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(150, 40);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "Add / Update";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AutoSize = true;
            this.btnRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnRemove.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnRemove.FlatAppearance.BorderSize = 2;
            this.btnRemove.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnRemove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Location = new System.Drawing.Point(180, 390);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(150, 40);
            this.btnRemove.TabIndex = 22;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // dataGridGasesPresent
            // 
            this.dataGridGasesPresent.AllowUserToAddRows = false;
            this.dataGridGasesPresent.AllowUserToDeleteRows = false;
            this.dataGridGasesPresent.BackgroundColor = System.Drawing.Color.White;
            this.dataGridGasesPresent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridGasesPresent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnGas,
            this.ColumnPercent});
            this.dataGridGasesPresent.Location = new System.Drawing.Point(12, 445);
            this.dataGridGasesPresent.MultiSelect = false;
            this.dataGridGasesPresent.Name = "dataGridGasesPresent";
            this.dataGridGasesPresent.ReadOnly = true;
            this.dataGridGasesPresent.RowHeadersVisible = false;
            this.dataGridGasesPresent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridGasesPresent.Size = new System.Drawing.Size(612, 140);
            this.dataGridGasesPresent.TabIndex = 23;
            this.dataGridGasesPresent.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridGasesPresent_CellEnter);
            // 
            // ColumnGas
            // 
            this.ColumnGas.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnGas.HeaderText = "Gases Present";
            this.ColumnGas.Name = "ColumnGas";
            this.ColumnGas.ReadOnly = true;
            this.ColumnGas.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnPercent
            // 
            this.ColumnPercent.HeaderText = "percent";
            this.ColumnPercent.Name = "ColumnPercent";
            this.ColumnPercent.ReadOnly = true;
            this.ColumnPercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // GasPhases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelGases_L);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GasPhases";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gases Present, Headspace and Curvature";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GasPhases_FormClosing);
            this.Load += new System.EventHandler(this.GasPhases_Load);
            this.panelGases_L.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridGasesPresent)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label labelGasesInDatabase;
        private System.Windows.Forms.ListBox lstBxGasesInDatabase;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkBxGasesCanExist;
        private System.Windows.Forms.Label labelVolume;
        private System.Windows.Forms.TextBox txtBxVolume;
        private System.Windows.Forms.ComboBox cmbBxVolumeUnit;
        private System.Windows.Forms.CheckBox chkBxVolumeInfinite;
        private System.Windows.Forms.Label labelPressure;
        private System.Windows.Forms.TextBox txtBxPressure;
        private System.Windows.Forms.CheckBox chkBxPressureFixed;
        private System.Windows.Forms.Label labelRelativeHumidity;
        private System.Windows.Forms.TextBox txtBxRelativeHumidity;
        private System.Windows.Forms.CheckBox chkBxCurvature;
        private System.Windows.Forms.Button btnCurvature;
        private System.Windows.Forms.Label lblCurvature;
        private System.Windows.Forms.Label lblGasName;
        private System.Windows.Forms.Label labelGasPercent;
        private System.Windows.Forms.TextBox txtBxGasPercent;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.DataGridView dataGridGasesPresent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGas;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPercent;
        private System.Windows.Forms.Panel panelGases_L;
        private System.Windows.Forms.Panel panel1;
    }
}
