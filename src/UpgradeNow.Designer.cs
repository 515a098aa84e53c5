namespace SyroZo
{
	partial class UpgradeNow
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblUpgradeNow = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblUpgradeNow
			// 
			this.lblUpgradeNow.Location = new System.Drawing.Point(12, 12);
			this.lblUpgradeNow.Name = "lblUpgradeNow";
			this.lblUpgradeNow.Size = new System.Drawing.Size(456, 60);
			this.lblUpgradeNow.TabIndex = 0;
			this.lblUpgradeNow.Text = "Upgrading to the Extended Edition is not available in this copy of SyroZo.\r\n\r\nNo payment has been made, so SyroZo stays in the edition it runs now.";
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(330, 80);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(138, 32);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
			// 
			// UpgradeNow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(480, 124);
			this.Controls.Add(this.lblUpgradeNow);
			this.Controls.Add(this.btnClose);
			this.ForeColor = System.Drawing.Color.Black;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpgradeNow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SyroZo --> Upgrade Now";
			this.Load += new System.EventHandler(this.UpgradeNow_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Label lblUpgradeNow;
		private System.Windows.Forms.Button btnClose;
	}
}
