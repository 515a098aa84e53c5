namespace SyroZo
{
    partial class pKHCurvatureParameters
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pKHCurvatureParameters));
            this.lbltoprow = new System.Windows.Forms.Label();
            this.lblrowbeta = new System.Windows.Forms.Label();
            this.chkBxUseDefaultValues = new System.Windows.Forms.CheckBox();
            this.lblr = new System.Windows.Forms.Label();
            this.lblGammaVLcosTheta = new System.Windows.Forms.Label();
            this.txtBxSurfaceTension = new System.Windows.Forms.TextBox();
            this.txtBxMolarVolume = new System.Windows.Forms.TextBox();
            this.txtBxContactAngle = new System.Windows.Forms.TextBox();
            this.txtBxCosTheta = new System.Windows.Forms.TextBox();
            this.rdBtnConvex = new System.Windows.Forms.RadioButton();
            this.rdBtnConcave = new System.Windows.Forms.RadioButton();
            this.cmbBxCurvedGasLiqRadiusUnit = new System.Windows.Forms.ComboBox();
            this.txtBxEffectiveRadius = new System.Windows.Forms.TextBox();
            this.lblRT = new System.Windows.Forms.Label();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelleft = new System.Windows.Forms.Panel();
            this.panelright = new System.Windows.Forms.Panel();
            this.panelleft.SuspendLayout();
            this.panelright.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbltoprow
            // 
            this.lbltoprow.AutoSize = true;
            this.lbltoprow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltoprow.Location = new System.Drawing.Point(10, 10);
            this.lbltoprow.Name = "lbltoprow";
            this.lbltoprow.Size = new System.Drawing.Size(422, 330);
            this.lbltoprow.TabIndex = 0;
            this.lbltoprow.Text = resources.GetString("lbltoprow.Text");
            // 
            // lblrowbeta
            // 
            this.lblrowbeta.AutoSize = true;
            this.lblrowbeta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblrowbeta.ForeColor = System.Drawing.Color.Maroon;
            this.lblrowbeta.Location = new System.Drawing.Point(10, 79);
            this.lblrowbeta.Name = "lblrowbeta";
            this.lblrowbeta.Size = new System.Drawing.Size(213, 15);
            this.lblrowbeta.TabIndex = 1;
            this.lblrowbeta.Text = "β = exp [(2γVL * cos θ) / (rRT)] =";
            // 
            // chkBxUseDefaultValues
            // 
            this.chkBxUseDefaultValues.AutoSize = true;
            this.chkBxUseDefaultValues.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkBxUseDefaultValues.Checked = true;
            this.chkBxUseDefaultValues.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxUseDefaultValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxUseDefaultValues.Location = new System.Drawing.Point(13, 112);
            this.chkBxUseDefaultValues.Name = "chkBxUseDefaultValues";
            this.chkBxUseDefaultValues.Size = new System.Drawing.Size(445, 34);
            this.chkBxUseDefaultValues.TabIndex = 2;
            this.chkBxUseDefaultValues.Text = "Use default values for water as a function of temperature\r\n(if temperature is chang" +
    "ed, the γ and VL values will also change).";
            this.chkBxUseDefaultValues.UseVisualStyleBackColor = true;
            this.chkBxUseDefaultValues.CheckedChanged += new System.EventHandler(this.chkBxUseDefaultValues_CheckedChanged);
            // 
            // lblr
            // 
            this.lblr.AutoSize = true;
            this.lblr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblr.Location = new System.Drawing.Point(10, 200);
            this.lblr.Name = "lblr";
            this.lblr.Size = new System.Drawing.Size(205, 15);
            this.lblr.TabIndex = 3;
            this.lblr.Text = "r = radius of pore (or droplet) =";
            // 
            // lblGammaVLcosTheta
            // 
            this.lblGammaVLcosTheta.AutoSize = true;
            this.lblGammaVLcosTheta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGammaVLcosTheta.Location = new System.Drawing.Point(10, 233);
            this.lblGammaVLcosTheta.Name = "lblGammaVLcosTheta";
            this.lblGammaVLcosTheta.Size = new System.Drawing.Size(416, 150);
            this.lblGammaVLcosTheta.TabIndex = 4;
            this.lblGammaVLcosTheta.Text = resources.GetString("lblGammaVLcosTheta.Text");
            // 
            // txtBxSurfaceTension
            // 
            this.txtBxSurfaceTension.AllowDrop = true;
            this.txtBxSurfaceTension.Location = new System.Drawing.Point(222, 232);
            this.txtBxSurfaceTension.Name = "txtBxSurfaceTension";
            this.txtBxSurfaceTension.Size = new System.Drawing.Size(100, 20);
            this.txtBxSurfaceTension.TabIndex = 5;
            this.txtBxSurfaceTension.Text = "73.7416";
            this.txtBxSurfaceTension.Enter += new System.EventHandler(this.txtBxSurfaceTension_Enter);
            this.txtBxSurfaceTension.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtBxSurfaceTension.Leave += new System.EventHandler(this.txtBxSurfaceTension_Leave);
            // 
            // txtBxMolarVolume
            // 
            this.txtBxMolarVolume.AllowDrop = true;
            this.txtBxMolarVolume.Location = new System.Drawing.Point(429, 262);
            this.txtBxMolarVolume.Name = "txtBxMolarVolume";
            this.txtBxMolarVolume.Size = new System.Drawing.Size(100, 20);
            this.txtBxMolarVolume.TabIndex = 6;
            this.txtBxMolarVolume.Text = "18";
            this.txtBxMolarVolume.Enter += new System.EventHandler(this.txtBxMolarVolume_Enter);
            this.txtBxMolarVolume.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtBxMolarVolume.Leave += new System.EventHandler(this.txtBxMolarVolume_Leave);
            // 
            // txtBxContactAngle
            // 
            this.txtBxContactAngle.AllowDrop = true;
            this.txtBxContactAngle.Location = new System.Drawing.Point(327, 337);
            this.txtBxContactAngle.Name = "txtBxContactAngle";
            this.txtBxContactAngle.Size = new System.Drawing.Size(100, 20);
            this.txtBxContactAngle.TabIndex = 7;
            this.txtBxContactAngle.Text = "0";
            this.txtBxContactAngle.Enter += new System.EventHandler(this.txtBxContactAngle_Enter);
            this.txtBxContactAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtBxContactAngle.Leave += new System.EventHandler(this.txtBxContactAngle_Leave);
            // 
            // txtBxCosTheta
            // 
            this.txtBxCosTheta.AllowDrop = true;
            this.txtBxCosTheta.Location = new System.Drawing.Point(73, 367);
            this.txtBxCosTheta.Name = "txtBxCosTheta";
            this.txtBxCosTheta.Size = new System.Drawing.Size(100, 20);
            this.txtBxCosTheta.TabIndex = 8;
            this.txtBxCosTheta.Text = "1";
            this.txtBxCosTheta.Enter += new System.EventHandler(this.txtBxCosTheta_Enter);
            this.txtBxCosTheta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtBxCosTheta.Leave += new System.EventHandler(this.txtBxCosTheta_Leave);
            // 
            // rdBtnConvex
            // 
            this.rdBtnConvex.AutoSize = true;
            this.rdBtnConvex.Checked = true;
            this.rdBtnConvex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnConvex.Location = new System.Drawing.Point(396, 200);
            this.rdBtnConvex.Name = "rdBtnConvex";
            this.rdBtnConvex.Size = new System.Drawing.Size(125, 17);
            this.rdBtnConvex.TabIndex = 418;
            this.rdBtnConvex.TabStop = true;
            this.rdBtnConvex.Text = "Convex curvature";
            this.rdBtnConvex.UseVisualStyleBackColor = true;
            // 
            // rdBtnConcave
            // 
            this.rdBtnConcave.AutoSize = true;
            this.rdBtnConcave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnConcave.Location = new System.Drawing.Point(396, 179);
            this.rdBtnConcave.Name = "rdBtnConcave";
            this.rdBtnConcave.Size = new System.Drawing.Size(133, 17);
            this.rdBtnConcave.TabIndex = 417;
            this.rdBtnConcave.Text = "Concave curvature";
            this.rdBtnConcave.UseVisualStyleBackColor = true;
            this.rdBtnConcave.CheckedChanged += new System.EventHandler(this.rdBtnConcave_CheckedChanged);
            // 
            // cmbBxCurvedGasLiqRadiusUnit
            // 
            this.cmbBxCurvedGasLiqRadiusUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.cmbBxCurvedGasLiqRadiusUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxCurvedGasLiqRadiusUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxCurvedGasLiqRadiusUnit.ForeColor = System.Drawing.Color.Black;
            this.cmbBxCurvedGasLiqRadiusUnit.FormattingEnabled = true;
            this.cmbBxCurvedGasLiqRadiusUnit.Items.AddRange(new object[] {
            "nm",
            "µm",
            "mm"});
            this.cmbBxCurvedGasLiqRadiusUnit.Location = new System.Drawing.Point(279, 197);
            this.cmbBxCurvedGasLiqRadiusUnit.Name = "cmbBxCurvedGasLiqRadiusUnit";
            this.cmbBxCurvedGasLiqRadiusUnit.Size = new System.Drawing.Size(65, 23);
            this.cmbBxCurvedGasLiqRadiusUnit.TabIndex = 416;
            this.cmbBxCurvedGasLiqRadiusUnit.SelectedIndexChanged += new System.EventHandler(this.cmbBxCurvedGasLiqRadiusUnit_SelectedIndexChanged);
            // 
            // txtBxEffectiveRadius
            // 
            this.txtBxEffectiveRadius.AllowDrop = true;
            this.txtBxEffectiveRadius.Location = new System.Drawing.Point(222, 199);
            this.txtBxEffectiveRadius.Name = "txtBxEffectiveRadius";
            this.txtBxEffectiveRadius.Size = new System.Drawing.Size(51, 20);
            this.txtBxEffectiveRadius.TabIndex = 414;
            this.txtBxEffectiveRadius.Text = "1";
            this.txtBxEffectiveRadius.Enter += new System.EventHandler(this.txtBxEffectiveRadius_Enter);
            this.txtBxEffectiveRadius.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtBxEffectiveRadius.Leave += new System.EventHandler(this.txtBxEffectiveRadius_Leave);
            // 
            // lblRT
            // 
            this.lblRT.AutoSize = true;
            this.lblRT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRT.Location = new System.Drawing.Point(10, 152);
            this.lblRT.Name = "lblRT";
            this.lblRT.Size = new System.Drawing.Size(280, 30);
            this.lblRT.TabIndex = 419;
            this.lblRT.Text = "T = absolute temperature = .... °K (= .... °C)\r\nR = gas constant = 8.3144598  J /" +
    " °K / mol";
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
            this.btnDone.Location = new System.Drawing.Point(13, 11);
            this.btnDone.Margin = new System.Windows.Forms.Padding(10);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(220, 50);
            this.btnDone.TabIndex = 420;
            this.btnDone.TabStop = false;
            this.btnDone.Text = "DONE:\r\napply edits + exit";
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
            this.btnCancel.Location = new System.Drawing.Point(327, 11);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(220, 50);
            this.btnCancel.TabIndex = 421;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "(X) CANCEL:\r\nignore edits made + exit";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelleft
            // 
            this.panelleft.BackColor = System.Drawing.Color.White;
            this.panelleft.Controls.Add(this.lbltoprow);
            this.panelleft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelleft.Location = new System.Drawing.Point(0, 0);
            this.panelleft.Name = "panelleft";
            this.panelleft.Size = new System.Drawing.Size(447, 412);
            this.panelleft.TabIndex = 422;
            // 
            // panelright
            // 
            this.panelright.AutoScroll = true;
            this.panelright.Controls.Add(this.txtBxSurfaceTension);
            this.panelright.Controls.Add(this.txtBxMolarVolume);
            this.panelright.Controls.Add(this.txtBxContactAngle);
            this.panelright.Controls.Add(this.txtBxCosTheta);
            this.panelright.Controls.Add(this.txtBxEffectiveRadius);
            this.panelright.Controls.Add(this.lblrowbeta);
            this.panelright.Controls.Add(this.chkBxUseDefaultValues);
            this.panelright.Controls.Add(this.btnDone);
            this.panelright.Controls.Add(this.btnCancel);
            this.panelright.Controls.Add(this.lblr);
            this.panelright.Controls.Add(this.lblGammaVLcosTheta);
            this.panelright.Controls.Add(this.lblRT);
            this.panelright.Controls.Add(this.rdBtnConvex);
            this.panelright.Controls.Add(this.rdBtnConcave);
            this.panelright.Controls.Add(this.cmbBxCurvedGasLiqRadiusUnit);
            this.panelright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelright.Location = new System.Drawing.Point(447, 0);
            this.panelright.Name = "panelright";
            this.panelright.Size = new System.Drawing.Size(559, 412);
            this.panelright.TabIndex = 423;
            // 
            // pKHCurvatureParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(1006, 412);
            this.Controls.Add(this.panelright);
            this.Controls.Add(this.panelleft);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "pKHCurvatureParameters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "pKH Curvature Parameters";
            this.Load += new System.EventHandler(this.pKHCurvatureParameters_Load);
            this.panelleft.ResumeLayout(false);
            this.panelleft.PerformLayout();
            this.panelright.ResumeLayout(false);
            this.panelright.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbltoprow;
        private System.Windows.Forms.Label lblrowbeta;
        private System.Windows.Forms.CheckBox chkBxUseDefaultValues;
        private System.Windows.Forms.Label lblr;
        private System.Windows.Forms.Label lblGammaVLcosTheta;
        private System.Windows.Forms.TextBox txtBxSurfaceTension;
        private System.Windows.Forms.TextBox txtBxMolarVolume;
        private System.Windows.Forms.TextBox txtBxContactAngle;
        private System.Windows.Forms.TextBox txtBxCosTheta;
        private System.Windows.Forms.RadioButton rdBtnConvex;
        private System.Windows.Forms.RadioButton rdBtnConcave;
        private System.Windows.Forms.ComboBox cmbBxCurvedGasLiqRadiusUnit;
        private System.Windows.Forms.TextBox txtBxEffectiveRadius;
        private System.Windows.Forms.Label lblRT;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelleft;
        private System.Windows.Forms.Panel panelright;
    }
}
