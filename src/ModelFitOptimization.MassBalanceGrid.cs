/*
 * Builds the mass balance grid on the model fit form from speciation results already stored in the
 * form's shared lists, then calls PlotODMassBalancegrid. MakeODMassBalancegrid reads the entry
 * chosen in cmbBxSelectMBIon and takes one of two paths. The "Error Summary" path makes a
 * six-column table with one row per pH step, showing the largest mass balance error, the largest
 * concentration change, the charge balance and the loop counter. The per-ion path splits the ion's
 * predicted total into adsorbed, aqueous, solid, gas, reduced and oxidized parts and sets them
 * beside its initial total. The rows come from the range currentStartpHrow to currentEndpHrow,
 * grid row 0 holds units, and the ignoreedits flag stays raised while the grid is rebuilt.
 * Columns, headers and tooltips are rebuilt only when the selection differs from the one recorded
 * in lastgriddrawnoption[2]; otherwise only the rows are refilled.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        #region MAKE OD MASSBALANCE GRID

        private void MakeODMassBalancegrid()
        {
            // A rebuild already in progress holds this flag, so any call made during it returns at
            // once and leaves the running fill alone.
            if (ignoreedits)
            {
                return;
            }

            // With no speciation results there is no header row, and speciationgridpHIf[0] below
            // would fail.
            if (speciationgridpHIf.Count == 0)
            {
                return;
            }

            bool refreshonly = false;

            // lastgriddrawnoption[2] holds the combo index plus one from the last build, so a
            // stored 0 never matches any selection. On a match, columns, header text, colours and
            // tooltips are kept and only the rows are refilled.
            if (lastgriddrawnoption[2] == cmbBxSelectMBIon.SelectedIndex + 1)
            {
                refreshonly = true;
            }
            else
            {
                lastgriddrawnoption[2] = cmbBxSelectMBIon.SelectedIndex + 1;
            }

            // Rows are always cleared because every call adds NoOfrows rows again. Columns are
            // cleared only on a full rebuild, which then sets ColumnCount from scratch.
            dataGridfpHOD_MB.Rows.Clear();
            if (!refreshonly)
            {
                dataGridfpHOD_MB.Columns.Clear();
            }

            ignoreedits = true;

            string species;
            string selectedion = cmbBxSelectMBIon.SelectedItem.ToString();
            int iadscolumn = 0;
            int icolumn = 0;
            string adsunits = cmbBxAdsorptionUnits.SelectedItem.ToString();
            string conunits = cmbBxDisplayUnits.SelectedItem.ToString();
            // Multiplier from the stored mol/L values to the display unit. It is chosen from
            // conunits further down.
            double Aunitsconversion = 1;
            double valueDBL;
            double mbcalc = 0.0; // total initial concentration
            // Holds the index of the f column first; the per-ion path later reuses it to count
            // grid columns.
            int izcolumn = 0;
            double diffValue = 0.0;
            double diffValuetotal = 0.0;
            double valueBASE = 0.0;
            // These stay "0" unless the selected component sits in an infinite reservoir. In that
            // case they become "Infinite" and the matching cells show that word instead of
            // numbers.
            string infsolids = "0";
            string infgases = "0";
            string infredox = "0";
            // Each row index stays -1 until the name is found in listcomponent_ID.
            int seletedionrow = -1;
            int Honrow = -1;
            int OHrow = -1;
            // Index of the last column of the speciationgridpHIf header row. That column holds the
            // loop counter text copied into the LC column.
            int lastselectedion = ((List<string>)speciationgridpHIf[0]).Count - 1;
            // Start point for the pH search in the initial-concentration lists. It only moves
            // forward during one call.
            int speciationcurvesrow = 0;
            string value;
            int a2H = 0;
            bool anyAdsvalue = false;
            bool anyAqvalue = false;
            bool anySolidsvalue = false;
            bool anyGasvalue = false;
            bool anyRedoxvalue = false;
            bool anyOxidevalue = false;
            int colorcounter = 0;
            double total;
            bool ionicStrengthhigh;
            bool ShowRedRow;
            string loopctr;
            // Upper bound for the first loop-counter number; rows whose count exceeds it are
            // painted red or salmon. Convert.ToInt32 throws FormatException if
            // txtBxMaxNoOfIterations does not hold an integer.
            int LCfilter = Convert.ToInt32(txtBxMaxNoOfIterations.Text);


            // The row loops read speciationgridpHIf[i1 + 1] for i1 up to BLstartrow, so BLstartrow
            // is capped at Count - 2 to keep that index at most Count - 1. Example:
            // currentEndpHrow 20 with 15 list rows gives BLstartrow 13, and the last read is at
            // index 14.
            int BLstartrow = currentEndpHrow;

            if (currentEndpHrow > speciationgridpHIf.Count - 2)
            {
                BLstartrow = speciationgridpHIf.Count - 2;
            }


            // The count is one units row plus one row per data step. Example: currentStartpHrow 0
            // and BLstartrow 13 give 14 grid rows. The data loops run i1 = 1..13 into grid rows
            // 1..13 and read speciationgridpHIf rows 2..14.
            int NoOfrows = BLstartrow - currentStartpHrow + 1;

            // Finds the selected ion, H(+) and OH(-) in listcomponent_ID and stops early once all
            // three are found. The H(+) and OH(-) rows are needed because their adsorbed amounts
            // are combined below.
            for (int i = 0; i < listcomponent_ID.Count; i++)
            {
                species = listcomponent_ID[i];
                if (species == selectedion)
                {
                    seletedionrow = i;
                }
                if (species == "H(+)")
                {
                    Honrow = i;
                }
                if (species == "OH(-)")
                {
                    OHrow = i;
                }

                if (seletedionrow > -1 && Honrow > -1 && OHrow > -1)
                {
                    break;
                }
            }

            // "Error Summary" is the only selection that may lack a component row. Any other
            // unmatched name leaves the grid empty and releases the flag.
            if (seletedionrow == -1 && selectedion != "Error Summary")
            {
                ignoreedits = false;
                return;
            }

            // e(-) can be found as a component but gets no grid.
            if (selectedion == "e(-)")
            {
                ignoreedits = false;
                return;
            }

            // Finds the column that holds the f value for z = ±1; izcolumn stays 0 if the header
            // lacks it. The Error Summary charge balance divides the H(+) and OH(-) terms by this
            // value.
            for (int j = 0; j < ((List<string>)speciationgridpHIf[0]).Count; j++)
            {
                species = ((List<string>)speciationgridpHIf[0])[j];
                if (species == "f, for z = ±1")
                {
                    izcolumn = j;
                    break;
                }
            }

            // Refresh paints the panel at once, because the loops below run on the UI thread
            // without giving it a chance to repaint.
            progressGridUpdatePanel.Show();
            progressGridUpdatePanel.Refresh();


            // Slot 2 of these lists records the range this grid shows, matching slot 2 of
            // lastgriddrawnoption.
            currentStartpHrowlist[2] = currentStartpHrow;
            currentEndpHrowlist[2] = BLstartrow;


            //see which columns will be needed
            if (selectedion != "Error Summary")
            {
                // Scans every data row (index 2 onward) of the ion's speciationgridTotalMB entry
                // to decide which column groups to create. Each row's list is read by position: 1
                // adsorbed, 2 aqueous, 3 solid, 4 gas, 5 reduced, 6 oxidized, matching the headers
                // written later. Each component's ArrayList must have at least as many rows as
                // speciationgridpHIf.
                for (int i = 2; i < speciationgridpHIf.Count; i++)
                {
                    // For H(+) and OH(-), the adsorbed check adds both rows. Their other parts are
                    // never checked, so only the adsorbed and aqueous groups can appear for these
                    // two.
                    if (selectedion == "H(+)" || selectedion == "OH(-)")
                    {
                        valueDBL = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[Honrow])[i])[1]);
                        valueDBL += Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[OHrow])[i])[1]);
                    }
                    else
                    {
                        valueDBL = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i])[1]);
                    }

                    if (valueDBL > 0)
                    {
                        anyAdsvalue = true;
                    }

                    // The aqueous group is shown whenever at least one data row exists.
                    anyAqvalue = true;

                    if (selectedion != "H(+)" && selectedion != "OH(-)")
                    {
                        valueDBL = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i])[3]);
                        // A component in an infinite solid reservoir still gets a Solid group,
                        // which will show Infinite.
                        if (valueDBL > 0 || listcomponent_presentInInfiniteSolids[seletedionrow])
                        {
                            anySolidsvalue = true;
                        }
                    }

                    if (selectedion != "H(+)" && selectedion != "OH(-)")
                    {
                        valueDBL = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i])[4]);
                        if (valueDBL > 0)
                        {
                            anyGasvalue = true;
                        }
                    }

                    if (selectedion != "H(+)" && selectedion != "OH(-)")
                    {
                        valueDBL = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i])[5]);
                        // Reduced and oxidized amounts count when they are nonzero, even if
                        // negative, while adsorbed, solid and gas amounts need a positive value.
                        if (valueDBL != 0)
                        {
                            anyRedoxvalue = true;
                        }
                    }

                    if (selectedion != "H(+)" && selectedion != "OH(-)")
                    {
                        valueDBL = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i])[6]);
                        if (valueDBL != 0)
                        {
                            anyOxidevalue = true;
                        }
                    }
                }
            }

            // The factor is 1 for mol/L or any other text, 1000 for mmol/L and 1e6 for μmol/L.
            // Example: 0.0025 mol/L shows as 2.5 in mmol/L.
            if (conunits == "mmol/L")
            {
                Aunitsconversion = 1000;
            }
            else if (conunits == "μmol/L")
            {
                Aunitsconversion = 1000000;
            }

            if (refreshonly == false)
            {
                // Header text is written only on a full rebuild; on refresh the existing header is
                // kept.
                this.dataGridfpHOD_MB.TopLeftHeaderCell.Value = "pH";
            }

            // The Error Summary path fills six fixed columns, plots them and returns before the
            // per-ion code.
            if (selectedion == "Error Summary")
            {
                // When redox can exist, the current pe and Eh values are added to the title.
                if (!redoxCanExist)
                {
                    grpBxMB.Text = "Error Summary";
                }
                else
                {
                    grpBxMB.Text = "Error Summary;           pe = " + redoxValue_pe.ToString() + " ; Eh = " + redoxValue_Eh.ToString() + " volts";
                }

                if (refreshonly == false)
                {
                    dataGridfpHOD_MB.ColumnCount = 6;
                }
                // Auto sizing stays off while the cells are filled and is set to AllCells at the
                // end, so widths are not recalculated on each cell write.
                dataGridfpHOD_MB.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                dataGridfpHOD_MB.Rows.Add(NoOfrows);
                // Row headers show the pH text from column 0 of each data row. Grid row 0 carries
                // units and gets no header.
                for (int i1 = currentStartpHrow + 1; i1 < BLstartrow + 1; i1++)
                {
                    species = ((List<string>)speciationgridpHIf[i1 + 1])[0];
                    dataGridfpHOD_MB.Rows[i1 - currentStartpHrow].HeaderCell.Value = species;
                }

                if (refreshonly == false)
                {
                    // Columns 0 and 1 give the largest mass balance error and its ion. Columns 2
                    // and 3 give the largest concentration change and its species. Columns 4 and 5
                    // give the charge balance and the loop counter.
                    dataGridfpHOD_MB.Columns[0].HeaderCell.Value = "Max MB % Error";
                    dataGridfpHOD_MB.Columns[1].HeaderCell.Value = "By Species";
                    dataGridfpHOD_MB.Columns[2].HeaderCell.Value = "Max % ∆c";
                    dataGridfpHOD_MB.Columns[2].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    dataGridfpHOD_MB.Columns[3].HeaderCell.Value = "By Species";
                    dataGridfpHOD_MB.Columns[3].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    dataGridfpHOD_MB.Columns[4].HeaderCell.Value = "Charge Balance";
                    dataGridfpHOD_MB.Columns[5].HeaderCell.Value = "LC";
                    dataGridfpHOD_MB.Columns[5].DefaultCellStyle.BackColor = Color.BlanchedAlmond;

                    dataGridfpHOD_MB.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridfpHOD_MB.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridfpHOD_MB.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridfpHOD_MB.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridfpHOD_MB.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridfpHOD_MB.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // Row 0 holds units: % for the two percentage columns and the display unit for the
                // charge balance.
                dataGridfpHOD_MB[0, 0].Value = "%";
                dataGridfpHOD_MB[2, 0].Value = "%";
                dataGridfpHOD_MB[4, 0].Value = conunits;

                for (int i1 = currentStartpHrow + 1; i1 < BLstartrow + 1; i1++)
                {
                    // diffValue holds the largest error found so far for this pH row and starts at
                    // 0 for each row.
                    diffValue = 0;

                    loopctr = "";
                    // Walks every combo item except the last one and skips H(+), OH(-) and e(-).
                    // For each remaining ion it works out the absolute percent mass balance error
                    // at this pH and keeps the largest along with the ion name.
                    for (int i = 0; i < cmbBxSelectMBIon.Items.Count - 1; i++)
                    {
                        selectedion = cmbBxSelectMBIon.Items[i].ToString();

                        if (selectedion != "H(+)" && selectedion != "OH(-)" && selectedion != "e(-)")
                        {
                            value = ((List<string>)speciationgridpHIf[i1 + 1])[0]; // pH value
                            // Forward search from the previous match, because speciationcurvesrow
                            // is not reset between rows. The pH texts in listcomponent_totalconc
                            // must therefore appear in the same order and format as in
                            // speciationgridpHIf. If nothing matches, a2H keeps its earlier value.
                            for (int j = speciationcurvesrow; j < ((List<string>)listcomponent_totalconc[0]).Count; j++)
                            {
                                // search for row that contains the pH value
                                if (((List<string>)listcomponent_totalconc[0])[j] == value)
                                {
                                    a2H = j;
                                    speciationcurvesrow = j;
                                    break;
                                }
                            }

                            for (int j = 0; j < listcomponent_ID.Count; j++)
                            {
                                species = listcomponent_ID[j];
                                if (species == selectedion)
                                {
                                    seletedionrow = j;
                                    break;
                                }
                            }

                            // A component in any infinite reservoir is given an initial total of
                            // 0, and the check below then scores its error as 0.
                            if (listcomponent_presentInInfiniteSolids[seletedionrow] || listcomponent_presentInInfiniteGases[seletedionrow]
                                || listcomponent_presentInInfiniteOxidized[seletedionrow] || listcomponent_presentInInfiniteReduced[seletedionrow])
                            {
                                mbcalc = 0;
                            }
                            else
                            {
                                // Row 0 of listcomponent_totalconc holds the pH texts, so
                                // component k sits at row k + 1.
                                mbcalc = Convert.ToDouble(((List<string>)listcomponent_totalconc[seletedionrow + 1])[a2H]);
                            }

                            // The predicted total is the sum of the six parts at this pH.
                            valueDBL = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[1]);
                            valueDBL += Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[2]);
                            valueDBL += Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[3]);
                            valueDBL += Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[4]);
                            valueDBL += Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[5]);
                            valueDBL += Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[6]);

                            if (mbcalc == 0)
                            {
                                diffValuetotal = 0;
                            }
                            else
                            {
                                // Example: an initial total of 0.001 and a predicted total of
                                // 0.00102 give |0.00002 × 100 / 0.001| = 2 percent.
                                diffValuetotal = Math.Abs((valueDBL - mbcalc) * 100 / mbcalc);
                            }
                        }
                        else
                        {
                            diffValuetotal = 0;
                        }
                        // The strict > keeps the first ion that reaches the maximum. When every
                        // error is 0, loopctr stays empty and column 1 is left blank.
                        if (diffValuetotal > diffValue)
                        {
                            diffValue = diffValuetotal;
                            loopctr = selectedion;
                        }
                    }

                    dataGridfpHOD_MB[0, i1 - currentStartpHrow].Value = diffValue.ToString();
                    if (diffValue > 0)
                    {
                        dataGridfpHOD_MB[1, i1 - currentStartpHrow].Value = loopctr;
                    }

                    // The largest change and its species come ready-made from
                    // speciationgrid_maxPercentdc: index 1 holds the value text and index 0 the
                    // species. The species is written only when the value text is not exactly "0".
                    loopctr = ((List<string>)speciationgrid_maxPercentdc[i1 + 1])[1];
                    dataGridfpHOD_MB[2, i1 - currentStartpHrow].Value = loopctr;
                    if (loopctr != "0")
                    {
                        dataGridfpHOD_MB[3, i1 - currentStartpHrow].Value = ((List<string>)speciationgrid_maxPercentdc[i1 + 1])[0];
                    }

                    // The charge balance sums concentration × charge over all species, with
                    // diffValue reused to hold each charge. H(+) and OH(-) terms are divided by
                    // the f value taken from izcolumn. Other species count only when altSpeciesID
                    // maps them to themselves and their charge is nonzero. Example: 0.001 of a +1
                    // species and 0.0009 of a -1 species give 0.0001 mol/L, shown as 0.1 in
                    // mmol/L.
                    mbcalc = Convert.ToDouble(((List<string>)speciationgridpHIf[i1 + 1])[izcolumn]);
                    total = 0;
                    for (int i = 0; i < listspecies_zValueD.Count; i++)
                    {
                        diffValue = listspecies_zValueD[i];
                        if (listspeciescurve_ID[i] == "H(+)" || listspeciescurve_ID[i] == "OH(-)")
                        {
                            total += Convert.ToDouble(((List<string>)speciationgridConcentration[i1 + 1])[i]) * diffValue / mbcalc;
                        }
                        else
                        {
                            if (altSpeciesID[i] == i && diffValue != 0.0)
                            {
                                total += Convert.ToDouble(((List<string>)speciationgridConcentration[i1 + 1])[i]) * diffValue;
                            }
                        }
                    }
                    total *= Aunitsconversion;
                    dataGridfpHOD_MB[4, i1 - currentStartpHrow].Value = total.ToString();
                    // The LC column shows the raw loop counter text from the last header column.
                    value = ((List<string>)speciationgridpHIf[i1 + 1])[lastselectedion];
                    dataGridfpHOD_MB[5, i1 - currentStartpHrow].Value = value;


                    ShowRedRow = false;
                    ionicStrengthhigh = false;
                    // Column 1 of the data row is read into the shared ionicStrength field. A
                    // value above 0.5 marks the row pink, unless the loop count has already marked
                    // it red.
                    ionicStrength = Convert.ToDouble(((List<string>)speciationgridpHIf[i1 + 1])[1]);
                    if (ionicStrength > 0.5)
                    {
                        ionicStrengthhigh = true;
                    }

                    // The LC text must contain a '.'. Only the integer before the first dot is
                    // compared with LCfilter. Example: "37.120.4" with a limit of 30 gives 37 >
                    // 30, so the row turns red.
                    value = value.Substring(0, value.IndexOf("."));
                    if (Convert.ToInt32(value) > LCfilter)
                    {
                        ShowRedRow = true;
                    }

                    // The red shades take priority over the pink ones. Odd i1 gets the darker
                    // shade and even i1 the lighter, so neighbouring flagged rows stay apart. Rows
                    // that are not flagged keep the default style.
                    if (ShowRedRow && i1 % 2 == 1)
                    {
                        dataGridfpHOD_MB.Rows[i1 - currentStartpHrow].DefaultCellStyle.BackColor = Color.Red;
                    }
                    else if (ShowRedRow)
                    {
                        dataGridfpHOD_MB.Rows[i1 - currentStartpHrow].DefaultCellStyle.BackColor = Color.Salmon;
                    }
                    else if (ionicStrengthhigh && i1 % 2 == 1)
                    {
                        dataGridfpHOD_MB.Rows[i1 - currentStartpHrow].DefaultCellStyle.BackColor = Color.Pink;
                    }
                    else if (ionicStrengthhigh)
                    {
                        dataGridfpHOD_MB.Rows[i1 - currentStartpHrow].DefaultCellStyle.BackColor = Color.LightPink;
                    }
                }

                dataGridfpHOD_MB.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dataGridfpHOD_MB.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders);
                // The grid width is set to the displayed column widths plus the row header width
                // and a 20-pixel allowance.
                dataGridfpHOD_MB.Width = dataGridfpHOD_MB.Columns.GetColumnsWidth(DataGridViewElementStates.Displayed);
                dataGridfpHOD_MB.Width += dataGridfpHOD_MB.RowHeadersWidth + 20;
                // Tooltips are set only on a full rebuild, because the columns kept on refresh
                // still carry them.
                if (refreshonly == false)
                {
                    value = "MB % error = MB error / total initial value * 100";
                    value += "\r\n\r\nLC = loop counter";
                    value += "\r\n     1st number = number of loops needed to meet all the criteria";
                    value += "\r\n     2nd number = number of subloops the Newton-Raphson Method was used to calculate aqueous & gas concentrations";
                    value += "\r\n     3rd number = number of subloops performed to calculate the solids concentrations";
                    value += "\r\n\r\nIf LC or I are too large, then row will be red or pink.";

                    for (int i1 = 0; i1 < dataGridfpHOD_MB.ColumnCount; i1++)
                    {
                        dataGridfpHOD_MB.Columns[i1].ToolTipText = value;
                    }
                }

                // Plotting runs while ignoreedits is still set, and the flag is cleared only after
                // it.
                PlotODMassBalancegrid();

                ignoreedits = false;
                progressGridUpdatePanel.Hide();
                return;
            }
            // ============================== Analyse Ions ===============================



            if (titrationCurveDesired == false || titrationVolumeIsConstant == true)
            {
                if (!redoxCanExist)
                {
                    grpBxMB.Text = "Mass Balance Summary";
                }
                else
                {
                    grpBxMB.Text = "Mass Balance Summary;           pe = " + redoxValue_pe.ToString() + " ; Eh = " + redoxValue_Eh.ToString() + " volts";
                }
            }
            else if (titrationCurveDesired == true && titrationVolumeIsConstant == false)
            {
                if (!redoxCanExist)
                {
                    grpBxMB.Text = "Mass Balance Summary (includes titration addition && dilution effects)";
                }
                else
                {
                    grpBxMB.Text = "Mass Balance Summary (includes titration addition && dilution effects);   pe = " + redoxValue_pe.ToString() + " ; Eh = " + redoxValue_Eh.ToString() + " volts";
                }
            }


            // anyAqvalue is set on every pass of the scan above, so this exit is taken only when
            // speciationgridpHIf has two rows or fewer.
            if (anyAdsvalue == false && anyAqvalue == false && anySolidsvalue == false && anyGasvalue == false && anyRedoxvalue == false)
            {
                ignoreedits = false;
                progressGridUpdatePanel.Hide();
                return;
            }

            // izcolumn is reused to count the columns needed group by group, in the same order as
            // the layout written below. Example: an ion other than H(+)/OH(-), with non-molar
            // adsorption units and solids, needs adsorbed 3 + aqueous 2 + solid 2 + totals 4 + LC
            // 1 = 12 columns. H(+) with molar units needs adsorbed 1 + aqueous 1 + LC 1 = 3.
            izcolumn = 0;

            if (anyAdsvalue)
            {
                izcolumn++;
                // Adsorption units other than mol/L, mmol/L or μmol/L add a leading column. It
                // holds values converted by adsDataUnitsConversionFrommolesperLiter.
                if (adsunits != "mol/L" && adsunits != "mmol/L" && adsunits != "μmol/L")
                {
                    izcolumn++;
                }

                if (selectedion != "H(+)" && selectedion != "OH(-)")
                {
                    izcolumn++;
                }
            }

            if (anyAqvalue)
            {
                izcolumn++;
                if (selectedion != "H(+)" && selectedion != "OH(-)")
                {
                    izcolumn++;
                }
            }

            if (anySolidsvalue)
            {
                // Solids always take two columns, because only ions other than H(+) and OH(-) can
                // have solids flagged.
                izcolumn += 2;
            }

            if (anyGasvalue)
            {
                izcolumn++;
                if (selectedion != "H(+)" && selectedion != "OH(-)")
                {
                    izcolumn++;
                }
            }

            if (anyRedoxvalue)
            {
                izcolumn++;
                if (selectedion != "H(+)" && selectedion != "OH(-)")
                {
                    izcolumn++;
                }
            }

            if (anyOxidevalue)
            {
                izcolumn++;
                if (selectedion != "H(+)" && selectedion != "OH(-)")
                {
                    izcolumn++;
                }
            }

            // These four columns are Total, Initial, MB Error and MB % Error, which H(+) and OH(-)
            // do not get.
            if (selectedion != "H(+)" && selectedion != "OH(-)")
            {
                izcolumn += 4;
            }

            izcolumn++;   // LC column

            // On refresh the existing columns are kept as they are, and only sort modes and units
            // are written again.
            if (refreshonly == false)
            {
                dataGridfpHOD_MB.ColumnCount = izcolumn;
            }
            dataGridfpHOD_MB.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            dataGridfpHOD_MB.Rows.Add(NoOfrows);

            for (int i1 = currentStartpHrow + 1; i1 < BLstartrow + 1; i1++)
            {
                species = ((List<string>)speciationgridpHIf[i1 + 1])[0];
                dataGridfpHOD_MB.Rows[i1 - currentStartpHrow].HeaderCell.Value = species;
            }


            // Layout uses two offsets, and the real column index is icolumn + iadscolumn. icolumn
            // moves forward by 2 for each group. iadscolumn is 1 when the leading non-molar
            // adsorbed column exists and drops by 1 after each group that has no % column. Example
            // for H(+) with molar units: adsorbed lands at column 0, then iadscolumn -1 and
            // icolumn 2 put aqueous at 1, and LC lands at ColumnCount - 1 = 2.
            if (anyAdsvalue)
            {
                if (adsunits != "mol/L" && adsunits != "mmol/L" && adsunits != "μmol/L")
                {
                    iadscolumn = 1;  // adsorption equation uses mol/L and mmol/L and μmol/L required a conversion
                    if (refreshonly == false)
                    {
                        dataGridfpHOD_MB.Columns[0].HeaderCell.Value = "{Adsorbed}";
                    }
                    // Sort mode and the row-0 units are written on every call, while the header
                    // text is written only on a full rebuild.
                    dataGridfpHOD_MB.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridfpHOD_MB[0, 0].Value = adsunits;
                }
                if (refreshonly == false)
                {
                    dataGridfpHOD_MB.Columns[iadscolumn].HeaderCell.Value = "{Adsorbed}";
                }
                dataGridfpHOD_MB.Columns[iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridfpHOD_MB[iadscolumn, 0].Value = conunits;

                if (selectedion != "H(+)" && selectedion != "OH(-)")
                {
                    if (refreshonly == false)
                    {
                        dataGridfpHOD_MB.Columns[1 + iadscolumn].HeaderCell.Value = "{Adsorbed}%";
                    }
                    dataGridfpHOD_MB.Columns[1 + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridfpHOD_MB[1 + iadscolumn, 0].Value = "%";
                }
                else
                {
                    // H(+) and OH(-) have no adsorbed % column, so the offset drops by one and the
                    // next group starts right after this one.
                    iadscolumn--;
                }

                // colorcounter counts the groups placed so far. A group placed while it is odd
                // gets BlanchedAlmond, so the bands alternate, and the first group is never
                // shaded.
                icolumn = 2;
                colorcounter = 1;
            }

            if (anyAqvalue)
            {
                if (refreshonly == false)
                {
                    if (selectedion != "H(+)" && selectedion != "OH(-)")
                    {
                        dataGridfpHOD_MB.Columns[icolumn + iadscolumn].HeaderCell.Value = "[Aqueous]";
                    }
                    else
                    {
                        dataGridfpHOD_MB.Columns[icolumn + iadscolumn].HeaderCell.Value = "(Aqueous)";
                    }
                    dataGridfpHOD_MB.Columns[icolumn + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // Aqueous is the second group only when an adsorbed group precedes it, so it
                    // is shaded only then.
                    if (anyAdsvalue)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                }
                dataGridfpHOD_MB[icolumn + iadscolumn, 0].Value = conunits;

                if (selectedion != "H(+)" && selectedion != "OH(-)")
                {
                    if (refreshonly == false)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].HeaderCell.Value = "[Aqueous]%";
                        dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                        if (anyAdsvalue)
                        {
                            dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                        }
                    }
                    dataGridfpHOD_MB[icolumn + 1 + iadscolumn, 0].Value = "%";
                }
                else
                {
                    iadscolumn--;
                }
                icolumn += 2;
                colorcounter++;
            }

            if (anySolidsvalue)
            {
                if (refreshonly == false)
                {
                    dataGridfpHOD_MB.Columns[icolumn + iadscolumn].HeaderCell.Value = "{Solid}";
                    dataGridfpHOD_MB.Columns[icolumn + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;

                    if (colorcounter % 2 == 1)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }

                    dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].HeaderCell.Value = "{Solid}%";
                    dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (colorcounter % 2 == 1)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                }
                dataGridfpHOD_MB[icolumn + iadscolumn, 0].Value = conunits;
                dataGridfpHOD_MB[icolumn + 1 + iadscolumn, 0].Value = "%";
                icolumn += 2;
                colorcounter++;
            }

            if (anyGasvalue)
            {
                if (refreshonly == false)
                {
                    dataGridfpHOD_MB.Columns[icolumn + iadscolumn].HeaderCell.Value = "[Gas]";
                    dataGridfpHOD_MB.Columns[icolumn + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;

                    if (colorcounter % 2 == 1)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }

                    dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].HeaderCell.Value = "[Gas]%";
                    dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (colorcounter % 2 == 1)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                }

                dataGridfpHOD_MB[icolumn + iadscolumn, 0].Value = conunits;
                dataGridfpHOD_MB[icolumn + 1 + iadscolumn, 0].Value = "%";

                icolumn += 2;
                colorcounter++;
            }

            if (anyRedoxvalue)
            {
                if (refreshonly == false)
                {
                    dataGridfpHOD_MB.Columns[icolumn + iadscolumn].HeaderCell.Value = "[Reduced]";
                    dataGridfpHOD_MB.Columns[icolumn + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;

                    if (colorcounter % 2 == 1)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }

                    dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].HeaderCell.Value = "[Reduced]%";
                    dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (colorcounter % 2 == 1)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                }

                dataGridfpHOD_MB[icolumn + iadscolumn, 0].Value = conunits;
                dataGridfpHOD_MB[icolumn + 1 + iadscolumn, 0].Value = "%";

                icolumn += 2;
                colorcounter++;
            }

            if (anyOxidevalue)
            {
                if (refreshonly == false)
                {
                    dataGridfpHOD_MB.Columns[icolumn + iadscolumn].HeaderCell.Value = "[Oxidized]";
                    dataGridfpHOD_MB.Columns[icolumn + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;

                    if (colorcounter % 2 == 1)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }

                    dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].HeaderCell.Value = "[Oxidized]%";
                    dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (colorcounter % 2 == 1)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                }

                dataGridfpHOD_MB[icolumn + iadscolumn, 0].Value = conunits;
                dataGridfpHOD_MB[icolumn + 1 + iadscolumn, 0].Value = "%";

                icolumn += 2;
                colorcounter++;
            }

            // [Total] and [Initial] share one band, and MB Error and MB % Error share the next,
            // because colorcounter moves forward once for each pair.
            if (selectedion != "H(+)" && selectedion != "OH(-)")
            {
                if (refreshonly == false)
                {
                    dataGridfpHOD_MB.Columns[icolumn + iadscolumn].HeaderCell.Value = "[Total]";
                    dataGridfpHOD_MB.Columns[icolumn + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;

                    if (colorcounter % 2 == 1)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }

                    dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].HeaderCell.Value = "[Initial]";
                    dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (colorcounter % 2 == 1)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + 1 + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                }

                dataGridfpHOD_MB[icolumn + iadscolumn, 0].Value = conunits;
                dataGridfpHOD_MB[icolumn + 1 + iadscolumn, 0].Value = conunits;
                colorcounter++;

                if (refreshonly == false)
                {
                    dataGridfpHOD_MB.Columns[icolumn + 2 + iadscolumn].HeaderCell.Value = "MB Error";
                    dataGridfpHOD_MB.Columns[icolumn + 2 + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;

                    if (colorcounter % 2 == 1)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + 2 + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }

                    dataGridfpHOD_MB.Columns[icolumn + 3 + iadscolumn].HeaderCell.Value = "MB % Error";
                    dataGridfpHOD_MB.Columns[icolumn + 3 + iadscolumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (colorcounter % 2 == 1)
                    {
                        dataGridfpHOD_MB.Columns[icolumn + 3 + iadscolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                }

                dataGridfpHOD_MB[icolumn + 2 + iadscolumn, 0].Value = conunits;
                dataGridfpHOD_MB[icolumn + 3 + iadscolumn, 0].Value = "%";
                colorcounter++;
            }

            // LC always takes the last column, whatever offsets came before it.
            icolumn = dataGridfpHOD_MB.ColumnCount - 1;

            if (refreshonly == false)
            {
                dataGridfpHOD_MB.Columns[icolumn].HeaderCell.Value = "LC";
                dataGridfpHOD_MB.Columns[icolumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (colorcounter % 2 == 1)
                {
                    dataGridfpHOD_MB.Columns[icolumn].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                }
            }
            // Row 0 of the LC column holds a blank, because the loop counter has no unit.
            dataGridfpHOD_MB[icolumn, 0].Value = " ";


            // Each data row repeats the header walk: icolumn and iadscolumn are reset and moved
            // forward exactly as above, so each value lands under its header.
            for (int i1 = currentStartpHrow + 1; i1 < BLstartrow + 1; i1++)
            {
                if (selectedion != "H(+)" && selectedion != "OH(-)")
                {
                    value = ((List<string>)speciationgridpHIf[i1 + 1])[0]; // pH value
                    // The same forward pH search as in the summary, but run against
                    // listcomponent_totalconcOriginal to find the initial total for this row.
                    for (int j = speciationcurvesrow; j < ((List<string>)listcomponent_totalconcOriginal[0]).Count; j++)
                    {
                        // search for row that contains the pH value
                        if (((List<string>)listcomponent_totalconcOriginal[0])[j] == value)
                        {
                            a2H = j;
                            speciationcurvesrow = j;
                            break;
                        }
                    }

                    // An infinite solid or gas reservoir leaves mbcalc at 0. Otherwise infsolids
                    // holds the initial-total text just long enough for it to be parsed.
                    if (listcomponent_presentInInfiniteSolids[seletedionrow] || listcomponent_presentInInfiniteGases[seletedionrow])
                    {
                        mbcalc = 0;
                    }
                    else
                    {
                        infsolids = ((List<string>)listcomponent_totalconcOriginal[seletedionrow + 1])[a2H];
                        mbcalc = Convert.ToDouble(infsolids);
                    }

                    // valueBASE is the predicted total, the sum of the six parts. Every % column
                    // below is a share of it and shows 0 when it is 0.
                    valueBASE = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[1]);
                    valueBASE += Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[2]);
                    valueBASE += Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[3]);
                    valueBASE += Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[4]);
                    valueBASE += Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[5]);
                    valueBASE += Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[6]);

                    // These markers are never reset inside the loop. seletedionrow is fixed on
                    // this path, so they hold the same value for every row.
                    if (listcomponent_presentInInfiniteSolids[seletedionrow])
                    {
                        infsolids = "Infinite";
                    }

                    if (listcomponent_presentInInfiniteGases[seletedionrow])
                    {
                        infgases = "Infinite";
                    }

                    if (listcomponent_presentInInfiniteReduced[seletedionrow] || listcomponent_presentInInfiniteOxidized[seletedionrow])
                    {
                        infredox = "Infinite";
                    }
                }

                iadscolumn = 0;
                icolumn = 0;

                if (anyAdsvalue)
                {
                    // H(+) shows net adsorbed acid, which is adsorbed H(+) minus adsorbed OH(-);
                    // OH(-) shows the reverse.
                    if (selectedion == "H(+)")
                    {
                        diffValue = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[Honrow])[i1 + 1])[1]);
                        diffValue -= Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[OHrow])[i1 + 1])[1]);
                    }
                    else if (selectedion == "OH(-)")
                    {
                        diffValue = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[OHrow])[i1 + 1])[1]);
                        diffValue -= Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[Honrow])[i1 + 1])[1]);
                    }
                    else
                    {
                        diffValue = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[1]);
                    }

                    if (adsunits != "mol/L" && adsunits != "mmol/L" && adsunits != "μmol/L")
                    {
                        // The leading column holds the same amount in the non-molar adsorption
                        // unit, and the displayed-unit value then shifts to column 1.
                        dataGridfpHOD_MB[0, i1 - currentStartpHrow].Value = (diffValue * adsDataUnitsConversionFrommolesperLiter).ToString();
                        iadscolumn = 1;
                    }

                    valueDBL = diffValue * Aunitsconversion;
                    dataGridfpHOD_MB[iadscolumn, i1 - currentStartpHrow].Value = valueDBL.ToString();

                    if (selectedion != "H(+)" && selectedion != "OH(-)")
                    {
                        if (valueBASE == 0)
                        {
                            valueDBL = 0;
                        }
                        else
                        {
                            // Example: 0.0002 adsorbed out of a predicted total of 0.001 gives 20.
                            valueDBL = diffValue * 100 / valueBASE;
                        }
                        dataGridfpHOD_MB[1 + iadscolumn, i1 - currentStartpHrow].Value = valueDBL.ToString();
                    }
                    else
                    {
                        // There is no % column for H(+) or OH(-), so the offset drops by one, just
                        // as in the header walk.
                        iadscolumn--;
                    }

                    icolumn = 2;
                }

                if (anyAqvalue)
                {
                    // For H(+) and OH(-) the aqueous value comes from the row's pH rather than
                    // from the stored parts: 10^-pH and 10^(pH - 14). Example: pH 8 gives 1e-8 and
                    // 1e-6 mol/L.
                    if (selectedion == "H(+)")
                    {
                        diffValue = Convert.ToDouble(((List<string>)speciationgridpHIf[i1 + 1])[0]);
                        diffValue = Math.Pow(10.0, -diffValue);
                    }
                    else if (selectedion == "OH(-)")
                    {
                        diffValue = Convert.ToDouble(((List<string>)speciationgridpHIf[i1 + 1])[0]);
                        diffValue = Math.Pow(10.0, -14.0 + diffValue);
                    }
                    else
                    {
                        diffValue = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[2]);
                    }

                    valueDBL = diffValue * Aunitsconversion;
                    dataGridfpHOD_MB[icolumn + iadscolumn, i1 - currentStartpHrow].Value = valueDBL.ToString();

                    if (selectedion != "H(+)" && selectedion != "OH(-)")
                    {
                        if (valueBASE == 0)
                        {
                            valueDBL = 0;
                        }
                        else
                        {
                            valueDBL = diffValue * 100 / valueBASE;
                        }

                        dataGridfpHOD_MB[icolumn + 1 + iadscolumn, i1 - currentStartpHrow].Value = valueDBL.ToString();
                    }
                    else
                    {
                        iadscolumn--;
                    }

                    icolumn += 2;
                }

                if (anySolidsvalue)
                {
                    // An infinite solid reservoir shows the word Infinite with a blank percentage
                    // instead of a computed amount.
                    if (infsolids == "Infinite")
                    {
                        dataGridfpHOD_MB[icolumn + iadscolumn, i1 - currentStartpHrow].Value = "Infinite";
                        dataGridfpHOD_MB[icolumn + 1 + iadscolumn, i1 - currentStartpHrow].Value = " ";
                    }
                    else
                    {
                        diffValue = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[3]);
                        valueDBL = diffValue * Aunitsconversion;
                        dataGridfpHOD_MB[icolumn + iadscolumn, i1 - currentStartpHrow].Value = valueDBL.ToString();
                        if (valueBASE == 0)
                        {
                            valueDBL = 0;
                        }
                        else
                        {
                            valueDBL = diffValue * 100 / valueBASE;
                        }
                        dataGridfpHOD_MB[icolumn + 1 + iadscolumn, i1 - currentStartpHrow].Value = valueDBL.ToString();
                    }
                    icolumn += 2;
                }

                if (anyGasvalue)
                {
                    if (infgases == "Infinite")
                    {
                        dataGridfpHOD_MB[icolumn + iadscolumn, i1 - currentStartpHrow].Value = "Infinite";
                        dataGridfpHOD_MB[icolumn + 1 + iadscolumn, i1 - currentStartpHrow].Value = " ";
                    }
                    else
                    {
                        diffValue = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[4]);
                        valueDBL = diffValue * Aunitsconversion;
                        dataGridfpHOD_MB[icolumn + iadscolumn, i1 - currentStartpHrow].Value = valueDBL.ToString();
                        if (valueBASE == 0)
                        {
                            valueDBL = 0;
                        }
                        else
                        {
                            valueDBL = diffValue * 100 / valueBASE;
                        }
                        dataGridfpHOD_MB[icolumn + 1 + iadscolumn, i1 - currentStartpHrow].Value = valueDBL.ToString();
                    }
                    icolumn += 2;
                }

                // The reduced and oxidized columns always show computed values and have no
                // Infinite case.
                if (anyRedoxvalue)
                {
                    diffValue = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[5]);
                    valueDBL = diffValue * Aunitsconversion;
                    dataGridfpHOD_MB[icolumn + iadscolumn, i1 - currentStartpHrow].Value = valueDBL.ToString();
                    if (valueBASE == 0)
                    {
                        valueDBL = 0;
                    }
                    else
                    {
                        valueDBL = diffValue * 100 / valueBASE;
                    }
                    dataGridfpHOD_MB[icolumn + 1 + iadscolumn, i1 - currentStartpHrow].Value = valueDBL.ToString();
                    icolumn += 2;
                }

                if (anyOxidevalue)
                {
                    diffValue = Convert.ToDouble(((List<string>)((ArrayList)speciationgridTotalMB[seletedionrow])[i1 + 1])[6]);
                    valueDBL = diffValue * Aunitsconversion;
                    dataGridfpHOD_MB[icolumn + iadscolumn, i1 - currentStartpHrow].Value = valueDBL.ToString();
                    if (valueBASE == 0)
                    {
                        valueDBL = 0;
                    }
                    else
                    {
                        valueDBL = diffValue * 100 / valueBASE;
                    }
                    dataGridfpHOD_MB[icolumn + 1 + iadscolumn, i1 - currentStartpHrow].Value = valueDBL.ToString();
                    icolumn += 2;
                }

                if (selectedion != "H(+)" && selectedion != "OH(-)")
                {
                    // An infinite reservoir of any kind makes the totals unbounded: Total and
                    // Initial show Infinite and both error columns show 0.
                    if (infsolids == "Infinite" || infgases == "Infinite" || infredox == "Infinite")
                    {
                        dataGridfpHOD_MB[icolumn + iadscolumn, i1 - currentStartpHrow].Value = "Infinite";
                        dataGridfpHOD_MB[icolumn + 1 + iadscolumn, i1 - currentStartpHrow].Value = "Infinite";
                        dataGridfpHOD_MB[icolumn + 2 + iadscolumn, i1 - currentStartpHrow].Value = "0";
                        dataGridfpHOD_MB[icolumn + 3 + iadscolumn, i1 - currentStartpHrow].Value = "0";
                    }
                    else
                    {
                        dataGridfpHOD_MB[icolumn + iadscolumn, i1 - currentStartpHrow].Value = (valueBASE * Aunitsconversion).ToString();
                        dataGridfpHOD_MB[icolumn + 1 + iadscolumn, i1 - currentStartpHrow].Value = (mbcalc * Aunitsconversion).ToString();

                        // This error keeps its sign, unlike the absolute value in the summary.
                        // Example in mmol/L: a predicted 0.00102 and an initial 0.001 give Total
                        // 1.02, Initial 1, MB Error 0.02 and MB % Error 2. A shortfall gives
                        // negative values.
                        diffValue = (valueBASE - mbcalc) * Aunitsconversion;
                        dataGridfpHOD_MB[icolumn + 2 + iadscolumn, i1 - currentStartpHrow].Value = diffValue.ToString();
                        if (mbcalc == 0)
                        {
                            diffValue = 0;
                        }
                        else
                        {
                            diffValue = (valueBASE - mbcalc) * 100 / mbcalc;
                        }
                        dataGridfpHOD_MB[icolumn + 3 + iadscolumn, i1 - currentStartpHrow].Value = diffValue.ToString();
                    }
                }

                // The LC text, the ionic strength check and the row colours follow the same rules
                // as in the summary path.
                value = ((List<string>)speciationgridpHIf[i1 + 1])[lastselectedion];
                icolumn = dataGridfpHOD_MB.ColumnCount - 1;
                dataGridfpHOD_MB[icolumn, i1 - currentStartpHrow].Value = value;

                ShowRedRow = false;
                ionicStrengthhigh = false;
                ionicStrength = Convert.ToDouble(((List<string>)speciationgridpHIf[i1 + 1])[1]);
                if (ionicStrength > 0.5)
                {
                    ionicStrengthhigh = true;
                }

                value = value.Substring(0, value.IndexOf("."));
                if (Convert.ToInt32(value) > LCfilter)
                {
                    ShowRedRow = true;
                }

                if (ShowRedRow && i1 % 2 == 1)
                {
                    dataGridfpHOD_MB.Rows[i1 - currentStartpHrow].DefaultCellStyle.BackColor = Color.Red;
                }
                else if (ShowRedRow)
                {
                    dataGridfpHOD_MB.Rows[i1 - currentStartpHrow].DefaultCellStyle.BackColor = Color.Salmon;
                }
                else if (ionicStrengthhigh && i1 % 2 == 1)
                {
                    dataGridfpHOD_MB.Rows[i1 - currentStartpHrow].DefaultCellStyle.BackColor = Color.Pink;
                }
                else if (ionicStrengthhigh)
                {
                    dataGridfpHOD_MB.Rows[i1 - currentStartpHrow].DefaultCellStyle.BackColor = Color.LightPink;
                }
            }

            dataGridfpHOD_MB.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridfpHOD_MB.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders);
            dataGridfpHOD_MB.Width = dataGridfpHOD_MB.Columns.GetColumnsWidth(DataGridViewElementStates.Displayed);
            dataGridfpHOD_MB.Width += dataGridfpHOD_MB.RowHeadersWidth + 20;
            if (refreshonly == false)
            {
                // This tooltip also defines MB error, because the per-ion table has an MB Error
                // column that the summary lacks.
                value = "MB error = total predicted conc. - total initial conc.\r\nMB % error = MB error / total initial value * 100";
                value += "\r\n\r\nLC = loop counter";
                value += "\r\n     1st number = number of loops needed to meet all the criteria";
                value += "\r\n     2nd number = number of subloops the Newton-Raphson Method was used to calculate aqueous & gas concentrations";
                value += "\r\n     3rd number = number of subloops performed to calculate the solids concentrations";
                value += "\r\n\r\nIf LC or I are too large, then row will be red or pink.";

                for (int i1 = 0; i1 < dataGridfpHOD_MB.ColumnCount; i1++)
                {
                    dataGridfpHOD_MB.Columns[i1].ToolTipText = value;
                }
            }

            // Plotting happens before ignoreedits is released and the progress panel is hidden.
            PlotODMassBalancegrid();

            ignoreedits = false;
            progressGridUpdatePanel.Hide();
        }
        #endregion
    }
}
