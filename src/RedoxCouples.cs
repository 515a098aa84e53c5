/*
 * Edits the redox couples present and the redox conditions (pe or Eh units plus a value) of the
 * current set. Load restores the window from Program.lastWindowSize[6], lists the couples found in
 * SelectFile.dbuserdefined, and shows the set's stored couples and conditions from ControlCenter.
 * The value box is checked on Leave against the text it had on Enter. Done writes any differences
 * back into the set's lists in place and sets doneOnExit, while Cancel clears both doneOnExit and
 * fileWasModified. FormClosing stores the window state for the next opening.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyroZo
{
    public partial class RedoxCouples : Form
    {
        /// <summary>
        /// Text the redox value box had when it got focus; it is put back when a new value is
        /// refused.
        /// </summary>
        public string lasttxtbxvalue;

        public RedoxCouples()
        {
            InitializeComponent();
        }

        private void RedoxCouples_Load(object sender, EventArgs e)
        {
            // Program.lastWindowSize[6] holds this dialog's window state as [maximized flag (1 =
            // maximized), width, height]. FormClosing writes the same slot.
            if ((int)((List<int>)Program.lastWindowSize[6])[0] == 1)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                Width = (int)((List<int>)Program.lastWindowSize[6])[1];
                Height = (int)((List<int>)Program.lastWindowSize[6])[2];

                // Centres the form on the program's centre point, then clamps it to the screen.
                // For example, centre X 500 and width 800 give 100; with a maximum width of 850,
                // 100 + 800 exceeds it, so xcoor becomes 50. The clamp to 0 comes last, so a form
                // wider than the screen stays at the left edge.
                int xcoor = Program.windowCenterLocationX - Width / 2;
                int maxwidth = Program.windowMaximumWidth;
                if (xcoor + Width > maxwidth) { xcoor = maxwidth - Width; }
                if (xcoor < 0) { xcoor = 0; }

                int ycoor = Program.windowCenterLocationY - Height / 2;
                int maxheight = Program.windowMaximumHeight;
                if (ycoor + Height > maxheight) { ycoor = maxheight - Height; }
                if (ycoor < 0) { ycoor = 0; }

                Location = new Point(xcoor, ycoor);
            }

            lasttxtbxvalue = "";

            // The couples offered are the names after "coupleName:=" in the unblocked "pe°:=" and
            // "Eh°:=" reactions of the database.
            List<string> row;
            for (int i = 0; i < SelectFile.dbuserdefined.Count; i++)
            {
                row = (List<string>)SelectFile.dbuserdefined[i];
                // A first field starting with "-" marks the reaction as blocked.
                if (row.Count < 2 || row[0].Trim().StartsWith("-")) continue;
                if (row[1].Trim() != "pe°:=" && row[1].Trim() != "Eh°:=") continue;
                // The loop stops one field early so row[k + 1] always exists. Only the first
                // "coupleName:=" of a row is read, and a name shared by several reactions is
                // listed once.
                for (int k = 2; k < row.Count - 1; k++)
                {
                    if (row[k].Trim() == "coupleName:=")
                    {
                        if (!lstBxCouplesInDatabase.Items.Contains(row[k + 1].Trim()))
                            lstBxCouplesInDatabase.Items.Add(row[k + 1].Trim());
                        break;
                    }
                }
            }

            // The stored couples are shown as they are, with no duplicate check.
            foreach (string couple in (List<string>)ControlCenter.currentsettings_redoxCouplePresent[ControlCenter.currentSetNumber])
                lstBxCouplesPresent.Items.Add(couple);

            // [0] is "pe" or "Eh", [1] the value in that unit.
            List<string> redoxConditions = (List<string>)ControlCenter.currentsettings_redoxConditions[ControlCenter.currentSetNumber];
            // Any unit other than "pe" selects Eh.
            rdBtnpe.Checked = redoxConditions[0] == "pe";
            rdBtnEh.Checked = !rdBtnpe.Checked;
            txtBxRedoxValue.Text = redoxConditions[1];
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Nothing happens when no item is selected or the couple is already present.
            if (lstBxCouplesInDatabase.SelectedItem != null && !lstBxCouplesPresent.Items.Contains(lstBxCouplesInDatabase.SelectedItem))
                lstBxCouplesPresent.Items.Add(lstBxCouplesInDatabase.SelectedItem);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstBxCouplesPresent.SelectedItem != null)
                lstBxCouplesPresent.Items.Remove(lstBxCouplesPresent.SelectedItem);
        }

        private void txtBxRedoxValue_Enter(object sender, EventArgs e)
        {
            txtBxRedoxValue.BackColor = Color.LightBlue;
            lasttxtbxvalue = txtBxRedoxValue.Text;
        }

        private void txtBxRedoxValue_Leave(object sender, EventArgs e)
        {
            txtBxRedoxValue.BackColor = Color.White;
            string valueStr = txtBxRedoxValue.Text.Trim();
            // Clicking Cancel moves focus onto it first, so no error box appears before closing.
            if ((valueStr == lasttxtbxvalue) || btnCancel.Focused)
                return;

            try
            {
                // The separator is swapped to the one Program.decimalSeparationStr names, so with
                // "," in use, "1.5" becomes "1,5" before it is parsed.
                if (Program.decimalSeparationStr == "," && valueStr.Contains("."))
                {
                    valueStr = valueStr.Replace(".", ",");
                    txtBxRedoxValue.Text = valueStr;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
                         "Use commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Program.decimalSeparationStr == "." && valueStr.Contains(","))
                {
                    valueStr = valueStr.Replace(",", ".");
                    txtBxRedoxValue.Text = valueStr;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
                         "Use periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Parses with the current culture and rewrites the text in its normalised form, so
                // "0,50" becomes "0,5". Empty or non-numeric text throws here and goes to the
                // catch below.
                txtBxRedoxValue.Text = Convert.ToDouble(valueStr).ToString();
            }
            catch
            {
                MessageBox.Show("The value [ " + valueStr + " ] is not a valid number.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The text from Enter is put back, so the box always holds either the old text or
                // a parsed number.
                txtBxRedoxValue.Text = lasttxtbxvalue;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ControlCenter.fileWasModified = false;
            ControlCenter.doneOnExit = false;
            Close();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            int set = ControlCenter.currentSetNumber;
            bool isChanged = false;

            List<string> couplePresent = (List<string>)ControlCenter.currentsettings_redoxCouplePresent[set];
            List<string> newcouples = new List<string>();
            foreach (object couple in lstBxCouplesPresent.Items)
                newcouples.Add(couple.ToString());
            // Comparing the joined lists also catches a change in order only. The stored list is
            // refilled in place, so anything holding the same list object sees the new couples.
            if (string.Join(" ; ", couplePresent) != string.Join(" ; ", newcouples))
            {
                couplePresent.Clear();
                couplePresent.AddRange(newcouples);
                isChanged = true;
            }

            List<string> redoxConditions = (List<string>)ControlCenter.currentsettings_redoxConditions[set];
            string units = rdBtnpe.Checked ? "pe" : "Eh";
            // The value is compared as trimmed text, so "5" against "5.0" counts as a change.
            if (redoxConditions[0] != units || redoxConditions[1] != txtBxRedoxValue.Text.Trim())
            {
                redoxConditions[0] = units;
                redoxConditions[1] = txtBxRedoxValue.Text.Trim();
                isChanged = true;
            }
            // A new set starts in the units chosen last.
            Program.lastUsingpeForRedoxUnits = rdBtnpe.Checked;

            // The flag is only ever set here, never cleared, so a modification recorded earlier is
            // kept.
            if (isChanged)
                ControlCenter.fileWasModified = true;
            ControlCenter.doneOnExit = true;
            Close();
        }

        private void RedoxCouples_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs for Done, Cancel and the window's close box alike. The size is saved only
            // when the form is not maximised, so a later normal-size opening gets the last normal
            // size back.
            if (WindowState.ToString() == "Maximized") { ((List<int>)Program.lastWindowSize[6])[0] = 1; }
            else
            {
                ((List<int>)Program.lastWindowSize[6])[0] = 0;
                ((List<int>)Program.lastWindowSize[6])[1] = Width;
                ((List<int>)Program.lastWindowSize[6])[2] = Height;
            }
        }
    }
}
