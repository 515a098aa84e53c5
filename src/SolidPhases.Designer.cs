namespace SyroZo
{
    partial class SolidPhases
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolidPhases));
            this.panelSolids_L = new System.Windows.Forms.Panel();
            this.lstBxSolidsInDatabase = new System.Windows.Forms.ListBox();
            this.labelSolidsInDatabase = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblSolidName = new System.Windows.Forms.Label();
            this.labelSolidAmount = new System.Windows.Forms.Label();
            this.txtBxSolidAmount = new System.Windows.Forms.TextBox();
            this.chkBxSolidInfinite = new System.Windows.Forms.CheckBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.dataGridSolidsPresent = new System.Windows.Forms.DataGridView();
            this.ColumnSolid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGrams = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnInfinite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkBxAllowPpt = new System.Windows.Forms.CheckBox();
            this.grpBxPptOptions = new System.Windows.Forms.GroupBox();
            this.rdBtnPptAll = new System.Windows.Forms.RadioButton();
            this.rdBtnPptOnlyListed = new System.Windows.Forms.RadioButton();
            this.rdBtnPptAllExceptListed = new System.Windows.Forms.RadioButton();
            this.chkLstBxPptList = new System.Windows.Forms.CheckedListBox();
            this.panelSolids_L.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSolidsPresent)).BeginInit();
            this.grpBxPptOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSolids_L
            // 
            this.panelSolids_L.Controls.Add(this.lstBxSolidsInDatabase);
            this.panelSolids_L.Controls.Add(this.labelSolidsInDatabase);
            this.panelSolids_L.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSolids_L.Location = new System.Drawing.Point(0, 0);
            this.panelSolids_L.Name = "panelSolids_L";
            this.panelSolids_L.Size = new System.Drawing.Size(220, 600);
            this.panelSolids_L.TabIndex = 1;
            // 
            // lstBxSolidsInDatabase
            // 
            this.lstBxSolidsInDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstBxSolidsInDatabase.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstBxSolidsInDatabase.FormattingEnabled = true;
            this.lstBxSolidsInDatabase.IntegralHeight = false;
            this.lstBxSolidsInDatabase.Location = new System.Drawing.Point(0, 30);
            this.lstBxSolidsInDatabase.Name = "lstBxSolidsInDatabase";
            this.lstBxSolidsInDatabase.Size = new System.Drawing.Size(220, 570);
            this.lstBxSolidsInDatabase.TabIndex = 2;
            this.lstBxSolidsInDatabase.SelectedIndexChanged += new System.EventHandler(this.lstBxSolidsInDatabase_SelectedIndexChanged);
            // 
            // labelSolidsInDatabase
            // 
            this.labelSolidsInDatabase.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSolidsInDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSolidsInDatabase.Location = new System.Drawing.Point(0, 0);
            this.labelSolidsInDatabase.Name = "labelSolidsInDatabase";
            this.labelSolidsInDatabase.Size = new System.Drawing.Size(220, 30);
            this.labelSolidsInDatabase.TabIndex = 1;
            this.labelSolidsInDatabase.Text = "Solids in Database";
            this.labelSolidsInDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.btnDone);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.lblSolidName);
            this.panel1.Controls.Add(this.labelSolidAmount);
            this.panel1.Controls.Add(this.txtBxSolidAmount);
            this.panel1.Controls.Add(this.chkBxSolidInfinite);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Controls.Add(this.dataGridSolidsPresent);
            this.panel1.Controls.Add(this.chkBxAllowPpt);
            this.panel1.Controls.Add(this.grpBxPptOptions);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(220, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(680, 600);
            this.panel1.TabIndex = 2;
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
            this.btnDone.TabIndex = 20;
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
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "(X) CANCEL:\r\nignore edits made + exit";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblSolidName
            // 
            this.lblSolidName.AutoSize = true;
            this.lblSolidName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSolidName.Location = new System.Drawing.Point(12, 118);
            this.lblSolidName.Name = "lblSolidName";
            this.lblSolidName.Size = new System.Drawing.Size(360, 20);
            this.lblSolidName.TabIndex = 3;
            this.lblSolidName.Text = "Solid: click on a solid in the list on the left";
            // 
            // labelSolidAmount
            // 
            this.labelSolidAmount.AutoSize = true;
            this.labelSolidAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSolidAmount.Location = new System.Drawing.Point(12, 156);
            this.labelSolidAmount.Name = "labelSolidAmount";
            this.labelSolidAmount.Size = new System.Drawing.Size(150, 20);
            this.labelSolidAmount.TabIndex = 4;
            this.labelSolidAmount.Text = "Amount (mmol/L):";
            // 
            // txtBxSolidAmount
            // 
            this.txtBxSolidAmount.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxSolidAmount.Location = new System.Drawing.Point(180, 153);
            this.txtBxSolidAmount.Name = "txtBxSolidAmount";
            this.txtBxSolidAmount.Size = new System.Drawing.Size(100, 27);
            this.txtBxSolidAmount.TabIndex = 5;
            this.txtBxSolidAmount.Text = "0";
            // 
            // chkBxSolidInfinite
            // 
            this.chkBxSolidInfinite.AutoSize = true;
            this.chkBxSolidInfinite.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxSolidInfinite.Location = new System.Drawing.Point(300, 156);
            this.chkBxSolidInfinite.Name = "chkBxSolidInfinite";
            this.chkBxSolidInfinite.Size = new System.Drawing.Size(220, 21);
            this.chkBxSolidInfinite.TabIndex = 6;
            this.chkBxSolidInfinite.Text = "infinite amount present";
            this.chkBxSolidInfinite.UseVisualStyleBackColor = true;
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
            this.btnAdd.Location = new System.Drawing.Point(12, 193);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(150, 40);
            this.btnAdd.TabIndex = 7;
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
            this.btnRemove.Location = new System.Drawing.Point(180, 193);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(150, 40);
            this.btnRemove.TabIndex = 8;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // dataGridSolidsPresent
            // 
            this.dataGridSolidsPresent.AllowUserToAddRows = false;
            this.dataGridSolidsPresent.AllowUserToDeleteRows = false;
            this.dataGridSolidsPresent.BackgroundColor = System.Drawing.Color.White;
            this.dataGridSolidsPresent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridSolidsPresent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSolid,
            this.ColumnAmount,
            this.ColumnGrams,
            this.ColumnInfinite});
            this.dataGridSolidsPresent.Location = new System.Drawing.Point(12, 245);
            this.dataGridSolidsPresent.MultiSelect = false;
            this.dataGridSolidsPresent.Name = "dataGridSolidsPresent";
            this.dataGridSolidsPresent.ReadOnly = true;
            this.dataGridSolidsPresent.RowHeadersVisible = false;
            this.dataGridSolidsPresent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridSolidsPresent.Size = new System.Drawing.Size(612, 145);
            this.dataGridSolidsPresent.TabIndex = 9;
            this.dataGridSolidsPresent.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridSolidsPresent_CellEnter);
            // 
            // ColumnSolid
            // 
            this.ColumnSolid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnSolid.HeaderText = "Solids Present";
            this.ColumnSolid.Name = "ColumnSolid";
            this.ColumnSolid.ReadOnly = true;
            this.ColumnSolid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnAmount
            // 
            this.ColumnAmount.HeaderText = "mmol/L";
            this.ColumnAmount.Name = "ColumnAmount";
            this.ColumnAmount.ReadOnly = true;
            this.ColumnAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnGrams
            // 
            this.ColumnGrams.HeaderText = "g/L";
            this.ColumnGrams.Name = "ColumnGrams";
            this.ColumnGrams.ReadOnly = true;
            this.ColumnGrams.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnInfinite
            // 
            this.ColumnInfinite.HeaderText = "infinite";
            this.ColumnInfinite.Name = "ColumnInfinite";
            this.ColumnInfinite.ReadOnly = true;
            this.ColumnInfinite.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // chkBxAllowPpt
            // 
            this.chkBxAllowPpt.AutoSize = true;
            this.chkBxAllowPpt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxAllowPpt.Location = new System.Drawing.Point(12, 80);
            this.chkBxAllowPpt.Name = "chkBxAllowPpt";
            this.chkBxAllowPpt.Size = new System.Drawing.Size(300, 24);
            this.chkBxAllowPpt.TabIndex = 10;
            this.chkBxAllowPpt.Text = "Allow solids: present and precipitating";
            this.chkBxAllowPpt.UseVisualStyleBackColor = true;
            this.chkBxAllowPpt.CheckedChanged += new System.EventHandler(this.chkBxAllowPpt_CheckedChanged);
            // 
            // grpBxPptOptions
            // 
            this.grpBxPptOptions.Controls.Add(this.rdBtnPptAll);
            this.grpBxPptOptions.Controls.Add(this.rdBtnPptOnlyListed);
            this.grpBxPptOptions.Controls.Add(this.rdBtnPptAllExceptListed);
            this.grpBxPptOptions.Controls.Add(this.chkLstBxPptList);
            this.grpBxPptOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBxPptOptions.Location = new System.Drawing.Point(12, 405);
            this.grpBxPptOptions.Name = "grpBxPptOptions";
            this.grpBxPptOptions.Size = new System.Drawing.Size(612, 170);
            this.grpBxPptOptions.TabIndex = 11;
            this.grpBxPptOptions.TabStop = false;
            this.grpBxPptOptions.Text = "Solids allowed to precipitate";
            // 
            // rdBtnPptAll
            // 
            this.rdBtnPptAll.AutoSize = true;
            this.rdBtnPptAll.Location = new System.Drawing.Point(12, 30);
            this.rdBtnPptAll.Name = "rdBtnPptAll";
            this.rdBtnPptAll.Size = new System.Drawing.Size(250, 21);
            this.rdBtnPptAll.TabIndex = 12;
            this.rdBtnPptAll.Text = "all solids";
            this.rdBtnPptAll.UseVisualStyleBackColor = true;
            // 
            // rdBtnPptOnlyListed
            // 
            this.rdBtnPptOnlyListed.AutoSize = true;
            this.rdBtnPptOnlyListed.Location = new System.Drawing.Point(12, 60);
            this.rdBtnPptOnlyListed.Name = "rdBtnPptOnlyListed";
            this.rdBtnPptOnlyListed.Size = new System.Drawing.Size(250, 21);
            this.rdBtnPptOnlyListed.TabIndex = 13;
            this.rdBtnPptOnlyListed.Text = "only the solids checked";
            this.rdBtnPptOnlyListed.UseVisualStyleBackColor = true;
            // 
            // rdBtnPptAllExceptListed
            // 
            this.rdBtnPptAllExceptListed.AutoSize = true;
            this.rdBtnPptAllExceptListed.Location = new System.Drawing.Point(12, 90);
            this.rdBtnPptAllExceptListed.Name = "rdBtnPptAllExceptListed";
            this.rdBtnPptAllExceptListed.Size = new System.Drawing.Size(250, 21);
            this.rdBtnPptAllExceptListed.TabIndex = 14;
            this.rdBtnPptAllExceptListed.Text = "all solids except those checked";
            this.rdBtnPptAllExceptListed.UseVisualStyleBackColor = true;
            // 
            // chkLstBxPptList
            // 
            this.chkLstBxPptList.CheckOnClick = true;
            this.chkLstBxPptList.FormattingEnabled = true;
            this.chkLstBxPptList.IntegralHeight = false;
            this.chkLstBxPptList.Location = new System.Drawing.Point(330, 25);
            this.chkLstBxPptList.Name = "chkLstBxPptList";
            this.chkLstBxPptList.Size = new System.Drawing.Size(265, 130);
            this.chkLstBxPptList.TabIndex = 15;
            // 
            // SolidPhases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelSolids_L);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SolidPhases";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Solids Present and Precipitation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SolidPhases_FormClosing);
            this.Load += new System.EventHandler(this.SolidPhases_Load);
            this.panelSolids_L.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSolidsPresent)).EndInit();
            this.grpBxPptOptions.ResumeLayout(false);
            this.grpBxPptOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelSolids_L;
        private System.Windows.Forms.ListBox lstBxSolidsInDatabase;
        private System.Windows.Forms.Label labelSolidsInDatabase;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblSolidName;
        private System.Windows.Forms.Label labelSolidAmount;
        private System.Windows.Forms.TextBox txtBxSolidAmount;
        private System.Windows.Forms.CheckBox chkBxSolidInfinite;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.DataGridView dataGridSolidsPresent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSolid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGrams;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnInfinite;
        private System.Windows.Forms.CheckBox chkBxAllowPpt;
        private System.Windows.Forms.GroupBox grpBxPptOptions;
        private System.Windows.Forms.RadioButton rdBtnPptAll;
        private System.Windows.Forms.RadioButton rdBtnPptOnlyListed;
        private System.Windows.Forms.RadioButton rdBtnPptAllExceptListed;
        private System.Windows.Forms.CheckedListBox chkLstBxPptList;
    }
}
