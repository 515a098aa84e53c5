namespace SyroZo
{
	partial class RegistrationInfo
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
			if (disposing && (components != null)) {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationInfo));
			this.btnReportBugs = new System.Windows.Forms.Button();
			this.linkLabel = new System.Windows.Forms.LinkLabel();
			this.btnCheckForUpdates = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnDisclaimer = new System.Windows.Forms.Button();
			this.btnUpgradeNow = new System.Windows.Forms.Button();
			this.txtInfo = new System.Windows.Forms.RichTextBox();
			this.lblrecenterdisplayWindows = new System.Windows.Forms.LinkLabel();
			this.lblupgrade = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnReportBugs
			// 
			this.btnReportBugs.AutoSize = true;
			this.btnReportBugs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
			this.btnReportBugs.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnReportBugs.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
			this.btnReportBugs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
			this.btnReportBugs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnReportBugs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnReportBugs.Location = new System.Drawing.Point(510, 160);
			this.btnReportBugs.Name = "btnReportBugs";
			this.btnReportBugs.Size = new System.Drawing.Size(138, 32);
			this.btnReportBugs.TabIndex = 30;
			this.btnReportBugs.Text = "Report a Bug";
			this.btnReportBugs.UseVisualStyleBackColor = false;
			this.btnReportBugs.Click += new System.EventHandler(this.BtnReportBugs_Click);
			// 
			// linkLabel
			// 
			this.linkLabel.AutoSize = true;
			this.linkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(225)))));
			this.linkLabel.Location = new System.Drawing.Point(154, 43);
			this.linkLabel.Margin = new System.Windows.Forms.Padding(0);
			this.linkLabel.Name = "linkLabel";
			this.linkLabel.Size = new System.Drawing.Size(83, 13);
			this.linkLabel.TabIndex = 29;
			this.linkLabel.TabStop = true;
			this.linkLabel.Text = "www.dorvatia.example";
			this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_LinkClicked);
			// 
			// btnCheckForUpdates
			// 
			this.btnCheckForUpdates.AutoSize = true;
			this.btnCheckForUpdates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
			this.btnCheckForUpdates.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnCheckForUpdates.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
			this.btnCheckForUpdates.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
			this.btnCheckForUpdates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCheckForUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCheckForUpdates.Location = new System.Drawing.Point(510, 110);
			this.btnCheckForUpdates.Name = "btnCheckForUpdates";
			this.btnCheckForUpdates.Size = new System.Drawing.Size(138, 32);
			this.btnCheckForUpdates.TabIndex = 28;
			this.btnCheckForUpdates.Text = "Check for Updates";
			this.btnCheckForUpdates.UseVisualStyleBackColor = false;
			this.btnCheckForUpdates.Click += new System.EventHandler(this.BtnCheckForUpdates_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoSize = true;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(510, 210);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(138, 32);
			this.btnCancel.TabIndex = 27;
			this.btnCancel.Text = "Close";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// btnDisclaimer
			// 
			this.btnDisclaimer.AutoSize = true;
			this.btnDisclaimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
			this.btnDisclaimer.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnDisclaimer.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
			this.btnDisclaimer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
			this.btnDisclaimer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDisclaimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDisclaimer.Location = new System.Drawing.Point(510, 62);
			this.btnDisclaimer.Name = "btnDisclaimer";
			this.btnDisclaimer.Size = new System.Drawing.Size(138, 32);
			this.btnDisclaimer.TabIndex = 26;
			this.btnDisclaimer.Text = "Disclaimer";
			this.btnDisclaimer.UseVisualStyleBackColor = false;
			this.btnDisclaimer.Click += new System.EventHandler(this.BtnDisclaimer_Click);
			// 
			// btnUpgradeNow
			// 
			this.btnUpgradeNow.AutoSize = true;
			this.btnUpgradeNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
			this.btnUpgradeNow.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnUpgradeNow.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
			this.btnUpgradeNow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
			this.btnUpgradeNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUpgradeNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnUpgradeNow.Location = new System.Drawing.Point(510, 12);
			this.btnUpgradeNow.Name = "btnUpgradeNow";
			this.btnUpgradeNow.Size = new System.Drawing.Size(138, 32);
			this.btnUpgradeNow.TabIndex = 25;
			this.btnUpgradeNow.Text = "Upgrade Now";
			this.btnUpgradeNow.UseVisualStyleBackColor = false;
			this.btnUpgradeNow.Click += new System.EventHandler(this.BtnUpgradeNow_Click);
			// 
			// txtInfo
			// 
			this.txtInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(225)))));
			this.txtInfo.ForeColor = System.Drawing.Color.Black;
			this.txtInfo.Location = new System.Drawing.Point(10, 12);
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.ReadOnly = true;
			this.txtInfo.Size = new System.Drawing.Size(484, 230);
			this.txtInfo.TabIndex = 24;
			this.txtInfo.Text = "";
			// 
			// lblrecenterdisplayWindows
			// 
			this.lblrecenterdisplayWindows.AutoSize = true;
			this.lblrecenterdisplayWindows.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(225)))));
			this.lblrecenterdisplayWindows.Location = new System.Drawing.Point(154, 221);
			this.lblrecenterdisplayWindows.Margin = new System.Windows.Forms.Padding(0);
			this.lblrecenterdisplayWindows.Name = "lblrecenterdisplayWindows";
			this.lblrecenterdisplayWindows.Size = new System.Drawing.Size(125, 13);
			this.lblrecenterdisplayWindows.TabIndex = 31;
			this.lblrecenterdisplayWindows.TabStop = true;
			this.lblrecenterdisplayWindows.Text = "recenter display windows";
			this.lblrecenterdisplayWindows.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblrecenterdisplayWindows_LinkClicked);
			// 
			// lblupgrade
			// 
			this.lblupgrade.AutoSize = true;
			this.lblupgrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblupgrade.Location = new System.Drawing.Point(509, 23);
			this.lblupgrade.Name = "lblupgrade";
			this.lblupgrade.Size = new System.Drawing.Size(139, 13);
			this.lblupgrade.TabIndex = 32;
			this.lblupgrade.Text = "Using Extended Edition";
			this.lblupgrade.Visible = false;
			// 
			// RegistrationInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(662, 257);
			this.Controls.Add(this.lblupgrade);
			this.Controls.Add(this.lblrecenterdisplayWindows);
			this.Controls.Add(this.btnReportBugs);
			this.Controls.Add(this.linkLabel);
			this.Controls.Add(this.btnCheckForUpdates);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnDisclaimer);
			this.Controls.Add(this.btnUpgradeNow);
			this.Controls.Add(this.txtInfo);
			this.ForeColor = System.Drawing.Color.Black;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegistrationInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SyroZo --> Program Information";
			this.Load += new System.EventHandler(this.RegistrationInfo_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		private System.Windows.Forms.Button btnReportBugs;
		private System.Windows.Forms.LinkLabel linkLabel;
		private System.Windows.Forms.Button btnCheckForUpdates;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnDisclaimer;
		private System.Windows.Forms.Button btnUpgradeNow;
		private System.Windows.Forms.RichTextBox txtInfo;
		private System.Windows.Forms.LinkLabel lblrecenterdisplayWindows;
		private System.Windows.Forms.Label lblupgrade;
	}
}
