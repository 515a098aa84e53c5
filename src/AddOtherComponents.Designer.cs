namespace SyroZo
{
    partial class AddOtherComponents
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddOtherComponents));
            this.dataGridItemsSelected = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelOtherAqComponents_L = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelFormulaWeight = new System.Windows.Forms.Label();
            this.labelChemicalFormula = new System.Windows.Forms.Label();
            this.labelProperName = new System.Windows.Forms.Label();
            this.labelCharge = new System.Windows.Forms.Label();
            this.labelDisplayName = new System.Windows.Forms.Label();
            this.txtBxFormulaWeight = new System.Windows.Forms.TextBox();
            this.txtBxChemicalFormula = new System.Windows.Forms.TextBox();
            this.txtBxProperName = new System.Windows.Forms.TextBox();
            this.txtBxCharge = new System.Windows.Forms.TextBox();
            this.txtBxDisplayName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridItemsSelected)).BeginInit();
            this.panelOtherAqComponents_L.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridItemsSelected
            // 
            this.dataGridItemsSelected.BackgroundColor = System.Drawing.Color.White;
            this.dataGridItemsSelected.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridItemsSelected.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridItemsSelected.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridItemsSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridItemsSelected.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.dataGridItemsSelected.Location = new System.Drawing.Point(0, 0);
            this.dataGridItemsSelected.Name = "dataGridItemsSelected";
            this.dataGridItemsSelected.ReadOnly = true;
            this.dataGridItemsSelected.RowHeadersVisible = false;
            this.dataGridItemsSelected.Size = new System.Drawing.Size(200, 450);
            this.dataGridItemsSelected.TabIndex = 1;
            this.dataGridItemsSelected.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridItemsSelected_CellEnter);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "Items Added";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelOtherAqComponents_L
            // 
            this.panelOtherAqComponents_L.Controls.Add(this.dataGridItemsSelected);
            this.panelOtherAqComponents_L.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOtherAqComponents_L.Location = new System.Drawing.Point(0, 0);
            this.panelOtherAqComponents_L.Name = "panelOtherAqComponents_L";
            this.panelOtherAqComponents_L.Size = new System.Drawing.Size(200, 450);
            this.panelOtherAqComponents_L.TabIndex = 2;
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
            this.btnAdd.Location = new System.Drawing.Point(12, 159);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(94, 50);
            this.btnAdd.TabIndex = 15;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSize = true;
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDelete.FlatAppearance.BorderSize = 2;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(12, 229);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(94, 50);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 20, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(250, 50);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "(X) CANCEL:\r\nignore edits made + exit";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.btnDone.Margin = new System.Windows.Forms.Padding(2, 2, 20, 20);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(250, 50);
            this.btnDone.TabIndex = 16;
            this.btnDone.Text = "DONE:\r\nuse items added + exit";
            this.btnDone.UseVisualStyleBackColor = false;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.labelFormulaWeight);
            this.panel1.Controls.Add(this.labelChemicalFormula);
            this.panel1.Controls.Add(this.labelProperName);
            this.panel1.Controls.Add(this.labelCharge);
            this.panel1.Controls.Add(this.labelDisplayName);
            this.panel1.Controls.Add(this.txtBxFormulaWeight);
            this.panel1.Controls.Add(this.txtBxChemicalFormula);
            this.panel1.Controls.Add(this.txtBxProperName);
            this.panel1.Controls.Add(this.txtBxCharge);
            this.panel1.Controls.Add(this.txtBxDisplayName);
            this.panel1.Controls.Add(this.btnDone);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(200, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(653, 450);
            this.panel1.TabIndex = 16;
            // 
            // labelFormulaWeight
            // 
            this.labelFormulaWeight.AutoSize = true;
            this.labelFormulaWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFormulaWeight.ForeColor = System.Drawing.Color.Black;
            this.labelFormulaWeight.Location = new System.Drawing.Point(102, 348);
            this.labelFormulaWeight.Name = "labelFormulaWeight";
            this.labelFormulaWeight.Size = new System.Drawing.Size(200, 20);
            this.labelFormulaWeight.TabIndex = 27;
            this.labelFormulaWeight.Text = "Formula Weight (g/mol):";
            this.labelFormulaWeight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelChemicalFormula
            // 
            this.labelChemicalFormula.AutoSize = true;
            this.labelChemicalFormula.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChemicalFormula.ForeColor = System.Drawing.Color.Black;
            this.labelChemicalFormula.Location = new System.Drawing.Point(145, 294);
            this.labelChemicalFormula.Name = "labelChemicalFormula";
            this.labelChemicalFormula.Size = new System.Drawing.Size(157, 20);
            this.labelChemicalFormula.TabIndex = 26;
            this.labelChemicalFormula.Text = "Chemical Formula:";
            this.labelChemicalFormula.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelProperName
            // 
            this.labelProperName.AutoSize = true;
            this.labelProperName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProperName.ForeColor = System.Drawing.Color.Black;
            this.labelProperName.Location = new System.Drawing.Point(184, 240);
            this.labelProperName.Name = "labelProperName";
            this.labelProperName.Size = new System.Drawing.Size(118, 20);
            this.labelProperName.TabIndex = 25;
            this.labelProperName.Text = "Proper Name:";
            this.labelProperName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelCharge
            // 
            this.labelCharge.AutoSize = true;
            this.labelCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCharge.ForeColor = System.Drawing.Color.Black;
            this.labelCharge.Location = new System.Drawing.Point(218, 186);
            this.labelCharge.Name = "labelCharge";
            this.labelCharge.Size = new System.Drawing.Size(84, 20);
            this.labelCharge.TabIndex = 24;
            this.labelCharge.Text = "* Charge:";
            this.labelCharge.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDisplayName
            // 
            this.labelDisplayName.AutoSize = true;
            this.labelDisplayName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDisplayName.ForeColor = System.Drawing.Color.Black;
            this.labelDisplayName.Location = new System.Drawing.Point(167, 132);
            this.labelDisplayName.Name = "labelDisplayName";
            this.labelDisplayName.Size = new System.Drawing.Size(135, 20);
            this.labelDisplayName.TabIndex = 23;
            this.labelDisplayName.Text = "* Display Name:";
            this.labelDisplayName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtBxFormulaWeight
            // 
            this.txtBxFormulaWeight.AllowDrop = true;
            this.txtBxFormulaWeight.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxFormulaWeight.Location = new System.Drawing.Point(320, 346);
            this.txtBxFormulaWeight.Name = "txtBxFormulaWeight";
            this.txtBxFormulaWeight.Size = new System.Drawing.Size(100, 27);
            this.txtBxFormulaWeight.TabIndex = 22;
            this.txtBxFormulaWeight.WordWrap = false;
            this.txtBxFormulaWeight.Enter += new System.EventHandler(this.txtBxFormulaWeight_Enter);
            this.txtBxFormulaWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_item);
            this.txtBxFormulaWeight.Leave += new System.EventHandler(this.txtBxFormulaWeight_Leave);
            // 
            // txtBxChemicalFormula
            // 
            this.txtBxChemicalFormula.AllowDrop = true;
            this.txtBxChemicalFormula.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxChemicalFormula.Location = new System.Drawing.Point(320, 292);
            this.txtBxChemicalFormula.Name = "txtBxChemicalFormula";
            this.txtBxChemicalFormula.Size = new System.Drawing.Size(250, 27);
            this.txtBxChemicalFormula.TabIndex = 21;
            this.txtBxChemicalFormula.WordWrap = false;
            this.txtBxChemicalFormula.Enter += new System.EventHandler(this.txtBxChemicalFormula_Enter);
            this.txtBxChemicalFormula.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_item);
            this.txtBxChemicalFormula.Leave += new System.EventHandler(this.txtBxChemicalFormula_Leave);
            // 
            // txtBxProperName
            // 
            this.txtBxProperName.AllowDrop = true;
            this.txtBxProperName.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxProperName.Location = new System.Drawing.Point(320, 238);
            this.txtBxProperName.Name = "txtBxProperName";
            this.txtBxProperName.Size = new System.Drawing.Size(250, 27);
            this.txtBxProperName.TabIndex = 20;
            this.txtBxProperName.WordWrap = false;
            this.txtBxProperName.Enter += new System.EventHandler(this.txtBxProperName_Enter);
            this.txtBxProperName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_item);
            this.txtBxProperName.Leave += new System.EventHandler(this.txtBxProperName_Leave);
            // 
            // txtBxCharge
            // 
            this.txtBxCharge.AllowDrop = true;
            this.txtBxCharge.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxCharge.Location = new System.Drawing.Point(320, 184);
            this.txtBxCharge.Name = "txtBxCharge";
            this.txtBxCharge.Size = new System.Drawing.Size(60, 27);
            this.txtBxCharge.TabIndex = 19;
            this.txtBxCharge.WordWrap = false;
            this.txtBxCharge.Enter += new System.EventHandler(this.txtBxCharge_Enter);
            this.txtBxCharge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_item);
            this.txtBxCharge.Leave += new System.EventHandler(this.txtBxCharge_Leave);
            // 
            // txtBxDisplayName
            // 
            this.txtBxDisplayName.AllowDrop = true;
            this.txtBxDisplayName.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxDisplayName.Location = new System.Drawing.Point(320, 130);
            this.txtBxDisplayName.Name = "txtBxDisplayName";
            this.txtBxDisplayName.Size = new System.Drawing.Size(250, 27);
            this.txtBxDisplayName.TabIndex = 18;
            this.txtBxDisplayName.WordWrap = false;
            this.txtBxDisplayName.Enter += new System.EventHandler(this.txtBxDisplayName_Enter);
            this.txtBxDisplayName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_item);
            this.txtBxDisplayName.Leave += new System.EventHandler(this.txtBxDisplayName_Leave);
            // 
            // AddOtherComponents
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(853, 450);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelOtherAqComponents_L);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddOtherComponents";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Other Aqueous Components";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddOtherComponents_FormClosing);
            this.Load += new System.EventHandler(this.AddOtherComponents_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridItemsSelected)).EndInit();
            this.panelOtherAqComponents_L.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dataGridItemsSelected;
        private System.Windows.Forms.Panel panelOtherAqComponents_L;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelFormulaWeight;
        private System.Windows.Forms.Label labelChemicalFormula;
        private System.Windows.Forms.Label labelProperName;
        private System.Windows.Forms.Label labelCharge;
        private System.Windows.Forms.Label labelDisplayName;
        private System.Windows.Forms.TextBox txtBxFormulaWeight;
        private System.Windows.Forms.TextBox txtBxChemicalFormula;
        private System.Windows.Forms.TextBox txtBxProperName;
        private System.Windows.Forms.TextBox txtBxCharge;
        private System.Windows.Forms.TextBox txtBxDisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    }
}
