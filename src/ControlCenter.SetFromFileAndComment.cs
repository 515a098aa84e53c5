/*
 * Handles the set-related controls of the ControlCenter form. Adding a set from a file runs a
 * modal file picker, reads the chosen file, and then refreshes the labels, defaults, master data
 * and charge balance, in that order. Renumbering is done by
 * ShiftpKandGammaMaxCrossLinkedParameters, which rewrites the set numbers inside the cross-linked
 * pK and Gmax entry strings. The description box saves into infoForSet for the current set when it
 * loses focus. Several steps end with CompareSavedFileWithCurrentFile so the saved-file comparison
 * sees each change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    public partial class ControlCenter : Form
    {
        private void LinkLabelAddSetFromFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Raise this flag before the dialog opens so SelectFile can tell the import adds sets
            // rather than replacing the session.
            Welcome.newImportedFileForAddedSets = true;
            // ShowDialog blocks until the picker closes, so imported_fileName is set by the time
            // it is checked below.
            new SelectFile().ShowDialog();

            // With an empty file name there is nothing to read, so nothing is changed. The flag
            // raised above is cleared, or SelectFile would open in its "Add" mode from then on.
            if (imported_fileName == "") { Welcome.newImportedFileForAddedSets = false; return; };

            // Runs only after a file name was chosen; the label updates below use the
            // currentSetNumber and totalNumberOfSets it leaves behind.
            ReadSavedFile();

            // currentSetNumber counts from zero, so the label adds one: index 2 shows as "Set #3".
            this.lblShortCommentOnSet.Text = "Description of Set #" + (currentSetNumber + 1).ToString() + ":";
            this.labelTotalNumberOfSets.Text = "Total number of sets = " + totalNumberOfSets.ToString();

            // Files flagged as an older version carry no stored description, so the file name
            // becomes both the stored and the shown text for the set.
            if (imported_readFileIsOlderVersion)
            {
                infoForSet[currentSetNumber] = imported_fileName;
                txtbxBriefCommentOnSet.Text = imported_fileName;
            }
            else { txtbxBriefCommentOnSet.Text = infoForSet[currentSetNumber]; };

            // Sorting is skipped for lists of zero or one entry, where order cannot change.
            if (currentsettings_crosslinkpK.Count > 1) { currentsettings_crosslinkpK.Sort(); };
            if (currentsettings_crosslinkGmax.Count > 1) { currentsettings_crosslinkGmax.Sort(); };

            // These three recalculations follow the read and the sort, so they work on the newly
            // imported values.
            CalculateKHbetaDefaultValues();
            UpdateMasterdb();
            this.CalculateInitialInputChargeBalance();

            this.numericSetUpDown.Show();
            this.labelSet.Text = "Set:";
            // Maximum is raised before Value is increased, so the new top set number is already
            // allowed.
            this.numericSetUpDown.Maximum = totalNumberOfSets;
            // Stepping the spinner by one moves the display to the next set number.
            this.numericSetUpDown.Value = this.numericSetUpDown.Value + 1;

            linkLabelRemoveSet.Show();
            // The flag is cleared once the import is complete, so later SelectFile dialogs do not
            // open in add mode.
            Welcome.newImportedFileForAddedSets = false;
            CompareSavedFileWithCurrentFile();
        }
        /// <summary>
        /// Each list entry is a chain of groups joined by "=", each written as a set number, a dot
        /// and a rest, such as "2.x = 3.x". Action "a" shifts numbers above setint+1, "c" shifts
        /// numbers from setint+1 up, and "r" shifts numbers above setint, drops those equal to it
        /// and keeps lower ones. For example, "r" with setint 2 and shiftamount -1 turns "1.x = 2.x
        /// = 3.x" into "1.x = 2.x".
        /// </summary>
        private void ShiftpKandGammaMaxCrossLinkedParameters(int setint, int shiftamount, string action)
        {
            String suffix, chemgroup;
            int setlabel;
            string setlabelstr;
            string newpKformat;
            try
            {
                // Entries can be removed inside this loop, so Count is read again on each pass.
                for (int i= 0;  i < currentsettings_crosslinkpK.Count; i++)
                {
                    suffix = currentsettings_crosslinkpK[i];
                    newpKformat= ""; int valuesize = 0;
                    // Each pass handles the group before the next "=", and the group after the
                    // last "=" is handled after the loop.
                    while (suffix.Contains("="))
                    {
                        // The length excludes the character just before "=", which drops the space
                        // in " = ": "2.x = 3.x" gives "2.x".
                        chemgroup = suffix.Substring(0, suffix.IndexOf("=") - 1);
                        setlabelstr = chemgroup.Substring(0, chemgroup.IndexOf("."));
                        setlabel = Convert.ToInt16(setlabelstr);
                        // From the first dot onward the group is kept unchanged, so only the
                        // leading number is renumbered.
                        setlabelstr = chemgroup.Substring(chemgroup.IndexOf("."));
                        // For "a" a group equal to setint+1 keeps its number, and for "c" it is
                        // shifted; under both, every group is kept and counted.
                        if (action == "a")
                        { 
                            if (setlabel > setint + 1)
                            {
                                newpKformat = newpKformat + Convert.ToString(setlabel + shiftamount) + setlabelstr + " = ";
                            }
                            else { newpKformat = newpKformat + Convert.ToString(setlabel) + setlabelstr + " = "; };
                            valuesize = valuesize + 1;
                        }
                        if (action == "c")
                        {
                            if (setlabel >= setint + 1)
                            {
                                newpKformat = newpKformat + Convert.ToString(setlabel + shiftamount) + setlabelstr + " = ";
                            }
                            else { newpKformat = newpKformat + Convert.ToString(setlabel) + setlabelstr + " = "; };
                            valuesize = valuesize + 1;
                        }
                        // Under "r" a group numbered exactly setint is added to neither the text
                        // nor the count, so it leaves the entry.
                        if (action == "r")
                        { 
                            if (setlabel > setint)
                            {
                                newpKformat = newpKformat + Convert.ToString(setlabel + shiftamount) + setlabelstr + " = ";
                                valuesize = valuesize + 1;
                            }
                            else if (setlabel < setint) { newpKformat = newpKformat + Convert.ToString(setlabel) + setlabelstr + " = "; valuesize = valuesize + 1; };
                        }
                        // The rest starts with a space, as in " 3.x"; Convert.ToInt16 accepts the
                        // leading space when it parses the next number.
                        suffix = suffix.Substring(suffix.IndexOf("=") + 1);
                    }
                    // Final group: same rules as above, but no separator is appended after it.
                    setlabel = Convert.ToInt16(suffix.Substring(0, suffix.IndexOf(".")));
                    setlabelstr = suffix.Substring(suffix.IndexOf("."));
                    if (action == "a")
                    {
                        if (setlabel > setint + 1)
                        {
                            newpKformat = newpKformat + Convert.ToString(setlabel + shiftamount) + setlabelstr;
                        }
                        else { newpKformat = newpKformat + Convert.ToString(setlabel) + setlabelstr; };
                        valuesize = valuesize + 1;
                    }
                    if (action == "c") 
                    {
                        if (setlabel >= setint + 1)
                        {
                            newpKformat = newpKformat + Convert.ToString(setlabel + shiftamount) + setlabelstr;
                        }
                        else { newpKformat = newpKformat + Convert.ToString(setlabel) + setlabelstr; };
                        valuesize = valuesize + 1;
                    }
                    if (action == "r") 
                    {
                        if (setlabel > setint)
                        {
                            newpKformat = newpKformat + Convert.ToString(setlabel + shiftamount) + setlabelstr;
                            valuesize = valuesize + 1;
                        }
                        else if (setlabel < setint) { newpKformat = newpKformat + Convert.ToString(setlabel) + setlabelstr; valuesize = valuesize + 1; };
                    }
                    // A link needs at least two groups; when fewer remain the entry is removed and
                    // i steps back so the entry that moves into slot i is not skipped.
                    if (valuesize > 1) 
                    {
                        currentsettings_crosslinkpK[i] = newpKformat;
                    }
                    else { currentsettings_crosslinkpK.RemoveAt(i); i--; };
                }
            }
            catch { };
            // The Gmax list gets the same rewrite, in its own try block, so a parse failure in the
            // pK pass does not stop this one. In either pass an exception ends that pass: entries
            // done so far stay rewritten and later ones stay as they were.
            try
            {
                for (int i = 0; i < currentsettings_crosslinkGmax.Count; i++)
                {
                    suffix = currentsettings_crosslinkGmax[i];
                    newpKformat = ""; int valuesize = 0;
                    while (suffix.Contains("="))
                    {
                        chemgroup = suffix.Substring(0, suffix.IndexOf("=") - 1);
                        setlabelstr = chemgroup.Substring(0, chemgroup.IndexOf("."));
                        setlabel = Convert.ToInt16(setlabelstr);
                        setlabelstr = chemgroup.Substring(chemgroup.IndexOf("."));
                        if (action == "a") 
                        {
                            if (setlabel > setint + 1)
                            {
                                newpKformat = newpKformat + Convert.ToString(setlabel + shiftamount) + setlabelstr + " = ";
                            }
                            else { newpKformat = newpKformat + Convert.ToString(setlabel) + setlabelstr + " = "; };
                            valuesize = valuesize + 1;
                        }
                        if (action == "c")
                        {
                            if (setlabel >= setint + 1)
                            {
                                newpKformat = newpKformat + Convert.ToString(setlabel + shiftamount) + setlabelstr + " = ";
                            }
                            else { newpKformat = newpKformat + Convert.ToString(setlabel) + setlabelstr + " = "; };
                            valuesize = valuesize + 1;
                        }
                        if (action == "r") 
                        { 
                            if (setlabel > setint)
                            {
                                newpKformat = newpKformat + Convert.ToString(setlabel + shiftamount) + setlabelstr + " = ";
                                valuesize = valuesize + 1;
                            }
                            else if(setlabel < setint) { newpKformat = newpKformat + Convert.ToString(setlabel) + setlabelstr + " = "; valuesize = valuesize + 1; };
                        }
                        suffix = suffix.Substring(suffix.IndexOf("=") + 1);
                    }
                    setlabel = Convert.ToInt16(suffix.Substring(0, suffix.IndexOf(".")));
                    setlabelstr = suffix.Substring(suffix.IndexOf("."));
                    if (action == "a")
                    {
                        if (setlabel > setint + 1)
                        {
                            newpKformat = newpKformat + Convert.ToString(setlabel + shiftamount) + setlabelstr;
                        }
                        else { newpKformat = newpKformat + Convert.ToString(setlabel) + setlabelstr; };
                        valuesize = valuesize + 1;
                    }
                    if (action == "c")
                    {
                        if (setlabel >= setint + 1)
                        {
                            newpKformat = newpKformat + Convert.ToString(setlabel + shiftamount) + setlabelstr;
                        }
                        else { newpKformat = newpKformat + Convert.ToString(setlabel) + setlabelstr; };
                        valuesize = valuesize + 1;
                    }
                    if (action == "r")
                    {
                        if (setlabel > setint)
                        {
                            newpKformat = newpKformat + Convert.ToString(setlabel + shiftamount) + setlabelstr;
                            valuesize = valuesize + 1;
                        }
                        else if (setlabel < setint) { newpKformat = newpKformat + Convert.ToString(setlabel) + setlabelstr; valuesize = valuesize + 1; };
                    }
                    if (valuesize > 1)
                    {
                        currentsettings_crosslinkGmax[i] = newpKformat;
                    }
                    else { currentsettings_crosslinkGmax.RemoveAt(i); i--; };
                }
            }
            catch { };
        }
        /// <summary>
        /// Light blue marks the description box while it has focus; Leave restores white.
        /// </summary>
        private void TxtbxBriefCommentOnSet_Enter(object sender, EventArgs e)
        {
            this.txtbxBriefCommentOnSet.BackColor = System.Drawing.Color.LightBlue;
        }
        private void TxtbxBriefCommentOnSet_Leave(object sender, EventArgs e)
        {
            // Surrounding spaces are trimmed, and a blank result is stored as a single space
            // instead of an empty string.
            string temp = txtbxBriefCommentOnSet.Text.Trim();
            if (temp == "") { temp = " "; }
            infoForSet[currentSetNumber]=temp;
            this.txtbxBriefCommentOnSet.BackColor = System.Drawing.Color.White;
            // Runs after the text is stored, so the comparison sees the edited description.
            CompareSavedFileWithCurrentFile();
        }
        /// <summary>
        /// Disposes the form's designer component container when called from Dispose(), and always
        /// lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
