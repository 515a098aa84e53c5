/*
 * Runs a dialog for editing the inputs of the curvature factor β = exp[(2γVL·cos θ)/(rRT)] and
 * shows the result live. Load places the window, reads the current set's temperature from
 * ControlCenter and the stored inputs from GasPhases, and fills the boxes. Each text box saves its
 * text into the shared lasttxtbxvalue on Enter and checks the new text on Leave; bad text is put
 * back and the box takes focus again. Each accepted change calls recalculateBeta, which rebuilds β
 * from all the boxes. Done writes every input and the last β back to GasPhases; Cancel closes
 * without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyroZo
{
    public partial class pKHCurvatureParameters : Form
    {
        /// <summary>
        /// Only builds the controls. Stored values are loaded later in pKHCurvatureParameters_Load,
        /// so until then the boxes hold the designer defaults.
        /// </summary>
        public pKHCurvatureParameters()
        {
            InitializeComponent();
        }//constructor

        /// <summary>
        /// One slot shared by all five text boxes. Each Enter handler overwrites it with that box's
        /// text, and the matching Leave handler compares against it and restores it on bad input.
        /// This works because only one box has focus at a time. gotoNext_By also reads it to tell
        /// whether the contact angle was edited.
        /// </summary>
        public string lasttxtbxvalue;
        /// <summary>
        /// While true, rdBtnConcave_CheckedChanged returns at once. It is set around code that
        /// checks a radio button itself, so the handler cannot overwrite the angle and cosine boxes
        /// with 0/1 or 180/−1.
        /// </summary>
        public bool editInProgress;
        /// <summary>
        /// Text of the β last computed by recalculateBeta. btnDone_Click copies it to
        /// GasPhases.betaValueS, so it matches whatever the β label showed last.
        /// </summary>
        public string betaValueS;

        private void pKHCurvatureParameters_Load(object sender, EventArgs e)
        {
            // Centres the form on Program.windowCenterLocationX/Y, then clamps it inside the
            // maximum bounds. Example: centre 400 and width 1000 give xpos −100, which is raised
            // to 0. Centre 1800, width 1000 and a maximum of 1920 give xpos 1300; 1300 + 1000
            // exceeds 1920, so xpos becomes 920.
            int xpos = Program.windowCenterLocationX - (this.Width / 2);
            // yres holds the maximum width here and is reused for the maximum height below.
            int yres = Program.windowMaximumWidth;
            if ((xpos + this.Width) > yres) { xpos = yres - this.Width; }
            if (xpos < 0) { xpos = 0; }

            int ypos = Program.windowCenterLocationY - (this.Height / 2);
            yres = Program.windowMaximumHeight;
            if ((ypos + this.Height) > yres) { ypos = yres - this.Height; }
            if (ypos < 0) { ypos = 0; }

            this.Location = new System.Drawing.Point(xpos, ypos);



            lasttxtbxvalue = "";
            // Stays true through the radio and box setup below, so the concave handler ignores the
            // changes Load makes itself.
            editInProgress = true;

            
            string mesg = "";
            // Temperatures are stored in °C as text and converted to kelvin by adding 273.15. For
            // example, "25" gives 298.15. A non-numeric entry throws here.
            double tempInK = Convert.ToDouble(ControlCenter.temperature[ControlCenter.currentSetNumber]) + 273.15;
            string tempInKstr = tempInK.ToString();

            // The radius text is set before the unit. Setting SelectedItem raises
            // SelectedIndexChanged, which runs recalculateBeta, and that reads the radius box.
            txtBxEffectiveRadius.Text = GasPhases.radiusValue;
            cmbBxCurvedGasLiqRadiusUnit.SelectedItem = GasPhases.radiusUnits;
            
            // Replaces the designer's placeholder dots with the real kelvin and °C values of the
            // current set.
            mesg = "T = absolute temperature = " + tempInKstr + " °K (= " + ControlCenter.temperature[ControlCenter.currentSetNumber] + " °C)";
            // This R must stay equal to the constant in recalculateBeta, because the label
            // describes that calculation.
            mesg += "\r\nR = gas constant = 8.314462175 J / °K / mol";
            //   source: https://physics.nist.gov/cgi-bin/cuu/Value?r

            lblRT.Text = mesg;


            // The angle and cosine are first set from the curvature flag: 0°/1 for concave,
            // 180°/−1 for convex. A saved GasPhases.contactAngleTheta then replaces them.
            if (GasPhases.concaveCurvature)
            {
                // Checking a radio here raises rdBtnConcave_CheckedChanged, but editInProgress
                // makes it return, so the text set on the next lines stands.
                rdBtnConcave.Checked = true;
                txtBxContactAngle.Text = "0";
                txtBxCosTheta.Text = "1";
            }
            else
            {
                // Checking convex unchecks concave, which also raises the concave handler;
                // editInProgress guards that case the same way.
                rdBtnConvex.Checked = true;
                txtBxContactAngle.Text = "180";
                txtBxCosTheta.Text = "-1";
            }
            double savedAngle;
            // TryParse uses the current culture. If the stored angle is empty or not a number, the
            // curvature defaults above remain. A stored "60" gives angle 60 and cosine 0.5.
            if (double.TryParse(GasPhases.contactAngleTheta, out savedAngle))
            {
                txtBxContactAngle.Text = savedAngle.ToString();
                // Rounding to 12 digits removes floating-point noise. For example, Math.Cos(π/3)
                // is 0.5000000000000001, which rounds to 0.5.
                txtBxCosTheta.Text = Math.Round(Math.Cos(savedAngle * Math.PI / 180), 12).ToString();
            }




            // Chooses between the ControlCenter defaults, which lock the γ and VL boxes, and the
            // values saved in GasPhases, which can be edited.
            if (GasPhases.temperatureAutosetKH)
            {
                // On a freshly built form the box is already checked in the designer, so this
                // raises no CheckedChanged. The defaults are inserted and the boxes locked
                // directly.
                chkBxUseDefaultValues.Checked = true;
                insertDefaultValues();
                txtBxSurfaceTension.Enabled = false;
                txtBxMolarVolume.Enabled = false;
            }
            else
            {
                // Unchecking raises chkBxUseDefaultValues_CheckedChanged, which enables the boxes.
                // The saved texts then replace whatever they held.
                chkBxUseDefaultValues.Checked = false;
                txtBxSurfaceTension.Text = GasPhases.surfaceTension;
                txtBxMolarVolume.Text = GasPhases.molarVolume;

                txtBxSurfaceTension.Enabled = true;
                txtBxMolarVolume.Enabled = true;
            }//if (GasPhases.temperatureAutosetKH)


            // From here on, user clicks on the radio buttons reset the angle and cosine again.
            editInProgress = false;

            // Computes β once every box is filled, so the label matches the loaded inputs.
            recalculateBeta();
        }//pKHCurvatureParameters_Load

        /// <summary>
        /// Overwrites γ and VL with the program-wide defaults and recomputes β. Both Load and the
        /// check box call it, and neither updates lasttxtbxvalue.
        /// </summary>
        private void insertDefaultValues()
        {
            txtBxSurfaceTension.Text = ControlCenter.defaultKH_surfacetension.ToString();
            txtBxMolarVolume.Text = ControlCenter.defaultKH_molarvolume.ToString();

            recalculateBeta();
        }//insertDefaultValues

        /// <summary>
        /// Checking fills in and locks the defaults. Unchecking only unlocks the boxes and leaves
        /// the default values in them as a starting point for editing.
        /// </summary>
        private void chkBxUseDefaultValues_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBxUseDefaultValues.Checked)
            {
                insertDefaultValues();

                txtBxSurfaceTension.Enabled = false;
                txtBxMolarVolume.Enabled = false;
            }
            else
            {
                txtBxSurfaceTension.Enabled = true;
                txtBxMolarVolume.Enabled = true;
            }//if (chkBxUseDefaultValues.Checked)
        }

        private void gotoNext_By(object sender, KeyPressEventArgs e)
        {
            // An Enter key press moves focus around a fixed cycle: radius → γ → VL → θ → cos θ →
            // radius. Moving focus raises the current box's Leave handler, which validates it.
            if (e.KeyChar.ToString().Contains("\r"))
            {
                if ( (txtBxEffectiveRadius.Focused) && (txtBxSurfaceTension.Enabled) )
                {
                    // γ and VL are next only while they can be edited.
                    txtBxSurfaceTension.Focus();
                }
                else if ((txtBxEffectiveRadius.Focused) && (!txtBxSurfaceTension.Enabled))
                {
                    // When the defaults lock γ and VL, the cycle jumps straight from the radius to
                    // the angle.
                    txtBxContactAngle.Focus();
                }
                else if (txtBxSurfaceTension.Focused)
                {
                    txtBxMolarVolume.Focus();
                }
                else if (txtBxMolarVolume.Focused)
                {
                    txtBxContactAngle.Focus();
                }
                else if ((txtBxContactAngle.Focused) && (lasttxtbxvalue == txtBxContactAngle.Text))
                {
                    // The angle text still matches what it held on Enter, so the cosine is visited
                    // next.
                    txtBxCosTheta.Focus();
                }
                else if ((txtBxContactAngle.Focused) && (lasttxtbxvalue != txtBxContactAngle.Text))
                {
                    // The angle was edited. Leaving it runs txtBxContactAngle_Leave, which
                    // recomputes the cosine, so the cycle returns to the radius box.
                    txtBxEffectiveRadius.Focus();
                }
                else if (txtBxCosTheta.Focused)
                {
                    txtBxEffectiveRadius.Focus();
                }
            }//if (e.KeyChar.ToString().Contains("\r"))
        }//gotoNext_By



    /////////////////////////////////
    //surface tension events (start)
    /////////////////////////////////
    private void txtBxSurfaceTension_Enter(object sender, EventArgs e)
    {
        // Highlights the active box and records its text for the Leave comparison and for any
        // restore.
        txtBxSurfaceTension.BackColor = System.Drawing.Color.LightBlue;
        lasttxtbxvalue = txtBxSurfaceTension.Text;
    }//txtBxSurfaceTension_Enter

    private void txtBxSurfaceTension_Leave(object sender, EventArgs e)
    {
        double value = 0;
        string valueStr = txtBxSurfaceTension.Text.Trim();

        // Text that is unchanged needs no check. Cancel holding focus also skips the check, so no
        // error dialogs appear while the form is being discarded.
        if ((valueStr == lasttxtbxvalue) || (btnCancel.Focused))
        {
            txtBxSurfaceTension.BackColor = System.Drawing.Color.White;
            return;
        }//if ((valueS == lasttxtbxvalue)...

        bool goodValue = true;
        try { 
            // Swaps the decimal mark to match Program.decimalSeparationStr before parsing.
            // Example: "73.5" under a comma separator becomes "73,5", and a note is shown.
            if ((Program.decimalSeparationStr == ",") && (valueStr.Contains(".")))
            {
                valueStr = valueStr.Replace(".", ",");
                txtBxSurfaceTension.Text = valueStr;
                MessageBox.Show("Note:\r\n" +
                                "The decimal notation has been changed to the local notation rules.\r\n" + "\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.",
                                "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else if ((Program.decimalSeparationStr == ".") && (valueStr.Contains(",")))
            {
                valueStr = valueStr.Replace(",", ".");
                MessageBox.Show("Note:\r\n" +
                                "The decimal notation has been changed to the local notation rules.\r\n" + "\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.",
                                "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtBxSurfaceTension.Text = valueStr;
            }


            value = Convert.ToDouble(valueStr);
            // Negative values are refused; zero is accepted.
            if (value < 0)
            {
                MessageBox.Show("The value [ " + valueStr + " ] is not a valid number.\r\n" +
                                "Value cannot be negative.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxSurfaceTension.Text = lasttxtbxvalue;
                goodValue = false;
            }
        }
        catch { 
                MessageBox.Show("The value [ " + valueStr + " ] is not a valid number.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Restoring the text on entry means the next Leave sees text equal to
                // lasttxtbxvalue and returns without another dialog.
                txtBxSurfaceTension.Text = lasttxtbxvalue;
                goodValue = false;
        }//try

        if (goodValue) 
        {
            // Rewrites the text in normalized form. For example, "073,50" becomes "73,5" under a
            // comma culture.
            txtBxSurfaceTension.Text = value.ToString();
            txtBxSurfaceTension.BackColor = System.Drawing.Color.White;

            recalculateBeta();
        }
        else 
        { 
            // Pulls focus back so the user stays in the box after a refused value.
            txtBxSurfaceTension.Focus(); 
        }
    }//txtBxSurfaceTension_Leave
    /////////////////////////////////
    // surface tension events (end)
    /////////////////////////////////





    /////////////////////////////////
    //molar volume events (start)
    /////////////////////////////////
    private void txtBxMolarVolume_Enter(object sender, EventArgs e)
    {
        txtBxMolarVolume.BackColor = System.Drawing.Color.LightBlue;
        // Same pattern as the surface tension box: highlight the box and save its text for the
        // Leave check.
        lasttxtbxvalue = txtBxMolarVolume.Text;
    }//txtBxMolarVolume_Enter

    private void txtBxMolarVolume_Leave(object sender, EventArgs e)
    {
        double value = 0;
        string valueStr = txtBxMolarVolume.Text.Trim();

        // Unchanged text, or Cancel holding focus, skips validation just as for γ.
        if ((valueStr == lasttxtbxvalue) || (btnCancel.Focused))
        {
            txtBxMolarVolume.BackColor = System.Drawing.Color.White;
            return;
        }//if ((valueS == lasttxtbxvalue)...

        bool goodValue = true;
        try { 
            if ((Program.decimalSeparationStr == ",") && (valueStr.Contains(".")))
            {
                valueStr = valueStr.Replace(".", ",");
                txtBxMolarVolume.Text = valueStr;
                MessageBox.Show("Note:\r\n" +
                                "The decimal notation has been changed to the local notation rules.\r\n" + "\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.",
                                "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else if ((Program.decimalSeparationStr == ".") && (valueStr.Contains(",")))
            {
                valueStr = valueStr.Replace(",", ".");
                MessageBox.Show("Note:\r\n" +
                                "The decimal notation has been changed to the local notation rules.\r\n" + "\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.",
                                "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtBxMolarVolume.Text = valueStr;
            }

            // Parse failures, including empty text, go to the catch block. Negative values are
            // refused and zero passes.
            value = Convert.ToDouble(valueStr);
            if (value < 0)
            {
                MessageBox.Show("The value [ " + valueStr + " ] is not a valid number.\r\n" +
                                "Value cannot be negative.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxMolarVolume.Text = lasttxtbxvalue;
                goodValue = false;
            }
        }
        catch { 
                MessageBox.Show("The value [ " + valueStr + " ] is not a valid number.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxMolarVolume.Text = lasttxtbxvalue;
                goodValue = false;
        }//try

        if (goodValue) 
        {
            // Stores the normalized number text, which recalculateBeta then parses again.
            txtBxMolarVolume.Text = value.ToString();
            txtBxMolarVolume.BackColor = System.Drawing.Color.White;

            recalculateBeta();
        }
        else 
        { 
            // Keeps focus in the box; the restored text lets the next Leave pass straight through.
            txtBxMolarVolume.Focus(); 
        }
    }//txtBxMolarVolume_Leave

    /////////////////////////////////
    // molar volume events (end)
    /////////////////////////////////




    /////////////////////////////////
    //contact angle (theta) events (start)
    /////////////////////////////////
    private void txtBxContactAngle_Enter(object sender, EventArgs e)
    {
        txtBxContactAngle.BackColor = System.Drawing.Color.LightBlue;
        // The text on entry lets gotoNext_By tell whether the angle was edited.
        lasttxtbxvalue = txtBxContactAngle.Text;
    }//txtBxContactAngle_Enter

    private void txtBxContactAngle_Leave(object sender, EventArgs e)
    {
        double value = 0;
        string valueStr = txtBxContactAngle.Text.Trim();

        if ((valueStr == lasttxtbxvalue) || (btnCancel.Focused))
        {
            txtBxContactAngle.BackColor = System.Drawing.Color.White;
            return;
        }//if ((valueS == lasttxtbxvalue)...

        bool goodValue = true;
        try { 
            if ((Program.decimalSeparationStr == ",") && (valueStr.Contains(".")))
            {
                valueStr = valueStr.Replace(".", ",");
                txtBxContactAngle.Text = valueStr;
                MessageBox.Show("Note:\r\n" +
                                "The decimal notation has been changed to the local notation rules.\r\n" + "\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.",
                                "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else if ((Program.decimalSeparationStr == ".") && (valueStr.Contains(",")))
            {
                valueStr = valueStr.Replace(",", ".");
                MessageBox.Show("Note:\r\n" +
                                "The decimal notation has been changed to the local notation rules.\r\n" + "\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.",
                                "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtBxContactAngle.Text = valueStr;
            }
          

            // Accepted angles run from 0 to 180 inclusive. Anything outside that range, or text
            // that will not parse, is refused.
            value = Convert.ToDouble(valueStr);
            if (value < 0)
            {
                MessageBox.Show("The value [ " + valueStr + " ] is not a valid number.\r\n" +
                                "Value cannot be negative.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxContactAngle.Text = lasttxtbxvalue;

                goodValue = false;
            }
            else if (value > 180)
            {
                MessageBox.Show("The value [ " + valueStr + " ] is not a valid number.\r\n" +
                                "Value cannot be greater than 180.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxContactAngle.Text = lasttxtbxvalue;
                goodValue = false;
            }
        }
        catch { 
                MessageBox.Show("The value [ " + valueStr + " ] is not a valid number.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxContactAngle.Text = lasttxtbxvalue;
                goodValue = false;
        }//try

        if (goodValue)
        {
            txtBxContactAngle.Text = value.ToString();


            // The radio buttons are changed under editInProgress, so the concave handler does not
            // replace the typed angle with 0 or 180.
            editInProgress = true;
            // The radios follow the angle. For example, 45 selects concave and 135 selects convex.
            // Exactly 90 leaves the current radio as it is.
            if ((value < 90) && (!rdBtnConcave.Checked)) { rdBtnConcave.Checked = true; }
            if ((value > 90) && (!rdBtnConvex.Checked)) { rdBtnConvex.Checked = true; }
            editInProgress = false;


            // Degrees are converted to radians for Math.Cos. Rounding to 12 digits turns cos 90°,
            // which is 6.1e−17, into 0.
            value = Math.Cos(value * Math.PI / 180);
            value = Math.Round(value, 12);
            txtBxCosTheta.Text = value.ToString();



            txtBxContactAngle.BackColor = System.Drawing.Color.White;

            recalculateBeta();
        }
        else 
        { 
            txtBxContactAngle.Focus(); 
        }

    }//txtBxContactAngle_Leave

    /////////////////////////////////
    // contact angle (theta) events (end)
    /////////////////////////////////






    /////////////////////////////////
    //cosine theta events (start)
    /////////////////////////////////
    private void txtBxCosTheta_Enter(object sender, EventArgs e)
    {
        txtBxCosTheta.BackColor = System.Drawing.Color.LightBlue;
        // Highlights the box and saves its text for the comparison and restore on Leave.
        lasttxtbxvalue = txtBxCosTheta.Text;
    }//txtBxCosTheta_Enter

    private void txtBxCosTheta_Leave(object sender, EventArgs e)
    {
        double value = 0;
        string valueStr = txtBxCosTheta.Text.Trim();

        if ((valueStr == lasttxtbxvalue) || (btnCancel.Focused))
        {
            txtBxCosTheta.BackColor = System.Drawing.Color.White;
            return;
        }//if ((valueS == lasttxtbxvalue)...

        bool goodValue = true;
        try { 
            if ((Program.decimalSeparationStr == ",") && (valueStr.Contains(".")))
            {
                valueStr = valueStr.Replace(".", ",");
                txtBxCosTheta.Text = valueStr;
                MessageBox.Show("Note:\r\n" +
                                "The decimal notation has been changed to the local notation rules.\r\n" + "\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.",
                                "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else if ((Program.decimalSeparationStr == ".") && (valueStr.Contains(",")))
            {
                valueStr = valueStr.Replace(",", ".");
                MessageBox.Show("Note:\r\n" +
                                "The decimal notation has been changed to the local notation rules.\r\n" + "\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.",
                                "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtBxCosTheta.Text = valueStr;
            }



            // Accepted cosines run from −1 to 1 inclusive. The two range checks are separate, and
            // at most one can fail for a single value.
            value = Convert.ToDouble(valueStr);
            if (value < -1)
            {
                MessageBox.Show("The value [ " + valueStr + " ] is not a valid number.\r\n" +
                                "Value cannot be less than -1.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxCosTheta.Text = lasttxtbxvalue;
                goodValue = false;
            }

            if (value > 1)
            {
                MessageBox.Show("The value [ " + valueStr + " ] is not a valid number.\r\n" +
                                "Value cannot be greater than 1.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxCosTheta.Text = lasttxtbxvalue;
                goodValue = false;
            }
        }
        catch { 
                MessageBox.Show("The value [ " + valueStr + " ] is not a valid number.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxCosTheta.Text = lasttxtbxvalue;
                goodValue = false;
        }//try


        if (goodValue)
        {
            txtBxCosTheta.Text = value.ToString();

            
            // Derives the angle back from the cosine in degrees, rounded to 9 digits. For example,
            // 0.5 gives 60.00000000000001, which becomes 60, and −1 gives 180.
            value = Math.Acos(value) * 180 / Math.PI;
            value = Math.Round(value, 9);
            txtBxContactAngle.Text = value.ToString();
            txtBxCosTheta.BackColor = System.Drawing.Color.White;

            recalculateBeta();
        }
        else 
        { 
            txtBxCosTheta.Focus(); 
        }
    }//txtBxCosTheta_Leave

    /////////////////////////////////
    // cosine theta events (end)
    /////////////////////////////////




    /////////////////////////////////
    //effective radius of pore events (start)
    /////////////////////////////////
    private void txtBxEffectiveRadius_Enter(object sender, EventArgs e)
    {
        txtBxEffectiveRadius.BackColor = System.Drawing.Color.LightBlue;
        // Highlights the box and saves the radius text from before editing.
        lasttxtbxvalue = txtBxEffectiveRadius.Text;
    }//txtBxEffectiveRadius_Enter

    private void txtBxEffectiveRadius_Leave(object sender, EventArgs e)
    {
        double value = 0;
        string valueStr = txtBxEffectiveRadius.Text.Trim();

        if ((valueStr == lasttxtbxvalue) || (btnCancel.Focused))
        {
            txtBxEffectiveRadius.BackColor = System.Drawing.Color.White;
            return;
        }//if ((valueS == lasttxtbxvalue)...

        bool goodValue = true;
        try { 
            if ((Program.decimalSeparationStr == ",") && (valueStr.Contains(".")))
            {
                valueStr = valueStr.Replace(".", ",");
                txtBxEffectiveRadius.Text = valueStr;
                MessageBox.Show("Note:\r\n" +
                                "The decimal notation has been changed to the local notation rules.\r\n" + "\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.",
                                "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else if ((Program.decimalSeparationStr == ".") && (valueStr.Contains(",")))
            {
                valueStr = valueStr.Replace(",", ".");
                MessageBox.Show("Note:\r\n" +
                                "The decimal notation has been changed to the local notation rules.\r\n" + "\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.",
                                "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtBxEffectiveRadius.Text = valueStr;
            }


            // Negative radii are refused. The unit is applied later in recalculateBeta, not here.
            value = Convert.ToDouble(valueStr);
            if (value < 0)
            {
                MessageBox.Show("The value [ " + valueStr + " ] is not a valid number.\r\n" +
                                "Value cannot be negative.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxEffectiveRadius.Text = lasttxtbxvalue;
                goodValue = false;
            }
        }
        catch { 
                MessageBox.Show("The value [ " + valueStr + " ] is not a valid number.\r\n" +
                                "\r\n" +
                                "Previous value [ " + lasttxtbxvalue + " ] reentered.",
                                "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxEffectiveRadius.Text = lasttxtbxvalue;
                goodValue = false;
        }//try

        if (goodValue) 
        {
            // Stores the normalized text, which btnDone_Click copies to GasPhases.radiusValue.
            txtBxEffectiveRadius.Text = value.ToString();
            txtBxEffectiveRadius.BackColor = System.Drawing.Color.White;

            recalculateBeta();
        }
        else 
        { 
            txtBxEffectiveRadius.Focus(); 
        }
    }//txtBxEffectiveRadius_Leave

    /////////////////////////////////
    // effective radius of pore events (end)
    /////////////////////////////////





    private void cmbBxCurvedGasLiqRadiusUnit_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new unit changes the metre value of r, so β is recomputed.
        recalculateBeta();
    }//cmbBxCurvedGasLiqRadiusUnit_SelectedIndexChanged




    /// <summary>
    /// Rebuilds β from the current box texts, the unit and the current set's temperature, then
    /// updates betaValueS and the label. Every box must hold text that parses in the current
    /// culture, and a unit must be selected, or this throws.
    /// </summary>
    private void recalculateBeta()
    {
        double R = 8.314462175;  //source: https://physics.nist.gov/cgi-bin/cuu/Value?r
        double tempInK = Convert.ToDouble(ControlCenter.temperature[ControlCenter.currentSetNumber]) + 273.15;
        // γ is the box value divided by 1000. For example, 73.7416 becomes 0.0737416.
        double surfaceTension = Convert.ToDouble(txtBxSurfaceTension.Text) / 1000;
        // VL is the box value divided by 1,000,000. For example, 18 becomes 1.8e−5.
        double molarVolume = Convert.ToDouble(txtBxMolarVolume.Text) / 1000000;
        double cosTheta = Convert.ToDouble(txtBxCosTheta.Text);
        double effectiveRadius = Convert.ToDouble(txtBxEffectiveRadius.Text);
        string effectiveRadiusUnit = cmbBxCurvedGasLiqRadiusUnit.SelectedItem.ToString();

        // Converts r to metres. For example, 1 with "nm" becomes 1e−9.
        if (effectiveRadiusUnit == "mm") { effectiveRadius *= 0.001; }
        else if (effectiveRadiusUnit == "µm") { effectiveRadius *= 0.000001; }
        else if (effectiveRadiusUnit == "nm") { effectiveRadius *= 0.000000001; }



        // Worked example with γ 73.7416, VL 18, cos θ 1, r 1 nm and 25 °C. The denominator is
        // 1e−9·8.314462175·298.15 ≈ 2.479e−6. The numerator is 2·0.0737416·1.8e−5 ≈ 2.655e−6. The
        // exponent is ≈ 1.071, so β ≈ 2.92. With cos θ −1, β ≈ 0.343.
        double denominator = effectiveRadius * R * tempInK;
        double exponent = 2 * surfaceTension * molarVolume * cosTheta / denominator;
        double betaValue = Math.Exp(exponent);
        // Keeps the text form for btnDone_Click, so Done stores exactly the value shown.
        betaValueS = betaValue.ToString();

        lblrowbeta.Text = "β = exp [(2γVL * cos θ) / (rRT)] = " + betaValue.ToString();
    }//recalculateBeta

    private void rdBtnConcave_CheckedChanged(object sender, EventArgs e)
    {
        // Skipped while Load or the angle handler sets the radios themselves.
        if (editInProgress) { return; }

        // This one handler covers both buttons, since checking convex unchecks concave and raises
        // this event. It resets θ and cos θ to 0 and 1 for concave, or 180 and −1 for convex.
        if (rdBtnConcave.Checked)
        {
            txtBxContactAngle.Text = "0";
            txtBxCosTheta.Text = "1";
        }
        else
        {
            txtBxContactAngle.Text = "180";
            txtBxCosTheta.Text = "-1";
        }

        recalculateBeta();
    }//rdBtnConcave_CheckedChanged




    private void btnCancel_Click(object sender, EventArgs e)
    {
        // Nothing is written to GasPhases until Done, so closing here drops every edit.
        this.Close();
    }//btnCancel_Click

    private void btnDone_Click(object sender, EventArgs e)
    {
        // Copies each box's displayed text back to GasPhases, along with β from the last
        // recalculation.
        GasPhases.radiusValue = txtBxEffectiveRadius.Text;
        GasPhases.radiusUnits = cmbBxCurvedGasLiqRadiusUnit.SelectedItem.ToString();
        GasPhases.betaValueS = betaValueS;

        GasPhases.temperatureAutosetKH = chkBxUseDefaultValues.Checked;
        GasPhases.surfaceTension = txtBxSurfaceTension.Text;
        GasPhases.molarVolume = txtBxMolarVolume.Text;
        GasPhases.contactAngleTheta = txtBxContactAngle.Text;
        // Stores the curvature flag that Load uses next time to pick the starting angle.
        if (rdBtnConcave.Checked)
        {
            GasPhases.concaveCurvature = true;
        }
        else
        {
            GasPhases.concaveCurvature = false;
        }

        this.Close();
    }//btnDone_Click
 }
}//namespace SyroZo
