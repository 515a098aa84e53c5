/*
 * Turns the text grids of a finished speciation run into ZedGraph curves for the gases chart, for
 * one selection at a time: a single species, "H2O(g)", "total V", "total P" or one of the two ALL
 * groups. Each data row yields one point against pH, or against the iteration count in LC mode,
 * and may also add a point to one of two marker series at index 5. The pH grid
 * (speciationgridpHIf), the gas grid (speciationgridGases) and the per-component aqueous blocks
 * (speciationgridAqueous) are read as row-aligned text. The form-level zgGasesResultsGlobalYmax
 * and zgGasesResultsGlobalYmin carry the value range from one call to the next, so that several
 * calls can overlay curves on one range. Only a call with lastID true turns that range into axis
 * limits, steps, label formats and titles, writes the chosen limits back to their text boxes and
 * repaints.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using ZedGraph;
using System.Collections.Generic;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        /// <summary>
        /// Draws the gas results for the chosen species or total against pH, fills the marker
        /// series for non-converged and high ionic-strength points, and on the last call sets the
        /// axis ranges, steps, formats and titles.
        /// </summary>
        void PlotODGasesgrid(int cmbID, bool lastID)
        {
            #region Plot OD Gas Precipitates
            // Reused for many things in turn: header names, grid cells, and at the end the
            // value-axis format string such as "F2".
            string TempName;
            // Holds the H2CO3(0) cell text that is added to the CO2(0) value when the H2CO3*
            // display is on. It is not related to units.
            string parsedUnits;
            // The selected text chooses the branch below. cmbID instead picks the item used to
            // find the gas component, and the two are read separately.
            string selectedcmb = cmbBxSelectGasSpecies.SelectedItem.ToString();
            // Stays empty when no component matches. In that case the aqueous lookups below find
            // no block and their species loops run zero times.
            string atmosphericid = "";
            // One is added so that 0 can mean no species selected.
            lastgraphdrawnoption[7] = cmbBxSelectGasSpecies.SelectedIndex + 1; // Add 1 to offset no species selected
            // One counter shared by every loop in the method. Several loops end early by setting
            // it to their bound, so its value after a loop does not mean "no match".
            int i;

            // Find the component whose gas species is the one picked in the combo box, ignoring
            // H(+) and OH(-). The result stays empty if there is none.
            for (i = 0; i < listcomponent_useGas.Count; i++)
            {
                // A listcomponent_useGas value above -1 is used as an index into listspecies_ID,
                // so only components with such an index are compared to the selected name.
                if ((listcomponent_useGas[i] > -1) && (listcomponent_ID[i] != "H(+)") && (listcomponent_ID[i] != "OH(-)")
                    && (listspecies_ID[listcomponent_useGas[i]] == cmbBxSelectGasSpecies.Items[cmbID].ToString()))
                {
                    // Only the first matching component is kept.
                    atmosphericid = listcomponent_ID[i];

                    i = listcomponent_useGas.Count;
                }
            }

            // Volume factor for total V. It is 1 for litres. On the last call it is reused as the
            // pH-axis minor step.
            double lm3multiplier = 1;
            // Display-unit factor for concentrations. On the last call it is reused as the pH-axis
            // major step.
            double lmultiplier = 1;
            TempName = cmbBxSelectGasSpecies.Items[cmbID].ToString();

            int j;
            int k = 0;
            // option and extraswitch change meaning from branch to branch: curve index, header
            // column, aqueous block, H2CO3 column or pass number. Check the branch before reusing
            // either one.
            int option = -1;
            int extraswitch = -1;

            // Built in header order, so speciesoption[j] belongs to header column j of the gas
            // grid.
            List<int> speciesoption = new List<int>();
            speciesoption.Clear();

            // Reused as the per-row sum in the percent pre-pass, as the total V or total P value,
            // and as the total-P divisor in percent mode.
            double sumgasspeciesconc = 0;

            // The x coordinate of the current point: the row's pH, or the iteration count in LC
            // mode. The scaling loops near the end reuse it as scratch.
            double currentpHvalue = 0;
            // Reused as a column count in the aqueous lookups, as the header count of the gas
            // grid, and on the last call as the pH span.
            double lmultiplierpGas = 1;
            // Gets one sum per row of speciationgridConcentration. The two header rows always add
            // 0 because both summing paths need j > 1.
            List<double> Loopalteringpgas = new List<double>();

            // In the header loop this means "no species matched". In the row loops it means "skip
            // this point".
            bool calculateLC = false;
            // Holds cell text during the loops. On the last call it becomes the pH-axis format
            // string.
            string dataentry;
            // Set when a row's iteration count is above the user's maximum.
            bool highlightLC;
            // First set when the ionic strength is above 0.5. Later reused as the pH-window test.
            bool calculateIerror;
            // The last column of each pH row holds the iteration count as text. Its integer part,
            // the text before the ".", is what the convergence tests below compare.
            int atpH_LastPointID = (speciationgridpHIf[0] as List<string>).Count - 1;
            // Text that is not a whole number makes Convert.ToInt32 throw here, before any curve
            // has been cleared.
            int iterationmax = Convert.ToInt32(txtBxMaxNoOfIterations.Text);
            // The plotted value for the current point, after the unit factor and any log10.
            double finaloutput = 0;
            // Starts as the end pH. LC rows overwrite it with their iteration count, and a locked
            // pH maximum overwrites it again on the last call.
            double tempvalpH = Convert.ToDouble(txtBxEndpH.Text);
            // Starts as the start pH, and a locked pH minimum overwrites it on the last call.
            double tempvalpHlow = Convert.ToDouble(txtBxStartpH.Text);

            // When each loop is analysed and LC is plotted, the pH axis shows iteration numbers,
            // so its lower bound is 0.
            if (chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
            {
                tempvalpHlow = 0;
            }

            speciesoption.Clear();

            // speciesoption runs parallel to the header columns of the gas grid. Each entry is the
            // species index used as the curve index, 0 for "inert" (which shares curve 0), or -1
            // when nothing matches.
            for (j = 0; j < (speciationgridGases[0] as List<string>).Count; j++)
            {
                // Assume no match until a species name or "inert" is found for this column.
                calculateLC = true;
                // Header cell j of the gas grid.
                TempName = (speciationgridGases[0] as List<string>)[j];
                for (i = 0; i < listspecies_ID.Count; i++)
                {
                    if (listspecies_ID[i] == TempName)
                    {
                        // The species index goes at position j, keeping the list in step with the
                        // header columns.
                        speciesoption.Add(i);
                        calculateLC = false;
                        // Setting the loop variable to the count ends the loop at the first match.
                        // The same idiom is used throughout this method.
                        i = listspecies_ID.Count;
                    }
                }
                // In "ALL (g)+(inert)" mode nothing is added here for inert, so its entry stays
                // -1. That mode draws inert through its own branch further down instead of through
                // this table.
                if ((TempName == "inert") && (selectedcmb != "ALL (g)+(inert)"))
                {
                    speciesoption.Add(0);
                    calculateLC = false;
                }

                if (calculateLC == true)
                {
                    // -1 marks a column with no curve, so the partial-pressure branch skips it.
                    speciesoption.Add(-1);
                }
            }


            // Start from the global extremes so that overlaid plots share one value range.
            double greatestconc = zgGasesResultsGlobalYmax;
            // Like greatestconc, this starts from the global value. Later code may overwrite or
            // widen it, depending on the branch and the overlay setting.
            double leastconc = zgGasesResultsGlobalYmin;
            // Starts true for every call, so each call seeds its range from its own first
            // in-window point.
            bool plotLCticks = true;
            // Indexed by species number, so the list is as long as listspecies_ID. Curve indices
            // such as option and H2OspeciesIDnum must fall in that range.
            List<bool> nonzeroline = new List<bool>();
            // Value-axis limits. They are replaced by the locked text-box values or recomputed on
            // the last call.
            double maxnormalline = 100;
            double minnormalline = 0;
            // Starts as the unit text and becomes the value-axis title on the last call.
            string tempunitsstr = cmbBxDisplayUnits.SelectedItem.ToString();

            // Concentrations are converted from mol/L to the chosen display unit.
            if (tempunitsstr == "mmol/L") lmultiplier = 1000;
            else if (tempunitsstr == "μmol/L") lmultiplier = 1000000;


            // Without overlay, a single species starts from an empty chart, with every curve
            // emptied and unlabelled. The ALL groups redraw their own curves instead.
            if (chkBxGasesOverlay.Checked == false && selectedcmb != "ALL Gases" && selectedcmb != "ALL (g)+(inert)")
            {
                for (i = 0; i < curveSetGasesResults.Count; i++)
                {
                    (curveSetGasesResults[i] as LineItem).Label.Text = "";
                    (curveSetGasesResults[i] as LineItem).Clear();
                }
            }

            // Reset the axis labels
            if (chkBxGasesOverlay.Checked == false && selectedcmb != "ALL (g)+(inert)")
            {
                (curveSetGasesResults[0] as LineItem).Label.Text = "";
                (curveSetGasesResults[0] as LineItem).Clear();
            }

            // Index 7 was overwritten with the current selection at the top of this method, so
            // this reads the current entry, not the previous one.
            int lastoption = lastgraphdrawnoption[7] - 1;
            // Guards the lookup below against an index outside the combo box, including -1 when no
            // item is selected.
            if (lastoption > -1 && lastoption < cmbBxSelectGasSpecies.Items.Count)
            {
                TempName = cmbBxSelectGasSpecies.Items[lastoption].ToString();
                if (chkBxGasesOverlay.Checked == false)
                {
                    // Total V and total P always use curve 0, so it is cleared before being
                    // redrawn.
                    if (TempName == "total V" || TempName == "total P")
                    {
                        lastgraphdrawnoption[7] = cmbBxSelectGasSpecies.SelectedIndex + 1; // Add 1 to offset no species selected
                        (curveSetGasesResults[0] as LineItem).Label.Text = "";
                        (curveSetGasesResults[0] as LineItem).Clear();

                    }
                }
            }

            // && binds tighter than ||. The markers are cleared when both kinds are off, or when a
            // single species is shown without overlay.
            if (Program.showLCerror == false && Program.showIerror == false || chkBxGasesOverlay.Checked == false && selectedcmb != "ALL Gases" && selectedcmb != "ALL (g)+(inert)")
            {
                (curveSetLCerror_ResultsData[5] as PointPairList).Clear();
                (curveSetIerror_ResultsData[5] as PointPairList).Clear();
            }
            else
            {
                // At least one marker kind is on in overlay or ALL mode. The kind that is off is
                // emptied, and the one that is on keeps its points.
                if (Program.showLCerror == false)
                {
                    (curveSetLCerror_ResultsData[5] as PointPairList).Clear();
                }
                else if (Program.showIerror == false)
                {
                    (curveSetIerror_ResultsData[5] as PointPairList).Clear();
                }
            }

            // One flag per species, set once its curve has a nonzero point. Curves that stay all
            // zero are cleared and get no legend entry.
            for (i=0; i<listspecies_ID.Count; i++)
            {
                // All flags start false. A curve is labelled only after a nonzero point sets its
                // flag.
                nonzeroline.Add(false);
            }
 
            // Percent pre-pass for a species or ALL selection. It sums concentrations per row into
            // Loopalteringpgas and does not touch the curves.
            if (rdBtGasPlotPercent.Checked == true && selectedcmb != "total V" && selectedcmb != "total P")
            {
                Loopalteringpgas.Clear();
                // Zero unless a block is found, so the species loop at the else branch below runs
                // no times without a matching component.
                lmultiplierpGas = 0;
                if (atmosphericid != "")
                {
                    for (j = 0; j < speciationgridAqueous.Count; j++)
                    {
                        // Each aqueous block is an ArrayList whose entry 0 is a header list.
                        // Header cell 1 is compared with the component ID.
                        TempName = ((speciationgridAqueous[j] as ArrayList)[0] as List<string>)[1];
                        if ((TempName != "H(+)") && (TempName != "OH(-)"))
                        {
                            if (TempName == atmosphericid)
                            {
                                // extraswitch holds the aqueous block index for the rest of this
                                // pre-pass.
                                extraswitch = j;
                                // Number of species columns for this component in the aqueous
                                // block header.
                                lmultiplierpGas = ((speciationgridAqueous[extraswitch] as ArrayList)[0] as List<string>).Count - 2;
                                              
                                // Ends the block search at the first match.
                                j = speciationgridAqueous.Count;
                            }
                        }
                    }
                }

                // The loop runs over the concentration grid's row count, but reads gas rows j and
                // aqueous rows j + 1, so the three are taken to line up.
                for (j = 0; j < speciationgridConcentration.Count; j++)
                {
                    // Each row's sum starts again from zero.
                    sumgasspeciesconc = 0;
                    
                    // For the ALL groups the sum comes from the gas grid. Every other selection
                    // sums aqueous species.
                    if ((selectedcmb == "ALL Gases" || selectedcmb == "ALL (g)+(inert)") && j > 1)
                    {
                        // For ALL modes, the odd columns of each gas row are summed, leaving out
                        // the three trailing columns.
                        for (i = 1; i < (speciationgridGases[j] as List<string>).Count - 3; i += 2)
                        {
                            // Columns 1, 3, 5 and so on are read. Example: a row of 9 cells is
                            // read at 1, 3 and 5, because the loop stops before Count - 3, which
                            // is 6.
                            TempName = (speciationgridGases[j] as List<string>)[i];
                            // Any cell whose text contains "Infinite" is skipped instead of
                            // parsed.
                            if (TempName.Contains("Infinite") == false)
                                sumgasspeciesconc += Convert.ToDouble(TempName);
                        }
                    }
                    else
                    {
                        // One pass per species column of the component's block. Header names are
                        // read from columns 1 to Count - 2.
                        for (k = 0; k < lmultiplierpGas; k++)
                        {
                            option = -1;
                            // The name in the block header is looked up in listspecies_ID to get
                            // its species index.
                            TempName = ((speciationgridAqueous[extraswitch] as ArrayList)[0] as List<string>)[k + 1];

                            for (i = 0; i < listspecies_ID.Count; i++)
                            {
                                if (TempName == listspecies_ID[i])
                                {
                                    // The first matching species wins.
                                    option = i;

                                    i = listspecies_ID.Count;
                                }
                            }

                            // Without aqueous species and solids, only names ending in "(g)" with
                            // a finite concentration are summed.
                            if (chkBxInclude_Aqueous_Solids.Checked == false)
                            {
                                if (TempName.EndsWith("(g)") == false)
                                {
                                    option = -1;
                                }
                                else if (listspecies_concIsInfinite[altSpeciesID[option]] == true)
                                {
                                    option = -1;
                                }
                            }
                            else if (chkBxInclude_Aqueous_Solids.Checked == true)
                            {
                                // With them included, any species name counts, but an infinite
                                // concentration still drops it.
                                if (listspecies_concIsInfinite[altSpeciesID[option]] == true)
                                {
                                    option = -1;
                                }
                            }
                            if (option > -1)
                            {
                                // Aqueous data rows sit one below the grid row, at j + 1.
                                TempName = ((speciationgridAqueous[extraswitch] as ArrayList)[j + 1] as List<string>)[k + 1];
                                // Here only the exact text "Infinite" is skipped, and header rows
                                // are left out by the j > 1 test.
                                if (TempName != "Infinite" && j > 1)
                                {
                                    sumgasspeciesconc += Convert.ToDouble(TempName);
                                }
                            }
                        }
                    }

                    // One entry is added per row, even when nothing was summed.
                    Loopalteringpgas.Add(sumgasspeciesconc);
                }
            }

            // Total V and total P are drawn on curve 0 alone and take their values straight from
            // the gas grid's trailing columns.
            if (selectedcmb == "total V" || selectedcmb == "total P")
            {
                // The header count is also used to index the data rows, so each gas row is taken
                // to have as many cells as the header.
                int gaslastid = (speciationgridGases[0] as List<string>).Count;

                // The factors convert gas volume from litres to mL or m³.
                if (gasVolumeunits == "mL") lm3multiplier = 1000;
                else if (gasVolumeunits == "m³") lm3multiplier = 0.001;

                // The global range is zeroed so a total never inherits the range of species drawn
                // before it.
                zgGasesResultsGlobalYmax = 0;
                zgGasesResultsGlobalYmin = 0;

                nonzeroline[0] = true;

                (curveSetGasesResults[0] as LineItem).Clear();

                // Rows 0 and 1 of the result grids are headers, so data start at row 2.
                for (j = 2; j < speciationgridConcentration.Count; j++)
                {
                    // The skip and marker flags are reset for every row.
                    calculateLC = false;
                    calculateIerror = false;
                    highlightLC = false;

                    // Column 0 of the pH grid is the row's pH.
                    currentpHvalue = Convert.ToDouble((speciationgridpHIf[j] as List<string>)[0]);

                    // Each-loop mode with a normal plot: a row is skipped when the next row has
                    // the same pH. This keeps only the final iteration at each pH.
                    if (chkBxAnalyzeEachLoop.Checked == true && chkBxPlotNormal.Checked == true && j < speciationgridConcentration.Count - 1)
                    {
                        // pH values are compared as parsed doubles. Example: rows at 7.0, 7.0 and
                        // 7.5 draw only the second 7.0 row and the 7.5 row.
                        if (Convert.ToDouble((speciationgridpHIf[j + 1] as List<string>)[0]) == currentpHvalue)
                        {
                            calculateLC = true;
                        }
                    }
                    else if (chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == false)
                    {
                        // Each-loop mode without LC: rows whose iteration count is 0 are skipped.
                        dataentry = (speciationgridpHIf[j] as List<string>)[atpH_LastPointID];
                        // The cell must contain a ".". Without one, IndexOf returns -1 and
                        // Substring throws. Example: "12.0" gives "12".
                        dataentry = dataentry.Substring(0, dataentry.IndexOf("."));
                        if (dataentry == "0")
                        {
                            calculateLC = true;
                        }
                    }
                    else if (chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                    {
                        // LC mode: only rows at the highlighted pH are drawn. Their pH coordinate
                        // is replaced by the iteration count, and tempvalpH follows the last count
                        // so that it becomes the axis maximum.
                        if (currentpHvalue == lastpHhighlighted)
                        {
                            dataentry = (speciationgridpHIf[j] as List<string>)[atpH_LastPointID];
                            dataentry = dataentry.Substring(0, dataentry.IndexOf("."));
                            // The iteration count replaces the pH as the x value of this point.
                            currentpHvalue = Convert.ToDouble(dataentry);
                            tempvalpH = currentpHvalue;
                        }
                        else
                        {
                            calculateLC = true;
                        }
                    }

                    // Points with an ionic strength above 0.5 are flagged for the ionic-strength
                    // marker series.
                    ionicStrength = Convert.ToDouble((speciationgridpHIf[j] as List<string>)[1]);
                    // Column 1 of the pH grid holds the ionic strength.
                    if (ionicStrength > 0.5)
                    {
                        calculateIerror = true;
                    }

                    dataentry = (speciationgridpHIf[j] as List<string>)[atpH_LastPointID];
                    // The same iteration-count cell is read again for the convergence test.
                    dataentry = dataentry.Substring(0, dataentry.IndexOf("."));
                    // Points whose iteration count exceeds the user's maximum are treated as not
                    // converged and flagged.
                    if (Convert.ToInt32(dataentry) > iterationmax)
                    {
                        // Example: with a maximum of 100, a count of 101 flags the point and a
                        // count of 100 does not.
                        highlightLC = true;
                    }

                    if (selectedcmb == "total V")
                    {
                        // In each gas row, total V is the second-to-last column and total P the
                        // third-to-last.
                        dataentry = (speciationgridGases[j] as List<string>)[gaslastid - 2];
                        // Example: 2.5 L shown in mL becomes 2500.
                        sumgasspeciesconc = Convert.ToDouble(dataentry) * lm3multiplier;
                    }
                    else if (selectedcmb == "total P")
                    {
                        // Total P is taken as it is, with no unit factor.
                        sumgasspeciesconc = Convert.ToDouble((speciationgridGases[j] as List<string>)[gaslastid - 3]);
                    }

                    // finaloutput starts as the raw total, before any log10.
                    finaloutput = sumgasspeciesconc;

                    // Log mode skips a zero value. A negative value is skipped in every mode.
                    if (rdBtGasPlotLog.Checked == true && finaloutput != 0)
                    {
                        // Log mode for totals follows rdBtGasPlotLog. The title on the last call
                        // follows rdBtGasPlotPartialPressure instead.
                        finaloutput = Math.Log10(finaloutput);
                    }
                    else if ((rdBtGasPlotLog.Checked == true && finaloutput == 0) || finaloutput < 0)
                    {
                        calculateLC = true;
                    }


                    // Only rows that survive every skip test are drawn and counted in the range.
                    if (calculateLC == false)
                    {
                        // The checkbox swaps the axes, so every AddPoint in this method comes in
                        // an (x, y) and a (y, x) form.
                        if (chkBxShowpHonXaxis.Checked == true)
                        {
                            (curveSetGasesResults[0] as LineItem).AddPoint(currentpHvalue, finaloutput);
                        }
                        else
                        {
                            (curveSetGasesResults[0] as LineItem).AddPoint(finaloutput, currentpHvalue);
                        }

                        // A point goes into at most one marker series, and the non-converged
                        // marker takes precedence over the ionic-strength marker.
                        if (highlightLC == true && Program.showLCerror == true)
                        {
                            if (chkBxShowpHonXaxis.Checked == true)
                            {
                                (curveSetLCerror_Results[5] as LineItem).AddPoint(currentpHvalue, finaloutput);
                            }
                            else
                            {
                                (curveSetLCerror_Results[5] as LineItem).AddPoint(finaloutput, currentpHvalue);
                            }
                        }
                        else if (calculateIerror == true && Program.showIerror == true)
                        {
                            if (chkBxShowpHonXaxis.Checked == true)
                            {
                                (curveSetIerror_Results[5] as LineItem).AddPoint(currentpHvalue, finaloutput);
                            }
                            else
                            {
                                (curveSetIerror_Results[5] as LineItem).AddPoint(finaloutput, currentpHvalue);
                            }
                        }

                        // calculateIerror is reused here. It now means the point lies inside the
                        // user's pH window, and only such points feed the concentration range.
                        if ((chkBx_pHmax.Checked == true && currentpHvalue > Convert.ToDouble(txtBx_pHmax.Text))
                            || (chkBx_pHmin.Checked == true && currentpHvalue < Convert.ToDouble(txtBx_pHmin.Text)))
                        {
                            calculateIerror = false;
                        }
                        else
                        {
                            calculateIerror = true;
                        }

                        // plotLCticks is reused as "range not yet seeded". The first in-window
                        // point sets both extremes.
                        if (calculateIerror == true && plotLCticks != false)
                        {
                            // The global range was zeroed above, so the seed is just this value.
                            // Example: totals from 1.2 to 1.5 give a range of 1.2 to 1.5, not 0 to
                            // 1.5.
                            greatestconc = finaloutput;
                            leastconc = finaloutput;
                            plotLCticks = false;
                        }
                        else if (calculateIerror == true)
                        {
                            if (finaloutput > greatestconc) greatestconc = finaloutput;
                            if (finaloutput < leastconc) leastconc = finaloutput;
                        }
                    }
                }

                // Total V and total P replace the global range outright instead of widening it.
                zgGasesResultsGlobalYmax = greatestconc;
                zgGasesResultsGlobalYmin = leastconc;
                (curveSetGasesResults[0] as LineItem).Label.Text = selectedcmb;

            }
            else if (rdBtGasPlotConc.Checked == true || rdBtGasPlotLogConc.Checked == true)
            {
                // k is reused as the aqueous block index in this branch. It stays 0 when the
                // component is not found.
                k = 0;
                // Zero columns, so the species loop below does nothing when atmosphericid is
                // empty.
                lmultiplierpGas = 0;
                if (atmosphericid != "")
                {
                    for (j = 0; j < speciationgridAqueous.Count; j++)
                    {
                        TempName = ((speciationgridAqueous[j] as ArrayList)[0] as List<string>)[1];
                        if ((TempName != "H(+)") && (TempName != "OH(-)"))
                        {
                            if (TempName == atmosphericid)
                            {
                                k = j;
                                // The number of species columns is the header count less 2.
                                lmultiplierpGas = ((speciationgridAqueous[k] as ArrayList)[0] as List<string>).Count - 2;
                               
                                j = speciationgridAqueous.Count;
                            }
                        }
                    }
                }

                // H2O(g) skips the aqueous species loop and is drawn only by the H2O and inert
                // pass below.
                if (selectedcmb != "H2O(g)")
                {
                    // j walks the species columns of the block, and i walks the data rows inside.
                    for (j = 0; j < lmultiplierpGas; j++)
                    {
                        option = -1;
                        // -1 means no H2CO3(0) column is added to this curve.
                        extraswitch = -1;

                        // Species name in header column j + 1.
                        TempName = ((speciationgridAqueous[k] as ArrayList)[0] as List<string>)[j + 1];
                        
                        for (i = 0; i < listspecies_ID.Count; i++)
                        {
                            if (TempName == listspecies_ID[i])
                            {
                                // Only species that are their own alt ID are accepted, so each
                                // species gets a single curve.
                                if (i == altSpeciesID[i])
                                {
                                    // The name must also not be H(+) or OH(-) before it is
                                    // accepted as a curve index.
                                    if ((TempName != "H(+)") && (TempName != "OH(-)"))
                                    {
                                        option = i;

                                        i = listspecies_ID.Count;
                                    }
                                }
                            }
                        }
                        // For the ALL groups, names without "(g)" are dropped unless aqueous
                        // species and solids are included.
                        if (selectedcmb == "ALL Gases" || selectedcmb == "ALL (g)+(inert)")
                        {
                            if (TempName.EndsWith("(g)") == false)
                            {
                                if (chkBxInclude_Aqueous_Solids.Checked == false)
                                {
                                    option = -1;
                                }
                            }
                        }
                        // Without aqueous species and solids, every selection keeps only gas names
                        // with a finite concentration.
                        if (chkBxInclude_Aqueous_Solids.Checked == false && option > -1)
                        {
                            if (TempName.EndsWith("(g)") == false)
                            {
                                option = -1;
                            }
                            else if (listspecies_concIsInfinite[altSpeciesID[option]] == true)
                            {
                                option = -1;
                            }
                        }

                        // This else-if chain reaches its later tests only when the earlier ones
                        // fail. Example: an included infinite species is dropped before the CO2(0)
                        // test is made.
                        if (chkBxInclude_Aqueous_Solids.Checked == true && option > -1 && listspecies_concIsInfinite[altSpeciesID[option]] == true)
                        {
                            option = -1;
                        }
                        else if (TempName == "H(+)" || TempName == "OH(-)" || TempName == "e(-)")
                        {
                            // Protons, hydroxide and electrons never get a curve.
                            option = -1;
                        }
                        else if (TempName == "CO2(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
                        {
                            // Find H2CO3(0) and get its total Conc (H2CO3 + CO2) before plotting
                            for (i = 0; i < ((speciationgridAqueous[k] as ArrayList)[0] as List<string>).Count; i++)
                            {
                                if (((speciationgridAqueous[k] as ArrayList)[0] as List<string>)[i] == "H2CO3(0)")
                                {
                                    // Column of H2CO3(0) in the same block header, read later in
                                    // each row and added to the CO2(0) value.
                                    extraswitch = i;
                                    i = ((speciationgridAqueous[k] as ArrayList)[0] as List<string>).Count;
                                }
                            }
                        }
                        else if (TempName == "H2CO3(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
                        {
                            // This curve is already folded into the H2CO3* sum on the CO2(0)
                            // curve.
                            option = -1;
                        }

                        // Each accepted species redraws its own curve from scratch.
                        if (option > -1)
                        {
                            (curveSetGasesResults[option] as LineItem).Clear();

                            // Rows 2 onward of the grids are data. The matching aqueous row is i +
                            // 1.
                            for (i = 2; i < speciationgridConcentration.Count; i++)
                            {
                                calculateLC = false;
                                calculateIerror = false;
                                highlightLC = false;

                                // The pH for this point, read from column 0 of the pH grid.
                                currentpHvalue = Convert.ToDouble((speciationgridpHIf[i] as List<string>)[0]);

                                if (chkBxAnalyzeEachLoop.Checked == true && chkBxPlotNormal.Checked == true && i < speciationgridConcentration.Count - 1)
                                {
                                    // Example: rows at 7.0, 7.0 and 7.5 draw only the second 7.0
                                    // row and the 7.5 row.
                                    if (Convert.ToDouble((speciationgridpHIf[i + 1] as List<string>)[0]) == currentpHvalue)
                                    {
                                        calculateLC = true;
                                    }
                                }
                                else if (chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == false)
                                {
                                    dataentry = (speciationgridpHIf[i] as List<string>)[atpH_LastPointID];
                                    // The cell must contain a ".". Example: "0.0" gives "0", so
                                    // this row is skipped.
                                    dataentry = dataentry.Substring(0, dataentry.IndexOf("."));
                                    if (dataentry == "0")
                                    {
                                        calculateLC = true;
                                    }
                                }
                                else if (chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                                {
                                    if (currentpHvalue == lastpHhighlighted)
                                    {
                                        dataentry = (speciationgridpHIf[i] as List<string>)[atpH_LastPointID];
                                        dataentry = dataentry.Substring(0, dataentry.IndexOf("."));
                                        // In LC mode the x value becomes the iteration count, and
                                        // tempvalpH follows it.
                                        currentpHvalue = Convert.ToDouble(dataentry);
                                        tempvalpH = currentpHvalue;
                                    }
                                    else
                                    {
                                        calculateLC = true;
                                    }
                                }

                                // Ionic strength in column 1. Values above 0.5 are candidates for
                                // the ionic-strength marker.
                                ionicStrength = Convert.ToDouble((speciationgridpHIf[i] as List<string>)[1]);
                                if (ionicStrength > 0.5)
                                {
                                    calculateIerror = true;
                                }

                                dataentry = (speciationgridpHIf[i] as List<string>)[atpH_LastPointID];
                                dataentry = dataentry.Substring(0, dataentry.IndexOf("."));
                                // Rows above the user's maximum count are flagged for the
                                // non-converged marker.
                                if (Convert.ToInt32(dataentry) > iterationmax)
                                {
                                    highlightLC = true;
                                }

                                // The aqueous block has its own header at index 0, so data for
                                // grid row i sit at i+1.
                                dataentry = ((speciationgridAqueous[k] as ArrayList)[i + 1] as List<string>)[j + 1];

                                // The exact text "Infinite" is never plotted.
                                if (dataentry == "Infinite")
                                {
                                    calculateLC = true;
                                }
                                else if (rdBtGasPlotConc.Checked == true || rdBtGasPlotLogConc.Checked == true)
                                {
                                    if (extraswitch > -1)
                                    {
                                        parsedUnits = ((speciationgridAqueous[k] as ArrayList)[i + 1] as List<string>)[extraswitch];
                                        // Example: CO2(0) 0.002 and H2CO3(0) 0.000003 mol/L shown
                                        // in mmol/L gives (0.002 + 0.000003) × 1000 = 2.003.
                                        finaloutput = (Convert.ToDouble(dataentry) + Convert.ToDouble(parsedUnits)) * lmultiplier;
                                    }
                                    else
                                    {
                                        // Example: 0.0004 mol/L shown in μmol/L gives 400.
                                        finaloutput = Convert.ToDouble(dataentry) * lmultiplier;
                                    }

                                    // A log of zero or of a negative value is undefined, so such
                                    // points are skipped.
                                    if (rdBtGasPlotLogConc.Checked == true && finaloutput <= 0)
                                    {
                                        calculateLC = true;
                                    }
                                    else if (rdBtGasPlotLogConc.Checked == true)
                                    {
                                        finaloutput = Math.Log10(finaloutput);
                                    }
                                }

                                if (calculateLC == false)
                                {
                                    if (chkBxShowpHonXaxis.Checked == true)
                                    {
                                        (curveSetGasesResults[option] as LineItem).AddPoint(currentpHvalue, finaloutput);
                                    }
                                    else
                                    {
                                        (curveSetGasesResults[option] as LineItem).AddPoint(finaloutput, currentpHvalue);
                                    }

                                    if (highlightLC == true && Program.showLCerror == true)
                                    {
                                        if (chkBxShowpHonXaxis.Checked == true)
                                        {
                                            (curveSetLCerror_Results[5] as LineItem).AddPoint(currentpHvalue, finaloutput);
                                        }
                                        else
                                        {
                                            (curveSetLCerror_Results[5] as LineItem).AddPoint(finaloutput, currentpHvalue);
                                        }
                                    }
                                    else if (calculateIerror == true && Program.showIerror == true)
                                    {
                                        if (chkBxShowpHonXaxis.Checked == true)
                                        {
                                            (curveSetIerror_Results[5] as LineItem).AddPoint(currentpHvalue, finaloutput);
                                        }
                                        else
                                        {
                                            (curveSetIerror_Results[5] as LineItem).AddPoint(finaloutput, currentpHvalue);
                                        }
                                    }

                                    // Curves whose points are all zero are removed and get no
                                    // legend entry.
                                    if (finaloutput != 0)
                                    {
                                        // One nonzero point is enough for the curve to keep its
                                        // legend entry.
                                        nonzeroline[option] = true;
                                    }

                                    if ((chkBx_pHmax.Checked == true && currentpHvalue > Convert.ToDouble(txtBx_pHmax.Text))
                                        || (chkBx_pHmin.Checked == true && currentpHvalue < Convert.ToDouble(txtBx_pHmin.Text)))
                                    {
                                        // Points outside a locked pH window are drawn but left out
                                        // of the value range.
                                        calculateIerror = false;
                                    }
                                    else
                                    {
                                        calculateIerror = true;
                                    }

                                    // Values whose text matches an infinity symbol are plotted but
                                    // kept out of the axis range.
                                    if (finaloutput.ToString() != infinitysymbolpositive && finaloutput.ToString() != infinitysymbolnegative)
                                    {
                                        // The first in-window point of the call seeds the range.
                                        // Later points only widen it.
                                        if (calculateIerror == true && plotLCticks != false)
                                        {
                                            // The local extremes start from the global ones, so
                                            // they widen first. Example: global 0 to 5 and a first
                                            // value of 7 give 0 to 7.
                                            if (finaloutput > greatestconc) greatestconc = finaloutput;
                                            if (finaloutput < leastconc) leastconc = finaloutput;

                                            plotLCticks = false;
                                            if (chkBxGasesOverlay.Checked == false && selectedcmb != "ALL Gases" && selectedcmb != "ALL (g)+(inert)")
                                            {
                                                // For a single species without overlay, both the
                                                // local and the global range restart at this value,
                                                // so an earlier species' range does not carry over.
                                                greatestconc = finaloutput;
                                                leastconc = finaloutput;
                                                zgGasesResultsGlobalYmax = finaloutput;
                                                zgGasesResultsGlobalYmin = finaloutput;
                                            }
                                            else
                                            {
                                                // In overlay or ALL modes, the seed is widened by
                                                // the existing global range so curves drawn earlier
                                                // stay in view.
                                                if (greatestconc < zgGasesResultsGlobalYmax)
                                                {
                                                    // This keeps the seed wide enough to include what
                                                    // was drawn before.
                                                    greatestconc = zgGasesResultsGlobalYmax;
                                                }
                                                if (leastconc > zgGasesResultsGlobalYmin)
                                                {
                                                    leastconc = zgGasesResultsGlobalYmin;
                                                }
                                            }
                                        }
                                        else if (calculateIerror == true)
                                        {
                                            // Later in-window points widen the range by plain
                                            // comparison.
                                            if (finaloutput > greatestconc) greatestconc = finaloutput;
                                            if (finaloutput < leastconc) leastconc = finaloutput;
                                        }
                                    }
                                }
                            }
                            // A curve with at least one nonzero point is labelled, and any other
                            // curve is cleared.
                            if (nonzeroline[option] == true)
                            {
                                if (extraswitch > -1)
                                {
                                    (curveSetGasesResults[option] as LineItem).Label.Text = "H2CO3*(0)";
                                }
                                else
                                {
                                    (curveSetGasesResults[option] as LineItem).Label.Text = listspecies_ID[option];
                                }
                            }
                            else
                            {
                                (curveSetGasesResults[option] as LineItem).Clear();
                            }
                        }
                    }
                }

                // H2O(g) and inert come from the gas grid, not the aqueous blocks, so they get a
                // separate pass.
                if (selectedcmb == "ALL Gases" || selectedcmb == "ALL (g)+(inert)" || selectedcmb == "H2O(g)")
                {
                    (curveSetGasesResults[H2OspeciesIDnum] as LineItem).Clear();
                    (curveSetGasesResults[0] as LineItem).Clear();

                    // Pass 0 draws H2O(g) and pass 1 draws "inert". Only "ALL (g)+(inert)" runs
                    // the second pass. Inert is drawn on curve 0.
                    for (extraswitch = 0; extraswitch < 2; extraswitch++)
                    {
                        if ((selectedcmb == "ALL Gases" || selectedcmb == "H2O(g)") && extraswitch == 1) break;
                        // extraswitch is reused as a count variable for h2o and inert 
                        k = -1;
                        // Pass 0 draws on the H2O species curve, and k becomes the "H2O(g)" header
                        // column.
                        if (extraswitch == 0)
                        {
                            // H2OspeciesIDnum is used both as a curve index and as an index into
                            // nonzeroline.
                            option = H2OspeciesIDnum;
                            for (j = 0; j < (speciationgridGases[0] as List<string>).Count; j++)
                            {
                                TempName = (speciationgridGases[0] as List<string>)[j];
                                if (TempName == "H2O(g)")
                                {
                                    k = j;
                                    j = (speciationgridGases[0] as List<string>).Count;
                                }
                            }
                        }
                        else
                        {
                            for (j = 0; j < (speciationgridGases[0] as List<string>).Count; j++)
                            {
                                // Pass 1 always draws on curve 0.
                                option = 0;
                                TempName = (speciationgridGases[0] as List<string>)[j];
                                if (TempName == "inert")
                                {
                                    k = j;
                                    j = (speciationgridGases[0] as List<string>).Count;
                                }
                            }
                        }


                        // Data rows start at 2, and the same row index is used in the pH grid and
                        // the gas grid.
                        for (i = 2; i < speciationgridConcentration.Count; i++)
                        {
                            calculateLC = false;
                            calculateIerror = false;
                            highlightLC = false;

                            // pH from column 0 of the pH grid.
                            currentpHvalue = Convert.ToDouble((speciationgridpHIf[i] as List<string>)[0]);

                            if (chkBxAnalyzeEachLoop.Checked == true && chkBxPlotNormal.Checked == true && i < speciationgridConcentration.Count - 1)
                            {
                                // Only the last of a run of rows with the same pH is drawn.
                                if (Convert.ToDouble((speciationgridpHIf[i + 1] as List<string>)[0]) == currentpHvalue)
                                {
                                    calculateLC = true;
                                }
                            }
                            else if (chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == false)
                            {
                                dataentry = (speciationgridpHIf[i] as List<string>)[atpH_LastPointID];
                                // Example: "3.0" gives "3", so the row is kept. "0.0" gives "0",
                                // so the row is skipped.
                                dataentry = dataentry.Substring(0, dataentry.IndexOf("."));
                                if (dataentry == "0")
                                {
                                    calculateLC = true;
                                }
                            }
                            else if (chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                            {
                                if (currentpHvalue == lastpHhighlighted)
                                {
                                    dataentry = (speciationgridpHIf[i] as List<string>)[atpH_LastPointID];
                                    dataentry = dataentry.Substring(0, dataentry.IndexOf("."));
                                    // The iteration count becomes the x value of this LC point.
                                    currentpHvalue = Convert.ToDouble(dataentry);
                                    tempvalpH = currentpHvalue;
                                }
                                else
                                {
                                    calculateLC = true;
                                }
                            }

                            // Column 1 holds the ionic strength.
                            ionicStrength = Convert.ToDouble((speciationgridpHIf[i] as List<string>)[1]);
                            if (ionicStrength > 0.5)
                            {
                                calculateIerror = true;
                            }

                            dataentry = (speciationgridpHIf[i] as List<string>)[atpH_LastPointID];
                            dataentry = dataentry.Substring(0, dataentry.IndexOf("."));
                            // A count above the maximum marks the point as not converged.
                            if (Convert.ToInt32(dataentry) > iterationmax)
                            {
                                highlightLC = true;
                            }

                            // If the header has no matching column, k stays -1.
                            dataentry = (speciationgridGases[i] as List<string>)[k];

                            // The exact text "Infinite" is not plotted.
                            if (dataentry == "Infinite")
                            {
                                calculateLC = true;
                            }
                            else if (rdBtGasPlotConc.Checked == true || rdBtGasPlotLogConc.Checked == true)
                            {
                                // The gas grid value gets the same display-unit factor as the
                                // aqueous concentrations.
                                finaloutput = Convert.ToDouble(dataentry) * lmultiplier;
                                // Log mode drops zero and negative values.
                                if (rdBtGasPlotLogConc.Checked == true && finaloutput <= 0)
                                {
                                    calculateLC = true;
                                }
                                else if (rdBtGasPlotLogConc.Checked == true)
                                {
                                    finaloutput = Math.Log10(finaloutput);
                                }
                            }

                            if (calculateLC == false)
                            {
                                if (chkBxShowpHonXaxis.Checked == true)
                                {
                                    (curveSetGasesResults[option] as LineItem).AddPoint(currentpHvalue, finaloutput);
                                }
                                else
                                {
                                    (curveSetGasesResults[option] as LineItem).AddPoint(finaloutput, currentpHvalue);
                                }

                                if (highlightLC == true && Program.showLCerror == true)
                                {
                                    if (chkBxShowpHonXaxis.Checked == true)
                                    {
                                        (curveSetLCerror_Results[5] as LineItem).AddPoint(currentpHvalue, finaloutput);
                                    }
                                    else
                                    {
                                        (curveSetLCerror_Results[5] as LineItem).AddPoint(finaloutput, currentpHvalue);
                                    }
                                }
                                else if (calculateIerror == true && Program.showIerror == true)
                                {
                                    if (chkBxShowpHonXaxis.Checked == true)
                                    {
                                        (curveSetIerror_Results[5] as LineItem).AddPoint(currentpHvalue, finaloutput);
                                    }
                                    else
                                    {
                                        (curveSetIerror_Results[5] as LineItem).AddPoint(finaloutput, currentpHvalue);
                                    }
                                }

                                // A nonzero point keeps this curve's legend entry.
                                if (finaloutput != 0)
                                {
                                    nonzeroline[option] = true;
                                }

                                // Outside a locked pH window, the point is drawn but left out of
                                // the range.
                                if ((chkBx_pHmax.Checked == true && currentpHvalue > Convert.ToDouble(txtBx_pHmax.Text))
                                    || (chkBx_pHmin.Checked == true && currentpHvalue < Convert.ToDouble(txtBx_pHmin.Text)))
                                {
                                    calculateIerror = false;
                                }
                                else
                                {
                                    calculateIerror = true;
                                }

                                if (finaloutput.ToString() != infinitysymbolpositive && finaloutput.ToString() != infinitysymbolnegative)
                                {
                                    // If the species loop already seeded the range in this call,
                                    // plotLCticks is false and this pass only widens it.
                                    if (calculateIerror == true && plotLCticks != false)
                                    {
                                        greatestconc = finaloutput;
                                        leastconc = finaloutput;

                                        plotLCticks = false;
                                        // Only H2O(g) without overlay restarts the global range.
                                        if (chkBxGasesOverlay.Checked == false && selectedcmb == "H2O(g)")
                                        {
                                            zgGasesResultsGlobalYmax = finaloutput;
                                            zgGasesResultsGlobalYmin = finaloutput;
                                        }
                                        else
                                        {
                                            // Otherwise the seed is widened to include the global
                                            // range.
                                            if (greatestconc < zgGasesResultsGlobalYmax)
                                            {
                                                greatestconc = zgGasesResultsGlobalYmax;
                                            }
                                            if (leastconc > zgGasesResultsGlobalYmin)
                                            {
                                                leastconc = zgGasesResultsGlobalYmin;
                                            }
                                        }
                                    }
                                    else if (calculateIerror == true)
                                    {
                                        // Later points widen by plain comparison.
                                        if (finaloutput > greatestconc) greatestconc = finaloutput;
                                        if (finaloutput < leastconc) leastconc = finaloutput;
                                    }
                                }
                            }
                        }
                        // Pass 0 labels the H2O curve "H2O(g)" or clears it, and pass 1 does the
                        // same for curve 0 with "inert".
                        if (extraswitch == 0 && nonzeroline[option] == true)
                        {
                            (curveSetGasesResults[option] as LineItem).Label.Text = "H2O(g)";
                        }
                        else if (extraswitch == 0) (curveSetGasesResults[option] as LineItem).Clear();
                        else if (extraswitch == 1 && nonzeroline[option] == true)
                        {
                            (curveSetGasesResults[0] as LineItem).Label.Text = "inert";
                        }
                        else if (extraswitch == 1) (curveSetGasesResults[0] as LineItem).Clear();
                    }
                }
            }
            else
            {
                // In the gas grid, species names sit in the even header columns starting at 2.
                lmultiplierpGas = (speciationgridGases[0] as List<string>).Count;

                // Columns 2, 4, 6 and so on are visited. The partial-pressure value of each
                // species sits in its own header column.
                for (j = 2; j < lmultiplierpGas; j += 2)
                {
                    option = -1;

                    TempName = (speciationgridGases[0] as List<string>)[j];
                    // A column qualifies when its name is the selected species, or when it ends in
                    // "(g)" and an ALL group is selected.
                    if (TempName == selectedcmb || (TempName.EndsWith("(g)") && (selectedcmb == "ALL Gases" || selectedcmb == "ALL (g)+(inert)")))
                    {
                        // option holds the header column, which is then mapped through
                        // speciesoption.
                        option = j;
                    }

                    if (TempName == "inert" && selectedcmb == "ALL (g)+(inert)")
                    {
                        // Inert always goes to curve 0 in this mode.
                        option = 0;
                        extraswitch = 0;
                    }
                    else if (option > -1)
                    {
                        // Map the header column to its curve index through the table built above.
                        extraswitch = speciesoption[option];
                    }

                    // Columns that map to -1 in speciesoption are skipped.
                    if (option > -1 && extraswitch > -1)
                    {
                        (curveSetGasesResults[extraswitch] as LineItem).Clear();

                        // This loop is bounded by the gas grid's row count, while the next-row pH
                        // test compares against the concentration grid's count.
                        for (i = 2; i < speciationgridGases.Count; i++)
                        {
                            calculateLC = false;
                            calculateIerror = false;
                            highlightLC = false;

                            // The pH comes from the first column of the gas row, while the flags
                            // are read from the same row of the pH grid. The two grids are read as
                            // row-aligned.
                            currentpHvalue = Convert.ToDouble((speciationgridGases[i] as List<string>)[0]);

                            // Only the last row at each pH is drawn in each-loop normal mode.
                            if (chkBxAnalyzeEachLoop.Checked == true && chkBxPlotNormal.Checked == true && i < speciationgridConcentration.Count - 1)
                            {
                                if (Convert.ToDouble((speciationgridpHIf[i + 1] as List<string>)[0]) == currentpHvalue)
                                {
                                    calculateLC = true;
                                }
                            }
                            else if (chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == false)
                            {
                                dataentry = (speciationgridpHIf[i] as List<string>)[atpH_LastPointID];
                                // The cell must contain a "." before its integer part can be
                                // taken.
                                dataentry = dataentry.Substring(0, dataentry.IndexOf("."));
                                if (dataentry == "0")
                                {
                                    calculateLC = true;
                                }
                            }
                            else if (chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                            {
                                if (currentpHvalue == lastpHhighlighted)
                                {
                                    dataentry = (speciationgridpHIf[i] as List<string>)[atpH_LastPointID];
                                    dataentry = dataentry.Substring(0, dataentry.IndexOf("."));
                                    // In LC mode the iteration count replaces the pH.
                                    currentpHvalue = Convert.ToDouble(dataentry);
                                    tempvalpH = currentpHvalue;
                                }
                                else
                                {
                                    calculateLC = true;
                                }
                            }

                            // Ionic strength from column 1 of the pH grid.
                            ionicStrength = Convert.ToDouble((speciationgridpHIf[i] as List<string>)[1]);
                            if (ionicStrength > 0.5)
                            {
                                calculateIerror = true;
                            }

                            dataentry = (speciationgridpHIf[i] as List<string>)[atpH_LastPointID];
                            dataentry = dataentry.Substring(0, dataentry.IndexOf("."));
                            // Counts above the maximum feed the non-converged marker.
                            if (Convert.ToInt32(dataentry) > iterationmax)
                            {
                                highlightLC = true;
                            }

                            // Partial-pressure text for this species in row i.
                            dataentry = (speciationgridGases[i] as List<string>)[j];

                            if (dataentry == "Infinite")
                            {
                                // The exact text "Infinite" is not plotted.
                                calculateLC = true;
                            }
                            else if (rdBtGasPlotPartialPressure.Checked == true)
                            {
                                // Partial pressures are plotted as they are, with no unit factor.
                                finaloutput = Convert.ToDouble(dataentry);
                            }
                            else if (rdBtGasPlotLog.Checked == true)
                            {
                                finaloutput = Convert.ToDouble(dataentry);
                                // A zero pressure cannot be logged, so the point is skipped.
                                if (finaloutput != 0)
                                {
                                    finaloutput = Math.Log10(finaloutput);
                                }
                                else
                                {
                                    calculateLC = true;
                                }
                            }
                            else if (rdBtGasPlotPercent.Checked == true)
                            {
                                // Percent is the partial pressure over total P (third-to-last
                                // column) times 100. Example: 0.21 atm over 1.0 atm gives 21. A
                                // zero total gives 0 instead of a division.
                                sumgasspeciesconc = Convert.ToDouble((speciationgridGases[i] as List<string>)[(int)lmultiplierpGas - 3]);
                                if (sumgasspeciesconc == 0)
                                {
                                    finaloutput = 0;
                                }
                                else
                                {
                                    finaloutput = Convert.ToDouble(dataentry) * 100 / sumgasspeciesconc;
                                }
                            }

                            if (calculateLC == false)
                            {
                                if (chkBxShowpHonXaxis.Checked == true)
                                {
                                    (curveSetGasesResults[extraswitch] as LineItem).AddPoint(currentpHvalue, finaloutput);
                                }
                                else
                                {
                                    (curveSetGasesResults[extraswitch] as LineItem).AddPoint(finaloutput, currentpHvalue);
                                }

                                if (highlightLC == true && Program.showLCerror == true)
                                {
                                    if (chkBxShowpHonXaxis.Checked == true)
                                    {
                                        (curveSetLCerror_Results[5] as LineItem).AddPoint(currentpHvalue, finaloutput);
                                    }
                                    else
                                    {
                                        (curveSetLCerror_Results[5] as LineItem).AddPoint(finaloutput, currentpHvalue);
                                    }
                                }
                                else if (calculateIerror == true && Program.showIerror == true)
                                {
                                    if (chkBxShowpHonXaxis.Checked == true)
                                    {
                                        (curveSetIerror_Results[5] as LineItem).AddPoint(currentpHvalue, finaloutput);
                                    }
                                    else
                                    {
                                        (curveSetIerror_Results[5] as LineItem).AddPoint(finaloutput, currentpHvalue);
                                    }
                                }

                                // A nonzero point keeps the legend entry.
                                if (finaloutput != 0)
                                {
                                    nonzeroline[extraswitch] = true;
                                }

                                // Only points inside a locked pH window count toward the range.
                                if ((chkBx_pHmax.Checked == true && currentpHvalue > Convert.ToDouble(txtBx_pHmax.Text))
                                    || (chkBx_pHmin.Checked == true && currentpHvalue < Convert.ToDouble(txtBx_pHmin.Text)))
                                {
                                    calculateIerror = false;
                                }
                                else
                                {
                                    calculateIerror = true;
                                }

                                // finaloutput.ToString() is compared with the form's infinity
                                // symbols, so values whose text matches them stay out of the
                                // range.
                                if (finaloutput.ToString() != infinitysymbolpositive && finaloutput.ToString() != infinitysymbolnegative)
                                {
                                    // The first in-window point of the call seeds both extremes
                                    // with its value.
                                    if (calculateIerror == true && plotLCticks != false)
                                    {
                                        greatestconc = finaloutput;
                                        leastconc = finaloutput;

                                        plotLCticks = false;
                                        // For a single species without overlay, the global range
                                        // restarts here.
                                        if (chkBxGasesOverlay.Checked == false && selectedcmb != "ALL Gases" && selectedcmb != "ALL (g)+(inert)")
                                        {
                                            zgGasesResultsGlobalYmax = finaloutput;
                                            zgGasesResultsGlobalYmin = finaloutput;
                                        }
                                        else
                                        {
                                            // In overlay or ALL modes, the seed is widened to the
                                            // existing global range.
                                            if (greatestconc < zgGasesResultsGlobalYmax)
                                            {
                                                greatestconc = zgGasesResultsGlobalYmax;
                                            }
                                            if (leastconc > zgGasesResultsGlobalYmin)
                                            {
                                                leastconc = zgGasesResultsGlobalYmin;
                                            }
                                        }
                                    }
                                    else if (calculateIerror == true)
                                    {
                                        // Later points widen by plain comparison.
                                        if (finaloutput > greatestconc) greatestconc = finaloutput;
                                        if (finaloutput < leastconc) leastconc = finaloutput;
                                    }
                                }
                            }
                        }
                        // Inert columns are labelled on curve 0, and every other column under its
                        // species name.
                        if (nonzeroline[extraswitch] == true)
                        {
                            if ((speciationgridGases[0] as List<string>)[j] == "inert") (curveSetGasesResults[0] as LineItem).Label.Text = "inert";
                            else (curveSetGasesResults[extraswitch] as LineItem).Label.Text = listspecies_ID[extraswitch];
                        }
                        else if (nonzeroline[option] != true) (curveSetGasesResults[extraswitch] as LineItem).Clear();
                    }
                }
            }

            // A flat positive line would leave a zero-height range, so the axis starts at zero
            // instead.
            if (leastconc > 0 && leastconc == greatestconc) leastconc = 0;

            // Percent mode has a fixed scale: 0 to 100 for high data, with a floor of 0.
            if (rdBtGasPlotPercent.Checked == true)
            {
                // In percent mode, data above 80 use the full 0 to 100 scale, and the floor is
                // always 0.
                if (greatestconc > 80)
                {
                    maxnormalline = 100;
                    greatestconc = 100;
                }

                // The percent floor is 0, even when every value is higher.
                minnormalline = 0;
                leastconc = 0;
            }

            // User-locked limits override the computed ones.
            if (chkBx_Concmax.Checked == true)
            {
                // Example: a locked maximum of "5" fixes the top at 5, however large the data are.
                maxnormalline = Convert.ToDouble(txtBx_Concmax.Text);
                greatestconc = maxnormalline;
            }

            if (chkBx_Concmin.Checked == true)
            {
                // A locked minimum replaces the computed lower bound in the same way.
                minnormalline = Convert.ToDouble(txtBx_Concmin.Text);
                leastconc = minnormalline;
            }

            // The global range only ever widens here.
            if (zgGasesResultsGlobalYmax < greatestconc)
            {
                // From here on, the global extremes hold the range used for the axes.
                zgGasesResultsGlobalYmax = greatestconc;
            }

            if (zgGasesResultsGlobalYmin > leastconc)
            {
                zgGasesResultsGlobalYmin = leastconc;
            }

            // The axes are set up only on the last call. Earlier calls for overlaid or multiple
            // species only widen the shared global range before the final draw.
            if (lastID == true)
            {
                // The span comes from the global extremes, so every overlaid curve is covered, not
                // only this call's curve.
                double diff = zgGasesResultsGlobalYmax - zgGasesResultsGlobalYmin;
                // A flat range gets a fallback span: 100 in percent mode, 0.1 otherwise.
                if (diff == 0 && rdBtGasPlotPercent.Checked == true)
                {
                    diff = 100;
                }
                else if (diff == 0)
                {
                    diff = 0.1;
                }
                else if (diff < 0)
                {
                    // A negative span is made positive before it is used for scaling and steps.
                    diff = -diff;
                }

                // Stays 0 unless the values are rescaled below.
                double tempvar = 0;
                double tempvarconcorigspace;
                double tempvarconcincr;
                // When the range is above a million or below 0.0001, every plotted value is scaled
                // by 10^-n, where n = floor(log10(diff)), and the axis title gets a "(10^n)"
                // suffix. Example: diff = 0.00003 gives n = -5 and a factor of 1e5, so diff
                // becomes 3 and the title ends in "(10^-5)". The marker series are scaled as well
                // so they stay on their curves.
                if (diff > 1000000 || diff < 0.0001)
                {
                    // atpH_LastPointID is reused here as the scaling exponent.
                    atpH_LastPointID = Convert.ToInt16(Math.Floor(Math.Log10(diff)));
                    // Example: an exponent of 7 gives a factor of 1e-7, so a span of 3e7 becomes
                    // 3.
                    tempvar = Math.Pow(10, -atpH_LastPointID);

                    // Only the value coordinate of each point is changed. It is multiplied by
                    // tempvar and divided by whatever ScaleAppliedTo returns for that point. pH
                    // and iteration coordinates are left alone.
                    for (i = 0; i < curveSetGasesResults.Count; i++)
                    {
                        for (j = 0; j < (curveSetGasesResults[i] as LineItem).Points.Count; j++)
                        {
                            if (chkBxShowpHonXaxis.Checked == true)
                            {
                                currentpHvalue = ((curveSetGasesResults[i] as LineItem).Points[j] as PointPairBase).Y;
                                currentpHvalue = currentpHvalue * tempvar / ScaleAppliedTo((curveSetGasesResults[i] as LineItem).Points[j], tempvar);
                                ((curveSetGasesResults[i] as LineItem).Points[j] as PointPairBase).Y = currentpHvalue;
                            }
                            else
                            {
                                currentpHvalue = ((curveSetGasesResults[i] as LineItem).Points[j] as PointPairBase).X;
                                currentpHvalue = currentpHvalue * tempvar / ScaleAppliedTo((curveSetGasesResults[i] as LineItem).Points[j], tempvar);
                                ((curveSetGasesResults[i] as LineItem).Points[j] as PointPairBase).X = currentpHvalue;
                            }
                        }
                    }

                    // The non-converged markers get the same treatment, so they stay on their
                    // curves.
                    for (i = 0; i < (curveSetLCerror_Results[5] as LineItem).Points.Count; i++)
                    {
                        if (chkBxShowpHonXaxis.Checked == true)
                        {
                            currentpHvalue = ((curveSetLCerror_Results[5] as LineItem).Points[i] as PointPairBase).Y;
                            currentpHvalue = currentpHvalue * tempvar / ScaleAppliedTo((curveSetLCerror_Results[5] as LineItem).Points[i], tempvar);
                            ((curveSetLCerror_Results[5] as LineItem).Points[i] as PointPairBase).Y = currentpHvalue;
                        }
                        else
                        {
                            currentpHvalue = ((curveSetLCerror_Results[5] as LineItem).Points[i] as PointPairBase).X;
                            currentpHvalue = currentpHvalue * tempvar / ScaleAppliedTo((curveSetLCerror_Results[5] as LineItem).Points[i], tempvar);
                            ((curveSetLCerror_Results[5] as LineItem).Points[i] as PointPairBase).X = currentpHvalue;
                        }
                    }

                    // The ionic-strength markers are rescaled in the same way.
                    for (i = 0; i < (curveSetIerror_Results[5] as LineItem).Points.Count; i++)
                    {
                        if (chkBxShowpHonXaxis.Checked == true)
                        {
                            currentpHvalue = ((curveSetIerror_Results[5] as LineItem).Points[i] as PointPairBase).Y;
                            currentpHvalue = currentpHvalue * tempvar / ScaleAppliedTo((curveSetIerror_Results[5] as LineItem).Points[i], tempvar);
                            ((curveSetIerror_Results[5] as LineItem).Points[i] as PointPairBase).Y = currentpHvalue;
                        }
                        else
                        {
                            currentpHvalue = ((curveSetIerror_Results[5] as LineItem).Points[i] as PointPairBase).X;
                            currentpHvalue = currentpHvalue * tempvar / ScaleAppliedTo((curveSetIerror_Results[5] as LineItem).Points[i], tempvar);
                            ((curveSetIerror_Results[5] as LineItem).Points[i] as PointPairBase).X = currentpHvalue;
                        }
                    }

                    // The local range and the limits move into the scaled units. The global
                    // extremes themselves keep the unscaled values.
                    diff = diff * tempvar;
                    greatestconc = greatestconc * tempvar;
                    leastconc = leastconc * tempvar;
                    // User-locked limits are in the same units as the data, so they are scaled too.
                    maxnormalline = maxnormalline * tempvar;
                    minnormalline = minnormalline * tempvar;
                }
                else
                {
                    // When no rescale is needed, RestoreScaledPoints is applied to the curves and
                    // to both marker series.
                    RestoreScaledPoints(curveSetGasesResults);
                    RestoreScaledPoints(new[] { curveSetLCerror_Results[5], curveSetIerror_Results[5] });
                }

                // The step is computed only when the step box is not locked.
                if (chkBx_Concincr.Checked == false)
                {
                    // A span of exactly 1 would give a step of 1 and a single division, so it
                    // starts at 0.1 and gets 10 divisions.
                    if (diff == 1)
                    {
                        tempvarconcorigspace = 0.1;
                    }
                    else
                    {
                        // Example: a span of 250 starts from 100.
                        tempvarconcorigspace = Math.Pow(10, Math.Floor(Math.Log10(diff)));
                    }

                    // Automatic major step. Start from the largest power of ten not above diff,
                    // then double it until there are at most 12 divisions and halve it until there
                    // are at least 4. Example: diff = 3 starts at 1, which gives only 3 divisions,
                    // so it halves to 0.5 and gives 6.
                    while (diff / tempvarconcorigspace > 12)
                    {
                        tempvarconcorigspace *= 2;
                    }

                    while (diff / tempvarconcorigspace < 4)
                    {
                        tempvarconcorigspace /= 2;
                    }
                    // The decimal exponent of the step is used for rounding. Example: 0.125 has an
                    // exponent of -1.
                    atpH_LastPointID = Convert.ToInt16(Math.Floor(Math.Log10(tempvarconcorigspace)));
                    // Round the step to its own leading digit, so repeated halving such as 0.125
                    // cannot leave extra decimals in the tick labels.
                    if (atpH_LastPointID > 0 || tempvarconcorigspace > 1) tempvarconcorigspace = Math.Round(tempvarconcorigspace, 0);
                    else if (tempvarconcorigspace < 1)
                    {
                        // Example: a span of 12 goes 10, then 5, then 2.5 and stops at 4.8
                        // divisions. The step above 1 is then rounded to a whole number, and
                        // Math.Round's default to-even rule gives 2. A step of 0.125 rounds to
                        // 0.1.
                        tempvarconcorigspace = Math.Round(tempvarconcorigspace, -atpH_LastPointID);
                    }
                }
                else
                {
                    // A locked step is used exactly as typed.
                    tempvarconcorigspace = Convert.ToDouble(txtBx_Concincr.Text);
                }

                // atpH_LastPointID no longer holds a column index here. From this point on it is
                // the decimal exponent of the major step.
                atpH_LastPointID = Convert.ToInt16(Math.Floor(Math.Log10(tempvarconcorigspace)));
                // Minor step. Steps that are a power of ten no larger than 1 are split in five:
                // 0.1 gives 0.02. Because && binds tighter than ||, any step whose remainder by 4
                // is 2 is split in four, whatever its size: 2 gives 0.5. A step above 1 that
                // divides by 4 is also split in four. Anything else is split in two: 5 gives 2.5.
                if (tempvarconcorigspace <= 1 && (tempvarconcorigspace / 5) == Math.Pow(10, Math.Floor(Math.Log10(tempvarconcorigspace / 5))))
                {
                    // Example: a step of 0.1 gets a minor step of 0.02.
                    tempvarconcincr = tempvarconcorigspace / 5;
                }
                else if (tempvarconcorigspace > 1 && (tempvarconcorigspace % 4) == 0 || (tempvarconcorigspace % 4) == 2)
                {
                    // Example: a step of 10 leaves remainder 2 and gets 2.5, and a step of 20
                    // divides by 4 and gets 5.
                    tempvarconcincr = tempvarconcorigspace / 4;
                }
                else
                {
                    // Example: a step of 1 fails both tests above and gets 0.5.
                    tempvarconcincr = tempvarconcorigspace / 2;
                }

                // The maximum is computed only when it is not locked.
                if (chkBx_Concmax.Checked == false)
                {
                    double lineposition = leastconc;
                    if (leastconc < 0 && greatestconc > 0)
                    {
                        // When the data cross zero, counting starts at zero, so zero falls on a
                        // grid line.
                        lineposition = 0;
                    }

                    // The axis maximum is reached in whole major steps, counting from the data
                    // minimum, or from zero when the data straddle zero. This keeps zero on a grid
                    // line.
                    while (lineposition < greatestconc)
                    {
                        lineposition += tempvarconcorigspace;
                    }

                    // The grid line at or just above the data becomes the axis maximum.
                    maxnormalline = lineposition;

                    if (atpH_LastPointID > 0)
                    {
                        // A step of 10 or more is rounded to a whole number.
                        maxnormalline = Math.Round(maxnormalline, 0);
                    }
                    else if (atpH_LastPointID > -14)
                    {
                        // Round to one digit finer than the major step, to remove drift from
                        // repeated floating-point addition. Beyond 14 decimals the precision is
                        // capped at 15, the largest that Math.Round accepts.
                        maxnormalline = Math.Round(maxnormalline, -atpH_LastPointID + 1);
                    }
                    else
                    {
                        maxnormalline = Math.Round(maxnormalline, 15);
                    }
                }

                if (chkBx_Concmin.Checked == false)
                {
                    // The minimum stays 0 when the smallest value is exactly 0.
                    double lineposition = 0;

                    if (leastconc < 0)
                    {
                        // For negative data the minimum walks down from zero in whole steps until
                        // it is at or below the smallest value.
                        while (lineposition > leastconc)
                        {
                            // Example: a minimum of -2.5 with a step of 1 gives -3.
                            lineposition -= tempvarconcorigspace;
                        }
                    }

                    if (leastconc > 0)
                    {
                        // The count goes up from zero to the first step at or above the smallest
                        // value.
                        while (lineposition < leastconc)
                        {
                            lineposition += tempvarconcorigspace;
                        }

                        if (lineposition >= tempvarconcorigspace) lineposition -= tempvarconcorigspace;
                        // Each step back is taken only while at least one full step remains above
                        // zero, so this path never goes below zero. Example: a minimum of 0.5 with
                        // a step of 1 walks to 1, then back to 0.
                        if (lineposition >= tempvarconcorigspace) lineposition -= tempvarconcorigspace;
                        // For positive data the axis minimum is pulled back up to two steps below
                        // the data. If that still leaves more than 20% of the maximum below the
                        // top, the axis starts at zero instead. Example: max 10 with minimum 9
                        // gives 0.1 and keeps 9, while minimum 5 gives 0.5 and resets to 0.
                        if (((maxnormalline - lineposition) / maxnormalline) > 0.2) lineposition = 0;

                    }

                    // The same rounding as the maximum is applied to the minimum.
                    minnormalline = lineposition;
                    if (atpH_LastPointID > 0)
                    {
                        minnormalline = Math.Round(minnormalline, 0);
                    }
                    else if (atpH_LastPointID > -14)
                    {
                        minnormalline = Math.Round(minnormalline, -atpH_LastPointID + 1);
                    }
                    else
                    {
                        minnormalline = Math.Round(minnormalline, 15);
                    }
                }

                if (chkBx_Concmax.Checked == false)
                {
                    // If the top value lies within a quarter of a minor step of the axis maximum,
                    // extend the axis so the curve does not run along the frame. Percent plots get
                    // a fixed 2 points of headroom.
                    if (greatestconc > maxnormalline - (tempvarconcincr / 4) && rdBtGasPlotPercent.Checked == true)
                    {
                        maxnormalline += 2; // + 2%
                    }
                    else if (greatestconc > maxnormalline - (tempvarconcincr / 4))
                    {
                        maxnormalline += tempvarconcincr; // add another plot
                    }
                }

                // Guarantee that the axis spans at least one full major step, for example when a
                // fixed minimum sits close to the computed maximum.
                while (maxnormalline - minnormalline < tempvarconcorigspace)
                {
                    // Example: a locked minimum of 9.5, a maximum of 10, a step of 1 and a minor
                    // step of 0.5 raise the maximum once, to 10.5.
                    maxnormalline += tempvarconcincr;
                }

                // The label format follows the step's decimal exponent. Example: a step of 0.05
                // has floor(log10) = -2, which gives "F2". Steps of 1 or more use "F0".
                if (chkBx_Concincr.Checked == false)
                {
                    if (tempvarconcorigspace >= 1)
                    {
                        TempName = "F0";
                    }
                    else 
                    {
                        TempName = "F" + (-atpH_LastPointID).ToString();
                    }
                }
                else
                {
                    TempName = txtBx_Concincr.Text;
                    // For a user-entered step, the decimals in the label format equal the digits
                    // after the separator, with trailing zeros dropped. Example: "0.250" gives
                    // "F2". Either "." or "," is accepted as the separator.
                    if (TempName.Contains(".") || TempName.Contains(","))
                    {
                        if (TempName.Contains("."))
                        {
                            TempName = TempName.Substring(TempName.IndexOf(".") + 1);
                        }
                        else if (TempName.Contains(","))
                        {
                            TempName = TempName.Substring(TempName.IndexOf(",") + 1);
                        }

                        // Trailing zeros are dropped before counting. Example: "2.50" becomes "5",
                        // which gives "F1".
                        while (TempName.EndsWith("0"))
                        {
                            TempName = TempName.Substring(0, TempName.Length - 1);
                        }
                        TempName = "F" + TempName.Length.ToString();
                    }
                    else
                    {
                        // A step with no separator, such as "5", gets whole-number labels.
                        TempName = "F0";
                    }
                }

                // Totals are titled as raw values when the partial-pressure button is on, and as
                // logs when it is not.
                if (selectedcmb == "total V" && rdBtGasPlotPartialPressure.Checked == true)
                {
                    tempunitsstr = "total V, " + gasVolumeunits;
                }
                else if (selectedcmb == "total V")
                {
                    tempunitsstr = "log (total V), " + gasVolumeunits;
                }
                else if (selectedcmb == "total P" && rdBtGasPlotPartialPressure.Checked == true)
                {
                    tempunitsstr = "total P, atm.";
                }
                else if (selectedcmb == "total P")
                {
                    tempunitsstr = "log (total P), atm.";
                }
                else if (rdBtGasPlotConc.Checked == true)
                {
                    // Concentration titles keep the display unit chosen earlier, such as "mmol/L".
                    tempunitsstr = "Concentration, " + tempunitsstr;
                }
                else if (rdBtGasPlotLogConc.Checked == true)
                {
                    tempunitsstr = "log [Concentration], " + tempunitsstr;
                }
                else if (rdBtGasPlotLog.Checked == true)
                {
                    tempunitsstr = "log (Partial Pressure), atm";
                }
                else if (rdBtGasPlotPartialPressure.Checked == true)
                {
                    tempunitsstr = "Partial Pressure, atm";
                }
                else if (rdBtGasPlotPercent.Checked == true)
                {
                    tempunitsstr = "Partial Pressure Percent";

                }
                
                // tempvar stays 0 unless the values were rescaled above, so the exponent suffix
                // appears only in that case.
                if (tempvar != 0)
                {
                    // The exponent is recovered from the factor. Example: a tempvar of 1e5 gives
                    // -5, which makes the suffix "(10^-5)".
                    atpH_LastPointID = -Convert.ToInt16(Math.Log10(tempvar));
                    tempunitsstr += " (10^" + atpH_LastPointID.ToString() + ")";
                }


                if (chkBx_pHmax.Checked == true)
                {
                    // A locked pH maximum overrides the run's end pH or the last iteration count.
                    tempvalpH = Convert.ToDouble(txtBx_pHmax.Text);
                }

                if (chkBx_pHmin.Checked == true)
                {
                    // A locked pH minimum overrides the start pH, or the 0 used in LC mode.
                    tempvalpHlow = Convert.ToDouble(txtBx_pHmin.Text);
                }

                // The pH span sets the pH-axis steps. In LC mode the axis shows iteration counts,
                // so the span is a count and the thresholds are much larger.
                lmultiplierpGas = (tempvalpH - tempvalpHlow);

                // The automatic pH steps depend on the span. Example: a span of 3 gives a major
                // step of 0.5, a minor step of 0.25 and "F1" labels.
                if (chkbx_pHincr.Checked == false && chkBxPlotLC.Checked == false)
                {
                    // Example: a span of 1 gives a major step of 0.1, a minor step of 0.05 and
                    // "F1".
                    if (lmultiplierpGas < 1.4)
                    {
                        lmultiplier = 0.1;
                        lm3multiplier = 0.05;
                        dataentry = "F1";

                    }
                    else if (lmultiplierpGas < 4)
                    {
                        lmultiplier = 0.5;
                        lm3multiplier = 0.25;
                        dataentry = "F1";
                    }
                    else if (lmultiplierpGas < 10)
                    {
                        // Example: a span of 7 gives a major step of 1, a minor step of 0.25 and
                        // "F0".
                        lmultiplier = 1;
                        lm3multiplier = 0.25;
                        dataentry = "F0";
                    }
                    else
                    {
                        lmultiplier = 1;
                        lm3multiplier = 0.5;
                        dataentry = "F0";
                    }
                }
                else if (chkbx_pHincr.Checked == false && chkBxPlotLC.Checked == true)
                {
                    // LC spans are iteration counts. Example: a span of 500 gives a major step of
                    // 20 and a minor step of 5.
                    if (lmultiplierpGas > 100000)
                    {
                        lmultiplier = 25000;
                        lm3multiplier = 5000;
                        dataentry = "F0";
                    }
                    else if (lmultiplierpGas > 50000)
                    {
                        lmultiplier = 10000;
                        lm3multiplier = 2500;
                        dataentry = "F0";
                    }
                    else if (lmultiplierpGas > 10000)
                    {
                        lmultiplier = 2000;
                        lm3multiplier = 500;
                        dataentry = "F0";
                    }
                    else if (lmultiplierpGas > 1000)
                    {
                        lmultiplier = 200;
                        lm3multiplier = 50;
                        dataentry = "F0";
                    }
                    else if (lmultiplierpGas > 100)
                    {
                        lmultiplier = 20;
                        lm3multiplier = 5;
                        dataentry = "F0";
                    }
                    else if (lmultiplierpGas > 10)
                    {
                        lmultiplier = 2;
                        lm3multiplier = 1;
                        dataentry = "F0";
                    }
                    else
                    {
                        // Ten iterations or fewer get a step of 1 for both major and minor ticks.
                        lmultiplier = 1;
                        lm3multiplier = 1;
                        dataentry = "F0";
                    }
                }
                else
                {
                    // A user pH step is used exactly as typed.
                    lmultiplier = Convert.ToDouble(txtBx_pHincr.Text);
                    // A user-given pH step uses half its value as the minor step. Its label
                    // decimals are counted the same way as for the concentration step.
                    lm3multiplier = (lmultiplier / 2);

                    dataentry = txtBx_pHincr.Text;
                    if (dataentry.Contains(".") || dataentry.Contains(","))
                    {
                        if (dataentry.Contains("."))
                        {
                            dataentry = dataentry.Substring(dataentry.IndexOf(".") + 1);
                        }
                        else if (dataentry.Contains(","))
                        {
                            dataentry = dataentry.Substring(dataentry.IndexOf(",") + 1);
                        }
                        // After a comma split no "." remains, so IndexOf returns -1 and the whole
                        // remainder is kept.
                        dataentry = dataentry.Substring(dataentry.IndexOf(".") + 1);

                        while (dataentry.EndsWith("0"))
                        {
                            dataentry = dataentry.Substring(0, dataentry.Length - 1);
                        }
                        // Example: "0.50" keeps "5" and gives "F1".
                        dataentry = "F" + dataentry.Length.ToString();
                    }
                    else
                    {
                        dataentry = "F0";
                    }
                }
           
                // Outside LC mode the pH axis is titled "pH".
                if (chkBxAnalyzeEachLoop.Checked == false || chkBxPlotLC.Checked == false)
                {
                    if (chkBxShowpHonXaxis.Checked == true)
                    {
                        (zgGasesResults.XAxis.Title as ZedGraph.Label).Text = "pH";
                        (zgGasesResults.YAxis.Title as ZedGraph.Label).Text = tempunitsstr;
                    }
                    else
                    {
                        (zgGasesResults.YAxis.Title as ZedGraph.Label).Text = "pH";
                        (zgGasesResults.XAxis.Title as ZedGraph.Label).Text = tempunitsstr;
                    }

                }
                else
                {
                    // In LC mode the pH axis is titled with the highlighted pH, because it shows
                    // iteration numbers.
                    string axistitle = "LC for pH " + lastpHhighlighted.ToString();

                    if (chkBxShowpHonXaxis.Checked == true)
                    {
                        (zgGasesResults.XAxis.Title as ZedGraph.Label).Text = axistitle;
                        (zgGasesResults.YAxis.Title as ZedGraph.Label).Text = tempunitsstr;
                    }
                    else
                    {
                        (zgGasesResults.YAxis.Title as ZedGraph.Label).Text = axistitle;
                        (zgGasesResults.XAxis.Title as ZedGraph.Label).Text = tempunitsstr;
                    }
                }

                // The pH and value settings follow whichever axis currently carries pH.
                if (chkBxShowpHonXaxis.Checked == true)
                {
                    // With pH on X, X gets the pH limits, steps and format, and Y gets the value
                    // settings.
                    zgGasesResults.XAxis.Scale.Max = tempvalpH;
                    zgGasesResults.XAxis.Scale.Min = tempvalpHlow;
                    zgGasesResults.XAxis.Scale.MajorStep = lmultiplier;
                    zgGasesResults.XAxis.Scale.MinorStep = lm3multiplier;
                    zgGasesResults.XAxis.Scale.Format = dataentry;

                    zgGasesResults.YAxis.Scale.Max = maxnormalline;
                    zgGasesResults.YAxis.Scale.Min = minnormalline;
                    zgGasesResults.YAxis.Scale.MajorStep = tempvarconcorigspace;
                    zgGasesResults.YAxis.Scale.MinorStep = tempvarconcincr;
                    zgGasesResults.YAxis.Scale.Format = TempName;
                }
                else
                {
                    // With pH on Y, the two sets of settings swap axes.
                    zgGasesResults.YAxis.Scale.Max = tempvalpH;
                    zgGasesResults.YAxis.Scale.Min = tempvalpHlow;
                    zgGasesResults.YAxis.Scale.MajorStep = lmultiplier;
                    zgGasesResults.YAxis.Scale.MinorStep = lm3multiplier;
                    zgGasesResults.YAxis.Scale.Format = dataentry;

                    zgGasesResults.XAxis.Scale.Max = maxnormalline;
                    zgGasesResults.XAxis.Scale.Min = minnormalline;
                    zgGasesResults.XAxis.Scale.MajorStep = tempvarconcorigspace;
                    zgGasesResults.XAxis.Scale.MinorStep = tempvarconcincr;
                    zgGasesResults.XAxis.Scale.Format = TempName;
                }

                // The legend is shown or hidden according to Program.showlegend, and its border is
                // hidden.
                zgGasesResults.Legend.IsVisible = Program.showlegend;
                zgGasesResults.Legend.Border.IsVisible = false;
                zgGasesResults.Legend.FontSpec.Size = 9;

                // The highlight is redrawn after the scales are set.
                HighlightpointandVLine(currentpHvalueSelected, lastLChighlighted, 7);

                // Automatically chosen limits are written back to the boxes that are not locked,
                // so the user can see and edit them. Converting through decimal keeps exponent
                // notation out of the text.
                if (chkBx_Concmax.Checked == false)
                {
                    // The box shows the computed maximum, in the rescaled units when rescaling was
                    // applied.
                    txtBx_Concmax.Text = Convert.ToString(Convert.ToDecimal(maxnormalline));
                }
                if (chkBx_Concmin.Checked == false)
                {
                    // The computed minimum is written back the same way.
                    txtBx_Concmin.Text = Convert.ToString(Convert.ToDecimal(minnormalline));
                }
                if (chkBx_Concincr.Checked == false)
                {
                    // The automatic major step is written back so the user can lock or edit it.
                    txtBx_Concincr.Text = Convert.ToString(Convert.ToDecimal(tempvarconcorigspace));
                }
                if (chkBx_pHmax.Checked == false)
                {
                    // The pH maximum shown is the final one, which in LC mode is the last
                    // iteration count.
                    txtBx_pHmax.Text = Convert.ToString(Convert.ToDecimal(tempvalpH));
                }
                if (chkBx_pHmin.Checked == false)
                {
                    // The pH minimum is written back the same way.
                    txtBx_pHmin.Text = Convert.ToString(Convert.ToDecimal(tempvalpHlow));
                }
                if (chkbx_pHincr.Checked == false)
                { 
                    // lmultiplier now holds the pH major step, not the unit factor.
                    txtBx_pHincr.Text = Convert.ToString(Convert.ToDecimal(lmultiplier));
                }

                // This method repaints only here, so calls with lastID false change the curves
                // without repainting.
                zedGraphGases.Refresh();
            }
            #endregion
        }
    }
}
