namespace SyroZo
{
	partial class Disclaimer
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
			this.lblDisclaimer = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblDisclaimer
			// 
			this.lblDisclaimer.Location = new System.Drawing.Point(12, 12);
			this.lblDisclaimer.Name = "lblDisclaimer";
			this.lblDisclaimer.Size = new System.Drawing.Size(456, 120);
			this.lblDisclaimer.TabIndex = 0;
			this.lblDisclaimer.Text = "SyroZo is provided \"as is\", without warranty of any kind, express or implied, including but not limited to the warranties of merchantability and fitness for a particular purpose.\r\n\r\nThe results SyroZo computes are model estimates. Check them before you rely on them. In no event shall the author or the distributor be liable for any claim, damages or other liability arising from the use of this software.";
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(330, 140);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(138, 32);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
			// 
			// Disclaimer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(480, 184);
			this.Controls.Add(this.lblDisclaimer);
			this.Controls.Add(this.btnClose);
			this.ForeColor = System.Drawing.Color.Black;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Disclaimer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SyroZo --> Disclaimer";
			this.Load += new System.EventHandler(this.Disclaimer_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Label lblDisclaimer;
		private System.Windows.Forms.Button btnClose;
	}
}
