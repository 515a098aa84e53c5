using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyroZo
{
    public partial class GasPhases : Form
    {
        // pKHCurvatureParameters reads and writes the curvature only through these. Load fills
        // them from the set's gas parameters [7] to [9] and curved-surface parameters [0] to [4],
        // and Done writes them back, so edits made there stay until this window's Done or Cancel.
        internal static string radiusValue;
        internal static string radiusUnits;
        internal static bool concaveCurvature;
        internal static bool temperatureAutosetKH;
        internal static string contactAngleTheta;
        internal static string betaValueS;
        internal static string surfaceTension;
        internal static string molarVolume;

        /// <summary>
        /// Working copy of ControlCenter.currentsettings_gasesPresent for the current set: pairs of
        /// gas name and percent. Only Done writes it back.
        /// </summary>
        public List<string> gasesPresentGP = new List<string>();
        /// <summary>
        /// Name of the gas shown in the entry box, or "" when none is chosen.
        /// </summary>
        public string selectedGas;
        /// <summary>
        /// Text a number box had when it got focus; it is put back when a new value is refused.
        /// </summary>
        public string lasttxtbxvalue;

        public GasPhases()
        {
            InitializeComponent();
        }

        private void GasPhases_Load(object sender, EventArgs e)
        {
            // Program.lastWindowSize[5] holds this dialog's window state as [maximized flag (1 =
            // maximized), width, height]. FormClosing writes the same slot.
            if ((int)((List<int>)Program.lastWindowSize[5])[0] == 1)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                Width = (int)((List<int>)Program.lastWindowSize[5])[1];
                Height = (int)((List<int>)Program.lastWindowSize[5])[2];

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

            selectedGas = "";
            lasttxtbxvalue = "";

            // 0 gases can exist; 1 volume infinite; 2 volume; 3 its unit; 4 total pressure (atm);
            // 5 pressure fixed; 6 curved boundary applied; 7 radius; 8 its unit; 9 concave/convex.
            List<string> gasParameters = (List<string>)ControlCenter.currentsettings_initialGasParameters[ControlCenter.currentSetNumber];
            chkBxGasesCanExist.Checked = Convert.ToBoolean(gasParameters[0]);
            chkBxVolumeInfinite.Checked = Convert.ToBoolean(gasParameters[1]);
            txtBxVolume.Text = gasParameters[2];
            cmbBxVolumeUnit.SelectedItem = gasParameters[3];
            txtBxPressure.Text = gasParameters[4];
            chkBxPressureFixed.Checked = Convert.ToBoolean(gasParameters[5]);
            chkBxCurvature.Checked = Convert.ToBoolean(gasParameters[6]);
            radiusValue = gasParameters[7];
            radiusUnits = gasParameters[8];
            concaveCurvature = gasParameters[9] == "concave";

            // 0 beta; 1 gamma and V_L set from temperature; 2 gamma (mN/m); 3 V_L (cm³/mol); 4 theta.
            List<string> khParameters = (List<string>)ControlCenter.currentsettings_KHcurvedsurfaceParameters[ControlCenter.currentSetNumber];
            betaValueS = khParameters[0];
            temperatureAutosetKH = Convert.ToBoolean(khParameters[1]);
            surfaceTension = khParameters[2];
            molarVolume = khParameters[3];
            contactAngleTheta = khParameters[4];
            ShowCurvature();

            txtBxRelativeHumidity.Text = ControlCenter.currentsettings_initialRelativeHumidity[ControlCenter.currentSetNumber];

            // The gases offered are the unblocked "pKH:=" reactions of the database whose product
            // is a gas "(g)".
            string name;
            for (int i = 0; i < SelectFile.dbuserdefined.Count; i++)
            {
                if (((List<string>)SelectFile.dbuserdefined[i]).Count < 4) continue;
                if (((List<string>)SelectFile.dbuserdefined[i])[1].Trim() != "pKH:=") continue;
                if (((List<string>)SelectFile.dbuserdefined[i])[0].Trim().StartsWith("-")) continue;
                name = ((List<string>)SelectFile.dbuserdefined[i])[3].Trim();
                if (name.EndsWith("(g)") && !lstBxGasesInDatabase.Items.Contains(name))
                    lstBxGasesInDatabase.Items.Add(name);
            }

            gasesPresentGP = new List<string>((List<string>)ControlCenter.currentsettings_gasesPresent[ControlCenter.currentSetNumber]);
            ShowGasesPresent();
        }

        private void ShowCurvature()
        {
            lblCurvature.Text = "r = " + radiusValue + " " + radiusUnits + ", " + (concaveCurvature ? "concave" : "convex") +
                "\r\nβ = " + betaValueS;
        }

        private void ShowGasesPresent()
        {
            dataGridGasesPresent.Rows.Clear();
            for (int i = 0; i < gasesPresentGP.Count; i += 2)
                dataGridGasesPresent.Rows.Add(gasesPresentGP[i], gasesPresentGP[i + 1]);
            dataGridGasesPresent.ClearSelection();
        }

        private void SelectGas(string name)
        {
            selectedGas = name;
            lblGasName.Text = "Gas: " + name;
            int i = gasesPresentGP.IndexOf(name);
            // Names end in "(g)", so IndexOf never stops at a percent.
            txtBxGasPercent.Text = (i > -1) ? gasesPresentGP[i + 1] : "0";
        }

        private void lstBxGasesInDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstBxGasesInDatabase.SelectedItem != null)
                SelectGas(lstBxGasesInDatabase.SelectedItem.ToString());
        }

        private void dataGridGasesPresent_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // While a row is being added its cell is still empty, and the grid may already
            // enter it.
            if (e.RowIndex > -1 && e.RowIndex < dataGridGasesPresent.RowCount && dataGridGasesPresent[0, e.RowIndex].Value != null)
                SelectGas(dataGridGasesPresent[0, e.RowIndex].Value.ToString());
        }

        /// <summary>
        /// Swaps the other decimal separator for Program.decimalSeparationStr, with the same note
        /// as the other windows, and returns the box's number, or NaN when it holds none.
        /// </summary>
        private double ReadNumber(TextBox box)
        {
            string value = box.Text.Trim();
            if (Program.decimalSeparationStr == "," && value.Contains("."))
            {
                value = value.Replace(".", ",");
                box.Text = value;
                MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
                     "Use commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (Program.decimalSeparationStr == "." && value.Contains(","))
            {
                value = value.Replace(",", ".");
                box.Text = value;
                MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
                     "Use periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            try { return Convert.ToDouble(value); }
            catch { return double.NaN; }
        }

        private void numericTextBox_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.LightBlue;
            lasttxtbxvalue = ((TextBox)sender).Text;
        }

        /// <summary>
        /// Shared by the volume, pressure and humidity boxes: a value that is no number or is
        /// negative is refused and the previous one put back.
        /// </summary>
        private void numericTextBox_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            box.BackColor = Color.White;
            // Clicking Cancel moves focus onto it first, so no error box appears before closing.
            if ((box.Text.Trim() == lasttxtbxvalue) || btnCancel.Focused)
                return;

            double value = ReadNumber(box);
            if (double.IsNaN(value) || value < 0)
            {
                MessageBox.Show("The value [ " + box.Text.Trim() + " ] is not a valid number.\r\n" +
                                "Value cannot be negative.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                box.Text = lasttxtbxvalue;
            }
            else
                box.Text = value.ToString();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (selectedGas == "")
            {
                MessageBox.Show("Click on a gas in the database list first.", "Item entry denied.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            double percent = ReadNumber(txtBxGasPercent);
            if (double.IsNaN(percent) || percent < 0 || percent > 100)
            {
                MessageBox.Show("Ignoring value entered for gas " + selectedGas + ".\r\n\r\nThe value [ " + txtBxGasPercent.Text.Trim() + " ] is not a valid percent (0 to 100).\r\n" +
                    "Addition of this item is denied.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxGasPercent.Focus();
                return;
            }

            string name = selectedGas;
            int i = gasesPresentGP.IndexOf(name);
            if (i < 0)
            {
                gasesPresentGP.Add(name);
                gasesPresentGP.Add(percent.ToString());
            }
            else
                gasesPresentGP[i + 1] = percent.ToString();
            // Refilling the grid can move its current cell, so the chosen gas is put back.
            ShowGasesPresent();
            SelectGas(name);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            string name = selectedGas;
            int i = gasesPresentGP.IndexOf(name);
            if (i < 0)
                return;
            gasesPresentGP.RemoveRange(i, 2);
            ShowGasesPresent();
            SelectGas(name);
        }

        private void btnCurvature_Click(object sender, EventArgs e)
        {
            // The dialog's Done writes the statics; its Cancel leaves them as filled here.
            new pKHCurvatureParameters().ShowDialog();
            ShowCurvature();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ControlCenter.fileWasModified = false;
            ControlCenter.doneOnExit = false;
            Close();
        }

        /// <summary>
        /// Replaces the set's list with the new values when they differ, and says whether they did.
        /// </summary>
        private bool CopyIfChanged(List<string> target, List<string> source)
        {
            if (string.Join(" ; ", target) == string.Join(" ; ", source))
                return false;
            target.Clear();
            target.AddRange(source);
            return true;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            int set = ControlCenter.currentSetNumber;
            bool isChanged = false;

            List<string> gasParameters = new List<string>() { chkBxGasesCanExist.Checked.ToString(), chkBxVolumeInfinite.Checked.ToString(),
                txtBxVolume.Text.Trim(), cmbBxVolumeUnit.Text, txtBxPressure.Text.Trim(), chkBxPressureFixed.Checked.ToString(),
                chkBxCurvature.Checked.ToString(), radiusValue, radiusUnits, concaveCurvature ? "concave" : "convex" };
            isChanged |= CopyIfChanged((List<string>)ControlCenter.currentsettings_initialGasParameters[set], gasParameters);

            // β goes to [0], which UpdateMasterdb applies to every pKH reaction of the set.
            List<string> khParameters = new List<string>() { betaValueS, temperatureAutosetKH.ToString(), surfaceTension, molarVolume, contactAngleTheta };
            isChanged |= CopyIfChanged((List<string>)ControlCenter.currentsettings_KHcurvedsurfaceParameters[set], khParameters);

            isChanged |= CopyIfChanged((List<string>)ControlCenter.currentsettings_gasesPresent[set], gasesPresentGP);

            if (ControlCenter.currentsettings_initialRelativeHumidity[set] != txtBxRelativeHumidity.Text.Trim())
            {
                ControlCenter.currentsettings_initialRelativeHumidity[set] = txtBxRelativeHumidity.Text.Trim();
                isChanged = true;
            }

            if (isChanged)
                ControlCenter.fileWasModified = true;
            ControlCenter.doneOnExit = true;
            Close();
        }

        private void GasPhases_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WindowState.ToString() == "Maximized") { ((List<int>)Program.lastWindowSize[5])[0] = 1; }
            else
            {
                ((List<int>)Program.lastWindowSize[5])[0] = 0;
                ((List<int>)Program.lastWindowSize[5])[1] = Width;
                ((List<int>)Program.lastWindowSize[5])[2] = Height;
            }
        }
    }
}
