/*
 * Styles grid labels; white ones get click and hover handlers, transparent ones none.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SyroZo
{
    public partial class ListOfIonsPresent : Form
    {
        private void InitializeComponentPart3()
        {

            this.Element_9.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_9.Location = new System.Drawing.Point(802, 52);
            this.Element_9.Margin = new System.Windows.Forms.Padding(0);
            this.Element_9.Name = "Element_9";
            this.Element_9.Size = new System.Drawing.Size(50, 30);
            this.Element_9.TabIndex = 98;
            this.Element_9.Text = "F";
            this.Element_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_9.Click += new System.EventHandler(this.Elem_AtNum_9_Click);
            this.Element_9.MouseEnter += new System.EventHandler(this.Elem_AtNum_9_MouseEnter);
            this.Element_9.MouseLeave += new System.EventHandler(this.Elem_AtNum_9_MouseLeave);
            // 
            // Element_8
            // 
            this.Element_8.BackColor = System.Drawing.Color.White;
            this.Element_8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_8.Location = new System.Drawing.Point(752, 52);
            this.Element_8.Margin = new System.Windows.Forms.Padding(0);
            this.Element_8.Name = "Element_8";
            this.Element_8.Size = new System.Drawing.Size(50, 30);
            this.Element_8.TabIndex = 99;
            this.Element_8.Text = "O";
            this.Element_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_8.Click += new System.EventHandler(this.Elem_AtNum_8_Click);
            this.Element_8.MouseEnter += new System.EventHandler(this.Elem_AtNum_8_MouseEnter);
            this.Element_8.MouseLeave += new System.EventHandler(this.Elem_AtNum_8_MouseLeave);
            // 
            // Element_7
            // 
            this.Element_7.BackColor = System.Drawing.Color.White;
            this.Element_7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_7.Location = new System.Drawing.Point(702, 52);
            this.Element_7.Margin = new System.Windows.Forms.Padding(0);
            this.Element_7.Name = "Element_7";
            this.Element_7.Size = new System.Drawing.Size(50, 30);
            this.Element_7.TabIndex = 100;
            this.Element_7.Text = "N";
            this.Element_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_7.Click += new System.EventHandler(this.Elem_AtNum_7_Click);
            this.Element_7.MouseEnter += new System.EventHandler(this.Elem_AtNum_7_MouseEnter);
            this.Element_7.MouseLeave += new System.EventHandler(this.Elem_AtNum_7_MouseLeave);
            // 
            // Element_6
            // 
            this.Element_6.BackColor = System.Drawing.Color.White;
            this.Element_6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_6.Location = new System.Drawing.Point(652, 52);
            this.Element_6.Margin = new System.Windows.Forms.Padding(0);
            this.Element_6.Name = "Element_6";
            this.Element_6.Size = new System.Drawing.Size(50, 30);
            this.Element_6.TabIndex = 101;
            this.Element_6.Text = "C";
            this.Element_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_6.Click += new System.EventHandler(this.Elem_AtNum_6_Click);
            this.Element_6.MouseEnter += new System.EventHandler(this.Elem_AtNum_6_MouseEnter);
            this.Element_6.MouseLeave += new System.EventHandler(this.Elem_AtNum_6_MouseLeave);
            // 
            // Element_5
            // 
            this.Element_5.BackColor = System.Drawing.Color.White;
            this.Element_5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_5.Location = new System.Drawing.Point(602, 52);
            this.Element_5.Margin = new System.Windows.Forms.Padding(0);
            this.Element_5.Name = "Element_5";
            this.Element_5.Size = new System.Drawing.Size(50, 30);
            this.Element_5.TabIndex = 102;
            this.Element_5.Text = "B";
            this.Element_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_5.Click += new System.EventHandler(this.Elem_AtNum_5_Click);
            this.Element_5.MouseEnter += new System.EventHandler(this.Elem_AtNum_5_MouseEnter);
            this.Element_5.MouseLeave += new System.EventHandler(this.Elem_AtNum_5_MouseLeave);
            // 
            // Element_13
            // 
            this.Element_13.BackColor = System.Drawing.Color.White;
            this.Element_13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_13.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_13.Location = new System.Drawing.Point(602, 102);
            this.Element_13.Margin = new System.Windows.Forms.Padding(0);
            this.Element_13.Name = "Element_13";
            this.Element_13.Size = new System.Drawing.Size(50, 30);
            this.Element_13.TabIndex = 103;
            this.Element_13.Text = "Al";
            this.Element_13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_13.Click += new System.EventHandler(this.Elem_AtNum_13_Click);
            this.Element_13.MouseEnter += new System.EventHandler(this.Elem_AtNum_13_MouseEnter);
            this.Element_13.MouseLeave += new System.EventHandler(this.Elem_AtNum_13_MouseLeave);
            // 
            // Element_14
            // 
            this.Element_14.BackColor = System.Drawing.Color.White;
            this.Element_14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_14.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_14.Location = new System.Drawing.Point(652, 102);
            this.Element_14.Margin = new System.Windows.Forms.Padding(0);
            this.Element_14.Name = "Element_14";
            this.Element_14.Size = new System.Drawing.Size(50, 30);
            this.Element_14.TabIndex = 104;
            this.Element_14.Text = "Si";
            this.Element_14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_14.Click += new System.EventHandler(this.Elem_AtNum_14_Click);
            this.Element_14.MouseEnter += new System.EventHandler(this.Elem_AtNum_14_MouseEnter);
            this.Element_14.MouseLeave += new System.EventHandler(this.Elem_AtNum_14_MouseLeave);
            // 
            // Element_15
            // 
            this.Element_15.BackColor = System.Drawing.Color.White;
            this.Element_15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_15.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_15.Location = new System.Drawing.Point(702, 102);
            this.Element_15.Margin = new System.Windows.Forms.Padding(0);
            this.Element_15.Name = "Element_15";
            this.Element_15.Size = new System.Drawing.Size(50, 30);
            this.Element_15.TabIndex = 105;
            this.Element_15.Text = "P";
            this.Element_15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_15.Click += new System.EventHandler(this.Elem_AtNum_15_Click);
            this.Element_15.MouseEnter += new System.EventHandler(this.Elem_AtNum_15_MouseEnter);
            this.Element_15.MouseLeave += new System.EventHandler(this.Elem_AtNum_15_MouseLeave);
            // 
            // Element_16
            // 
            this.Element_16.BackColor = System.Drawing.Color.White;
            this.Element_16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_16.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_16.Location = new System.Drawing.Point(752, 102);
            this.Element_16.Margin = new System.Windows.Forms.Padding(0);
            this.Element_16.Name = "Element_16";
            this.Element_16.Size = new System.Drawing.Size(50, 30);
            this.Element_16.TabIndex = 106;
            this.Element_16.Text = "S";
            this.Element_16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_16.Click += new System.EventHandler(this.Elem_AtNum_16_Click);
            this.Element_16.MouseEnter += new System.EventHandler(this.Elem_AtNum_16_MouseEnter);
            this.Element_16.MouseLeave += new System.EventHandler(this.Elem_AtNum_16_MouseLeave);
            // 
            // Element_17
            // 
            this.Element_17.BackColor = System.Drawing.Color.White;
            this.Element_17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_17.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_17.Location = new System.Drawing.Point(802, 102);
            this.Element_17.Margin = new System.Windows.Forms.Padding(0);
            this.Element_17.Name = "Element_17";
            this.Element_17.Size = new System.Drawing.Size(50, 30);
            this.Element_17.TabIndex = 107;
            this.Element_17.Text = "Cl";
            this.Element_17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_17.Click += new System.EventHandler(this.Elem_AtNum_17_Click);
            this.Element_17.MouseEnter += new System.EventHandler(this.Elem_AtNum_17_MouseEnter);
            this.Element_17.MouseLeave += new System.EventHandler(this.Elem_AtNum_17_MouseLeave);
            // 
            // atomicNum_21
            // 
            this.atomicNum_21.BackColor = System.Drawing.Color.White;
            this.atomicNum_21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_21.Location = new System.Drawing.Point(102, 182);
            this.atomicNum_21.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_21.Name = "atomicNum_21";
            this.atomicNum_21.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_21.TabIndex = 108;
            this.atomicNum_21.Text = "21";
            this.atomicNum_21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_21.Click += new System.EventHandler(this.Elem_AtNum_21_Click);
            this.atomicNum_21.MouseEnter += new System.EventHandler(this.Elem_AtNum_21_MouseEnter);
            this.atomicNum_21.MouseLeave += new System.EventHandler(this.Elem_AtNum_21_MouseLeave);
            // 
            // atomicNum_22
            // 
            this.atomicNum_22.BackColor = System.Drawing.Color.White;
            this.atomicNum_22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_22.Location = new System.Drawing.Point(152, 182);
            this.atomicNum_22.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_22.Name = "atomicNum_22";
            this.atomicNum_22.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_22.TabIndex = 109;
            this.atomicNum_22.Text = "22";
            this.atomicNum_22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_22.Click += new System.EventHandler(this.Elem_AtNum_22_Click);
            this.atomicNum_22.MouseEnter += new System.EventHandler(this.Elem_AtNum_22_MouseEnter);
            this.atomicNum_22.MouseLeave += new System.EventHandler(this.Elem_AtNum_22_MouseLeave);
            // 
            // atomicNum_23
            // 
            this.atomicNum_23.BackColor = System.Drawing.Color.White;
            this.atomicNum_23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_23.Location = new System.Drawing.Point(202, 182);
            this.atomicNum_23.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_23.Name = "atomicNum_23";
            this.atomicNum_23.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_23.TabIndex = 110;
            this.atomicNum_23.Text = "23";
            this.atomicNum_23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_23.Click += new System.EventHandler(this.Elem_AtNum_23_Click);
            this.atomicNum_23.MouseEnter += new System.EventHandler(this.Elem_AtNum_23_MouseEnter);
            this.atomicNum_23.MouseLeave += new System.EventHandler(this.Elem_AtNum_23_MouseLeave);
            // 
            // atomicNum_24
            // 
            this.atomicNum_24.BackColor = System.Drawing.Color.White;
            this.atomicNum_24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_24.Location = new System.Drawing.Point(252, 182);
            this.atomicNum_24.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_24.Name = "atomicNum_24";
            this.atomicNum_24.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_24.TabIndex = 111;
            this.atomicNum_24.Text = "24";
            this.atomicNum_24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_24.Click += new System.EventHandler(this.Elem_AtNum_24_Click);
            this.atomicNum_24.MouseEnter += new System.EventHandler(this.Elem_AtNum_24_MouseEnter);
            this.atomicNum_24.MouseLeave += new System.EventHandler(this.Elem_AtNum_24_MouseLeave);
            // 
            // atomicNum_25
            // 
            this.atomicNum_25.BackColor = System.Drawing.Color.White;
            this.atomicNum_25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_25.Location = new System.Drawing.Point(302, 182);
            this.atomicNum_25.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_25.Name = "atomicNum_25";
            this.atomicNum_25.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_25.TabIndex = 112;
            this.atomicNum_25.Text = "25";
            this.atomicNum_25.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_25.Click += new System.EventHandler(this.Elem_AtNum_25_Click);
            this.atomicNum_25.MouseEnter += new System.EventHandler(this.Elem_AtNum_25_MouseEnter);
            this.atomicNum_25.MouseLeave += new System.EventHandler(this.Elem_AtNum_25_MouseLeave);
            // 
            // atomicNum_26
            // 
            this.atomicNum_26.BackColor = System.Drawing.Color.White;
            this.atomicNum_26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_26.Location = new System.Drawing.Point(352, 182);
            this.atomicNum_26.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_26.Name = "atomicNum_26";
            this.atomicNum_26.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_26.TabIndex = 113;
            this.atomicNum_26.Text = "26";
            this.atomicNum_26.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_26.Click += new System.EventHandler(this.Elem_AtNum_26_Click);
            this.atomicNum_26.MouseEnter += new System.EventHandler(this.Elem_AtNum_26_MouseEnter);
            this.atomicNum_26.MouseLeave += new System.EventHandler(this.Elem_AtNum_26_MouseLeave);
            // 
            // atomicNum_27
            // 
            this.atomicNum_27.BackColor = System.Drawing.Color.White;
            this.atomicNum_27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_27.Location = new System.Drawing.Point(402, 182);
            this.atomicNum_27.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_27.Name = "atomicNum_27";
            this.atomicNum_27.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_27.TabIndex = 114;
            this.atomicNum_27.Text = "27";
            this.atomicNum_27.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_27.Click += new System.EventHandler(this.Elem_AtNum_27_Click);
            this.atomicNum_27.MouseEnter += new System.EventHandler(this.Elem_AtNum_27_MouseEnter);
            this.atomicNum_27.MouseLeave += new System.EventHandler(this.Elem_AtNum_27_MouseLeave);
            // 
            // atomicNum_28
            // 
            this.atomicNum_28.BackColor = System.Drawing.Color.White;
            this.atomicNum_28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_28.Location = new System.Drawing.Point(452, 182);
            this.atomicNum_28.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_28.Name = "atomicNum_28";
            this.atomicNum_28.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_28.TabIndex = 115;
            this.atomicNum_28.Text = "28";
            this.atomicNum_28.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_28.Click += new System.EventHandler(this.Elem_AtNum_28_Click);
            this.atomicNum_28.MouseEnter += new System.EventHandler(this.Elem_AtNum_28_MouseEnter);
            this.atomicNum_28.MouseLeave += new System.EventHandler(this.Elem_AtNum_28_MouseLeave);
            // 
            // atomicNum_29
            // 
            this.atomicNum_29.BackColor = System.Drawing.Color.White;
            this.atomicNum_29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_29.Location = new System.Drawing.Point(502, 182);
            this.atomicNum_29.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_29.Name = "atomicNum_29";
            this.atomicNum_29.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_29.TabIndex = 116;
            this.atomicNum_29.Text = "29";
            this.atomicNum_29.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_29.Click += new System.EventHandler(this.Elem_AtNum_29_Click);
            this.atomicNum_29.MouseEnter += new System.EventHandler(this.Elem_AtNum_29_MouseEnter);
            this.atomicNum_29.MouseLeave += new System.EventHandler(this.Elem_AtNum_29_MouseLeave);
            // 
            // atomicNum_30
            // 
            this.atomicNum_30.BackColor = System.Drawing.Color.White;
            this.atomicNum_30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_30.Location = new System.Drawing.Point(552, 182);
            this.atomicNum_30.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_30.Name = "atomicNum_30";
            this.atomicNum_30.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_30.TabIndex = 117;
            this.atomicNum_30.Text = "30";
            this.atomicNum_30.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_30.Click += new System.EventHandler(this.Elem_AtNum_30_Click);
            this.atomicNum_30.MouseEnter += new System.EventHandler(this.Elem_AtNum_30_MouseEnter);
            this.atomicNum_30.MouseLeave += new System.EventHandler(this.Elem_AtNum_30_MouseLeave);
            // 
            // atomicNum_31
            // 
            this.atomicNum_31.BackColor = System.Drawing.Color.White;
            this.atomicNum_31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_31.Location = new System.Drawing.Point(602, 182);
            this.atomicNum_31.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_31.Name = "atomicNum_31";
            this.atomicNum_31.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_31.TabIndex = 118;
            this.atomicNum_31.Text = "31";
            this.atomicNum_31.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_31.Click += new System.EventHandler(this.Elem_AtNum_31_Click);
            this.atomicNum_31.MouseEnter += new System.EventHandler(this.Elem_AtNum_31_MouseEnter);
            this.atomicNum_31.MouseLeave += new System.EventHandler(this.Elem_AtNum_31_MouseLeave);
            // 
            // atomicNum_32
            // 
            this.atomicNum_32.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_32.Location = new System.Drawing.Point(652, 182);
            this.atomicNum_32.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_32.Name = "atomicNum_32";
            this.atomicNum_32.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_32.TabIndex = 119;
            this.atomicNum_32.Text = "32";
            this.atomicNum_32.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_33
            // 
            this.atomicNum_33.BackColor = System.Drawing.Color.White;
            this.atomicNum_33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_33.Location = new System.Drawing.Point(702, 182);
            this.atomicNum_33.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_33.Name = "atomicNum_33";
            this.atomicNum_33.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_33.TabIndex = 120;
            this.atomicNum_33.Text = "33";
            this.atomicNum_33.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_33.Click += new System.EventHandler(this.Elem_AtNum_33_Click);
            this.atomicNum_33.MouseEnter += new System.EventHandler(this.Elem_AtNum_33_MouseEnter);
            this.atomicNum_33.MouseLeave += new System.EventHandler(this.Elem_AtNum_33_MouseLeave);
            // 
            // atomicNum_5
            // 
            this.atomicNum_5.BackColor = System.Drawing.Color.White;
            this.atomicNum_5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_5.Location = new System.Drawing.Point(602, 82);
            this.atomicNum_5.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_5.Name = "atomicNum_5";
            this.atomicNum_5.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_5.TabIndex = 121;
            this.atomicNum_5.Text = "5";
            this.atomicNum_5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_5.Click += new System.EventHandler(this.Elem_AtNum_5_Click);
            this.atomicNum_5.MouseEnter += new System.EventHandler(this.Elem_AtNum_5_MouseEnter);
            this.atomicNum_5.MouseLeave += new System.EventHandler(this.Elem_AtNum_5_MouseLeave);
            // 
            // atomicNum_13
            // 
            this.atomicNum_13.BackColor = System.Drawing.Color.White;
            this.atomicNum_13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_13.Location = new System.Drawing.Point(602, 132);
            this.atomicNum_13.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_13.Name = "atomicNum_13";
            this.atomicNum_13.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_13.TabIndex = 122;
            this.atomicNum_13.Text = "13";
            this.atomicNum_13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_13.Click += new System.EventHandler(this.Elem_AtNum_13_Click);
            this.atomicNum_13.MouseEnter += new System.EventHandler(this.Elem_AtNum_13_MouseEnter);
            this.atomicNum_13.MouseLeave += new System.EventHandler(this.Elem_AtNum_13_MouseLeave);
            // 
            // atomicNum_6
            // 
            this.atomicNum_6.BackColor = System.Drawing.Color.White;
            this.atomicNum_6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_6.Location = new System.Drawing.Point(652, 82);
            this.atomicNum_6.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_6.Name = "atomicNum_6";
            this.atomicNum_6.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_6.TabIndex = 123;
            this.atomicNum_6.Text = "6";
            this.atomicNum_6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_6.Click += new System.EventHandler(this.Elem_AtNum_6_Click);
            this.atomicNum_6.MouseEnter += new System.EventHandler(this.Elem_AtNum_6_MouseEnter);
            this.atomicNum_6.MouseLeave += new System.EventHandler(this.Elem_AtNum_6_MouseLeave);
            // 
            // atomicNum_14
            // 
            this.atomicNum_14.BackColor = System.Drawing.Color.White;
            this.atomicNum_14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_14.Location = new System.Drawing.Point(652, 132);
            this.atomicNum_14.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_14.Name = "atomicNum_14";
            this.atomicNum_14.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_14.TabIndex = 124;
            this.atomicNum_14.Text = "14";
            this.atomicNum_14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_14.Click += new System.EventHandler(this.Elem_AtNum_14_Click);
            this.atomicNum_14.MouseEnter += new System.EventHandler(this.Elem_AtNum_14_MouseEnter);
            this.atomicNum_14.MouseLeave += new System.EventHandler(this.Elem_AtNum_14_MouseLeave);
            // 
            // atomicNum_7
            // 
            this.atomicNum_7.BackColor = System.Drawing.Color.White;
            this.atomicNum_7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_7.Location = new System.Drawing.Point(702, 82);
            this.atomicNum_7.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_7.Name = "atomicNum_7";
            this.atomicNum_7.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_7.TabIndex = 125;
            this.atomicNum_7.Text = "7";
            this.atomicNum_7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_7.Click += new System.EventHandler(this.Elem_AtNum_7_Click);
            this.atomicNum_7.MouseEnter += new System.EventHandler(this.Elem_AtNum_7_MouseEnter);
            this.atomicNum_7.MouseLeave += new System.EventHandler(this.Elem_AtNum_7_MouseLeave);
            // 
            // atomicNum_8
            // 
            this.atomicNum_8.BackColor = System.Drawing.Color.White;
            this.atomicNum_8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_8.Location = new System.Drawing.Point(752, 82);
            this.atomicNum_8.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_8.Name = "atomicNum_8";
            this.atomicNum_8.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_8.TabIndex = 126;
            this.atomicNum_8.Text = "8";
            this.atomicNum_8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_8.Click += new System.EventHandler(this.Elem_AtNum_8_Click);
            this.atomicNum_8.MouseEnter += new System.EventHandler(this.Elem_AtNum_8_MouseEnter);
            this.atomicNum_8.MouseLeave += new System.EventHandler(this.Elem_AtNum_8_MouseLeave);
            // 
            // atomicNum_15
            // 
            this.atomicNum_15.BackColor = System.Drawing.Color.White;
            this.atomicNum_15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_15.Location = new System.Drawing.Point(702, 132);
            this.atomicNum_15.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_15.Name = "atomicNum_15";
            this.atomicNum_15.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_15.TabIndex = 127;
            this.atomicNum_15.Text = "15";
            this.atomicNum_15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_15.Click += new System.EventHandler(this.Elem_AtNum_15_Click);
            this.atomicNum_15.MouseEnter += new System.EventHandler(this.Elem_AtNum_15_MouseEnter);
            this.atomicNum_15.MouseLeave += new System.EventHandler(this.Elem_AtNum_15_MouseLeave);
            // 
            // atomicNum_9
            // 
            this.atomicNum_9.BackColor = System.Drawing.Color.White;
            this.atomicNum_9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_9.Location = new System.Drawing.Point(802, 82);
            this.atomicNum_9.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_9.Name = "atomicNum_9";
            this.atomicNum_9.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_9.TabIndex = 128;
            this.atomicNum_9.Text = "9";
            this.atomicNum_9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_9.Click += new System.EventHandler(this.Elem_AtNum_9_Click);
            this.atomicNum_9.MouseEnter += new System.EventHandler(this.Elem_AtNum_9_MouseEnter);
            this.atomicNum_9.MouseLeave += new System.EventHandler(this.Elem_AtNum_9_MouseLeave);
            // 
            // atomicNum_2
            // 
            this.atomicNum_2.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_2.Location = new System.Drawing.Point(852, 32);
            this.atomicNum_2.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_2.Name = "atomicNum_2";
            this.atomicNum_2.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_2.TabIndex = 129;
            this.atomicNum_2.Text = "2";
            this.atomicNum_2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_10
            // 
            this.atomicNum_10.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_10.Location = new System.Drawing.Point(852, 82);
            this.atomicNum_10.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_10.Name = "atomicNum_10";
            this.atomicNum_10.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_10.TabIndex = 130;
            this.atomicNum_10.Text = "10";
            this.atomicNum_10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_16
            // 
            this.atomicNum_16.BackColor = System.Drawing.Color.White;
            this.atomicNum_16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_16.Location = new System.Drawing.Point(752, 132);
            this.atomicNum_16.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_16.Name = "atomicNum_16";
            this.atomicNum_16.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_16.TabIndex = 131;
            this.atomicNum_16.Text = "16";
            this.atomicNum_16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_16.Click += new System.EventHandler(this.Elem_AtNum_16_Click);
            this.atomicNum_16.MouseEnter += new System.EventHandler(this.Elem_AtNum_16_MouseEnter);
            this.atomicNum_16.MouseLeave += new System.EventHandler(this.Elem_AtNum_16_MouseLeave);
            // 
            // atomicNum_17
            // 
            this.atomicNum_17.BackColor = System.Drawing.Color.White;
            this.atomicNum_17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_17.Location = new System.Drawing.Point(802, 132);
            this.atomicNum_17.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_17.Name = "atomicNum_17";
            this.atomicNum_17.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_17.TabIndex = 132;
            this.atomicNum_17.Text = "17";
            this.atomicNum_17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_17.Click += new System.EventHandler(this.Elem_AtNum_17_Click);
            this.atomicNum_17.MouseEnter += new System.EventHandler(this.Elem_AtNum_17_MouseEnter);
            this.atomicNum_17.MouseLeave += new System.EventHandler(this.Elem_AtNum_17_MouseLeave);
            // 
            // atomicNum_18
            // 
            this.atomicNum_18.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_18.Location = new System.Drawing.Point(852, 132);
            this.atomicNum_18.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_18.Name = "atomicNum_18";
            this.atomicNum_18.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_18.TabIndex = 133;
            this.atomicNum_18.Text = "18";
            this.atomicNum_18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_34
            // 
            this.atomicNum_34.BackColor = System.Drawing.Color.White;
            this.atomicNum_34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_34.Location = new System.Drawing.Point(752, 182);
            this.atomicNum_34.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_34.Name = "atomicNum_34";
            this.atomicNum_34.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_34.TabIndex = 134;
            this.atomicNum_34.Text = "34";
            this.atomicNum_34.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_34.Click += new System.EventHandler(this.Elem_AtNum_34_Click);
            this.atomicNum_34.MouseEnter += new System.EventHandler(this.Elem_AtNum_34_MouseEnter);
            this.atomicNum_34.MouseLeave += new System.EventHandler(this.Elem_AtNum_34_MouseLeave);
            // 
            // atomicNum_35
            // 
            this.atomicNum_35.BackColor = System.Drawing.Color.White;
            this.atomicNum_35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_35.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_35.Location = new System.Drawing.Point(802, 182);
            this.atomicNum_35.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_35.Name = "atomicNum_35";
            this.atomicNum_35.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_35.TabIndex = 135;
            this.atomicNum_35.Text = "35";
            this.atomicNum_35.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_35.Click += new System.EventHandler(this.Elem_AtNum_35_Click);
            this.atomicNum_35.MouseEnter += new System.EventHandler(this.Elem_AtNum_35_MouseEnter);
            this.atomicNum_35.MouseLeave += new System.EventHandler(this.Elem_AtNum_35_MouseLeave);
            // 
            // atomicNum_36
            // 
            this.atomicNum_36.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_36.Location = new System.Drawing.Point(852, 182);
            this.atomicNum_36.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_36.Name = "atomicNum_36";
            this.atomicNum_36.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_36.TabIndex = 136;
            this.atomicNum_36.Text = "36";
            this.atomicNum_36.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_39
            // 
            this.atomicNum_39.BackColor = System.Drawing.Color.White;
            this.atomicNum_39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_39.Location = new System.Drawing.Point(102, 232);
            this.atomicNum_39.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_39.Name = "atomicNum_39";
            this.atomicNum_39.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_39.TabIndex = 137;
            this.atomicNum_39.Text = "39";
            this.atomicNum_39.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_39.Click += new System.EventHandler(this.Elem_AtNum_39_Click);
            this.atomicNum_39.MouseEnter += new System.EventHandler(this.Elem_AtNum_39_MouseEnter);
            this.atomicNum_39.MouseLeave += new System.EventHandler(this.Elem_AtNum_39_MouseLeave);
            // 
            // atomicNum_40
            // 
            this.atomicNum_40.BackColor = System.Drawing.Color.White;
            this.atomicNum_40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_40.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_40.Location = new System.Drawing.Point(152, 232);
            this.atomicNum_40.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_40.Name = "atomicNum_40";
            this.atomicNum_40.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_40.TabIndex = 138;
            this.atomicNum_40.Text = "40";
            this.atomicNum_40.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_40.Click += new System.EventHandler(this.Elem_AtNum_40_Click);
            this.atomicNum_40.MouseEnter += new System.EventHandler(this.Elem_AtNum_40_MouseEnter);
            this.atomicNum_40.MouseLeave += new System.EventHandler(this.Elem_AtNum_40_MouseLeave);
            // 
            // atomicNum_41
            // 
            this.atomicNum_41.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_41.Location = new System.Drawing.Point(202, 232);
            this.atomicNum_41.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_41.Name = "atomicNum_41";
            this.atomicNum_41.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_41.TabIndex = 139;
            this.atomicNum_41.Text = "41";
            this.atomicNum_41.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_42
            // 
            this.atomicNum_42.BackColor = System.Drawing.Color.White;
            this.atomicNum_42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_42.Location = new System.Drawing.Point(252, 232);
            this.atomicNum_42.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_42.Name = "atomicNum_42";
            this.atomicNum_42.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_42.TabIndex = 140;
            this.atomicNum_42.Text = "42";
            this.atomicNum_42.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_42.Click += new System.EventHandler(this.Elem_AtNum_42_Click);
            this.atomicNum_42.MouseEnter += new System.EventHandler(this.Elem_AtNum_42_MouseEnter);
            this.atomicNum_42.MouseLeave += new System.EventHandler(this.Elem_AtNum_42_MouseLeave);
            // 
            // atomicNum_43
            // 
            this.atomicNum_43.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_43.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_43.Location = new System.Drawing.Point(302, 232);
            this.atomicNum_43.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_43.Name = "atomicNum_43";
            this.atomicNum_43.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_43.TabIndex = 141;
            this.atomicNum_43.Text = "43";
            this.atomicNum_43.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_44
            // 
            this.atomicNum_44.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_44.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_44.Location = new System.Drawing.Point(352, 232);
            this.atomicNum_44.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_44.Name = "atomicNum_44";
            this.atomicNum_44.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_44.TabIndex = 142;
            this.atomicNum_44.Text = "44";
            this.atomicNum_44.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_45
            // 
            this.atomicNum_45.BackColor = System.Drawing.Color.White;
            this.atomicNum_45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_45.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_45.Location = new System.Drawing.Point(402, 232);
            this.atomicNum_45.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_45.Name = "atomicNum_45";
            this.atomicNum_45.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_45.TabIndex = 143;
            this.atomicNum_45.Text = "45";
            this.atomicNum_45.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_45.Click += new System.EventHandler(this.Elem_AtNum_45_Click);
            this.atomicNum_45.MouseEnter += new System.EventHandler(this.Elem_AtNum_45_MouseEnter);
            this.atomicNum_45.MouseLeave += new System.EventHandler(this.Elem_AtNum_45_MouseLeave);
            // 
            // atomicNum_46
            // 
            this.atomicNum_46.BackColor = System.Drawing.Color.White;
            this.atomicNum_46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_46.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_46.Location = new System.Drawing.Point(452, 232);
            this.atomicNum_46.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_46.Name = "atomicNum_46";
            this.atomicNum_46.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_46.TabIndex = 144;
            this.atomicNum_46.Text = "46";
            this.atomicNum_46.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_46.Click += new System.EventHandler(this.Elem_AtNum_46_Click);
            this.atomicNum_46.MouseEnter += new System.EventHandler(this.Elem_AtNum_46_MouseEnter);
            this.atomicNum_46.MouseLeave += new System.EventHandler(this.Elem_AtNum_46_MouseLeave);
            // 
            // atomicNum_47
            // 
            this.atomicNum_47.BackColor = System.Drawing.Color.White;
            this.atomicNum_47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_47.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_47.Location = new System.Drawing.Point(502, 232);
            this.atomicNum_47.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_47.Name = "atomicNum_47";
            this.atomicNum_47.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_47.TabIndex = 145;
            this.atomicNum_47.Text = "47";
            this.atomicNum_47.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_47.Click += new System.EventHandler(this.Elem_AtNum_47_Click);
            this.atomicNum_47.MouseEnter += new System.EventHandler(this.Elem_AtNum_47_MouseEnter);
            this.atomicNum_47.MouseLeave += new System.EventHandler(this.Elem_AtNum_47_MouseLeave);
            // 
            // atomicNum_48
            // 
            this.atomicNum_48.BackColor = System.Drawing.Color.White;
            this.atomicNum_48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_48.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_48.Location = new System.Drawing.Point(552, 232);
            this.atomicNum_48.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_48.Name = "atomicNum_48";
            this.atomicNum_48.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_48.TabIndex = 146;
            this.atomicNum_48.Text = "48";
            this.atomicNum_48.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_48.Click += new System.EventHandler(this.Elem_AtNum_48_Click);
            this.atomicNum_48.MouseEnter += new System.EventHandler(this.Elem_AtNum_48_MouseEnter);
            this.atomicNum_48.MouseLeave += new System.EventHandler(this.Elem_AtNum_48_MouseLeave);
            // 
            // atomicNum_49
            // 
            this.atomicNum_49.BackColor = System.Drawing.Color.White;
            this.atomicNum_49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_49.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_49.Location = new System.Drawing.Point(602, 232);
            this.atomicNum_49.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_49.Name = "atomicNum_49";
            this.atomicNum_49.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_49.TabIndex = 147;
            this.atomicNum_49.Text = "49";
            this.atomicNum_49.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_49.Click += new System.EventHandler(this.Elem_AtNum_49_Click);
            this.atomicNum_49.MouseEnter += new System.EventHandler(this.Elem_AtNum_49_MouseEnter);
            this.atomicNum_49.MouseLeave += new System.EventHandler(this.Elem_AtNum_49_MouseLeave);
            // 
            // atomicNum_50
            // 
            this.atomicNum_50.BackColor = System.Drawing.Color.White;
            this.atomicNum_50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_50.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_50.Location = new System.Drawing.Point(652, 232);
            this.atomicNum_50.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_50.Name = "atomicNum_50";
            this.atomicNum_50.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_50.TabIndex = 148;
            this.atomicNum_50.Text = "50";
            this.atomicNum_50.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_50.Click += new System.EventHandler(this.Elem_AtNum_50_Click);
            this.atomicNum_50.MouseEnter += new System.EventHandler(this.Elem_AtNum_50_MouseEnter);
            this.atomicNum_50.MouseLeave += new System.EventHandler(this.Elem_AtNum_50_MouseLeave);
            // 
            // atomicNum_51
            // 
            this.atomicNum_51.BackColor = System.Drawing.Color.White;
            this.atomicNum_51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_51.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_51.Location = new System.Drawing.Point(702, 232);
            this.atomicNum_51.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_51.Name = "atomicNum_51";
            this.atomicNum_51.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_51.TabIndex = 149;
            this.atomicNum_51.Text = "51";
            this.atomicNum_51.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_51.Click += new System.EventHandler(this.Elem_AtNum_51_Click);
            this.atomicNum_51.MouseEnter += new System.EventHandler(this.Elem_AtNum_51_MouseEnter);
            this.atomicNum_51.MouseLeave += new System.EventHandler(this.Elem_AtNum_51_MouseLeave);
            // 
            // atomicNum_52
            // 
            this.atomicNum_52.BackColor = System.Drawing.Color.White;
            this.atomicNum_52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_52.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_52.Location = new System.Drawing.Point(752, 232);
            this.atomicNum_52.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_52.Name = "atomicNum_52";
            this.atomicNum_52.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_52.TabIndex = 150;
            this.atomicNum_52.Text = "52";
            this.atomicNum_52.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_52.Click += new System.EventHandler(this.Elem_AtNum_52_Click);
            this.atomicNum_52.MouseEnter += new System.EventHandler(this.Elem_AtNum_52_MouseEnter);
            this.atomicNum_52.MouseLeave += new System.EventHandler(this.Elem_AtNum_52_MouseLeave);
            // 
            // atomicNum_53
            // 
            this.atomicNum_53.BackColor = System.Drawing.Color.White;
            this.atomicNum_53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_53.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_53.Location = new System.Drawing.Point(802, 232);
            this.atomicNum_53.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_53.Name = "atomicNum_53";
            this.atomicNum_53.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_53.TabIndex = 151;
            this.atomicNum_53.Text = "53";
            this.atomicNum_53.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_53.Click += new System.EventHandler(this.Elem_AtNum_53_Click);
            this.atomicNum_53.MouseEnter += new System.EventHandler(this.Elem_AtNum_53_MouseEnter);
            this.atomicNum_53.MouseLeave += new System.EventHandler(this.Elem_AtNum_53_MouseLeave);
            // 
            // atomicNum_54
            // 
            this.atomicNum_54.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_54.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_54.Location = new System.Drawing.Point(852, 232);
            this.atomicNum_54.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_54.Name = "atomicNum_54";
            this.atomicNum_54.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_54.TabIndex = 152;
            this.atomicNum_54.Text = "54";
            this.atomicNum_54.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_86
            // 
            this.atomicNum_86.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_86.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_86.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_86.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_86.Location = new System.Drawing.Point(852, 282);
            this.atomicNum_86.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_86.Name = "atomicNum_86";
            this.atomicNum_86.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_86.TabIndex = 153;
            this.atomicNum_86.Text = "86";
            this.atomicNum_86.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_118
            // 
            this.atomicNum_118.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_118.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_118.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_118.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_118.Location = new System.Drawing.Point(852, 332);
            this.atomicNum_118.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_118.Name = "atomicNum_118";
            this.atomicNum_118.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_118.TabIndex = 154;
            this.atomicNum_118.Text = "118";
            this.atomicNum_118.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_85
            // 
            this.atomicNum_85.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_85.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_85.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_85.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_85.Location = new System.Drawing.Point(802, 282);
            this.atomicNum_85.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_85.Name = "atomicNum_85";
            this.atomicNum_85.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_85.TabIndex = 155;
            this.atomicNum_85.Text = "85";
            this.atomicNum_85.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_84
            // 
            this.atomicNum_84.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_84.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_84.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_84.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_84.Location = new System.Drawing.Point(752, 282);
            this.atomicNum_84.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_84.Name = "atomicNum_84";
            this.atomicNum_84.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_84.TabIndex = 156;
            this.atomicNum_84.Text = "84";
            this.atomicNum_84.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_83
            // 
            this.atomicNum_83.BackColor = System.Drawing.Color.White;
            this.atomicNum_83.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_83.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_83.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_83.Location = new System.Drawing.Point(702, 282);
            this.atomicNum_83.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_83.Name = "atomicNum_83";
            this.atomicNum_83.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_83.TabIndex = 157;
            this.atomicNum_83.Text = "83";
            this.atomicNum_83.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_83.Click += new System.EventHandler(this.Elem_AtNum_83_Click);
            this.atomicNum_83.MouseEnter += new System.EventHandler(this.Elem_AtNum_83_MouseEnter);
            this.atomicNum_83.MouseLeave += new System.EventHandler(this.Elem_AtNum_83_MouseLeave);
            // 
            // atomicNum_117
            // 
            this.atomicNum_117.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_117.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_117.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_117.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_117.Location = new System.Drawing.Point(802, 332);
            this.atomicNum_117.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_117.Name = "atomicNum_117";
            this.atomicNum_117.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_117.TabIndex = 158;
            this.atomicNum_117.Text = "117";
            this.atomicNum_117.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_116
            // 
            this.atomicNum_116.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_116.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_116.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_116.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_116.Location = new System.Drawing.Point(752, 332);
            this.atomicNum_116.Margin = new System.Windows.Forms.Padding(0,0,0,1);
            this.atomicNum_116.Name = "atomicNum_116";
            this.atomicNum_116.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_116.TabIndex = 159;
            this.atomicNum_116.Text = "116";
            this.atomicNum_116.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_115
            // 
            this.atomicNum_115.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_115.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }
}
