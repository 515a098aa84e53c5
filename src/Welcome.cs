/*
 * Welcome is the start window. On load it places itself around a window center stored in Program
 * and fills in the edition text and upgrade controls from Program.FreeMode and
 * Program.hideUpgradeNow. Its buttons open SelectFile, RegistrationInfo or UpgradeNow as modal
 * dialogs, and the form rechecks those Program flags afterward because the dialogs may have
 * changed them. LocationChanged writes the form's center back to Program, so other windows can
 * reuse the position. Closing the form calls Program.UpdateHistoryfile.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace SyroZo
{
  public partial class Welcome : Form
    {
        public static bool newImportedFileForAddedSets;

        public Welcome()
        {
            InitializeComponent();
            return;
        }
        private void Welcome_Load(object sender, EventArgs e)
        {
            // A stored center of -1 or less means no position has been saved yet, so the form is
            // centered on the screen instead. Otherwise the form is centered on that point and
            // clamped to the maximum width and height. The right and bottom edges are clamped
            // before the left and top, so a form larger than the limit ends up at 0. For example,
            // with center X 100 and Width 576, x = 100 - 288 = -188, which is clamped to 0.
            if (Program.windowCenterLocationX > -1)
            {
                int x = Program.windowCenterLocationX - Width / 2;
                int m = Program.windowMaximumWidth;
                if (x + Width > m)
                {
                    x = m - Width;
                }
                if (x < 0)
                {
                    x = 0;
                }
                int y = Program.windowCenterLocationY - Height / 2;
                m = Program.windowMaximumHeight;
                if (y + Height > m)
                {
                    y = m - Height;
                }
                if (y < 0)
                {
                    y = 0;
                }
                // Setting Location raises Welcome_LocationChanged, which stores the clamped center
                // back into Program.
                Location = new Point(x, y);
            }
            else
            {
                CenterToScreen();
            }
            // Extended Edition always hides the upgrade button and limitations link and shows the
            // icon. Basic Edition leaves that choice to HideUpgradeNow_revise.
            if (Program.FreeMode == false)
            {
                labelVersionInfo.Text =
                        "SyroZo (version " +
                        Program.SyroZoVersionNumber +
                        ", Extended Edition)" +
                        "\r\ncopyright © 2020 by C.P. Dalbenia" +
                        "\r\nDistributed by Loamfield Software";
                buttonUpgradeNow.Visible = false;
                linkLabelLimitationsApply.Visible = false;
                pictureBoxIcon.Visible = true;
            }
            else
            {
                labelVersionInfo.Text =
                        "SyroZo (version " +
                        Program.SyroZoVersionNumber +
                        ", Basic (Free) Edition)" +
                        "\r\ncopyright © 2020 by C.P. Dalbenia" +
                        "\r\nDistributed by Loamfield Software";
                HideUpgradeNow_revise();
            }

            // A non-empty path means the program was started with a file. SelectFile opens right
            // away while this form is hidden, and ShowDialog blocks until SelectFile closes.
            if (Program.fileNameFullAddress_UsingFileDoubleClick.Length > 0)
            {

                // SyroZo was opened by double-clicking on an SyroZo file

                Visible = false;
                SelectFile selectFile = new SelectFile();
                selectFile.ShowDialog();
                Visible = true;
            }
            return;
        }
        private void ButtonWelcomeExit_Click(object sender, EventArgs e)
        {
            buttonWelcomeExit.BackColor = Color.LightGray;
            Close();
            return;
        }
        private void ButtonWelcomeProgramInfo_Click(object sender, EventArgs e)
        {
            // These values are captured before the dialog so that any changes RegistrationInfo
            // makes to edition, button hiding or window center can be detected once it closes.
            bool  wasFreeMode = Program.FreeMode;
            bool hide = Program.hideUpgradeNow;
            int centerX = Program.windowCenterLocationX;
            int centerY = Program.windowCenterLocationY;

            buttonWelcomeProgramInfo.BackColor = Color.LightGray;

            RegistrationInfo registrationInfo = new RegistrationInfo();
            registrationInfo.ShowDialog();

            buttonWelcomeProgramInfo.BackColor = Color.FromArgb(220, 232, 255);

            // Only a change to Extended Edition updates the labels here.
            if (wasFreeMode != Program.FreeMode)
            {
                // user just used the Upgrade Button from Basic Edition

                // from Basic Ed, switch to Extended Ed for this SyroZo session
                if (Program.FreeMode == false)
                {
                    labelVersionInfo.Text =
                        "SyroZo (version " +
                        Program.SyroZoVersionNumber +
                        ", Extended Edition)" +
                        "\r\ncopyright © 2020 by C.P. Dalbenia" +
                        "\r\nDistributed by Loamfield Software";
                    buttonUpgradeNow.Visible = false;
                    linkLabelLimitationsApply.Visible = false;
                    pictureBoxIcon.Visible = true;
                }
            }

            // If the hide flag changed while still in Basic Edition, the visibility rules are
            // applied again.
            if (hide != Program.hideUpgradeNow && Program.FreeMode == true)
            {
                // user can no longer hide the Upgrade Now button in Basic Edition

                HideUpgradeNow_revise();
            }
            // The dialog moved the shared center, so this form is re-centered on it with the same
            // clamping used in Welcome_Load.
            if (centerX != Program.windowCenterLocationX
                || centerY != Program.windowCenterLocationY)
            {
                int x = Program.windowCenterLocationX - Width / 2;
                int y = Program.windowCenterLocationY - Height / 2;
                int m = Program.windowMaximumWidth;
                if (x + Width > m)
                {
                    x = m - Width;
                }
                if (x < 0)
                {
                    x = 0;
                }
                m = Program.windowMaximumHeight;
                if (y + Height > m)
                {
                    y = m - Height;
                }
                if (y < 0)
                {
                    y = 0;
                }
                Location = new Point(x, y);
            }
            return;
        }
        /// <summary>
        /// The icon and the limitations link sit in the same bottom-right area, so exactly one of
        /// them is shown. If FreeMode is false, neither branch runs and visibility is left
        /// unchanged.
        /// </summary>
        private void HideUpgradeNow_revise()
        {
            if (Program.hideUpgradeNow && Program.FreeMode)
            {
                buttonUpgradeNow.Visible = false;
                linkLabelLimitationsApply.Visible = false;
                pictureBoxIcon.Visible = true;
                return;
            }
            if (Program.hideUpgradeNow == false && Program.FreeMode)
            {
                // In Basic Edition the upgrade button appears only when pcid_OKflag is set. The
                // limitations text below uses the same flag to decide whether to offer an upgrade.
                if (Program.pcid_OKflag)
                {
                    buttonUpgradeNow.Visible = true;
                }
                else
                {
                    buttonUpgradeNow.Visible = false;
                }
                linkLabelLimitationsApply.Visible = true;
                pictureBoxIcon.Visible = false;
            }
            return;
        }
        private void ButtonUpgradeNow_Click(object sender, EventArgs e)
        {
            buttonUpgradeNow.BackColor = Color.LightGray;
            UpgradeNow upgradeNow = new UpgradeNow();
            upgradeNow.ShowDialog();
            buttonUpgradeNow.BackColor = Color.FromArgb(220, 232, 255);

            // FreeMode false after the dialog means the upgrade succeeded. The hide flag is
            // cleared because it only matters in Basic Edition.
            if (Program.FreeMode == false)
            {

                // SyroZo upgraded to Extended Edition for the first time

                labelVersionInfo.Text =
                        "SyroZo (version " +
                        Program.SyroZoVersionNumber +
                        ", Extended Edition)" +
                        "\r\ncopyright © 2020 by C.P. Dalbenia" +
                        "\r\nDistributed by Loamfield Software";
                buttonUpgradeNow.Visible = false;
                linkLabelLimitationsApply.Visible = false;
                pictureBoxIcon.Visible = true;
                buttonWelcomeRun.Visible = true;
                Program.hideUpgradeNow = false;
                return;
            }
            // Still in Basic Edition with the hide flag set, so the button is re-evaluated, which
            // hides it and shows the icon.
            if (Program.hideUpgradeNow)
            {
                // user can no longer hide the Upgrade Now button in Basic Edition

                HideUpgradeNow_revise();
            }
            return;
        }
        private void ButtonWelcomeTutorial_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file's existence is checked before it is opened. Any exception from the
                // check or from Process.Start is swallowed, so a failure to open shows nothing.
                if (new FileInfo(Program.programApplicationRootDirectory + "\\SyroZo-Help.chm").Exists == false)
                {
                    MessageBox.Show("File \"SyroZo-Help.chm\" is not found." +
                        "\r\nSyroZo's TUTORIAL button will not work without it.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    Process.Start(Application.StartupPath + "\\SyroZo-Help.chm");
                }
            }
            catch
            {
            }
            return;
        }
        private void LinkLabelAlfisol_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.loamfield.example");
            return;
        }
        private void LinkLabelLimitationsApply_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string displayText = "This is a Basic (Free) Edition of SyroZo." +
                    "\r\nThe following limitations apply:";
            displayText += "\r\n\r\n       Maximum number of adsorbing surfaces allowed = 2.";
            displayText += "\r\n\r\n       Maximum number of ions allowed = 2.";
            displayText += "\r\n       (with H(+) and OH(-), max allowed = 4)";
            displayText += "\r\n\r\nThe model optimization window will not open if any of these limitations are exceeded.";
            // This choice matches the upgrade button's visibility: without pcid_OKflag the button
            // is hidden, so the text points to the tutorial instead.
            if(Program.pcid_OKflag == false)
            {
                displayText += "\r\n\r\n***********" +
                    "\r\n\r\nUnfortunately, the settings on this PC do not allow you to upgrade to an Extended Edition." +
                    " Please review the tutorial pages for more information about upgrading to an Extended Edition.";
            }
            else
            {
                displayText += "\r\n\r\n***********\r\n\r\nClick on <Upgrade Now> to run the Extended Edition without these limitations.";
            }
            MessageBox.Show(displayText, "SyroZo --> Limitations", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        private void ButtonWelcomeRun_Click(object sender, EventArgs e)
        {
            // The welcome window is hidden while SelectFile runs modally and reappears once it
            // closes.
            Visible = false;
            SelectFile selectFile = new SelectFile();
            selectFile.ShowDialog();
            Visible = true;
            return;
        }
        private void Welcome_LocationChanged(object sender, EventArgs e)
        {
            // The center is stored rather than the corner, so a window of a different size can be
            // centered on the same point. For example, Location.X 100 with Width 576 stores 388.
            Program.windowCenterLocationX = Location.X + Width / 2;
            Program.windowCenterLocationY = Location.Y + Height / 2;
            return;
        }
        private void Welcome_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close, including the EXIT button's Close call.
            Program.UpdateHistoryfile();
            return;
        }
    }
}
