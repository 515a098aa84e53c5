namespace SyroZo
{
    partial class ExportData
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
            this.btnExport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpBxExport = new System.Windows.Forms.GroupBox();
            this.chkBxFittedCurves = new System.Windows.Forms.CheckBox();
            this.chkBxFitErrors = new System.Windows.Forms.CheckBox();
            this.chkBxSpeciation = new System.Windows.Forms.CheckBox();
            this.chkBxDataAnalysis = new System.Windows.Forms.CheckBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtBxFileName = new System.Windows.Forms.TextBox();
            this.llbBrowse = new System.Windows.Forms.LinkLabel();
            this.grpBxExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnExport.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnExport.FlatAppearance.BorderSize = 2;
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(12, 12);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(180, 45);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "EXPORT:\r\nwrite file + exit";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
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
            this.btnCancel.Location = new System.Drawing.Point(258, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(180, 45);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "(X) CANCEL:\r\nexit without exporting";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // grpBxExport
            // 
            this.grpBxExport.Controls.Add(this.chkBxFittedCurves);
            this.grpBxExport.Controls.Add(this.chkBxFitErrors);
            this.grpBxExport.Controls.Add(this.chkBxSpeciation);
            this.grpBxExport.Controls.Add(this.chkBxDataAnalysis);
            this.grpBxExport.Location = new System.Drawing.Point(12, 70);
            this.grpBxExport.Name = "grpBxExport";
            this.grpBxExport.Size = new System.Drawing.Size(426, 120);
            this.grpBxExport.TabIndex = 2;
            this.grpBxExport.TabStop = false;
            this.grpBxExport.Text = "Export (tab-delimited text):";
            // 
            // chkBxFittedCurves
            // 
            this.chkBxFittedCurves.AutoSize = true;
            this.chkBxFittedCurves.Checked = true;
            this.chkBxFittedCurves.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxFittedCurves.Location = new System.Drawing.Point(15, 22);
            this.chkBxFittedCurves.Name = "chkBxFittedCurves";
            this.chkBxFittedCurves.Size = new System.Drawing.Size(200, 17);
            this.chkBxFittedCurves.TabIndex = 0;
            this.chkBxFittedCurves.Text = "fitted curves (as plotted)";
            this.chkBxFittedCurves.UseVisualStyleBackColor = true;
            // 
            // chkBxFitErrors
            // 
            this.chkBxFitErrors.AutoSize = true;
            this.chkBxFitErrors.Checked = true;
            this.chkBxFitErrors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxFitErrors.Location = new System.Drawing.Point(15, 45);
            this.chkBxFitErrors.Name = "chkBxFitErrors";
            this.chkBxFitErrors.Size = new System.Drawing.Size(200, 17);
            this.chkBxFitErrors.TabIndex = 1;
            this.chkBxFitErrors.Text = "fit errors";
            this.chkBxFitErrors.UseVisualStyleBackColor = true;
            // 
            // chkBxSpeciation
            // 
            this.chkBxSpeciation.AutoSize = true;
            this.chkBxSpeciation.Location = new System.Drawing.Point(15, 68);
            this.chkBxSpeciation.Name = "chkBxSpeciation";
            this.chkBxSpeciation.Size = new System.Drawing.Size(200, 17);
            this.chkBxSpeciation.TabIndex = 2;
            this.chkBxSpeciation.Text = "speciation grids";
            this.chkBxSpeciation.UseVisualStyleBackColor = true;
            // 
            // chkBxDataAnalysis
            // 
            this.chkBxDataAnalysis.AutoSize = true;
            this.chkBxDataAnalysis.Location = new System.Drawing.Point(15, 91);
            this.chkBxDataAnalysis.Name = "chkBxDataAnalysis";
            this.chkBxDataAnalysis.Size = new System.Drawing.Size(200, 17);
            this.chkBxDataAnalysis.TabIndex = 3;
            this.chkBxDataAnalysis.Text = "data analysis";
            this.chkBxDataAnalysis.UseVisualStyleBackColor = true;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(12, 203);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(60, 13);
            this.lblFileName.TabIndex = 3;
            this.lblFileName.Text = "Export to:";
            // 
            // txtBxFileName
            // 
            this.txtBxFileName.Location = new System.Drawing.Point(12, 222);
            this.txtBxFileName.Name = "txtBxFileName";
            this.txtBxFileName.Size = new System.Drawing.Size(426, 20);
            this.txtBxFileName.TabIndex = 4;
            // 
            // llbBrowse
            // 
            this.llbBrowse.AutoSize = true;
            this.llbBrowse.Location = new System.Drawing.Point(80, 203);
            this.llbBrowse.Name = "llbBrowse";
            this.llbBrowse.Size = new System.Drawing.Size(40, 13);
            this.llbBrowse.TabIndex = 5;
            this.llbBrowse.TabStop = true;
            this.llbBrowse.Text = "search";
            this.llbBrowse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlbBrowse_LinkClicked);
            // 
            // ExportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(450, 256);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpBxExport);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.txtBxFileName);
            this.Controls.Add(this.llbBrowse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Export Results";
            this.Load += new System.EventHandler(this.ExportData_Load);
            this.grpBxExport.ResumeLayout(false);
            this.grpBxExport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpBxExport;
        private System.Windows.Forms.CheckBox chkBxFittedCurves;
        private System.Windows.Forms.CheckBox chkBxFitErrors;
        private System.Windows.Forms.CheckBox chkBxSpeciation;
        private System.Windows.Forms.CheckBox chkBxDataAnalysis;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtBxFileName;
        private System.Windows.Forms.LinkLabel llbBrowse;
    }
}
