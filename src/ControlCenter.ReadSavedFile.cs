/*
 * Loads a saved settings file, or imports one as extra data sets, into the form's per-set
 * collections. A first pass over the lines reads the version value and the set count. Files below
 * 3.3 then have their lowercase true/false fields rewritten, and on import the cross-link
 * parameters are shifted before anything else is parsed. The main pass dispatches each line on its
 * "key:=" prefix, filling the current settings and, when saveFirstRead is true, the matching
 * savedsettings copies. Several keys consume the lines that follow them, and currentSetNumber
 * advances as new sets appear, so the order of lines in the file matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using ZedGraph;
using System.Security.Cryptography;
using System.Media;
using System.Runtime.InteropServices;
using System.Linq;
using System.Resources;

namespace SyroZo
{
    public partial class ControlCenter : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing; all input and output go through form fields.
        /// saveFirstRead selects the mode: true loads a saved file and mirrors every value into the
        /// savedsettings collections, false imports into the current settings only. Blocks wrapped
        /// in their own try skip a malformed line and carry on. Any other exception reaches the
        /// outer catch, which ends the read silently and keeps whatever was already stored.
        /// </summary>
        private void ReadSavedFile()
        {
            // Set by the "Number of model parameter sets" line and reused later by the "Model
            // parameters(key)" block, so that line must come first; otherwise the later block
            // reads zero lines.
            int numParameterSets = 0;
            // Routing flags for species-keyed lines. The first field of each line sets them, and
            // while one is true the remaining fields overwrite the reserved row 0 (H(+)) or row 1
            // (OH(-)) in place instead of filling a newly appended row.
            bool isHplus = false, isOHminus = false;
            // Remembers the flag from the "Cross-link reaction parameters" line. The pK and Gamma
            // max cross-link lines are parsed only while it is true, so those lines must come
            // after the flag line. It starts false, so a file without the flag line skips them.
            bool careAboutChanges = false;
            // Index of the most recently appended row in the species-keyed blocks. Each block
            // resets it to 1 and adds 1 per new row. The first new row is therefore index 2, right
            // after the two reserved rows, which holds only when the set's list held exactly those
            // two rows beforehand.
            int counter = 0;

            // Set from "Number of species present"; it fixes how many following lines the species,
            // adsorption data and symbol blocks consume. It stays 0, and those blocks read
            // nothing, until that line has been seen.
            int speciesTotal = 0;
            // Set from "Number of other species present"; it is the count of "Other description"
            // lines consumed after their key line.
            int othersTotal = 0;

            // True when the file's decimal-separator flag disagrees with the running program's,
            // for the file actually being read. When it is true, numeric fields are passed through
            // EditDecimalStringFromRegionalToPC before they are stored.
            bool decimalSeparatorsDiffer = false;
            // && binds tighter than ||, so this reads as (saved read and its flag differs) or
            // (import and the imported flag differs). Only the flag that belongs to the current
            // mode is ever compared.
            if (saveFirstRead && SelectFile.dataFileUsesPeriodsForDecimals != Program.usingPeriod_DecimalSeparation
                || !saveFirstRead && imported_dataFileUsesPeriodsForDecimals != Program.usingPeriod_DecimalSeparation)
            {
                decimalSeparatorsDiffer = true;
            }

            // Everything below runs inside one try. A throw from an unguarded branch (bad number,
            // missing separator, reading past the array) stops processing of all remaining lines,
            // with no message shown.
            try
            {
                String filename;
                // A saved read uses the path chosen through SelectFile; an import uses
                // imported_fileFullAddressName.
                if (saveFirstRead) filename = SelectFile.fileFullAddressName;
                else filename = imported_fileFullAddressName;
                string WithSemicolonBreak;
                string showwarning;
                // Defaults to 1 when no "Total number of sets" line is found before the pre-scan
                // stops. It is only passed on to the cross-link shift on import.
                int totalSetsToRead = 1;
                // Applies when no version line exists, so a file without a version header is
                // treated as new-format: no true/false rewrite and no reaction-arrow substitution.
                double currentSyroZoVersion = 3.4;

                // The whole file is loaded into an array because several branches step forward
                // through it by index and the old-format rewrite edits entries in place.
                string[] all_filelines = System.IO.File.ReadAllLines(filename);

                // Pre-scan, separate from the main pass. It stops at the first "Total number of
                // sets" line, or right after a version line below 3.3, so values beyond that point
                // are not seen here.
                foreach (string filelineChangeColors in all_filelines)
                {
                    WithSemicolonBreak = filelineChangeColors;
                    if (WithSemicolonBreak.StartsWith("using SyroZo version:="))
                    {
                        // The value starts two characters after ":=". For "using SyroZo version:=
                        // 3.4" this yields " 3.4", which is trimmed to "3.4".
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        // Invariant culture makes "3.3" parse as three point three even when the
                        // machine uses a comma separator. A value that does not parse throws to
                        // the outer catch, and then nothing at all is loaded.
                        currentSyroZoVersion = Convert.ToDouble(WithSemicolonBreak, System.Globalization.CultureInfo.InvariantCulture);
                        if (saveFirstRead) savedsettings_fileVersionNumber = currentSyroZoVersion;
                        // For old files the scan ends here, before any set count is read, unless
                        // the count line came earlier; totalSetsToRead then keeps its default of
                        // 1.
                        if (currentSyroZoVersion < 3.3)
                            break;
                    }
                    // The variable was overwritten with the bare value above when the line was a
                    // version line, so the same line cannot also match here. Convert.ToInt16
                    // throws on non-numeric or over-32767 text, which reaches the outer catch.
                    if (WithSemicolonBreak.StartsWith("Total number of sets:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        totalSetsToRead = Convert.ToInt16(WithSemicolonBreak);
                        break;
                    }
                }
                // Old-format files only. Every line is rewritten in the array before the main
                // pass, so all later parsing sees the capitalized spellings.
                if (currentSyroZoVersion < 3.3)
                {
                    bool isChanged;
                    for (int Q = 0; Q < all_filelines.Length; Q++)
                    {
                        WithSemicolonBreak = all_filelines[Q];
                        isChanged = false;
                        // Only fields enclosed by "; " and " ;" are matched. A lowercase value at
                        // the very start or end of a line, or one without the spaces, is left as
                        // it is.
                        if (WithSemicolonBreak.Contains("; true ;"))
                        {
                            WithSemicolonBreak = WithSemicolonBreak.Replace("; true ;", "; True ;");
                            isChanged = true;
                        }
                        if (WithSemicolonBreak.Contains("; false ;"))
                        {
                            WithSemicolonBreak = WithSemicolonBreak.Replace("; false ;", "; False ;");
                            isChanged = true;
                        }

                        // The array entry is written back only when a replacement happened;
                        // otherwise the line is left untouched.
                        if (isChanged)
                            all_filelines[Q] = WithSemicolonBreak;
                    }
                }

                // On an import with cross-linking already on, this call runs once before any line
                // is parsed. It receives currentSetNumber as it was before this import advanced
                // it, and the set count from the pre-scan.
                if (!saveFirstRead && currentsettings_crosslinkUse)
                {
                    ShiftpKandGammaMaxCrossLinkedParameters(
                        currentSetNumber, // where
                        totalSetsToRead,  // how many
                        "a"               // before the imported sets
                    );
                }

                // Uses an explicit index rather than foreach because several branches advance QR
                // to consume the lines that follow a key line. After such a branch, the loop's own
                // increment moves to the first line not yet consumed.
                for (int QR = 0; QR < all_filelines.Length; QR++)
                {
                    WithSemicolonBreak = all_filelines[QR];
                    // A version line appears again in the main pass and is treated as the start of
                    // a new set in the file. The version is re-read here so that later old-format
                    // checks, such as the reaction arrow substitution, use the current file's
                    // value.
                    if (WithSemicolonBreak.StartsWith("using SyroZo version:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        currentSyroZoVersion = Convert.ToDouble(WithSemicolonBreak, System.Globalization.CultureInfo.InvariantCulture);

                        // If overwriting, move the starting curr set value up
                        if (Welcome.newImportedFileForAddedSets)
                        {
                            // When adding imported sets, the index moves to the next slot. It
                            // either appends at the end or inserts a blank set in the middle.
                            // Example: 3 sets with current 2 gives current 3, which equals the
                            // count, so a set is appended; with current 0 it gives 1, so a blank
                            // set is inserted at index 1.
                            currentSetNumber++;
                            if (currentSetNumber == totalNumberOfSets)
                                AddArrayListParametersToNewSet();
                            else InsertArrayListParametersForNewBlankSet(currentSetNumber);
                        }

                        // The set count goes up for every version line, whether or not a slot was
                        // created above. This branch has no continue, but the variable now holds
                        // only the version value, so no later prefix test matches it.
                        totalNumberOfSets++;
                    }
                    // Units are a single value for the whole file; they are not stored per set.
                    if (WithSemicolonBreak.StartsWith("Ion concentration units:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        // On import, a mismatch only shows a warning. The current units stay in
                        // force and the imported numbers are stored as written, with no
                        // conversion. Matching units on import need no action.
                        if (!saveFirstRead && WithSemicolonBreak != concDataUnits)
                        {
                            showwarning = "The ion concentration units used in this file do not match the units currently in use.";
                            showwarning += "\r\n\r\n     Units in imported file = " + WithSemicolonBreak;
                            showwarning += "\r\n     Units currently in use = " + concDataUnits;
                            MessageBox.Show(showwarning, "units mismatched", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (saveFirstRead)
                        {
                            // Only a saved read adopts the file's units, into both the live and
                            // the saved field.
                            concDataUnits = WithSemicolonBreak;
                            savedsettings_concDataUnits = WithSemicolonBreak;
                        }
                        continue;
                    }
                    // Read only on a saved read; imports keep the current axis choice. There is no
                    // inner try, so a value that Convert.ToBoolean rejects ends the whole read.
                    if (WithSemicolonBreak.StartsWith("Concentration, pH on x-axis:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        if (saveFirstRead)
                        {
                            concpHonXaxis = Convert.ToBoolean(WithSemicolonBreak);
                            savedsettings_concpHonXaxis = concpHonXaxis;
                        }
                        continue;
                    }
                    // Normalizes old spellings before comparing with the units in use, so that
                    // equivalent labels are not reported as a mismatch.
                    if (WithSemicolonBreak.StartsWith("Adsorption units:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        // "mmol/kg" and "μmol/g" are the same quantity, so the old label is mapped
                        // straight to the newer one.
                        if (WithSemicolonBreak == "mmol/kg") WithSemicolonBreak = "μmol/g";
                        // Every "u" in the string becomes "μ" and every "m2" becomes "m²". For
                        // example "umol/m2" becomes "μmol/m²".
                        if (WithSemicolonBreak.Contains("u")) WithSemicolonBreak = WithSemicolonBreak.Replace("u", "μ");
                        if (WithSemicolonBreak.Contains("m2")) WithSemicolonBreak = WithSemicolonBreak.Replace("m2", "m²");
                        if (!saveFirstRead && WithSemicolonBreak != adsDataUnits)
                        {
                            showwarning = "The adsorption data units used in this file do not match the units currently in use.";
                            showwarning += "\r\n\r\n     Units in imported file = " + WithSemicolonBreak;
                            showwarning += "\r\n     Units currently in use = " + adsDataUnits;
                            MessageBox.Show(showwarning, "units mismatched", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (saveFirstRead)
                        {
                            adsDataUnits = WithSemicolonBreak;
                            savedsettings_adsDataUnits = WithSemicolonBreak;
                        }
                        continue;
                    }
                    // Same pattern as the concentration axis flag: a saved read stores it, an
                    // import ignores it, and a parse error is not caught locally.
                    if (WithSemicolonBreak.StartsWith("Adsorption, pH on x-axis:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        if (saveFirstRead)
                        {
                            adspHonXaxis = Convert.ToBoolean(WithSemicolonBreak);
                            savedsettings_adspHonXaxis = adspHonXaxis;
                        }
                        continue;
                    }
                    // Reads the cross-link on/off flag, which is the first ";"-terminated field.
                    // It also sets careAboutChanges, which decides whether the next two cross-link
                    // lines are parsed.
                    if (WithSemicolonBreak.StartsWith("Cross-link reaction parameters:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        try
                        {
                            // With no ";" in the value, IndexOf returns -1 and Substring throws.
                            // The catch then skips the line and leaves careAboutChanges at its
                            // previous value.
                            showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";"));
                            showwarning = showwarning.Trim();
                            // An empty field counts as off rather than failing in
                            // Convert.ToBoolean.
                            if (showwarning == "") showwarning = "False";
                            careAboutChanges = Convert.ToBoolean(showwarning);
                            // A saved read always takes the file's flag. An import can only switch
                            // cross-linking on, so importing a file with the flag off keeps the
                            // current setting.
                            if (saveFirstRead || careAboutChanges)
                                currentsettings_crosslinkUse = careAboutChanges;

                            if (saveFirstRead)
                                savedsettings_crosslinkUse = careAboutChanges;
                            continue;
                        }
                        catch { continue; }
                    }

                    // Each ";"-terminated group on this line is one cross-link, written as
                    // parameter references joined by "=". Each group is rewritten to absolute set
                    // numbers and appended to the pK cross-link list.
                    if (WithSemicolonBreak.StartsWith("Cross-link pK parameters:="))
                    {
                        // When the flag is false, the branch does nothing and has no continue; the
                        // line falls through the remaining prefix tests, which it cannot match.
                        if (careAboutChanges)
                        {
                            try
                            {
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                WithSemicolonBreak = WithSemicolonBreak.Trim();

                                // Each pass takes one group and then drops it. The loop ends when
                                // no group with both a ";" and an "=" remains, so text after the
                                // last ";" is ignored.
                                while (WithSemicolonBreak.Contains(";") && WithSemicolonBreak.Contains("="))
                                {
                                    string kValuing = "";
                                    string iValuing = " ";
                                    // showwarning holds the current group, for example "1.3 = 2.4"
                                    // or "3 = 5".
                                    showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();

                                    // A group without "." holds bare parameter references. Each
                                    // gets the 1-based number of the current set as a prefix.
                                    // Example: with currentSetNumber 0, "3 = 5" becomes "1.3 =
                                    // 1.5".
                                    if (!showwarning.Contains("."))
                                    {
                                        while (showwarning.Contains("="))
                                        {
                                            iValuing = showwarning.Substring(0, showwarning.IndexOf("=")).Trim();
                                            // Each reference before an "=" is prefixed and
                                            // followed by " = "; the rest of the group after that
                                            // "=" is kept for the next pass.
                                            kValuing += (currentSetNumber + 1).ToString() + "." + iValuing + " = ";
                                            showwarning = showwarning.Substring(showwarning.IndexOf("=") + 1);
                                        }
                                        // The reference after the last "=" is added without a
                                        // trailing separator, which closes the rewritten group.
                                        kValuing += (currentSetNumber + 1).ToString() + "." + showwarning.Trim();
                                    }
                                    else
                                    {
                                        // In a saved file, set-qualified references already point
                                        // at the right sets, so they are kept verbatim.
                                        if (saveFirstRead)
                                        {
                                            kValuing = showwarning;
                                        }
                                        else
                                        {
                                            // On import, each reference's set number is offset by
                                            // currentSetNumber so that the file's set 1 maps to
                                            // the set after the current one. Example: with
                                            // currentSetNumber 2, "1.3 = 2.4" becomes "3.3 = 4.4".
                                            while (showwarning.Contains("="))
                                            {
                                                iValuing = showwarning.Substring(0, showwarning.IndexOf("=")).Trim();
                                                // The set number is the text before the "." of one
                                                // reference; 1 plus 2 gives 3 in the example. A
                                                // non-numeric set number throws, which abandons the
                                                // rest of this line but keeps the groups already
                                                // added.
                                                int shiftForSet = Convert.ToInt16(iValuing.Substring(0, iValuing.IndexOf(".")).Trim()) + currentSetNumber;
                                                iValuing = iValuing.Substring(iValuing.IndexOf(".")).Trim();
                                                kValuing += shiftForSet.ToString() + iValuing + " = ";
                                                showwarning = showwarning.Substring(showwarning.IndexOf("=") + 1);
                                            }
                                            // The final reference is handled outside the loop
                                            // because it has no "=" after it. The text before its
                                            // "." is trimmed before conversion, so a leading space
                                            // is allowed.
                                            int shiftForSet2 = Convert.ToInt16(showwarning.Substring(0, showwarning.IndexOf(".")).Trim()) + currentSetNumber;
                                            iValuing = showwarning.Substring(showwarning.IndexOf(".")).Trim();
                                            kValuing += shiftForSet2.ToString() + iValuing;
                                        }
                                    }
                                    // Entries are appended; existing cross-links are not cleared,
                                    // so an import adds to those already present.
                                    currentsettings_crosslinkpK.Add(kValuing);
                                    if (saveFirstRead)
                                        savedsettings_crosslinkpK.Add(kValuing);
                                    // Removes the processed group and its ";" so that the next
                                    // pass sees the following group.
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                }
                                // After the loop the line is finished, whether or not any groups
                                // were found.
                                continue;
                            }
                            catch { continue; }
                        }
                    }

                    // Same group format and rewriting as the pK cross-link line, appended to the
                    // Gamma max cross-link list. The choice between bare and set-qualified form is
                    // made differently, as described below.
                    if (WithSemicolonBreak.StartsWith("Cross-link Gamma max parameters:="))
                    {
                        if (careAboutChanges)
                        {
                            try
                            {
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                WithSemicolonBreak = WithSemicolonBreak.Trim();

                                while (WithSemicolonBreak.Contains(";") && WithSemicolonBreak.Contains("="))
                                {
                                    string kValuing = "";
                                    string iValuing = " ";
                                    int shiftForSet;
                                    // Starts false; it is set true below when the references are
                                    // to be treated as bare and prefixed with the current set
                                    // number.
                                    bool mussBeAbsolute = false;
                                    showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();

                                    // The test looks at the whole remaining line, not just the
                                    // current group. Bare form is chosen when no "." remains
                                    // anywhere on the line.
                                    if (!WithSemicolonBreak.Contains("."))
                                    {
                                        mussBeAbsolute = true;
                                    }
                                    else
                                    {
                                        // Otherwise, the text before the first "." on the
                                        // remaining line must convert to a 16-bit integer. For "3
                                        // = 5 ; 1.2 = 2.2 ;" that text is "3 = 5 ; 1", which
                                        // fails, so the first group is taken as bare.
                                        iValuing = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf("."));
                                        try { shiftForSet = Convert.ToInt16(iValuing); }
                                        catch
                                        {
                                            mussBeAbsolute = true;
                                        }
                                    }

                                    // Bare form: each reference gets the 1-based current set
                                    // number as a prefix, exactly as in the pK block.
                                    if (mussBeAbsolute)
                                    {
                                        while (showwarning.Contains("="))
                                        {
                                            iValuing = showwarning.Substring(0, showwarning.IndexOf("=")).Trim();
                                            kValuing += (currentSetNumber + 1).ToString() + "." + iValuing + " = ";
                                            showwarning = showwarning.Substring(showwarning.IndexOf("=") + 1);
                                        }
                                        kValuing += (currentSetNumber + 1).ToString() + "." + showwarning.Trim();
                                    }
                                    else
                                    {
                                        // Saved file with set-qualified references: the group is
                                        // kept verbatim.
                                        if (saveFirstRead)
                                        {
                                            kValuing = showwarning;
                                        }
                                        else
                                        {
                                            // Import with set-qualified references: each set
                                            // number is offset by currentSetNumber, as in the pK
                                            // block. For example, with currentSetNumber 1, "1.2 =
                                            // 2.2" becomes "2.2 = 3.2".
                                            while (showwarning.Contains("="))
                                            {
                                                iValuing = showwarning.Substring(0, showwarning.IndexOf("=")).Trim();
                                                shiftForSet = Convert.ToInt16(iValuing.Substring(0, iValuing.IndexOf(".")).Trim()) + currentSetNumber;
                                                iValuing = iValuing.Substring(iValuing.IndexOf(".")).Trim();
                                                kValuing += shiftForSet.ToString() + iValuing + " = ";
                                                showwarning = showwarning.Substring(showwarning.IndexOf("=") + 1);
                                            }
                                            shiftForSet = Convert.ToInt16(showwarning.Substring(0, showwarning.IndexOf(".")).Trim()) + currentSetNumber;
                                            iValuing = showwarning.Substring(showwarning.IndexOf(".")).Trim();
                                            kValuing += shiftForSet.ToString() + iValuing;
                                        }
                                    }
                                    // Appended to the live list, and to the saved list only on a
                                    // saved read; nothing is cleared first.
                                    currentsettings_crosslinkGmax.Add(kValuing);
                                    if (saveFirstRead)
                                        savedsettings_crosslinkGmax.Add(kValuing);
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                }
                                continue;
                            }
                            catch { continue; }
                        }
                    }

                    // Model graph range settings are read only from a saved file; on import every
                    // line in this group is skipped.
                    if (WithSemicolonBreak.StartsWith("Model fit range, start/end pH:="))
                    {
                        if (saveFirstRead)
                        {
                            try
                            {
                                // The value holds two ";"-terminated fields, start and end pH,
                                // which go into slots 0 and 1.
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                WithSemicolonBreak = WithSemicolonBreak.Trim();
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";"));
                                showwarning = showwarning.Trim();
                                // Numeric fields are converted only when the file's separator
                                // differs from the running program's.
                                if (decimalSeparatorsDiffer)
                                    showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                currentsettings_ModelGraphRange[0] = showwarning;
                                savedsettings_ModelGraphRange[0] = showwarning;
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1);
                                WithSemicolonBreak = WithSemicolonBreak.Trim();
                                // The end value also needs a trailing ";". Without it, Substring
                                // throws after slot 0 has already been stored, so slot 1 keeps its
                                // old value.
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";"));
                                showwarning = showwarning.Trim();
                                if (decimalSeparatorsDiffer)
                                    showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                currentsettings_ModelGraphRange[1] = showwarning;
                                savedsettings_ModelGraphRange[1] = showwarning;
                                continue;
                            }
                            catch { continue; }
                        }
                        // An import reaches this continue without reading anything.
                        continue;
                    }
                    // Slot 2 holds the pH increment; its first field is converted like the range
                    // limits.
                    if (WithSemicolonBreak.StartsWith("Model fit range, final pH increment:="))
                    {
                        if (saveFirstRead)
                        {
                            try
                            {
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                WithSemicolonBreak = WithSemicolonBreak.Trim();
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";"));
                                showwarning = showwarning.Trim();
                                if (decimalSeparatorsDiffer)
                                    showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                currentsettings_ModelGraphRange[2] = showwarning;
                                savedsettings_ModelGraphRange[2] = showwarning;
                                continue;
                            }
                            catch { continue; }
                        }
                        continue;
                    }
                    // Slot 3 is stored as written, without decimal conversion.
                    if (WithSemicolonBreak.StartsWith("Model fit range, fast track:="))
                    {
                        if (saveFirstRead)
                        {
                            try
                            {
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                WithSemicolonBreak = WithSemicolonBreak.Trim();
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";"));
                                showwarning = showwarning.Trim();
                                currentsettings_ModelGraphRange[3] = showwarning;
                                savedsettings_ModelGraphRange[3] = showwarning;
                                continue;
                            }
                            catch { continue; }
                        }
                        continue;
                    }
                    // Slot 4 holds the display units for adsorption. It is normalized with the
                    // same label mapping as the "Adsorption units" line, for example "mmol/kg" to
                    // "μmol/g".
                    if (WithSemicolonBreak.StartsWith("Model Display, adsorption units:="))
                    {
                        if (saveFirstRead)
                        {
                            try
                            {
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                WithSemicolonBreak = WithSemicolonBreak.Trim();
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";"));
                                showwarning = showwarning.Trim();
                                if (showwarning == "mmol/kg") showwarning = "μmol/g";
                                if (showwarning.Contains("u")) showwarning = showwarning.Replace("u", "μ");
                                if (showwarning.Contains("m2")) showwarning = showwarning.Replace("m2", "m²");
                                currentsettings_ModelGraphRange[4] = showwarning;
                                savedsettings_ModelGraphRange[4] = showwarning;
                                continue;
                            }
                            catch { continue; }
                        }
                        continue;
                    }
                    // Slot 5 holds the display units for concentration. Only "u" is mapped to "μ"
                    // here; "m2" is not changed.
                    if (WithSemicolonBreak.StartsWith("Model Display, concentration units:="))
                    {
                        if (saveFirstRead)
                        {
                            try
                            {
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                WithSemicolonBreak = WithSemicolonBreak.Trim();
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";"));
                                showwarning = showwarning.Trim();
                                if (showwarning.Contains("u")) showwarning = showwarning.Replace("u", "μ");
                                currentsettings_ModelGraphRange[5] = showwarning;
                                savedsettings_ModelGraphRange[5] = showwarning;
                                continue;
                            }
                            catch { continue; }
                        }
                        continue;
                    }
                    // Slot 6 is stored as text, not converted to a bool.
                    if (WithSemicolonBreak.StartsWith("Model Display, pH on x-axis:="))
                    {
                        if (saveFirstRead)
                        {
                            try
                            {
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                WithSemicolonBreak = WithSemicolonBreak.Trim();
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";"));
                                showwarning = showwarning.Trim();
                                currentsettings_ModelGraphRange[6] = showwarning;
                                savedsettings_ModelGraphRange[6] = showwarning;
                                continue;
                            }
                            catch { continue; }
                        }
                        continue;
                    }
                    // The parsed bool is assigned to the live field and then to the saved one in a
                    // single statement.
                    if (WithSemicolonBreak.StartsWith("Model Display, show grid:="))
                    {
                        if (saveFirstRead)
                        {
                            try
                            {
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                WithSemicolonBreak = WithSemicolonBreak.Trim();
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";"));
                                showwarning = showwarning.Trim();
                                savedsettings_showGraphGrid = currentsettings_showGraphGrid = Convert.ToBoolean(showwarning);
                                continue;
                            }
                            catch { continue; }
                        }
                        continue;
                    }
                    // Fills the axis min/max slots in file order, one slot per ";"-terminated
                    // field, each converted when separators differ.
                    if (WithSemicolonBreak.StartsWith("Graphs min max:="))
                    {
                        if (saveFirstRead)
                        {
                            try
                            {
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                WithSemicolonBreak = WithSemicolonBreak.Trim();
                                int i1 = 0;
                                // Fields beyond the array length throw. The catch then keeps the
                                // slots already filled. Text after the last ";" is ignored.
                                while (WithSemicolonBreak.Contains(";"))
                                {
                                    showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";"));
                                    showwarning = showwarning.Trim();
                                    if (decimalSeparatorsDiffer)
                                        showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                    currentsettings_AdsGraphMinMax[i1] = showwarning;
                                    savedsettings_AdsGraphMinMax[i1] = showwarning;
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                    i1++;
                                }
                                continue;
                            }
                            catch { continue; }
                        }
                        continue;
                    }
                    // Stop conditions occupy six consecutive lines in a fixed order, and this
                    // branch reads all of them once the first is found.
                    if (WithSemicolonBreak.StartsWith("Stop conditions, pK precision:="))
                    {
                        if (saveFirstRead)
                        {
                            try
                            {
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                WithSemicolonBreak = WithSemicolonBreak.Trim();
                                // This line's whole value is used; it is not split on ";".
                                if (decimalSeparatorsDiffer)
                                    WithSemicolonBreak = EditDecimalStringFromRegionalToPC(WithSemicolonBreak);
                                currentsettings_stopconditions[0] = WithSemicolonBreak;
                                savedsettings_stopconditions[0] = WithSemicolonBreak;
                                // The next five lines are consumed by position whether or not they
                                // carry the expected key. A line with another key in one of these
                                // positions is skipped by the main loop as well.
                                QR++;
                                WithSemicolonBreak = all_filelines[QR];
                                // A matching key fills slot 1; a different key leaves slot 1
                                // unchanged.
                                if (WithSemicolonBreak.StartsWith("Stop conditions, Gmax precision:="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();
                                    if (decimalSeparatorsDiffer)
                                        WithSemicolonBreak = EditDecimalStringFromRegionalToPC(WithSemicolonBreak);
                                    currentsettings_stopconditions[1] = WithSemicolonBreak;
                                    savedsettings_stopconditions[1] = WithSemicolonBreak;
                                }
                                QR++;
                                WithSemicolonBreak = all_filelines[QR];
                                // Slot 2 takes the MB percentage criterion.
                                if (WithSemicolonBreak.StartsWith("Stop conditions, MB % error criteria:="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();
                                    if (decimalSeparatorsDiffer)
                                        WithSemicolonBreak = EditDecimalStringFromRegionalToPC(WithSemicolonBreak);
                                    currentsettings_stopconditions[2] = WithSemicolonBreak;
                                    savedsettings_stopconditions[2] = WithSemicolonBreak;
                                }
                                QR++;
                                WithSemicolonBreak = all_filelines[QR];
                                // Slot 3 takes the SC delta-C criterion.
                                if (WithSemicolonBreak.StartsWith("Stop conditions, SC % delta C criteria:="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();
                                    if (decimalSeparatorsDiffer)
                                        WithSemicolonBreak = EditDecimalStringFromRegionalToPC(WithSemicolonBreak);
                                    currentsettings_stopconditions[3] = WithSemicolonBreak;
                                    savedsettings_stopconditions[3] = WithSemicolonBreak;
                                }
                                QR++;
                                WithSemicolonBreak = all_filelines[QR];
                                // The iteration count is also passed through decimal conversion
                                // when separators differ.
                                if (WithSemicolonBreak.StartsWith("Stop conditions, max. # of iterations:="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();
                                    if (decimalSeparatorsDiffer)
                                        WithSemicolonBreak = EditDecimalStringFromRegionalToPC(WithSemicolonBreak);
                                    currentsettings_stopconditions[4] = WithSemicolonBreak;
                                    savedsettings_stopconditions[4] = WithSemicolonBreak;
                                }
                                QR++;
                                WithSemicolonBreak = all_filelines[QR];
                                // Slot 5 takes the log SI criterion. If the file ends before all
                                // six lines, reading past the array throws, the catch continues,
                                // and the main loop stops because QR is already beyond the end.
                                if (WithSemicolonBreak.StartsWith("Stop conditions, log SI criteria:="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();
                                    if (decimalSeparatorsDiffer)
                                        WithSemicolonBreak = EditDecimalStringFromRegionalToPC(WithSemicolonBreak);
                                    currentsettings_stopconditions[5] = WithSemicolonBreak;
                                    savedsettings_stopconditions[5] = WithSemicolonBreak;
                                }
                                continue;
                            }
                            catch { continue; }
                        }
                        continue;
                    }
                    // Format is "n ; text". The set number n decides whether a new set slot is
                    // opened before the text is stored.
                    if (WithSemicolonBreak.StartsWith("***** Info for Set:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = Convert.ToString(WithSemicolonBreak).Trim();
                        // The set number comes before the first ";". Convert.ToInt16 is not
                        // guarded here, so a non-numeric number ends the whole read.
                        showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                        // if not the 1st set save, then move current set index up
                        if (Convert.ToInt16(showwarning) > 1) // we already added saved/imported set 1 info to the 1st set. Lets not mess that up
                        {
                            // For set 2 onward the index advances, inserting a blank set when
                            // slots remain after it and appending otherwise. Example: with 1 set
                            // and current 0, reading set 2 makes current 1; 1 > 1 is false, so a
                            // set is appended and the count becomes 2.
                            currentSetNumber++;
                            if (totalNumberOfSets > currentSetNumber)
                            {
                                InsertArrayListParametersForNewBlankSet(currentSetNumber);
                            }
                            else
                                AddArrayListParametersToNewSet();
                            totalNumberOfSets++;
                        }
                        // Everything after the first ";" is kept, including any further
                        // semicolons, as this set's info text.
                        infoForSet[currentSetNumber] = WithSemicolonBreak;

                        if (saveFirstRead)
                        {
                            savedsettings_infoForSet[currentSetNumber] = WithSemicolonBreak;
                        }
                        continue;
                    }
                    // Per-set flag for the set selected by the latest set marker. An unparsable
                    // value is not caught locally.
                    if (WithSemicolonBreak.StartsWith("Using H2CO3*:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        displayUsingH2CO3star[currentSetNumber] = Convert.ToBoolean(WithSemicolonBreak);
                        if (saveFirstRead)
                            savedsettings_displayUsingH2CO3star[currentSetNumber] = Convert.ToBoolean(WithSemicolonBreak);
                        continue;
                    }
                    // Per-set flag. As with the H2CO3* flag, a Convert.ToBoolean failure ends the
                    // read.
                    if (WithSemicolonBreak.StartsWith("Ionic strength fixed:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        ionicStrengthFixed[currentSetNumber] = Convert.ToBoolean(WithSemicolonBreak);
                        if (saveFirstRead)
                            savedsettings_ionicStrengthFixed[currentSetNumber] = Convert.ToBoolean(WithSemicolonBreak);
                        continue;
                    }
                    // Fixed ionic strength value for the current set.
                    if (WithSemicolonBreak.StartsWith("Ionic strength fixed value:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = Convert.ToString(WithSemicolonBreak).Trim();
                        // Ionic strength and temperature are always converted, whatever the value
                        // of decimalSeparatorsDiffer.
                        ionicStrengthFixedValue[currentSetNumber] = EditDecimalStringFromRegionalToPC(WithSemicolonBreak);
                        // The saved copy takes the converted value, so both fields hold the same
                        // string.
                        if (saveFirstRead)
                            savedsettings_ionicStrengthFixedValue[currentSetNumber] = ionicStrengthFixedValue[currentSetNumber];
                        continue;
                    }
                    // Temperature for the current set, converted the same way as the ionic
                    // strength value above.
                    if (WithSemicolonBreak.StartsWith("Temperature (celcius):="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = Convert.ToString(WithSemicolonBreak).Trim();
                        temperature[currentSetNumber] = EditDecimalStringFromRegionalToPC(WithSemicolonBreak);
                        if (saveFirstRead)
                            savedsettings_temperature[currentSetNumber] = temperature[currentSetNumber];
                        continue;
                    }
                    // Only a count; it controls how many lines the later species-keyed blocks
                    // consume. A non-integer value ends the read.
                    if (WithSemicolonBreak.StartsWith("Number of species present:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        speciesTotal = Convert.ToInt16(WithSemicolonBreak);
                        continue;
                    }
                    // Count of "Other description" lines that follow the "Other species
                    // description(key)" line.
                    if (WithSemicolonBreak.StartsWith("Number of other species present:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        othersTotal = Convert.ToInt16(WithSemicolonBreak);
                        continue;
                    }
                    // The key line is followed by othersTotal description lines. Each one becomes
                    // a new list of fields in the current set's list of other species.
                    if (WithSemicolonBreak.StartsWith("Other species description(key):="))
                    {
                        // The loop runs exactly othersTotal times, and each pass consumes one
                        // line. A failure on one line is swallowed and the loop moves on to the
                        // next.
                        for (int i = 0; i < othersTotal; i++)
                        {
                            try
                            {
                                // The line is consumed whether or not it matches; a line without
                                // the expected key adds nothing.
                                QR = QR + 1;
                                WithSemicolonBreak = all_filelines[QR];
                                if (WithSemicolonBreak.StartsWith("Other description:="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();

                                    ((ArrayList)listofOthersAddedCC[currentSetNumber]).Add(new List<string>() { });
                                    if (saveFirstRead)
                                        ((ArrayList)savedsettings_listofOthersAddedCC[currentSetNumber]).Add(new List<string>() { });

                                    // Each ";"-terminated field is appended to the list at index
                                    // i. That index is the list just added only when the set's
                                    // list was empty before this block and every earlier line in
                                    // the block matched. Text after the last ";" is dropped.
                                    while (WithSemicolonBreak.Contains(";"))
                                    {
                                        ((List<string>)((ArrayList)listofOthersAddedCC[currentSetNumber])[i]).Add(WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim());
                                        if (saveFirstRead)
                                            ((List<string>)((ArrayList)savedsettings_listofOthersAddedCC[currentSetNumber])[i]).Add(WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim());
                                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                    }
                                    // Only field 4 is converted. A line with fewer than five
                                    // fields throws here, and the row is kept without conversion.
                                    if (decimalSeparatorsDiffer)
                                    {
                                        showwarning = ((List<string>)((ArrayList)listofOthersAddedCC[currentSetNumber])[i])[4];
                                        showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                        ((List<string>)((ArrayList)listofOthersAddedCC[currentSetNumber])[i])[4] = showwarning;
                                        if (saveFirstRead)
                                            ((List<string>)((ArrayList)savedsettings_listofOthersAddedCC[currentSetNumber])[i])[4] = showwarning;
                                    }
                                }
                            }
                            catch { /* do nothing */ }
                        }
                        continue;
                    }
                    // The key line is followed by speciesTotal "Species present" lines, one per
                    // species, filling the set's concentration rows.
                    if (WithSemicolonBreak.StartsWith("Species present(key):="))
                    {
                        // Rows 0 and 1 are assumed to exist already for H(+) and OH(-). Each other
                        // species gets a newly appended row, and counter tracks that row's index.
                        counter = 1;
                        for (int i = 0; i < speciesTotal; i++)
                        {
                            try
                            {
                                QR = QR + 1;
                                WithSemicolonBreak = all_filelines[QR];
                                if (WithSemicolonBreak.StartsWith("Species present:="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();
                                    int counting = 0;
                                    // Splits one species line into fields. counting is the field
                                    // index, which determines both conversion and routing.
                                    while (WithSemicolonBreak.Contains(";"))
                                    {
                                        // Field 7 may contain semicolons; its end is then marked
                                        // by "_end_;_". For "... ; x;y_end_;_ 1,2 ;" field 7
                                        // becomes "x;y" and field 8 becomes "1,2".
                                        if (counting == 7 && WithSemicolonBreak.Contains("_end_;_"))
                                        {
                                            showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf("_end_;_")).Trim();
                                        }
                                        else
                                        {
                                            showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                        }
                                        // Decimal conversion applies to field 4 and to every field
                                        // after 7. Fields 0 to 3 and field 7 are stored as
                                        // written.
                                        if (decimalSeparatorsDiffer && counting == 4)
                                            showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                        if (decimalSeparatorsDiffer && counting > 7)
                                            showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                        // The first field names the species and chooses the target
                                        // row for the rest of the line.
                                        if (counting == 0) // if species
                                        {
                                            if (showwarning == "H(+)")
                                            {
                                                isHplus = true;
                                                isOHminus = false;
                                            }
                                            else if (showwarning == "OH(-)")
                                            {
                                                isHplus = false;
                                                isOHminus = true;
                                            }
                                            else
                                            {
                                                // An ordinary species gets a new empty row, and
                                                // counter moves to it. With exactly two reserved
                                                // rows, the first such species lands in row 2.
                                                isHplus = false;
                                                isOHminus = false;

                                                ((ArrayList)concDataListAll[currentSetNumber]).Add(new List<string>() { });
                                                if (saveFirstRead)
                                                    ((ArrayList)savedsettings_concDataListAll[currentSetNumber]).Add(new List<string>() { });
                                                counter = counter + 1;
                                            }
                                        }
                                        // The reserved rows are overwritten by field index, so
                                        // they must already have at least as many entries as the
                                        // line has fields. Otherwise the throw is caught and the
                                        // rest of that line is lost. Ordinary species rows are
                                        // appended to instead.
                                        if (isHplus)
                                        {
                                            ((List<string>)((ArrayList)concDataListAll[currentSetNumber])[0])[counting] = showwarning;
                                            if (saveFirstRead)
                                                ((List<string>)((ArrayList)savedsettings_concDataListAll[currentSetNumber])[0])[counting] = showwarning;
                                        }
                                        else if (isOHminus)
                                        {
                                            ((List<string>)((ArrayList)concDataListAll[currentSetNumber])[1])[counting] = showwarning;
                                            if (saveFirstRead)
                                                ((List<string>)((ArrayList)savedsettings_concDataListAll[currentSetNumber])[1])[counting] = showwarning;
                                        }
                                        else
                                        {
                                            ((List<string>)((ArrayList)concDataListAll[currentSetNumber])[counter]).Add(showwarning);
                                            if (saveFirstRead)
                                                ((List<string>)((ArrayList)savedsettings_concDataListAll[currentSetNumber])[counter]).Add(showwarning);
                                        }
                                        // After field 7, the text moves past the 7-character
                                        // marker rather than past a single ";".
                                        if (counting == 7 && WithSemicolonBreak.Contains("_end_;_"))
                                            WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf("_end_;_") + 7).Trim();
                                        else
                                            WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                        counting++;
                                    }
                                }
                            }
                            catch { /* do nothing */ }
                        }
                        continue;
                    }
                    // The first value is stored as text in slot 0 of the first titrant list. Up to
                    // three more lines are read only when it is exactly "True".
                    if (WithSemicolonBreak.StartsWith("Auto-titrate:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        ((List<string>)((ArrayList)currentsettings_titrantInfo[currentSetNumber])[0])[0] = WithSemicolonBreak;
                        if (saveFirstRead)
                            ((List<string>)((ArrayList)savedsettings_titrantInfo[currentSetNumber])[0])[0] = WithSemicolonBreak;
                        // The comparison is case-sensitive, so any other spelling, such as "true",
                        // skips the follow-up lines and leaves them for the main loop.
                        if (WithSemicolonBreak == "True")
                        {
                            try
                            {
                                // The three follow-up lines are consumed by position: container,
                                // then two titrant lines.
                                QR = QR + 1;
                                WithSemicolonBreak = all_filelines[QR];
                                if (WithSemicolonBreak.StartsWith("Auto-titrate (container):="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();
                                    // Container fields start at slot 1 because slot 0 holds the
                                    // auto-titrate flag. The list must already have enough slots,
                                    // since they are overwritten by index.
                                    int i = 1;
                                    while (WithSemicolonBreak.Contains(";"))
                                    {
                                        showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                        if (decimalSeparatorsDiffer)
                                        {
                                            // Only container fields 1 and 4 are converted.
                                            if (i == 1 || i == 4)
                                                showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                        }
                                        ((List<string>)((ArrayList)currentsettings_titrantInfo[currentSetNumber])[0])[i] = showwarning;
                                        if (saveFirstRead)
                                            ((List<string>)((ArrayList)savedsettings_titrantInfo[currentSetNumber])[0])[i] = showwarning;
                                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                        i++;
                                    }
                                }
                                // The next line is consumed even when the container line had a
                                // different key.
                                QR = QR + 1;
                                WithSemicolonBreak = all_filelines[QR];
                                if (WithSemicolonBreak.StartsWith("Auto-titrate (titrant):="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();
                                    // The first titrant list is cleared and rebuilt from this
                                    // line, with field 3 converted.
                                    int i = 0;
                                    ((List<string>)((ArrayList)currentsettings_titrantInfo[currentSetNumber])[1]).Clear();
                                    if (saveFirstRead)
                                        ((List<string>)((ArrayList)savedsettings_titrantInfo[currentSetNumber])[1]).Clear();
                                    while (WithSemicolonBreak.Contains(";"))
                                    {
                                        showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                        if (decimalSeparatorsDiffer && i == 3)
                                            showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                        ((List<string>)((ArrayList)currentsettings_titrantInfo[currentSetNumber])[1]).Add(showwarning);
                                        if (saveFirstRead)
                                            ((List<string>)((ArrayList)savedsettings_titrantInfo[currentSetNumber])[1]).Add(showwarning);
                                        i++;
                                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                    }
                                }
                                // The third line is checked against the same titrant key and fills
                                // list 2. Two consecutive titrant lines therefore describe two
                                // separate titrants.
                                QR = QR + 1;
                                WithSemicolonBreak = all_filelines[QR];
                                if (WithSemicolonBreak.StartsWith("Auto-titrate (titrant):="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();
                                    int i = 0;
                                    ((List<string>)((ArrayList)currentsettings_titrantInfo[currentSetNumber])[2]).Clear();
                                    if (saveFirstRead)
                                        ((List<string>)((ArrayList)savedsettings_titrantInfo[currentSetNumber])[2]).Clear();
                                    while (WithSemicolonBreak.Contains(";"))
                                    {
                                        showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                        if (decimalSeparatorsDiffer && i == 3)
                                            showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                        ((List<string>)((ArrayList)currentsettings_titrantInfo[currentSetNumber])[2]).Add(showwarning);
                                        if (saveFirstRead)
                                            ((List<string>)((ArrayList)savedsettings_titrantInfo[currentSetNumber])[2]).Add(showwarning);
                                        i++;
                                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                    }
                                }
                            }
                            catch { /* do nothing */ }
                        }
                        continue;
                    }
                    // One line lists every solid for the current set. Each solid becomes a row of
                    // five strings: name, two converted values, one value stored as written, and
                    // an assignment flag.
                    if (WithSemicolonBreak.StartsWith("Solids present:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2).Trim();
                        counter = 0;
                        try
                        {
                            // The loop needs " ;", a space before a semicolon, somewhere in the
                            // remaining text. Fields written as "a;b;" with no spaces are not
                            // read.
                            while (WithSemicolonBreak.Contains(" ;"))
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                // An empty name field ends the list early.
                                if (showwarning == "")
                                {
                                    break;
                                }
                                ((ArrayList)currentsettings_solidsPresent[currentSetNumber]).Add(new List<string>() { });
                                ((List<string>)((ArrayList)currentsettings_solidsPresent[currentSetNumber])[counter]).Add(showwarning);
                                if (saveFirstRead)
                                {
                                    ((ArrayList)savedsettings_solidsPresent[currentSetNumber]).Add(new List<string>() { });
                                    ((List<string>)((ArrayList)savedsettings_solidsPresent[currentSetNumber])[counter]).Add(showwarning);
                                }
                                // First value after the name, converted when separators differ.
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (decimalSeparatorsDiffer)
                                    showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                ((List<string>)((ArrayList)currentsettings_solidsPresent[currentSetNumber])[counter]).Add(showwarning);
                                if (saveFirstRead)
                                    ((List<string>)((ArrayList)savedsettings_solidsPresent[currentSetNumber])[counter]).Add(showwarning);
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();

                                // Second value, also converted.
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (decimalSeparatorsDiffer)
                                    showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                ((List<string>)((ArrayList)currentsettings_solidsPresent[currentSetNumber])[counter]).Add(showwarning);
                                if (saveFirstRead)
                                    ((List<string>)((ArrayList)savedsettings_solidsPresent[currentSetNumber])[counter]).Add(showwarning);
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();

                                // Third value, stored without conversion.
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                ((List<string>)((ArrayList)currentsettings_solidsPresent[currentSetNumber])[counter]).Add(showwarning);
                                if (saveFirstRead)
                                    ((List<string>)((ArrayList)savedsettings_solidsPresent[currentSetNumber])[counter]).Add(showwarning);
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();

                                // if old file without the solidAssign flag, just add a flag=1
                                if (WithSemicolonBreak.Length == 0)
                                {
                                    ((List<string>)((ArrayList)currentsettings_solidsPresent[currentSetNumber])[counter]).Add("1");
                                    if (saveFirstRead)
                                        ((List<string>)((ArrayList)savedsettings_solidsPresent[currentSetNumber])[counter]).Add("1");
                                }
                                // If new file, determine which solidAssign flag to add
                                else
                                {
                                    // Assignment flag: only "1", "2" or "3" is taken and consumed.
                                    // Any other field is left in place to become the next solid's
                                    // name, and "1" is stored instead. Example: "Calcite ; 0,1 ;
                                    // 0,2 ; x ; Gypsum ; …" gives Calcite the flag "1", and Gypsum
                                    // starts the next row.
                                    showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                    if (showwarning == "1" || showwarning == "2" || showwarning == "3")
                                    {
                                        ((List<string>)((ArrayList)currentsettings_solidsPresent[currentSetNumber])[counter]).Add(showwarning);
                                        if (saveFirstRead)
                                            ((List<string>)((ArrayList)savedsettings_solidsPresent[currentSetNumber])[counter]).Add(showwarning);
                                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                    }
                                    else
                                    {
                                        ((List<string>)((ArrayList)currentsettings_solidsPresent[currentSetNumber])[counter]).Add("1");
                                        if (saveFirstRead)
                                            ((List<string>)((ArrayList)savedsettings_solidsPresent[currentSetNumber])[counter]).Add("1");
                                    }
                                }
                                // Moves to the next row index; this stays in step with the
                                // appended rows only when the set's list started empty.
                                counter++;
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Overwrites the existing bool slots in order. The number of slots, not the
                    // line, decides how many fields are read.
                    if (WithSemicolonBreak.StartsWith("Solids ppt options:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2).Trim();
                        bool showwarning2 = false;
                        try
                        {
                            for (int isi3 = 0; isi3 < ((List<bool>)currentsettings_solidspptoptions[currentSetNumber]).Count; isi3++)
                            {
                                // An empty field counts as false. Fewer fields than slots throws,
                                // and the catch keeps the slots already set.
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (showwarning == "")
                                    showwarning = "False";
                                showwarning2 = Convert.ToBoolean(showwarning);
                                ((List<bool>)currentsettings_solidspptoptions[currentSetNumber])[isi3] = showwarning2;
                                if (saveFirstRead)
                                    ((List<bool>)savedsettings_solidspptoptions[currentSetNumber])[isi3] = showwarning2;
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Each ";"-terminated name is appended to the set's allowed/exempted solids
                    // list; existing names are kept.
                    if (WithSemicolonBreak.StartsWith("Solids allowed/exempted list:="))
                    {
                        try
                        {
                            WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                            WithSemicolonBreak = WithSemicolonBreak.Trim();

                            while (WithSemicolonBreak.Contains(";"))
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                ((List<string>)currentsettings_solidspptlist[currentSetNumber]).Add(showwarning);
                                if (saveFirstRead)
                                    ((List<string>)savedsettings_solidspptlist[currentSetNumber]).Add(showwarning);
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Per-set bool. A parse failure is caught and leaves the earlier value.
                    if (WithSemicolonBreak.StartsWith("Calculate solids ppt after adsorption:="))
                    {
                        try
                        {
                            WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                            WithSemicolonBreak = WithSemicolonBreak.Trim();
                            currentsettings_solidsPptAfterAdsorption[currentSetNumber] = Convert.ToBoolean(WithSemicolonBreak);
                            if (saveFirstRead)
                                savedsettings_solidsPptAfterAdsorption[currentSetNumber] = Convert.ToBoolean(WithSemicolonBreak);
                            continue;
                        }
                        catch { continue; }
                    }
                    // Slot 0 of the gas parameter list takes the first field, as text.
                    if (WithSemicolonBreak.StartsWith("Gas Can Exist:="))
                    {
                        try
                        {
                            WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                            WithSemicolonBreak = WithSemicolonBreak.Trim();
                            showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                            ((List<string>)currentsettings_initialGasParameters[currentSetNumber])[0] = showwarning;
                            if (saveFirstRead)
                                ((List<string>)savedsettings_initialGasParameters[currentSetNumber])[0] = showwarning;
                            continue;
                        }
                        catch { continue; }
                    }
                    // Slots 1 to 3 are filled in order; only slot 2 is converted. Each of the
                    // three fields needs a trailing ";".
                    if (WithSemicolonBreak.StartsWith("Gas Headspace Volume Options:="))
                    {
                        try
                        {
                            WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                            WithSemicolonBreak = WithSemicolonBreak.Trim();
                            for (int ishis = 1; ishis < 4; ishis++)
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (ishis == 2)
                                    if (decimalSeparatorsDiffer)
                                        showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                ((List<string>)currentsettings_initialGasParameters[currentSetNumber])[ishis] = showwarning;
                                if (saveFirstRead)
                                    ((List<string>)savedsettings_initialGasParameters[currentSetNumber])[ishis] = showwarning;
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Slots 4 and 5 are filled; only slot 4 is converted.
                    if (WithSemicolonBreak.StartsWith("Gas Headspace Pressure Options:="))
                    {
                        try
                        {
                            WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                            WithSemicolonBreak = WithSemicolonBreak.Trim();
                            for (int ishis = 4; ishis < 6; ishis++)
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (ishis == 4)
                                    if (decimalSeparatorsDiffer)
                                        showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                ((List<string>)currentsettings_initialGasParameters[currentSetNumber])[ishis] = showwarning;
                                if (saveFirstRead)
                                    ((List<string>)savedsettings_initialGasParameters[currentSetNumber])[ishis] = showwarning;
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Slots 6 to 9 are filled; only slot 7 is converted. Across these four lines,
                    // the gas parameter list must already have at least ten slots.
                    if (WithSemicolonBreak.StartsWith("Gas-Liquid Curvature of Boundary:="))
                    {
                        try
                        {
                            WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                            WithSemicolonBreak = WithSemicolonBreak.Trim();
                            for (int ishis = 6; ishis < 10; ishis++)
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (ishis == 7)
                                    if (decimalSeparatorsDiffer)
                                        showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                ((List<string>)currentsettings_initialGasParameters[currentSetNumber])[ishis] = showwarning;
                                if (saveFirstRead)
                                    ((List<string>)savedsettings_initialGasParameters[currentSetNumber])[ishis] = showwarning;
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Five curved-surface parameters overwrite slots 0 to 4 of their own list.
                    // Every slot except 1 is converted.
                    if (WithSemicolonBreak.StartsWith("Gas-Liquid Curvature Parameters:="))
                    {
                        try
                        {
                            WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                            WithSemicolonBreak = WithSemicolonBreak.Trim();
                            for (int ishis = 0; ishis < 5; ishis++)
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (ishis != 1)
                                    if (decimalSeparatorsDiffer)
                                        showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                ((List<string>)currentsettings_KHcurvedsurfaceParameters[currentSetNumber])[ishis] = showwarning;
                                if (saveFirstRead)
                                    ((List<string>)savedsettings_KHcurvedsurfaceParameters[currentSetNumber])[ishis] = showwarning;
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Gases are stored as a flat list of name and value pairs, for example [CO2,
                    // 0,5, O2, 21]. Only the values are converted.
                    if (WithSemicolonBreak.StartsWith("Gases present:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        try
                        {
                            // Same " ;" requirement and empty-name stop as the solids line.
                            while (WithSemicolonBreak.Contains(" ;"))
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                if (showwarning == "")
                                {
                                    break;
                                }
                                ((List<string>)currentsettings_gasesPresent[currentSetNumber]).Add(showwarning);
                                if (saveFirstRead)
                                    ((List<string>)savedsettings_gasesPresent[currentSetNumber]).Add(showwarning);
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (decimalSeparatorsDiffer)
                                    showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                ((List<string>)currentsettings_gasesPresent[currentSetNumber]).Add(showwarning);
                                if (saveFirstRead)
                                    ((List<string>)savedsettings_gasesPresent[currentSetNumber]).Add(showwarning);
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // The whole value is used, not split on ";". The saved copy takes the
                    // converted string.
                    if (WithSemicolonBreak.StartsWith("Relative Humidity (rh%):="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        if (decimalSeparatorsDiffer)
                            WithSemicolonBreak = EditDecimalStringFromRegionalToPC(WithSemicolonBreak);
                        currentsettings_initialRelativeHumidity[currentSetNumber] = WithSemicolonBreak;
                        if (saveFirstRead)
                            savedsettings_initialRelativeHumidity[currentSetNumber] = currentsettings_initialRelativeHumidity[currentSetNumber];
                        continue;
                    }
                    // Couple names are appended to the set's list until an empty field appears or
                    // no " ;" remains.
                    if (WithSemicolonBreak.StartsWith("Redox Couples Present:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        try
                        {
                            while (WithSemicolonBreak.Contains(" ;"))
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                if (showwarning == "")
                                {
                                    break;
                                }
                                ((List<string>)currentsettings_redoxCouplePresent[currentSetNumber]).Add(showwarning);
                                if (saveFirstRead)
                                    ((List<string>)savedsettings_redoxCouplePresent[currentSetNumber]).Add(showwarning);
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // The first field goes to slot 0 and the second, converted, to slot 1. There
                    // is no inner try, so a value with fewer than two ";" ends the whole read.
                    if (WithSemicolonBreak.StartsWith("Current Redox Value:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2).Trim();
                        showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                        ((List<string>)currentsettings_redoxConditions[currentSetNumber])[0] = showwarning;
                        if (saveFirstRead)
                            ((List<string>)savedsettings_redoxConditions[currentSetNumber])[0] = showwarning;
                        showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                        if (decimalSeparatorsDiffer)
                            showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                        ((List<string>)currentsettings_redoxConditions[currentSetNumber])[1] = showwarning;
                        if (saveFirstRead)
                            ((List<string>)savedsettings_redoxConditions[currentSetNumber])[1] = showwarning;
                        continue;
                    }
                    // The adsorption data lines follow the same key and row scheme as the species
                    // block. Here the component-name field that may contain semicolons is field 4.
                    if (WithSemicolonBreak.StartsWith("Adsorption data(key):="))
                    {
                        // counter restarts at 1, so the first ordinary species again gets the row
                        // right after the two reserved rows.
                        counter = 1;
                        for (int i = 0; i < speciesTotal; i++)
                        {
                            try
                            {
                                QR = QR + 1;
                                WithSemicolonBreak = all_filelines[QR];
                                if (WithSemicolonBreak.StartsWith("Adsorption data:="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();
                                    int counting = 0;
                                    while (WithSemicolonBreak.Contains(";"))
                                    {
                                        // The "_end_;_" marker ends field 4 when present, which
                                        // lets that field hold semicolons.
                                        if (counting == 4 && WithSemicolonBreak.Contains("_end_;_"))
                                        {
                                            showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf("_end_;_")).Trim();
                                        }
                                        else
                                        {
                                            showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                        }
                                        // Conversion applies only to fields after 4.
                                        if (decimalSeparatorsDiffer && counting > 4) // index = 4 is the component name
                                            showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                        if (counting == 0) // if species
                                        {
                                            if (showwarning == "H(+)")
                                            {
                                                isHplus = true;
                                                isOHminus = false;
                                            }
                                            else if (showwarning == "OH(-)")
                                            {
                                                isHplus = false;
                                                isOHminus = true;
                                            }
                                            else
                                            {
                                                isHplus = false;
                                                isOHminus = false;

                                                ((ArrayList)adsDataListAll[currentSetNumber]).Add(new List<string>() { });
                                                if (saveFirstRead)
                                                    ((ArrayList)savedsettings_adsDataListAll[currentSetNumber]).Add(new List<string>() { });
                                                counter = counter + 1;
                                            }
                                        }
                                        if (isHplus)
                                        {
                                            // Unlike the concentration block, a reserved row that
                                            // is too short grows: a field past its end is appended
                                            // instead of failing.
                                            if (counting < ((List<string>)((ArrayList)adsDataListAll[currentSetNumber])[0]).Count)
                                            {
                                                ((List<string>)((ArrayList)adsDataListAll[currentSetNumber])[0])[counting] = showwarning;
                                                if (saveFirstRead)
                                                    ((List<string>)((ArrayList)savedsettings_adsDataListAll[currentSetNumber])[0])[counting] = showwarning;
                                            }
                                            else
                                            {
                                                ((List<string>)((ArrayList)adsDataListAll[currentSetNumber])[0]).Add(showwarning);
                                                if (saveFirstRead)
                                                    ((List<string>)((ArrayList)savedsettings_adsDataListAll[currentSetNumber])[0]).Add(showwarning);
                                            }
                                        }
                                        else if (isOHminus)
                                        {
                                            if (counting < ((List<string>)((ArrayList)adsDataListAll[currentSetNumber])[1]).Count)
                                            {
                                                ((List<string>)((ArrayList)adsDataListAll[currentSetNumber])[1])[counting] = showwarning;
                                                if (saveFirstRead)
                                                    ((List<string>)((ArrayList)savedsettings_adsDataListAll[currentSetNumber])[1])[counting] = showwarning;
                                            }
                                            else
                                            {
                                                ((List<string>)((ArrayList)adsDataListAll[currentSetNumber])[1]).Add(showwarning);
                                                if (saveFirstRead)
                                                    ((List<string>)((ArrayList)savedsettings_adsDataListAll[currentSetNumber])[1]).Add(showwarning);
                                            }
                                        }
                                        else
                                        {
                                            ((List<string>)((ArrayList)adsDataListAll[currentSetNumber])[counter]).Add(showwarning);
                                            if (saveFirstRead)
                                                ((List<string>)((ArrayList)savedsettings_adsDataListAll[currentSetNumber])[counter]).Add(showwarning);
                                        }
                                        // After field 4 with a marker, the text skips past the
                                        // 7-character marker.
                                        if (counting == 4 && WithSemicolonBreak.Contains("_end_;_"))
                                            WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf("_end_;_") + 7).Trim();
                                        else
                                            WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                        counting++;
                                    }
                                }
                            }
                            catch { /* do nothing */ }
                        }
                        continue;
                    }
                    // Each ";"-terminated value overwrites the same per-set field, so only the
                    // last one remains. For "0,5 ; 1,0 ;" the stored value is "1,0", converted
                    // when separators differ.
                    if (WithSemicolonBreak.StartsWith("Mineral Concentrations (g/L):="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        try
                        {
                            while (WithSemicolonBreak.Contains(";"))
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (decimalSeparatorsDiffer)
                                    showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                mineral_conc[currentSetNumber] = showwarning;
                                if (saveFirstRead)
                                    savedsettings_mineral_conc[currentSetNumber] = showwarning;
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Both spellings of the units in the key are accepted. As with concentrations,
                    // the last field on the line wins.
                    if (WithSemicolonBreak.StartsWith("Mineral SSAs (m²/g):=")
                        || WithSemicolonBreak.StartsWith("Mineral SSAs (m2/g):="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        try
                        {
                            while (WithSemicolonBreak.Contains(";"))
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (decimalSeparatorsDiffer)
                                    showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                mineral_SSA[currentSetNumber] = showwarning;
                                if (saveFirstRead)
                                    savedsettings_mineral_SSA[currentSetNumber] = showwarning;
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Either key writes into the same per-set model type field, so whichever of
                    // the two lines comes later decides the value.
                    if (WithSemicolonBreak.StartsWith("Type of Model:=")
                        || WithSemicolonBreak.StartsWith("Mineral IDs:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        try
                        {
                            while (WithSemicolonBreak.Contains(";"))
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                modelType[currentSetNumber] = showwarning;
                                if (saveFirstRead)
                                    savedsettings_modelType[currentSetNumber] = showwarning;
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // After reading the count, exactly that many following lines are consumed as
                    // reactions. The count also stays set for the model parameters block. A
                    // non-integer count is not caught locally.
                    if (WithSemicolonBreak.StartsWith("Number of model parameter sets:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        numParameterSets = Convert.ToInt16(WithSemicolonBreak);

                        for (int i = 0; i < numParameterSets; i++)
                        {
                            try
                            {
                                QR = QR + 1;
                                WithSemicolonBreak = all_filelines[QR];
                                if (WithSemicolonBreak.StartsWith("Model reaction:="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();

                                    // For old-format files, " = " in reaction text becomes the "⇌"
                                    // arrow before it is stored.
                                    if (currentSyroZoVersion < 3.3)
                                        WithSemicolonBreak = WithSemicolonBreak.Replace(" = ", " ⇌ ");

                                    ((List<string>)ionExchangeModelList[currentSetNumber]).Add(WithSemicolonBreak);
                                    if (saveFirstRead)
                                        ((List<string>)savedsettings_ionExchangeModelList[currentSetNumber]).Add(WithSemicolonBreak);
                                }
                            }
                            catch { /* do nothing */ }
                        }
                        continue;
                    }
                    // Each of the numParameterSets following lines becomes one appended list of
                    // parameter fields.
                    if (WithSemicolonBreak.StartsWith("Model parameters(key):="))
                    {
                        for (int i = 0; i < numParameterSets; i++)
                        {
                            try
                            {
                                QR = QR + 1;
                                WithSemicolonBreak = all_filelines[QR];
                                if (WithSemicolonBreak.StartsWith("Model parameters:="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();
                                    ((ArrayList)ionExchangeModel[currentSetNumber]).Add(new List<string>() { });
                                    if (saveFirstRead)
                                        ((ArrayList)savedsettings_ionExchangeModel[currentSetNumber]).Add(new List<string>() { });

                                    int counting = 0;
                                    // Rows are addressed by i, which matches the appended row only
                                    // when the set's model list started empty. Fields 4 and 5 are
                                    // converted.
                                    while (WithSemicolonBreak.Contains(";"))
                                    {
                                        showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                        if (decimalSeparatorsDiffer)
                                        {
                                            if (counting == 4 || counting == 5) // if parameter
                                                showwarning = EditDecimalStringFromRegionalToPC(showwarning);
                                        }
                                        ((List<string>)((ArrayList)ionExchangeModel[currentSetNumber])[i]).Add(showwarning);
                                        if (saveFirstRead)
                                            ((List<string>)((ArrayList)savedsettings_ionExchangeModel[currentSetNumber])[i]).Add(showwarning);
                                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                        counting++;
                                    }
                                }
                            }
                            catch { /* do nothing */ }
                        }
                        continue;
                    }
                    // Symbol lines follow the same routing as species lines. Rows 0 and 1 are
                    // overwritten for H(+) and OH(-), and other species get appended rows.
                    if (WithSemicolonBreak.StartsWith("Display adsorption symbol(key):="))
                    {
                        try
                        {
                            counter = 1;
                            for (int i = 0; i < speciesTotal; i++)
                            {
                                QR = QR + 1;
                                WithSemicolonBreak = all_filelines[QR];
                                // The first line without this key stops the block. That line has
                                // already been consumed, so no other branch examines it.
                                if (WithSemicolonBreak.StartsWith("Display adsorption symbol:="))
                                {
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                    WithSemicolonBreak = WithSemicolonBreak.Trim();

                                    showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                    if (showwarning == "H(+)")
                                    {
                                        isHplus = true;
                                        isOHminus = false;
                                    }
                                    else if (showwarning == "OH(-)")
                                    {
                                        isHplus = false;
                                        isOHminus = true;
                                    }
                                    else
                                    {
                                        isHplus = false;
                                        isOHminus = false;

                                        ((ArrayList)currentsettings_EditSymbols[currentSetNumber]).Add(new List<string>() { });
                                        if (saveFirstRead)
                                            ((ArrayList)savedsettings_EditSymbols[currentSetNumber]).Add(new List<string>() { });
                                        counter = counter + 1;
                                    }

                                    int counting = 0;
                                    while (WithSemicolonBreak.Contains(";"))
                                    {
                                        showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                        // An empty field is stored as a single space.
                                        if (showwarning == "")
                                            showwarning = " ";
                                        if (isHplus)
                                        {
                                            ((List<string>)((ArrayList)currentsettings_EditSymbols[currentSetNumber])[0])[counting] = showwarning;
                                            if (saveFirstRead)
                                                ((List<string>)((ArrayList)savedsettings_EditSymbols[currentSetNumber])[0])[counting] = showwarning;
                                        }
                                        else if (isOHminus)
                                        {
                                            ((List<string>)((ArrayList)currentsettings_EditSymbols[currentSetNumber])[1])[counting] = showwarning;
                                            if (saveFirstRead)
                                                ((List<string>)((ArrayList)savedsettings_EditSymbols[currentSetNumber])[1])[counting] = showwarning;
                                        }
                                        else
                                        {
                                            ((List<string>)((ArrayList)currentsettings_EditSymbols[currentSetNumber])[counter]).Add(showwarning);
                                            if (saveFirstRead)
                                                ((List<string>)((ArrayList)savedsettings_EditSymbols[currentSetNumber])[counter]).Add(showwarning);
                                        }
                                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                        counting++;
                                    }
                                }
                                else break;
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Reads every consecutive "Display curve" line, however many there are,
                    // without using speciesTotal.
                    if (WithSemicolonBreak.StartsWith("Display curve:="))
                    {
                        try
                        {
                            counter = 1;

                            // The loop continues while the next line still carries this key; each
                            // pass routes one line's fields the same way as the symbol block.
                            while (WithSemicolonBreak.StartsWith("Display curve:="))
                            {
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                                WithSemicolonBreak = WithSemicolonBreak.Trim();

                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (showwarning == "H(+)")
                                {
                                    isHplus = true;
                                    isOHminus = false;
                                }
                                else if (showwarning == "OH(-)")
                                {
                                    isHplus = false;
                                    isOHminus = true;
                                }
                                else
                                {
                                    isHplus = false;
                                    isOHminus = false;

                                    ((ArrayList)currentsettings_EditCurves[currentSetNumber]).Add(new List<string>() { });
                                    if (saveFirstRead)
                                        ((ArrayList)savedsettings_EditCurves[currentSetNumber]).Add(new List<string>() { });
                                    counter = counter + 1;
                                }

                                int counting2 = ((ArrayList)currentsettings_EditCurves[currentSetNumber]).Count;
                                int counting = 0;
                                while (WithSemicolonBreak.Contains(";"))
                                {
                                    showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                    if (showwarning == "")
                                        showwarning = " ";
                                    if (isHplus)
                                    {
                                        ((List<string>)((ArrayList)currentsettings_EditCurves[currentSetNumber])[0])[counting] = showwarning;
                                        if (saveFirstRead)
                                            ((List<string>)((ArrayList)savedsettings_EditCurves[currentSetNumber])[0])[counting] = showwarning;
                                    }
                                    else if (isOHminus)
                                    {
                                        ((List<string>)((ArrayList)currentsettings_EditCurves[currentSetNumber])[1])[counting] = showwarning;
                                        if (saveFirstRead)
                                            ((List<string>)((ArrayList)savedsettings_EditCurves[currentSetNumber])[1])[counting] = showwarning;
                                    }
                                    else
                                    {
                                        ((List<string>)((ArrayList)currentsettings_EditCurves[currentSetNumber])[counter]).Add(showwarning);
                                        if (saveFirstRead)
                                            ((List<string>)((ArrayList)savedsettings_EditCurves[currentSetNumber])[counter]).Add(showwarning);
                                    }
                                    WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                                    counting++;
                                }
                                // Steps to the next line to decide whether the run continues.
                                // Reaching the end of the array throws, which the catch turns into
                                // a normal finish.
                                QR = QR + 1;
                                WithSemicolonBreak = all_filelines[QR];
                            }
                            // Steps back one line so that the loop's own increment lands on the
                            // first line that did not match, letting the other branches process
                            // it.
                            QR = QR - 1;
                            continue;
                        }
                        catch { continue; }
                    }
                    // Each field is appended as a bool, with empty fields counting as false. A bad
                    // field stops the line and keeps the values already added.
                    if (WithSemicolonBreak.StartsWith("Model reaction use:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        bool showwarning3 = false;
                        try
                        {
                            while (WithSemicolonBreak.Contains(";"))
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (showwarning == "")
                                    showwarning = "False";
                                showwarning3 = Convert.ToBoolean(showwarning);
                                ((List<bool>)currentsettings_ModelReactionGrid_Use[currentSetNumber]).Add(showwarning3);
                                if (saveFirstRead)
                                    ((List<bool>)savedsettings_ModelReactionGrid_Use[currentSetNumber]).Add(showwarning3);
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Same bool-list parsing as the reaction-use line, into the Gamma max fit
                    // list.
                    if (WithSemicolonBreak.StartsWith("Model reaction fit Gamma max:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        bool showwarning3 = false;
                        try
                        {
                            while (WithSemicolonBreak.Contains(";"))
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (showwarning == "")
                                    showwarning = "False";
                                showwarning3 = Convert.ToBoolean(showwarning);
                                ((List<bool>)currentsettings_ModelReactionGrid_Gmax[currentSetNumber]).Add(showwarning3);
                                if (saveFirstRead)
                                    ((List<bool>)savedsettings_ModelReactionGrid_Gmax[currentSetNumber]).Add(showwarning3);
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Same bool-list parsing, into the pK fit list.
                    if (WithSemicolonBreak.StartsWith("Model reaction fit pK:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        bool showwarning3 = false;
                        try
                        {
                            while (WithSemicolonBreak.Contains(";"))
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (showwarning == "")
                                    showwarning = "False";
                                showwarning3 = Convert.ToBoolean(showwarning);
                                ((List<bool>)currentsettings_ModelReactionGrid_fitpK[currentSetNumber]).Add(showwarning3);
                                if (saveFirstRead)
                                    ((List<bool>)savedsettings_ModelReactionGrid_fitpK[currentSetNumber]).Add(showwarning3);
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Same bool-list parsing, into the show-data list.
                    if (WithSemicolonBreak.StartsWith("Model show data:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        bool showwarning3 = false;
                        try
                        {
                            while (WithSemicolonBreak.Contains(";"))
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (showwarning == "")
                                    showwarning = "False";
                                showwarning3 = Convert.ToBoolean(showwarning);
                                ((List<bool>)currentsettings_showdata[currentSetNumber]).Add(showwarning3);
                                if (saveFirstRead)
                                    ((List<bool>)savedsettings_showdata[currentSetNumber]).Add(showwarning3);
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Same bool-list parsing, into the show-curve list.
                    if (WithSemicolonBreak.StartsWith("Model show curve fit:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        bool showwarning3 = false;
                        try
                        {
                            while (WithSemicolonBreak.Contains(";"))
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (showwarning == "")
                                    showwarning = "False";
                                showwarning3 = Convert.ToBoolean(showwarning);
                                ((List<bool>)currentsettings_showcurve[currentSetNumber]).Add(showwarning3);
                                if (saveFirstRead)
                                    ((List<bool>)savedsettings_showcurve[currentSetNumber]).Add(showwarning3);
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                            continue;
                        }
                        catch { continue; }
                    }
                    // Same bool-list parsing, into the fit-data list. Here continue sits after the
                    // try, so the line ends the same way whether or not parsing failed.
                    if (WithSemicolonBreak.StartsWith("Model fit data:="))
                    {
                        WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(":=") + 2);
                        WithSemicolonBreak = WithSemicolonBreak.Trim();
                        bool showwarning3 = false;
                        try
                        {
                            while (WithSemicolonBreak.Contains(";"))
                            {
                                showwarning = WithSemicolonBreak.Substring(0, WithSemicolonBreak.IndexOf(";")).Trim();
                                if (showwarning == "")
                                    showwarning = "False";
                                showwarning3 = Convert.ToBoolean(showwarning);
                                ((List<bool>)currentsettings_fitdata[currentSetNumber]).Add(showwarning3);
                                if (saveFirstRead)
                                    ((List<bool>)savedsettings_fitdata[currentSetNumber]).Add(showwarning3);
                                WithSemicolonBreak = WithSemicolonBreak.Substring(WithSemicolonBreak.IndexOf(";") + 1).Trim();
                            }
                        }
                        catch { /* do nothing */ }
                        continue;
                    }
                }
            }
            catch { /* do nothing */ }
        }
    }
}
