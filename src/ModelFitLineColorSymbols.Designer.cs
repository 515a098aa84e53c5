namespace SyroZo
{
    partial class ModelFitLineColorSymbols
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
            this.grpBxAdsorbed = new System.Windows.Forms.GroupBox();
            this.lblAdsorbedIon = new System.Windows.Forms.Label();
            this.cmbBxAdsorbedIon = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.cmbBxSymbol = new System.Windows.Forms.ComboBox();
            this.chkBxSolidFill = new System.Windows.Forms.CheckBox();
            this.lblSymbolSize = new System.Windows.Forms.Label();
            this.nudSymbolSize = new System.Windows.Forms.NumericUpDown();
            this.lblAdsorbedColor = new System.Windows.Forms.Label();
            this.cmbBxAdsorbedColor = new System.Windows.Forms.ComboBox();
            this.lblAdsorbedLineWidth = new System.Windows.Forms.Label();
            this.nudAdsorbedLineWidth = new System.Windows.Forms.NumericUpDown();
            this.lblAdsorbedLineDash = new System.Windows.Forms.Label();
            this.cmbBxAdsorbedLineDash = new System.Windows.Forms.ComboBox();
            this.grpBxSpecies = new System.Windows.Forms.GroupBox();
            this.lblSpecies = new System.Windows.Forms.Label();
            this.cmbBxSpecies = new System.Windows.Forms.ComboBox();
            this.lblSpeciesColor = new System.Windows.Forms.Label();
            this.cmbBxSpeciesColor = new System.Windows.Forms.ComboBox();
            this.lblSpeciesLineWidth = new System.Windows.Forms.Label();
            this.nudSpeciesLineWidth = new System.Windows.Forms.NumericUpDown();
            this.lblSpeciesLineDash = new System.Windows.Forms.Label();
            this.cmbBxSpeciesLineDash = new System.Windows.Forms.ComboBox();
            this.chkBxShowLegend = new System.Windows.Forms.CheckBox();
            this.chkBxShowLCerror = new System.Windows.Forms.CheckBox();
            this.chkBxShowIerror = new System.Windows.Forms.CheckBox();
            this.grpBxAdsorbed.SuspendLayout();
            this.grpBxSpecies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSymbolSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAdsorbedLineWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeciesLineWidth)).BeginInit();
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
            this.btnDone.Text = "DONE:\r\napply edits + exit";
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
            this.btnCancel.Location = new System.Drawing.Point(288, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(180, 45);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "(X) CANCEL:\r\nignore edits made + exit";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // grpBxAdsorbed
            // 
            this.grpBxAdsorbed.Controls.Add(this.lblAdsorbedIon);
            this.grpBxAdsorbed.Controls.Add(this.cmbBxAdsorbedIon);
            this.grpBxAdsorbed.Controls.Add(this.lblSymbol);
            this.grpBxAdsorbed.Controls.Add(this.cmbBxSymbol);
            this.grpBxAdsorbed.Controls.Add(this.chkBxSolidFill);
            this.grpBxAdsorbed.Controls.Add(this.lblSymbolSize);
            this.grpBxAdsorbed.Controls.Add(this.nudSymbolSize);
            this.grpBxAdsorbed.Controls.Add(this.lblAdsorbedColor);
            this.grpBxAdsorbed.Controls.Add(this.cmbBxAdsorbedColor);
            this.grpBxAdsorbed.Controls.Add(this.lblAdsorbedLineWidth);
            this.grpBxAdsorbed.Controls.Add(this.nudAdsorbedLineWidth);
            this.grpBxAdsorbed.Controls.Add(this.lblAdsorbedLineDash);
            this.grpBxAdsorbed.Controls.Add(this.cmbBxAdsorbedLineDash);
            this.grpBxAdsorbed.Location = new System.Drawing.Point(12, 70);
            this.grpBxAdsorbed.Name = "grpBxAdsorbed";
            this.grpBxAdsorbed.Size = new System.Drawing.Size(456, 115);
            this.grpBxAdsorbed.TabIndex = 2;
            this.grpBxAdsorbed.TabStop = false;
            this.grpBxAdsorbed.Text = "Adsorbed ions (data symbols and fitted curves):";
            // 
            // lblAdsorbedIon
            // 
            this.lblAdsorbedIon.AutoSize = true;
            this.lblAdsorbedIon.Location = new System.Drawing.Point(10, 23);
            this.lblAdsorbedIon.Name = "lblAdsorbedIon";
            this.lblAdsorbedIon.Size = new System.Drawing.Size(70, 13);
            this.lblAdsorbedIon.TabIndex = 0;
            this.lblAdsorbedIon.Text = "Adsorbed ion:";
            // 
            // cmbBxAdsorbedIon
            // 
            this.cmbBxAdsorbedIon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxAdsorbedIon.FormattingEnabled = true;
            this.cmbBxAdsorbedIon.Location = new System.Drawing.Point(95, 20);
            this.cmbBxAdsorbedIon.Name = "cmbBxAdsorbedIon";
            this.cmbBxAdsorbedIon.Size = new System.Drawing.Size(150, 21);
            this.cmbBxAdsorbedIon.TabIndex = 1;
            this.cmbBxAdsorbedIon.SelectedIndexChanged += new System.EventHandler(this.CmbBxAdsorbedIon_SelectedIndexChanged);
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(10, 53);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(45, 13);
            this.lblSymbol.TabIndex = 2;
            this.lblSymbol.Text = "Symbol:";
            // 
            // cmbBxSymbol
            // 
            this.cmbBxSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSymbol.FormattingEnabled = true;
            this.cmbBxSymbol.Location = new System.Drawing.Point(95, 50);
            this.cmbBxSymbol.Name = "cmbBxSymbol";
            this.cmbBxSymbol.Size = new System.Drawing.Size(110, 21);
            this.cmbBxSymbol.TabIndex = 3;
            // 
            // chkBxSolidFill
            // 
            this.chkBxSolidFill.AutoSize = true;
            this.chkBxSolidFill.Location = new System.Drawing.Point(220, 52);
            this.chkBxSolidFill.Name = "chkBxSolidFill";
            this.chkBxSolidFill.Size = new System.Drawing.Size(70, 17);
            this.chkBxSolidFill.TabIndex = 4;
            this.chkBxSolidFill.Text = "solid fill";
            this.chkBxSolidFill.UseVisualStyleBackColor = true;
            // 
            // lblSymbolSize
            // 
            this.lblSymbolSize.AutoSize = true;
            this.lblSymbolSize.Location = new System.Drawing.Point(320, 53);
            this.lblSymbolSize.Name = "lblSymbolSize";
            this.lblSymbolSize.Size = new System.Drawing.Size(30, 13);
            this.lblSymbolSize.TabIndex = 5;
            this.lblSymbolSize.Text = "Size:";
            // 
            // nudSymbolSize
            // 
            this.nudSymbolSize.Location = new System.Drawing.Point(390, 50);
            this.nudSymbolSize.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudSymbolSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSymbolSize.Name = "nudSymbolSize";
            this.nudSymbolSize.Size = new System.Drawing.Size(50, 20);
            this.nudSymbolSize.TabIndex = 6;
            this.nudSymbolSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblAdsorbedColor
            // 
            this.lblAdsorbedColor.AutoSize = true;
            this.lblAdsorbedColor.Location = new System.Drawing.Point(10, 83);
            this.lblAdsorbedColor.Name = "lblAdsorbedColor";
            this.lblAdsorbedColor.Size = new System.Drawing.Size(45, 13);
            this.lblAdsorbedColor.TabIndex = 7;
            this.lblAdsorbedColor.Text = "Colour:";
            // 
            // cmbBxAdsorbedColor
            // 
            this.cmbBxAdsorbedColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxAdsorbedColor.FormattingEnabled = true;
            this.cmbBxAdsorbedColor.Location = new System.Drawing.Point(95, 80);
            this.cmbBxAdsorbedColor.Name = "cmbBxAdsorbedColor";
            this.cmbBxAdsorbedColor.Size = new System.Drawing.Size(110, 21);
            this.cmbBxAdsorbedColor.TabIndex = 8;
            // 
            // lblAdsorbedLineWidth
            // 
            this.lblAdsorbedLineWidth.AutoSize = true;
            this.lblAdsorbedLineWidth.Location = new System.Drawing.Point(220, 83);
            this.lblAdsorbedLineWidth.Name = "lblAdsorbedLineWidth";
            this.lblAdsorbedLineWidth.Size = new System.Drawing.Size(60, 13);
            this.lblAdsorbedLineWidth.TabIndex = 9;
            this.lblAdsorbedLineWidth.Text = "Line width:";
            // 
            // nudAdsorbedLineWidth
            // 
            this.nudAdsorbedLineWidth.Location = new System.Drawing.Point(285, 80);
            this.nudAdsorbedLineWidth.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudAdsorbedLineWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAdsorbedLineWidth.Name = "nudAdsorbedLineWidth";
            this.nudAdsorbedLineWidth.Size = new System.Drawing.Size(50, 20);
            this.nudAdsorbedLineWidth.TabIndex = 10;
            this.nudAdsorbedLineWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblAdsorbedLineDash
            // 
            this.lblAdsorbedLineDash.AutoSize = true;
            this.lblAdsorbedLineDash.Location = new System.Drawing.Point(345, 83);
            this.lblAdsorbedLineDash.Name = "lblAdsorbedLineDash";
            this.lblAdsorbedLineDash.Size = new System.Drawing.Size(30, 13);
            this.lblAdsorbedLineDash.TabIndex = 11;
            this.lblAdsorbedLineDash.Text = "Style:";
            // 
            // cmbBxAdsorbedLineDash
            // 
            this.cmbBxAdsorbedLineDash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxAdsorbedLineDash.FormattingEnabled = true;
            this.cmbBxAdsorbedLineDash.Items.AddRange(new object[] {
            "Solid",
            "Dash",
            "Dot",
            "DashDot",
            "DashDotDot"});
            this.cmbBxAdsorbedLineDash.Location = new System.Drawing.Point(380, 80);
            this.cmbBxAdsorbedLineDash.Name = "cmbBxAdsorbedLineDash";
            this.cmbBxAdsorbedLineDash.Size = new System.Drawing.Size(66, 21);
            this.cmbBxAdsorbedLineDash.TabIndex = 12;
            // 
            // grpBxSpecies
            // 
            this.grpBxSpecies.Controls.Add(this.lblSpecies);
            this.grpBxSpecies.Controls.Add(this.cmbBxSpecies);
            this.grpBxSpecies.Controls.Add(this.lblSpeciesColor);
            this.grpBxSpecies.Controls.Add(this.cmbBxSpeciesColor);
            this.grpBxSpecies.Controls.Add(this.lblSpeciesLineWidth);
            this.grpBxSpecies.Controls.Add(this.nudSpeciesLineWidth);
            this.grpBxSpecies.Controls.Add(this.lblSpeciesLineDash);
            this.grpBxSpecies.Controls.Add(this.cmbBxSpeciesLineDash);
            this.grpBxSpecies.Location = new System.Drawing.Point(12, 195);
            this.grpBxSpecies.Name = "grpBxSpecies";
            this.grpBxSpecies.Size = new System.Drawing.Size(456, 85);
            this.grpBxSpecies.TabIndex = 3;
            this.grpBxSpecies.TabStop = false;
            this.grpBxSpecies.Text = "Species curves (result tabs):";
            // 
            // lblSpecies
            // 
            this.lblSpecies.AutoSize = true;
            this.lblSpecies.Location = new System.Drawing.Point(10, 23);
            this.lblSpecies.Name = "lblSpecies";
            this.lblSpecies.Size = new System.Drawing.Size(50, 13);
            this.lblSpecies.TabIndex = 0;
            this.lblSpecies.Text = "Species:";
            // 
            // cmbBxSpecies
            // 
            this.cmbBxSpecies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSpecies.FormattingEnabled = true;
            this.cmbBxSpecies.Location = new System.Drawing.Point(95, 20);
            this.cmbBxSpecies.Name = "cmbBxSpecies";
            this.cmbBxSpecies.Size = new System.Drawing.Size(150, 21);
            this.cmbBxSpecies.TabIndex = 1;
            this.cmbBxSpecies.SelectedIndexChanged += new System.EventHandler(this.CmbBxSpecies_SelectedIndexChanged);
            // 
            // lblSpeciesColor
            // 
            this.lblSpeciesColor.AutoSize = true;
            this.lblSpeciesColor.Location = new System.Drawing.Point(10, 53);
            this.lblSpeciesColor.Name = "lblSpeciesColor";
            this.lblSpeciesColor.Size = new System.Drawing.Size(45, 13);
            this.lblSpeciesColor.TabIndex = 2;
            this.lblSpeciesColor.Text = "Colour:";
            // 
            // cmbBxSpeciesColor
            // 
            this.cmbBxSpeciesColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSpeciesColor.FormattingEnabled = true;
            this.cmbBxSpeciesColor.Location = new System.Drawing.Point(95, 50);
            this.cmbBxSpeciesColor.Name = "cmbBxSpeciesColor";
            this.cmbBxSpeciesColor.Size = new System.Drawing.Size(110, 21);
            this.cmbBxSpeciesColor.TabIndex = 3;
            // 
            // lblSpeciesLineWidth
            // 
            this.lblSpeciesLineWidth.AutoSize = true;
            this.lblSpeciesLineWidth.Location = new System.Drawing.Point(220, 53);
            this.lblSpeciesLineWidth.Name = "lblSpeciesLineWidth";
            this.lblSpeciesLineWidth.Size = new System.Drawing.Size(60, 13);
            this.lblSpeciesLineWidth.TabIndex = 4;
            this.lblSpeciesLineWidth.Text = "Line width:";
            // 
            // nudSpeciesLineWidth
            // 
            this.nudSpeciesLineWidth.Location = new System.Drawing.Point(285, 50);
            this.nudSpeciesLineWidth.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudSpeciesLineWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSpeciesLineWidth.Name = "nudSpeciesLineWidth";
            this.nudSpeciesLineWidth.Size = new System.Drawing.Size(50, 20);
            this.nudSpeciesLineWidth.TabIndex = 5;
            this.nudSpeciesLineWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblSpeciesLineDash
            // 
            this.lblSpeciesLineDash.AutoSize = true;
            this.lblSpeciesLineDash.Location = new System.Drawing.Point(345, 53);
            this.lblSpeciesLineDash.Name = "lblSpeciesLineDash";
            this.lblSpeciesLineDash.Size = new System.Drawing.Size(30, 13);
            this.lblSpeciesLineDash.TabIndex = 6;
            this.lblSpeciesLineDash.Text = "Style:";
            // 
            // cmbBxSpeciesLineDash
            // 
            this.cmbBxSpeciesLineDash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSpeciesLineDash.FormattingEnabled = true;
            this.cmbBxSpeciesLineDash.Items.AddRange(new object[] {
            "Solid",
            "Dash",
            "Dot",
            "DashDot",
            "DashDotDot"});
            this.cmbBxSpeciesLineDash.Location = new System.Drawing.Point(380, 50);
            this.cmbBxSpeciesLineDash.Name = "cmbBxSpeciesLineDash";
            this.cmbBxSpeciesLineDash.Size = new System.Drawing.Size(66, 21);
            this.cmbBxSpeciesLineDash.TabIndex = 7;
            // 
            // chkBxShowLegend
            // 
            this.chkBxShowLegend.AutoSize = true;
            this.chkBxShowLegend.Location = new System.Drawing.Point(15, 292);
            this.chkBxShowLegend.Name = "chkBxShowLegend";
            this.chkBxShowLegend.Size = new System.Drawing.Size(100, 17);
            this.chkBxShowLegend.TabIndex = 4;
            this.chkBxShowLegend.Text = "show legends";
            this.chkBxShowLegend.UseVisualStyleBackColor = true;
            // 
            // chkBxShowLCerror
            // 
            this.chkBxShowLCerror.AutoSize = true;
            this.chkBxShowLCerror.Location = new System.Drawing.Point(15, 315);
            this.chkBxShowLCerror.Name = "chkBxShowLCerror";
            this.chkBxShowLCerror.Size = new System.Drawing.Size(300, 17);
            this.chkBxShowLCerror.TabIndex = 5;
            this.chkBxShowLCerror.Text = "mark points over the loop limit (LC error)";
            this.chkBxShowLCerror.UseVisualStyleBackColor = true;
            // 
            // chkBxShowIerror
            // 
            this.chkBxShowIerror.AutoSize = true;
            this.chkBxShowIerror.Location = new System.Drawing.Point(15, 338);
            this.chkBxShowIerror.Name = "chkBxShowIerror";
            this.chkBxShowIerror.Size = new System.Drawing.Size(300, 17);
            this.chkBxShowIerror.TabIndex = 6;
            this.chkBxShowIerror.Text = "mark points with ionic strength > 0.5 (I error)";
            this.chkBxShowIerror.UseVisualStyleBackColor = true;
            // 
            // ModelFitLineColorSymbols
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(480, 366);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpBxAdsorbed);
            this.Controls.Add(this.grpBxSpecies);
            this.Controls.Add(this.chkBxShowLegend);
            this.Controls.Add(this.chkBxShowLCerror);
            this.Controls.Add(this.chkBxShowIerror);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModelFitLineColorSymbols";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Edit Symbols, Line Colours and Styles";
            this.Load += new System.EventHandler(this.ModelFitLineColorSymbols_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudSymbolSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAdsorbedLineWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeciesLineWidth)).EndInit();
            this.grpBxAdsorbed.ResumeLayout(false);
            this.grpBxAdsorbed.PerformLayout();
            this.grpBxSpecies.ResumeLayout(false);
            this.grpBxSpecies.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpBxAdsorbed;
        private System.Windows.Forms.Label lblAdsorbedIon;
        private System.Windows.Forms.ComboBox cmbBxAdsorbedIon;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.ComboBox cmbBxSymbol;
        private System.Windows.Forms.CheckBox chkBxSolidFill;
        private System.Windows.Forms.Label lblSymbolSize;
        private System.Windows.Forms.NumericUpDown nudSymbolSize;
        private System.Windows.Forms.Label lblAdsorbedColor;
        private System.Windows.Forms.ComboBox cmbBxAdsorbedColor;
        private System.Windows.Forms.Label lblAdsorbedLineWidth;
        private System.Windows.Forms.NumericUpDown nudAdsorbedLineWidth;
        private System.Windows.Forms.Label lblAdsorbedLineDash;
        private System.Windows.Forms.ComboBox cmbBxAdsorbedLineDash;
        private System.Windows.Forms.GroupBox grpBxSpecies;
        private System.Windows.Forms.Label lblSpecies;
        private System.Windows.Forms.ComboBox cmbBxSpecies;
        private System.Windows.Forms.Label lblSpeciesColor;
        private System.Windows.Forms.ComboBox cmbBxSpeciesColor;
        private System.Windows.Forms.Label lblSpeciesLineWidth;
        private System.Windows.Forms.NumericUpDown nudSpeciesLineWidth;
        private System.Windows.Forms.Label lblSpeciesLineDash;
        private System.Windows.Forms.ComboBox cmbBxSpeciesLineDash;
        private System.Windows.Forms.CheckBox chkBxShowLegend;
        private System.Windows.Forms.CheckBox chkBxShowLCerror;
        private System.Windows.Forms.CheckBox chkBxShowIerror;
    }
}
