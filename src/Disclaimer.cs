/*
 * Places the disclaimer window around the program's stored centre point, kept within the maximum
 * window size; Close only dismisses it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyroZo
{
	//=====================================================================

	public partial class Disclaimer : Form
	{
		public Disclaimer()
		{
			InitializeComponent();
		}

		//-------------------------------------------------------------

		void Disclaimer_Load( object sender, EventArgs e )
		{
			// Centred on Program.windowCenterLocationX/Y and clamped as in RegistrationInfo.
			int centerlocx = Program.windowCenterLocationX - this.Width/2;
			// The right edge is pulled back inside the maximum width first, so the later zero
			// check wins: a 480-wide form with maximum 400 gets -80, then 0.
			if( centerlocx + this.Width > Program.windowMaximumWidth ){
				centerlocx = Program.windowMaximumWidth - this.Width;
			}
			if( centerlocx < 0 ){ centerlocx = 0; }

			int centerlocy = Program.windowCenterLocationY - this.Height/2;
			if( centerlocy + this.Height > Program.windowMaximumHeight ){
				centerlocy = Program.windowMaximumHeight - this.Height;
			}
			// Same order vertically: a too-tall form stays top-aligned at 0.
			if( centerlocy < 0 ){ centerlocy = 0; }

			this.Location = new Point( centerlocx, centerlocy );
		}

		void BtnClose_Click( object sender, EventArgs e )
		{
			Close();
		}
	}
}
