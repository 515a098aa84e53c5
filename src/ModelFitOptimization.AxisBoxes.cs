/*
 * Validates and normalises numbers typed into the form's axis-range and stop-condition text boxes
 * as focus leaves each box. Each Enter handler here colours its box light blue and stores its text
 * in the shared lastCellvalue1. The matching Leave handler compares against that text to skip
 * unchanged input. Otherwise it strips the sign and extra leading zeros, pads a leading separator,
 * swaps '.' and ',' to match Program.decimalSeparationStr, parses the result and checks it against
 * the neighbouring bound box. Accepted axis values tick their check box and redraw the adsorption
 * or OD plots, accepted precision values are copied into settings_stopconditions, and rejected
 * ones restore the stored text and keep focus in the box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        //************************** ADSORPTION

        private void TxtBx_Adsmin_Leave(object sender, EventArgs e)
        {
            // ignoreedits stays set for the whole handler, so a Leave raised while a message box
            // or a Focus call moves focus returns at once instead of validating a second time.
            // Every exit path of this handler clears it again.
            if (ignoreedits) return;
            ignoreedits = true;
            String tmpStr1 = this.txtBx_Adsmin.Text.Trim();
            // lastCellvalue1 holds the text captured when the box was entered. If the trimmed text
            // still equals it, nothing is parsed or redrawn. Because the comparison uses trimmed
            // text, a box entered as '5' and left as ' 5 ' counts as unchanged.
            if (tmpStr1 == lastCellvalue1)
            {
                this.txtBx_Adsmin.BackColor = System.Drawing.Color.White;
                ignoreedits = false;
                // ---- see if we need to put focus on the next field
                if (keypressnext) this.txtBx_Adsincr.Focus();
                // keypressnext is consumed here as on every other path, so a later Leave caused by
                // a mouse click does not also jump focus to the next box.
                keypressnext = false;
                return;
            }

            // tmpsign remembers a removed minus so the zero-stripping and padding steps below work
            // on unsigned digits only. canexit decides at the end whether the graph is updated or
            // focus is forced back.
            decimal tmpdec;
            bool canexit = true;
            String tmpsign = "";
            try
            {
                // ---- get rid of the "[+]" in front
                if (tmpStr1.StartsWith("+"))
                {
                    // Each cleaning step writes the text back to the box at once, keeping the
                    // display in step with tmpStr1. If parsing fails later, the catch overwrites
                    // it with lastCellvalue1 anyway.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_Adsmin.Text = tmpStr1;
                }

                // ---- get rid of the "[-]" in front
                if (tmpStr1.StartsWith("-"))
                {
                    // The minus is only remembered, not written back at this point. For example
                    // '-.5' becomes '.5' here, then '0.5' after padding, then '-0.5' once the sign
                    // is restored below.
                    tmpsign = "-";
                    tmpStr1 = tmpStr1.Substring(1);
                }

                // ---- get rid of leading zeros
                while (tmpStr1.StartsWith("00"))
                {
                    // Each pass drops one zero while at least two zeros lead, e.g. '0007' becomes
                    // '007' and then '07'.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_Adsmin.Text = tmpStr1;
                }
                if (tmpStr1.StartsWith("0") && tmpStr1.Length > 1)
                {
                    if (tmpStr1.Substring(1, 1) != "," || tmpStr1.Substring(1, 1) != ".")
                    {
                        tmpStr1 = tmpStr1.Substring(1);
                        this.txtBx_Adsmin.Text = tmpStr1;
                    }
                }

                // ---- add zero if the first character in the number is a decimal separator
                if (tmpStr1.StartsWith(",") || tmpStr1.StartsWith("."))
                {
                    // A leading separator gets a zero in front, so '.25' becomes '0.25' and ',25'
                    // becomes '0,25'. The separator itself is only swapped to the local one
                    // afterwards.
                    tmpStr1 = "0" + tmpStr1;
                    this.txtBx_Adsmin.Text = tmpStr1;
                }

                // ---- put the [-] sign back in front
                if (tmpsign == "-")
                {
                    // The sign goes back on only after padding, so '-.25' ends as '-0.25' rather
                    // than '0-.25'.
                    tmpStr1 = "-" + tmpStr1;
                    this.txtBx_Adsmin.Text = tmpStr1;
                }

                // ---- correct the separator settings
                if (Program.decimalSeparationStr == "," && tmpStr1.Contains("."))
                {
                    // Every occurrence of the non-local separator is replaced and the user is told
                    // by an information box. With ',' as the setting, '1.5' becomes '1,5'.
                    tmpStr1 = tmpStr1.Replace(".", ",");
                    this.txtBx_Adsmin.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && tmpStr1.Contains(","))
                {
                    tmpStr1 = tmpStr1.Replace(",", ".");
                    this.txtBx_Adsmin.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                tmpdec = Convert.ToDecimal(Convert.ToDouble(tmpStr1));

                // The minimum must be strictly below the number currently shown in txtBx_Adsmax.
                // With Ads. max at 10, entering 10 is rejected and 9.5 is accepted.
                if (tmpdec >= Convert.ToDecimal(Convert.ToDouble(txtBx_Adsmax.Text)))
                {
                    MessageBox.Show("The value [ " + tmpStr1 + " ] must be less than the \"Ads. max\" number.\r\n"
                    + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The stored text is put back and canexit stays false, so the box regains
                    // focus below instead of moving on.
                    this.txtBx_Adsmin.Text = lastCellvalue1;
                    canexit = false;
                }

                else
                {
                    // The accepted number is written back in decimal's own formatting, so in a '.'
                    // setting '2.50' is shown as '2.5'.
                    this.txtBx_Adsmin.Text = tmpdec.ToString();
                }
            }

            catch { MessageBox.Show("The value [ " + tmpStr1 + " ] is not a valid number.\r\n" + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error); this.txtBx_Adsmin.Text = lastCellvalue1; canexit = false; }

            // Only accepted values reach this branch. It ticks chkBx_Adsmin so the value is used,
            // rebuilds the adsorption axes through EditAdsorptionGraphXYaxis, and repaints the
            // chart.
            if (canexit)
            {
                // ---- reset cell editcolor
                this.txtBx_Adsmin.BackColor = System.Drawing.Color.White;
                // ---- check the box to activate these values
                this.chkBx_Adsmin.Checked = true;
                // ---- call to the method where the graph will be updated
                EditAdsorptionGraphXYaxis();
                // Refresh makes the ZedGraph control repaint now, after the axis settings changed.
                this.zedGraphAdsOptimize.Refresh();
                // ---- see if we need to put focus on the next field
                if (keypressnext) this.txtBx_Adsincr.Focus();
            }
            else
                this.txtBx_Adsmin.Focus();

            // Both flags are cleared only after the message boxes and Focus calls above have run,
            // so any Leave they raised was ignored.
            keypressnext = false;
            ignoreedits = false;
        }

        private void TxtBx_Adsincr_Enter(object sender, EventArgs e)
        {
            // Marks the box as being edited and records its text in lastCellvalue1. That one field
            // is shared by all boxes, so it always holds the text of whichever box was entered
            // last; that is the value a rejected entry restores.
            this.txtBx_Adsincr.BackColor = System.Drawing.Color.LightBlue;
            lastCellvalue1 = txtBx_Adsincr.Text;
        }

        private void TxtBx_Adsincr_Leave(object sender, EventArgs e)
        {
            // Same reentry guard as the minimum box. This handler differs only in its checks,
            // which test for zero and for the span between the max and min boxes.
            if (ignoreedits) return;
            ignoreedits = true;
            String tmpStr1 = this.txtBx_Adsincr.Text.Trim();
            // An unchanged increment only resets the colour and, if keypressnext is set, passes
            // focus on to Ads. max.
            if (tmpStr1 == lastCellvalue1)
            {
                this.txtBx_Adsincr.BackColor = System.Drawing.Color.White;
                ignoreedits = false;
                // ---- see if we need to put focus on the next field
                if (keypressnext) this.txtBx_Adsmax.Focus();
                keypressnext = false;
                return;
            }

            decimal tmpdec;
            bool canexit = true;
            String tmpsign = "";
            try
            {
                // ---- get rid of the "[+]" in front
                if (tmpStr1.StartsWith("+"))
                {
                    // A leading '+' is dropped and shown at once, so '+0.5' continues as '0.5'.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_Adsincr.Text = tmpStr1;
                }

                // ---- get rid of the "[-]" in front
                if (tmpStr1.StartsWith("-"))
                {
                    // The minus is held in tmpsign until padding is done, e.g. '-,2' continues as
                    // ',2' and later becomes '-0,2'.
                    tmpsign = "-";
                    tmpStr1 = tmpStr1.Substring(1);
                }

                // ---- get rid of leading zeros
                while (tmpStr1.StartsWith("00"))
                {
                    // Leading zeros are peeled one at a time while two or more remain.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_Adsincr.Text = tmpStr1;
                }
                if (tmpStr1.StartsWith("0") && tmpStr1.Length > 1)
                {
                    if (tmpStr1.Substring(1, 1) != "," || tmpStr1.Substring(1, 1) != ".")
                    {
                        tmpStr1 = tmpStr1.Substring(1);
                        this.txtBx_Adsincr.Text = tmpStr1;
                    }
                }

                // ---- add zero if the first character in the number is a decimal separator
                if (tmpStr1.StartsWith(",") || tmpStr1.StartsWith("."))
                {
                    // '.5' becomes '0.5' so the parsed text never starts with a bare separator.
                    tmpStr1 = "0" + tmpStr1;
                    this.txtBx_Adsincr.Text = tmpStr1;
                }

                // ---- put the [-] sign back in front
                if (tmpsign == "-")
                {
                    tmpStr1 = "-" + tmpStr1;
                    this.txtBx_Adsincr.Text = tmpStr1;
                }

                // ---- correct the separator settings
                if (Program.decimalSeparationStr == "," && tmpStr1.Contains("."))
                {
                    // With a ',' setting, a period typed here is swapped and the user is notified
                    // before parsing.
                    tmpStr1 = tmpStr1.Replace(".", ",");
                    this.txtBx_Adsincr.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && tmpStr1.Contains(","))
                {
                    tmpStr1 = tmpStr1.Replace(",", ".");
                    this.txtBx_Adsincr.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Parsing goes through double first and then into decimal, so the zero and range
                // tests below compare decimals.
                tmpdec = Convert.ToDecimal(Convert.ToDouble(tmpStr1));

                // A zero step is refused outright. Because the comparison is on the parsed
                // decimal, '0', '0.0' and '-0' all match.
                if (tmpdec == 0)
                {
                    MessageBox.Show("Zero value is not allowed.\r\n"
                    + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtBx_Adsincr.Text = lastCellvalue1;
                    canexit = false;
                }
                else if (tmpdec > Convert.ToDecimal(Convert.ToDouble(txtBx_Adsmax.Text) - Convert.ToDouble(txtBx_Adsmin.Text)))
                {
                    MessageBox.Show("The value [ " + tmpStr1 + " ] must be less than the adsorption range.\r\n"
                    + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The previous increment is restored, and canexit false keeps focus here after
                    // the message.
                    this.txtBx_Adsincr.Text = lastCellvalue1;
                    canexit = false;
                }

                else
                {
                    // The accepted step is rewritten from the decimal, so '0,50' in a ',' setting
                    // is shown as '0,5'.
                    this.txtBx_Adsincr.Text = tmpdec.ToString();
                }
            }

            catch { MessageBox.Show("The value [ " + tmpStr1 + " ] is not a valid number.\r\n" + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error); this.txtBx_Adsincr.Text = lastCellvalue1; canexit = false; }

            // An accepted step ticks chkbx_Adsincr and redraws the adsorption axes the same way as
            // the minimum box does.
            if (canexit)
            {
                // ---- reset cell editcolor
                this.txtBx_Adsincr.BackColor = System.Drawing.Color.White;
                // ---- check the box to activate these values
                this.chkbx_Adsincr.Checked = true;
                // ---- call to the method where the graph will be updated
                EditAdsorptionGraphXYaxis();
                // The chart repaints immediately so the new tick step is visible.
                this.zedGraphAdsOptimize.Refresh();
                // ---- see if we need to put focus to the next field
                if (keypressnext) this.txtBx_Adsmax.Focus();
            }
            else
                this.txtBx_Adsincr.Focus();

            // Flags are released last, after any focus change above has already raised its own
            // events.
            keypressnext = false;
            ignoreedits = false;
        }

        //************************** CONCENTRATION

        private void TxtBx_Concmax_Enter(object sender, EventArgs e)
        {
            // Highlights the box and stores its starting text so the Leave handler can detect no
            // change or restore it.
            this.txtBx_Concmax.BackColor = System.Drawing.Color.LightBlue;
            lastCellvalue1 = txtBx_Concmax.Text;
        }

        // -------------------------------
        private void TxtBx_Concmax_Leave(object sender, EventArgs e)
        {
            // Reentry guard as in the adsorption boxes; message boxes shown below would otherwise
            // trigger this handler again.
            if (ignoreedits) return;
            ignoreedits = true;
            String tmpStr1 = this.txtBx_Concmax.Text.Trim();
            // Unchanged text just resets the colour and, with keypressnext set, hands focus to
            // Conc. min.
            if (tmpStr1 == lastCellvalue1)
            {
                this.txtBx_Concmax.BackColor = System.Drawing.Color.White;
                ignoreedits = false;
                // ---- see if we need to put focus on the next field
                if (keypressnext) this.txtBx_Concmin.Focus();
                keypressnext = false;
                return;
            }

            // Unlike the other axis boxes, this value is parsed straight to double, and the
            // accepted text is written back in double's formatting.
            double tmpdec;
            bool canexit = true;
            String tmpsign = "";
            try
            {
                // ---- get rid of the "[+]" in front
                if (tmpStr1.StartsWith("+"))
                {
                    // The '+' is removed and the box updated at once.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_Concmax.Text = tmpStr1;
                }

                // ---- get rid of the "[-]" in front
                if (tmpStr1.StartsWith("-"))
                {
                    // The minus is set aside in tmpsign and reapplied after padding.
                    tmpsign = "-";
                    tmpStr1 = tmpStr1.Substring(1);
                }

                // ---- get rid of leading zeros
                while (tmpStr1.StartsWith("00"))
                {
                    // Redundant leading zeros are removed one per pass, e.g. '003' becomes '03'.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_Concmax.Text = tmpStr1;
                }
                if (tmpStr1.StartsWith("0") && tmpStr1.Length > 1)
                {
                    if (tmpStr1.Substring(1, 1) != "," || tmpStr1.Substring(1, 1) != ".")
                    {
                        tmpStr1 = tmpStr1.Substring(1);
                        this.txtBx_Concmax.Text = tmpStr1;
                    }
                }

                // ---- add zero if the first character in the number is a decimal separator
                if (tmpStr1.StartsWith(",") || tmpStr1.StartsWith("."))
                {
                    // A number typed as ',7' becomes '0,7'.
                    tmpStr1 = "0" + tmpStr1;
                    this.txtBx_Concmax.Text = tmpStr1;
                }

                // ---- put the [-] sign back in front
                if (tmpsign == "-")
                {
                    // The sign is put back after padding, so '-.7' becomes '-0.7'.
                    tmpStr1 = "-" + tmpStr1;
                    this.txtBx_Concmax.Text = tmpStr1;
                }

                // ---- correct the separator settings
                if (Program.decimalSeparationStr == "," && tmpStr1.Contains("."))
                {
                    // The separator is forced to the one in Program.decimalSeparationStr before
                    // parsing, with an information box.
                    tmpStr1 = tmpStr1.Replace(".", ",");
                    this.txtBx_Concmax.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && tmpStr1.Contains(","))
                {
                    tmpStr1 = tmpStr1.Replace(",", ".");
                    this.txtBx_Concmax.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Parsing uses the current culture; text it cannot read ends in the catch, which
                // restores the previous value.
                tmpdec = Convert.ToDouble(tmpStr1);

                // The maximum must be strictly above the number shown in txtBx_Concmin. With Conc.
                // min at 0.1, entering 0.1 is rejected and 0.2 accepted.
                if (tmpdec <= Convert.ToDouble(txtBx_Concmin.Text))
                {
                    MessageBox.Show("The value [ " + tmpStr1 + " ] must be more than the \"Conc. min\" number.\r\n"
                    + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The rejected entry is replaced by the stored text and focus is returned
                    // below.
                    this.txtBx_Concmax.Text = lastCellvalue1;
                    canexit = false;
                }

                else
                {
                    // The accepted double is written back, so '1.50' shows as '1.5' in a '.'
                    // setting.
                    this.txtBx_Concmax.Text = tmpdec.ToString();
                }
            }

            catch { MessageBox.Show("The value [ " + tmpStr1 + " ] is not a valid number.\r\n" + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error); this.txtBx_Concmax.Text = lastCellvalue1; canexit = false; }

            // Accepted changes tick chkBx_Concmax and call UpdateODplots to redraw. With
            // keypressnext set, focus then moves to Conc. min.
            if (canexit)
            {
                // ---- reset cell editcolor
                this.txtBx_Concmax.BackColor = System.Drawing.Color.White;
                // ---- check the box to activate these values
                this.chkBx_Concmax.Checked = true;
                // ---- call to the method where the graph will be updated
                UpdateODplots();
                // ---- see if we need to put focus on the next field
                if (keypressnext) this.txtBx_Concmin.Focus();
            }
            else
                this.txtBx_Concmax.Focus();

            // keypressnext and ignoreedits are cleared only after the redraw and focus change.
            keypressnext = false;
            ignoreedits = false;
        }

        private void TxtBx_Concmin_Enter(object sender, EventArgs e)
        {
            // Starts an edit: colours the box and records the text that a failed entry will
            // restore.
            this.txtBx_Concmin.BackColor = System.Drawing.Color.LightBlue;
            lastCellvalue1 = txtBx_Concmin.Text;
        }

        private void TxtBx_Concmin_Leave(object sender, EventArgs e)
        {
            // Guard against the nested Leave that message boxes and Focus calls below can raise.
            if (ignoreedits) return;
            ignoreedits = true;
            String tmpStr1 = this.txtBx_Concmin.Text.Trim();
            // No change since Enter means no redraw; focus may still move to Conc. incr.
            if (tmpStr1 == lastCellvalue1)
            {
                this.txtBx_Concmin.BackColor = System.Drawing.Color.White;
                ignoreedits = false;
                // ---- see if we need to put focus on the next field
                if (keypressnext) this.txtBx_Concincr.Focus();
                keypressnext = false;
                return;
            }

            // This box parses into decimal, like the adsorption boxes, while Conc. max uses
            // double.
            decimal tmpdec;
            bool canexit = true;
            String tmpsign = "";
            try
            {
                // ---- get rid of the "[+]" in front
                if (tmpStr1.StartsWith("+"))
                {
                    // The '+' is dropped and shown immediately.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_Concmin.Text = tmpStr1;
                }

                // ---- get rid of the "[-]" in front
                if (tmpStr1.StartsWith("-"))
                {
                    // The minus is kept aside until the digits are cleaned.
                    tmpsign = "-";
                    tmpStr1 = tmpStr1.Substring(1);
                }

                // ---- get rid of leading zeros
                while (tmpStr1.StartsWith("00"))
                {
                    // Each pass removes one of two or more leading zeros.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_Concmin.Text = tmpStr1;
                }
                if (tmpStr1.StartsWith("0") && tmpStr1.Length > 1)
                {
                    if (tmpStr1.Substring(1, 1) != "," || tmpStr1.Substring(1, 1) != ".")
                    {
                        tmpStr1 = tmpStr1.Substring(1);
                        this.txtBx_Concmin.Text = tmpStr1;
                    }
                }

                // ---- add zero if the first character in the number is a decimal separator
                if (tmpStr1.StartsWith(",") || tmpStr1.StartsWith("."))
                {
                    // A leading separator is padded with a zero, e.g. '.05' becomes '0.05'.
                    tmpStr1 = "0" + tmpStr1;
                    this.txtBx_Concmin.Text = tmpStr1;
                }

                // ---- put the [-] sign back in front
                if (tmpsign == "-")
                {
                    // The sign is reattached, e.g. '-.05' ends as '-0.05'.
                    tmpStr1 = "-" + tmpStr1;
                    this.txtBx_Concmin.Text = tmpStr1;
                }

                // ---- correct the separator settings
                if (Program.decimalSeparationStr == "," && tmpStr1.Contains("."))
                {
                    // The separator is brought in line with Program.decimalSeparationStr before
                    // parsing, and the user is told.
                    tmpStr1 = tmpStr1.Replace(".", ",");
                    this.txtBx_Concmin.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && tmpStr1.Contains(","))
                {
                    tmpStr1 = tmpStr1.Replace(",", ".");
                    this.txtBx_Concmin.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Unparsable text or a value beyond decimal's range throws and is handled by the
                // catch.
                tmpdec = Convert.ToDecimal(Convert.ToDouble(tmpStr1));

                // The minimum must be strictly below the number shown in txtBx_Concmax. With Conc.
                // max at 5, entering 5 is rejected and 4.9 accepted.
                if (tmpdec >= Convert.ToDecimal(Convert.ToDouble(txtBx_Concmax.Text)))
                {
                    MessageBox.Show("The value [ " + tmpStr1 + " ] must be less than the \"Conc. max\" number.\r\n"
                    + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The previous text is restored, and canexit false keeps the caret in this
                    // box.
                    this.txtBx_Concmin.Text = lastCellvalue1;
                    canexit = false;
                }

                else
                {
                    // The accepted value is rewritten in decimal formatting.
                    this.txtBx_Concmin.Text = tmpdec.ToString();
                }
            }

            catch { MessageBox.Show("The value [ " + tmpStr1 + " ] is not a valid number.\r\n" + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error); this.txtBx_Concmin.Text = lastCellvalue1; canexit = false; }

            // On success chkBx_Concmin is ticked and the OD plots are rebuilt; otherwise focus
            // returns to this box.
            if (canexit)
            {
                // ---- reset cell editcolor
                this.txtBx_Concmin.BackColor = System.Drawing.Color.White;
                // ---- check the box to activate these values
                this.chkBx_Concmin.Checked = true;
                // ---- call to the method where the graph will be updated
                UpdateODplots();
                // ---- see if we need to put focus on the next field
                if (keypressnext) this.txtBx_Concincr.Focus();
            }
            else
                this.txtBx_Concmin.Focus();

            // Flags are cleared once all dialogs and focus changes are done.
            keypressnext = false;
            ignoreedits = false;
        }

        private void TxtBx_Concincr_Enter(object sender, EventArgs e)
        {
            // Colours the box and saves its current text in the shared lastCellvalue1.
            this.txtBx_Concincr.BackColor = System.Drawing.Color.LightBlue;
            lastCellvalue1 = txtBx_Concincr.Text;
        }

        private void TxtBx_Concincr_Leave(object sender, EventArgs e)
        {
            // Reentry guard, released on every exit path below.
            if (ignoreedits) return;
            ignoreedits = true;
            String tmpStr1 = this.txtBx_Concincr.Text.Trim();
            // If the text is unchanged, only the colour resets and focus may cycle back to Conc.
            // max, closing the max, min, incr loop.
            if (tmpStr1 == lastCellvalue1)
            {
                this.txtBx_Concincr.BackColor = System.Drawing.Color.White;
                ignoreedits = false;
                // ---- see if we need to put focus on the next field
                if (keypressnext) this.txtBx_Concmax.Focus();
                keypressnext = false;
                return;
            }

            // The increment is parsed into decimal and then tested for zero and against the
            // concentration span.
            decimal tmpdec;
            bool canexit = true;
            String tmpsign = "";
            try
            {
                // ---- get rid of the "[+]" in front
                if (tmpStr1.StartsWith("+"))
                {
                    // The '+' is stripped.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_Concincr.Text = tmpStr1;
                }

                // ---- get rid of the "[-]" in front
                if (tmpStr1.StartsWith("-"))
                {
                    // The minus is held back while the digits are cleaned.
                    tmpsign = "-";
                    tmpStr1 = tmpStr1.Substring(1);
                }

                // ---- get rid of leading zeros
                while (tmpStr1.StartsWith("00"))
                {
                    // Redundant leading zeros are removed one at a time.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_Concincr.Text = tmpStr1;
                }
                if (tmpStr1.StartsWith("0") && tmpStr1.Length > 1)
                {
                    if (tmpStr1.Substring(1, 1) != "," || tmpStr1.Substring(1, 1) != ".")
                    {
                        tmpStr1 = tmpStr1.Substring(1);
                        this.txtBx_Concincr.Text = tmpStr1;
                    }
                }

                // ---- add zero if the first character in the number is a decimal separator
                if (tmpStr1.StartsWith(",") || tmpStr1.StartsWith("."))
                {
                    // Padding turns ',1' into '0,1'.
                    tmpStr1 = "0" + tmpStr1;
                    this.txtBx_Concincr.Text = tmpStr1;
                }

                // ---- put the [-] sign back in front
                if (tmpsign == "-")
                {
                    // The sign is restored after padding.
                    tmpStr1 = "-" + tmpStr1;
                    this.txtBx_Concincr.Text = tmpStr1;
                }

                // ---- correct the separator settings
                if (Program.decimalSeparationStr == "," && tmpStr1.Contains("."))
                {
                    // The separator is swapped to the local one, with an information box.
                    tmpStr1 = tmpStr1.Replace(".", ",");
                    this.txtBx_Concincr.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && tmpStr1.Contains(","))
                {
                    tmpStr1 = tmpStr1.Replace(",", ".");
                    this.txtBx_Concincr.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Parse failures and decimal overflow go to the catch.
                tmpdec = Convert.ToDecimal(Convert.ToDouble(tmpStr1));

                // A zero step is rejected, including '0.0' and '-0', which parse to zero.
                if (tmpdec == 0)
                {
                    MessageBox.Show("Zero value is not allowed.\r\n"
                    + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtBx_Concincr.Text = lastCellvalue1;
                    canexit = false;
                }
                else if (tmpdec > Convert.ToDecimal(Convert.ToDouble(txtBx_Concmax.Text) - Convert.ToDouble(txtBx_Concmin.Text)))
                {
                    MessageBox.Show("The value [ " + tmpStr1 + " ] must be less than the adsorption range.\r\n"
                    + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The stored text comes back, and focus is kept here by canexit false.
                    this.txtBx_Concincr.Text = lastCellvalue1;
                    canexit = false;
                }

                else
                {
                    // The accepted step is shown in decimal formatting.
                    this.txtBx_Concincr.Text = tmpdec.ToString();
                }
            }

            catch { MessageBox.Show("The value [ " + tmpStr1 + " ] is not a valid number.\r\n" + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error); this.txtBx_Concincr.Text = lastCellvalue1; canexit = false; }

            // Success ticks chkBx_Concincr and redraws the OD plots; focus may then move to Conc.
            // max.
            if (canexit)
            {
                // ---- reset cell editcolor
                this.txtBx_Concincr.BackColor = System.Drawing.Color.White;
                // ---- check the box to activate these values
                this.chkBx_Concincr.Checked = true;
                // ---- call to the method where the graph will be updated
                UpdateODplots();
                // ---- see if we need to put focus to the next field
                if (keypressnext) this.txtBx_Concmax.Focus();
            }
            else
                this.txtBx_Concincr.Focus();

            // Both flags are reset at the very end.
            keypressnext = false;
            ignoreedits = false;
        }

        //************************** EQUILIBRIUM CONSTANT

        private void TxtBx_pKprecision_Enter(object sender, EventArgs e)
        {
            // Highlights the precision box and records its text for the Leave handler to compare
            // and restore.
            this.txtBx_pKprecision.BackColor = System.Drawing.Color.LightBlue;
            lastCellvalue1 = txtBx_pKprecision.Text;
        }

        // -------------------------------
        private void TxtBx_pKprecision_Leave(object sender, EventArgs e)
        {
            // Unlike the axis handlers, this one does not check ignoreedits and does not rewrite
            // the number in parsed form. The cleaned text itself is what is kept.
            String tmpStr1 = this.txtBx_pKprecision.Text.Trim();
            if (tmpStr1 == lastCellvalue1)
            {
                // An unchanged value only resets the colour; with keypressnext set, focus moves to
                // Gmax precision.
                this.txtBx_pKprecision.BackColor = System.Drawing.Color.White;
                ignoreedits = false;
                // ---- see if we need to put focus on the next field
                if (keypressnext) this.txtBx_Gmaxprecision.Focus();
                keypressnext = false;
                return;
            }

            bool canexit = true;
            String tmpsign = "";
            try
            {
                // ---- get rid of the "[+]" in front
                if (tmpStr1.StartsWith("+"))
                {
                    // The '+' is removed and the box updated.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_pKprecision.Text = tmpStr1;
                }

                // ---- get rid of the "[-]" in front
                if (tmpStr1.StartsWith("-"))
                {
                    // The minus is set aside so zero stripping works on the digits alone.
                    tmpsign = "-";
                    tmpStr1 = tmpStr1.Substring(1);
                }

                // ---- get rid of leading zeros
                while (tmpStr1.StartsWith("00"))
                {
                    // Leading zeros are removed one per pass while two or more remain.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_pKprecision.Text = tmpStr1;
                }
                if (tmpStr1.StartsWith("0") && tmpStr1.Length > 1)
                {
                    if (tmpStr1.Substring(1, 1) != "," || tmpStr1.Substring(1, 1) != ".")
                    {
                        tmpStr1 = tmpStr1.Substring(1);
                        this.txtBx_pKprecision.Text = tmpStr1;
                    }
                }

                // ---- add zero if the first character in the number is a decimal separator
                if (tmpStr1.StartsWith(",") || tmpStr1.StartsWith("."))
                {
                    // '.001' becomes '0.001'.
                    tmpStr1 = "0" + tmpStr1;
                    this.txtBx_pKprecision.Text = tmpStr1;
                }

                // ---- put the [-] sign back in front
                if (tmpsign == "-")
                {
                    // The sign is restored, so a negative entry stays negative for the check
                    // below.
                    tmpStr1 = "-" + tmpStr1;
                    this.txtBx_pKprecision.Text = tmpStr1;
                }

                // ---- correct the separator settings
                if (Program.decimalSeparationStr == "," && tmpStr1.Contains("."))
                {
                    // The decimal separator is made to match Program.decimalSeparationStr.
                    tmpStr1 = tmpStr1.Replace(".", ",");
                    this.txtBx_pKprecision.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && tmpStr1.Contains(","))
                {
                    tmpStr1 = tmpStr1.Replace(",", ".");
                    this.txtBx_pKprecision.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The text is parsed only for this test; zero and negative values are refused. For
                // example '-0.01' fails here after its sign was restored above.
                if (Convert.ToDouble(tmpStr1) <= 0.0)
                {
                    MessageBox.Show("The value [ " + tmpStr1 + " ] must be greater than zero.\r\n"
                    + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The rejected text is replaced by the value saved on Enter.
                    this.txtBx_pKprecision.Text = lastCellvalue1;
                    canexit = false;
                }
            }
            catch { MessageBox.Show("The value [ " + tmpStr1 + " ] is not a valid number.\r\n" + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error); this.txtBx_pKprecision.Text = lastCellvalue1; canexit = false; }

            // The accepted text, not a parsed number, is stored in slot 0 of
            // settings_stopconditions. UpdatebtnRefresh is called after the optional focus move.
            if (canexit)
            {
                // ---- reset cell editcolor
                this.txtBx_pKprecision.BackColor = System.Drawing.Color.White;
                // ---- set the config settings
                settings_stopconditions[0] = this.txtBx_pKprecision.Text;
                // ---- see if we need to put focus on the next field
                if (keypressnext) this.txtBx_Gmaxprecision.Focus();
                // ---- call to enable/disable the refersh button
                UpdatebtnRefresh();
            }
            else
                this.txtBx_pKprecision.Focus();

            // Only keypressnext is reset here; this handler leaves ignoreedits unchanged.
            keypressnext = false;
        }

        //************************** ISOTHERM MAX

        private void TxtBx_Gmaxprecision_Enter(object sender, EventArgs e)
        {
            // Same Enter pattern: highlight the box and remember its starting text.
            this.txtBx_Gmaxprecision.BackColor = System.Drawing.Color.LightBlue;
            lastCellvalue1 = txtBx_Gmaxprecision.Text;
        }

        // -------------------------------
        private void TxtBx_Gmaxprecision_Leave(object sender, EventArgs e)
        {
            // No ignoreedits check here either. The text is cleaned and validated, but kept as
            // text rather than reformatted.
            String tmpStr1 = this.txtBx_Gmaxprecision.Text.Trim();
            if (tmpStr1 == lastCellvalue1)
            {
                // Unchanged text resets the colour, and focus can move on to the maximum iteration
                // count box.
                this.txtBx_Gmaxprecision.BackColor = System.Drawing.Color.White;
                ignoreedits = false;
                // ---- see if we need to put focus on the next field
                if (keypressnext) this.txtBxMaxNoOfIterations.Focus();
                keypressnext = false;
                return;
            }

            bool canexit = true;
            String tmpsign = "";
            try
            {
                // ---- get rid of the "[+]" in front
                if (tmpStr1.StartsWith("+"))
                {
                    // The '+' prefix is removed.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_Gmaxprecision.Text = tmpStr1;
                }

                // ---- get rid of the "[-]" in front
                if (tmpStr1.StartsWith("-"))
                {
                    // The minus is kept aside until the digits are cleaned.
                    tmpsign = "-";
                    tmpStr1 = tmpStr1.Substring(1);
                }

                // ---- get rid of leading zeros
                while (tmpStr1.StartsWith("00"))
                {
                    // Extra leading zeros are stripped one at a time.
                    tmpStr1 = tmpStr1.Substring(1);
                    this.txtBx_Gmaxprecision.Text = tmpStr1;
                }
                if (tmpStr1.StartsWith("0") && tmpStr1.Length > 1)
                {
                    if (tmpStr1.Substring(1, 1) != "," || tmpStr1.Substring(1, 1) != ".")
                    {
                        tmpStr1 = tmpStr1.Substring(1);
                        this.txtBx_Gmaxprecision.Text = tmpStr1;
                    }
                }

                // ---- add zero if the first character in the number is a decimal separator
                if (tmpStr1.StartsWith(",") || tmpStr1.StartsWith("."))
                {
                    // A bare leading separator is padded, e.g. ',5' becomes '0,5'.
                    tmpStr1 = "0" + tmpStr1;
                    this.txtBx_Gmaxprecision.Text = tmpStr1;
                }

                // ---- put the [-] sign back in front
                if (tmpsign == "-")
                {
                    // The sign is reattached before the value is checked.
                    tmpStr1 = "-" + tmpStr1;
                    this.txtBx_Gmaxprecision.Text = tmpStr1;
                }

                // ---- correct the separator settings
                if (Program.decimalSeparationStr == "," && tmpStr1.Contains("."))
                {
                    // The separator is swapped to the local one, with a note to the user.
                    tmpStr1 = tmpStr1.Replace(".", ",");
                    this.txtBx_Gmaxprecision.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && tmpStr1.Contains(","))
                {
                    tmpStr1 = tmpStr1.Replace(",", ".");
                    this.txtBx_Gmaxprecision.Text = tmpStr1;
                    MessageBox.Show("Note:\r\n" + "The decimal notation has been changed to the local notation rules.\r\n\r\n" + "Use periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Parsing throws on bad text, which goes to the catch. Values of zero or less are
                // rejected.
                if (Convert.ToDouble(tmpStr1) <= 0.0)
                {
                    MessageBox.Show("The value [ " + tmpStr1 + " ] must be greater than zero.\r\n"
                    + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The previous precision is put back, and focus stays in this box.
                    this.txtBx_Gmaxprecision.Text = lastCellvalue1;
                    canexit = false;
                }
            }
            catch { MessageBox.Show("The value [ " + tmpStr1 + " ] is not a valid number.\r\n" + "Previous value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error); this.txtBx_Gmaxprecision.Text = lastCellvalue1; canexit = false; }

            // On success the text goes into slot 1 of settings_stopconditions, focus may move to
            // txtBxMaxNoOfIterations, and the refresh button state is recomputed.
            if (canexit)
            {
                // ---- reset cell editcolor
                this.txtBx_Gmaxprecision.BackColor = System.Drawing.Color.White;
                // ---- set the config settings
                settings_stopconditions[1] = this.txtBx_Gmaxprecision.Text;
                // ---- see if we need to put focus on the next field
                if (keypressnext) this.txtBxMaxNoOfIterations.Focus();
                // ---- call to enable/disable the refersh button
                UpdatebtnRefresh();
            }
            else
                this.txtBx_Gmaxprecision.Focus();

            // keypressnext is consumed whatever the outcome.
            keypressnext = false;
        }

        //MB%

        //---- set the focus so that if we bring back up with no changes, we get the
        //     index correct so we can put it on the next textbox if requested
        private void TxtboxMBPercentPrecision_Enter(object sender, EventArgs e)
        {
            // Highlights the box and stores its text in lastCellvalue1, the shared value a Leave
            // handler compares against to detect an unchanged entry.
            this.txtbxMBPercentPrecision.BackColor = System.Drawing.Color.LightBlue;
            lastCellvalue1 = txtbxMBPercentPrecision.Text;
        }
    }
}
