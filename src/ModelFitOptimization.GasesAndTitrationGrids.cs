/*
 * Fills two DataGridView tables on the form from result lists of strings that were computed
 * earlier, then draws their plots: one table of gas pressures, concentrations and percentages for
 * each pH row, and one of titration values. Both methods read the same pH-row window
 * (currentStartpHrow to currentEndpHrow, clamped to the data) and record it in
 * currentStartpHrowlist/currentEndpHrowlist. Both keep grid row 0 for units and tint rows whose
 * loop count is too high or whose ionic strength is above 0.5. The shared ignoreedits flag stays
 * raised for the whole build, so any call made meanwhile returns at once.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Media;
using ZedGraph;

#endregion

namespace SyroZo
{
    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {

        /// <summary>
        /// Rebuilds the gas grid for the entry chosen in cmbBxSelectGasSpecies, then plots it. Each
        /// chosen gas gets three columns: pressure, concentration and percent of the summed
        /// pressures. An optional total P or total V column and a final LC column follow them. In
        /// speciationgridGases the header list holds species names at odd indices. In a data list
        /// the concentration sits at the name's index and the pressure sits just after it. The last
        /// three entries are total P, total V and LC.
        /// </summary>
        void MakeODGasesgrid()
        {
            if (ignoreedits)
                return;
            
            // With no pH rows there is nothing to show, and speciationgridpHIf[0] is read just
            // below to locate the loop-counter column.
            if (speciationgridpHIf.Count == 0)
                return;

            bool samecolumns = false;
            // Slot 7 stores SelectedIndex + 1, so a stored 0 never matches any choice and forces a
            // full column rebuild; a match lets the previous columns be reused.
            if (lastgriddrawnoption[7] == cmbBxSelectGasSpecies.SelectedIndex + 1)
            {
                samecolumns = true;
            }
            else
            {
                lastgriddrawnoption[7] = cmbBxSelectGasSpecies.SelectedIndex + 1;
            }

            string speciesString;
            string chosenString = cmbBxSelectGasSpecies.SelectedItem.ToString();
            string heading1string;
            string displayunit1String = cmbBxDisplayUnits.SelectedItem.ToString();
            string columntext;
            double molarityToMolality = 1.0;
            double conversionfactor;
            string unitsString;
            int lasti;
            int nColumns;
            // Index of the last entry in each pH list, which holds the loop-counter string used
            // for row colouring.
            int iterationColumn = (speciationgridpHIf[0] as List<string>).Count - 1;
            double sumgaseswithwater;
            bool addTotalPressureColumn = false;

            // Scale for the total V column: a stored 0.25 shows as 250 in mL or as 0.00025 in m³,
            // and any other unit leaves it unchanged.
            double convertVolumeofstuff = 1.0;
            if (gasVolumeunits == "mL")
                convertVolumeofstuff = 1000.0;
            else if (gasVolumeunits == "m³")
                convertVolumeofstuff = 0.001;

            // Clamps the end row so that list k + 1, read below, stays in range; with 12 lists the
            // end row is at most 10, so the last list read is 11.
            int actualEndRowTotalForLoop = currentEndpHrow;
            if (currentEndpHrow > speciationgridpHIf.Count - 2)
                actualEndRowTotalForLoop = speciationgridpHIf.Count - 2;

            // One more row than there are data rows, because grid row 0 holds units.
            int actualTotalForLoopgas = actualEndRowTotalForLoop - currentStartpHrow + 1;

            bool willbegraphing = false;
            // total V and total P are not species; they are drawn by substituting the combo entry
            // at lastgraphdrawnVP_backup, and when that is -1 the method returns without touching
            // the grid.
            if (chosenString == "total V" || chosenString == "total P")
            {
                if (lastgraphdrawnVP_backup > -1)
                {
                    chosenString = cmbBxSelectGasSpecies.Items[lastgraphdrawnVP_backup].ToString();
                    willbegraphing = true;
                }
            }
            if (!willbegraphing && (chosenString == "total V" || chosenString == "total P"))
            {
                return;
            }

            // Raised only after every early return, so none of those returns can leave it stuck at
            // true.
            ignoreedits = true;

            currentStartpHrowlist[7] = currentStartpHrow;
            currentEndpHrowlist[7] = actualEndRowTotalForLoop;

            progressGridUpdatePanel.Show();
            progressGridUpdatePanel.Refresh();

            // Rows are always cleared, but columns only on a layout change, so reused columns keep
            // their headers, colours and tooltip.
            dataGridfpHOD_Gases.Rows.Clear();
            if (!samecolumns)
                dataGridfpHOD_Gases.Columns.Clear();
            
            List<int> chosenGasesList = new List<int>();
            chosenGasesList.Clear();

            // Concentration factor: mmol/L multiplies by 1000, μmol/L by 1,000,000, and any other
            // unit by 1.
            if (displayunit1String == "mmol/L")
                molarityToMolality = 1000.0;
            else if (displayunit1String == "μmol/L")
                molarityToMolality = 1000000.0;

            // The group box title states whether pressure and volume are fixed, variable or
            // infinite; the initial volume is item 2 of the current set's initial gas parameters.
            heading1string = "Gas Speciation:        ";
            if (gastotalPressureIsFixed == true)
            {
                heading1string += "total P (fixed) = " + gastotalPressureInitial.ToString() + " atm.        ";
            }
            else
            {
                heading1string += "total P = variable (initial P = " + gastotalPressureInitial.ToString() + " atm.)        ";
            }

            if (gasVolumeIsInfinite == true)
            {
                heading1string += " total V = infinite";
            }
            else
            {
                if (gastotalPressureIsFixed == true)
                {
                    heading1string += " total V = variable (initial V = " + (ControlCenter.currentsettings_initialGasParameters[ControlCenter.currentSetNumber] as List<string>)[2] + " " + gasVolumeunits + ")";                
                }
                else
                {
                    heading1string += " total V (fixed) = " + (ControlCenter.currentsettings_initialGasParameters[ControlCenter.currentSetNumber] as List<string>)[2] + " " + gasVolumeunits;
                }
            }

            // Final humidity is shown as equal to the initial value only for an infinite volume or
            // an initial value of exactly "100"; otherwise the final rh reads 100 %.
            if ((gasVolumeIsInfinite == true) || ControlCenter.currentsettings_initialRelativeHumidity[ControlCenter.currentSetNumber] == "100")
            {
                heading1string += "         initial relative humidity (rh) = final rh = " + ControlCenter.currentsettings_initialRelativeHumidity[ControlCenter.currentSetNumber] + " %";
            }
            else
            {
                heading1string += "         initial relative humidity (rh) = " + ControlCenter.currentsettings_initialRelativeHumidity[ControlCenter.currentSetNumber] + " %        final rh = 100 %";
            }

            if (redoxCanExist)
            {
                heading1string += ";           pe = " + redoxValue_pe.ToString() + " ; Eh = " + redoxValue_Eh.ToString() + " volts";
            }

            grpBxGasSpeciation.Text = heading1string; 

           
            if (!samecolumns)
                dataGridfpHOD_Gases.TopLeftHeaderCell.Value = "pH";
            
            // The two ALL options drop 6 or 4 header entries before counting name/value pairs at
            // three columns each; a 12-entry header gives (12-6)*3/2+2 = 11 or (12-4)*3/2+2 = 14.
            // A single species needs 5 columns: three for the gas, one total and LC.
            if (chosenString == "ALL Gases")
            {
                nColumns = (((speciationgridGases[0]) as List<string>).Count - 6) * 3 / 2 + 2;
            }
            else if (chosenString == "ALL (g)+(inert)")
            {
                nColumns = (((speciationgridGases[0]) as List<string>).Count - 4) * 3 / 2 + 2;
            }
            else
            {
                nColumns = 5;
            }

            // With a fixed pressure and an infinite volume, neither total column is shown, so one
            // column is removed; addTotalPressureColumn set to true means no total column.
            if (gastotalPressureIsFixed && gasVolumeIsInfinite)
            {
                nColumns--;
                addTotalPressureColumn = true;
            }

            // Scans the names at odd header indices and stores each name's index; the ALL options
            // collect every match, while a single species stops at its first match.
            for (int index = 1; index < (speciationgridGases[0] as List<string>).Count; index += 2)
            {
                speciesString = (speciationgridGases[0] as List<string>)[index];
                if ((speciesString.EndsWith("(g)")) && chosenString == "ALL Gases")
                {
                    chosenGasesList.Add(index);
                }
                else if (((speciesString.EndsWith("(g)")) || (speciesString == "inert")) && chosenString == "ALL (g)+(inert)")
                {
                    chosenGasesList.Add(index);
                }
                else if (speciesString == chosenString)
                {
                    chosenGasesList.Add(index);
                    break;
                }
            }

            if (!samecolumns)
                dataGridfpHOD_Gases.ColumnCount = nColumns;

            dataGridfpHOD_Gases.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            dataGridfpHOD_Gases.Rows.Add(actualTotalForLoopgas);


            // List k + 1 supplies the pH label for grid row k - currentStartpHrow, and starting at
            // currentStartpHrow + 1 leaves row 0 for units; with a start of 3, k = 4 labels row 1
            // from list 5.
            for (int k = currentStartpHrow + 1; k < actualEndRowTotalForLoop + 1; k++)
            {

                speciesString = (speciationgridpHIf[k + 1] as List<string>)[0];
                dataGridfpHOD_Gases.Rows[k - currentStartpHrow].HeaderCell.Value = speciesString;
            }



            // Headers are written only for a new layout. They go in triples, and every second gas
            // (odd evencolumn) gets a BlanchedAlmond background so neighbouring triples can be
            // told apart.
            if (!samecolumns)
            {
                nColumns = 0;
                int evencolumn = 0;

                for (int j = 0; j < chosenGasesList.Count; j++)
                {
                    speciesString = (speciationgridGases[0] as List<string>)[chosenGasesList[j]];
                    // Headers read "P_<name>" for pressure, "[<name>]" for concentration and
                    // "[<name>]%" for percent.
                    unitsString = "P_" + speciesString;

                    columntext = "[" + speciesString + "]";
                    
                    if (chosenString != "total P" && chosenString != "total V")
                    {
                        speciesString = columntext + "%";
                    }

                    dataGridfpHOD_Gases.Columns[nColumns].HeaderCell.Value = unitsString;
                    dataGridfpHOD_Gases.Columns[nColumns].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (evencolumn % 2 == 1)
                    {
                        dataGridfpHOD_Gases.Columns[nColumns].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                    nColumns++;

                    dataGridfpHOD_Gases.Columns[nColumns].HeaderCell.Value = columntext;
                    dataGridfpHOD_Gases.Columns[nColumns].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (evencolumn % 2 == 1)
                    {
                        dataGridfpHOD_Gases.Columns[nColumns].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                    nColumns++;

                    dataGridfpHOD_Gases.Columns[nColumns].HeaderCell.Value = speciesString;
                    dataGridfpHOD_Gases.Columns[nColumns].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (evencolumn % 2 == 1)
                    {
                        dataGridfpHOD_Gases.Columns[nColumns].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                    nColumns++;

                    evencolumn++;

                }

                // The optional total column shows total P when the pressure is variable, or
                // otherwise total V when the volume is finite; the background alternation carries
                // on from the gas triples.
                if (addTotalPressureColumn == false)
                {
                    if (gastotalPressureIsFixed == false)
                    {
                        dataGridfpHOD_Gases.Columns[nColumns].HeaderCell.Value = "total P";
                        dataGridfpHOD_Gases.Columns[nColumns].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    else if (gasVolumeIsInfinite == false)
                    {
                        dataGridfpHOD_Gases.Columns[nColumns].HeaderCell.Value = "total V";
                        dataGridfpHOD_Gases.Columns[nColumns].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    if (evencolumn % 2 == 1)
                    {
                        dataGridfpHOD_Gases.Columns[nColumns].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                    nColumns++;
                    evencolumn++;
                }

                // LC is always the last column, at ColumnCount - 1, where the tooltip is attached
                // further down.
                dataGridfpHOD_Gases.Columns[nColumns].HeaderCell.Value = "LC";
                dataGridfpHOD_Gases.Columns[nColumns].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (evencolumn % 2 == 1)
                {
                    dataGridfpHOD_Gases.Columns[nColumns].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                }

            }

            // Row 0 holds each column's unit, in the same order as the headers.
            nColumns = 0;


            for (int j = 0; j < chosenGasesList.Count; j++)
            {
                dataGridfpHOD_Gases[nColumns, 0].Value = "atm.";
                nColumns++;
                dataGridfpHOD_Gases[nColumns, 0].Value = displayunit1String;
                nColumns++;
                dataGridfpHOD_Gases[nColumns, 0].Value = "%";                  // percent                
                nColumns++;
            }

            bool totalPAdded = false;
            bool totalVAdded = false;

            // Uses the same branch order as the header code; the two flags tell the fill loop
            // whether total P or total V goes in that column.
            if (gastotalPressureIsFixed == false)
            {
                dataGridfpHOD_Gases[nColumns, 0].Value = "atm.";
                totalPAdded = true;
            }
            else if (gasVolumeIsInfinite == false)
            {
                dataGridfpHOD_Gases[nColumns, 0].Value = gasVolumeunits;
                totalVAdded = true;
            }

            // Data lists are read at the same positions as the header, so lasti - 3, lasti - 2 and
            // lasti - 1 address total P, total V and LC.
            lasti = (speciationgridGases[0] as List<string>).Count;

            // Now filling up the cells      
            for (int k = currentStartpHrow + 1; k < actualEndRowTotalForLoop + 1; k++)
            {
                // Adds the pressure entries at even indices from 2 up to below lasti - 3 to form
                // the percent denominator; pressures of 0.2, 0.3 and 0.5 sum to 1.0, so the gas at
                // 0.3 shows 30.
                sumgaseswithwater = 0.0;
                for (int j = 2; j < lasti - 3; j += 2)
                {
                    speciesString = (speciationgridGases[k + 1] as List<string>)[j];
                    sumgaseswithwater += Convert.ToDouble(speciesString);
                }

                nColumns = 0;               // these are the columns, which may be different from the rows

                for (int j = 0; j < chosenGasesList.Count; j++)         //  i = 0, 1, 2, 3, ..., (numberofgases-1) counts nColumns instead of the rows in speciationgrids!!
                {
                    int speciesindex = chosenGasesList[j];

                    // The pressure string is shown unchanged and kept in speciespressureString,
                    // because speciesString is reused for the concentration.
                    speciesString = (speciationgridGases[k + 1] as List<string>)[speciesindex + 1];

                    dataGridfpHOD_Gases[nColumns, k - currentStartpHrow].Value = speciesString;

                    string speciespressureString = speciesString;

                    nColumns++;

                    // With an infinite gas volume, the concentration cell shows "Infinite", or "0"
                    // when the gas's pressure string is exactly "0".
                    if (gasVolumeIsInfinite == true && speciesString == "0")
                    {
                        dataGridfpHOD_Gases[nColumns, k - currentStartpHrow].Value = "0";
                    }
                    else if (gasVolumeIsInfinite == true)
                    {
                        dataGridfpHOD_Gases[nColumns, k - currentStartpHrow].Value = "Infinite";
                    }
                    else
                    {
                        // With a finite volume, the value at the name's index is scaled by the
                        // unit factor; 0.0021 shown in mmol/L becomes 2.1.
                        speciesString = (speciationgridGases[k + 1] as List<string>)[(speciesindex)];
                        conversionfactor = Convert.ToDouble(speciesString) * molarityToMolality;
                        dataGridfpHOD_Gases[nColumns, k - currentStartpHrow].Value = conversionfactor.ToString();

                    }
                    nColumns++;

                    // Percent is 0 when the pressures sum to zero or the row's total V entry is
                    // "0", which avoids dividing by zero; otherwise it is pressure × 100 / sum.
                    if (sumgaseswithwater == 0 || (speciationgridGases[k + 1] as List<string>)[lasti - 2] == "0")
                    {
                        conversionfactor = 0;
                    }
                    else
                    {
                        conversionfactor = Convert.ToDouble(speciespressureString) * 100 / sumgaseswithwater;
                    }
                    dataGridfpHOD_Gases[nColumns, k - currentStartpHrow].Value = conversionfactor.ToString();

                    nColumns++;

                }
                				
				// Filled only when the total column exists: total P is copied as text, and total V
				// is scaled by convertVolumeofstuff.
				if (addTotalPressureColumn == false)
                {
					if (totalPAdded == true)
                    {
						speciesString = (speciationgridGases[k + 1] as List<string>)[lasti - 3];
					
						dataGridfpHOD_Gases[nColumns, k - currentStartpHrow].Value = speciesString;
					}
					if (totalVAdded == true)
                    {						
						speciesString = (speciationgridGases[k + 1] as List<string>)[lasti - 2];

						conversionfactor = Convert.ToDouble(speciesString) * convertVolumeofstuff;
					
						dataGridfpHOD_Gases[nColumns, k - currentStartpHrow].Value = conversionfactor.ToString();

					}

					nColumns++;
				}

                // When the total column is absent, nColumns already points at the LC column right
                // after the gas triples.
                speciesString = (speciationgridGases[k + 1] as List<string>)[lasti - 1];
                dataGridfpHOD_Gases[nColumns, k - currentStartpHrow].Value = speciesString;                     // iter	

            }

            // Builds the list of combo indices to plot. ALL keeps every entry except "ALL Gases",
            // "total V" and "total P". Overlay removes the current choice and appends it again at
            // the end. Otherwise the list holds only the current choice and existing curves are
            // emptied.
            if (cmbBxSelectGasSpecies.SelectedItem.ToString() == "ALL Gases" || cmbBxSelectGasSpecies.SelectedItem.ToString() == "ALL (g)+(inert)")
            {
                zgGasesResultsList.Clear();
                for (int j = 0; j < cmbBxSelectGasSpecies.Items.Count; j++)
                {
                    speciesString = cmbBxSelectGasSpecies.Items[j].ToString();
                    if (speciesString != "ALL Gases" && speciesString != "total V" && speciesString != "total P")
                        zgGasesResultsList.Add(j);
                }
            }
            else if (chkBxGasesOverlay.Checked == true)
            {
                for (int j = 0; j < zgGasesResultsList.Count; j++)
                {
                    if ((int)zgGasesResultsList[j] == cmbBxSelectGasSpecies.SelectedIndex)
                    {
                        zgGasesResultsList.RemoveAt(j);
                    }
                }
                zgGasesResultsList.Add(cmbBxSelectGasSpecies.SelectedIndex);
            }
            else
            {
                zgGasesResultsList.Clear();
                zgGasesResultsList.Add(cmbBxSelectGasSpecies.SelectedIndex);
                for (int i = 0; i < curveSetGasesResults.Count; i++)
                {
                    (curveSetGasesResults[i] as LineItem).Clear();
                }
            }

            // Each listed index is plotted, with true passed only for the last one; in ALL mode
            // the shared y limits are reset to 0 before drawing.
            if (rdBtGasPlotPercent.Checked == true && chkBxGasesOverlay.Checked == true && chkBxInclude_Aqueous_Solids.Checked == false)
            {
                for (int j = 0; j < zgGasesResultsList.Count; j++)
                {
                    if (j == zgGasesResultsList.Count - 1)
                        PlotODGasesgrid((int)zgGasesResultsList[j], true);
                    else
                        PlotODGasesgrid((int)zgGasesResultsList[j], false);
                }
            }
            else if (cmbBxSelectGasSpecies.SelectedItem.ToString() == "ALL Gases" || cmbBxSelectGasSpecies.SelectedItem.ToString() == "ALL (g)+(inert)")
            {
                zgGasesResultsGlobalYmax = 0.0;
                zgGasesResultsGlobalYmin = 0.0;
                for (int j = 0; j < zgGasesResultsList.Count; j++)
                {
                    if (j == zgGasesResultsList.Count - 1)
                        PlotODGasesgrid((int)zgGasesResultsList[j], true);
                    else
                        PlotODGasesgrid((int)zgGasesResultsList[j], false);
                }
            }
            else
            {
                PlotODGasesgrid(cmbBxSelectGasSpecies.SelectedIndex, true);
            }

            // The LC tooltip is written only when columns were rebuilt, since a reused column
            // still carries it.
            if (!samecolumns)
            {
                columntext = "";

                columntext += "\r\nLC = loop counter";
                columntext += "\r\n     1st number = number of loops needed to meet all the criteria";
                columntext += "\r\n     2nd number = number of subloops the Newton-Raphson Method was used to calculate aqueous & gas concentrations";
                columntext += "\r\n     3rd number = number of subloops performed to calculate the solids concentrations";
                columntext += "\r\n\r\nIf LC or I are too large, then row will be red or pink.";


                dataGridfpHOD_Gases.Columns[dataGridfpHOD_Gases.ColumnCount - 1].ToolTipText = columntext;
            }

            // Now turn red or pink the rows that had a large iteration count or high ionic strengths
            // Large iteration values and I only begin to affect the results around roughly I > 0.5

            int iterationvalue = Convert.ToInt32(txtBxMaxNoOfIterations.Text);

            string itervalueString; 
            

            // Uses the same mapping as the fill loop (list k + 1 to grid row k -
            // currentStartpHrow); ionic strength comes from entry 1 of the pH list and is stored
            // in the ionicStrength field.
            for (int k = currentStartpHrow + 1; k < actualEndRowTotalForLoop + 1; k++)
            {
                
                itervalueString = (speciationgridpHIf[k + 1] as List<string>)[iterationColumn];

                bool largeionicstrength = false;
                bool largeiterations = false;

                ionicStrength = Convert.ToDouble((speciationgridpHIf[k + 1] as List<string>)[1]);
                

                if (ionicStrength > 0.5)
                {
                    largeionicstrength = true;
                }

                // Only the text before the first '.' (the loop count) is compared, so the string
                // must contain a '.' or Substring throws; "37.5.2" against a maximum of 30 gives
                // 37 > 30.
                itervalueString = itervalueString.Substring(0, itervalueString.IndexOf("."));

                if (Convert.ToInt32(itervalueString) > iterationvalue)
                {
                    largeiterations = true;
                }

                // Too many loops outranks high ionic strength; odd k gets the stronger shade (Red
                // or Pink) and even k the lighter one (Salmon or LightPink), which keeps rows
                // striped.
                if (largeiterations && k % 2 == 1)
                {
                    dataGridfpHOD_Gases.Rows[k - currentStartpHrow].DefaultCellStyle.BackColor = Color.Red;
                }
                else if (largeiterations)
                {
                    dataGridfpHOD_Gases.Rows[k - currentStartpHrow].DefaultCellStyle.BackColor = Color.Salmon;
                }
                else if (largeionicstrength && k % 2 == 1)
                {
                    dataGridfpHOD_Gases.Rows[k - currentStartpHrow].DefaultCellStyle.BackColor = Color.Pink;
                }
                else if (largeionicstrength)
                {
                    dataGridfpHOD_Gases.Rows[k - currentStartpHrow].DefaultCellStyle.BackColor = Color.LightPink;
                }

            }

            // Autosizing stays off during filling and is turned on only now; the width then
            // becomes the displayed columns plus the row headers plus 20 pixels.
            dataGridfpHOD_Gases.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridfpHOD_Gases.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders);
            dataGridfpHOD_Gases.Width = dataGridfpHOD_Gases.Columns.GetColumnsWidth(DataGridViewElementStates.Displayed);
            dataGridfpHOD_Gases.Width += dataGridfpHOD_Gases.RowHeadersWidth + 20;

            ignoreedits = false;

            progressGridUpdatePanel.Hide();


        }



        /// <summary>
        /// Fills the titration grid from titrationList and then calls PlotODTitration, but only
        /// when lastgriddrawnoption[9] is nonzero; it clears that flag at the end. Columns are not
        /// created here, so the grid must already have at least seven.
        /// </summary>
        void MakeODTitrationgrid()
        {
            if (ignoreedits)
                return;

            
            if (speciationgridpHIf.Count == 0)
                return;
            

            if (lastgriddrawnoption[9] == 0 )
                return;

            ignoreedits = true;

            dataGridfpHOD_Titration.Rows.Clear();

            progressGridUpdatePanel.Show();
            progressGridUpdatePanel.Refresh();

            string columntext;

            string columnheader1;
            string columnheader2;

            double volumeconvert = 1.0;
            double molarityToMolality = 1.0;

            double conversionfactor;

            // Index of the LC entry in each pH list, used for row colouring.
            int lasti = (speciationgridpHIf[0] as List<string>).Count - 1;

            // FIGURE OUT THE CURRENT END ROW
            int actualEndRowTotalForLoop = currentEndpHrow;
            // Same clamp as the gas grid, keeping list k + 1 in range.
            if (currentEndpHrow > speciationgridpHIf.Count - 2)
                actualEndRowTotalForLoop = speciationgridpHIf.Count - 2;

            int actualTotalForLoopgas = actualEndRowTotalForLoop - currentStartpHrow + 1;

            currentStartpHrowlist[9] = currentStartpHrow;
            currentEndpHrowlist[9] = actualEndRowTotalForLoop;

            dataGridfpHOD_Titration.TopLeftHeaderCell.Value = "pH";
            dataGridfpHOD_Titration.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            dataGridfpHOD_Titration.Rows.Add(actualTotalForLoopgas);

            // List k (from currentStartpHrow) goes to grid row k - currentStartpHrow + 1, so row 0
            // stays free for units; stopping before the end row fills rows 1 up to end minus
            // start.
            for (int k = currentStartpHrow; k < actualEndRowTotalForLoop; k++)
            {
                columntext = (titrationList[k] as List<string>)[0];                     // pH                  
                dataGridfpHOD_Titration.Rows[k - currentStartpHrow + 1].HeaderCell.Value = columntext;
            }

            // The unit texts come from the radio-button captions; row 0 shows the volume unit over
            // columns 0 and 1 and the concentration unit over column 2.
            columnheader1 = rdbtPlotTitrant_mL.Text;        // volume
            columnheader2 = rdbtPlotTitrant_molL.Text;

            dataGridfpHOD_Titration[0, 0].Value = columnheader1;
            dataGridfpHOD_Titration[1, 0].Value = columnheader1;
            dataGridfpHOD_Titration[2, 0].Value = columnheader2;

            // Uses the same factor rules as the gas grid: mL ×1000, m³ ×0.001, mmol/L ×1000,
            // μmol/L ×1,000,000.
            if (columnheader1 == "mL")
                volumeconvert = 1000.0;
            else if (columnheader1 == "m³")
                volumeconvert = 0.001;

            if (columnheader2 == "mmol/L")
                molarityToMolality = 1000.0;
            else if (columnheader2 == "μmol/L")
                molarityToMolality = 1000000.0;

            // Checking acid-minus-base flips the sign of the volume added and the equivalents, but
            // not the total volume; 0.002 shown in mL becomes 2, or -2 when checked.
            double signAdjustment = 1.0;

            if (chkBxPlotAcidMinusBase.Checked == false)
            {
                if (redoxCanExist==false)
                    grpBxTitrationSummary.Text = "Titration Summary (Base-Acid)";
                else
                    grpBxTitrationSummary.Text = "Titration Summary (Base-Acid);      pe = " + redoxValue_pe.ToString() + " ; Eh = " + redoxValue_Eh.ToString() + " volts";             
            }
            else
            {
                signAdjustment = -1.0;
                if (redoxCanExist == false)
                    grpBxTitrationSummary.Text = "Titration Summary (Acid-Base)";
                else
                    grpBxTitrationSummary.Text = "Titration Summary (Acid-Base);      pe = " + redoxValue_pe.ToString() + " ; Eh = " + redoxValue_Eh.ToString() + " volts";             
            }

            // Source entries are 1 volume added, 6 total volume, 2 equivalents, then 3 buffer
            // capacity, 4 pe, 5 Eh and 7 LC; the last four are copied as text unchanged.
            for (int k = currentStartpHrow; k < actualEndRowTotalForLoop; k++)
            {
                conversionfactor = signAdjustment * volumeconvert * Convert.ToDouble((titrationList[k] as List<string>)[1]);
                dataGridfpHOD_Titration[0, k - currentStartpHrow + 1].Value = conversionfactor.ToString();       // base volume added

                conversionfactor = volumeconvert * Convert.ToDouble((titrationList[k] as List<string>)[6]);
                dataGridfpHOD_Titration[1, k - currentStartpHrow + 1].Value = conversionfactor.ToString();       // total volume

                conversionfactor = signAdjustment * molarityToMolality * Convert.ToDouble((titrationList[k] as List<string>)[2]);
                dataGridfpHOD_Titration[2, k - currentStartpHrow + 1].Value = conversionfactor.ToString();       // base molarity added

                dataGridfpHOD_Titration[3, k - currentStartpHrow + 1].Value = (titrationList[k] as List<string>)[3];  // Buffer Capacity (eqv/L)

                dataGridfpHOD_Titration[4, k - currentStartpHrow + 1].Value = (titrationList[k] as List<string>)[4];  // pe

                dataGridfpHOD_Titration[5, k - currentStartpHrow + 1].Value = (titrationList[k] as List<string>)[5];  // Eh (volts)

                dataGridfpHOD_Titration[6, k - currentStartpHrow + 1].Value = (titrationList[k] as List<string>)[7];  // LC number
            }

            // Every column gets the same tooltip explaining the sign convention, the units, ß and
            // LC.
            for (int j = 0; j < dataGridfpHOD_Titration.ColumnCount; j++)
            {
                columntext = "Volume Added (" + columnheader1 + ") = (Volume Base Added) - (Volume Acid Added)\r\nTotal Volume (" + columnheader1 + ") = (Initial Volume of Container) + (Volume Added)" +
                                "\r\n\r\nEquivalent Concentration (" + columnheader2 + ") = equivalent concentration present per liter of original volume in the container" +
                                "\r\n\r\nß = Buffer Capacity\r\n1/ß = 1st derivative of titration curve";

                columntext += "\r\n\r\nLC = loop counter";
                columntext += "\r\n     1st number = number of loops needed to meet all the criteria";
                columntext += "\r\n     2nd number = number of subloops the Newton-Raphson Method was used to calculate aqueous & gas concentrations";
                columntext += "\r\n     3rd number = number of subloops performed to calculate the solids concentrations";
                columntext += "\r\n\r\nIf LC or I are too large, then row will be red or pink.";

                dataGridfpHOD_Titration.Columns[j].ToolTipText = columntext;
            }

            // Now turn red or pink the rows that had a large iteration count or high ionic strengths
            // Large iteration values and I only begin to affect the results around roughly I > 0.5

            int iterationvalue = Convert.ToInt32(txtBxMaxNoOfIterations.Text);

            // Colouring reads speciationgridpHIf lists k + 1 for grid row k - currentStartpHrow,
            // the same as the gas grid, rather than titrationList.
            for (int k = currentStartpHrow + 1; k < actualEndRowTotalForLoop + 1; k++)
            {

                columntext = (speciationgridpHIf[k + 1] as List<string>)[lasti];

                bool largeionicstrength = false;
                bool largeiterations = false;

                ionicStrength = Convert.ToDouble((speciationgridpHIf[k + 1] as List<string>)[1]);
                

                if (ionicStrength > 0.5)
                {
                    largeionicstrength = true;
                }

                // Same rule as the gas grid: the text before the first '.' is the loop count, and
                // a string with no '.' makes Substring throw.
                columntext = columntext.Substring(0, columntext.IndexOf("."));

                if (Convert.ToInt32(columntext) > iterationvalue)
                {
                    largeiterations = true;
                }

                if (largeiterations && k % 2 == 1)
                {
                    dataGridfpHOD_Titration.Rows[k - currentStartpHrow].DefaultCellStyle.BackColor = Color.Red;
                }
                else if (largeiterations)
                {
                    dataGridfpHOD_Titration.Rows[k - currentStartpHrow].DefaultCellStyle.BackColor = Color.Salmon;
                }
                else if (largeionicstrength && k % 2 == 1)
                {
                    dataGridfpHOD_Titration.Rows[k - currentStartpHrow].DefaultCellStyle.BackColor = Color.Pink;
                }
                else if (largeionicstrength)
                {
                    dataGridfpHOD_Titration.Rows[k - currentStartpHrow].DefaultCellStyle.BackColor = Color.LightPink;
                }

            }

            dataGridfpHOD_Titration.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridfpHOD_Titration.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders);
            dataGridfpHOD_Titration.Width = dataGridfpHOD_Titration.Columns.GetColumnsWidth(DataGridViewElementStates.Displayed);
            dataGridfpHOD_Titration.Width += dataGridfpHOD_Titration.RowHeadersWidth + 20;

            ignoreedits = false;

            progressGridUpdatePanel.Hide();

            // Clearing the flag means later calls do nothing until the flag is set nonzero again;
            // the plot is drawn after ignoreedits is lowered.
            lastgriddrawnoption[9] = 0; 

            PlotODTitration();
        }

    }
}
