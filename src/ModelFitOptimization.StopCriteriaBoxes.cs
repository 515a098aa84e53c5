/*
 * Checks and tidies the numbers typed into a group of text boxes on the fit-optimisation form.
 * Each Enter/Leave pair works the same way: Enter tints the box light blue and stores its text in
 * the shared lastCellvalue1. Leave compares the trimmed text with that snapshot, parses it, and
 * either accepts it or restores the snapshot with a message and puts focus back in the box.
 * Accepted stop-criterion values go both as text into settings_stopconditions and as numbers into
 * their fields, followed by UpdatebtnRefresh; the range-plot boxes instead mark btnpepHDraw as
 * Redraw and tint pink when the value differs from what was last drawn, and the buffer multiplier
 * replots at once. When keypressnext is set, an accepted or unchanged stop-criterion value moves
 * focus along the chain precision, delta tolerance, log SI, pK precision, iterations and back,
 * skipping hidden boxes; since lastCellvalue1 is shared, each Leave relies on its own box's Enter
 * having run last.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;
using System.Drawing.Printing;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using Microsoft.Win32;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        #region ASPE and div1 numeric boxes implementation

        /// <summary>
        /// Accepts a strictly positive real number for the percent precision criterion, kept at
        /// index 2 of settings_stopconditions and in percentMBprecision. The steps run in a fixed
        /// order (sign, leading zeros, decimal separator, then parse), and the box text is
        /// rewritten to the tidied form along the way, even when the value is later refused and
        /// replaced by lastCellvalue1.
        /// </summary>
        private void TxtboxMBPercentPrecision_Leave(object sender, EventArgs e)
        {
            string tmpString = txtbxMBPercentPrecision.Text.Trim();

            // Unchanged text needs no parsing: the box goes back to white, ignoreedits is cleared
            // here as well, and focus may advance.
            if (tmpString == lastCellvalue1)
            {
                txtbxMBPercentPrecision.BackColor = Color.White;
                ignoreedits = false;
                // The delta tolerance box is the next stop in the keyboard chain.
                if (keypressnext) { txtbxSCPercentDeltaTolerance.Focus(); }
                keypressnext = false;
                return;
            }

            double newpercentbufferdouble = 0;
            bool proceed = true;

            // prefix holds a stripped minus sign so the zero trimming below sees only the digits;
            // it is put back before parsing.
            string prefix = "";
            try
            {
                // used have leading zeroes without sign
                if (tmpString.StartsWith("+"))
                {
                    // A leading plus is dropped and the box shows the unsigned text, while a minus
                    // is set aside without touching the box.
                    tmpString = tmpString.Substring(1);
                    txtbxMBPercentPrecision.Text = tmpString;
                }
                if (tmpString.StartsWith("-"))
                {
                    prefix = "-";
                    tmpString = tmpString.Substring(1);
                }
                // Collapses a run of leading zeros down to one: 000.5 becomes 0.5 and 0007 becomes
                // 07.
                while (tmpString.StartsWith("00"))
                {
                    tmpString = tmpString.Substring(1);
                    txtbxMBPercentPrecision.Text = tmpString;
                }
                if (tmpString.StartsWith("0") && tmpString.Length > 1)
                {
                    // The test holds for every second character, since one character cannot equal
                    // both a comma and a period, so any leading zero left here is dropped: 07
                    // becomes 7, and 0.5 becomes .5, which the next step turns back into 0.5. A
                    // lone 0 is kept by the length check and is then refused by the
                    // greater-than-zero rule.
                    if ((tmpString.Substring(1, 1) != ",") || (tmpString.Substring(1, 1) != "."))
                    {
                        tmpString = tmpString.Substring(1);
                        txtbxMBPercentPrecision.Text = tmpString;
                    }
                }
                // A bare separator gets a zero in front, so .25 or ,25 is shown as 0.25 or 0,25.
                if (tmpString.StartsWith(",") || tmpString.StartsWith(".")) { tmpString = "0" + tmpString; txtbxMBPercentPrecision.Text = tmpString; }
                // Putting the sign back lets a negative entry reach the range check and be refused
                // there, e.g. -00.5 is shown as -0.5 and then rejected.
                if (prefix == "-") { tmpString = "-" + tmpString; txtbxMBPercentPrecision.Text = tmpString; }



                // ensure correct decimal notation
                if (Program.decimalSeparationStr == "," && tmpString.Contains("."))
                {
                    tmpString = tmpString.Replace(".", ",");
                    txtbxMBPercentPrecision.Text = tmpString;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Program.decimalSeparationStr == "." && tmpString.Contains(","))
                {
                    tmpString = tmpString.Replace(",", ".");
                    txtbxMBPercentPrecision.Text = tmpString;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // see if the value given is a valid numeric number
                newpercentbufferdouble = Convert.ToDouble(tmpString);
                // Zero and negatives are refused: proceed is cleared so nothing is stored, and the
                // box gets lastCellvalue1 back.
                if (newpercentbufferdouble <= 0)
                {
                    proceed = false;
                    MessageBox.Show("The value [ " + tmpString + " ] must be greater than zero.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtbxMBPercentPrecision.Text = lastCellvalue1;
                }
            }
            catch  // value is not numeric
            {
                proceed = false;
                MessageBox.Show("The value [ " + tmpString + " ] must be greater than zero.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtbxMBPercentPrecision.Text = lastCellvalue1;
            }

            if (proceed)
            {
                txtbxMBPercentPrecision.BackColor = Color.White;
                // The box text is stored, not tmpString, and Trim was applied only to the copy, so
                // an untouched entry such as " 5 " keeps its spaces in settings_stopconditions
                // while percentMBprecision gets 5.
                settings_stopconditions[2] = txtbxMBPercentPrecision.Text;
                percentMBprecision = newpercentbufferdouble;
                // Focus moves only after the value is stored, so the next box's Enter overwrites
                // lastCellvalue1 with its own text.
                if (keypressnext) { txtbxSCPercentDeltaTolerance.Focus(); }
                UpdatebtnRefresh();
            }
            else
            {
                // The restored text equals lastCellvalue1, so leaving the box again without typing
                // takes the unchanged path above.
                txtbxMBPercentPrecision.Focus();
            }
            // keypressnext is cleared on every path that reaches here, so it steers focus for this
            // one Leave only.
            keypressnext = false;
        }

        /// <summary>
        /// Each Enter handler tints its box and overwrites the shared lastCellvalue1, which the
        /// matching Leave then treats as the value to compare with and to restore.
        /// </summary>
        private void TxtbxSCPercentDeltaTolerance_Enter(object sender, EventArgs e)
        {
            txtbxSCPercentDeltaTolerance.BackColor = Color.LightBlue;
            lastCellvalue1 = txtbxSCPercentDeltaTolerance.Text;
        }
        /// <summary>
        /// Runs the same tidy-and-parse steps as the precision box and stores a strictly positive
        /// value at index 3 and in percentDCcriteria.
        /// </summary>
        private void TxtbxSCPercentDeltaTolerance_Leave(object sender, EventArgs e)
        {
            string tmpString = txtbxSCPercentDeltaTolerance.Text.Trim();

            if (tmpString == lastCellvalue1)
            {
                txtbxSCPercentDeltaTolerance.BackColor = Color.White;
                ignoreedits = false;
                // The next stop is the first visible box among log SI, pK precision and iteration
                // count, so hidden criteria are skipped.
                if (keypressnext) { if (txtbxLogSIcriteria.Visible) { txtbxLogSIcriteria.Focus(); } else if (txtBx_pKprecision.Visible) { txtBx_pKprecision.Focus(); } else { txtBxMaxNoOfIterations.Focus(); } }
                keypressnext = false;
                return;
            }

            double newpercentbufferdouble = 0;
            bool proceed = true;

            string prefix = "";
            try
            {
                // used have leading zeroes without sign
                if (tmpString.StartsWith("+"))
                {
                    tmpString = tmpString.Substring(1);
                    txtbxSCPercentDeltaTolerance.Text = tmpString;
                }
                if (tmpString.StartsWith("-"))
                {
                    prefix = "-";
                    tmpString = tmpString.Substring(1);
                }
                while (tmpString.StartsWith("00"))
                {
                    tmpString = tmpString.Substring(1);
                    txtbxSCPercentDeltaTolerance.Text = tmpString;
                }
                if (tmpString.StartsWith("0") && tmpString.Length > 1)
                {
                    if ((tmpString.Substring(1, 1) != ",") || (tmpString.Substring(1, 1) != "."))
                    {
                        tmpString = tmpString.Substring(1);
                        txtbxSCPercentDeltaTolerance.Text = tmpString;
                    }
                }
                if (tmpString.StartsWith(",") || tmpString.StartsWith(".")) { tmpString = "0" + tmpString; txtbxSCPercentDeltaTolerance.Text = tmpString; }
                if (prefix == "-") { tmpString = "-" + tmpString; txtbxSCPercentDeltaTolerance.Text = tmpString; }



                // ensure correct decimal notation
                if (Program.decimalSeparationStr == "," && tmpString.Contains("."))
                {
                    tmpString = tmpString.Replace(".", ",");
                    txtbxSCPercentDeltaTolerance.Text = tmpString;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Program.decimalSeparationStr == "." && tmpString.Contains(","))
                {
                    tmpString = tmpString.Replace(",", ".");
                    txtbxSCPercentDeltaTolerance.Text = tmpString;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // see if the value given is a valid numeric number
                newpercentbufferdouble = Convert.ToDouble(tmpString);
                // Example: entering 0,05 under a period setting is turned into 0.05, parses as
                // 0.05 and passes this check.
                if (newpercentbufferdouble <= 0)
                {
                    proceed = false;
                    MessageBox.Show("The value [ " + tmpString + " ] must be greater than zero.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtbxSCPercentDeltaTolerance.Text = lastCellvalue1;
                }
            }
            catch  // value is not numeric
            {
                proceed = false;
                MessageBox.Show("The value [ " + tmpString + " ] must be greater than zero.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtbxSCPercentDeltaTolerance.Text = lastCellvalue1;
            }

            if (proceed)
            {
                txtbxSCPercentDeltaTolerance.BackColor = Color.White;
                // Index 3 holds this tolerance as text; indexes 2, 4 and 5 are written by the
                // other three stop-criterion handlers in this file.
                settings_stopconditions[3] = txtbxSCPercentDeltaTolerance.Text;
                percentDCcriteria = newpercentbufferdouble;
                if (keypressnext) { if (txtbxLogSIcriteria.Visible) { txtbxLogSIcriteria.Focus(); } else if (txtBx_pKprecision.Visible) { txtBx_pKprecision.Focus(); } else { txtBxMaxNoOfIterations.Focus(); } }
                UpdatebtnRefresh();
            }
            else
            {
                txtbxSCPercentDeltaTolerance.Focus();
            }
            keypressnext = false;            
        }

        private void TxtbxLogSIcriteria_Enter(object sender, EventArgs e)
        {
            txtbxLogSIcriteria.BackColor = Color.LightBlue;
            lastCellvalue1 = txtbxLogSIcriteria.Text;
        }
        /// <summary>
        /// Same steps again for the log SI criterion, kept at index 5 and in logSIcriteria; its
        /// chain skips the pK box when that box is hidden and falls back to the iteration count
        /// box.
        /// </summary>
        private void TxtbxLogSIcriteria_Leave(object sender, EventArgs e)
        {
            string tmpString = txtbxLogSIcriteria.Text.Trim();

            if (tmpString == lastCellvalue1)
            {
                txtbxLogSIcriteria.BackColor = Color.White;
                ignoreedits = false;
                if (keypressnext) { if (txtBx_pKprecision.Visible) { txtBx_pKprecision.Focus(); } else { txtBxMaxNoOfIterations.Focus(); } }
                keypressnext = false;
                return;
            }

            double newpercentbufferdouble = 0;
            bool proceed = true;

            string prefix = "";
            try
            {
                // used have leading zeroes without sign
                if (tmpString.StartsWith("+"))
                {
                    tmpString = tmpString.Substring(1);
                    txtbxLogSIcriteria.Text = tmpString;
                }
                if (tmpString.StartsWith("-"))
                {
                    prefix = "-";
                    tmpString = tmpString.Substring(1);
                }
                while (tmpString.StartsWith("00"))
                {
                    tmpString = tmpString.Substring(1);
                    txtbxLogSIcriteria.Text = tmpString;
                }
                if (tmpString.StartsWith("0") && tmpString.Length > 1)
                {
                    if ((tmpString.Substring(1, 1) != ",") || (tmpString.Substring(1, 1) != "."))
                    {
                        tmpString = tmpString.Substring(1);
                        txtbxLogSIcriteria.Text = tmpString;
                    }
                }
                if (tmpString.StartsWith(",") || tmpString.StartsWith(".")) { tmpString = "0" + tmpString; txtbxLogSIcriteria.Text = tmpString; }
                if (prefix == "-") { tmpString = "-" + tmpString; txtbxLogSIcriteria.Text = tmpString; }



                // ensure correct decimal notation
                if (Program.decimalSeparationStr == "," && tmpString.Contains("."))
                {
                    tmpString = tmpString.Replace(".", ",");
                    txtbxLogSIcriteria.Text = tmpString;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Program.decimalSeparationStr == "." && tmpString.Contains(","))
                {
                    tmpString = tmpString.Replace(",", ".");
                    txtbxLogSIcriteria.Text = tmpString;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // see if the value given is a valid numeric number
                newpercentbufferdouble = Convert.ToDouble(tmpString);
                // A negative entry cannot pass here, even though its sign was carried through the
                // tidying steps.
                if (newpercentbufferdouble <= 0)
                {
                    proceed = false;
                    MessageBox.Show("The value [ " + tmpString + " ] must be greater than zero.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtbxLogSIcriteria.Text = lastCellvalue1;
                }
            }
            catch  // value is not numeric
            {
                proceed = false;
                MessageBox.Show("The value [ " + tmpString + " ] must be greater than zero.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtbxLogSIcriteria.Text = lastCellvalue1;
            }

            if (proceed)
            {
                txtbxLogSIcriteria.BackColor = Color.White;
                settings_stopconditions[5] = txtbxLogSIcriteria.Text;
                // logSIcriteria is updated only on this accepted path; a refused entry leaves the
                // previous number in place.
                logSIcriteria = newpercentbufferdouble;
                if (keypressnext) { if (txtBx_pKprecision.Visible) { txtBx_pKprecision.Focus(); } else { txtBxMaxNoOfIterations.Focus(); } }
                UpdatebtnRefresh();
            }
            else
            {
                txtbxLogSIcriteria.Focus();
            }
            keypressnext = false;
        }

        private void TxtBxMaxNoOfIterations_Enter(object sender, EventArgs e)
        {
            txtBxMaxNoOfIterations.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBxMaxNoOfIterations.Text;
        }
        /// <summary>
        /// Accepts a strictly positive whole number for maxNoOfIterations and index 4. With
        /// keypressnext set, both the unchanged and the accepted path send focus back to the
        /// precision box, closing the chain.
        /// </summary>
        private void TxtBxMaxNoOfIterations_Leave(object sender, EventArgs e)
        {
            string tmpString = txtBxMaxNoOfIterations.Text.Trim();

            if (tmpString == lastCellvalue1)
            {
                txtBxMaxNoOfIterations.BackColor = Color.White;
                ignoreedits = false;
                if (keypressnext) { txtbxMBPercentPrecision.Focus(); }
                keypressnext = false;
                return;
            }

            // Holds the int from Convert.ToInt32; text above int.MaxValue throws OverflowException
            // and is refused through the catch.
            int newnoofiterationsdouble = 0;
            bool proceed = true;

            try
            {
                // used have leading zeroes
                if (tmpString.StartsWith("+"))
                {
                    tmpString = tmpString.Substring(1);
                    txtBxMaxNoOfIterations.Text = tmpString;
                }
                // Every leading zero is stripped here, not just runs of two: 0012 becomes 12,
                // while 0 or 000 becomes empty text, which Convert.ToInt32 cannot parse, so a zero
                // entry is refused through the catch.
                while (tmpString.StartsWith("0"))
                {
                    tmpString = tmpString.Substring(1);
                    txtBxMaxNoOfIterations.Text = tmpString;
                }

                // see if the value given is a valid numeric number
                newnoofiterationsdouble = Convert.ToInt32(tmpString);
                // Values at or below zero are refused here, e.g. -5 parses and is rejected, with
                // the same message the catch shows.
                if (newnoofiterationsdouble <= 0 || tmpString.Contains(".") || tmpString.Contains(","))
                {
                    proceed = false;
                    MessageBox.Show("The value [ " + tmpString + " ] must be an integer greater than zero.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBxMaxNoOfIterations.Text = lastCellvalue1;
                }
            }
            catch  // value is not numeric
            {
                proceed = false;
                MessageBox.Show("The value [ " + tmpString + " ] must be an integer greater than zero.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxMaxNoOfIterations.Text = lastCellvalue1;
            }

            if (proceed)
            {
                txtBxMaxNoOfIterations.BackColor = Color.White;
                // The zero-stripped box text goes to index 4, alongside the int in
                // maxNoOfIterations.
                settings_stopconditions[4] = txtBxMaxNoOfIterations.Text;
                maxNoOfIterations = newnoofiterationsdouble;
                if (keypressnext) { txtbxMBPercentPrecision.Focus(); }
                UpdatebtnRefresh();
            }
            else
            {
                txtBxMaxNoOfIterations.Focus();
            }
            keypressnext = false;
        }

        #endregion

        /// <summary>
        /// Stores the reset value's current text as the snapshot that the Leave handler compares
        /// with and restores on a bad entry.
        /// </summary>
        private void TxtBxpe_reset_Enter(object sender, EventArgs e)
        {
            txtBxpe_reset.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBxpe_reset.Text;
        }
        /// <summary>
        /// Accepts any number, zero and negatives included, and rewrites the box with the parsed
        /// value's default formatting, e.g. 7.50 is shown as 7.5 under a period culture.
        /// </summary>
        private void TxtBxpe_reset_Leave(object sender, EventArgs e)
        {
            string tmpString = txtBxpe_reset.Text.Trim();

            // The unchanged path returns without clearing keypressnext, unlike the end of this
            // method.
            if (tmpString == lastCellvalue1)
            {
                txtBxpe_reset.BackColor = Color.White;
                return;
            }


            double testdouble;

            bool proceed = true;

            try
            {
                // No sign, zero or separator tidying runs here, so the text must already suit the
                // current culture to parse.
                testdouble = Convert.ToDouble(tmpString);
                txtBxpe_reset.Text = testdouble.ToString();
            }
            catch  // value is not numeric
            {
                proceed = false;
                MessageBox.Show("The value [ " + tmpString + " ] is not a valid number.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxpe_reset.Text = lastCellvalue1;
            }

            if (proceed)
            {
                txtBxpe_reset.BackColor = Color.White;
                // useOriginalEntryAspe follows rdBnUsingpevalues as it stands when an edit is
                // accepted.
                if (rdBnUsingpevalues.Checked) { useOriginalEntryAspe = true; } else { useOriginalEntryAspe = false; }
                // originalEntrypeEh gets the trimmed text as typed, not the reformatted box text,
                // so 7.50 is kept as 7.50 here.
                originalEntrypeEh = tmpString;
            }
            else
            {
                txtBxpe_reset.Focus();
            }
            keypressnext = false;        
        }

        private void TxtBxStartpe_Enter(object sender, EventArgs e)
        {
            txtBxStartpe.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBxStartpe.Text;
        }
        /// <summary>
        /// Accepts a start value strictly above the end box's value, then flags a redraw if it
        /// differs from the plot's current axis maximum. There is no unchanged-text shortcut, so
        /// the comparison and axis check run on every Leave.
        /// </summary>
        private void TxtBxStartpe_Leave(object sender, EventArgs e)
        {
            string tmpString = txtBxStartpe.Text.Trim();

            double testdouble;
            double testdouble2 = Convert.ToDouble(txtBxEndpe.Text);
            bool proceed = true;

            try
            {
                testdouble = Convert.ToDouble(tmpString);
                txtBxStartpe.Text = testdouble.ToString();
                // Equal values are refused too: with an end of 2, a start of 2 fails and 2.01
                // passes.
                if (testdouble <= testdouble2)
                {
                    proceed = false;
                    MessageBox.Show("The start value [ " + tmpString + " ] must be greater than the end value.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBxStartpe.Text = lastCellvalue1;
                }
            }
            catch  // value is not numeric
            {
                proceed = false;
                MessageBox.Show("The value [ " + tmpString + " ] is not a valid number.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxStartpe.Text = lastCellvalue1;
            }

            if (proceed)
            {
                txtBxStartpe.BackColor = Color.White;
                // The checkbox decides which axis is compared: when it is checked the Y axis
                // maximum is used, otherwise the X axis maximum.
                if (chkBxShowpHonXaxis.Checked)
                {
                    // This is a string comparison of the typed text with the axis maximum's
                    // default formatting, so 14.0 against a maximum of 14 still counts as a
                    // change. The caption test leaves the button alone while it still reads Draw,
                    // and the pink tint marks the box whose value awaits a redraw.
                    if ((tmpString != zgpepHResults.YAxis.Scale.Max.ToString()) && (btnpepHDraw.Text != "Draw"))
                    {
                        btnpepHDraw.Text = "Redraw";
                        txtBxStartpe.BackColor = Color.LightPink;
                    }
                }
                else
                {
                    if ((tmpString != zgpepHResults.XAxis.Scale.Max.ToString()) && (btnpepHDraw.Text != "Draw"))
                    {
                        btnpepHDraw.Text = "Redraw";
                        txtBxStartpe.BackColor = Color.LightPink;
                    }
                }
            }
            else
            {
                txtBxStartpe.Focus();
            }
            keypressnext = false;        

        }

        private void TxtBxEndpe_Enter(object sender, EventArgs e)
        {
            txtBxEndpe.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBxEndpe.Text;
        }
        /// <summary>
        /// Mirrors the start handler: the end value must be strictly below the start box's value,
        /// and a change is measured against the axis minimum instead of the maximum.
        /// </summary>
        private void TxtBxEndpe_Leave(object sender, EventArgs e)
        {
            string tmpString = txtBxEndpe.Text.Trim();

            double testdouble;
            // As in the start handler, the other box's text is parsed outside the try.
            double testdouble2 = Convert.ToDouble(txtBxStartpe.Text);
            bool proceed = true;

            try
            {
                testdouble = Convert.ToDouble(tmpString);
                txtBxEndpe.Text = testdouble.ToString();
                // With a start of 12, an end of 12 is refused and 11.9 passes.
                if (testdouble >= testdouble2)
                {
                    proceed = false;
                    MessageBox.Show("The end value [ " + tmpString + " ] must be less than the start value.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBxEndpe.Text = lastCellvalue1;
                }
            }
            catch  // value is not numeric
            {
                proceed = false;
                MessageBox.Show("The value [ " + tmpString + " ] is not a valid number.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxEndpe.Text = lastCellvalue1;
            }

            if (proceed)
            {
                txtBxEndpe.BackColor = Color.White;
                if (chkBxShowpHonXaxis.Checked)
                {
                    if ((tmpString != zgpepHResults.YAxis.Scale.Min.ToString()) && (btnpepHDraw.Text != "Draw"))
                    {
                        btnpepHDraw.Text = "Redraw";
                        txtBxEndpe.BackColor = Color.LightPink;
                    }
                }
                else
                {
                    if ((tmpString != zgpepHResults.XAxis.Scale.Min.ToString()) && (btnpepHDraw.Text != "Draw"))
                    {
                        btnpepHDraw.Text = "Redraw";
                        txtBxEndpe.BackColor = Color.LightPink;
                    }
                }
            }
            else
            {
                txtBxEndpe.Focus();
            }
            keypressnext = false;        
        }

        private void Txtboxfinalpeincrements_Enter(object sender, EventArgs e)
        {
            txtboxfinalpeincrements.BackColor = Color.LightBlue;
            lastCellvalue1 = txtboxfinalpeincrements.Text;
        }
        /// <summary>
        /// Accepts a step no larger than the span between start and end; only this upper bound is
        /// checked, so zero or negative steps pass.
        /// </summary>
        private void Txtboxfinalpeincrements_Leave(object sender, EventArgs e)
        {
            string tmpString = txtboxfinalpeincrements.Text.Trim();

            double testdouble;
            // The span is start minus end, positive once both range boxes hold accepted values:
            // start 12 and end 2 give 10. Both boxes are parsed outside the try.
            double testdouble2 = Convert.ToDouble(txtBxStartpe.Text) - Convert.ToDouble(txtBxEndpe.Text);
            bool proceed = true;

            try
            {
                testdouble = Convert.ToDouble(tmpString);
                txtboxfinalpeincrements.Text = testdouble.ToString();
                // A step equal to the span passes: 10 is accepted for a span of 10, while 10.5 is
                // refused.
                if (testdouble > testdouble2)
                {
                    proceed = false;
                    MessageBox.Show("The increment value [ " + tmpString + " ] is too large.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtboxfinalpeincrements.Text = lastCellvalue1;
                }
            }
            catch  // value is not numeric
            {
                proceed = false;
                MessageBox.Show("The value [ " + tmpString + " ] is not a valid number.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtboxfinalpeincrements.Text = lastCellvalue1;
            }

            if (proceed)
            {
                txtboxfinalpeincrements.BackColor = Color.White;
                // lastpeStepsUsed is compared as text with the typed value, so any textual
                // difference flags a redraw once the button no longer reads Draw.
                if ((btnpepHDraw.Text != "Draw") && (lastpeStepsUsed != tmpString)) { btnpepHDraw.Text = "Redraw"; txtboxfinalpeincrements.BackColor = Color.LightPink; }
            }
            else
            {
                txtboxfinalpeincrements.Focus();
            }
            keypressnext = false;        
        }

        private void TxtBx_pepH_solidLiquidBoundaryConc_Enter(object sender, EventArgs e)
        {
            txtBx_pepH_solidLiquidBoundaryConc.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBx_pepH_solidLiquidBoundaryConc.Text;
        }

        /// <summary>
        /// Accepts a strictly positive boundary concentration and flags a redraw when it differs,
        /// as text, from lastLiquidBoundaryConcUsed.
        /// </summary>
        private void TxtBx_pepH_solidLiquidBoundaryConc_Leave(object sender, EventArgs e)
        {
            string tmpString = txtBx_pepH_solidLiquidBoundaryConc.Text.Trim();

            // Unchanged text only resets the tint; keypressnext is left as it is on this path.
            if (tmpString == lastCellvalue1)
            {
                txtBx_pepH_solidLiquidBoundaryConc.BackColor = Color.White;
                return;
            }

            double testdouble;
            bool proceed = true;

            try
            {
                testdouble = Convert.ToDouble(tmpString);
                // The box is rewritten with the parsed value's default formatting before the range
                // check, and gets lastCellvalue1 back if the check fails.
                txtBx_pepH_solidLiquidBoundaryConc.Text = testdouble.ToString();
                if (testdouble <= 0)
                {
                    proceed = false;
                    MessageBox.Show("The liquid/solid boundary value [ " + tmpString + " ] must be less greater than zero.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBx_pepH_solidLiquidBoundaryConc.Text = lastCellvalue1;
                }
            }
            catch  // value is not numeric
            {
                proceed = false;
                MessageBox.Show("The value [ " + tmpString + " ] is not a valid number.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBx_pepH_solidLiquidBoundaryConc.Text = lastCellvalue1;
            }

            if (proceed)
            {
                txtBx_pepH_solidLiquidBoundaryConc.BackColor = Color.White;
                if (tmpString != lastLiquidBoundaryConcUsed && (btnpepHDraw.Text != "Draw")) { btnpepHDraw.Text = "Redraw"; txtBx_pepH_solidLiquidBoundaryConc.BackColor = Color.LightPink; }
            }
            else
            {
                txtBx_pepH_solidLiquidBoundaryConc.Focus();
            }
            keypressnext = false;        
        }

        #region pH implementation

        private void TxtBxMultiplierBuffer_Enter(object sender, EventArgs e)
        {
            txtBxMultiplierBuffer.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBxMultiplierBuffer.Text;
        }

        /// <summary>
        /// Accepts any non-zero number, negatives included, as the buffer multiplier, ticks the
        /// multiplier and buffer-capacity checkboxes and replots through PlotODTitration.
        /// ignoreedits is raised for the whole run, so a Leave on this box that fires while a
        /// message box or Focus call is in progress returns at once; the unchanged-text return and
        /// the normal end both lower it again.
        /// </summary>
        private void TxtBxMultiplierBuffer_Leave(object sender, EventArgs e)
        {
            if (ignoreedits) { return; }

            ignoreedits = true;

            string tmpString = txtBxMultiplierBuffer.Text.Trim();

            if (tmpString == lastCellvalue1)
            {
                txtBxMultiplierBuffer.BackColor = Color.White;
                ignoreedits = false;
                // With keypressnext set, unchanged text sends focus to the inverse multiplier box.
                if (keypressnext) { txtBxMultiplierInverseBuffer.Focus(); }
                keypressnext = false;
                return;
            }

            decimal newmultiplier;
            bool proceed = true;

            string prefix = "";
            try
            {
                // used have leading zeroes
                if (tmpString.StartsWith("+"))
                {
                    tmpString = tmpString.Substring(1);
                    txtBxMultiplierBuffer.Text = tmpString;
                }
                if (tmpString.StartsWith("-"))
                {
                    prefix = "-";
                    tmpString = tmpString.Substring(1);
                }
                while (tmpString.StartsWith("00"))
                {
                    tmpString = tmpString.Substring(1);
                    txtBxMultiplierBuffer.Text = tmpString;
                }
                if (tmpString.StartsWith("0") && tmpString.Length > 1)
                {
                    if ((tmpString.Substring(1, 1) != ",") || (tmpString.Substring(1, 1) != "."))
                    {
                        tmpString = tmpString.Substring(1);
                        txtBxMultiplierBuffer.Text = tmpString;
                    }
                }
                if (tmpString.StartsWith(",") || tmpString.StartsWith(".")) { tmpString = "0" + tmpString; txtBxMultiplierBuffer.Text = tmpString; }
                if (prefix == "-") { tmpString = "-" + tmpString; txtBxMultiplierBuffer.Text = tmpString; }



                // ensure correct decimal notation
                if (Program.decimalSeparationStr == "," && tmpString.Contains("."))
                {
                    tmpString = tmpString.Replace(".", ",");
                    txtBxMultiplierBuffer.Text = tmpString;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Program.decimalSeparationStr == "." && tmpString.Contains(","))
                {
                    tmpString = tmpString.Replace(",", ".");
                    txtBxMultiplierBuffer.Text = tmpString;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // see if the value given is a valid numeric number
                newmultiplier = Convert.ToDecimal(Convert.ToDouble(tmpString));
                // Only zero is refused: -2 and 0.5 are both accepted, and an accepted value is
                // written back in the decimal's own formatting.
                if (newmultiplier == 0)
                {
                    MessageBox.Show("Zero value is not allowed.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBxMultiplierBuffer.Text = lastCellvalue1;
                    proceed = false;
                }
                else txtBxMultiplierBuffer.Text = newmultiplier.ToString();
            }
            catch  // value is not numeric
            {
                MessageBox.Show("The value [ " + tmpString + " ] is not a valid number.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxMultiplierBuffer.Text = lastCellvalue1;
                proceed = false;
            }

            if (proceed)
            {
                txtBxMultiplierBuffer.BackColor = Color.White;
                // Both checkboxes are ticked before PlotODTitration runs, and focus moves on only
                // after the plot has been redrawn.
                chkBxMultiplierBuffer.Checked = true;
                chkBxInclude_BufferCapacity.Checked = true;
                PlotODTitration();
                if (keypressnext) { chkBxInclude_BufferCapacity.Focus(); }
            }
            else
            {
                txtBxMultiplierBuffer.Focus();
            }
            keypressnext = false;
            ignoreedits = false;
        }

        /// <summary>
        /// Stores the inverse multiplier's current text in lastCellvalue1; with keypressnext set,
        /// this box is where the buffer multiplier's unchanged path sends focus.
        /// </summary>
        private void TxtBxMultiplierInverseBuffer_Enter(object sender, EventArgs e)
        {
            txtBxMultiplierInverseBuffer.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBxMultiplierInverseBuffer.Text;
        }

        #endregion
    }
}
