namespace SyroZo
{
    partial class RedoxCouples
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RedoxCouples));
            this.panelCouples_L = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelCouplesInDatabase = new System.Windows.Forms.Label();
            this.lstBxCouplesInDatabase = new System.Windows.Forms.ListBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.labelCouplesPresent = new System.Windows.Forms.Label();
            this.lstBxCouplesPresent = new System.Windows.Forms.ListBox();
            this.labelRedoxValue = new System.Windows.Forms.Label();
            this.rdBtnpe = new System.Windows.Forms.RadioButton();
            this.rdBtnEh = new System.Windows.Forms.RadioButton();
            this.txtBxRedoxValue = new System.Windows.Forms.TextBox();
            this.panelCouples_L.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCouples_L
            // 
            this.panelCouples_L.Controls.Add(this.lstBxCouplesInDatabase);
            this.panelCouples_L.Controls.Add(this.labelCouplesInDatabase);
            this.panelCouples_L.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelCouples_L.Location = new System.Drawing.Point(0, 0);
            this.panelCouples_L.Name = "panelCouples_L";
            this.panelCouples_L.Size = new System.Drawing.Size(220, 420);
            this.panelCouples_L.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.btnDone);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Controls.Add(this.labelCouplesPresent);
            this.panel1.Controls.Add(this.lstBxCouplesPresent);
            this.panel1.Controls.Add(this.labelRedoxValue);
            this.panel1.Controls.Add(this.rdBtnpe);
            this.panel1.Controls.Add(this.rdBtnEh);
            this.panel1.Controls.Add(this.txtBxRedoxValue);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(220, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(680, 420);
            this.panel1.TabIndex = 1;
            // 
            // labelCouplesInDatabase
            // 
            this.labelCouplesInDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCouplesInDatabase.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCouplesInDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCouplesInDatabase.Location = new System.Drawing.Point(0, 0);
            this.labelCouplesInDatabase.Name = "labelCouplesInDatabase";
            this.labelCouplesInDatabase.Size = new System.Drawing.Size(220, 30);
            this.labelCouplesInDatabase.TabIndex = 1;
            this.labelCouplesInDatabase.Text = "Couples in Database";
            // 
            // lstBxCouplesInDatabase
            // 
            this.lstBxCouplesInDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstBxCouplesInDatabase.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstBxCouplesInDatabase.FormattingEnabled = true;
            this.lstBxCouplesInDatabase.IntegralHeight = false;
            this.lstBxCouplesInDatabase.Location = new System.Drawing.Point(0, 30);
            this.lstBxCouplesInDatabase.Name = "lstBxCouplesInDatabase";
            this.lstBxCouplesInDatabase.Size = new System.Drawing.Size(220, 570);
            this.lstBxCouplesInDatabase.TabIndex = 2;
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
            this.btnDone.TabIndex = 3;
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
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "(X) CANCEL:\r\nignore edits made + exit";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.btnAdd.Location = new System.Drawing.Point(12, 85);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(150, 40);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "Add";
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
            this.btnRemove.Location = new System.Drawing.Point(180, 85);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(150, 40);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // labelCouplesPresent
            // 
            this.labelCouplesPresent.AutoSize = true;
            this.labelCouplesPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCouplesPresent.Location = new System.Drawing.Point(12, 140);
            this.labelCouplesPresent.Name = "labelCouplesPresent";
            this.labelCouplesPresent.Size = new System.Drawing.Size(250, 20);
            this.labelCouplesPresent.TabIndex = 7;
            this.labelCouplesPresent.Text = "Redox couples present:";
            // 
            // lstBxCouplesPresent
            // 
            this.lstBxCouplesPresent.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstBxCouplesPresent.FormattingEnabled = true;
            this.lstBxCouplesPresent.IntegralHeight = false;
            this.lstBxCouplesPresent.Location = new System.Drawing.Point(12, 165);
            this.lstBxCouplesPresent.Name = "lstBxCouplesPresent";
            this.lstBxCouplesPresent.Size = new System.Drawing.Size(318, 150);
            this.lstBxCouplesPresent.TabIndex = 8;
            // 
            // labelRedoxValue
            // 
            this.labelRedoxValue.AutoSize = true;
            this.labelRedoxValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRedoxValue.Location = new System.Drawing.Point(12, 335);
            this.labelRedoxValue.Name = "labelRedoxValue";
            this.labelRedoxValue.Size = new System.Drawing.Size(300, 20);
            this.labelRedoxValue.TabIndex = 9;
            this.labelRedoxValue.Text = "Redox condition of the set:";
            // 
            // rdBtnpe
            // 
            this.rdBtnpe.AutoSize = true;
            this.rdBtnpe.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnpe.Location = new System.Drawing.Point(12, 368);
            this.rdBtnpe.Name = "rdBtnpe";
            this.rdBtnpe.Size = new System.Drawing.Size(80, 21);
            this.rdBtnpe.TabIndex = 10;
            this.rdBtnpe.Text = "pe";
            this.rdBtnpe.UseVisualStyleBackColor = true;
            // 
            // rdBtnEh
            // 
            this.rdBtnEh.AutoSize = true;
            this.rdBtnEh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnEh.Location = new System.Drawing.Point(100, 368);
            this.rdBtnEh.Name = "rdBtnEh";
            this.rdBtnEh.Size = new System.Drawing.Size(120, 21);
            this.rdBtnEh.TabIndex = 11;
            this.rdBtnEh.Text = "Eh (volts)";
            this.rdBtnEh.UseVisualStyleBackColor = true;
            // 
            // txtBxRedoxValue
            // 
            this.txtBxRedoxValue.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxRedoxValue.Location = new System.Drawing.Point(230, 365);
            this.txtBxRedoxValue.Name = "txtBxRedoxValue";
            this.txtBxRedoxValue.Size = new System.Drawing.Size(100, 27);
            this.txtBxRedoxValue.TabIndex = 12;
            this.txtBxRedoxValue.Text = "0";
            this.txtBxRedoxValue.Enter += new System.EventHandler(this.txtBxRedoxValue_Enter);
            this.txtBxRedoxValue.Leave += new System.EventHandler(this.txtBxRedoxValue_Leave);
            // 
            // RedoxCouples
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(900, 420);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelCouples_L);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RedoxCouples";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Redox Couples";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RedoxCouples_FormClosing);
            this.Load += new System.EventHandler(this.RedoxCouples_Load);
            this.panelCouples_L.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label labelCouplesInDatabase;
        private System.Windows.Forms.ListBox lstBxCouplesInDatabase;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label labelCouplesPresent;
        private System.Windows.Forms.ListBox lstBxCouplesPresent;
        private System.Windows.Forms.Label labelRedoxValue;
        private System.Windows.Forms.RadioButton rdBtnpe;
        private System.Windows.Forms.RadioButton rdBtnEh;
        private System.Windows.Forms.TextBox txtBxRedoxValue;
        private System.Windows.Forms.Panel panelCouples_L;
        private System.Windows.Forms.Panel panel1;
    }
}
