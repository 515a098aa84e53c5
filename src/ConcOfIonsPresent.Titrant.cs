/*
 * Validates and stores the titrant settings edited on this form: the acid or base name, component
 * stoichiometry, concentration, initial and maximum volumes, the fixed-volume choice and the list
 * of titrant components. Most text boxes save their value on Enter, into strValueOld or
 * stoichiometry_ion. Their Leave handlers then clean the text and check it, and either restore the
 * saved value and keep focus or write the result into titrantInfo. titrantInfo[0] holds shared
 * settings, while titrantInfo[1] and titrantInfo[2] hold the acid and base records, whose entries
 * from index 7 on are component and stoichiometry pairs. Adding or removing a component, or
 * switching between acid and base, rebuilds the displayed formula from those pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SyroZo
{
	public partial class ConcOfIonsPresent : Form
	{
		#region Methods

		/// <summary>
		/// Stores the name in slot 1 of whichever record the acid and base buttons select, then
		/// compares it with the other record's name. Any failed check returns focus to the box with
		/// the corrected or prior text.
		/// </summary>
		private void TxtBxNameOfAcidBaseAdded_Leave(object sender, EventArgs e)
		{
			// Leaving toward a cancel button discards the edit: the prior value goes back and no
			// checks or messages run.
			if (btnCANCELAutoTitrate.Focused || btnCancel.Focused)
			{
				txtBxNameOfAcidBaseAdded.Text = strValueOld;
				return;
			}

			string titrantName = txtBxNameOfAcidBaseAdded.Text.Trim();

			bool validInput = true;
			// An empty name falls back to strValueOld; validInput false keeps focus here once the
			// remaining checks have run.
			if (titrantName == "")
			{
				MessageBox.Show("Name of acid is required. Prior name re-inserted.", 
					"Name required", MessageBoxButtons.OK, MessageBoxIcon.Information);

				titrantName = strValueOld;
				validInput = false;
			}

			// Semicolons are not rejected but rewritten, e.g. "HCl;2" becomes "HCl.2", and the
			// user is told.
			if (titrantName.Contains(";"))
			{
				MessageBox.Show("Name of acid cannot contain a semicolon (;).\r\n" +
					"These were replaced with periods (.).", "Text was edited", 
					MessageBoxButtons.OK, MessageBoxIcon.Information);

				titrantName = titrantName.Replace(";", ".");
				validInput = false;
			}
			
			txtBxNameOfAcidBaseAdded.Text = titrantName;
				
			// The name is stored before the duplicate test so that the comparison below reads both
			// names from titrantInfo.
			if (rdBtnAcid.Checked)
				(titrantInfo[1] as List<string>)[1] = titrantName;
			else
				(titrantInfo[2] as List<string>)[1] = titrantName;

			// Acid and base names must differ; on a match the prior name is put back into both the
			// text box and the selected record.
			if ((titrantInfo[1] as List<string>)[1] == (titrantInfo[2] as List<string>)[1])
			{
				MessageBox.Show("Name of acid = Name of base. Prior name re-inserted.\r\n\r\nNames must be different.", 
					"Same name error", MessageBoxButtons.OK, MessageBoxIcon.Information);

				titrantName = strValueOld;
				validInput = false;
				txtBxNameOfAcidBaseAdded.Text = titrantName;
					
				if (rdBtnAcid.Checked)
					(titrantInfo[1] as List<string>)[1] = titrantName;
				else
					(titrantInfo[2] as List<string>)[1] = titrantName;
			}

			// Calling Focus() inside Leave pulls the user back into the box until the name passes.
			if (validInput)
				txtBxNameOfAcidBaseAdded.BackColor = Color.White;
			else
				txtBxNameOfAcidBaseAdded.Focus();
		}

		/// <summary>
		/// Saves the current text as the last accepted stoichiometry, which TextChanged reverts to
		/// when a keystroke makes the text invalid.
		/// </summary>
		private void TxtBxTitrantComponentStoichiometry_Enter(object sender, EventArgs e)
		{
			txtBxTitrantComponentStoichiometry.BackColor = Color.LightBlue;
			stoichiometry_ion = txtBxTitrantComponentStoichiometry.Text.Trim();
		}

		/// <summary>
		/// Validates on every keystroke, accepting only text that can become a whole number or a
		/// ratio of whole numbers; a rejected edit is replaced by stoichiometry_ion, the last
		/// accepted text.
		/// </summary>
		private void TxtBxTitrantComponentStoichiometry_TextChanged(object sender, EventArgs e)
		{
			// Skipped while the Leave handler is rewriting the text itself.
			if (editstoichiometry_inprogress)
				return;

			string stoichiometry = txtBxTitrantComponentStoichiometry.Text.Trim();

			// Signs and decimal separators are not allowed here, so "1.5" or "-2" revert at once;
			// ratios such as "3/2" express fractional values.
			if (stoichiometry.Contains("-") ||
				stoichiometry.Contains("+") ||
				stoichiometry.Contains(".") ||
				stoichiometry.Contains(","))
			{
				txtBxTitrantComponentStoichiometry.Text = stoichiometry_ion;
				return;
			}

			else if (stoichiometry == "/" || stoichiometry == "")
			{
				// A lone "/" or an empty box is allowed as an intermediate state while typing, so
				// it becomes the new fallback.
				stoichiometry_ion = txtBxTitrantComponentStoichiometry.Text.Trim();
				return;
			}

			else
			{
				// Convert.ToInt16 is called only for its exceptions: a non-digit gives
				// FormatException and a value above 32767, such as "40000", gives
				// OverflowException, and both land in the catch.
				try
				{

					if (stoichiometry.Contains("/"))
					{
						// Either side of the slash may still be empty while typing, e.g. "3/" or
						// "/4"; each non-empty side must parse on its own.
						string top = stoichiometry.Substring(0, stoichiometry.IndexOf("/")).Trim();
						string bot = stoichiometry.Substring(stoichiometry.IndexOf("/") + 1).Trim();

						if (top == "" && bot == "")
						{
							txtBxTitrantComponentStoichiometry.Text = stoichiometry_ion;
							return;
						}

						if (top.Length > 0)
							Convert.ToInt16(top);
						if (bot.Length > 0)
							Convert.ToInt16(bot);
					}
					else
					{
						Convert.ToInt16(stoichiometry);
					}
				}
				catch
				{
					txtBxTitrantComponentStoichiometry.Text = stoichiometry_ion;
					return;
				}

				// Reached only when the text parsed, so it becomes the new fallback.
				stoichiometry_ion = txtBxTitrantComponentStoichiometry.Text.Trim();
			}				
		}

		/// <summary>
		/// Final check when focus leaves. It trims leading zeros and simplifies trivial ratios,
		/// then requires a non-zero whole number or ratio before moving focus on to the component
		/// list.
		/// </summary>
		private void TxtBxTitrantComponentStoichiometry_Leave(object sender, EventArgs e)
		{
			// Leaving toward a cancel button resets the box to a stoichiometry of "1" without
			// checks.
			if (btnCANCELAutoTitrate.Focused || btnCancel.Focused)
			{
				txtBxTitrantComponentStoichiometry.BackColor = Color.White;
				txtBxTitrantComponentStoichiometry.Text = "1";
				return;
			}

			if (editstoichiometry_inprogress)
				return;

			// Set for the rest of the method so the Text writes below do not run the TextChanged
			// checks; every path past this point clears it at the end.
			editstoichiometry_inprogress = true;

			bool   validEntry = true;
			string stoichiometry = txtBxTitrantComponentStoichiometry.Text.Trim();
			string top;
			string bot;
			double result = 0.0;

			try
			{				
				// remove leading 0s, assumes single digit higher than 0 follows 
				// this character is from the keypress event which restricts input
				// this code is here for the case this entry was a paste event
				while (stoichiometry.StartsWith("00"))
				{
					// Drops one zero per pass while two lead, e.g. "007" becomes "07"; the last
					// zero is handled after parsing.
					stoichiometry = stoichiometry.Substring(1);
					txtBxTitrantComponentStoichiometry.Text = stoichiometry;
				}

				if (stoichiometry.Contains("/"))
				{
					top = stoichiometry.Substring(0, stoichiometry.IndexOf("/")).Trim();
					bot = stoichiometry.Substring(stoichiometry.IndexOf("/") + 1).Trim();

					// remove leading 0s, assumes single digit higher than 0 follows 
					// this character is from the keypress event which restricts input
					// this code is here for the case this entry was a paste event
					while (top.StartsWith("0"))
						top = top.Substring(1);
						
					while (bot.StartsWith("0"))
					{
						bot = bot.Substring(1);
						stoichiometry = top + "/" + bot;
						txtBxTitrantComponentStoichiometry.Text = stoichiometry;
					}

					int r, b;
					// A side emptied by zero stripping, as in "0/5" or "2/0", makes
					// Convert.ToInt16 throw. Such entries reach the catch as invalid, so the ratio
					// below never divides by zero.
					r = Convert.ToInt16(top);
					b = Convert.ToInt16(bot);

					if (top == "" || bot == "")
						validEntry = false;

					// Trivial ratios are simplified: "6/1" becomes "6" and "4/4" becomes "1".
					// Other ratios such as "3/2" are kept as typed and give a result of 1.5.
					if (validEntry && b == 1)
					{
						txtBxTitrantComponentStoichiometry.Text = top;
						stoichiometry = top;
					}
					else
					if (validEntry && r == b)
					{
						txtBxTitrantComponentStoichiometry.Text = "1";
						stoichiometry = "1";
					}

					if (validEntry)
						result = (double)r / (double)b;
				}
				else
					result = Convert.ToInt16(stoichiometry);
			}
			catch
			{
				validEntry = false;
			}
			
			// A parsed zero, e.g. "0" or "00", gets its own message; both failure branches keep
			// focus in the box.
			if (validEntry && result == 0.0)
			{
				MessageBox.Show("A valid non-zero stoichiometry number or ratio must be entered. Please try again.",
					"Stoichiometry=zero is not allowed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtBxTitrantComponentStoichiometry.Focus();
			}
			else if (!validEntry)
			{
				MessageBox.Show("A valid stoichiometry number or ratio must be entered. Please try again.",
					"Stoichiometry number not valid", MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtBxTitrantComponentStoichiometry.Focus();
			}
			else
			{
				// remove leading 0s, assumes single digit higher than 0 follows 
				// this character is from the keypress event which restricts input
				// this code is here for the case this entry was a paste event
				if (stoichiometry.StartsWith("0") && stoichiometry.Length > 1)
				{
					// A single leading zero left by the loop above, as in "07" or "03/4", is
					// dropped here, giving "7" or "3/4".
					stoichiometry = stoichiometry.Substring(1);
					txtBxTitrantComponentStoichiometry.Text = stoichiometry;
				}
				txtBxTitrantComponentStoichiometry.BackColor = Color.White;
				// On success focus moves to the component list, whose add link takes this
				// stoichiometry.
				cmbBxTitrantComponents.Focus();	
			}

			editstoichiometry_inprogress = false;
		}

		/// <summary>
		/// Saves the prior concentration for restoring after a cancel or a rejected entry.
		/// </summary>
		private void TxtBxTitrantConcentration_Enter(object sender, EventArgs e)
		{
			txtBxTitrantConcentration.BackColor = Color.LightBlue;
			strValueOld = txtBxTitrantConcentration.Text;
		}

		/// <summary>
		/// Normalizes and checks a concentration, then stores it as text in slot 3 of the acid
		/// record, the base record, or both.
		/// </summary>
		private void TxtBxTitrantConcentration_Leave(object sender, EventArgs e)
		{
			if (btnCANCELAutoTitrate.Focused || btnCancel.Focused)
			{
				txtBxTitrantConcentration.BackColor = Color.White;
				txtBxTitrantConcentration.Text = strValueOld;
				return;
			}
			
			string tempNum = txtBxTitrantConcentration.Text.Trim();
			bool invalidInput = false;

			// An unchanged value, compared after trimming, skips all checks and leaves titrantInfo
			// untouched.
			if (tempNum == strValueOld)
			{
				txtBxTitrantConcentration.BackColor = Color.White;
				return;
			}

			if (tempNum.StartsWith("+"))
			{
				tempNum = tempNum.Substring(1);
				txtBxTitrantConcentration.Text = tempNum;
			}

			// remove leading 0s, assumes single digit higher than 0 follows 
			// this character is from the keypress event which restricts input
			// this code is here for the case this entry was a paste event
			while (tempNum.StartsWith("00"))
			{
				// Leading zeros collapse one per pass, e.g. "0005" becomes "05".
				tempNum = tempNum.Substring(1);
				txtBxTitrantConcentration.Text = tempNum;
			}

			// A remaining leading zero is removed when another character follows. "05" becomes
			// "5", and "0.5" becomes ".5", which the next step turns back into "0.5".
			if (tempNum.StartsWith("0") && tempNum.Length > 1)
			{
				if (tempNum.Substring(1, 1) != "," || tempNum.Substring(1, 1) != ".")
				{
					tempNum = tempNum.Substring(1);
					txtBxTitrantConcentration.Text = tempNum;
				}
			}

			// A bare leading decimal separator gets a zero in front, so ".25" becomes "0.25".
			if (tempNum.StartsWith(",") || tempNum.StartsWith("."))
			{
				tempNum = "0" + tempNum;
				txtBxTitrantConcentration.Text = tempNum;
			}

			try
			{
				// Program.decimalSeparationStr selects the separator to keep; the other one is
				// swapped for it, e.g. "0.25" becomes "0,25" when it is a comma, and the user is
				// told.
				if (Program.decimalSeparationStr == "," && tempNum.Contains("."))
				{
					tempNum = tempNum.Replace(".", ",");
					txtBxTitrantConcentration.Text = tempNum;

					MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
						"Use commas [ , ] instead of periods [ . ] for decimal notations.",
						"Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else if (Program.decimalSeparationStr == "." && tempNum.Contains(","))
				{
					tempNum = tempNum.Replace(",", ".");
					txtBxTitrantConcentration.Text = tempNum;

					MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
						"Use periods [ . ] instead of commas [ , ] for decimal notations.",
						"Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				
				double num = Convert.ToDouble(tempNum);
				if (num <= 0)
					invalidInput = true;				
			}
			catch
			{
				invalidInput = true;
			}

			// Rejected input restores strValueOld and keeps focus, so nothing reaches titrantInfo.
			if (invalidInput)
			{
				MessageBox.Show("Ignoring concentration value entered. \r\n\r\nThe value [ " +
					tempNum + " ] is not a valid positive, non-zero number.\r\n" +
					"Previous value [ " + strValueOld + " ] reentered.",
					"Concentration value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);

				txtBxTitrantConcentration.Text = strValueOld;
				txtBxTitrantConcentration.Focus();
				return;
			}

			txtBxTitrantConcentration.BackColor = Color.White;

			// 1 = acid, 2 = base
			if (rdBtnAcid.Checked || chkBxConcAcidEqualsBase.Checked)
			{
				(titrantInfo[1] as List<string>)[3] = tempNum;
			}
			
			// Both conditions hold when the equal-concentration box is checked, so one entry
			// updates both records; otherwise only the selected record changes.
			if (!rdBtnAcid.Checked || chkBxConcAcidEqualsBase.Checked)
			{
				(titrantInfo[2] as List<string>)[3] = tempNum;
			}			
		}

		/// <summary>
		/// Checking the box copies the displayed concentration into both records, while unchecking
		/// leaves both values as they are. The state is saved as "True" or "False" in slot 5 of the
		/// shared record.
		/// </summary>
		private void ChkBxConcAcidEqualsBase_CheckedChanged(object sender, EventArgs e)
		{
			if (chkBxConcAcidEqualsBase.Checked)
			{
				// set the other to equal this value (1=acid, 2=base)
				string num = txtBxTitrantConcentration.Text;
				(titrantInfo[1] as List<string>)[3] = num;
				(titrantInfo[2] as List<string>)[3] = num;
			}
			(titrantInfo[0] as List<string>)[5] = Convert.ToString(chkBxConcAcidEqualsBase.Checked);
		}

		/// <summary>
		/// Saves the prior volume for restoring after a cancel or a rejected entry.
		/// </summary>
		private void TxtBxContainerInitialVolume_Enter(object sender, EventArgs e)
		{
			txtBxContainerInitialVolume.BackColor = Color.LightBlue;
			strValueOld = txtBxContainerInitialVolume.Text;
		}

		/// <summary>
		/// Checks a new initial volume and stores it in slot 1 of the shared record. In
		/// fixed-volume mode, a larger maximum titrant volume is lowered to it.
		/// </summary>
		private void TxtBxContainerInitialVolume_Leave(object sender, EventArgs e)
		{
			if (btnCANCELAutoTitrate.Focused || btnCancel.Focused)
			{
				txtBxContainerInitialVolume.BackColor = Color.White;
				txtBxContainerInitialVolume.Text = strValueOld;
				return;
			}
			
			// Unlike the concentration text, this text is not trimmed, so surrounding spaces still
			// count in the comparison with strValueOld.
			string tempNum = txtBxContainerInitialVolume.Text;
			// prior first holds the old value and is then overwritten with the newly parsed
			// volume, which the fixed-volume test below uses.
			double prior = Convert.ToDouble(strValueOld);
			bool invalidInput = false;

			if (tempNum == strValueOld)
			{
				txtBxContainerInitialVolume.BackColor = Color.White;
				return;
			}

			if (tempNum.StartsWith("+"))
			{
				tempNum = tempNum.Substring(1);
				txtBxContainerInitialVolume.Text = tempNum;
			}

			// remove leading 0s, assumes single digit higher than 0 follows 
			// this character is from the keypress event which restricts input
			// this code is here for the case this entry was a paste event
			while (tempNum.StartsWith("00"))
			{
				// Leading zeros collapse one per pass, as for the concentration.
				tempNum = tempNum.Substring(1);
				txtBxContainerInitialVolume.Text = tempNum;
			}

			// The same leading-zero trim as for the concentration: "05" becomes "5".
			if (tempNum.StartsWith("0") && tempNum.Length > 1)
			{
				if (tempNum.Substring(1, 1) != "," || tempNum.Substring(1, 1) != ".")
				{
					tempNum = tempNum.Substring(1);
					txtBxContainerInitialVolume.Text = tempNum;
				}
			}

			if (tempNum.StartsWith(",") || tempNum.StartsWith("."))
			{
				tempNum = "0" + tempNum;
				txtBxContainerInitialVolume.Text = tempNum;
			}

			try
			{
				// The wrong decimal separator is swapped for Program.decimalSeparationStr, and the
				// user is told.
				if (Program.decimalSeparationStr == "," && tempNum.Contains("."))
				{
					tempNum = tempNum.Replace(".", ",");
					txtBxContainerInitialVolume.Text = tempNum;

					MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
						"Use commas [ , ] instead of periods [ . ] for decimal notations.",
						"Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else if (Program.decimalSeparationStr == "." && tempNum.Contains(","))
				{
					tempNum = tempNum.Replace(",", ".");
					txtBxContainerInitialVolume.Text = tempNum;

					MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
						"Use periods [ . ] instead of commas [ , ] for decimal notations.",
						"Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				
				prior = Convert.ToDouble(tempNum);
				if (prior <= 0)
					invalidInput = true;				
			}
			catch
			{
				invalidInput = true;
			}

			// Rejected input restores strValueOld and keeps focus without storing anything.
			if (invalidInput)
			{
				MessageBox.Show("Ignoring volume value entered. \r\n\r\nThe value [ " +
					tempNum + " ] is not a valid positive, non-zero number.\r\n" +
					"Previous value [ " + strValueOld + " ] reentered.",
					"Volume value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);

				txtBxContainerInitialVolume.Text = strValueOld;
				txtBxContainerInitialVolume.Focus();
				return;
			}

			txtBxContainerInitialVolume.BackColor = Color.White;
			(titrantInfo[0] as List<string>)[1] = tempNum;

			// The maximum is read as displayed. In fixed mode, a new initial volume of 50 with a
			// maximum of 60 sets the maximum to 50, stores it in slot 4 and moves focus there.
			double maxTitrantVol = Convert.ToDouble(txtBxTitrantMaxVolume.Text);
			if (rdBtnTitrationVolumeFixed.Checked && prior < maxTitrantVol)
			{
				MessageBox.Show("Maximum titrant volume value was also edited. \r\n\r\n" +
					"When the total volume does not change (such as in batch acid/base titration assays), " +
					"the maximum amount of titrant cannot be greater than the initial volume [ " +
					tempNum + " ].\r\n\r\n" +
					"(initial volume) = constant value =\r\n" +
					"(tirand vol.) + (electrolytes,H2O vol.) + (titrant vol.)",
					"Max titrant volume value edited", MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtBxTitrantMaxVolume.Text = tempNum;
				(titrantInfo[0] as List<string>)[4] = tempNum;
				txtBxTitrantMaxVolume.Focus();
			}
		}

		private void TxtBxTitrantMaxVolume_Enter(object sender, EventArgs e)
		{
			txtBxTitrantMaxVolume.BackColor = Color.LightBlue;
			strValueOld = txtBxTitrantMaxVolume.Text;			
		}

		/// <summary>
		/// Checks a new maximum titrant volume against the current initial volume and stores it in
		/// slot 4 of the shared record.
		/// </summary>
		private void TxtBxTitrantMaxVolume_Leave(object sender, EventArgs e)
		{
			if (btnCANCELAutoTitrate.Focused || btnCancel.Focused)
			{
				txtBxTitrantMaxVolume.BackColor = Color.White;
				txtBxTitrantMaxVolume.Text = strValueOld;
				return;
			}
			
			string tempNum = txtBxTitrantMaxVolume.Text;
			double prior = Convert.ToDouble(strValueOld);
			bool invalidInput = false;
			// Parsed up front so both the fixed-volume limit and the large-volume note compare
			// against the current initial volume.
			double initial = Convert.ToDouble(txtBxContainerInitialVolume.Text);

			if (tempNum == strValueOld)
			{
				txtBxTitrantMaxVolume.BackColor = Color.White;
				return;
			}

			if (tempNum.StartsWith("+"))
			{
				tempNum = tempNum.Substring(1);
				txtBxTitrantMaxVolume.Text = tempNum;
			}

			// remove leading 0s, assumes single digit higher than 0 follows 
			// this character is from the keypress event which restricts input
			// this code is here for the case this entry was a paste event
			while (tempNum.StartsWith("00"))
			{
				tempNum = tempNum.Substring(1);
				txtBxTitrantMaxVolume.Text = tempNum;
			}

			if (tempNum.StartsWith("0") && tempNum.Length > 1)
			{
				if (tempNum.Substring(1, 1) != "," || tempNum.Substring(1, 1) != ".")
				{
					tempNum = tempNum.Substring(1);
					txtBxTitrantMaxVolume.Text = tempNum;
				}
			}

			if (tempNum.StartsWith(",") || tempNum.StartsWith("."))
			{
				tempNum = "0" + tempNum;
				txtBxTitrantMaxVolume.Text = tempNum;
			}

			try
			{
				if (Program.decimalSeparationStr == "," && tempNum.Contains("."))
				{
					tempNum = tempNum.Replace(".", ",");
					txtBxTitrantMaxVolume.Text = tempNum;

					MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
						"Use commas [ , ] instead of periods [ . ] for decimal notations.",
						"Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else if (Program.decimalSeparationStr == "." && tempNum.Contains(","))
				{
					tempNum = tempNum.Replace(",", ".");
					txtBxTitrantMaxVolume.Text = tempNum;

					MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
						"Use periods [ . ] instead of commas [ , ] for decimal notations.",
						"Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				
				prior = Convert.ToDouble(tempNum);
				if (prior <= 0)
					invalidInput = true;				
			}
			catch
			{
				invalidInput = true;
			}

			if (invalidInput)
			{
				MessageBox.Show("Ignoring volume value entered. \r\n\r\nThe value [ " +
					tempNum + " ] is not a valid positive, non-zero number.\r\n" +
					"Previous value [ " + strValueOld + " ] reentered.",
					"Volume value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);

				txtBxTitrantMaxVolume.Text = strValueOld;
				txtBxTitrantMaxVolume.Focus();
				return;
			}

			// In fixed-volume mode the titrant cannot exceed the initial volume: with an initial
			// volume of 50, a maximum of 60 is refused and the old value returned.
			if (rdBtnTitrationVolumeFixed.Checked && prior > initial)
			{
				MessageBox.Show("Ignoring volume value entered. \r\n\r\nThe value [ " +
					tempNum + " ] is larger than the initial volume value. This violates the " +
					"fixed total volume condition selected.\r\n" +
					"Previous value [ " + strValueOld + " ] reentered.",
					"Fixed volume value violation", MessageBoxButtons.OK, MessageBoxIcon.Error);

				txtBxTitrantMaxVolume.Text = strValueOld;
				txtBxTitrantMaxVolume.Focus();
				return;
			}

			txtBxTitrantMaxVolume.BackColor = Color.White;
			(titrantInfo[0] as List<string>)[4] = tempNum;

			// Only a note, since the value is already stored: with an initial volume of 25, any
			// maximum of 250 or more triggers it.
			if (prior >= 10 * initial)
			{
				MessageBox.Show("Note:\r\nLarge volumes of titrant will not significantly improve " +
					"the pH range of the titration.\r\n\r\n" +
					"Consider using stronger concentrations instead if you seek a wider range of pH values " +
					"in your titration simulation.", "Large volume caution.", 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// The maximum-volume unit label follows the initial-volume unit. The unit is saved in slot
		/// 2 of the shared record only once titrantInfo has entries.
		/// </summary>
		private void CmbBxContainerInitialVolume_SelectedIndexChanged(object sender, EventArgs e)
		{
			string unit = cmbBxContainerInitialVolume.Text.Trim();
			lblTitrantMaxVolumeUnit.Text = unit;

			if (titrantInfo.Count > 0)
				(titrantInfo[0] as List<string>)[2] = unit;
		}

		/// <summary>
		/// Runs on both checking and unchecking. When fixed mode turns on with a maximum above the
		/// initial volume, the maximum is clamped to it, e.g. 60 becomes 50.
		/// </summary>
		private void RdBtnTitrationVolumeFixed_CheckedChanged(object sender, EventArgs e)
		{	
			string initialStr = txtBxContainerInitialVolume.Text.Trim();
			double max = Convert.ToDouble(txtBxTitrantMaxVolume.Text);
			double initial = Convert.ToDouble(initialStr);

			if (rdBtnTitrationVolumeFixed.Checked && max > initial)
			{
				MessageBox.Show("Maximum titrant volume value is too large. \r\n\r\n" +
					"When the total volume does not change (such as in batch acid/base titration assays), " +
					"the maximum amount of titrant cannot be greater than the initial volume [ " +
					initialStr + " ].\r\n\r\n" +
					"(initial volume) = constant value =\r\n" +
					"(tirand vol.) + (electrolytes,H2O vol.) + (titrant vol.)",
					"Fixed volume value violation", MessageBoxButtons.OK, MessageBoxIcon.Error);

				txtBxTitrantMaxVolume.Text = initialStr;
				(titrantInfo[0] as List<string>)[4] = initialStr;
				txtBxTitrantMaxVolume.Focus();
			}

			// Stored as the strings "True" and "False", the same form Convert.ToString gives the
			// equal-concentration flag.
			if (rdBtnTitrationVolumeFixed.Checked)
				(titrantInfo[0] as List<string>)[3] = "True";
			else
				(titrantInfo[0] as List<string>)[3] = "False";
		}

		/// <summary>
		/// Removes the selected component from the current titrant's pair list and drops its "(in
		/// use)" tag from the combo item.
		/// </summary>
		private void LkLblComponentRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			lkLblComponentAdd.Show();
			lkLblComponentRemove.Hide();

			string component = cmbBxTitrantComponents.SelectedItem.ToString();
			// Items are tagged with two spaces before "(in use)". IndexOf finds the second space
			// and Trim removes the first, so "Cl(-)  (in use)" gives "Cl(-)".
			component = component.Substring(0, component.IndexOf(" (in use)")).Trim();

			int ind = 1;
			
			if (rdBtnBase.Checked)
				ind = 2;

			// Names sit at odd indexes from 7, each followed by its stoichiometry, so k stays 0
			// only when no name matches.
			int k = 0;			

			for (int i = 7; i < (titrantInfo[ind] as List<string>).Count - 1; i = i + 2)
			{
				string component_test = (titrantInfo[ind] as List<string>)[i];
				if (component == component_test)
				{
					k = i;
					break;
				}
			}

			// Removing at k twice deletes the name and then the stoichiometry that shifted into
			// its place.
			if (k > 0)
			{
				(titrantInfo[ind] as List<string>).RemoveAt(k);
				(titrantInfo[ind] as List<string>).RemoveAt(k);

				BuildTitrantFormula();
				cmbBxTitrantComponents.Items[cmbBxTitrantComponents.SelectedIndex] = component;
			}
		}

		/// <summary>
		/// Appends the selected component and the stoichiometry box's text as a new pair on the
		/// current titrant's record, then tags the item "  (in use)".
		/// </summary>
		private void LkLblComponentAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			lkLblComponentAdd.Hide();
			lkLblComponentRemove.Show();

			string component = cmbBxTitrantComponents.SelectedItem.ToString().Trim();
			string stoichiometry = txtBxTitrantComponentStoichiometry.Text.Trim();

			int ind = 1;
			
			if (rdBtnBase.Checked)
				ind = 2;

			(titrantInfo[ind] as List<string>).Add(component);			
			(titrantInfo[ind] as List<string>).Add(stoichiometry);

			BuildTitrantFormula();

			component += "  (in use)";
			cmbBxTitrantComponents.Items[cmbBxTitrantComponents.SelectedIndex] = component;
		}

		/// <summary>
		/// Builds the formula from the current record's pairs. For example, "Na(+)" with 2 and
		/// "SO4(2-)" with 1 give "Na2SO4" when no other species in the data set shares those bare
		/// formulas. The result is stored in slot 2 of the record and shown in the label.
		/// </summary>
		private void BuildTitrantFormula()
		{
			string formula = "";
			int ind = 1;
			
			if (rdBtnBase.Checked)
				ind = 2;

			// The loop stops one short of the end so every name has its stoichiometry at i + 1.
			for (int i = 7; i < (titrantInfo[ind] as List<string>).Count - 1; i = i + 2)
			{
				string part = (titrantInfo[ind] as List<string>)[i];
				string stoic = (titrantInfo[ind] as List<string>)[i + 1];

				// to prevent, for instance, H3O from being displayed but H{3}O
				if (stoic == "1")
					stoic = "";

				// lets see if the formula with single counter ion, e.g. Cl gas as HCl gas
				bool found = false;
				// Text before the last "(" is the bare formula, e.g. "Cl(-)" gives "Cl". Each name
				// here and in the data set needs a "(" or Substring throws.
				string part2 = part.Substring(0, part.LastIndexOf("("));
				// The suffix is kept in two cases: another species in the current data set has the
				// same bare formula, or this exact species has "gas" in slot 2 of its data.
				for (int j = 0; j < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; j++)
				{
					string pname = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[0];
					string pname2 = pname.Substring(0, pname.LastIndexOf("("));

					if (part2 == pname2 && part != pname)
					{
						found = true;
						break;
					}

					pname2 = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[2];
					if (part == pname && pname2.Contains("gas"))
					{
						found = true;
						break;
					}
				}

				if (!found)
					part = part2;

				// A part needs brackets before a count when it is longer than two characters or
				// its second character is a capital or a digit. "OH" with 2 gives "(OH)2", "Na"
				// with 2 gives "Na2", and a count of 1 adds nothing.
				bool groupFormula = false;
				if (part.Length > 2)
					groupFormula = true;
				
				else if (part.Length == 2)
				{
					if (char.IsUpper(part, 1) || char.IsDigit(part, 1))
						groupFormula = true;
				}

				// add parenthesis if more than one element group or element
				if (groupFormula && stoic.Length > 0)
					part = "(" + part + ")";

				formula += part + stoic;
			}

			(titrantInfo[ind] as List<string>)[2] = formula;
			
			// The formula is stored before the placeholder text is added, so an empty pair list
			// saves an empty formula.
			if (formula.Length == 0)
				formula += "no components entered yet";
            
			lblFormulaOfTitrant.Text = "Formula of Titrant:   " + formula;
		}

		/// <summary>
		/// Shows the remove link for items tagged "(in use)", neither link for items tagged "n/a",
		/// and the add link for all others.
		/// </summary>
		private void CmbBxTitrantComponents_SelectedIndexChanged(object sender, EventArgs e)
		{
			string component = cmbBxTitrantComponents.SelectedItem.ToString();

			if (component.Contains(" (in use)"))
			{
				lkLblComponentAdd.Hide();
				lkLblComponentRemove.Show();
			}

			else if (component.Contains(" n/a"))
			{
				lkLblComponentAdd.Hide();
				lkLblComponentRemove.Hide();
			}

			else
			{
				lkLblComponentAdd.Show();
				lkLblComponentRemove.Hide();
			}
		}

		/// <summary>
		/// Runs whenever the acid button's state changes, so the selected record is read from
		/// rdBtnBase. It retags every item for that record, rebuilds the formula, and loads the
		/// record's name and concentration into the shared text boxes.
		/// </summary>
		private void RdBtnAcid_CheckedChanged(object sender, EventArgs e)
		{
			int ind = 1;

			if (rdBtnBase.Checked)
				ind = 2;

			// fix the combo box items	
			for (int i = 0; i < cmbBxTitrantComponents.Items.Count; i++)
			{
				// Old tags are stripped first so each item is retagged only from the newly
				// selected record.
				string component = cmbBxTitrantComponents.Items[i].ToString().Trim();

				if (component.Contains(" (in use)"))
					component = component.Substring(0, component.IndexOf(" (in use)")).Trim();

				if (component.Contains(" n/a"))
					component = component.Substring(0, component.IndexOf(" n/a")).Trim();

				bool inuse = false;

				for (int k = 7; k < (titrantInfo[ind] as List<string>).Count - 1; k = k + 2)
				{
					string component_inl = (titrantInfo[ind] as List<string>)[k];

					if (component == component_inl)
					{
						inuse = true;
						break;
					}
				}

				if (inuse)
					component += "  (in use)";

				else if (component == "OH(-)" && ind == 1 || component == "H(+)" && ind == 2)
					component += "  n/a";

				// Because && binds tighter than ||, "OH(-)" is marked n/a only for the acid and
				// "H(+)" only for the base; an in-use tag takes precedence over both.
				cmbBxTitrantComponents.Items[i] = component;
			}

			// build the formula
			BuildTitrantFormula();

			// determine which titrant type is new and then
			// recall info for that type
			if (ind == 1)
			{
				lblNameOfAcidBaseAdded.Text = "Name of Acid Added:";
				// An empty stored name falls back to slot 0 of the record.
				if ((titrantInfo[1] as List<string>)[1].Length > 0)
					txtBxNameOfAcidBaseAdded.Text = (titrantInfo[1] as List<string>)[1];
				else
				    txtBxNameOfAcidBaseAdded.Text = (titrantInfo[1] as List<string>)[0];

				// Text is set directly, so none of the Leave checks run on these loaded values.
				txtBxTitrantConcentration.Text = (titrantInfo[1] as List<string>)[3];
			}
			else
			{
				lblNameOfAcidBaseAdded.Text = "Name of Base Added:";
				if ((titrantInfo[2] as List<string>)[1].Length > 0)
					txtBxNameOfAcidBaseAdded.Text = (titrantInfo[2] as List<string>)[1];
				else
				    txtBxNameOfAcidBaseAdded.Text = (titrantInfo[2] as List<string>)[0];

				txtBxTitrantConcentration.Text = (titrantInfo[2] as List<string>)[3];
			}
		}

		/// <summary>
		/// Standard Windows Forms disposal: releases the components container when disposing, then
		/// lets the base Form clean up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
