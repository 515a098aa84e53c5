using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyroZo
{
	public partial class ListOfIonsPresent : System.Windows.Forms.Form
	{
        private void InitializeComponentPart5()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListOfIonsPresent));

			// 
			//Element_63
			//
			this.Element_63.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.Element_63.Location = new System.Drawing.Point(252, 2); 
			this.Element_63.Margin = new System.Windows.Forms.Padding(0); 
			this.Element_63.Name = "Element_63"; 
			this.Element_63.Size = new System.Drawing.Size(50, 30); 
			this.Element_63.TabIndex = 190; 
			this.Element_63.Text = "Eu"; 
			this.Element_63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			this.Element_63.Click += new System.EventHandler(Elem_AtNum_63_Click); 
			this.Element_63.MouseEnter += new System.EventHandler(this.Elem_AtNum_63_MouseEnter); 
			this.Element_63.MouseLeave += new System.EventHandler(this.Elem_AtNum_63_MouseLeave); 
			
			//
			//Element_66
			//
			this.Element_66.BackColor = System.Drawing.Color.White; 
			this.Element_66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.Element_66.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.Element_66.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.Element_66.Location = new System.Drawing.Point(402, 2); 
			this.Element_66.Margin = new System.Windows.Forms.Padding(0); 
			this.Element_66.Name = "Element_66"; 
			this.Element_66.Size = new System.Drawing.Size(50, 30); 
			this.Element_66.TabIndex = 193; 
			this.Element_66.Text = "Dy"; 
			this.Element_66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			this.Element_66.Click += new System.EventHandler(Elem_AtNum_66_Click); 
			this.Element_66.MouseEnter += new System.EventHandler(this.Elem_AtNum_66_MouseEnter); 
			this.Element_66.MouseLeave += new System.EventHandler(this.Elem_AtNum_66_MouseLeave); 
			//
			//Element_67
			//
			this.Element_67.BackColor = System.Drawing.Color.White; 
			this.Element_67.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.Element_67.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.Element_67.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.Element_67.Location = new System.Drawing.Point(452, 2); 
			this.Element_67.Margin = new System.Windows.Forms.Padding(0); 
			this.Element_67.Name = "Element_67"; 
			this.Element_67.Size = new System.Drawing.Size(50, 30); 
			this.Element_67.TabIndex = 194; 
			this.Element_67.Text = "Ho"; 
			this.Element_67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			this.Element_67.Click += new System.EventHandler(Elem_AtNum_67_Click); 
			this.Element_67.MouseEnter += new System.EventHandler(this.Elem_AtNum_67_MouseEnter); 
			this.Element_67.MouseLeave += new System.EventHandler(this.Elem_AtNum_67_MouseLeave); 
			//
			//Element_68
			//
			this.Element_68.BackColor = System.Drawing.Color.White; 
			this.Element_68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.Element_68.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.Element_68.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.Element_68.Location = new System.Drawing.Point(502, 2); 
			this.Element_68.Margin = new System.Windows.Forms.Padding(0); 
			this.Element_68.Name = "Element_68"; 
			this.Element_68.Size = new System.Drawing.Size(50, 30); 
			this.Element_68.TabIndex = 195; 
			this.Element_68.Text = "Er"; 
			this.Element_68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			this.Element_68.Click += new System.EventHandler(Elem_AtNum_68_Click); 
			this.Element_68.MouseEnter += new System.EventHandler(this.Elem_AtNum_68_MouseEnter); 
			this.Element_68.MouseLeave += new System.EventHandler(this.Elem_AtNum_68_MouseLeave); 
			//
			//Element_69
			//
			this.Element_69.BackColor = System.Drawing.Color.White; 
			this.Element_69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.Element_69.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.Element_69.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.Element_69.Location = new System.Drawing.Point(552, 2); 
			this.Element_69.Margin = new System.Windows.Forms.Padding(0); 
			this.Element_69.Name = "Element_69"; 
			this.Element_69.Size = new System.Drawing.Size(50, 30); 
			this.Element_69.TabIndex = 196; 
			this.Element_69.Text = "Tm"; 
			this.Element_69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			this.Element_69.Click += new System.EventHandler(atomicNum_69_Click); 
			this.Element_69.MouseEnter += new System.EventHandler(this.Elem_AtNum_69_MouseEnter); 
			this.Element_69.MouseLeave += new System.EventHandler(this.Elem_AtNum_69_MouseLeave); 
			//
			//Element_70
			//
			this.Element_70.BackColor = System.Drawing.Color.White; 
			this.Element_70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.Element_70.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.Element_70.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.Element_70.Location = new System.Drawing.Point(602, 2); 
			this.Element_70.Margin = new System.Windows.Forms.Padding(0); 
			this.Element_70.Name = "Element_70"; 
			this.Element_70.Size = new System.Drawing.Size(50, 30); 
			this.Element_70.TabIndex = 197; 
			this.Element_70.Text = "Yb"; 
			this.Element_70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			this.Element_70.Click += new System.EventHandler(atomicNum_70_Click);
			this.Element_70.MouseEnter += new System.EventHandler(this.atomicNum_70_MouseEnter); 
			this.Element_70.MouseLeave += new System.EventHandler(this.atomicNum_70_MouseLeave); 
			//
			//Element_71
			//
			this.Element_71.BackColor = System.Drawing.Color.White; 
			this.Element_71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.Element_71.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.Element_71.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.Element_71.Location = new System.Drawing.Point(652, 2); 
			this.Element_71.Margin = new System.Windows.Forms.Padding(0); 
			this.Element_71.Name = "Element_71"; 
			this.Element_71.Size = new System.Drawing.Size(50, 30); 
			this.Element_71.TabIndex = 198; 
			this.Element_71.Text = "Lu"; 
			this.Element_71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			this.Element_71.Click += new System.EventHandler(Elem_AtNum_71_Click); 
			this.Element_71.MouseEnter += new System.EventHandler(this.Elem_AtNum_71_MouseEnter); 
			this.Element_71.MouseLeave += new System.EventHandler(this.Elem_AtNum_71_MouseLeave); 
			//
			//Element_90
			//
			this.Element_90.BackColor = System.Drawing.Color.White; 
			this.Element_90.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.Element_90.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.Element_90.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.Element_90.Location = new System.Drawing.Point(2, 52); 
			this.Element_90.Margin = new System.Windows.Forms.Padding(0); 
			this.Element_90.Name = "Element_90"; 
			this.Element_90.Size = new System.Drawing.Size(50, 30); 
			this.Element_90.TabIndex = 221; 
			this.Element_90.Text = "Th"; 
			this.Element_90.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			this.Element_90.Click += new System.EventHandler(Elem_AtNum_90_Click); 
			this.Element_90.MouseEnter += new System.EventHandler(this.Elem_AtNum_90_MouseEnter); 
			this.Element_90.MouseLeave += new System.EventHandler(this.Elem_AtNum_90_MouseLeave); 
			//
			//Element_91
			//
			this.Element_91.BackColor = System.Drawing.Color.White; 
			this.Element_91.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.Element_91.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.Element_91.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.Element_91.Location = new System.Drawing.Point(52, 52); 
			this.Element_91.Margin = new System.Windows.Forms.Padding(0); 
			this.Element_91.Name = "Element_91"; 
			this.Element_91.Size = new System.Drawing.Size(50, 30); 
			this.Element_91.TabIndex = 222; 
			this.Element_91.Text = "Pa"; 
			this.Element_91.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			this.Element_91.Click += new System.EventHandler(Elem_AtNum_91_Click); 
			this.Element_91.MouseEnter += new System.EventHandler(this.Elem_AtNum_91_MouseEnter); 
			this.Element_91.MouseLeave += new System.EventHandler(this.Elem_AtNum_91_MouseLeave); 
			//
			//Element_92
			//
			this.Element_92.BackColor = System.Drawing.Color.White; 
			this.Element_92.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.Element_92.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.Element_92.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.Element_92.Location = new System.Drawing.Point(102, 52); 
			this.Element_92.Margin = new System.Windows.Forms.Padding(0); 
			this.Element_92.Name = "Element_92"; 
			this.Element_92.Size = new System.Drawing.Size(50, 30); 
			this.Element_92.TabIndex = 223; 
			this.Element_92.Text = "U"; 
			this.Element_92.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			this.Element_92.Click += new System.EventHandler(Elem_AtNum_92_Click); 
			this.Element_92.MouseEnter += new System.EventHandler(this.Elem_AtNum_92_MouseEnter); 
			this.Element_92.MouseLeave += new System.EventHandler(this.Elem_AtNum_92_MouseLeave); 
			//
			//Element_93
			//
			this.Element_93.BackColor = System.Drawing.Color.White; 
			this.Element_93.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.Element_93.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.Element_93.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.Element_93.Location = new System.Drawing.Point(152, 52); 
			this.Element_93.Margin = new System.Windows.Forms.Padding(0); 
			this.Element_93.Name = "Element_93"; 
			this.Element_93.Size = new System.Drawing.Size(50, 30); 
			this.Element_93.TabIndex = 224; 
			this.Element_93.Text = "Np"; 
			this.Element_93.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			this.Element_93.Click += new System.EventHandler(Elem_AtNum_93_Click);
			this.Element_93.MouseEnter += new System.EventHandler(this.Elem_AtNum_93_MouseEnter); 
			this.Element_93.MouseLeave += new System.EventHandler(this.Elem_AtNum_93_MouseLeave); 
			//
			//atomicNum_90
			//
			this.atomicNum_90.BackColor = System.Drawing.Color.White; 
			this.atomicNum_90.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_90.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_90.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_90.Location = new System.Drawing.Point(2,82); 
			this.atomicNum_90.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_90.Name = "atomicNum_90"; 
			this.atomicNum_90.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_90.TabIndex = 239; 
			this.atomicNum_90.Text = "** 90"; 
			this.atomicNum_90.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			this.atomicNum_90.Click += new System.EventHandler(Elem_AtNum_90_Click); 
			this.atomicNum_90.MouseEnter += new System.EventHandler(this.Elem_AtNum_90_MouseEnter); 
			this.atomicNum_90.MouseLeave += new System.EventHandler(this.Elem_AtNum_90_MouseLeave); 
			//
			//atomicNum_91
			//
			this.atomicNum_91.BackColor = System.Drawing.Color.White; 
			this.atomicNum_91.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_91.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_91.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_91.Location = new System.Drawing.Point(52,82); 
			this.atomicNum_91.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_91.Name = "atomicNum_91"; 
			this.atomicNum_91.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_91.TabIndex = 240; 
			this.atomicNum_91.Text = "91"; 
			this.atomicNum_91.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			this.atomicNum_91.Click += new System.EventHandler(Elem_AtNum_91_Click); 
			this.atomicNum_91.MouseEnter += new System.EventHandler(this.Elem_AtNum_91_MouseEnter); 
			this.atomicNum_91.MouseLeave += new System.EventHandler(this.Elem_AtNum_91_MouseLeave); 
			//
			//atomicNum_92
			//
			this.atomicNum_92.BackColor = System.Drawing.Color.White; 
			this.atomicNum_92.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_92.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_92.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_92.Location = new System.Drawing.Point(102,82); 
			this.atomicNum_92.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_92.Name = "atomicNum_92"; 
			this.atomicNum_92.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_92.TabIndex = 241; 
			this.atomicNum_92.Text = "92"; 
			this.atomicNum_92.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			this.atomicNum_92.Click += new System.EventHandler(Elem_AtNum_92_Click); 
			this.atomicNum_92.MouseEnter += new System.EventHandler(this.Elem_AtNum_92_MouseEnter); 
			this.atomicNum_92.MouseLeave += new System.EventHandler(this.Elem_AtNum_92_MouseLeave); 
			//
			//atomicNum_93
			//
			this.atomicNum_93.BackColor = System.Drawing.Color.White; 
			this.atomicNum_93.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_93.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_93.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_93.Location = new System.Drawing.Point(152,82); 
			this.atomicNum_93.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_93.Name = "atomicNum_93"; 
			this.atomicNum_93.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_93.TabIndex = 242; 
			this.atomicNum_93.Text = "93"; 
			this.atomicNum_93.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			this.atomicNum_93.Click += new System.EventHandler(Elem_AtNum_93_Click); 
			this.atomicNum_93.MouseEnter += new System.EventHandler(this.Elem_AtNum_93_MouseEnter); 
			this.atomicNum_93.MouseLeave += new System.EventHandler(this.Elem_AtNum_93_MouseLeave); 
			//
			//atomicNum_94
			//
			this.atomicNum_94.BackColor = System.Drawing.Color.White; 
			this.atomicNum_94.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_94.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_94.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_94.Location = new System.Drawing.Point(202,82); 
			this.atomicNum_94.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_94.Name = "atomicNum_94"; 
			this.atomicNum_94.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_94.TabIndex = 243; 
			this.atomicNum_94.Text = "94"; 
			this.atomicNum_94.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			this.atomicNum_94.Click += new System.EventHandler(Elem_AtNum_94_Click); 
			this.atomicNum_94.MouseEnter += new System.EventHandler(this.Elem_AtNum_94_MouseEnter); 
			this.atomicNum_94.MouseLeave += new System.EventHandler(this.Elem_AtNum_94_MouseLeave); 
			//
			//atomicNum_95
			//
			this.atomicNum_95.BackColor = System.Drawing.Color.White; 
			this.atomicNum_95.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_95.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_95.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_95.Location = new System.Drawing.Point(252,82); 
			this.atomicNum_95.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_95.Name = "atomicNum_95"; 
			this.atomicNum_95.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_95.TabIndex = 244; 
			this.atomicNum_95.Text = "95"; 
			this.atomicNum_95.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			this.atomicNum_95.Click += new System.EventHandler(Elem_AtNum_95_Click); 
			this.atomicNum_95.MouseEnter += new System.EventHandler(this.Elem_AtNum_95_MouseEnter); 
			this.atomicNum_95.MouseLeave += new System.EventHandler(this.Elem_AtNum_95_MouseLeave); 
			//
			//atomicNum_96
			//
			this.atomicNum_96.BackColor = System.Drawing.Color.White; 
			this.atomicNum_96.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_96.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_96.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_96.Location = new System.Drawing.Point(302,82); 
			this.atomicNum_96.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_96.Name = "atomicNum_96"; 
			this.atomicNum_96.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_96.TabIndex = 245; 
			this.atomicNum_96.Text = "96"; 
			this.atomicNum_96.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			this.atomicNum_96.Click += new System.EventHandler(Elem_AtNum_96_Click); 
			this.atomicNum_96.MouseEnter += new System.EventHandler(this.Elem_AtNum_96_MouseEnter); 
			this.atomicNum_96.MouseLeave += new System.EventHandler(this.Elem_AtNum_96_MouseLeave); 
			//
			//atomicNum_97
			//
			this.atomicNum_97.BackColor = System.Drawing.Color.White; 
			this.atomicNum_97.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_97.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_97.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_97.Location = new System.Drawing.Point(352,82); 
			this.atomicNum_97.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_97.Name = "atomicNum_97"; 
			this.atomicNum_97.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_97.TabIndex = 246; 
			this.atomicNum_97.Text = "97"; 
			this.atomicNum_97.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.atomicNum_97.Click += new System.EventHandler(Elem_AtNum_97_Click); 
			this.atomicNum_97.MouseEnter += new System.EventHandler(this.Elem_AtNum_97_MouseEnter); 
			this.atomicNum_97.MouseLeave += new System.EventHandler(this.Elem_AtNum_97_MouseLeave); 
			//
			//atomicNum_98
			//
			this.atomicNum_98.BackColor = System.Drawing.Color.White; 
			this.atomicNum_98.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_98.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_98.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_98.Location = new System.Drawing.Point(402,82); 
			this.atomicNum_98.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_98.Name = "atomicNum_98"; 
			this.atomicNum_98.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_98.TabIndex = 247; 
			this.atomicNum_98.Text = "98"; 
			this.atomicNum_98.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			this.atomicNum_98.Click += new System.EventHandler(Elem_AtNum_98_Click); 
			this.atomicNum_98.MouseEnter += new System.EventHandler(this.Elem_AtNum_98_MouseEnter); 
			this.atomicNum_98.MouseLeave += new System.EventHandler(this.Elem_AtNum_98_MouseLeave); 
			//
			//atomicNum_99
			//
			this.atomicNum_99.BackColor = System.Drawing.Color.Transparent; 
			this.atomicNum_99.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_99.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_99.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_99.Location = new System.Drawing.Point(452,82); 
			this.atomicNum_99.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_99.Name = "atomicNum_99"; 
			this.atomicNum_99.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_99.TabIndex = 248; 
			this.atomicNum_99.Text = "99"; 
			this.atomicNum_99.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			//
			//atomicNum_100
			//
			this.atomicNum_100.BackColor = System.Drawing.Color.Transparent; 
			this.atomicNum_100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_100.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_100.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_100.Location = new System.Drawing.Point(502,82); 
			this.atomicNum_100.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_100.Name = "atomicNum_100"; 
			this.atomicNum_100.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_100.TabIndex = 249; 
			this.atomicNum_100.Text = "100"; 
			this.atomicNum_100.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			//
			//atomicNum_101
			//
			this.atomicNum_101.BackColor = System.Drawing.Color.Transparent; 
			this.atomicNum_101.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_101.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_101.Location = new System.Drawing.Point(552,82); 
			this.atomicNum_101.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_101.Name = "atomicNum_101"; 
			this.atomicNum_101.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_101.TabIndex = 250; 
			this.atomicNum_101.Text = "101"; 
			this.atomicNum_101.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			//
			//atomicNum_102
			//
			this.atomicNum_102.BackColor = System.Drawing.Color.Transparent; 
			this.atomicNum_102.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_102.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_102.Location = new System.Drawing.Point(602,82); 
			this.atomicNum_102.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_102.Name = "atomicNum_102"; 
			this.atomicNum_102.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_102.TabIndex = 251; 
			this.atomicNum_102.Text = "102"; 
			this.atomicNum_102.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			//
			//atomicNum_103
			//
			this.atomicNum_103.BackColor = System.Drawing.Color.Transparent; 
			this.atomicNum_103.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
			this.atomicNum_103.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.atomicNum_103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.atomicNum_103.Location = new System.Drawing.Point(652,82); 
			this.atomicNum_103.Margin = new System.Windows.Forms.Padding(0,0,0,1); 
			this.atomicNum_103.Name = "atomicNum_103"; 
			this.atomicNum_103.Size = new System.Drawing.Size(50, 19); 
			this.atomicNum_103.TabIndex = 252; 
			this.atomicNum_103.Text = "103"; 
			this.atomicNum_103.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			
			// 
			// ckdListBoxCationsSelected
			// 
			this.ckdListBoxCationsSelected.CheckOnClick = true;
			this.ckdListBoxCationsSelected.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ckdListBoxCationsSelected.ForeColor = System.Drawing.Color.Black;
			this.ckdListBoxCationsSelected.FormattingEnabled = true;
			this.ckdListBoxCationsSelected.Location = new System.Drawing.Point(0, 0);
			this.ckdListBoxCationsSelected.Margin = new System.Windows.Forms.Padding(0);
			this.ckdListBoxCationsSelected.Name = "ckdListBoxCationsSelected";
			this.ckdListBoxCationsSelected.Size = new System.Drawing.Size(175, 136);
			this.ckdListBoxCationsSelected.TabIndex = 4;
			this.ckdListBoxCationsSelected.ThreeDCheckBoxes = true;
			this.ckdListBoxCationsSelected.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(CkdListBoxCationsSelected_ItemCheck);
			// 
			// ckdListBoxAnionsSelected
			// 
			this.ckdListBoxAnionsSelected.CheckOnClick = true;
			this.ckdListBoxAnionsSelected.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ckdListBoxAnionsSelected.ForeColor = System.Drawing.Color.Black;
			this.ckdListBoxAnionsSelected.FormattingEnabled = true;
			this.ckdListBoxAnionsSelected.Location = new System.Drawing.Point(175, 0);
			this.ckdListBoxAnionsSelected.Margin = new System.Windows.Forms.Padding(0);
			this.ckdListBoxAnionsSelected.Name = "ckdListBoxAnionsSelected";
			this.ckdListBoxAnionsSelected.Size = new System.Drawing.Size(175, 136);
			this.ckdListBoxAnionsSelected.TabIndex = 4;
			this.ckdListBoxAnionsSelected.ThreeDCheckBoxes = true;
			this.ckdListBoxAnionsSelected.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(CkdListBoxAnionsSelected_ItemCheck);
			// 
			// textBoxIonsSelected
			// 
			this.textBoxIonsSelected.BackColor = System.Drawing.Color.White;
			this.textBoxIonsSelected.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxIonsSelected.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxIonsSelected.ForeColor = System.Drawing.Color.Black;
			this.textBoxIonsSelected.Location = new System.Drawing.Point(1, 1);
			this.textBoxIonsSelected.Multiline = true;
			this.textBoxIonsSelected.Name = "textBoxIonsSelected";
			this.textBoxIonsSelected.ReadOnly = true;
			this.textBoxIonsSelected.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxIonsSelected.Size = new System.Drawing.Size(235, 782);
			this.textBoxIonsSelected.TabIndex = 7;
			this.textBoxIonsSelected.TabStop = false;
			this.textBoxIonsSelected.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// btnEnterIonsSelected
			//
			this.btnEnterIonsSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255))))); 
			this.btnEnterIonsSelected.FlatAppearance.BorderColor = System.Drawing.Color.Black; 
			this.btnEnterIonsSelected.FlatAppearance.BorderSize = 2; 
			this.btnEnterIonsSelected.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight; 
			this.btnEnterIonsSelected.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220))))); 
			this.btnEnterIonsSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat; 
			this.btnEnterIonsSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.btnEnterIonsSelected.Location = new System.Drawing.Point(474, 182); 
			this.btnEnterIonsSelected.Margin = new System.Windows.Forms.Padding(2); 
			this.btnEnterIonsSelected.Name = "btnEnterIonsSelected"; 
			this.btnEnterIonsSelected.Size = new System.Drawing.Size(350, 48); 
			this.btnEnterIonsSelected.TabIndex = 8; 
			this.btnEnterIonsSelected.TabStop = false; 
			this.btnEnterIonsSelected.Text = "Select Ions Present"; 
			this.btnEnterIonsSelected.UseVisualStyleBackColor = false; 
			this.btnEnterIonsSelected.Click += new System.EventHandler(this.BtnEnterIonsSelected_Click); 
			
			// 
			// nameOfElement
			// 
			this.nameOfElement.AutoSize = true;
			this.nameOfElement.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nameOfElement.Location = new System.Drawing.Point(267, 40);
			this.nameOfElement.Name = "nameOfElement";
			this.nameOfElement.Size = new System.Drawing.Size(200, 25);
			this.nameOfElement.TabIndex = 9;
			this.nameOfElement.Text = "click on table below";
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
			this.btnDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));  
			this.btnDone.Location = new System.Drawing.Point(574, 15); 
			this.btnDone.Margin = new System.Windows.Forms.Padding(2); 
			this.btnDone.Name = "btnDone"; 
			this.btnDone.Size = new System.Drawing.Size(250, 50); 
			this.btnDone.TabIndex = 10; 
			this.btnDone.TabStop = false; 
			this.btnDone.Text = "DONE:\r\nuse ions selected + exit"; 
			this.toolTip30Seconds.SetToolTip(this.btnDone,"Upon clicking DONE, \r\nthe selected ions will upload to the main menu for \r\nuse in the equilibrium and ion exchange calculations."); 
			this.btnDone.UseVisualStyleBackColor = false;
			this.btnDone.Click += new System.EventHandler(this.BtnDone_Click);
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
			this.btnCancel.Location = new System.Drawing.Point(922, 15); 
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2); 
			this.btnCancel.Name = "btnCancel"; 
			this.btnCancel.Size = new System.Drawing.Size(250, 50); 
			this.btnCancel.TabIndex = 11; 
			this.btnCancel.TabStop = false; 
			this.btnCancel.Text = "(X) CANCEL:\r\nignore edits made + exit"; 
			this.toolTip30Seconds.SetToolTip(this.btnCancel,resources.GetString("btnCancel.ToolTip")); 
			this.btnCancel.UseVisualStyleBackColor = false; 
			this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// toolTip30Seconds
			// 
			this.toolTip30Seconds.AutomaticDelay = 300; 
			this.toolTip30Seconds.AutoPopDelay = 30000;
			this.toolTip30Seconds.InitialDelay = 300;
			this.toolTip30Seconds.ReshowDelay = 300;
			// 
			// btnOther
			//
			this.btnOther.AutoSize =true; 
			this.btnOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255))))); 
			this.btnOther.FlatAppearance.BorderColor = System.Drawing.Color.Black; 
			this.btnOther.FlatAppearance.BorderSize = 2; 
			this.btnOther.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight; 
			this.btnOther.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220))))); 
			this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat; 
			this.btnOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.btnOther.Location = new System.Drawing.Point(1026, 180); 
			this.btnOther.Margin = new System.Windows.Forms.Padding(2); 
			this.btnOther.Name = "btnOther"; 
			this.btnOther.Size = new System.Drawing.Size(148, 50); 
			this.btnOther.TabIndex = 12; 
			this.btnOther.TabStop = false; 
			this.btnOther.Text = "Other";
			this.toolTip30Seconds.SetToolTip(this.btnOther,resources.GetString("btnOther.ToolTip")); 
			this.btnOther.UseVisualStyleBackColor = false; 
			this.btnOther.Click += new System.EventHandler(this.BtnOther_Click);
            
			// 
			// btnOrganics
			//
			this.btnOrganics.AutoSize = true; 
			this.btnOrganics.BackColor = System.Drawing.Color.Gray; 
			this.btnOrganics.FlatAppearance.BorderColor = System.Drawing.Color.Black; 
			this.btnOrganics.FlatAppearance.BorderSize = 2; 
			this.btnOrganics.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight; 
			this.btnOrganics.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220))))); 
			this.btnOrganics.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOrganics.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.btnOrganics.Location = new System.Drawing.Point(1024, 98); 
			this.btnOrganics.Margin = new System.Windows.Forms.Padding(2); 
			this.btnOrganics.Name = "btnOrganics"; 
			this.btnOrganics.Size = new System.Drawing.Size(148, 50); 
			this.btnOrganics.TabIndex = 13; 
			this.btnOrganics.TabStop = false; 
			this.btnOrganics.Text = "Organics"; 
			this.toolTip30Seconds.SetToolTip(this.btnOrganics, (resources.GetString("btnOrganics.ToolTip"))); 
			this.btnOrganics.UseVisualStyleBackColor = false; 
			this.btnOrganics.Visible = false;
			// 
			// panelchdlistboxesofIons 
			//
			this.panelchdlistboxesofIons.AutoSize = true; 
			this.panelchdlistboxesofIons.Controls.Add(this.ckdListBoxCationsSelected); 
			this.panelchdlistboxesofIons.Controls.Add(this.ckdListBoxAnionsSelected); 
			this.panelchdlistboxesofIons.Location = new System.Drawing.Point(474, 243);
			this.panelchdlistboxesofIons.Name = "panelchdlistboxesofIons";
			this.panelchdlistboxesofIons.Size = new System.Drawing.Size(353, 139);
			this.panelchdlistboxesofIons.TabIndex = 14;
			// 
			// ListOfIonsPresent
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(215))))); 
			this.ClientSize = new System.Drawing.Size(1209, 784);
			this.Controls.Add(this.panelchdlistboxesofIons); 
			this.Controls.Add(this.btnOrganics); 
			this.Controls.Add(this.btnOther); 
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.nameOfElement);
			this.Controls.Add(this.btnEnterIonsSelected);
			this.Controls.Add(this.textBoxIonsSelected);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.PeriodicTable);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.Color.Black;
            
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon"))); 
			this.MinimizeBox = false;
			this.Name = "ListOfIonsPresent";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SyroZo --> List of Ions Present";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ListOfIonsPresent_FormClosing);
			this.Load += new System.EventHandler(this.ListOfIonsPresent_Load);
			this.PeriodicTable.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panelchdlistboxesofIons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
	}
}
