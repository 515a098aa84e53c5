/*
 * Styles element number and symbol labels, fills a 14-by-4 table, and wires click and hover
 * handlers only on white labels.
 */
namespace SyroZo
{
    partial class ListOfIonsPresent
    {
        private void InitializeComponentPart4()
        {
            this.atomicNum_115.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_115.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_115.Location = new System.Drawing.Point(702, 332);
            this.atomicNum_115.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_115.Name = "atomicNum_115";
            this.atomicNum_115.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_115.TabIndex = 160;
            this.atomicNum_115.Text = "115";
            this.atomicNum_115.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_82
            // 
            this.atomicNum_82.BackColor = System.Drawing.Color.White;
            this.atomicNum_82.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_82.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_82.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_82.Location = new System.Drawing.Point(652, 282);
            this.atomicNum_82.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_82.Name = "atomicNum_82";
            this.atomicNum_82.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_82.TabIndex = 161;
            this.atomicNum_82.Text = "82";
            this.atomicNum_82.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_82.Click += new System.EventHandler(this.Elem_AtNum_82_Click);
            this.atomicNum_82.MouseEnter += new System.EventHandler(this.Elem_AtNum_82_MouseEnter);
            this.atomicNum_82.MouseLeave += new System.EventHandler(this.Elem_AtNum_82_MouseLeave);
            // 
            // atomicNum_114
            // 
            this.atomicNum_114.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_114.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_114.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_114.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_114.Location = new System.Drawing.Point(652, 332);
            this.atomicNum_114.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_114.Name = "atomicNum_114";
            this.atomicNum_114.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_114.TabIndex = 162;
            this.atomicNum_114.Text = "114";
            this.atomicNum_114.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_81
            // 
            this.atomicNum_81.BackColor = System.Drawing.Color.White;
            this.atomicNum_81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_81.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_81.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_81.Location = new System.Drawing.Point(602, 282);
            this.atomicNum_81.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_81.Name = "atomicNum_81";
            this.atomicNum_81.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_81.TabIndex = 163;
            this.atomicNum_81.Text = "81";
            this.atomicNum_81.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_81.Click += new System.EventHandler(this.Elem_AtNum_81_Click);
            this.atomicNum_81.MouseEnter += new System.EventHandler(this.Elem_AtNum_81_MouseEnter);
            this.atomicNum_81.MouseLeave += new System.EventHandler(this.Elem_AtNum_81_MouseLeave);
            // 
            // atomicNum_113
            // 
            this.atomicNum_113.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_113.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_113.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_113.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_113.Location = new System.Drawing.Point(602, 332);
            this.atomicNum_113.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_113.Name = "atomicNum_113";
            this.atomicNum_113.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_113.TabIndex = 164;
            this.atomicNum_113.Text = "113";
            this.atomicNum_113.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_80
            // 
            this.atomicNum_80.BackColor = System.Drawing.Color.White;
            this.atomicNum_80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_80.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_80.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_80.Location = new System.Drawing.Point(552, 282);
            this.atomicNum_80.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_80.Name = "atomicNum_80";
            this.atomicNum_80.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_80.TabIndex = 165;
            this.atomicNum_80.Text = "80";
            this.atomicNum_80.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_80.Click += new System.EventHandler(this.Elem_AtNum_80_Click);
            this.atomicNum_80.MouseEnter += new System.EventHandler(this.Elem_AtNum_80_MouseEnter);
            this.atomicNum_80.MouseLeave += new System.EventHandler(this.Elem_AtNum_80_MouseLeave);
            // 
            // atomicNum_112
            // 
            this.atomicNum_112.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_112.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_112.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_112.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_112.Location = new System.Drawing.Point(552, 332);
            this.atomicNum_112.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_112.Name = "atomicNum_112";
            this.atomicNum_112.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_112.TabIndex = 166;
            this.atomicNum_112.Text = "112";
            this.atomicNum_112.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_79
            // 
            this.atomicNum_79.BackColor = System.Drawing.Color.White;
            this.atomicNum_79.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_79.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_79.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_79.Location = new System.Drawing.Point(502, 282);
            this.atomicNum_79.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_79.Name = "atomicNum_79";
            this.atomicNum_79.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_79.TabIndex = 167;
            this.atomicNum_79.Text = "79";
            this.atomicNum_79.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_79.Click += new System.EventHandler(this.Elem_AtNum_79_Click);
            this.atomicNum_79.MouseEnter += new System.EventHandler(this.Elem_AtNum_79_MouseEnter);
            this.atomicNum_79.MouseLeave += new System.EventHandler(this.Elem_AtNum_79_MouseLeave);
            // 
            // atomicNum_111
            // 
            this.atomicNum_111.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_111.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_111.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_111.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_111.Location = new System.Drawing.Point(502, 332);
            this.atomicNum_111.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_111.Name = "atomicNum_111";
            this.atomicNum_111.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_111.TabIndex = 168;
            this.atomicNum_111.Text = "111";
            this.atomicNum_111.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_78
            // 
            this.atomicNum_78.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_78.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_78.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_78.Location = new System.Drawing.Point(452, 282);
            this.atomicNum_78.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_78.Name = "atomicNum_78";
            this.atomicNum_78.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_78.TabIndex = 169;
            this.atomicNum_78.Text = "78";
            this.atomicNum_78.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_110
            // 
            this.atomicNum_110.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_110.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_110.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_110.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_110.Location = new System.Drawing.Point(452, 332);
            this.atomicNum_110.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_110.Name = "atomicNum_110";
            this.atomicNum_110.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_110.TabIndex = 170;
            this.atomicNum_110.Text = "110";
            this.atomicNum_110.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_77
            // 
            this.atomicNum_77.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_77.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_77.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_77.Location = new System.Drawing.Point(402, 282);
            this.atomicNum_77.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_77.Name = "atomicNum_77";
            this.atomicNum_77.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_77.TabIndex = 171;
            this.atomicNum_77.Text = "77";
            this.atomicNum_77.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_76
            // 
            this.atomicNum_76.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_76.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_76.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_76.Location = new System.Drawing.Point(352, 282);
            this.atomicNum_76.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_76.Name = "atomicNum_76";
            this.atomicNum_76.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_76.TabIndex = 172;
            this.atomicNum_76.Text = "76";
            this.atomicNum_76.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_75
            // 
            this.atomicNum_75.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_75.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_75.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_75.Location = new System.Drawing.Point(302, 282);
            this.atomicNum_75.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_75.Name = "atomicNum_75";
            this.atomicNum_75.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_75.TabIndex = 173;
            this.atomicNum_75.Text = "75";
            this.atomicNum_75.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_74
            // 
            this.atomicNum_74.BackColor = System.Drawing.Color.White;
            this.atomicNum_74.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_74.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_74.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_74.Location = new System.Drawing.Point(252, 282);
            this.atomicNum_74.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_74.Name = "atomicNum_74";
            this.atomicNum_74.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_74.TabIndex = 174;
            this.atomicNum_74.Text = "74";
            this.atomicNum_74.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_74.Click += new System.EventHandler(this.Elem_AtNum_74_Click);
            this.atomicNum_74.MouseEnter += new System.EventHandler(this.Elem_AtNum_74_MouseEnter);
            this.atomicNum_74.MouseLeave += new System.EventHandler(this.Elem_AtNum_74_MouseLeave);
            // 
            // atomicNum_106
            // 
            this.atomicNum_106.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_106.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_106.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_106.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_106.Location = new System.Drawing.Point(252, 332);
            this.atomicNum_106.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_106.Name = "atomicNum_106";
            this.atomicNum_106.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_106.TabIndex = 175;
            this.atomicNum_106.Text = "106";
            this.atomicNum_106.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_107
            // 
            this.atomicNum_107.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_107.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_107.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_107.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_107.Location = new System.Drawing.Point(302, 332);
            this.atomicNum_107.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_107.Name = "atomicNum_107";
            this.atomicNum_107.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_107.TabIndex = 176;
            this.atomicNum_107.Text = "107";
            this.atomicNum_107.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_108
            // 
            this.atomicNum_108.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_108.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_108.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_108.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_108.Location = new System.Drawing.Point(352, 332);
            this.atomicNum_108.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_108.Name = "atomicNum_108";
            this.atomicNum_108.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_108.TabIndex = 177;
            this.atomicNum_108.Text = "108";
            this.atomicNum_108.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_109
            // 
            this.atomicNum_109.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_109.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_109.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_109.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_109.Location = new System.Drawing.Point(402, 332);
            this.atomicNum_109.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_109.Name = "atomicNum_109";
            this.atomicNum_109.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_109.TabIndex = 178;
            this.atomicNum_109.Text = "109";
            this.atomicNum_109.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_89
            // 
            this.atomicNum_89.BackColor = System.Drawing.Color.White;
            this.atomicNum_89.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_89.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_89.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_89.Location = new System.Drawing.Point(102, 332);
            this.atomicNum_89.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_89.Name = "atomicNum_89";
            this.atomicNum_89.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_89.TabIndex = 179;
            this.atomicNum_89.Text = "89 **";
            this.atomicNum_89.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_89.Click += new System.EventHandler(this.Elem_AtNum_89_Click);
            this.atomicNum_89.MouseEnter += new System.EventHandler(this.Elem_AtNum_89_MouseEnter);
            this.atomicNum_89.MouseLeave += new System.EventHandler(this.Elem_AtNum_89_MouseLeave);
            // 
            // atomicNum_57
            // 
            this.atomicNum_57.BackColor = System.Drawing.Color.White;
            this.atomicNum_57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_57.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_57.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_57.Location = new System.Drawing.Point(102, 282);
            this.atomicNum_57.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_57.Name = "atomicNum_57";
            this.atomicNum_57.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_57.TabIndex = 180;
            this.atomicNum_57.Text = "57 *";
            this.atomicNum_57.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_57.Click += new System.EventHandler(this.Elem_AtNum_57_Click);
            this.atomicNum_57.MouseEnter += new System.EventHandler(this.Elem_AtNum_57_MouseEnter);
            this.atomicNum_57.MouseLeave += new System.EventHandler(this.Elem_AtNum_57_MouseLeave);
            // 
            // atomicNum_72
            // 
            this.atomicNum_72.BackColor = System.Drawing.Color.White;
            this.atomicNum_72.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_72.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_72.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_72.Location = new System.Drawing.Point(152, 282);
            this.atomicNum_72.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_72.Name = "atomicNum_72";
            this.atomicNum_72.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_72.TabIndex = 181;
            this.atomicNum_72.Text = "72";
            this.atomicNum_72.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_72.Click += new System.EventHandler(this.Elem_AtNum_72_Click);
            this.atomicNum_72.MouseEnter += new System.EventHandler(this.Elem_AtNum_72_MouseEnter);
            this.atomicNum_72.MouseLeave += new System.EventHandler(this.Elem_AtNum_72_MouseLeave);
            // 
            // atomicNum_73
            // 
            this.atomicNum_73.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_73.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_73.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_73.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_73.Location = new System.Drawing.Point(202, 282);
            this.atomicNum_73.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_73.Name = "atomicNum_73";
            this.atomicNum_73.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_73.TabIndex = 182;
            this.atomicNum_73.Text = "73";
            this.atomicNum_73.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_104
            // 
            this.atomicNum_104.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_104.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_104.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_104.Location = new System.Drawing.Point(152, 332);
            this.atomicNum_104.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_104.Name = "atomicNum_104";
            this.atomicNum_104.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_104.TabIndex = 183;
            this.atomicNum_104.Text = "104";
            this.atomicNum_104.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // atomicNum_105
            // 
            this.atomicNum_105.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_105.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_105.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_105.Location = new System.Drawing.Point(202, 332);
            this.atomicNum_105.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_105.Name = "atomicNum_105";
            this.atomicNum_105.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_105.TabIndex = 184;
            this.atomicNum_105.Text = "105";
            this.atomicNum_105.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 14;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Controls.Add(this.Element_103, 13, 2);
            this.tableLayoutPanel1.Controls.Add(this.Element_102, 12, 2);
            this.tableLayoutPanel1.Controls.Add(this.Element_101, 11, 2);
            this.tableLayoutPanel1.Controls.Add(this.Element_100, 10, 2);
            this.tableLayoutPanel1.Controls.Add(this.Element_99, 9, 2);
            this.tableLayoutPanel1.Controls.Add(this.Element_98, 8, 2);
            this.tableLayoutPanel1.Controls.Add(this.Element_97, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.Element_96, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.Element_95, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.Element_94, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_71, 13, 1);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_70, 12, 1);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_69, 11, 1);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_68, 10, 1);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_67, 9, 1);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_66, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_65, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_64, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_63, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_62, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_61, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_60, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_59, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_58, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Element_65, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_64, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_61, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_60, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_59, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_58, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_62, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_63, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_66, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_67, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_68, 10, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_69, 11, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_70, 12, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_71, 13, 0);
            this.tableLayoutPanel1.Controls.Add(this.Element_90, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Element_91, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.Element_92, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.Element_93, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_90, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_91, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_92, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_93, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_94, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_95, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_96, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_97, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_98, 8, 3);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_99, 9, 3);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_100, 10, 3);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_101, 11, 3);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_102, 12, 3);
            this.tableLayoutPanel1.Controls.Add(this.atomicNum_103, 13, 3);
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(372, 652);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(704, 104);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // Element_103
            // 
            this.Element_103.BackColor = System.Drawing.Color.Transparent;
            this.Element_103.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_103.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_103.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_103.Location = new System.Drawing.Point(652, 52);
            this.Element_103.Margin = new System.Windows.Forms.Padding(0);
            this.Element_103.Name = "Element_103";
            this.Element_103.Size = new System.Drawing.Size(50, 30);
            this.Element_103.TabIndex = 289;
            this.Element_103.Text = "Lr";
            this.Element_103.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Element_102
            // 
            this.Element_102.BackColor = System.Drawing.Color.Transparent;
            this.Element_102.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_102.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_102.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_102.Location = new System.Drawing.Point(602, 52);
            this.Element_102.Margin = new System.Windows.Forms.Padding(0);
            this.Element_102.Name = "Element_102";
            this.Element_102.Size = new System.Drawing.Size(50, 30);
            this.Element_102.TabIndex = 288;
            this.Element_102.Text = "No";
            this.Element_102.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Element_101
            // 
            this.Element_101.BackColor = System.Drawing.Color.Transparent;
            this.Element_101.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_101.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_101.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_101.Location = new System.Drawing.Point(552, 52);
            this.Element_101.Margin = new System.Windows.Forms.Padding(0);
            this.Element_101.Name = "Element_101";
            this.Element_101.Size = new System.Drawing.Size(50, 30);
            this.Element_101.TabIndex = 287;
            this.Element_101.Text = "Md";
            this.Element_101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Element_100
            // 
            this.Element_100.BackColor = System.Drawing.Color.Transparent;
            this.Element_100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_100.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_100.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_100.Location = new System.Drawing.Point(502, 52);
            this.Element_100.Margin = new System.Windows.Forms.Padding(0);
            this.Element_100.Name = "Element_100";
            this.Element_100.Size = new System.Drawing.Size(50, 30);
            this.Element_100.TabIndex = 286;
            this.Element_100.Text = "Fm";
            this.Element_100.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Element_99
            // 
            this.Element_99.BackColor = System.Drawing.Color.Transparent;
            this.Element_99.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_99.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_99.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_99.Location = new System.Drawing.Point(452, 52);
            this.Element_99.Margin = new System.Windows.Forms.Padding(0);
            this.Element_99.Name = "Element_99";
            this.Element_99.Size = new System.Drawing.Size(50, 30);
            this.Element_99.TabIndex = 285;
            this.Element_99.Text = "Es";
            this.Element_99.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Element_98
            // 
            this.Element_98.BackColor = System.Drawing.Color.White;
            this.Element_98.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_98.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_98.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_98.Location = new System.Drawing.Point(402, 52);
            this.Element_98.Margin = new System.Windows.Forms.Padding(0);
            this.Element_98.Name = "Element_98";
            this.Element_98.Size = new System.Drawing.Size(50, 30);
            this.Element_98.TabIndex = 284;
            this.Element_98.Text = "Cf";
            this.Element_98.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_98.Click += new System.EventHandler(this.Elem_AtNum_98_Click);
            this.Element_98.MouseEnter += new System.EventHandler(this.Elem_AtNum_98_MouseEnter);
            this.Element_98.MouseLeave += new System.EventHandler(this.Elem_AtNum_98_MouseLeave);
            // 
            // Element_97
            // 
            this.Element_97.BackColor = System.Drawing.Color.White;
            this.Element_97.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_97.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_97.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_97.Location = new System.Drawing.Point(352, 52);
            this.Element_97.Margin = new System.Windows.Forms.Padding(0);
            this.Element_97.Name = "Element_97";
            this.Element_97.Size = new System.Drawing.Size(50, 30);
            this.Element_97.TabIndex = 283;
            this.Element_97.Text = "Bk";
            this.Element_97.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_97.Click += new System.EventHandler(this.Elem_AtNum_97_Click);
            this.Element_97.MouseEnter += new System.EventHandler(this.Elem_AtNum_97_MouseEnter);
            this.Element_97.MouseLeave += new System.EventHandler(this.Elem_AtNum_97_MouseLeave);
            // 
            // Element_96
            // 
            this.Element_96.BackColor = System.Drawing.Color.White;
            this.Element_96.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_96.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_96.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_96.Location = new System.Drawing.Point(302, 52);
            this.Element_96.Margin = new System.Windows.Forms.Padding(0);
            this.Element_96.Name = "Element_96";
            this.Element_96.Size = new System.Drawing.Size(50, 30);
            this.Element_96.TabIndex = 282;
            this.Element_96.Text = "Cm";
            this.Element_96.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_96.Click += new System.EventHandler(this.Elem_AtNum_96_Click);
            this.Element_96.MouseEnter += new System.EventHandler(this.Elem_AtNum_96_MouseEnter);
            this.Element_96.MouseLeave += new System.EventHandler(this.Elem_AtNum_96_MouseLeave);
            // 
            // Element_95
            // 
            this.Element_95.BackColor = System.Drawing.Color.White;
            this.Element_95.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_95.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_95.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_95.Location = new System.Drawing.Point(252, 52);
            this.Element_95.Margin = new System.Windows.Forms.Padding(0);
            this.Element_95.Name = "Element_95";
            this.Element_95.Size = new System.Drawing.Size(50, 30);
            this.Element_95.TabIndex = 281;
            this.Element_95.Text = "Am";
            this.Element_95.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_95.Click += new System.EventHandler(this.Elem_AtNum_95_Click);
            this.Element_95.MouseEnter += new System.EventHandler(this.Elem_AtNum_95_MouseEnter);
            this.Element_95.MouseLeave += new System.EventHandler(this.Elem_AtNum_95_MouseLeave);
            // 
            // Element_94
            // 
            this.Element_94.BackColor = System.Drawing.Color.White;
            this.Element_94.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_94.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_94.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_94.Location = new System.Drawing.Point(202, 52);
            this.Element_94.Margin = new System.Windows.Forms.Padding(0);
            this.Element_94.Name = "Element_94";
            this.Element_94.Size = new System.Drawing.Size(50, 30);
            this.Element_94.TabIndex = 280;
            this.Element_94.Text = "Pu";
            this.Element_94.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_94.Click += new System.EventHandler(this.Elem_AtNum_94_Click);
            this.Element_94.MouseEnter += new System.EventHandler(this.Elem_AtNum_94_MouseEnter);
            this.Element_94.MouseLeave += new System.EventHandler(this.Elem_AtNum_94_MouseLeave);
            // 
            // atomicNum_71
            // 
            this.atomicNum_71.BackColor = System.Drawing.Color.White;
            this.atomicNum_71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_71.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_71.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_71.Location = new System.Drawing.Point(652, 32);
            this.atomicNum_71.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_71.Name = "atomicNum_71";
            this.atomicNum_71.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_71.TabIndex = 275;
            this.atomicNum_71.Text = "71";
            this.atomicNum_71.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_71.Click += new System.EventHandler(this.Elem_AtNum_71_Click);
            this.atomicNum_71.MouseEnter += new System.EventHandler(this.Elem_AtNum_71_MouseEnter);
            this.atomicNum_71.MouseLeave += new System.EventHandler(this.Elem_AtNum_71_MouseLeave);
            // 
            // atomicNum_70
            // 
            this.atomicNum_70.BackColor = System.Drawing.Color.White;
            this.atomicNum_70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_70.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_70.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_70.Location = new System.Drawing.Point(602, 32);
            this.atomicNum_70.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_70.Name = "atomicNum_70";
            this.atomicNum_70.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_70.TabIndex = 274;
            this.atomicNum_70.Text = "70";
            this.atomicNum_70.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_70.Click += new System.EventHandler(this.atomicNum_70_Click);
            this.atomicNum_70.MouseEnter += new System.EventHandler(this.atomicNum_70_MouseEnter);
            this.atomicNum_70.MouseLeave += new System.EventHandler(this.atomicNum_70_MouseLeave);
            // 
            // atomicNum_69
            // 
            this.atomicNum_69.BackColor = System.Drawing.Color.White;
            this.atomicNum_69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_69.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_69.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_69.Location = new System.Drawing.Point(552, 32);
            this.atomicNum_69.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_69.Name = "atomicNum_69";
            this.atomicNum_69.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_69.TabIndex = 273;
            this.atomicNum_69.Text = "69";
            this.atomicNum_69.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_69.Click += new System.EventHandler(this.atomicNum_69_Click);
            this.atomicNum_69.MouseEnter += new System.EventHandler(this.Elem_AtNum_69_MouseEnter);
            this.atomicNum_69.MouseLeave += new System.EventHandler(this.Elem_AtNum_69_MouseLeave);
            // 
            // atomicNum_68
            // 
            this.atomicNum_68.BackColor = System.Drawing.Color.White;
            this.atomicNum_68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_68.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_68.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_68.Location = new System.Drawing.Point(502, 32);
            this.atomicNum_68.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_68.Name = "atomicNum_68";
            this.atomicNum_68.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_68.TabIndex = 272;
            this.atomicNum_68.Text = "68";
            this.atomicNum_68.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_68.Click += new System.EventHandler(this.Elem_AtNum_68_Click);
            this.atomicNum_68.MouseEnter += new System.EventHandler(this.Elem_AtNum_68_MouseEnter);
            this.atomicNum_68.MouseLeave += new System.EventHandler(this.Elem_AtNum_68_MouseLeave);
            // 
            // atomicNum_67
            // 
            this.atomicNum_67.BackColor = System.Drawing.Color.White;
            this.atomicNum_67.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_67.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_67.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_67.Location = new System.Drawing.Point(452, 32);
            this.atomicNum_67.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_67.Name = "atomicNum_67";
            this.atomicNum_67.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_67.TabIndex = 271;
            this.atomicNum_67.Text = "67";
            this.atomicNum_67.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_67.Click += new System.EventHandler(this.Elem_AtNum_67_Click);
            this.atomicNum_67.MouseEnter += new System.EventHandler(this.Elem_AtNum_67_MouseEnter);
            this.atomicNum_67.MouseLeave += new System.EventHandler(this.Elem_AtNum_67_MouseLeave);
            // 
            // atomicNum_66
            // 
            this.atomicNum_66.BackColor = System.Drawing.Color.White;
            this.atomicNum_66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_66.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_66.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_66.Location = new System.Drawing.Point(402, 32);
            this.atomicNum_66.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_66.Name = "atomicNum_66";
            this.atomicNum_66.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_66.TabIndex = 270;
            this.atomicNum_66.Text = "66";
            this.atomicNum_66.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_66.Click += new System.EventHandler(this.Elem_AtNum_66_Click);
            this.atomicNum_66.MouseEnter += new System.EventHandler(this.Elem_AtNum_66_MouseEnter);
            this.atomicNum_66.MouseLeave += new System.EventHandler(this.Elem_AtNum_66_MouseLeave);
            // 
            // atomicNum_65
            // 
            this.atomicNum_65.BackColor = System.Drawing.Color.White;
            this.atomicNum_65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_65.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_65.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_65.Location = new System.Drawing.Point(352, 32);
            this.atomicNum_65.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_65.Name = "atomicNum_65";
            this.atomicNum_65.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_65.TabIndex = 269;
            this.atomicNum_65.Text = "65";
            this.atomicNum_65.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_65.Click += new System.EventHandler(this.Elem_AtNum_65_Click);
            this.atomicNum_65.MouseEnter += new System.EventHandler(this.Elem_AtNum_65_MouseEnter);
            this.atomicNum_65.MouseLeave += new System.EventHandler(this.Elem_AtNum_65_MouseLeave);
            // 
            // atomicNum_64
            // 
            this.atomicNum_64.BackColor = System.Drawing.Color.White;
            this.atomicNum_64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_64.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_64.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_64.Location = new System.Drawing.Point(302, 32);
            this.atomicNum_64.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_64.Name = "atomicNum_64";
            this.atomicNum_64.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_64.TabIndex = 268;
            this.atomicNum_64.Text = "64";
            this.atomicNum_64.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_64.Click += new System.EventHandler(this.Elem_AtNum_64_Click);
            this.atomicNum_64.MouseEnter += new System.EventHandler(this.Elem_AtNum_64_MouseEnter);
            this.atomicNum_64.MouseLeave += new System.EventHandler(this.Elem_AtNum_64_MouseLeave);
            // 
            // atomicNum_63
            // 
            this.atomicNum_63.BackColor = System.Drawing.Color.White;
            this.atomicNum_63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_63.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_63.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_63.Location = new System.Drawing.Point(252, 32);
            this.atomicNum_63.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_63.Name = "atomicNum_63";
            this.atomicNum_63.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_63.TabIndex = 267;
            this.atomicNum_63.Text = "63";
            this.atomicNum_63.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_63.Click += new System.EventHandler(this.Elem_AtNum_63_Click);
            this.atomicNum_63.MouseEnter += new System.EventHandler(this.Elem_AtNum_63_MouseEnter);
            this.atomicNum_63.MouseLeave += new System.EventHandler(this.Elem_AtNum_63_MouseLeave);
            // 
            // atomicNum_62
            // 
            this.atomicNum_62.BackColor = System.Drawing.Color.White;
            this.atomicNum_62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_62.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_62.Location = new System.Drawing.Point(202, 32);
            this.atomicNum_62.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_62.Name = "atomicNum_62";
            this.atomicNum_62.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_62.TabIndex = 266;
            this.atomicNum_62.Text = "62";
            this.atomicNum_62.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_62.Click += new System.EventHandler(this.Elem_AtNum_62_Click);
            this.atomicNum_62.MouseEnter += new System.EventHandler(this.Elem_AtNum_62_MouseEnter);
            this.atomicNum_62.MouseLeave += new System.EventHandler(this.Elem_AtNum_62_MouseLeave);
            // 
            // atomicNum_61
            // 
            this.atomicNum_61.BackColor = System.Drawing.Color.White;
            this.atomicNum_61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_61.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_61.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_61.Location = new System.Drawing.Point(152, 32);
            this.atomicNum_61.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_61.Name = "atomicNum_61";
            this.atomicNum_61.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_61.TabIndex = 265;
            this.atomicNum_61.Text = "61";
            this.atomicNum_61.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_61.Click += new System.EventHandler(this.Elem_AtNum_61_Click);
            this.atomicNum_61.MouseEnter += new System.EventHandler(this.Elem_AtNum_61_MouseEnter);
            this.atomicNum_61.MouseLeave += new System.EventHandler(this.Elem_AtNum_61_MouseLeave);
            // 
            // atomicNum_60
            // 
            this.atomicNum_60.BackColor = System.Drawing.Color.White;
            this.atomicNum_60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_60.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_60.Location = new System.Drawing.Point(102, 32);
            this.atomicNum_60.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_60.Name = "atomicNum_60";
            this.atomicNum_60.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_60.TabIndex = 264;
            this.atomicNum_60.Text = "60";
            this.atomicNum_60.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_60.Click += new System.EventHandler(this.Elem_AtNum_60_Click);
            this.atomicNum_60.MouseEnter += new System.EventHandler(this.Elem_AtNum_60_MouseEnter);
            this.atomicNum_60.MouseLeave += new System.EventHandler(this.Elem_AtNum_60_MouseLeave);
            // 
            // atomicNum_59
            // 
            this.atomicNum_59.BackColor = System.Drawing.Color.White;
            this.atomicNum_59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_59.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_59.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_59.Location = new System.Drawing.Point(52, 32);
            this.atomicNum_59.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_59.Name = "atomicNum_59";
            this.atomicNum_59.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_59.TabIndex = 263;
            this.atomicNum_59.Text = "59";
            this.atomicNum_59.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_59.Click += new System.EventHandler(this.Elem_AtNum_59_Click);
            this.atomicNum_59.MouseEnter += new System.EventHandler(this.Elem_AtNum_59_MouseEnter);
            this.atomicNum_59.MouseLeave += new System.EventHandler(this.Elem_AtNum_59_MouseLeave);
            // 
            // atomicNum_58
            // 
            this.atomicNum_58.BackColor = System.Drawing.Color.White;
            this.atomicNum_58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_58.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_58.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_58.Location = new System.Drawing.Point(2, 32);
            this.atomicNum_58.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_58.Name = "atomicNum_58";
            this.atomicNum_58.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_58.TabIndex = 262;
            this.atomicNum_58.Text = "* 58";
            this.atomicNum_58.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_58.Click += new System.EventHandler(this.Elem_AtNum_58_Click);
            this.atomicNum_58.MouseEnter += new System.EventHandler(this.Elem_AtNum_58_MouseEnter);
            this.atomicNum_58.MouseLeave += new System.EventHandler(this.Elem_AtNum_58_MouseLeave);
            // 
            // Element_65
            // 
            this.Element_65.BackColor = System.Drawing.Color.White;
            this.Element_65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_65.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_65.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_65.Location = new System.Drawing.Point(352, 2);
            this.Element_65.Margin = new System.Windows.Forms.Padding(0);
            this.Element_65.Name = "Element_65";
            this.Element_65.Size = new System.Drawing.Size(50, 30);
            this.Element_65.TabIndex = 261;
            this.Element_65.Text = "Tb";
            this.Element_65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_65.Click += new System.EventHandler(this.Elem_AtNum_65_Click);
            this.Element_65.MouseEnter += new System.EventHandler(this.Elem_AtNum_65_MouseEnter);
            this.Element_65.MouseLeave += new System.EventHandler(this.Elem_AtNum_65_MouseLeave);
            // 
            // Element_64
            // 
            this.Element_64.BackColor = System.Drawing.Color.White;
            this.Element_64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_64.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_64.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_64.Location = new System.Drawing.Point(302, 2);
            this.Element_64.Margin = new System.Windows.Forms.Padding(0);
            this.Element_64.Name = "Element_64";
            this.Element_64.Size = new System.Drawing.Size(50, 30);
            this.Element_64.TabIndex = 260;
            this.Element_64.Text = "Gd";
            this.Element_64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_64.Click += new System.EventHandler(this.Elem_AtNum_64_Click);
            this.Element_64.MouseEnter += new System.EventHandler(this.Elem_AtNum_64_MouseEnter);
            this.Element_64.MouseLeave += new System.EventHandler(this.Elem_AtNum_64_MouseLeave);
            // 
            // Element_61
            // 
            this.Element_61.BackColor = System.Drawing.Color.White;
            this.Element_61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_61.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_61.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_61.Location = new System.Drawing.Point(152, 2);
            this.Element_61.Margin = new System.Windows.Forms.Padding(0);
            this.Element_61.Name = "Element_61";
            this.Element_61.Size = new System.Drawing.Size(50, 30);
            this.Element_61.TabIndex = 259;
            this.Element_61.Text = "Pm";
            this.Element_61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_61.Click += new System.EventHandler(this.Elem_AtNum_61_Click);
            this.Element_61.MouseEnter += new System.EventHandler(this.Elem_AtNum_61_MouseEnter);
            this.Element_61.MouseLeave += new System.EventHandler(this.Elem_AtNum_61_MouseLeave);
            // 
            // Element_60
            // 
            this.Element_60.BackColor = System.Drawing.Color.White;
            this.Element_60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_60.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_60.Location = new System.Drawing.Point(102, 2);
            this.Element_60.Margin = new System.Windows.Forms.Padding(0);
            this.Element_60.Name = "Element_60";
            this.Element_60.Size = new System.Drawing.Size(50, 30);
            this.Element_60.TabIndex = 258;
            this.Element_60.Text = "Nd";
            this.Element_60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_60.Click += new System.EventHandler(this.Elem_AtNum_60_Click);
            this.Element_60.MouseEnter += new System.EventHandler(this.Elem_AtNum_60_MouseEnter);
            this.Element_60.MouseLeave += new System.EventHandler(this.Elem_AtNum_60_MouseLeave);
            // 
            // Element_59
            // 
            this.Element_59.BackColor = System.Drawing.Color.White;
            this.Element_59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_59.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_59.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_59.Location = new System.Drawing.Point(52, 2);
            this.Element_59.Margin = new System.Windows.Forms.Padding(0);
            this.Element_59.Name = "Element_59";
            this.Element_59.Size = new System.Drawing.Size(50, 30);
            this.Element_59.TabIndex = 257;
            this.Element_59.Text = "Pr";
            this.Element_59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_59.Click += new System.EventHandler(this.Elem_AtNum_59_Click);
            this.Element_59.MouseEnter += new System.EventHandler(this.Elem_AtNum_59_MouseEnter);
            this.Element_59.MouseLeave += new System.EventHandler(this.Elem_AtNum_59_MouseLeave);
            // 
            // Element_58
            // 
            this.Element_58.BackColor = System.Drawing.Color.White;
            this.Element_58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_58.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_58.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_58.Location = new System.Drawing.Point(2, 2);
            this.Element_58.Margin = new System.Windows.Forms.Padding(0);
            this.Element_58.Name = "Element_58";
            this.Element_58.Size = new System.Drawing.Size(50, 30);
            this.Element_58.TabIndex = 256;
            this.Element_58.Text = "Ce";
            this.Element_58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_58.Click += new System.EventHandler(this.Elem_AtNum_58_Click);
            this.Element_58.MouseEnter += new System.EventHandler(this.Elem_AtNum_58_MouseEnter);
            this.Element_58.MouseLeave += new System.EventHandler(this.Elem_AtNum_58_MouseLeave);
            // 
            // Element_62
            // 
            this.Element_62.BackColor = System.Drawing.Color.White;
            this.Element_62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_62.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_62.Location = new System.Drawing.Point(202, 2);
            this.Element_62.Margin = new System.Windows.Forms.Padding(0);
            this.Element_62.Name = "Element_62";
            this.Element_62.Size = new System.Drawing.Size(50, 30);
            this.Element_62.TabIndex = 189;
            this.Element_62.Text = "Sm";
            this.Element_62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_62.Click += new System.EventHandler(this.Elem_AtNum_62_Click);
            this.Element_62.MouseEnter += new System.EventHandler(this.Elem_AtNum_62_MouseEnter);
            this.Element_62.MouseLeave += new System.EventHandler(this.Elem_AtNum_62_MouseLeave);
            // 
            // Element_63
            // 
            this.Element_63.BackColor = System.Drawing.Color.White;
            this.Element_63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_63.Dock = System.Windows.Forms.DockStyle.Fill;
        }
    }
}
