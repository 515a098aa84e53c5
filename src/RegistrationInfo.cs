/*
 * Shows an information dialog for the program. At load it centers itself on the program's stored
 * window center, clamped to the maximum window size, and works out the center of the screen that
 * holds that point. It then fills the read-only text box from the edition state. Buttons open web
 * pages, the disclaimer and upgrade dialogs, or fetch the newest version number over HTTP and
 * compare it with the running one. UpdateStatus runs at load and again after the upgrade dialog
 * closes, and the recenter link writes the computed screen center back into Program's shared
 * center fields.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace SyroZo
{
	//=====================================================================

	public partial class RegistrationInfo : Form
	{
		/// <summary>
		/// Center of the screen found at load. It is set only when it differs from Program's stored
		/// center; otherwise it stays 0 and the recenter link is hidden.
		/// </summary>
		public int centerwindowX = 0;
		public int centerwindowY = 0;

		//-------------------------------------------------------------

		public RegistrationInfo()
		{
			InitializeComponent();
		}

		//-------------------------------------------------------------

		void RegistrationInfo_Load( object sender, EventArgs e )
		{
			int width;

			int wlocx = Program.windowCenterLocationX;
			int x = 0;
			int y = 0;

			// Centers the form on the stored point, then clamps it so it stays within 0 and the
			// maximum. Example: center 500 and width 662 give 169; with a maximum width of 800,
			// 169+662 exceeds it, so the value becomes 800-662 = 138.
			int centerlocx = Program.windowCenterLocationX - this.Width/2;
			int maxwidth = Program.windowMaximumWidth;
			if( centerlocx + this.Width > maxwidth ){
				centerlocx = maxwidth  - this.Width;
			}
			if( centerlocx < 0 ){ centerlocx = 0; }

			int centerlocy = Program.windowCenterLocationY - this.Height/2;
			int maxheight = Program.windowMaximumHeight;
			if( centerlocy + this.Height > maxheight ){
				centerlocy = maxheight  - this.Height;
			}
			if( centerlocy < 0 ){ centerlocy = 0; }

			this.Location = new Point( centerlocx, centerlocy );

			// Walks the screens in Screen.AllScreens order, subtracting each width from the stored
			// X until one screen holds it. x then sums the earlier widths plus half of that
			// screen's width. Example: two 1920-wide screens and X = 2500 leave 580 after the
			// first screen, so x = 1920+960 = 2880. If no screen holds the point, x is the total
			// width and y stays 0.
			foreach (Screen screen in Screen.AllScreens){
				width = screen.Bounds.Width;
				if( width < wlocx ){
					wlocx -= width;
					x += width;
				}else{
					x += width/2;
					y = screen.Bounds.Height/2;
					break;
				}
			}
			if(( x == Program.windowCenterLocationX )&&( y == Program.windowCenterLocationY)){
				lblrecenterdisplayWindows.Hide();
			}else{
				centerwindowX = x;
				centerwindowY = y;
			}
			UpdateStatus();
		}

		//--------------------------------------------- BUTTONS

		void BtnReportBugs_Click( object sender, EventArgs e )
		{
			Process.Start("http://www.dorvatia.example/contact.php?attention=reportabug&product=SyroZo");
		}

		//

		void BtnCancel_Click( object sender, EventArgs e )
		{
			Close();
		}

		//

		void LinkLabel_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			Process.Start("http://www.dorvatia.example");
		}

		//

		void BtnCheckForUpdates_Click( object sender, EventArgs e )
		{
			int count;
			string tempString;

			try{
				HttpWebRequest  request  = (HttpWebRequest) WebRequest.Create("http://www.dorvatia.example/Registration/VersionNumber.php?PN=SyroZo");
				HttpWebResponse response = (HttpWebResponse) request.GetResponse();
				Stream stream            = response.GetResponseStream();

				// Reads the whole response in 8KB chunks, decoded as ASCII, until Read returns 0.
				var sb = new System.Text.StringBuilder();
				var buffer = new byte[0x2000]; // 8KB
				string temp = null;
				do {
					count = stream.Read(buffer, 0, buffer.Length);
					if (count != 0) {
						temp = System.Text.Encoding.ASCII.GetString(buffer, 0, count);
						sb.Append(temp);
					}
				}while (count>0);
				response.Close();

				// Takes text between the body tags by offset. With "<body>" at 100 and "</body>"
				// at 120, it starts at 108 and takes 10 characters. A missing tag makes IndexOf
				// return -1, and a range outside the string throws and reaches the general catch.
				tempString = (sb.ToString()).Substring((sb.ToString()).IndexOf("<body>")+8,(sb.ToString()).IndexOf("</body>")-(sb.ToString()).IndexOf("<body>")-10);
				tempString = tempString.Trim();

				// Any difference from the running version number, not only a newer one, is
				// reported as an available update. The check time is recorded only when the check
				// succeeds.
				if( tempString == Program.SyroZoVersionNumber ){
					MessageBox.Show("Most recent version found: " + tempString + ".\nNo updates are available at this time.", "Update Result", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}else{
					MessageBox.Show("Most recent version found: " + tempString + ".\nUpdates are available.\nCheck www.dorvatia.example for more information.", "Update Result", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				Program._lastupdateChecked = DateTime.Now;

			}catch(WebException){
				MessageBox.Show("\r\n\r\nInternet connection failed.\r\nUnable to retrieve update information.", "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}catch(Exception x){
				MessageBox.Show(x + "\r\n\r\nUnable to retrieve update information.", "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		//

		void BtnDisclaimer_Click( object sender, EventArgs e )
		{
			Disclaimer dc = new Disclaimer();
			dc.ShowDialog();
		}

		void BtnUpgradeNow_Click( object sender, EventArgs e )
		{
			// Grays the button while the modal dialog is open. Afterward it re-reads the edition,
			// since the dialog may have changed it.
			btnUpgradeNow.BackColor = Color.LightGray;
			UpgradeNow un = new UpgradeNow();
			un.ShowDialog();
			UpdateStatus();
			btnUpgradeNow.BackColor = Color.FromArgb(220,232,255);
		}
		
		void UpdateStatus()
		{
			string statustxt = "Program Name: SyroZo\r\n" + "Version " + Program.SyroZoVersionNumber + "   Copyright © 2020 by C.P. Dalbenia"
				+ "\r\n" + "Distributed by: Dorvatia " 
				+ "\r\n"
				+ "\r\n" + "Software Language: " + "English"
				+ "\r\n" + "PC Language: " + Program.pcLocalLanguageEnglishName;


			if( Program.FreeMode == true ){
				statustxt = statustxt + "\r\n" + "Edition: Basic (Free) Edition";
				// In the free edition the upgrade button stays enabled unless the PC ID flag is
				// false.
				if( !Program.pcid_OKflag ){
					statustxt = statustxt + "\r\n              (PC ID problems present. Unable to upgrade SyroZo to Extended Edition.)";

					btnUpgradeNow.Enabled = false;
				}
			}else{
				statustxt = statustxt + "\r\n" + "Edition: Extended Edition";

				// In the Extended Edition the button is disabled and hidden, and the label is
				// shown over its spot.
				btnUpgradeNow.Enabled = false;
				btnUpgradeNow.Hide();
				lblupgrade.Show();
			}

			txtInfo.Text = statustxt;
		}

		void LblrecenterdisplayWindows_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			// Stores the computed screen center as the program-wide center, then repositions with
			// the same clamping as at load; maxwidth is reused for the height limit.
			Program.windowCenterLocationX = this.centerwindowX;
			Program.windowCenterLocationY = this.centerwindowY;
			lblrecenterdisplayWindows.Hide();

			int centerlocx = this.centerwindowX - this.Width/2;
			int centerlocy = this.centerwindowY - this.Height/2;
			int maxwidth = Program.windowMaximumWidth;

			if( centerlocx + this.Width > maxwidth ){
				centerlocx = maxwidth  - this.Width;
			}
			if( centerlocx < 0 ){ centerlocx = 0; }

			maxwidth = Program.windowMaximumHeight;
			if( centerlocy + this.Height > maxwidth ){
				centerlocy = maxwidth  - this.Height;
			}
			if( centerlocy < 0 ){ centerlocy = 0; }

			this.Location = new Point( centerlocx, centerlocy );
		}
	}
}
