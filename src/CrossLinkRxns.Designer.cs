namespace SyroZo
{
    partial class CrossLinkRxns
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblCrossLink = new System.Windows.Forms.Label();
            this.dataGridCrossLink = new System.Windows.Forms.DataGridView();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReaction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colpK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGmax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colpKLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGmaxLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCrossLink)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDone
            // 
            this.btnDone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnDone.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDone.FlatAppearance.BorderSize = 2;
            this.btnDone.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnDone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnDone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Location = new System.Drawing.Point(12, 12);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(180, 45);
            this.btnDone.TabIndex = 0;
            this.btnDone.Text = "DONE:\r\nuse links made + exit";
            this.btnDone.UseVisualStyleBackColor = false;
            this.btnDone.Click += new System.EventHandler(this.BtnDone_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.FlatAppearance.BorderSize = 2;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(528, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(180, 45);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "(X) CANCEL:\r\nignore edits made + exit";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // lblCrossLink
            // 
            this.lblCrossLink.AutoSize = true;
            this.lblCrossLink.Location = new System.Drawing.Point(12, 68);
            this.lblCrossLink.Name = "lblCrossLink";
            this.lblCrossLink.Size = new System.Drawing.Size(600, 26);
            this.lblCrossLink.TabIndex = 2;
            this.lblCrossLink.Text = "Give reactions the same label (e.g. 1) in \"pK link\" to keep their pK values equal, " +
    "or in \"Γmax link\" to keep the Γmax of their\r\nsurfaces equal. A label used for only one reaction (or one surface) makes no link.";
            // 
            // dataGridCrossLink
            // 
            this.dataGridCrossLink.AllowUserToAddRows = false;
            this.dataGridCrossLink.AllowUserToDeleteRows = false;
            this.dataGridCrossLink.BackgroundColor = System.Drawing.Color.White;
            this.dataGridCrossLink.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridCrossLink.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumber,
            this.colReaction,
            this.colpK,
            this.colGmax,
            this.colpKLink,
            this.colGmaxLink});
            this.dataGridCrossLink.Location = new System.Drawing.Point(12, 104);
            this.dataGridCrossLink.Name = "dataGridCrossLink";
            this.dataGridCrossLink.RowHeadersVisible = false;
            this.dataGridCrossLink.Size = new System.Drawing.Size(696, 220);
            this.dataGridCrossLink.TabIndex = 3;
            // 
            // colNumber
            // 
            this.colNumber.HeaderText = "#";
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            this.colNumber.Width = 30;
            // 
            // colReaction
            // 
            this.colReaction.HeaderText = "Surface Reaction";
            this.colReaction.Name = "colReaction";
            this.colReaction.ReadOnly = true;
            this.colReaction.Width = 330;
            // 
            // colpK
            // 
            this.colpK.HeaderText = "pK";
            this.colpK.Name = "colpK";
            this.colpK.ReadOnly = true;
            this.colpK.Width = 70;
            // 
            // colGmax
            // 
            this.colGmax.HeaderText = "Γmax";
            this.colGmax.Name = "colGmax";
            this.colGmax.ReadOnly = true;
            this.colGmax.Width = 70;
            // 
            // colpKLink
            // 
            this.colpKLink.HeaderText = "pK link";
            this.colpKLink.Name = "colpKLink";
            this.colpKLink.Width = 90;
            // 
            // colGmaxLink
            // 
            this.colGmaxLink.HeaderText = "Γmax link";
            this.colGmaxLink.Name = "colGmaxLink";
            this.colGmaxLink.Width = 90;
            // 
            // CrossLinkRxns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(720, 336);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblCrossLink);
            this.Controls.Add(this.dataGridCrossLink);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CrossLinkRxns";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Cross-Link Reactions";
            this.Load += new System.EventHandler(this.CrossLinkRxns_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCrossLink)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblCrossLink;
        private System.Windows.Forms.DataGridView dataGridCrossLink;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReaction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colpK;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGmax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colpKLink;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGmaxLink;
    }
}
