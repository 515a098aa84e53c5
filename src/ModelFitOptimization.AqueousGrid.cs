/*
 * Fills the aqueous-speciation results grid from the solver's pH-indexed tables, one row per pH
 * step between the current start and end rows, plus a units row on top. The selected combo-box
 * item picks one of three layouts: ionic-strength columns taken from speciationgridpHIf, H(+) and
 * OH(-) activities computed from each pH, or, for a chosen ion, an activity/concentration/percent
 * triple for each dissolved species read from speciationgridAqueous. Headers, shading and tooltips
 * are rebuilt only when the selection differs from the last draw, while rows are rebuilt every
 * time. The ion layout also updates the overlay list and replots it through PlotODAqueousgrid.
 * Every layout ends by tinting rows that exceed the loop or ionic-strength limits and sizing the
 * grid to its columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {

        // --------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------
        // Aqueous Grid
        // --------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------
        private void MakeODAqueousgrid()
        {
            // While a rebuild is running, this flag is set (further down) and cleared at the end,
            // so any nested call returns here without touching the grid.
            if (ignoreedits)
            {
                return;
            }

            // speciationgridpHIf keeps a header list at index 0 and one string list per pH step
            // after it; with no entries there is nothing to show.
            if (speciationgridpHIf.Count == 0)
            {
                return;
            }

            bool updatingcolumns = false;
            // When the same item is selected as last time, the existing columns, headers, colours
            // and tooltips are kept and only rows are refilled. The stored value is offset by one,
            // so a stored 0 never matches a selected item.
            if (lastgriddrawnoption[5] == cmbBxSelectAqueousIon.SelectedIndex + 1)
            {
                updatingcolumns = true;
            }
            else
            {
                lastgriddrawnoption[5] = cmbBxSelectAqueousIon.SelectedIndex + 1;
            }

            // Rows are always rebuilt because the pH range or units may have changed, but columns
            // are dropped only when the layout itself changes.
            dataGridfpHOD_Aqueous.Rows.Clear();

            if (!updatingcolumns) dataGridfpHOD_Aqueous.Columns.Clear();

            // Refresh paints the progress panel immediately, because the rest of the method runs
            // on the UI thread without returning to the message loop.
            progressGridUpdatePanel.Show();
            progressGridUpdatePanel.Refresh();

            // Raised for the whole rebuild so nested calls stop at the check above; it is lowered
            // again just before the panel is hidden.
            ignoreedits = true;

            string value = "";
            string convert = cmbBxSelectAqueousIon.SelectedItem.ToString();
            int numberofcolumns2;
            string displayunits = cmbBxDisplayUnits.SelectedItem.ToString();
            string strippedvalue;
            string valuesym;
            double conversion_factor = 1;
            double convertedvalue;
            double aquaionhydrationnumber;

            string tempstring;
            int tempint;
            int temp2;

            // Index of the last column in each speciationgridpHIf row, which the code reads as the
            // loop-counter text (LC) in every layout.
            int ionsinsoln = (speciationgridpHIf[0] as List<string>).Count - 1;
            int bestconclusioncolumn = -1;
            string loopcountervalue;

            int endpHrow = currentEndpHrow;

            // The data for pH index i sits at speciationgridpHIf[i + 1], so the highest usable
            // index is Count - 2. With 12 entries, an end row of 15 is clamped to 10.
            if (currentEndpHrow > speciationgridpHIf.Count - 2)
                endpHrow = speciationgridpHIf.Count - 2;

            // One extra grid row is allocated for units. Example: start 0 and end 4 give 5 rows;
            // grid rows 1 to 4 show pH indices 1 to 4, read from speciationgridpHIf[2] to [5], and
            // row 0 holds the units.
            int numberofrows = endpHrow - currentStartpHrow + 1;

            // Index 5 is the same slot this grid uses in lastgriddrawnoption, and it records the
            // range actually drawn after clamping.
            currentStartpHrowlist[5] = currentStartpHrow;
            currentEndpHrowlist[5] = endpHrow;

            // Source values are in mol/L, so the factor stays 1 unless milli- or micromoles are
            // chosen.
            if (displayunits == "mmol/L")
            {
                conversion_factor = 1000;
            }
            else if (displayunits == "μmol/L")
            {
                conversion_factor = 1000000;
            }

            if (!updatingcolumns) dataGridfpHOD_Aqueous.TopLeftHeaderCell.Value = "pH";

            if (convert == "Ionic Strength")
            {
                grpBxAqueousSpeciation.Text = "Aqueous Speciation (Note that the \"Ionic Strength\" values are not plotted.)";

                // The header list includes the pH column at index 0, so the grid gets one column
                // fewer than the header list has entries.
                numberofcolumns2 = (speciationgridpHIf[0] as List<string>).Count;

                if (!updatingcolumns) dataGridfpHOD_Aqueous.ColumnCount = numberofcolumns2 - 1;
                dataGridfpHOD_Aqueous.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                dataGridfpHOD_Aqueous.Rows.Add(numberofrows);

                // Each grid row header shows the pH text from column 0 of its source row, using
                // the row mapping described above.
                for (int i = currentStartpHrow + 1; i < endpHrow + 1; i++)
                {
                    value = (speciationgridpHIf[i + 1] as List<string>)[0];

                    dataGridfpHOD_Aqueous.Rows[i - currentStartpHrow].HeaderCell.Value = value;
                }

                if (!updatingcolumns)
                {
                    for (int j = 1; j < numberofcolumns2; j++)
                    {
                        dataGridfpHOD_Aqueous.Columns[j - 1].HeaderCell.Value = (speciationgridpHIf[0] as List<string>)[j];

                        // Header index j maps to grid column j - 1, so even j shades every second
                        // grid column, starting with the second.
                        if ((j % 2) == 0)
                        {
                            dataGridfpHOD_Aqueous.Columns[j - 1].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                        }
                    }
                    // Checks the column before last and, if it is unshaded, shades the last
                    // column.
                    if (dataGridfpHOD_Aqueous.Columns[dataGridfpHOD_Aqueous.ColumnCount - 2].DefaultCellStyle.BackColor != Color.BlanchedAlmond)
                    {
                        dataGridfpHOD_Aqueous.Columns[numberofcolumns2 - 2].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                }

                // Row 0 is cleared in every column and then carries the unit only in the first
                // column, because only that column is scaled below.
                for (int j = 1; j < numberofcolumns2; j++)
                {
                    dataGridfpHOD_Aqueous.Columns[j - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridfpHOD_Aqueous[j - 1, 0].Value = "";
                }

                dataGridfpHOD_Aqueous[0, 0].Value = displayunits;

                for (int i = currentStartpHrow + 1; i < endpHrow + 1; i++)
                {
                    // Columns 1 to Count - 2 are parsed as numbers, but only column 1 is
                    // multiplied by the unit factor; the rest are shown unscaled.
                    for (int j = 1; j < numberofcolumns2 - 1; j++)
                    {
                        convertedvalue = Convert.ToDouble((speciationgridpHIf[i + 1] as List<string>)[j]);

                        if (j == 1) convertedvalue = convertedvalue * conversion_factor;

                        value = convertedvalue.ToString();
                        dataGridfpHOD_Aqueous[j - 1, i - currentStartpHrow].Value = value;
                    }
                    // The last source column is copied as text, not parsed, because the
                    // loop-counter text is split at a period further down.
                    value = (speciationgridpHIf[i + 1] as List<string>)[numberofcolumns2 - 1];
                    dataGridfpHOD_Aqueous[numberofcolumns2 - 2, i - currentStartpHrow].Value = value;
                }
            }
            else if (convert == "H(+) & OH(-)")
            {


                // The doubled ampersand shows as a single "&" in the group box, since a single one
                // would be taken as a mnemonic marker.
                grpBxAqueousSpeciation.Text = "Aqueous Speciation (Note that the \"H(+) && OH(-)\" values are not plotted.)";


                if (!updatingcolumns) dataGridfpHOD_Aqueous.ColumnCount = 3;
                dataGridfpHOD_Aqueous.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                dataGridfpHOD_Aqueous.Rows.Add(numberofrows);

                for (int i = currentStartpHrow + 1; i < endpHrow + 1; i++)
                {
                    value = (speciationgridpHIf[i + 1] as List<string>)[0];

                    dataGridfpHOD_Aqueous.Rows[i - currentStartpHrow].HeaderCell.Value = value;
                }

                if (!updatingcolumns)
                {
                    dataGridfpHOD_Aqueous.Columns[0].HeaderCell.Value = "(H(+))";
                    dataGridfpHOD_Aqueous.Columns[1].HeaderCell.Value = "(OH(-))";
                    dataGridfpHOD_Aqueous.Columns[2].HeaderCell.Value = "LC";
                    dataGridfpHOD_Aqueous.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridfpHOD_Aqueous.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridfpHOD_Aqueous.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

                    dataGridfpHOD_Aqueous.Columns[0].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    dataGridfpHOD_Aqueous.Columns[2].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                }

                dataGridfpHOD_Aqueous[0, 0].Value = displayunits;
                dataGridfpHOD_Aqueous[1, 0].Value = displayunits;

                for (int i = currentStartpHrow + 1; i < endpHrow + 1; i++)
                {
                    // Both activities come from the row's pH alone. Example: pH 7.5 gives (H+) =
                    // 10^-7.5 ≈ 3.16e-8 and (OH-) = 10^-(14 - 7.5) ≈ 3.16e-7 mol/L, or 3.16e-5 and
                    // 3.16e-4 when mmol/L is chosen.
                    value = (speciationgridpHIf[i + 1] as List<string>)[0];

                    convertedvalue = Convert.ToDouble(value);
                    aquaionhydrationnumber = 14 - convertedvalue;
                    convertedvalue = Math.Pow(10, -convertedvalue) * conversion_factor;
                    value = convertedvalue.ToString();
                    dataGridfpHOD_Aqueous[0, i - currentStartpHrow].Value = value;

                    aquaionhydrationnumber = Math.Pow(10, -aquaionhydrationnumber) * conversion_factor;
                    value = aquaionhydrationnumber.ToString();
                    dataGridfpHOD_Aqueous[1, i - currentStartpHrow].Value = value;

                    // The third column shows the loop-counter text from the last source column,
                    // unchanged.
                    dataGridfpHOD_Aqueous[2, i - currentStartpHrow].Value = (speciationgridpHIf[i + 1] as List<string>)[ionsinsoln];
                }
            }
            else
            {
                int result = 0;
                double totalconcentration;

                // When redox can exist, the current pe and Eh values are appended to the title.
                if (!redoxCanExist)
                {
                    grpBxAqueousSpeciation.Text = "Aqueous Speciation";
                }
                else
                {
                    grpBxAqueousSpeciation.Text = "Aqueous Speciation" + ";           pe = " + redoxValue_pe.ToString() + " ; Eh = " + redoxValue_Eh.ToString() + " volts";
                }

                // Looks for the entry whose header list has the selected text at index 1. If
                // nothing matches, result stays 0 and the first entry is shown.
                for (int i = 0; i < speciationgridAqueous.Count; i++)
                {
                    tempstring = ((speciationgridAqueous[i] as ArrayList)[0] as List<string>)[1];

                    if (tempstring == convert)
                    {
                        result = i;
                        break;
                    }
                }

                // Counts the species that get columns: no solids, liquids, gases or names ending
                // in LC, and no H2CO3(0) when H2CO3* display is on. The last header entry is never
                // counted.
                numberofcolumns2 = ((speciationgridAqueous[result] as ArrayList)[0] as List<string>).Count - 1;

                tempint = 0;
                for (int j = 1; j < numberofcolumns2; j++)
                {
                    tempstring = ((speciationgridAqueous[result] as ArrayList)[0] as List<string>)[j];
                    {
                        if (!tempstring.EndsWith("(s)") && !tempstring.EndsWith("(ℓ)") && !tempstring.EndsWith("(g)") && !tempstring.EndsWith("LC"))
                        {
                            if (tempstring == "H2CO3(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
                            {
                            }
                            else
                            {
                                tempint = tempint + 1;
                            }
                        }
                    }
                }

                numberofcolumns2 = tempint;

                // Three columns per shown species, followed by one LC column. Example: 4 species
                // give 13 columns.
                if (!updatingcolumns) dataGridfpHOD_Aqueous.ColumnCount = numberofcolumns2 * 3 + 1;
                dataGridfpHOD_Aqueous.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                dataGridfpHOD_Aqueous.Rows.Add(numberofrows);

                for (int i = currentStartpHrow + 1; i < endpHrow + 1; i++)
                {
                    value = (speciationgridpHIf[i + 1] as List<string>)[0];

                    dataGridfpHOD_Aqueous.Rows[i - currentStartpHrow].HeaderCell.Value = value;
                }

                if (!updatingcolumns)
                {
                    tempint = 0;
                    // Walks the same header entries as the count above, so the triples written
                    // here fill exactly the columns allocated.
                    for (int j = 1; j < ((speciationgridAqueous[result] as ArrayList)[0] as List<string>).Count - 1; j++)
                    {
                        tempstring = ((speciationgridAqueous[result] as ArrayList)[0] as List<string>)[j];
                        {
                            if (!tempstring.EndsWith("(s)") && !tempstring.EndsWith("(ℓ)") && !tempstring.EndsWith("(g)"))
                            {
                                // In H2CO3* mode, H2CO3(0) gets no columns; its index is kept so
                                // its values can be added to CO2(0) when the rows are filled.
                                if (tempstring == "H2CO3(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
                                {
                                    bestconclusioncolumn = j;
                                }
                                else
                                {
                                    // In H2CO3* mode, CO2(0) is labelled H2CO3*(0), the sum of the
                                    // two neutral carbonate species.
                                    if (tempstring == "CO2(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber]) tempstring = "H2CO3*(0)";

                                    strippedvalue = tempstring;
                                    valuesym = "[" + strippedvalue + "]";
                                    value = "(" + strippedvalue + ")";
                                    strippedvalue = valuesym + "%";

                                    // Species number tempint owns columns 3·tempint to 3·tempint +
                                    // 2: activity in parentheses, concentration in brackets, and
                                    // percent as the bracketed name followed by %.
                                    temp2 = tempint * 3;
                                    dataGridfpHOD_Aqueous.Columns[temp2 + 0].HeaderCell.Value = value;
                                    dataGridfpHOD_Aqueous.Columns[temp2 + 0].SortMode = DataGridViewColumnSortMode.NotSortable;
                                    dataGridfpHOD_Aqueous.Columns[temp2 + 1].HeaderCell.Value = valuesym;
                                    dataGridfpHOD_Aqueous.Columns[temp2 + 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                    dataGridfpHOD_Aqueous.Columns[temp2 + 2].HeaderCell.Value = strippedvalue;
                                    dataGridfpHOD_Aqueous.Columns[temp2 + 2].SortMode = DataGridViewColumnSortMode.NotSortable;

                                    // Every second species triple is shaded, starting with the
                                    // second.
                                    if (tempint % 2 == 1)
                                    {
                                        dataGridfpHOD_Aqueous.Columns[temp2 + 0].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                                        dataGridfpHOD_Aqueous.Columns[temp2 + 1].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                                        dataGridfpHOD_Aqueous.Columns[temp2 + 2].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                                    }
                                    tempint = tempint + 1;
                                }
                            }
                        }
                    }
                    // The LC column comes right after the last triple, at index 3 × (number of
                    // shown species).
                    dataGridfpHOD_Aqueous.Columns[tempint * 3 + 0].HeaderCell.Value = "LC";
                    dataGridfpHOD_Aqueous.Columns[tempint * 3 + 0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // LC is shaded only when the colour name of the column before it reads "0",
                    // which the BlanchedAlmond shading above never gives, so LC continues the
                    // alternation after an unshaded triple.
                    if (dataGridfpHOD_Aqueous.Columns[tempint * 3 - 1].DefaultCellStyle.BackColor.Name == "0")
                    {
                        dataGridfpHOD_Aqueous.Columns[tempint * 3 + 0].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                }

                tempint = 0;
                // Row 0 gets the unit for the activity and concentration columns and "%" for the
                // percent column, using the same species filter as the headers.
                for (int i = 1; i < ((speciationgridAqueous[result] as ArrayList)[0] as List<string>).Count - 1; i++)
                {
                    tempstring = ((speciationgridAqueous[result] as ArrayList)[0] as List<string>)[i];
                    {
                        if (!tempstring.EndsWith("(s)") && !tempstring.EndsWith("(ℓ)") && !tempstring.EndsWith("(g)"))
                        {
                            if (tempstring == "H2CO3(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
                            {
                            }
                            else
                            {
                                temp2 = tempint * 3;
                                dataGridfpHOD_Aqueous[temp2 + 0, 0].Value = displayunits;
                                dataGridfpHOD_Aqueous[temp2 + 1, 0].Value = displayunits;
                                dataGridfpHOD_Aqueous[temp2 + 2, 0].Value = "%";
                                tempint = tempint + 1;
                            }
                        }
                    }
                }

                for (int i = currentStartpHrow + 1; i < endpHrow + 1; i++)
                {
                    // The percent denominator is the raw sum of every dissolved species in the
                    // row. It includes H2CO3(0) even when that species is hidden and folded into
                    // CO2(0).
                    totalconcentration = 0;

                    for (int j = 1; j < ((speciationgridAqueous[result] as ArrayList)[0] as List<string>).Count - 1; j++)
                    {
                        tempstring = ((speciationgridAqueous[result] as ArrayList)[0] as List<string>)[j];

                        if (!tempstring.EndsWith("(s)") && !tempstring.EndsWith("(ℓ)") && !tempstring.EndsWith("(g)"))
                        {
                            totalconcentration += Convert.ToDouble(((speciationgridAqueous[result] as ArrayList)[i + 2] as List<string>)[j]);
                        }
                    }

                    tempint = 0;
                    for (int j = 1; j < ((speciationgridAqueous[result] as ArrayList)[0] as List<string>).Count - 1; j++)
                    {
                        tempstring = ((speciationgridAqueous[result] as ArrayList)[0] as List<string>)[j];

                        if (!tempstring.EndsWith("(s)") && !tempstring.EndsWith("(ℓ)") && !tempstring.EndsWith("(g)"))
                        {
                            if (tempstring == "H2CO3(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
                            {
                            }
                            else
                            {
                                // Row 2 of the ion entry gives, for each species, the
                                // speciationgridpHIf column that holds its activity coefficient;
                                // -1 means a coefficient of 1.
                                temp2 = Convert.ToInt32(((speciationgridAqueous[result] as ArrayList)[2] as List<string>)[j]);
                                if (temp2 == -1)
                                {
                                    aquaionhydrationnumber = 1;
                                }
                                else
                                {
                                    aquaionhydrationnumber = Convert.ToDouble((speciationgridpHIf[i + 1] as List<string>)[temp2]);
                                }

                                value = ((speciationgridAqueous[result] as ArrayList)[i + 2] as List<string>)[j];

                                // When H2CO3(0)'s column was recorded during header building, its
                                // concentration is added to CO2(0) so the shown H2CO3*(0) covers
                                // both.
                                if (bestconclusioncolumn > -1 && tempstring == "CO2(0)")
                                {
                                    tempstring = ((speciationgridAqueous[result] as ArrayList)[i + 2] as List<string>)[bestconclusioncolumn];
                                    value = (Convert.ToDouble(value) + Convert.ToDouble(tempstring)).ToString();
                                }

                                // Activity = concentration × coefficient × unit factor. Example:
                                // 2e-4 mol/L with a coefficient of 0.9 in mmol/L gives activity
                                // 0.18 and concentration 0.2; with a row total of 1e-3 the percent
                                // is 20.
                                convertedvalue = Convert.ToDouble(value) * aquaionhydrationnumber * conversion_factor;
                                dataGridfpHOD_Aqueous[tempint * 3 + 0, i - currentStartpHrow].Value = convertedvalue.ToString();

                                convertedvalue = Convert.ToDouble(value) * conversion_factor;
                                dataGridfpHOD_Aqueous[tempint * 3 + 1, i - currentStartpHrow].Value = convertedvalue.ToString();

                                // A row whose dissolved species sum to zero shows 0% instead of
                                // dividing by zero.
                                if (totalconcentration == 0)
                                {
                                    convertedvalue = 0;
                                }
                                else
                                {
                                    convertedvalue = Convert.ToDouble(value) * 100 / totalconcentration;
                                }

                                dataGridfpHOD_Aqueous[tempint * 3 + 2, i - currentStartpHrow].Value = convertedvalue.ToString();

                                // Each species writes the loop counter into the column just after
                                // its triple. The next species overwrites that column with its own
                                // activity, so only the last write, into the LC column, remains.
                                dataGridfpHOD_Aqueous[tempint * 3 + 3, i - currentStartpHrow].Value = (speciationgridpHIf[i + 1] as List<string>)[ionsinsoln];

                                tempint = tempint + 1;
                            }
                        }
                    }
                }

                // With overlay on, the selected ion is added to the plotted list once; duplicates
                // are skipped.
                if (chkBxAqueousOverlay.Checked)
                {
                    bool found = false;
                    for (int i = 0; i < zgAqueousResultsList.Count; i++)
                    {
                        if (zgAqueousResultsList[i] == cmbBxSelectAqueousIon.SelectedIndex)
                        {
                            found = true;
                        }
                    }
                    if (!found)
                    {
                        zgAqueousResultsList.Add(cmbBxSelectAqueousIon.SelectedIndex);
                    }
                }
                else
                {
                    // Without overlay, the list is reduced to the current ion and the points of
                    // every existing curve are cleared before replotting.
                    zgAqueousResultsList.Clear();
                    zgAqueousResultsList.Add(cmbBxSelectAqueousIon.SelectedIndex);

                    for (int i = 0; i < curveSetAqueousResults.Count; i++)
                    {
                        (curveSetAqueousResults[i] as LineItem).Clear();
                    }
                }

                // Both global plot bounds restart at zero before the listed ions are replotted.
                zgAqueousResultsGlobalYmax = 0;
                zgAqueousResultsGlobalYmin = 0;

                // Every listed ion is plotted in list order, and only the last call receives true.
                for (int i = 0; i < zgAqueousResultsList.Count; i++)
                {
                    if (i == zgAqueousResultsList.Count - 1)
                    {
                        PlotODAqueousgrid(zgAqueousResultsList[i], true);
                    }
                    else
                    {
                        PlotODAqueousgrid(zgAqueousResultsList[i], false);
                    }
                }
            }



            // Tooltips are set only when columns were rebuilt; kept columns keep the text they
            // already have. Every column in a layout gets the same text.
            if (!updatingcolumns)
            {
                if (convert == "Ionic Strength")
                {
                    for (int j = 0; j < dataGridfpHOD_Aqueous.ColumnCount; j++)
                    {
                        value = "Ionic Strength (I) = 1/2 SUM [conc.]z²\r\n\r\nActivity Coefficient = f\r\n     based on Davis Equation (valid for I < 0.5 mol/L)";
                        value = value + "\r\n\r\nIf LC or I are too large, then row will be red or pink.";
                        dataGridfpHOD_Aqueous.Columns[j].ToolTipText = value;
                    }
                }
                else
                {
                    for (int j = 0; j < dataGridfpHOD_Aqueous.ColumnCount; j++)
                    {
                        value = "(  ) = Aqueous Ion Activity (a)\r\n[  ] = Aqueous Ion Concentrations [c]\r\n% = concentration percent of ion in aqueous phase\r\n\r\nwhere a = fc, and (H2O) = 1.";
                        value = value + "\r\n\r\nLC = loop counter";
                        value = value + "\r\n     1st number = number of loops needed to meet all the criteria";
                        value = value + "\r\n     2nd number = number of subloops the Newton-Raphson Method was used to calculate aqueous & gas concentrations";
                        value = value + "\r\n     3rd number = number of subloops performed to calculate the solids concentrations";
                        value = value + "\r\n\r\nIf LC or I are too large, then row will be red or pink.";
                        dataGridfpHOD_Aqueous.Columns[j].ToolTipText = value;
                    }
                }
            }

            // The maximum iteration count is parsed from the text box, so its text must be a whole
            // number.
            tempint = Convert.ToInt32(txtBxMaxNoOfIterations.Text);
            for (int i = currentStartpHrow + 1; i < endpHrow + 1; i++)
            {
                loopcountervalue = (speciationgridpHIf[i + 1] as List<string>)[ionsinsoln];

                bool baddavi = false;
                bool badnoi = false;

                ionicStrength = Convert.ToDouble((speciationgridpHIf[i + 1] as List<string>)[1]);

                if (ionicStrength <= 0.5) baddavi = true;

                // The loop-counter text is expected to contain a period; the integer before the
                // first one is the main loop count compared with the maximum.
                loopcountervalue = loopcountervalue.Substring(0, loopcountervalue.IndexOf("."));
                if (Convert.ToInt32(loopcountervalue) > tempint) badnoi = true;

                if (badnoi && i % 2 == 1)
                {
                    dataGridfpHOD_Aqueous.Rows[i - currentStartpHrow].DefaultCellStyle.BackColor = Color.Red;
                }
                else if (badnoi)
                {
                    dataGridfpHOD_Aqueous.Rows[i - currentStartpHrow].DefaultCellStyle.BackColor = Color.Salmon;
                }
                else if (!baddavi && i % 2 == 1)
                {
                    dataGridfpHOD_Aqueous.Rows[i - currentStartpHrow].DefaultCellStyle.BackColor = Color.Pink;
                }
                else if (!baddavi)
                {
                    dataGridfpHOD_Aqueous.Rows[i - currentStartpHrow].DefaultCellStyle.BackColor = Color.LightPink;
                }
            }

            // Autosizing stayed off while cells were written and is turned on only here, so widths
            // are measured over the finished contents.
            dataGridfpHOD_Aqueous.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dataGridfpHOD_Aqueous.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders);
            // The grid is sized to its displayed columns plus the row-header width and a 20-pixel
            // margin.
            dataGridfpHOD_Aqueous.Width = dataGridfpHOD_Aqueous.Columns.GetColumnsWidth(DataGridViewElementStates.Displayed);
            dataGridfpHOD_Aqueous.Width = dataGridfpHOD_Aqueous.Width + dataGridfpHOD_Aqueous.RowHeadersWidth + 20;

            // Lowering the flag lets later calls rebuild the grid again.
            ignoreedits = false;
            progressGridUpdatePanel.Hide();
        }

    }
}
