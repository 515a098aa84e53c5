/*
 * Validates and normalizes numbers typed into two groups of text boxes on this form: the pH range
 * and increment boxes of the contingency plot, and the pH and adsorption axis limits of the
 * adsorption graph. Each box pairs an Enter handler, which tints it light blue and saves its text
 * in the shared lastCellvalue1, with a Leave handler that compares the new text with that saved
 * text, strips signs and leading zeros, fixes the decimal separator, parses the result and checks
 * it against a partner box. Rejected input usually puts back the saved text and returns focus to
 * the box. Accepted input turns the box white and then either calls UpdatebtnRefresh (contingency
 * boxes) or rebuilds and refreshes the adsorption graph. When keypressnext is set, an accepted or
 * unchanged entry passes focus to the next box in a fixed cycle, and the adsorption handlers hold
 * ignoreedits while they run so that nested Leave events are skipped.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        #region Change Contingency plot variables and regenerate

        //Change pH increments
        private void TxtboxfinalpHincrements_Leave(object sender, EventArgs e)
        {
            // Leave handler for the pH increment box. The trimmed text is compared with
            // lastCellvalue1, which the Enter handler of the focused box saved, so an unchanged
            // entry skips all cleaning, parsing and message boxes.
            string txtvalue = txtboxfinalpHincrements.Text.Trim();
            string newsign = "";
            if (txtvalue == lastCellvalue1)
            {
                txtboxfinalpHincrements.BackColor = Color.White;
                // With keypressnext set, the three contingency boxes pass focus in the cycle
                // increment, start pH, end pH, then back to increment.
                if (keypressnext)
                {
                    txtBxStartpH.Focus();
                }
                keypressnext = false;
                return;
            }
            // tryvalue stays 0 unless parsing succeeds, and it is copied to pHincrements only when
            // donext is still true at the end.
            double tryvalue = 0;
            bool donext = true;
            try
            {
                // Each cleaning step writes its partial result back to the box. The final accept,
                // or the restore in the catch, decides what the box shows afterwards.
                if (txtvalue.StartsWith("+"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtboxfinalpHincrements.Text = txtvalue;
                }
                // A minus sign is taken off while zeros are trimmed and put back afterwards. For
                // example, "-007" becomes "007", then "07", then "7", and ends as "-7".
                if (txtvalue.StartsWith("-"))
                {
                    newsign = "-";
                    txtvalue = txtvalue.Substring(1);
                }
                // Cuts a run of leading zeros down to one: "0005" becomes "05" after two passes,
                // and the next step handles the remaining zero.
                while (txtvalue.StartsWith("00"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtboxfinalpHincrements.Text = txtvalue;
                }
                // Whatever the second character is, one leading zero is dropped when more text
                // follows. So "05" becomes "5", while "0.5" becomes ".5" and the next step turns
                // it back into "0.5".
                if (txtvalue.StartsWith("0") && txtvalue.Length > 1)
                {
                    if (txtvalue.Substring(1, 1) != "," || txtvalue.Substring(1, 1) != ".")
                    {
                        txtvalue = txtvalue.Substring(1);
                        txtboxfinalpHincrements.Text = txtvalue;
                    }
                }
                // A bare leading separator gets a zero in front, so ".25" and ",25" become "0.25"
                // and "0,25" before the separator check.
                if (txtvalue.StartsWith(",") || txtvalue.StartsWith("."))
                {
                    txtvalue = "0" + txtvalue;
                    txtboxfinalpHincrements.Text = txtvalue;
                }
                // Puts back the sign removed above, now that zero trimming is finished.
                if (newsign == "-")
                {
                    txtvalue = "-" + txtvalue;
                    txtboxfinalpHincrements.Text = txtvalue;
                }
                // Program.decimalSeparationStr decides which separator is kept. A mismatched one
                // is replaced everywhere and the user is told, but processing continues with the
                // replaced text. For example, with "," as the separator, "7.5" becomes "7,5".
                if (Program.decimalSeparationStr == "," && txtvalue.Contains("."))
                {
                    txtvalue = txtvalue.Replace(".", ",");
                    txtboxfinalpHincrements.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use commas [ , ] instead of periods [ . ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && txtvalue.Contains(","))
                {
                    txtvalue = txtvalue.Replace(",", ".");
                    txtboxfinalpHincrements.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use periods [ . ] instead of commas [ , ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                tryvalue = Convert.ToDouble(txtvalue);
                // The smallest step accepted is 0.0001, so zero and negative increments are
                // refused here. Unlike the catch path, the box keeps the text as typed and focus
                // returns to it.
                if (tryvalue < 0.0001)
                {
                    donext = false;
                    MessageBox.Show(
                        "Number entered cannot be less than 0.0001.\r\nPlease try again.",
                        "Number not valid", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            catch
            {
                // Any exception from cleaning or parsing ends up here. The box is reset to the
                // text saved on Enter and nothing else is updated.
                MessageBox.Show(
                   "The value [ " + txtvalue + " ] is not a valid number.\r\n" +
                   "Previous value [ " + lastCellvalue1 + " ] reentered.",
                   "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                txtboxfinalpHincrements.Text = lastCellvalue1;
                donext = false;
            }
            // On success pHincrements takes the parsed value. No plot is redrawn here;
            // UpdatebtnRefresh is called instead.
            if (donext)
            {
                txtboxfinalpHincrements.BackColor = Color.White;
                pHincrements = tryvalue;
                if (keypressnext)
                {
                    txtBxStartpH.Focus();
                }
                UpdatebtnRefresh();
            }
            else
            {
                // On failure focus goes back to this box and keypressnext is not followed.
                txtboxfinalpHincrements.Focus();
            }
            // The flag is cleared on every path through this handler, so a later Leave does not
            // act on a stale value.
            keypressnext = false;
        }

        //Change pH plot variables and regenerate
        private void TxtBxStartpH_Enter(object sender, EventArgs e)
        {
            // Light blue marks the box being edited. lastCellvalue1 is shared with the other boxes
            // here, so it holds the text of whichever box was entered most recently, and the
            // matching Leave handler depends on that.
            txtBxStartpH.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBxStartpH.Text;
        }

        /// <summary>
        /// Leave handler for the start pH box. It applies the same cleaning steps as the increment
        /// box, then requires the value to be below the number in the end pH box. The accepted
        /// value lives only in the box text; no field is set here.
        /// </summary>
        private void TxtBxStartpH_Leave(object sender, EventArgs e)
        {
            string txtvalue = txtBxStartpH.Text.Trim();
            string newsign = "";
            // An unchanged entry only clears the highlight and, with keypressnext, moves on to the
            // end pH box.
            if (txtvalue == lastCellvalue1)
            {
                txtBxStartpH.BackColor = Color.White;
                if (keypressnext)
                {
                    txtBxEndpH.Focus();
                }
                keypressnext = false;
                return;
            }
            bool donext = true;
            try
            {
                // The same cleanup as the increment box: for example, "+06" becomes "06" and then
                // "6".
                if (txtvalue.StartsWith("+"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtBxStartpH.Text = txtvalue;
                }
                if (txtvalue.StartsWith("-"))
                {
                    newsign = "-";
                    txtvalue = txtvalue.Substring(1);
                }
                while (txtvalue.StartsWith("00"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtBxStartpH.Text = txtvalue;
                }
                if (txtvalue.StartsWith("0") && txtvalue.Length > 1)
                {
                    if (txtvalue.Substring(1, 1) != "," || txtvalue.Substring(1, 1) != ".")
                    {
                        txtvalue = txtvalue.Substring(1);
                        txtBxStartpH.Text = txtvalue;
                    }
                }
                if (txtvalue.StartsWith(",") || txtvalue.StartsWith("."))
                {
                    txtvalue = "0" + txtvalue;
                    txtBxStartpH.Text = txtvalue;
                }
                if (newsign == "-")
                {
                    txtvalue = "-" + txtvalue;
                    txtBxStartpH.Text = txtvalue;
                }
                if (Program.decimalSeparationStr == "," && txtvalue.Contains("."))
                {
                    txtvalue = txtvalue.Replace(".", ",");
                    txtBxStartpH.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use commas [ , ] instead of periods [ . ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && txtvalue.Contains(","))
                {
                    txtvalue = txtvalue.Replace(",", ".");
                    txtBxStartpH.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use periods [ . ] instead of commas [ , ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                // Both boxes are parsed at comparison time, so unparsable text in the end pH box
                // also throws and resets this box. For example, with end pH 9, both 9 and 10 are
                // refused and 8.5 is accepted.
                if (Convert.ToDouble(txtvalue) >= Convert.ToDouble(txtBxEndpH.Text))
                {
                    MessageBox.Show(
                        "The value [ " + txtvalue + " ] must be less than the \"End pH\" number.\r\n" +
                        "Previous value [ " + lastCellvalue1 + " ] reentered.",
                        "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    // Unlike the increment box, a failed range check here puts back the saved
                    // text.
                    txtBxStartpH.Text = lastCellvalue1;
                    donext = false;
                }
            }
            catch
            {
                MessageBox.Show(
                   "The value [ " + txtvalue + " ] is not a valid number.\r\n" +
                   "Previous value [ " + lastCellvalue1 + " ] reentered.",
                   "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                txtBxStartpH.Text = lastCellvalue1;
                donext = false;
            }
            // On success only the highlight and the refresh button are touched, and focus moves on
            // to end pH when keypressnext is set.
            if (donext)
            {
                txtBxStartpH.BackColor = Color.White;
                if (keypressnext)
                {
                    txtBxEndpH.Focus();
                }
                UpdatebtnRefresh();
            }
            else
            {
                // Focus is returned so the user stays on this box after the error message.
                txtBxStartpH.Focus();
            }
            keypressnext = false;
        }

        /// <summary>
        /// Enter handler for the end pH box. It highlights the box and saves its current text in
        /// lastCellvalue1 so the Leave handler can detect a change or restore the old value.
        /// </summary>
        private void TxtBxEndpH_Enter(object sender, EventArgs e)
        {
            txtBxEndpH.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBxEndpH.Text;
        }

        /// <summary>
        /// Leave handler for the end pH box. It mirrors the start pH handler with the comparison
        /// reversed, and with keypressnext it hands focus back to the increment box, closing the
        /// cycle.
        /// </summary>
        private void TxtBxEndpH_Leave(object sender, EventArgs e)
        {
            string txtvalue = txtBxEndpH.Text.Trim();
            string newsign = "";
            // Unchanged text skips validation; with keypressnext focus moves to the increment box.
            if (txtvalue == lastCellvalue1)
            {
                txtBxEndpH.BackColor = Color.White;
                if (keypressnext)
                {
                    txtboxfinalpHincrements.Focus();
                }
                keypressnext = false;
                return;
            }
            bool donext = true;
            try
            {
                // Same cleanup sequence as the other boxes: strip the plus sign, hold any minus,
                // trim zeros, add a leading zero before a bare separator, then restore the minus.
                if (txtvalue.StartsWith("+"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtBxEndpH.Text = txtvalue;
                }
                if (txtvalue.StartsWith("-"))
                {
                    newsign = "-";
                    txtvalue = txtvalue.Substring(1);
                }
                while (txtvalue.StartsWith("00"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtBxEndpH.Text = txtvalue;
                }
                if (txtvalue.StartsWith("0") && txtvalue.Length > 1)
                {
                    if (txtvalue.Substring(1, 1) != "," || txtvalue.Substring(1, 1) != ".")
                    {
                        txtvalue = txtvalue.Substring(1);
                        txtBxEndpH.Text = txtvalue;
                    }
                }
                if (txtvalue.StartsWith(",") || txtvalue.StartsWith("."))
                {
                    txtvalue = "0" + txtvalue;
                    txtBxEndpH.Text = txtvalue;
                }
                if (newsign == "-")
                {
                    txtvalue = "-" + txtvalue;
                    txtBxEndpH.Text = txtvalue;
                }
                // The separator fix comes before parsing, because the comparison below parses with
                // the current culture.
                if (Program.decimalSeparationStr == "," && txtvalue.Contains("."))
                {
                    txtvalue = txtvalue.Replace(".", ",");
                    txtBxEndpH.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use commas [ , ] instead of periods [ . ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && txtvalue.Contains(","))
                {
                    txtvalue = txtvalue.Replace(",", ".");
                    txtBxEndpH.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use periods [ . ] instead of commas [ , ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                // Equal values are refused as well: with start pH 4, an end pH of 4 is rejected
                // and the saved text is put back.
                if (Convert.ToDouble(txtvalue) <= Convert.ToDouble(txtBxStartpH.Text))
                {
                    MessageBox.Show(
                        "The value [ " + txtvalue + " ] must be greater than the \"Start pH\" number.\r\n" +
                        "Previous value [ " + lastCellvalue1 + " ] reentered.",
                        "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    txtBxEndpH.Text = lastCellvalue1;
                    donext = false;
                }
            }
            catch
            {
                // A parse failure in either this box or the start pH box ends here and restores
                // this box's saved text.
                MessageBox.Show(
                   "The value [ " + txtvalue + " ] is not a valid number.\r\n" +
                   "Previous value [ " + lastCellvalue1 + " ] reentered.",
                   "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                txtBxEndpH.Text = lastCellvalue1;
                donext = false;
            }
            if (donext)
            {
                txtBxEndpH.BackColor = Color.White;
                if (keypressnext)
                {
                    txtboxfinalpHincrements.Focus();
                }
                // The new end pH is picked up through the box text; this handler only updates the
                // refresh button state.
                UpdatebtnRefresh();
            }
            else
            {
                txtBxEndpH.Focus();
            }
            keypressnext = false;
        }

        #endregion Change Contingency plot variables and regenerate
        #region Change Adsorption plot xy variables and regenerate

        /// <summary>
        /// Enter handler for the adsorption graph's pH max box. It highlights the box and records
        /// its text for the Leave handler.
        /// </summary>
        private void TxtBx_pHmax_Enter(object sender, EventArgs e)
        {
            txtBx_pHmax.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBx_pHmax.Text;
        }

        /// <summary>
        /// Leave handler for the pH max box. It requires the value to be above pH min, writes the
        /// parsed value back in normalized form, ticks chkBx_pHmax, and rebuilds the adsorption
        /// graph axes and the OD plots.
        /// </summary>
        private void TxtBx_pHmax_Leave(object sender, EventArgs e)
        {
            // While another adsorption Leave handler is running, ignoreedits is true and this one
            // returns at once, leaving keypressnext as it is.
            if (ignoreedits == true)
            {
                return;
            }
            // Set before any message box or focus change, so Leave events raised during them are
            // skipped. Every later return path clears it again.
            ignoreedits = true;
            string txtvalue = txtBx_pHmax.Text.Trim();
            if (txtvalue == lastCellvalue1)
            {
                txtBx_pHmax.BackColor = Color.White;
                // Cleared before the early return, since no validation runs for unchanged text.
                ignoreedits = false;
                if (keypressnext)
                {
                    txtBx_pHmin.Focus();
                }
                keypressnext = false;
                return;
            }
            decimal tryvalue;
            bool donext = true;
            string newsign = "";
            try
            {
                // Same cleanup as the contingency boxes; the partial results are written to the
                // box as they are made.
                if (txtvalue.StartsWith("+"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtBx_pHmax.Text = txtvalue;
                }
                if (txtvalue.StartsWith("-"))
                {
                    newsign = "-";
                    txtvalue = txtvalue.Substring(1);
                }
                while (txtvalue.StartsWith("00"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtBx_pHmax.Text = txtvalue;
                }
                if (txtvalue.StartsWith("0") && txtvalue.Length > 1)
                {
                    if (txtvalue.Substring(1, 1) != "," || txtvalue.Substring(1, 1) != ".")
                    {
                        txtvalue = txtvalue.Substring(1);
                        txtBx_pHmax.Text = txtvalue;
                    }
                }
                if (txtvalue.StartsWith(",") || txtvalue.StartsWith("."))
                {
                    txtvalue = "0" + txtvalue;
                    txtBx_pHmax.Text = txtvalue;
                }
                if (newsign == "-")
                {
                    txtvalue = "-" + txtvalue;
                    txtBx_pHmax.Text = txtvalue;
                }
                if (Program.decimalSeparationStr == "," && txtvalue.Contains("."))
                {
                    txtvalue = txtvalue.Replace(".", ",");
                    txtBx_pHmax.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use commas [ , ] instead of periods [ . ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && txtvalue.Contains(","))
                {
                    txtvalue = txtvalue.Replace(",", ".");
                    txtBx_pHmax.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use periods [ . ] instead of commas [ , ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                // The text is parsed as a double and converted to decimal, and the decimal's
                // string is written back, so "7.50" is shown as "7.5".
                tryvalue = Convert.ToDecimal(Convert.ToDouble(txtvalue));
                // The pH min box text is parsed here too; if it is not a number, the exception
                // resets this box. Equal values are refused.
                if (tryvalue <= Convert.ToDecimal(Convert.ToDouble(txtBx_pHmin.Text)))
                {
                    MessageBox.Show(
                        "The value [ " + txtvalue + " ] must be greater than the \"pH min\" number.\r\n" +
                        "Previous value [ " + lastCellvalue1 + " ] reentered.",
                        "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    txtBx_pHmax.Text = lastCellvalue1;
                    donext = false;
                }
                else
                {
                    // Only accepted values are rewritten in normalized form; refused ones get the
                    // saved text instead.
                    txtBx_pHmax.Text = tryvalue.ToString();
                }
            }
            catch
            {
                MessageBox.Show(
                   "The value [ " + txtvalue + " ] is not a valid number.\r\n" +
                   "Previous value [ " + lastCellvalue1 + " ] reentered.",
                   "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                txtBx_pHmax.Text = lastCellvalue1;
                donext = false;
            }
            if (donext)
            {
                txtBx_pHmax.BackColor = Color.White;
                // The checkbox is ticked before the axes are rebuilt. The order is: axes edited,
                // graph control refreshed, then OD plots updated.
                chkBx_pHmax.Checked = true;
                EditAdsorptionGraphXYaxis();
                zedGraphAdsOptimize.Refresh();
                UpdateODplots();
                if (keypressnext)
                {
                    txtBx_pHmin.Focus();
                }
            }
            else
            {
                // After an error focus stays here, so keypressnext does not move it on.
                txtBx_pHmax.Focus();
            }
            // keypressnext and then ignoreedits are cleared last, after all focus changes, so
            // Leave events those changes raise are still skipped.
            keypressnext = false;
            ignoreedits = false;
        }

        /// <summary>
        /// Enter handler for the pH min box. It highlights the box and saves its text as the value
        /// to compare with and to restore.
        /// </summary>
        private void TxtBx_pHmin_Enter(object sender, EventArgs e)
        {
            txtBx_pHmin.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBx_pHmin.Text;
        }

        /// <summary>
        /// Leave handler for the pH min box. It mirrors pH max with the comparison reversed, and
        /// with keypressnext it moves on to the pH increment box.
        /// </summary>
        private void TxtBx_pHmin_Leave(object sender, EventArgs e)
        {
            if (ignoreedits == true)
            {
                return;
            }
            ignoreedits = true;
            string txtvalue = txtBx_pHmin.Text.Trim();
            // Unchanged text only clears the highlight and the guard, and may move focus to the
            // increment box.
            if (txtvalue == lastCellvalue1)
            {
                txtBx_pHmin.BackColor = Color.White;
                ignoreedits = false;
                if (keypressnext)
                {
                    txtBx_pHincr.Focus();
                }
                keypressnext = false;
                return;
            }
            decimal tryvalue;
            bool donext = true;
            string newsign = "";
            try
            {
                if (txtvalue.StartsWith("+"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtBx_pHmin.Text = txtvalue;
                }
                if (txtvalue.StartsWith("-"))
                {
                    newsign = "-";
                    txtvalue = txtvalue.Substring(1);
                }
                // Leading zeros are trimmed after the sign is set aside: "-05" becomes "-5".
                while (txtvalue.StartsWith("00"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtBx_pHmin.Text = txtvalue;
                }
                if (txtvalue.StartsWith("0") && txtvalue.Length > 1)
                {
                    if (txtvalue.Substring(1, 1) != "," || txtvalue.Substring(1, 1) != ".")
                    {
                        txtvalue = txtvalue.Substring(1);
                        txtBx_pHmin.Text = txtvalue;
                    }
                }
                if (txtvalue.StartsWith(",") || txtvalue.StartsWith("."))
                {
                    txtvalue = "0" + txtvalue;
                    txtBx_pHmin.Text = txtvalue;
                }
                if (newsign == "-")
                {
                    txtvalue = "-" + txtvalue;
                    txtBx_pHmin.Text = txtvalue;
                }
                if (Program.decimalSeparationStr == "," && txtvalue.Contains("."))
                {
                    txtvalue = txtvalue.Replace(".", ",");
                    txtBx_pHmin.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use commas [ , ] instead of periods [ . ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && txtvalue.Contains(","))
                {
                    txtvalue = txtvalue.Replace(",", ".");
                    txtBx_pHmin.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use periods [ . ] instead of commas [ , ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                // Parsing through double then decimal normalizes the text written back on success.
                tryvalue = Convert.ToDecimal(Convert.ToDouble(txtvalue));
                // The value must be strictly below pH max: with max 9, a min of 9 is refused and
                // the saved text is put back.
                if (tryvalue >= Convert.ToDecimal(Convert.ToDouble(txtBx_pHmax.Text)))
                {
                    MessageBox.Show(
                        "The value [ " + txtvalue + " ] must be less than the \"pH max\" number.\r\n" +
                        "Previous value [ " + lastCellvalue1 + " ] reentered.",
                        "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    txtBx_pHmin.Text = lastCellvalue1;
                    donext = false;
                }
                else
                {
                    txtBx_pHmin.Text = tryvalue.ToString();
                }
            }
            catch
            {
                MessageBox.Show(
                   "The value [ " + txtvalue + " ] is not a valid number.\r\n" +
                   "Previous value [ " + lastCellvalue1 + " ] reentered.",
                   "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                txtBx_pHmin.Text = lastCellvalue1;
                donext = false;
            }
            if (donext)
            {
                txtBx_pHmin.BackColor = Color.White;
                // On success chkBx_pHmin is ticked and the same redraw sequence as for pH max
                // runs.
                chkBx_pHmin.Checked = true;
                EditAdsorptionGraphXYaxis();
                zedGraphAdsOptimize.Refresh();
                UpdateODplots();
                if (keypressnext)
                {
                    txtBx_pHincr.Focus();
                }
            }
            else
            {
                txtBx_pHmin.Focus();
            }
            keypressnext = false;
            // The guard is released only after focus handling, matching the pH max handler.
            ignoreedits = false;
        }

        /// <summary>
        /// Enter handler for the pH increment box of the adsorption graph. It highlights the box
        /// and saves its text.
        /// </summary>
        private void TxtBx_pHincr_Enter(object sender, EventArgs e)
        {
            txtBx_pHincr.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBx_pHincr.Text;
        }

        /// <summary>
        /// Leave handler for the adsorption pH increment. It refuses zero and any step larger than
        /// the current pH max minus pH min, and on success ticks chkbx_pHincr and redraws like the
        /// pH limit boxes.
        /// </summary>
        private void TxtBx_pHincr_Leave(object sender, EventArgs e)
        {
            if (ignoreedits == true)
            {
                return;
            }
            ignoreedits = true;
            string txtvalue = txtBx_pHincr.Text.Trim();
            string newsign = "";
            // Unchanged text skips validation; with keypressnext focus moves to pH max, closing
            // the pH max, pH min, increment cycle.
            if (txtvalue == lastCellvalue1)
            {
                txtBx_pHincr.BackColor = Color.White;
                ignoreedits = false;
                if (keypressnext)
                {
                    txtBx_pHmax.Focus();
                }
                keypressnext = false;
                return;
            }
            decimal tryvalue;
            bool donext = true;
            try
            {
                if (txtvalue.StartsWith("+"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtBx_pHincr.Text = txtvalue;
                }
                if (txtvalue.StartsWith("-"))
                {
                    newsign = "-";
                    txtvalue = txtvalue.Substring(1);
                }
                // Same zero-trimming loop as the other boxes: "0025" becomes "025", then "25".
                while (txtvalue.StartsWith("00"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtBx_pHincr.Text = txtvalue;
                }
                if (txtvalue.StartsWith("0") && txtvalue.Length > 1)
                {
                    if (txtvalue.Substring(1, 1) != "," || txtvalue.Substring(1, 1) != ".")
                    {
                        txtvalue = txtvalue.Substring(1);
                        txtBx_pHincr.Text = txtvalue;
                    }
                }
                if (txtvalue.StartsWith(",") || txtvalue.StartsWith("."))
                {
                    txtvalue = "0" + txtvalue;
                    txtBx_pHincr.Text = txtvalue;
                }
                if (newsign == "-")
                {
                    txtvalue = "-" + txtvalue;
                    txtBx_pHincr.Text = txtvalue;
                }
                if (Program.decimalSeparationStr == "," && txtvalue.Contains("."))
                {
                    txtvalue = txtvalue.Replace(".", ",");
                    txtBx_pHincr.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use commas [ , ] instead of periods [ . ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && txtvalue.Contains(","))
                {
                    txtvalue = txtvalue.Replace(",", ".");
                    txtBx_pHincr.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use periods [ . ] instead of commas [ , ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                // Converting through double and then decimal means that "0.50" is written back as
                // "0.5" on success.
                tryvalue = Convert.ToDecimal(Convert.ToDouble(txtvalue));
                // Zero is checked first and gets its own message, with the saved text restored.
                if (tryvalue == 0)
                {
                    MessageBox.Show(
                        "Zero value is not allowed.\r\n" +
                        "Previous value [ " + lastCellvalue1 + " ] reentered.",
                        "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    txtBx_pHincr.Text = lastCellvalue1;
                    donext = false;
                }
                else if (tryvalue > Convert.ToDecimal(Convert.ToDouble(txtBx_pHmax.Text) - Convert.ToDouble(txtBx_pHmin.Text)))
                {
                    MessageBox.Show(
                        "The value [ " + txtvalue + " ] must be less than the pH range.\r\n" +
                        "Previous value [ " + lastCellvalue1 + " ] reentered.",
                        "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    txtBx_pHincr.Text = lastCellvalue1;
                    donext = false;
                }
                else
                {
                    // The normalized decimal string replaces what was typed.
                    txtBx_pHincr.Text = tryvalue.ToString();
                }
            }
            catch
            {
                MessageBox.Show(
                   "The value [ " + txtvalue + " ] is not a valid number.\r\n" +
                   "Previous value [ " + lastCellvalue1 + " ] reentered.",
                   "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                txtBx_pHincr.Text = lastCellvalue1;
                donext = false;
            }
            if (donext)
            {
                txtBx_pHincr.BackColor = Color.White;
                // The redraw sequence is the same as for the pH limits: tick the checkbox, edit
                // the axes, refresh the graph, then update the OD plots.
                chkbx_pHincr.Checked = true;
                EditAdsorptionGraphXYaxis();
                zedGraphAdsOptimize.Refresh();
                UpdateODplots();
                if (keypressnext)
                {
                    txtBx_pHmax.Focus();
                }
            }
            else
            {
                txtBx_pHincr.Focus();
            }
            keypressnext = false;
            // The guard is released last so Leave events raised by the focus calls above are
            // ignored.
            ignoreedits = false;
        }

        /// <summary>
        /// Enter handler for the adsorption maximum box. It highlights the box and saves its text
        /// for comparison and restore.
        /// </summary>
        private void TxtBx_Adsmax_Enter(object sender, EventArgs e)
        {
            txtBx_Adsmax.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBx_Adsmax.Text;
        }

        /// <summary>
        /// Leave handler for the adsorption maximum. It follows the pH max pattern against the Ads.
        /// min box, but on success only rebuilds and refreshes the adsorption graph, without
        /// calling UpdateODplots.
        /// </summary>
        private void TxtBx_Adsmax_Leave(object sender, EventArgs e)
        {
            if (ignoreedits == true)
            {
                return;
            }
            ignoreedits = true;
            string txtvalue = txtBx_Adsmax.Text.Trim();
            // Unchanged text only clears the highlight and the guard, and with keypressnext moves
            // on to the Ads. min box.
            if (txtvalue == lastCellvalue1)
            {
                txtBx_Adsmax.BackColor = Color.White;
                ignoreedits = false;
                if (keypressnext)
                {
                    txtBx_Adsmin.Focus();
                }
                keypressnext = false;
                return;
            }
            decimal tryvalue;
            bool donext = true;
            string newsign = "";
            try
            {
                if (txtvalue.StartsWith("+"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtBx_Adsmax.Text = txtvalue;
                }
                if (txtvalue.StartsWith("-"))
                {
                    newsign = "-";
                    txtvalue = txtvalue.Substring(1);
                }
                while (txtvalue.StartsWith("00"))
                {
                    txtvalue = txtvalue.Substring(1);
                    txtBx_Adsmax.Text = txtvalue;
                }
                if (txtvalue.StartsWith("0") && txtvalue.Length > 1)
                {
                    if (txtvalue.Substring(1, 1) != "," || txtvalue.Substring(1, 1) != ".")
                    {
                        txtvalue = txtvalue.Substring(1);
                        txtBx_Adsmax.Text = txtvalue;
                    }
                }
                if (txtvalue.StartsWith(",") || txtvalue.StartsWith("."))
                {
                    txtvalue = "0" + txtvalue;
                    txtBx_Adsmax.Text = txtvalue;
                }
                if (newsign == "-")
                {
                    txtvalue = "-" + txtvalue;
                    txtBx_Adsmax.Text = txtvalue;
                }
                // The separator is corrected before the double conversion, which reads the current
                // culture's format.
                if (Program.decimalSeparationStr == "," && txtvalue.Contains("."))
                {
                    txtvalue = txtvalue.Replace(".", ",");
                    txtBx_Adsmax.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use commas [ , ] instead of periods [ . ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && txtvalue.Contains(","))
                {
                    txtvalue = txtvalue.Replace(",", ".");
                    txtBx_Adsmax.Text = txtvalue;
                    MessageBox.Show(
                        "Note:\r\n" +
                        "The decimal notation has been changed to the local notation rules.\r\n\r\n" +
                        "Use periods [ . ] instead of commas [ , ] for decimal notations.",
                        "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                // The double-then-decimal conversion normalizes the value; the comparison with
                // Ads. min is strict, so equal values are refused.
                tryvalue = Convert.ToDecimal(Convert.ToDouble(txtvalue));
                if (tryvalue <= Convert.ToDecimal(Convert.ToDouble(txtBx_Adsmin.Text)))
                {
                    MessageBox.Show(
                        "The value [ " + txtvalue + " ] must be more than the \"Ads. min\" number.\r\n" +
                        "Previous value [ " + lastCellvalue1 + " ] reentered.",
                        "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    txtBx_Adsmax.Text = lastCellvalue1;
                    donext = false;
                }
                else
                {
                    txtBx_Adsmax.Text = tryvalue.ToString();
                }
            }
            catch
            {
                MessageBox.Show(
                   "The value [ " + txtvalue + " ] is not a valid number.\r\n" +
                   "Previous value [ " + lastCellvalue1 + " ] reentered.",
                   "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Parse failures in this box or in the Ads. min box restore this box's saved text.
                txtBx_Adsmax.Text = lastCellvalue1;
                donext = false;
            }
            if (donext)
            {
                txtBx_Adsmax.BackColor = Color.White;
                // On success chkBx_Adsmax is ticked before EditAdsorptionGraphXYaxis rebuilds the
                // axes.
                chkBx_Adsmax.Checked = true;
                EditAdsorptionGraphXYaxis();
                zedGraphAdsOptimize.Refresh();
                if (keypressnext)
                {
                    txtBx_Adsmin.Focus();
                }
            }
            else
            {
                txtBx_Adsmax.Focus();
            }
            keypressnext = false;
            ignoreedits = false;
        }

        /// <summary>
        /// Enter handler for the adsorption minimum box. It highlights the box and saves its text
        /// in lastCellvalue1, the same shared field that the other boxes use.
        /// </summary>
        private void TxtBx_Adsmin_Enter(object sender, EventArgs e)
        {
            txtBx_Adsmin.BackColor = Color.LightBlue;
            lastCellvalue1 = txtBx_Adsmin.Text;
        }

        #endregion Change Adsorption plot xy variables and regenerate
    }
}
