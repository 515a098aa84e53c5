namespace SyroZo
{
    partial class Welcome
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Welcome));
            this.groupBoxWelcomeTop = new System.Windows.Forms.GroupBox();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.linkLabelLimitationsApply = new System.Windows.Forms.LinkLabel();
            this.buttonUpgradeNow = new System.Windows.Forms.Button();
            this.buttonWelcomeRun = new System.Windows.Forms.Button();
            this.labelVersionInfo = new System.Windows.Forms.Label();
            this.linkLabelAlfisol = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxWelcomeBottom = new System.Windows.Forms.GroupBox();
            this.buttonWelcomeProgramInfo = new System.Windows.Forms.Button();
            this.buttonWelcomeExit = new System.Windows.Forms.Button();
            this.buttonWelcomeTutorial = new System.Windows.Forms.Button();
            this.groupBoxWelcomeTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.groupBoxWelcomeBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxWelcomeTop
            // 
            this.groupBoxWelcomeTop.BackColor = System.Drawing.Color.FromArgb(235, 240, 235);
            this.groupBoxWelcomeTop.Controls.Add(this.pictureBoxIcon);
            this.groupBoxWelcomeTop.Controls.Add(this.linkLabelLimitationsApply);
            this.groupBoxWelcomeTop.Controls.Add(this.buttonUpgradeNow);
            this.groupBoxWelcomeTop.Controls.Add(this.buttonWelcomeRun);
            this.groupBoxWelcomeTop.Controls.Add(this.labelVersionInfo);
            this.groupBoxWelcomeTop.Controls.Add(this.linkLabelAlfisol);
            this.groupBoxWelcomeTop.Controls.Add(this.label2);
            this.groupBoxWelcomeTop.Controls.Add(this.label1);
            this.groupBoxWelcomeTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxWelcomeTop.Location = new System.Drawing.Point(0, 0);
            this.groupBoxWelcomeTop.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxWelcomeTop.Name = "groupBoxWelcomeTop";
            this.groupBoxWelcomeTop.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxWelcomeTop.Size = new System.Drawing.Size(576, 249);
            this.groupBoxWelcomeTop.TabIndex = 2;
            this.groupBoxWelcomeTop.TabStop = false;
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxIcon.BackColor = System.Drawing.Color.FromArgb(235, 240, 235);
            this.pictureBoxIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon.Image")));
            this.pictureBoxIcon.Location = new System.Drawing.Point(412, 154);
            this.pictureBoxIcon.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxIcon.TabIndex = 8;
            this.pictureBoxIcon.TabStop = false;
            // 
            // linkLabelLimitationsApply
            // 
            this.linkLabelLimitationsApply.AutoSize = true;
            this.linkLabelLimitationsApply.BackColor = System.Drawing.Color.FromArgb(235, 240, 235);
            this.linkLabelLimitationsApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelLimitationsApply.ForeColor = System.Drawing.Color.Black;
            this.linkLabelLimitationsApply.Location = new System.Drawing.Point(409, 192);
            this.linkLabelLimitationsApply.Name = "linkLabelLimitationsApply";
            this.linkLabelLimitationsApply.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.linkLabelLimitationsApply.Size = new System.Drawing.Size(97, 26);
            this.linkLabelLimitationsApply.TabIndex = 7;
            this.linkLabelLimitationsApply.TabStop = true;
            this.linkLabelLimitationsApply.Text = "Limitations apply.\r\nClick for more info.";
            this.linkLabelLimitationsApply.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabelLimitationsApply.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelLimitationsApply_LinkClicked);
            // 
            // buttonUpgradeNow
            // 
            this.buttonUpgradeNow.AutoSize = true;
            this.buttonUpgradeNow.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
            this.buttonUpgradeNow.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonUpgradeNow.FlatAppearance.BorderSize = 2;
            this.buttonUpgradeNow.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.buttonUpgradeNow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(185, 197, 220);
            this.buttonUpgradeNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpgradeNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpgradeNow.ForeColor = System.Drawing.Color.Black;
            this.buttonUpgradeNow.Location = new System.Drawing.Point(216, 186);
            this.buttonUpgradeNow.Margin = new System.Windows.Forms.Padding(2);
            this.buttonUpgradeNow.Name = "buttonUpgradeNow";
            this.buttonUpgradeNow.Size = new System.Drawing.Size(140, 32);
            this.buttonUpgradeNow.TabIndex = 3;
            this.buttonUpgradeNow.Text = "Upgrade Now";
            this.buttonUpgradeNow.UseVisualStyleBackColor = false;
            this.buttonUpgradeNow.Click += new System.EventHandler(this.ButtonUpgradeNow_Click);
            // 
            // buttonWelcomeRun
            // 
            this.buttonWelcomeRun.AutoSize = true;
            this.buttonWelcomeRun.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
            this.buttonWelcomeRun.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonWelcomeRun.FlatAppearance.BorderSize = 2;
            this.buttonWelcomeRun.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.buttonWelcomeRun.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(185, 197, 220);
            this.buttonWelcomeRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWelcomeRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonWelcomeRun.ForeColor = System.Drawing.Color.Black;
            this.buttonWelcomeRun.Location = new System.Drawing.Point(19, 128);
            this.buttonWelcomeRun.Margin = new System.Windows.Forms.Padding(2);
            this.buttonWelcomeRun.Name = "buttonWelcomeRun";
            this.buttonWelcomeRun.Size = new System.Drawing.Size(140, 90);
            this.buttonWelcomeRun.TabIndex = 0;
            this.buttonWelcomeRun.Text = "START";
            this.buttonWelcomeRun.UseVisualStyleBackColor = false;
            this.buttonWelcomeRun.Click += new System.EventHandler(this.ButtonWelcomeRun_Click);
            // 
            // labelVersionInfo
            // 
            this.labelVersionInfo.AutoSize = true;
            this.labelVersionInfo.BackColor = System.Drawing.Color.FromArgb(235, 240, 235);
            this.labelVersionInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersionInfo.Location = new System.Drawing.Point(216, 110);
            this.labelVersionInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelVersionInfo.Name = "labelVersionInfo";
            this.labelVersionInfo.Size = new System.Drawing.Size(0, 13);
            this.labelVersionInfo.TabIndex = 5;
            // 
            // linkLabelAlfisol
            // 
            this.linkLabelAlfisol.AutoSize = true;
            this.linkLabelAlfisol.BackColor = System.Drawing.Color.FromArgb(235, 240, 235);
            this.linkLabelAlfisol.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelAlfisol.ForeColor = System.Drawing.Color.Black;
            this.linkLabelAlfisol.Location = new System.Drawing.Point(216, 158);
            this.linkLabelAlfisol.Name = "linkLabelAlfisol";
            this.linkLabelAlfisol.Size = new System.Drawing.Size(83, 13);
            this.linkLabelAlfisol.TabIndex = 4;
            this.linkLabelAlfisol.TabStop = true;
            this.linkLabelAlfisol.Text = "www.loamfield.example";
            this.linkLabelAlfisol.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabelAlfisol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelAlfisol_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(235, 240, 235);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(131, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(314, 26);
            this.label2.TabIndex = 3;
            this.label2.Text = "Fit adsorption data based on ion exchange reaction models.\r\nDisplay pH && redox speciation diagrams for liquids, solids && gases.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(235, 240, 235);
            this.label1.Font = new System.Drawing.Font("Monotype Corsiva", 36F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(90, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 20, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(396, 57);
            this.label1.TabIndex = 2;
            this.label1.Text = "Welcome  to  SyroZo";
            // 
            // groupBoxWelcomeBottom
            // 
            this.groupBoxWelcomeBottom.AutoSize = true;
            this.groupBoxWelcomeBottom.BackColor = System.Drawing.Color.FromArgb(215, 220, 215);
            this.groupBoxWelcomeBottom.Controls.Add(this.buttonWelcomeProgramInfo);
            this.groupBoxWelcomeBottom.Controls.Add(this.buttonWelcomeExit);
            this.groupBoxWelcomeBottom.Controls.Add(this.buttonWelcomeTutorial);
            this.groupBoxWelcomeBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxWelcomeBottom.Location = new System.Drawing.Point(0, 253);
            this.groupBoxWelcomeBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxWelcomeBottom.Name = "groupBoxWelcomeBottom";
            this.groupBoxWelcomeBottom.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxWelcomeBottom.Size = new System.Drawing.Size(576, 92);
            this.groupBoxWelcomeBottom.TabIndex = 3;
            this.groupBoxWelcomeBottom.TabStop = false;
            // 
            // buttonWelcomeProgramInfo
            // 
            this.buttonWelcomeProgramInfo.AutoSize = true;
            this.buttonWelcomeProgramInfo.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
            this.buttonWelcomeProgramInfo.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonWelcomeProgramInfo.FlatAppearance.BorderSize = 2;
            this.buttonWelcomeProgramInfo.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.buttonWelcomeProgramInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(185, 197, 220);
            this.buttonWelcomeProgramInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWelcomeProgramInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonWelcomeProgramInfo.ForeColor = System.Drawing.Color.Black;
            this.buttonWelcomeProgramInfo.Location = new System.Drawing.Point(216, 22);
            this.buttonWelcomeProgramInfo.Name = "buttonWelcomeProgramInfo";
            this.buttonWelcomeProgramInfo.Size = new System.Drawing.Size(140, 50);
            this.buttonWelcomeProgramInfo.TabIndex = 4;
            this.buttonWelcomeProgramInfo.Text = "Program\r\nInformation";
            this.buttonWelcomeProgramInfo.UseVisualStyleBackColor = false;
            this.buttonWelcomeProgramInfo.Click += new System.EventHandler(this.ButtonWelcomeProgramInfo_Click);
            // 
            // buttonWelcomeExit
            // 
            this.buttonWelcomeExit.AutoSize = true;
            this.buttonWelcomeExit.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
            this.buttonWelcomeExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonWelcomeExit.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonWelcomeExit.FlatAppearance.BorderSize = 2;
            this.buttonWelcomeExit.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.buttonWelcomeExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(185, 197, 220);
            this.buttonWelcomeExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWelcomeExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonWelcomeExit.ForeColor = System.Drawing.Color.Black;
            this.buttonWelcomeExit.Location = new System.Drawing.Point(412, 22);
            this.buttonWelcomeExit.Name = "buttonWelcomeExit";
            this.buttonWelcomeExit.Size = new System.Drawing.Size(140, 48);
            this.buttonWelcomeExit.TabIndex = 5;
            this.buttonWelcomeExit.Text = "EXIT";
            this.buttonWelcomeExit.UseVisualStyleBackColor = false;
            this.buttonWelcomeExit.Click += new System.EventHandler(this.ButtonWelcomeExit_Click);
            // 
            // buttonWelcomeTutorial
            // 
            this.buttonWelcomeTutorial.AutoSize = true;
            this.buttonWelcomeTutorial.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
            this.buttonWelcomeTutorial.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonWelcomeTutorial.FlatAppearance.BorderSize = 2;
            this.buttonWelcomeTutorial.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.buttonWelcomeTutorial.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(185, 197, 220);
            this.buttonWelcomeTutorial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWelcomeTutorial.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonWelcomeTutorial.ForeColor = System.Drawing.Color.Black;
            this.buttonWelcomeTutorial.Location = new System.Drawing.Point(19, 22);
            this.buttonWelcomeTutorial.Name = "buttonWelcomeTutorial";
            this.buttonWelcomeTutorial.Size = new System.Drawing.Size(140, 48);
            this.buttonWelcomeTutorial.TabIndex = 2;
            this.buttonWelcomeTutorial.Text = "Tutorial";
            this.buttonWelcomeTutorial.UseVisualStyleBackColor = false;
            this.buttonWelcomeTutorial.Click += new System.EventHandler(this.ButtonWelcomeTutorial_Click);
            // 
            // Welcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(235, 240, 235);
            this.ClientSize = new System.Drawing.Size(576, 345);
            this.Controls.Add(this.groupBoxWelcomeBottom);
            this.Controls.Add(this.groupBoxWelcomeTop);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "Welcome";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SyroZo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Welcome_FormClosing);
            this.Load += new System.EventHandler(this.Welcome_Load);
            this.LocationChanged += new System.EventHandler(this.Welcome_LocationChanged);
            this.groupBoxWelcomeTop.ResumeLayout(false);
            this.groupBoxWelcomeTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.groupBoxWelcomeBottom.ResumeLayout(false);
            this.groupBoxWelcomeBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxWelcomeTop;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.LinkLabel linkLabelLimitationsApply;
        private System.Windows.Forms.Button buttonUpgradeNow;
        private System.Windows.Forms.Button buttonWelcomeRun;
        private System.Windows.Forms.Label labelVersionInfo;
        private System.Windows.Forms.LinkLabel linkLabelAlfisol;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxWelcomeBottom;
        private System.Windows.Forms.Button buttonWelcomeProgramInfo;
        private System.Windows.Forms.Button buttonWelcomeExit;
        private System.Windows.Forms.Button buttonWelcomeTutorial;
    }
}
