/*
 * Handles edits to the ion-concentration grid, recomputes the first two rows from all other rows,
 * and commits or discards the form's working copy. When a cell is left,
 * DataGridIonsConcPresent_CellLeave cleans up and validates the typed number. It stores the number
 * in that row's List<string> inside concDataListAllpresent and then calls AutoUpdateHOHvalues,
 * which rewrites rows 0 and 1. BtnDone_Click compares the working lists and controls with the
 * current set held in ControlCenter and copies them back only if something differs, while
 * BtnCancel_Click closes without copying. The ignorecellentery flag is shared so that the
 * recalculation's own grid writes are not handled as user edits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace SyroZo
{
    public partial class ConcOfIonsPresent : Form
    {
        /// <summary>
        /// Validates a cell the user leaves in dataGridIonsConcPresent and pushes the cleaned value
        /// into concDataListAllpresent. Column 0 only recolors and column 3 is skipped. Column 1,
        /// for species other than H(+) and OH(-), is stored at index 8 of the row's list, and
        /// everything else goes through the column-2 path and is stored at index 4. Both numeric
        /// paths end by calling AutoUpdateHOHvalues, so every accepted edit re-balances rows 0 and
        /// 1.
        /// </summary>
        private void DataGridIonsConcPresent_CellLeave(Object sender, DataGridViewCellEventArgs e)
        {
            // AutoUpdateHOHvalues sets this flag while it writes rows 0 and 1 and calls EndEdit,
            // so leave events raised during that recalculation are not treated as user input.
            if (ignorecellentery) { return; }
            int changedCell = e.RowIndex;
            int temp_columnindex = e.ColumnIndex;
            int mycount = concDataListAllpresent.Count;
            bool removeFirstZero = false;
            // The text currently in column 0 decides whether the column-1 branch applies, and it
            // names the species in the error messages.
            string editingSpeciesName = dataGridIonsConcPresent[0, changedCell].EditedFormattedValue.ToString();

            // Rows with no matching entry in concDataListAllpresent are ignored, since every later
            // step indexes that list by the same row number.
            if (changedCell < 0 || changedCell >= mycount) { return; }

            if (temp_columnindex == 3) { return; }

            // Column 0 edits only recolor the row: green when index 3 of the row's list reads as
            // true, white otherwise. Convert.ToBoolean accepts "True" and "False" strings and
            // throws on other text.
            if (temp_columnindex == 0)
            {
                //  check / uncheck species from being included
                if (Convert.ToBoolean((concDataListAllpresent[changedCell] as List<string>)[3]))
                {
                    dataGridIonsConcPresent.Rows[changedCell].DefaultCellStyle.BackColor = Color.LightGreen;
                }
                else
                {
                    dataGridIonsConcPresent.Rows[changedCell].DefaultCellStyle.BackColor = Color.White;
                }

                return;
            }

            // For H(+) and OH(-) this branch is skipped, so leaving their column 1 falls through
            // to the column-2 handling below.
            if (temp_columnindex == 1 && editingSpeciesName != "H(+)" && editingSpeciesName != "OH(-)")
            {
                // Declared outside the try so the catch message can show what was typed.
                string newValue = "";
                try
                {
                    newValue = dataGridIonsConcPresent[1, changedCell].EditedFormattedValue.ToString().Trim();
                    // Normalises the typed text before parsing, and removeFirstZero records
                    // whether anything changed so the cell is rewritten only then. Example: "+007"
                    // loses the plus, then the "00" loop shortens it to "07", and the next step
                    // drops that zero to leave "7".
                    while (newValue.StartsWith("+"))
                    {
                        newValue = newValue.Substring(1);
                        removeFirstZero = true;
                    }

                    while (newValue.StartsWith("00")) { newValue = newValue.Substring(1); removeFirstZero = true; }

                    // A leading zero is dropped whenever more text follows, so "0.5" becomes ".5"
                    // here; the step below then puts the zero back, giving "0.5" with
                    // removeFirstZero set.
                    if ((newValue.StartsWith("0")) && (newValue.Length > 1))
                    {
                        if ((newValue.Substring(1, 1) != ",") || (newValue.Substring(1, 1) != "."))
                        {
                            newValue = newValue.Substring(1);
                            removeFirstZero = true;
                        }
                    }

                    // Gives a bare fraction a leading zero, so ".25" is stored as "0.25".
                    if (newValue.StartsWith(",") || newValue.StartsWith("."))
                    {
                        newValue = "0" + newValue;
                        removeFirstZero = true;
                    }

                    if (removeFirstZero)
                    {
                        // RefreshEdit pushes the rewritten value into the cell's editing control
                        // so the user sees the cleaned text.
                        dataGridIonsConcPresent[temp_columnindex, changedCell].Value = newValue;
                        dataGridIonsConcPresent.RefreshEdit();
                    }


                    // Swaps the separator to the one held in Program.decimalSeparationStr before
                    // the value is parsed and stored, and tells the user. Example: with ","
                    // configured, "1.5" becomes "1,5".
                    if ((Program.decimalSeparationStr == ",") && newValue.Contains("."))
                    {
                        newValue = newValue.Replace(".", ",");
                        dataGridIonsConcPresent[temp_columnindex, changedCell].Value = newValue;
                        dataGridIonsConcPresent.RefreshEdit();

                        MessageBox.Show("Note:" + "\r\n" + "The decimal notation has been changed to the local notation rules." + "\r\n" + "\r\n" + "Use commas [ , ] instead of periods [ . ] for decimal notations.",
                           "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if ((Program.decimalSeparationStr == ".") && newValue.Contains(","))
                    {
                        newValue = newValue.Replace(",", ".");
                        dataGridIonsConcPresent[temp_columnindex, changedCell].Value = newValue;
                        dataGridIonsConcPresent.RefreshEdit();

                        MessageBox.Show("Note:" + "\r\n" + "The decimal notation has been changed to the local notation rules." + "\r\n" + "\r\n" + "Use periods [ . ] instead of commas [ , ] for decimal notations.",
                           "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    if (Convert.ToDouble(newValue) < 0)
                    {
                        MessageBox.Show("Ignoring value entered for species " + editingSpeciesName + "." + "\r\n" +
                            "\r\n" + "The value entered cannot be negative." + "\r\n" + "Previous value [ " + concValueOld + " ] reentered.",
                           "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        newValue = concValueOld;
                        dataGridIonsConcPresent[temp_columnindex, changedCell].Value = newValue;
                        dataGridIonsConcPresent.RefreshEdit();
                    }
                }
                catch
                {
                    MessageBox.Show("Ignoring value entered for species " + editingSpeciesName + "." + "\r\n" +
                            "\r\n" + "The value [ " + newValue + " ] is not a valid number." + "\r\n" + "Previous value [ " + concValueOld + " ] reentered.",
                           "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    newValue = concValueOld;
                    dataGridIonsConcPresent[temp_columnindex, changedCell].Value = newValue;
                    dataGridIonsConcPresent.RefreshEdit();
                }

                (concDataListAllpresent[changedCell] as List<string>)[8] = newValue;

                // Row color here comes from the grid's column-3 cell value, not from the list as
                // in the column-0 branch.
                if (Convert.ToBoolean(dataGridIonsConcPresent[3, changedCell].Value))
                {
                    dataGridIonsConcPresent.Rows[changedCell].DefaultCellStyle.BackColor = Color.LightGreen;
                }
                else
                {
                    dataGridIonsConcPresent.Rows[changedCell].DefaultCellStyle.BackColor = Color.White;
                }

                // Writes the final text, whether new or restored, back into column 1 so the grid
                // matches index 8 of the list.
                if (newValue == concValueOld)
                {
                    dataGridIonsConcPresent[1, changedCell].Value = (concValueOld);
                }
                else
                {
                    dataGridIonsConcPresent[1, changedCell].Value = newValue;
                }

                // Recomputes rows 0 and 1 now that index 8 of this species has changed.
                AutoUpdateHOHvalues();

                return;
            }

            //  free concentration (by default) is in dataGridIonsConcPresent column 2

            string newValue_free = "";

            //  set row background color for species other than H+ and OH-
            if ((concDataListAllpresent[changedCell] as List<string>)[0] != "H(+)" && (concDataListAllpresent[changedCell] as List<string>)[0] != "OH(-)")
            {
                // For other species with index 3 true, the row is painted green and the method
                // returns before parsing, so nothing from column 2 is stored for that row. Rows
                // named H(+) or OH(-) skip this block and are always parsed.
                if (Convert.ToBoolean((concDataListAllpresent[changedCell] as List<string>)[3]))
                {
                    dataGridIonsConcPresent.Rows[changedCell].DefaultCellStyle.BackColor = Color.LightGreen;
                    return;
                }
                else
                {
                    dataGridIonsConcPresent.Rows[changedCell].DefaultCellStyle.BackColor = Color.White;
                }
            }

            // Applies the same clean-up, separator swap and sign check as the column-1 branch to
            // the column-2 text; the result is stored at index 4 of the row's list.
            try
            {
                newValue_free = dataGridIonsConcPresent[2, changedCell].EditedFormattedValue.ToString().Trim();
                while (newValue_free.StartsWith("+"))
                {
                    newValue_free = newValue_free.Substring(1);
                    removeFirstZero = true;
                }

                while (newValue_free.StartsWith("00")) { newValue_free = newValue_free.Substring(1); removeFirstZero = true; }

                if ((newValue_free.StartsWith("0")) && (newValue_free.Length > 1))
                {
                    if ((newValue_free.Substring(1, 1) != ",") || (newValue_free.Substring(1, 1) != "."))
                    {
                        newValue_free = newValue_free.Substring(1);
                        removeFirstZero = true;
                    }
                }

                if (newValue_free.StartsWith(",") || newValue_free.StartsWith("."))
                {
                    newValue_free = "0" + newValue_free;
                    removeFirstZero = true;
                }

                if (removeFirstZero)
                {
                    dataGridIonsConcPresent[2, changedCell].Value = newValue_free;
                    dataGridIonsConcPresent.RefreshEdit();
                }


                if ((Program.decimalSeparationStr == ",") && newValue_free.Contains("."))
                {
                    newValue_free = newValue_free.Replace(".", ",");
                    dataGridIonsConcPresent[2, changedCell].Value = newValue_free;
                    dataGridIonsConcPresent.RefreshEdit();

                    MessageBox.Show("Note:" + "\r\n" + "The decimal notation has been changed to the local notation rules." + "\r\n" + "\r\n" + "Use commas [ , ] instead of periods [ . ] for decimal notations.",
                       "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if ((Program.decimalSeparationStr == ".") && newValue_free.Contains(","))
                {
                    newValue_free = newValue_free.Replace(",", ".");
                    dataGridIonsConcPresent[2, changedCell].Value = newValue_free;
                    dataGridIonsConcPresent.RefreshEdit();

                    MessageBox.Show("Note:" + "\r\n" + "The decimal notation has been changed to the local notation rules." + "\r\n" + "\r\n" + "Use periods [ . ] instead of commas [ , ] for decimal notations.",
                       "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (Convert.ToDouble(newValue_free) < 0)
                {
                    MessageBox.Show("Ignoring value entered for species " + editingSpeciesName + "." + "\r\n" +
                        "\r\n" + "The value entered cannot be negative." + "\r\n" + "Previous value [ " + concValueOld + " ] reentered.",
                       "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    newValue_free = concValueOld;
                    dataGridIonsConcPresent[temp_columnindex, changedCell].Value = newValue_free;
                    dataGridIonsConcPresent.RefreshEdit();
                }

            }
            catch
            {
                MessageBox.Show("Ignoring value entered for species " + editingSpeciesName + "." + "\r\n" +
                        "\r\n" + "The value [ " + newValue_free + " ] is not a valid number." + "\r\n" + "Previous value [ " + concValueOld + " ] reentered.",
                       "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);

                newValue_free = concValueOld;
                dataGridIonsConcPresent[temp_columnindex, changedCell].Value = newValue_free;
                dataGridIonsConcPresent.RefreshEdit();
            }

            (concDataListAllpresent[changedCell] as List<string>)[4] = newValue_free;

            // Non-H(+)/OH(-) rows end white here, since rows with index 3 true already returned
            // above.
            if ((concDataListAllpresent[changedCell] as List<string>)[0] != "H(+)" && (concDataListAllpresent[changedCell] as List<string>)[0] != "OH(-)")
            {
                dataGridIonsConcPresent.Rows[changedCell].DefaultCellStyle.BackColor = Color.White;
            }

            //  check validity of "included in calculation" setting
            if (!Convert.ToBoolean((concDataListAllpresent[changedCell] as List<string>)[6]))
            {
                // Marks the column-3 cell pink when index 6 of the row's list reads as false; this
                // method sets no other color on that cell.
                dataGridIonsConcPresent[3, changedCell].Style.BackColor = Color.Pink;
            }

            if (newValue_free == concValueOld)
            {
                dataGridIonsConcPresent[2, changedCell].Value = concValueOld;
            }
            else
            {
                dataGridIonsConcPresent[2, changedCell].Value = newValue_free;
            }

            // Updates the editing control before AutoUpdateHOHvalues changes rows 0 and 1.
            dataGridIonsConcPresent.RefreshEdit();

            AutoUpdateHOHvalues();

        }

        /// <summary>
        /// Derives the column-2 values of rows 0 and 1 from all other rows. Each row from index 2
        /// on adds index 1 times the sum of index 8 and index 4, all parsed as decimal with the
        /// current culture, and a non-numeric entry makes Convert.ToDecimal throw to the caller.
        /// The sign of the total picks which of rows 0 and 1 receives its magnitude, and the other
        /// row gets "0".
        /// </summary>
        private void AutoUpdateHOHvalues()
        {
            ignorecellentery = true;

            // decimal keeps base-10 fractions exact in the sum, so 0.1 + 0.2 totals exactly 0.3.
            decimal charge = 0;
            string hValue;
            string ohValue;
            string spTotal;
            for (int sp = 2; sp < concDataListAllpresent.Count; sp++)
            {
                spTotal = (concDataListAllpresent[sp] as List<string>)[1];
                ohValue = (concDataListAllpresent[sp] as List<string>)[8];
                hValue = (concDataListAllpresent[sp] as List<string>)[4];
                charge += (Convert.ToDecimal(spTotal) * (Convert.ToDecimal(ohValue) + Convert.ToDecimal(hValue)));
            }

            // Convert.ToString formats with the current culture. Trailing zeros are trimmed only
            // when the text contains the configured separator, so an integer total such as "30"
            // keeps its zero. Example: "1.50" becomes "1.5", and "2.000" becomes "2." and then
            // "2".
            string auotValue = Convert.ToString(charge);
            if (((auotValue.Contains(".")) && Program.decimalSeparationStr == ".") || ((auotValue.Contains(",")) && Program.decimalSeparationStr == ","))
            {
                while (auotValue.EndsWith("0"))
                {
                    auotValue = auotValue.Substring(0, auotValue.Length - 1);
                }

                if (auotValue.EndsWith(".") || auotValue.EndsWith(","))
                {
                    auotValue = auotValue.Substring(0, auotValue.Length - 1);
                }
            }

            // A negative total goes to row 0 without its sign: -3.5 gives "-3.5", and Substring(1)
            // drops the minus to leave "3.5". A positive total goes to row 1, and a zero total
            // sets both to "0". The list's index 4 and the grid's column 2 are written together so
            // they agree.
            if (charge < 0)
            {
                auotValue = auotValue.Substring(1);
                (concDataListAllpresent[0] as List<string>)[4] = auotValue;
                (concDataListAllpresent[1] as List<string>)[4] = "0";
                dataGridIonsConcPresent[2, 0].Value = auotValue;
                dataGridIonsConcPresent[2, 1].Value = "0";
            }
            else if (charge > 0)
            {
                (concDataListAllpresent[0] as List<string>)[4] = "0";
                (concDataListAllpresent[1] as List<string>)[4] = auotValue;
                dataGridIonsConcPresent[2, 0].Value = "0";
                dataGridIonsConcPresent[2, 1].Value = auotValue;
            }
            else
            {
                (concDataListAllpresent[0] as List<string>)[4] = "0";
                (concDataListAllpresent[1] as List<string>)[4] = "0";
                dataGridIonsConcPresent[2, 0].Value = "0";
                dataGridIonsConcPresent[2, 1].Value = "0";
            }

            // EndEdit commits the pending edit while ignorecellentery is still true; the flag is
            // cleared only afterward.
            dataGridIonsConcPresent.EndEdit();

            ignorecellentery = false;
        }


        /// <summary>
        /// Commits the form's working data into ControlCenter for ControlCenter.currentSetNumber.
        /// When titrantInfo's first entry is "True", it first runs the titration check and stays
        /// open if errors were found. It then looks for any change, and only when something changed
        /// are the settings and lists copied. ControlCenter.fileWasModified records the result, and
        /// the form closes with doneOnExit set.
        /// </summary>
        private void BtnDone_Click(Object sender, EventArgs e)
        {
            if ((titrantInfo[0] as List<string>)[0] == "True")
            {
                CheckForTitrationErrors();

                if(titrationErrorsFound) { return; }
            }
            
            // The else-if chain stops at the first differing control setting; only when all of
            // them match does the element-by-element comparison of the lists run.
            bool settingsChanged = false;

            int newCount = concDataListAllpresent.Count;
            int oldCount = (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count;

            if (chkBxShowpHonXaxis.Checked != ControlCenter.concpHonXaxis)
            {
                settingsChanged = true;
            }
         
            else if (concUnitOption != ControlCenter.concDataUnits) { settingsChanged = true; }

            else if (ckbxH2CO3.Checked != ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber]) { settingsChanged = true; }

            else if (chkBxShowpHonXaxis.Checked != ControlCenter.concpHonXaxis) { settingsChanged = true; }

            else if (newCount != oldCount) { settingsChanged = true; }

            else if (radiobtnUseFixedIonicStr.Checked != ControlCenter.ionicStrengthFixed[ControlCenter.currentSetNumber])
            {
                settingsChanged = true;
            }
            else if (txtBxIonicStrengthValue.Text != ControlCenter.ionicStrengthFixedValue[ControlCenter.currentSetNumber].Trim())
            {
                settingsChanged = true;
            }
            else if (txtbxTemperature.Text != ControlCenter.temperature[ControlCenter.currentSetNumber].Trim())
            {
                settingsChanged = true;
            }
            else
            {
                int datacount1; 

                int datacount2;
                string cellText;
                // Compares every row of the working list with the stored set, first by length and
                // then entry by entry. The first difference sets the flag and breaks both loops.
                // Indexing the stored list by the same row number relies on the row counts having
                // been found equal above.
                for (int mycount = 0; mycount < concDataListAllpresent.Count; mycount++)
                {
                    datacount1 = (concDataListAllpresent[mycount] as List<string>).Count;
                    datacount2 = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[mycount] as List<string>).Count;
                    if (datacount1 != datacount2)
                    {
                        settingsChanged = true;
                        break;
                    }

                    for (int counter2 = 0; counter2 < datacount1; counter2++)
                    {
                        cellText = (concDataListAllpresent[mycount] as List<string>)[counter2];
                        string subCellText = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[mycount] as List<string>)[counter2];
                        if (cellText != subCellText)
                        {
                            settingsChanged = true;
                            break;
                        }
                    }
                    
                    if (settingsChanged) 
                    {
                        break;
                    }
                }

                // Compares the titrant list 0 entry by entry, then lists 1 and 2; a length
                // difference in either of those counts as a change.
                for (int mycount = 0; mycount < (titrantInfo[0] as List<string>).Count; mycount++)
                {
                    if (((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[mycount] != (titrantInfo[0] as List<string>)[mycount])
                    {
                        settingsChanged = true;
                        break;
                    }
                }

                if (((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[1] as List<string>).Count == (titrantInfo[1] as List<string>).Count)
                {
                    for (int mycount = 0; mycount < (titrantInfo[1] as List<string>).Count; mycount++)
                    {
                        if (((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[1] as List<string>)[mycount] != (titrantInfo[1] as List<string>)[mycount])
                        {
                            settingsChanged = true;
                            break;
                        }
                    }
                }
                else
                {
                    settingsChanged = true;
                }

                if (((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[2] as List<string>).Count == (titrantInfo[2] as List<string>).Count)
                {
                    for (int mycount = 0; mycount < (titrantInfo[2] as List<string>).Count; mycount++)
                    {
                        if (((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[2] as List<string>)[mycount] != (titrantInfo[2] as List<string>)[mycount])
                        {
                            settingsChanged = true;
                            break;
                        }
                    }
                }
                else
                {
                    settingsChanged = true;
                }
            }
            

            // Set whether or not the titration check ran, so an unchanged form leaves
            // fileWasModified false.
            ControlCenter.fileWasModified = settingsChanged;

            if (settingsChanged)
            {
                // The unit option and the pH-axis choice are also copied into Program's last-used
                // fields. The unit option goes into adsDataUnits only when the current set's
                // ionExchangeModel list is empty.
                ControlCenter.concDataUnits = concUnitOption;
                ControlCenter.concpHonXaxis = chkBxShowpHonXaxis.Checked;
                Program.lastconcUnitOption = concUnitOption;
                ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber] = ckbxH2CO3.Checked;

                if ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count == 0) 
                    { ControlCenter.adsDataUnits = concUnitOption; }

                // Index 5 of currentsettings_ModelGraphRange is updated only if it exists.
                if (ControlCenter.currentsettings_ModelGraphRange.Count > 5)
                {
                    ControlCenter.currentsettings_ModelGraphRange[5] = concUnitOption;
                }

                ControlCenter.concpHonXaxis = chkBxShowpHonXaxis.Checked;
                Program.lastConcShowpHonXaxis = chkBxShowpHonXaxis.Checked;
                ControlCenter.ionicStrengthFixed[ControlCenter.currentSetNumber] = radiobtnUseFixedIonicStr.Checked;
                ControlCenter.ionicStrengthFixedValue[ControlCenter.currentSetNumber] = txtBxIonicStrengthValue.Text.Trim();
                ControlCenter.temperature[ControlCenter.currentSetNumber] = txtbxTemperature.Text.Trim();

                (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Clear();

                // The stored set was cleared just above and is rebuilt row by row from
                // concDataListAllpresent. Each stored row is a new List<string>, not a reference
                // to the working one.
                int count = concDataListAllpresent.Count;
                string speciesName;
                string bulkTotal;
                string hplus;
                string column1PlusColumn2;
                string activityCoeff;
                string freeTmp;
                string hohTmp;
                for (int i = 0; i < count; i++)
                {
                    (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Add(new List<string>());

                    int speciesDataLength = (concDataListAllpresent[i] as List<string>).Count;

                    speciesName = (concDataListAllpresent[i] as List<string>)[0];
                    bulkTotal = (concDataListAllpresent[i] as List<string>)[1];
                    column1PlusColumn2 = (concDataListAllpresent[i] as List<string>)[2];
                    hplus = (concDataListAllpresent[i] as List<string>)[3];
                    freeTmp = (concDataListAllpresent[i] as List<string>)[4];
                    hohTmp = (concDataListAllpresent[i] as List<string>)[5];

                    ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(speciesName);
                    ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(bulkTotal);
                    ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(column1PlusColumn2);
                    ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(hplus);
                    ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(freeTmp);
                    ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(hohTmp);

                    // Index 5 is parsed as Int16 and gives the number of value pairs that follow
                    // index 8; a non-numeric entry makes Convert.ToInt16 throw. Example: "2"
                    // copies indices 9, 10, 11 and 12.
                    int extraInfoCount = Convert.ToInt16(hohTmp);

                    bool dataIsGood = true;

                    activityCoeff = (concDataListAllpresent[i] as List<string>)[6];
                    string defaultActCoeff = (concDataListAllpresent[i] as List<string>)[7];
                    string defaultHOHconc = (concDataListAllpresent[i] as List<string>)[8];

                    ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(activityCoeff);
                    ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(defaultActCoeff);
                    ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(defaultHOHconc);

                    // Pairs are copied only when the row has more than nine entries. Each missing
                    // entry is stored as " " and clears dataIsGood. Example: with "2" and only
                    // indices 9 and 10 present, indices 11 and 12 are stored as " ", and the
                    // stored index 6 is forced to "False".
                    if (speciesDataLength > 9)
                    { 
                        for (int counter4 = 0; counter4 < extraInfoCount; counter4++)
                        {
                            int counter4b = 9 + counter4 * 2;
                            try
                            {
                                string tmpForm = (concDataListAllpresent[i] as List<string>)[counter4b];
                                ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(tmpForm);
                            }
                            catch
                            {
                                dataIsGood = false;
                                ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(" ");
                            }

                            try
                            {
                                string tmpForm = (concDataListAllpresent[i] as List<string>)[counter4b + 1];
                                ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(tmpForm);
                            }
                            catch
                            {
                                dataIsGood = false;
                                ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(" ");
                            }
                        }
                        if (dataIsGood == false) { ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[6] = "False"; } //excludes problematic adsorption data from calculation
                    }
                }

                // With the titrant on, the first six entries of list 0 are copied over and lists 1
                // and 2 are cleared and refilled. With it off, only entry 0 of the stored list 0
                // is set to "False", and its other entries are left as they were.
                if ((titrantInfo[0] as List<string>)[0] == "True")
                {
                    ((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[0] = (titrantInfo[0] as List<string>)[0];
                    ((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[1] = (titrantInfo[0] as List<string>)[1];
                    ((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[2] = (titrantInfo[0] as List<string>)[2];
                    ((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[3] = (titrantInfo[0] as List<string>)[3];
                    ((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[4] = (titrantInfo[0] as List<string>)[4];
                    ((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[5] = (titrantInfo[0] as List<string>)[5];

                    ((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[1] as List<string>).Clear();

                    for (int mycount = 0; mycount < (titrantInfo[1] as List<string>).Count; mycount++)
                    {
                        ((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[1] as List<string>).Add((titrantInfo[1] as List<string>)[mycount]);
                    }

                    ((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[2] as List<string>).Clear();

                    for (int mycount = 0; mycount < (titrantInfo[2] as List<string>).Count; mycount++)
                    {
                        ((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[2] as List<string>).Add((titrantInfo[2] as List<string>)[mycount]);
                    }
                }
                else
                {
                    ((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[0] = "False";
                }

                
            }

            // Marks on ControlCenter that the form closed through Done, whether or not anything
            // changed.
            ControlCenter.doneOnExit = true;
            this.Close();
        }

        /// <summary>
        /// Closes without copying anything back, so the stored set keeps its previous values; both
        /// flags are cleared so that this close records no change.
        /// </summary>
        private void BtnCancel_Click(Object sender, EventArgs e)
        {
            ControlCenter.fileWasModified = false;
            ControlCenter.doneOnExit = false;
            this.Close();
        }

        /// <summary>
        /// Numbers each new row in dataGridIonsConc_fpH by writing the grid's row count into column
        /// 0 of the last row. Once there are at least two rows, the cells at row fpHRowID in
        /// columns 1 and 2 are shaded pink, except the one in column fpHCellID. Example: fpHCellID
        /// 1 shades only column 2.
        /// </summary>
        private void DataGridIonsConc_fpH_RowsAdded(Object sender, DataGridViewRowsAddedEventArgs e)
        {
            // ignoreAllOnRowInsert lets rows be inserted without this numbering and shading.
            if (ignoreAllOnRowInsert) { return; }

            int rowsCount = dataGridIonsConc_fpH.Rows.Count;
            dataGridIonsConc_fpH.Rows[rowsCount - 1].Cells[0].Value = rowsCount.ToString();

            if (rowsCount > 1)
            {
                if (fpHCellID != 1)
                {
                    dataGridIonsConc_fpH[1, fpHRowID].Style.BackColor = Color.Pink;
                }
                if (fpHCellID != 2)
                {
                    dataGridIonsConc_fpH[2, fpHRowID].Style.BackColor = Color.Pink;
                }
            }
        }
    }
}
