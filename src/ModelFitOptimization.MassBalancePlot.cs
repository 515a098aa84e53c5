/*
 * Draws the mass-balance graph for the ion picked in cmbBxSelectMBIon, reading row by row from
 * string tables that share one row index (speciationgridpHIf, speciationgridConcentration and
 * speciationgridTotalMB), with loops starting at row 2. Each row's adsorbed, aqueous, solid, gas,
 * reduced, oxidized and total amounts go into seven ZedGraph curves; for "Error Summary" a
 * charge-balance curve goes into slot 3 instead. Points from rows with high ionic strength or too
 * many iterations are copied onto two error curves. Sign changes of the charge balance give the
 * PZC label. Axis limits, steps, formats, titles and legends are then set, and the scale text
 * boxes are updated when graph 2 is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : System.Windows.Forms.Form
        {
            /// <summary>
            /// Nothing is cleared or drawn when no plot mode is chosen, the pH table is empty, or
            /// the selected ion is missing from the aqueous species list; in those cases the
            /// previous curves stay as they were. Row 0 of speciationgridpHIf must be its header
            /// row, because column positions are found by reading it. The text boxes read here are
            /// parsed with Convert, so a non-numeric entry throws rather than being ignored.
            /// </summary>
            private void PlotODMassBalancegrid()
            {
                // The three radio buttons choose concentration, percent or log concentration; with
                // none checked there is no mode to plot, so the method leaves before touching the
                // graph.
                if (rdBtMBPlotConc.Checked == false && rdBtMBPlotPercent.Checked == false && rdBtMBPlotLogConc.Checked == false)
                {
                    return;
                }
                // Row 0 of this table is read just below for its column headers, so an empty table
                // has to stop here before that index is used.
                if (speciationgridpHIf.Count == 0)
                {
                    return;
                }

                string workingstring;
                // Both combo boxes need a selection, because SelectedItem is dereferenced
                // directly. The ion name is compared as text against species names in the aqueous
                // table and against the special entries "Error Summary", "H(+)" and "OH(-)".
                string selectedIonName = cmbBxSelectMBIon.SelectedItem.ToString();
                string selectedIonGraphUnits = cmbBxDisplayUnits.SelectedItem.ToString();
                double selectedIonConcFactor = 1;  //since Aqconc in Ad3 list are in mol/kw
                double tmpChargeValue;
                int indexforZvalue = -1;
                int indexSelectedIonAqSpecies = -1;
                int indexOHIonAqSpecies = -1;
                int indexHIonAqSpecies = -1;
                double totalConcentration = 0;

                double tmpconc;

                // Remembers which ion the graph was last drawn for, stored one-based in slot 2, so
                // combo box index 0 is saved as 1.
                lastgraphdrawnoption[2] = cmbBxSelectMBIon.SelectedIndex + 1;
                bool addAdsorbedConc = false;
                bool addAqConc = false;
                bool addSolidConc = false;
                bool addGasConc = false;
                bool addReducedConc = false;
                bool addOxidizedConc = false;
                bool atleastoneAqConcisnotzero;
                bool plotChargeBalance = false;
                double currentConcValue = 0;
                double currentpHvalue;
                double prevpHvalue = 0;
                double currentZvalue;
                bool skipInPlot;
                double currentChargeBalanceValue;
                double currentChargeBalanceValue_HandOH;
                double totalConcentrationForIonicStrengthBasedScale;
                string tempString;
                int tmpint;
                // Index of the last column of the header row. The main loop reads each row's
                // iteration count from this position, and that text is expected to hold a '.'
                // because everything before it is taken as the whole number.
                int indexforIterationValue = (speciationgridpHIf[0] as List<string>).Count - 1;
                // Rows whose iteration count exceeds this limit are flagged for the LC error
                // overlay.
                int maxIterationCount = Convert.ToInt32(txtBxMaxNoOfIterations.Text);
                bool atleastOneDataPointisPositive = true;
                bool currentpHvalueIsWithinMinMaxpH;
                // Lets the first in-range adsorbed point replace the starting extent of 0..0;
                // after that, points can only widen the extent.
                bool firstPointAddedforRange = true;

                double PZCSlope;
                double PZC = 0;
                // Counts sign changes of the charge balance between consecutive plotted rows; only
                // a count of exactly one puts a numeric PZC in the label.
                int PZCnumberfound = 0;
                double prevChargeBalanceValue;
                bool prevChargeBalanceKept = false;
                double swapValue;

                // maxforscale and minforscale track the extent of the plotted concentration
                // values, while maxConcforAxis and minConcforAxis hold the limits that are finally
                // applied to the concentration axis.
                double maxforscale = 0;
                double minforscale = 0;
                double maxConcforAxis = 100;
                double minConcforAxis = 0;
                double currentRange;
                double maxorderofmagnitude;
                double incrementforscale;
                double minorIncrementforScale;

                double pHmaxforscale = Convert.ToDouble(txtBxEndpH.Text);
                double pHminforscale = Convert.ToDouble(txtBxStartpH.Text);
                // In this mode the horizontal values become iteration numbers for a single pH (see
                // the LC branch in the main loop), so the axis starts at 0 rather than at the
                // start pH.
                if (chkBxAnalyzeEachLoop.Checked && chkBxPlotLC.Checked)
                {
                    pHminforscale = 0;
                }
                double pHincrementforscale;
                double pHminorincrementforscale;
                double pHrange;
                double multiFact;

                // Fraction used by the charge-balance auto zoom to decide when the balance counts
                // as near zero.
                double roundingFactorToavoidScaleRoundOff = 0.05;
                // pH values and scaled charge balances at the lower (MinusOne) and upper (PlusOne)
                // edges of the pH window picked by the charge-balance auto zoom; the two break
                // flags freeze each edge once it has been found.
                double lastAqConcpHPlusOneloopValue = 0;
                double lastAqConcpHPlusOneloopChargeBalance = 0;
                double lastAqConcpHMinusOneloopValue = 0;
                double lastAqConcpHMinusOneloopChargeBalance = 0;
                bool breakforPlusOneloop = false, breakforMinusOneloop = false;
                bool conditionMetForCBPlusOneValue;
                double ChargeBalanceatMinusAndPlusOnepHDiffRatio;

                string concincrementFormatstr;
                string pHincrementFormatstr;

                //determine which column holds the activity coefficient for z = ±1
                for (int i = 0; i < (speciationgridpHIf[0] as List<string>).Count; i++)
                {
                    // The header text has to match exactly. The first match wins, and that column
                    // is read for each row as the divisor for the H(+) and OH(-) charge terms.
                    workingstring = (speciationgridpHIf[0] as List<string>)[i];
                    if (workingstring == "f, for z = ±1")
                    {
                        indexforZvalue = i;
                        break;
                    }
                }
                // Without that column the divisor is 1, which the main loop also falls back to for
                // each row.
                if (indexforZvalue == -1)
                {
                    currentZvalue = 1;
                }
                // Example: a table value of 2.5e-4 becomes 0.25 with mmol/L or 250 with μmol/L.
                // Any other unit text keeps the factor of 1, so values are plotted as stored.
                if (selectedIonGraphUnits == "mmol/L")
                {
                    selectedIonConcFactor = 1000;
                }
                else if (selectedIonGraphUnits == "μmol/L")
                {
                    selectedIonConcFactor = 1000000;
                }
                // Each aqueous entry is an ArrayList whose element 0 is a list with the species
                // name at position 1. The scan records the positions of the selected ion, H(+) and
                // OH(-) and stops once all three are known; when the selected ion is H(+) or
                // OH(-), one entry fills two of the indexes. These positions are then used to
                // index speciationgridTotalMB, so both tables must list species in the same order.
                for (int i = 0; i < speciationgridAqueous.Count; i++)
                {
                    tempString = ((speciationgridAqueous[i] as ArrayList)[0] as List<string>)[1];

                    if (tempString == selectedIonName)
                    {
                        indexSelectedIonAqSpecies = i;
                    }
                    if (tempString == "H(+)")
                    {
                        indexHIonAqSpecies = i;
                    }
                    if (tempString == "OH(-)")
                    {
                        indexOHIonAqSpecies = i;
                    }
                    if (indexSelectedIonAqSpecies > -1 && indexHIonAqSpecies > -1 && indexOHIonAqSpecies > -1)
                    {
                        break;
                    }
                }
                // Error Summary has no species entry and goes on with index -1; any other unknown
                // name stops here, before any curve is cleared.
                if (indexSelectedIonAqSpecies == -1 && selectedIonName != "Error Summary")
                {
                    return;
                }
                // Percent of total is not computed for H(+) and OH(-), so the mode is switched to
                // concentration. Because the concentration option is tested first in every mode
                // check below, this call then plots concentrations.
                if (rdBtMBPlotPercent.Checked == true)
                {
                    if (selectedIonName == "H(+)" || selectedIonName == "OH(-)")
                    {
                        rdBtMBPlotConc.Checked = true;
                    }
                }

                ((LineItem)curveSetMassBalanceResults[0]).Clear();
                ((LineItem)curveSetMassBalanceResults[1]).Clear();
                ((LineItem)curveSetMassBalanceResults[2]).Clear();
                ((LineItem)curveSetMassBalanceResults[3]).Clear();
                ((LineItem)curveSetMassBalanceResults[4]).Clear();
                ((LineItem)curveSetMassBalanceResults[5]).Clear();
                ((LineItem)curveSetMassBalanceResults[6]).Clear();
                ((LineItem)curveSetLCerror_Results[0]).Clear();
                ((LineItem)curveSetIerror_Results[0]).Clear();

                // The seven component curves and both error overlays have just been emptied, so
                // every point added from here on comes from this call. Error Summary draws only
                // the charge balance and needs at least one data row after the two empty ones.
                if (selectedIonName == "Error Summary")
                {
                    if (speciationgridConcentration.Count > 2) //minimum output rows should be 3
                    {
                        plotChargeBalance = true;
                    }
                }
                else
                {
                    // Decides once which component curves are drawn at all: a flag turns on as
                    // soon as any row holds a value for that phase, and it stays on. Column
                    // positions in a speciationgridTotalMB row are 1 adsorbed, 2 aqueous, 3 solid,
                    // 4 gas, 5 reduced, 6 oxidized and 7 total.
                    for (int i = 2; i < speciationgridConcentration.Count; i++) //start from 2 as first 2 rows are empty
                    {
                        if (!addAdsorbedConc)
                        {
                            // For H(+) the adsorbed amount is the H(+) adsorbed column minus the
                            // OH(-) one, and the reverse for OH(-). The result can be negative,
                            // which is why the test below asks for nonzero rather than positive.
                            // Example: 3e-5 minus 5e-5 gives -2e-5, which still turns the curve
                            // on.
                            if (selectedIonName == "H(+)")
                            {
                                tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexHIonAqSpecies] as ArrayList)[i] as List<string>)[1]);
                                tmpconc -= Convert.ToDouble(((speciationgridTotalMB[indexOHIonAqSpecies] as ArrayList)[i] as List<string>)[1]);
                            }
                            else if (selectedIonName == "OH(-)")
                            {
                                tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexOHIonAqSpecies] as ArrayList)[i] as List<string>)[1]);
                                tmpconc -= Convert.ToDouble(((speciationgridTotalMB[indexHIonAqSpecies] as ArrayList)[i] as List<string>)[1]);
                            }
                            else
                            {
                                tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexSelectedIonAqSpecies] as ArrayList)[i] as List<string>)[1]);
                            }
                            if (tmpconc != 0)
                            {
                                addAdsorbedConc = true;
                            }
                        }

                        if (!addAqConc)
                        {
                            tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexSelectedIonAqSpecies] as ArrayList)[i] as List<string>)[2]);
                            // H(+) and OH(-) never get an aqueous curve. The other phase flags may
                            // still turn on for them, but every plotting block below also excludes
                            // these two names.
                            if (tmpconc > 0 && selectedIonName != "H(+)" && selectedIonName != "OH(-)")
                            {
                                addAqConc = true;
                            }
                        }
                        if (!addSolidConc)
                        {
                            tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexSelectedIonAqSpecies] as ArrayList)[i] as List<string>)[3]);
                            if (tmpconc > 0)
                            {
                                addSolidConc = true;
                            }
                        }
                        if (!addGasConc)
                        {
                            tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexSelectedIonAqSpecies] as ArrayList)[i] as List<string>)[4]);
                            if (tmpconc > 0)
                            {
                                addGasConc = true;
                            }
                        }
                        // The reduced and oxidized columns are only examined when redoxCanExist is
                        // set; otherwise those curves stay off.
                        if (redoxCanExist && !addReducedConc)
                        {
                            tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexSelectedIonAqSpecies] as ArrayList)[i] as List<string>)[5]);
                            if (tmpconc > 0)
                            {
                                addReducedConc = true;
                            }
                        }
                        if (redoxCanExist && !addOxidizedConc)
                        {
                            tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexSelectedIonAqSpecies] as ArrayList)[i] as List<string>)[6]);
                            if (tmpconc > 0)
                            {
                                addOxidizedConc = true;
                            }
                        }
                        // Early exit for the scan: the loop stops once every phase that can occur
                        // has been found. Redox, solids, gases and adsorption each count only when
                        // redoxCanExist, solidSpeciesAllowedtoPpt, gasesCanExist or a nonempty
                        // adsorbed table allows them. The aqueous flag takes no part, so it can
                        // only be set from the rows read before the exit.
                        atleastoneAqConcisnotzero = true;
                        if (redoxCanExist)
                        {
                            if (!addReducedConc || !addOxidizedConc)
                            {
                                atleastoneAqConcisnotzero = false;
                            }
                        }
                        if (atleastoneAqConcisnotzero && solidSpeciesAllowedtoPpt && !addSolidConc)
                        {
                            atleastoneAqConcisnotzero = false;
                        }
                        if (atleastoneAqConcisnotzero && gasesCanExist && !addGasConc)
                        {
                            atleastoneAqConcisnotzero = false;
                        }
                        if (atleastoneAqConcisnotzero && speciationgridAdsorbed.Count > 0 && !addAdsorbedConc)
                        {
                            atleastoneAqConcisnotzero = false;
                        }
                        if (atleastoneAqConcisnotzero)
                        {
                            break;
                        }
                    }
                }

                // Main pass over the data rows. For each row that passes the display-mode filters,
                // it adds points to the enabled curves, widens the scale extent, computes the
                // charge balance and tests for a PZC crossing. prevChargeBalanceValue and
                // prevpHvalue carry the last kept row into the next one.
                prevChargeBalanceValue = 0;
                for (int i = 2; i < speciationgridConcentration.Count; i++) //start from 2 as first 2 rows are empty
                {
                    skipInPlot = false;
                    bool includeinIerrorPlot = false;
                    bool includeinLCerrorPlot = false;

                    // Column 0 of a pH-table row holds the pH. In LC mode this value is replaced
                    // below by the row's iteration count.
                    currentpHvalue = Convert.ToDouble((speciationgridpHIf[i] as List<string>)[0]);
                    // With per-loop analysis and normal plotting, a row is skipped when the next
                    // row has the same pH, so only the last row of each run of equal pH is drawn.
                    // Example: pH rows 7.0, 7.0, 7.0, 7.1 draw only the third 7.0 row and then
                    // 7.1. The last row of the table fails the index guard and falls through to
                    // the next test.
                    if (chkBxAnalyzeEachLoop.Checked && chkBxPlotNormal.Checked && i < speciationgridConcentration.Count - 1)
                    {
                        if (Convert.ToDouble((speciationgridpHIf[i + 1] as List<string>)[0]) == currentpHvalue)  //if next conc pH value is same, no need to plot current value of the same pH loop as it will be plotted again in next loop
                        {
                            skipInPlot = true;
                        }
                    }
                    else if (chkBxAnalyzeEachLoop.Checked && !chkBxPlotLC.Checked)
                    {
                        // Reached with per-loop analysis and no LC plot. Rows whose iteration
                        // count has integer part 0 are skipped; the integer part is the text
                        // before the first '.', so an iteration value without a '.' makes
                        // Substring throw.
                        workingstring = (speciationgridpHIf[i] as List<string>)[indexforIterationValue];
                        workingstring = workingstring.Substring(0, workingstring.IndexOf("."));
                        if (workingstring == "0")
                        {
                            skipInPlot = true;
                        }
                    }
                    else if (chkBxAnalyzeEachLoop.Checked && chkBxPlotLC.Checked)   //must be after normal plot option because above options depend on conc loops as well
                    {
                        // LC mode keeps only the rows of the highlighted pH and plots them against
                        // their iteration number instead of pH. pHmaxforscale ends up as the
                        // iteration number of the last such row, which gives the axis its upper
                        // end.
                        if (currentpHvalue == lastpHhighlighted)
                        {
                            workingstring = (speciationgridpHIf[i] as List<string>)[indexforIterationValue];
                            workingstring = workingstring.Substring(0, workingstring.IndexOf("."));
                            // Example: iteration text "12.0" becomes the value 12 on the pH side
                            // of the graph.
                            currentpHvalue = Convert.ToDouble(workingstring);
                            pHmaxforscale = currentpHvalue;
                        }
                        else
                        {
                            skipInPlot = true;
                        }
                    }

                    if (!skipInPlot)
                    {
                        // Rows outside the locked pH limits are still drawn; only the scale extent
                        // ignores them, so with a locked pH range the concentration axis fits the
                        // visible part of the data.
                        if ((chkBx_pHmax.Checked && currentpHvalue > Convert.ToDouble(txtBx_pHmax.Text)) || (chkBx_pHmin.Checked && currentpHvalue < Convert.ToDouble(txtBx_pHmin.Text)))
                        {
                            //don't include current pH value limits in max of plot scale
                            currentpHvalueIsWithinMinMaxpH = false;
                        }
                        else
                        {
                            currentpHvalueIsWithinMinMaxpH = true;
                        }
                        // The total (column 7) is the denominator for percent values and the value
                        // of the Total curve. It is refreshed only for ordinary ions; for H(+),
                        // OH(-) and Error Summary it keeps its previous value (0 at the start),
                        // and the species index may be -1 there.
                        if (selectedIonName != "H(+)" && selectedIonName != "OH(-)" && !plotChargeBalance)
                        {
                            totalConcentration = Convert.ToDouble(((speciationgridTotalMB[indexSelectedIonAqSpecies] as ArrayList)[i] as List<string>)[7]);
                        }
                        // ionicStrength is a form field, so the value from the last row read
                        // remains in it after this method. Values above 0.5 flag the row's points
                        // for the ionic-strength error overlay.
                        ionicStrength = Convert.ToDouble((speciationgridpHIf[i] as List<string>)[1]);
                        if (ionicStrength > 0.5)
                        {
                            includeinIerrorPlot = true;
                        }
                        workingstring = (speciationgridpHIf[i] as List<string>)[indexforIterationValue];    //last column holds the iteration number
                        workingstring = workingstring.Substring(0, workingstring.IndexOf("."));
                        // Example: text "35.0" gives 35, which is flagged when
                        // txtBxMaxNoOfIterations holds 30.
                        tmpint = Convert.ToInt32(workingstring);
                        if (tmpint > maxIterationCount)
                        {
                            includeinLCerrorPlot = true;
                        }
                        // Every phase block below follows this pattern with its own curve slot.
                        // Concentration multiplies by the unit factor; percent divides by the row
                        // total and uses 0 when that total is 0; log takes log10 of the scaled
                        // value and drops values not above 0. The point is placed at (pH, value)
                        // or (value, pH) depending on chkBxShowpHonXaxis. Slot 0 holds the
                        // adsorbed curve.
                        if (addAdsorbedConc)
                        {
                            if (selectedIonName == "H(+)")
                            {
                                tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexHIonAqSpecies] as ArrayList)[i] as List<string>)[1]);
                                tmpconc -= Convert.ToDouble(((speciationgridTotalMB[indexOHIonAqSpecies] as ArrayList)[i] as List<string>)[1]);
                            }
                            else if (selectedIonName == "OH(-)")
                            {
                                tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexOHIonAqSpecies] as ArrayList)[i] as List<string>)[1]);
                                tmpconc -= Convert.ToDouble(((speciationgridTotalMB[indexHIonAqSpecies] as ArrayList)[i] as List<string>)[1]);
                            }
                            else
                            {
                                tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexSelectedIonAqSpecies] as ArrayList)[i] as List<string>)[1]);
                            }
                            if (rdBtMBPlotConc.Checked == true)
                            {
                                currentConcValue = tmpconc * selectedIonConcFactor;
                                if (chkBxShowpHonXaxis.Checked)
                                    ((LineItem)curveSetMassBalanceResults[0]).AddPoint(currentpHvalue, currentConcValue);
                                else
                                    ((LineItem)curveSetMassBalanceResults[0]).AddPoint(currentConcValue, currentpHvalue);
                            }
                            else if (rdBtMBPlotPercent.Checked == true)
                            {
                                if (selectedIonName != "H(+)" && selectedIonName != "OH(-)")
                                {
                                    if (totalConcentration == 0)
                                    {
                                        currentConcValue = 0;
                                    }
                                    else
                                    {
                                        // Example: 2e-5 adsorbed out of a 1e-4 total gives 20
                                        // percent.
                                        currentConcValue = tmpconc * 100 / totalConcentration;
                                    }
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetMassBalanceResults[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetMassBalanceResults[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }
                            }
                            else if (rdBtMBPlotLogConc.Checked == true)
                            {
                                currentConcValue = tmpconc * selectedIonConcFactor;
                                // The log of zero or a negative amount is undefined, so the point
                                // is dropped and the flag keeps it out of the overlays and the
                                // scale extent. The flag only changes in log mode, so it stays
                                // true in the other two modes.
                                if (currentConcValue > 0)
                                {
                                    currentConcValue = Math.Log10(currentConcValue);
                                    atleastOneDataPointisPositive = true;
                                    if (chkBxShowpHonXaxis.Checked)
                                        ((LineItem)curveSetMassBalanceResults[0]).AddPoint(currentpHvalue, currentConcValue);
                                    else
                                        ((LineItem)curveSetMassBalanceResults[0]).AddPoint(currentConcValue, currentpHvalue);
                                }
                                else
                                    atleastOneDataPointisPositive = false;
                            }
                            //manage auto zoom out / x-y scale
                            if (atleastOneDataPointisPositive == true)
                            {
                                // A point flagged for too many iterations goes only onto the LC
                                // error overlay, even when ionic strength is also high; otherwise
                                // a high-ionic-strength point goes onto the other overlay. Each
                                // component curve adds its own copy, so a single row can add
                                // several overlay points.
                                if (includeinLCerrorPlot && Program.showLCerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }
                                else if (includeinIerrorPlot && Program.showIerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }
                                // The first in-range adsorbed point resets the extent to its own
                                // value. Only this block does that, so when no adsorbed curve is
                                // drawn the extent grows from 0 and always contains 0. Example:
                                // aqueous values between 4 and 9 then give an extent of 0 to 9.
                                if (currentpHvalueIsWithinMinMaxpH && firstPointAddedforRange != false)
                                {
                                    maxforscale = currentConcValue;
                                    minforscale = currentConcValue;
                                    firstPointAddedforRange = false;
                                }
                                else if (currentpHvalueIsWithinMinMaxpH)
                                {
                                    if (currentConcValue > maxforscale)
                                    {
                                        maxforscale = currentConcValue;
                                    }
                                    if (currentConcValue < minforscale)
                                    {
                                        minforscale = currentConcValue;
                                    }
                                }
                            }
                        }
                        // Aqueous amounts (column 2) go to slot 1 and use the same conversions as
                        // the adsorbed block.
                        if (addAqConc && selectedIonName != "H(+)" && selectedIonName != "OH(-)")
                        {
                            tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexSelectedIonAqSpecies] as ArrayList)[i] as List<string>)[2]);
                            if (rdBtMBPlotConc.Checked == true)
                            {
                                currentConcValue = tmpconc * selectedIonConcFactor;
                                if (chkBxShowpHonXaxis.Checked)
                                    ((LineItem)curveSetMassBalanceResults[1]).AddPoint(currentpHvalue, currentConcValue);
                                else
                                    ((LineItem)curveSetMassBalanceResults[1]).AddPoint(currentConcValue, currentpHvalue);
                            }
                            else if (rdBtMBPlotPercent.Checked == true)
                            {
                                if (totalConcentration == 0)
                                {
                                    currentConcValue = 0;
                                }
                                else
                                {
                                    currentConcValue = tmpconc * 100 / totalConcentration;
                                }
                                if (chkBxShowpHonXaxis.Checked)
                                    ((LineItem)curveSetMassBalanceResults[1]).AddPoint(currentpHvalue, currentConcValue);
                                else
                                    ((LineItem)curveSetMassBalanceResults[1]).AddPoint(currentConcValue, currentpHvalue);
                            }
                            else if (rdBtMBPlotLogConc.Checked == true)
                            {
                                currentConcValue = tmpconc * selectedIonConcFactor;
                                if (currentConcValue > 0)
                                {
                                    currentConcValue = Math.Log10(currentConcValue);
                                    atleastOneDataPointisPositive = true;
                                    if (chkBxShowpHonXaxis.Checked)
                                        ((LineItem)curveSetMassBalanceResults[1]).AddPoint(currentpHvalue, currentConcValue);
                                    else
                                        ((LineItem)curveSetMassBalanceResults[1]).AddPoint(currentConcValue, currentpHvalue);
                                }
                                else
                                    atleastOneDataPointisPositive = false;

                            }

                            //manage auto zoom out / x-y scale
                            if (atleastOneDataPointisPositive == true)
                            {
                                if (includeinLCerrorPlot && Program.showLCerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }
                                else if (includeinIerrorPlot && Program.showIerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }

                                // There is no first-point reset here: values are compared with the
                                // existing extent, which starts at 0 unless the adsorbed block has
                                // already reset it.
                                if (currentpHvalueIsWithinMinMaxpH)
                                {
                                    if (currentConcValue > maxforscale)
                                    {
                                        maxforscale = currentConcValue;
                                    }
                                    if (currentConcValue < minforscale)
                                    {
                                        minforscale = currentConcValue;
                                    }
                                }
                            }
                        }
                        // Solid amounts (column 3) go to slot 2 and use the same conversions as
                        // the adsorbed block.
                        if (addSolidConc && selectedIonName != "H(+)" && selectedIonName != "OH(-)")
                        {
                            tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexSelectedIonAqSpecies] as ArrayList)[i] as List<string>)[3]);
                            if (rdBtMBPlotConc.Checked == true)
                            {
                                currentConcValue = tmpconc * selectedIonConcFactor;
                                if (chkBxShowpHonXaxis.Checked)
                                    ((LineItem)curveSetMassBalanceResults[2]).AddPoint(currentpHvalue, currentConcValue);
                                else
                                    ((LineItem)curveSetMassBalanceResults[2]).AddPoint(currentConcValue, currentpHvalue);
                            }
                            else if (rdBtMBPlotPercent.Checked == true)
                            {
                                if (totalConcentration == 0)
                                {
                                    currentConcValue = 0;
                                }
                                else
                                {
                                    currentConcValue = tmpconc * 100 / totalConcentration;
                                }
                                if (chkBxShowpHonXaxis.Checked)
                                    ((LineItem)curveSetMassBalanceResults[2]).AddPoint(currentpHvalue, currentConcValue);
                                else
                                    ((LineItem)curveSetMassBalanceResults[2]).AddPoint(currentConcValue, currentpHvalue);
                            }
                            else if (rdBtMBPlotLogConc.Checked == true)
                            {
                                currentConcValue = tmpconc * selectedIonConcFactor;
                                if (currentConcValue > 0)
                                {
                                    currentConcValue = Math.Log10(currentConcValue);
                                    atleastOneDataPointisPositive = true;
                                    if (chkBxShowpHonXaxis.Checked)
                                        ((LineItem)curveSetMassBalanceResults[2]).AddPoint(currentpHvalue, currentConcValue);
                                    else
                                        ((LineItem)curveSetMassBalanceResults[2]).AddPoint(currentConcValue, currentpHvalue);
                                }
                                else
                                    atleastOneDataPointisPositive = false;

                            }
                            //manage auto zoom out / x-y scale
                            if (atleastOneDataPointisPositive == true)
                            {
                                if (includeinLCerrorPlot && Program.showLCerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }
                                else if (includeinIerrorPlot && Program.showIerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }

                                if (currentpHvalueIsWithinMinMaxpH)
                                {
                                    if (currentConcValue > maxforscale)
                                    {
                                        maxforscale = currentConcValue;
                                    }
                                    if (currentConcValue < minforscale)
                                    {
                                        minforscale = currentConcValue;
                                    }
                                }
                            }
                        }
                        // Gas amounts (column 4) go to slot 3. In Error Summary mode that slot
                        // holds the charge balance instead, and this block never runs there
                        // because no phase flag is set.
                        if (addGasConc && selectedIonName != "H(+)" && selectedIonName != "OH(-)")
                        {
                            tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexSelectedIonAqSpecies] as ArrayList)[i] as List<string>)[4]);
                            if (rdBtMBPlotConc.Checked == true)
                            {
                                currentConcValue = tmpconc * selectedIonConcFactor;
                                if (chkBxShowpHonXaxis.Checked)
                                    ((LineItem)curveSetMassBalanceResults[3]).AddPoint(currentpHvalue, currentConcValue);
                                else
                                    ((LineItem)curveSetMassBalanceResults[3]).AddPoint(currentConcValue, currentpHvalue);
                            }
                            else if (rdBtMBPlotPercent.Checked == true)
                            {
                                if (totalConcentration == 0)
                                {
                                    currentConcValue = 0;
                                }
                                else
                                {
                                    currentConcValue = tmpconc * 100 / totalConcentration;
                                }
                                if (chkBxShowpHonXaxis.Checked)
                                    ((LineItem)curveSetMassBalanceResults[3]).AddPoint(currentpHvalue, currentConcValue);
                                else
                                    ((LineItem)curveSetMassBalanceResults[3]).AddPoint(currentConcValue, currentpHvalue);
                            }
                            else if (rdBtMBPlotLogConc.Checked == true)
                            {
                                currentConcValue = tmpconc * selectedIonConcFactor;
                                if (currentConcValue > 0)
                                {
                                    currentConcValue = Math.Log10(currentConcValue);
                                    atleastOneDataPointisPositive = true;
                                    if (chkBxShowpHonXaxis.Checked)
                                        ((LineItem)curveSetMassBalanceResults[3]).AddPoint(currentpHvalue, currentConcValue);
                                    else
                                        ((LineItem)curveSetMassBalanceResults[3]).AddPoint(currentConcValue, currentpHvalue);
                                }
                                else
                                    atleastOneDataPointisPositive = false;

                            }
                            //manage auto zoom out / x-y scale
                            if (atleastOneDataPointisPositive == true)
                            {
                                if (includeinLCerrorPlot && Program.showLCerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }
                                else if (includeinIerrorPlot && Program.showIerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }

                                if (currentpHvalueIsWithinMinMaxpH)
                                {
                                    if (currentConcValue > maxforscale)
                                    {
                                        maxforscale = currentConcValue;
                                    }
                                    if (currentConcValue < minforscale)
                                    {
                                        minforscale = currentConcValue;
                                    }
                                }
                            }
                        }
                        // Reduced amounts (column 5) go to slot 4; the flag can only be on when
                        // redoxCanExist.
                        if (addReducedConc && selectedIonName != "H(+)" && selectedIonName != "OH(-)")
                        {
                            tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexSelectedIonAqSpecies] as ArrayList)[i] as List<string>)[5]);
                            if (rdBtMBPlotConc.Checked == true)
                            {
                                currentConcValue = tmpconc * selectedIonConcFactor;
                                if (chkBxShowpHonXaxis.Checked)
                                    ((LineItem)curveSetMassBalanceResults[4]).AddPoint(currentpHvalue, currentConcValue);
                                else
                                    ((LineItem)curveSetMassBalanceResults[4]).AddPoint(currentConcValue, currentpHvalue);
                            }
                            else if (rdBtMBPlotPercent.Checked == true)
                            {
                                if (totalConcentration == 0)
                                {
                                    currentConcValue = 0;
                                }
                                else
                                {
                                    currentConcValue = tmpconc * 100 / totalConcentration;
                                }
                                if (chkBxShowpHonXaxis.Checked)
                                    ((LineItem)curveSetMassBalanceResults[4]).AddPoint(currentpHvalue, currentConcValue);
                                else
                                    ((LineItem)curveSetMassBalanceResults[4]).AddPoint(currentConcValue, currentpHvalue);
                            }
                            else if (rdBtMBPlotLogConc.Checked == true)
                            {
                                currentConcValue = tmpconc * selectedIonConcFactor;
                                if (currentConcValue > 0)
                                {
                                    currentConcValue = Math.Log10(currentConcValue);
                                    atleastOneDataPointisPositive = true;
                                    if (chkBxShowpHonXaxis.Checked)
                                        ((LineItem)curveSetMassBalanceResults[4]).AddPoint(currentpHvalue, currentConcValue);
                                    else
                                        ((LineItem)curveSetMassBalanceResults[4]).AddPoint(currentConcValue, currentpHvalue);
                                }
                                else
                                    atleastOneDataPointisPositive = false;

                            }
                            //manage auto zoom out / x-y scale
                            if (atleastOneDataPointisPositive == true)
                            {
                                if (includeinLCerrorPlot && Program.showLCerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }
                                else if (includeinIerrorPlot && Program.showIerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }

                                if (currentpHvalueIsWithinMinMaxpH)
                                {
                                    if (currentConcValue > maxforscale)
                                    {
                                        maxforscale = currentConcValue;
                                    }
                                    if (currentConcValue < minforscale)
                                    {
                                        minforscale = currentConcValue;
                                    }
                                }
                            }
                        }
                        // Oxidized amounts (column 6) go to slot 5; like the reduced curve, it
                        // depends on redoxCanExist.
                        if (addOxidizedConc && selectedIonName != "H(+)" && selectedIonName != "OH(-)")
                        {
                            tmpconc = Convert.ToDouble(((speciationgridTotalMB[indexSelectedIonAqSpecies] as ArrayList)[i] as List<string>)[6]);
                            if (rdBtMBPlotConc.Checked == true)
                            {
                                currentConcValue = tmpconc * selectedIonConcFactor;
                                if (chkBxShowpHonXaxis.Checked)
                                    ((LineItem)curveSetMassBalanceResults[5]).AddPoint(currentpHvalue, currentConcValue);
                                else
                                    ((LineItem)curveSetMassBalanceResults[5]).AddPoint(currentConcValue, currentpHvalue);
                            }
                            else if (rdBtMBPlotPercent.Checked == true)
                            {
                                if (totalConcentration == 0)
                                {
                                    currentConcValue = 0;
                                }
                                else
                                {
                                    currentConcValue = tmpconc * 100 / totalConcentration;
                                }
                                if (chkBxShowpHonXaxis.Checked)
                                    ((LineItem)curveSetMassBalanceResults[5]).AddPoint(currentpHvalue, currentConcValue);
                                else
                                    ((LineItem)curveSetMassBalanceResults[5]).AddPoint(currentConcValue, currentpHvalue);
                            }
                            else if (rdBtMBPlotLogConc.Checked == true)
                            {
                                currentConcValue = tmpconc * selectedIonConcFactor;
                                if (currentConcValue > 0)
                                {
                                    currentConcValue = Math.Log10(currentConcValue);
                                    atleastOneDataPointisPositive = true;
                                    if (chkBxShowpHonXaxis.Checked)
                                        ((LineItem)curveSetMassBalanceResults[5]).AddPoint(currentpHvalue, currentConcValue);
                                    else
                                        ((LineItem)curveSetMassBalanceResults[5]).AddPoint(currentConcValue, currentpHvalue);
                                }
                                else
                                    atleastOneDataPointisPositive = false;

                            }
                            //manage auto zoom out / x-y scale
                            if (atleastOneDataPointisPositive == true)
                            {
                                if (includeinLCerrorPlot && Program.showLCerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }
                                else if (includeinIerrorPlot && Program.showIerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }

                                if (currentpHvalueIsWithinMinMaxpH)
                                {
                                    if (currentConcValue > maxforscale)
                                    {
                                        maxforscale = currentConcValue;
                                    }
                                    if (currentConcValue < minforscale)
                                    {
                                        minforscale = currentConcValue;
                                    }
                                }
                            }
                        }

                        // The Total curve (slot 6) plots column 7 itself. In percent mode it is a
                        // flat line at 100, or 0 for rows whose total is 0.
                        if (selectedIonName != "H(+)" && selectedIonName != "OH(-)" && !plotChargeBalance)
                        {
                            if (rdBtMBPlotConc.Checked == true)
                            {
                                currentConcValue = totalConcentration * selectedIonConcFactor;
                                if (chkBxShowpHonXaxis.Checked)
                                    ((LineItem)curveSetMassBalanceResults[6]).AddPoint(currentpHvalue, currentConcValue);
                                else
                                    ((LineItem)curveSetMassBalanceResults[6]).AddPoint(currentConcValue, currentpHvalue);
                            }
                            else if (rdBtMBPlotPercent.Checked == true)
                            {
                                if (totalConcentration == 0)
                                {
                                    currentConcValue = 0;
                                }
                                else
                                {
                                    currentConcValue = 100;
                                }
                                if (chkBxShowpHonXaxis.Checked)
                                    ((LineItem)curveSetMassBalanceResults[6]).AddPoint(currentpHvalue, currentConcValue);
                                else
                                    ((LineItem)curveSetMassBalanceResults[6]).AddPoint(currentConcValue, currentpHvalue);
                            }
                            else if (rdBtMBPlotLogConc.Checked == true)
                            {
                                currentConcValue = totalConcentration * selectedIonConcFactor;
                                if (currentConcValue > 0)
                                {
                                    currentConcValue = Math.Log10(currentConcValue);
                                    atleastOneDataPointisPositive = true;
                                    if (chkBxShowpHonXaxis.Checked)
                                        ((LineItem)curveSetMassBalanceResults[6]).AddPoint(currentpHvalue, currentConcValue);
                                    else
                                        ((LineItem)curveSetMassBalanceResults[6]).AddPoint(currentConcValue, currentpHvalue);
                                }
                                else
                                    atleastOneDataPointisPositive = false;

                            }
                            //manage auto zoom out / x-y scale
                            if (atleastOneDataPointisPositive == true)
                            {
                                if (includeinLCerrorPlot && Program.showLCerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }
                                else if (includeinIerrorPlot && Program.showIerror)
                                {
                                    if (chkBxShowpHonXaxis.Checked)
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                    }
                                    else
                                    {
                                        ((LineItem)curveSetIerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                    }
                                }

                                if (currentpHvalueIsWithinMinMaxpH)
                                {
                                    if (currentConcValue > maxforscale)
                                    {
                                        maxforscale = currentConcValue;
                                    }
                                    if (currentConcValue < minforscale)
                                    {
                                        minforscale = currentConcValue;
                                    }
                                }
                            }
                        }
                        // The charge balance is computed for every plotted row, whatever ion is
                        // selected, because the PZC search below uses it. Each species' value (the
                        // column with the same index in speciationgridConcentration) is multiplied
                        // by that species' charge, and the products are summed.
                        currentChargeBalanceValue = 0;
                        currentChargeBalanceValue_HandOH = 0;
                        totalConcentrationForIonicStrengthBasedScale = 0;
                        if (indexforZvalue > -1)
                            currentZvalue = Convert.ToDouble((speciationgridpHIf[i] as List<string>)[indexforZvalue]);
                        else
                            currentZvalue = 1;
                        for (int j = 0; j < listspecies_zValueD.Count; j++)   //it's list<Double> of z value for each species
                        {
                            tmpChargeValue = listspecies_zValueD[j];
                            // Species whose altSpeciesID points to another index, neutral species,
                            // e(-) and entries reading "Infinite" are left out. H(+) and OH(-)
                            // terms are divided by the row's ±1 column value. Example: 1e-4 for
                            // H(+) with a column value of 0.8 adds 1.25e-4, while 1e-4 of a 2- ion
                            // adds -2e-4 with no division.
                            if (listspecies_ID[j] != "H(+)" && listspecies_ID[j] != "OH(-)")
                            {
                                if (altSpeciesID[j] == j && tmpChargeValue != 0 && listspecies_ID[j] != "e(-)" && (speciationgridConcentration[i] as List<string>)[j] != "Infinite")
                                {
                                    currentChargeBalanceValue += (Convert.ToDouble((speciationgridConcentration[i] as List<string>)[j]) * tmpChargeValue);
                                }
                            }
                            else
                            {
                                if (altSpeciesID[j] == j && tmpChargeValue != 0 && listspecies_ID[j] != "e(-)" && (speciationgridConcentration[i] as List<string>)[j] != "Infinite")
                                {
                                    currentChargeBalanceValue += (Convert.ToDouble((speciationgridConcentration[i] as List<string>)[j]) * tmpChargeValue) / currentZvalue;
                                }
                            }

                            // The auto zoom also needs two separate sums: the H(+) and OH(-)
                            // charge on its own, and the summed concentration of all other counted
                            // species except H2O(0) and e(-), neutral ones included. Their ratio
                            // drives the zoom window below.
                            if (ckBxChargeBalance_autoZoomIn.Checked)
                            {
                                if (listspecies_ID[j] == "H(+)" || listspecies_ID[j] == "OH(-)")
                                {
                                    currentChargeBalanceValue_HandOH += (Convert.ToDouble((speciationgridConcentration[i] as List<string>)[j]) * tmpChargeValue) / currentZvalue;
                                }
                                else if (altSpeciesID[j] == j && listspecies_ID[j] != "H2O(0)" && listspecies_ID[j] != "e(-)" && (speciationgridConcentration[i] as List<string>)[j] != "Infinite")
                                {
                                    totalConcentrationForIonicStrengthBasedScale += Convert.ToDouble((speciationgridConcentration[i] as List<string>)[j]);
                                }
                            }
                        }
                        // The charge balance of the input, kept in
                        // ControlCenter.initialInputChargeBalance, is subtracted, so the plotted
                        // value is the difference from that starting balance.
                        currentChargeBalanceValue = currentChargeBalanceValue - ControlCenter.initialInputChargeBalance;
                        // The balance in display units is the plotted value for Error Summary; for
                        // other ions it is not drawn.
                        currentConcValue = currentChargeBalanceValue * selectedIonConcFactor;
                        if (plotChargeBalance)
                        {
                            // The auto zoom looks for the pH window where the charge balance is
                            // near zero. While maxforscale so far exceeds the unit factor, near
                            // zero means at most 0.05 times the factor. Otherwise it means below
                            // 0.05 times maxforscale divided by the factor. Example: factor 1000
                            // and maxforscale 400 give a limit of 0.05 × 400 / 1000 = 0.02.
                            if (ckBxChargeBalance_autoZoomIn.Checked && totalConcentrationForIonicStrengthBasedScale != 0)
                            {
                                ChargeBalanceatMinusAndPlusOnepHDiffRatio = currentChargeBalanceValue_HandOH / totalConcentrationForIonicStrengthBasedScale;
                                conditionMetForCBPlusOneValue = false;
                                if (maxforscale * roundingFactorToavoidScaleRoundOff / selectedIonConcFactor > roundingFactorToavoidScaleRoundOff)
                                {
                                    if (currentChargeBalanceValue <= roundingFactorToavoidScaleRoundOff * selectedIonConcFactor)
                                    {
                                        conditionMetForCBPlusOneValue = true;
                                    }
                                }
                                else
                                {
                                    if (currentChargeBalanceValue < (roundingFactorToavoidScaleRoundOff * maxforscale / selectedIonConcFactor))
                                    {
                                        conditionMetForCBPlusOneValue = true;
                                    }
                                }
                                // The first row with a ratio of at most 2.5 times the factor and a
                                // near-zero balance opens the window at its pH. Later rows move
                                // the upper edge along until the ratio first exceeds that limit.
                                // Example with factor 1: ratios 4, 2, 1, 3 at pH 5, 6, 7, 8, with
                                // the balance near zero at pH 6, open the window at 6, move the
                                // edge to 7 and pin it there at pH 8.
                                if (!breakforMinusOneloop && ChargeBalanceatMinusAndPlusOnepHDiffRatio <= 2.5 * selectedIonConcFactor && conditionMetForCBPlusOneValue != false)
                                {
                                    lastAqConcpHMinusOneloopValue = currentpHvalue;
                                    lastAqConcpHMinusOneloopChargeBalance = currentChargeBalanceValue * selectedIonConcFactor;
                                    breakforMinusOneloop = true;
                                }
                                else if (breakforMinusOneloop && !breakforPlusOneloop && ChargeBalanceatMinusAndPlusOnepHDiffRatio > 2.5 * selectedIonConcFactor)  //get pH limits at which charge balance is near zero
                                {
                                    // prevpHvalue and prevChargeBalanceValue still hold the
                                    // previous row here, because they are only updated at the end
                                    // of the row. If the ratio never rises above the limit again,
                                    // the edge follows the last row, but breakforPlusOneloop stays
                                    // false, so the pH axis is not cut on that side.
                                    lastAqConcpHPlusOneloopValue = prevpHvalue;
                                    lastAqConcpHPlusOneloopChargeBalance = prevChargeBalanceValue * selectedIonConcFactor;
                                    breakforPlusOneloop = true;
                                }
                                else if (breakforMinusOneloop && !breakforPlusOneloop)
                                {
                                    lastAqConcpHPlusOneloopValue = currentpHvalue;
                                    lastAqConcpHPlusOneloopChargeBalance = currentChargeBalanceValue * selectedIonConcFactor;
                                }
                            }
                            // Charge-balance points join the error overlays and the scale extent
                            // in the same way as component points. They are drawn in slot 3, which
                            // the legend later names Charge Balance.
                            if (includeinLCerrorPlot && Program.showLCerror)
                            {
                                if (chkBxShowpHonXaxis.Checked)
                                {
                                    ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                }
                                else
                                {
                                    ((LineItem)curveSetLCerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                }
                            }
                            else if (includeinIerrorPlot && Program.showIerror)
                            {
                                if (chkBxShowpHonXaxis.Checked)
                                {
                                    ((LineItem)curveSetIerror_Results[0]).AddPoint(currentpHvalue, currentConcValue);
                                }
                                else
                                {
                                    ((LineItem)curveSetIerror_Results[0]).AddPoint(currentConcValue, currentpHvalue);
                                }
                            }

                            if (currentpHvalueIsWithinMinMaxpH)
                            {
                                if (currentConcValue > maxforscale)
                                {
                                    maxforscale = currentConcValue;
                                }
                                if (currentConcValue < minforscale)
                                {
                                    minforscale = currentConcValue;
                                }
                            }
                            if (chkBxShowpHonXaxis.Checked)
                            {
                                ((LineItem)curveSetMassBalanceResults[3]).AddPoint(currentpHvalue, currentConcValue);
                            }
                            else
                            {
                                ((LineItem)curveSetMassBalanceResults[3]).AddPoint(currentConcValue, currentpHvalue);
                            }
                        }
                        //CHARGE BALANCE ENDS HERE
                        //Calculate PZC from Charge Balance
                        if (prevChargeBalanceKept && Math.Sign(prevChargeBalanceValue) != Math.Sign(currentChargeBalanceValue))
                        {
                            // The PZC is found by linear interpolation between the previous and
                            // current rows when the sign of the charge balance changes; Math.Sign
                            // gives 0 for an exact zero, so reaching or leaving zero also counts.
                            // Example: -0.002 at pH 6.0 and 0.002 at pH 6.2 give a slope of 0.2 /
                            // 0.004 = 50 and a PZC of 6.0 + 50 × 0.002 = 6.1. Each crossing
                            // overwrites PZC and increments the count.
                            PZCSlope = (prevpHvalue - currentpHvalue) / (prevChargeBalanceValue - currentChargeBalanceValue);
                            PZC = prevpHvalue - PZCSlope * prevChargeBalanceValue;
                            PZCnumberfound++;
                        }
                        // These are stored after the zoom logic above has read the previous row,
                        // and only for rows that were plotted, so skipped rows never take part in
                        // a PZC crossing.
                        prevChargeBalanceValue = currentChargeBalanceValue;
                        prevpHvalue = currentpHvalue;
                        prevChargeBalanceKept = true;
                    }

                }
                // The two window balances are put in increasing order (their pH values are not
                // swapped), so the concentration-axis zoom later gets a lower limit and an upper
                // limit.
                if (plotChargeBalance)
                {
                    if (lastAqConcpHMinusOneloopChargeBalance > lastAqConcpHPlusOneloopChargeBalance)
                    {
                        swapValue = lastAqConcpHPlusOneloopChargeBalance;
                        lastAqConcpHPlusOneloopChargeBalance = lastAqConcpHMinusOneloopChargeBalance;
                        lastAqConcpHMinusOneloopChargeBalance = swapValue;
                    }
                    if (ckBxChargeBalance_autoZoomIn.Checked)
                    {
                        // A window that never opened leaves both edges at 0, and one that
                        // collapsed to a single pH or a single balance value cannot give a usable
                        // range. In both cases plotChargeBalance is cleared, which turns off the
                        // PZC clamp and the concentration-axis zoom further down.
                        if (lastAqConcpHMinusOneloopChargeBalance == lastAqConcpHPlusOneloopChargeBalance || lastAqConcpHMinusOneloopValue == lastAqConcpHPlusOneloopValue)
                        {
                            plotChargeBalance = false;
                        }
                    }
                }
                //Provide pH = PZC output
                tmpint = Convert.ToInt16(Math.Log10(pHincrements));
                // The number of PZC decimals comes from the pH step pHincrements. Its log10 is
                // rounded to a whole number by Convert.ToInt16; steps of 0.01 and larger use 3
                // decimals, and smaller steps use one more than the size of the exponent. Example:
                // 0.1 gives 3 decimals and 0.001 gives 4.
                if (tmpint >= (-2))
                {
                    tmpint = 3;
                }
                else
                {
                    tmpint = -tmpint + 1;
                }
                PZC = Math.Round(PZC, tmpint);
                // Only exactly one crossing gives a numeric PZC; none or several give a text
                // message. PZC itself still holds the last crossing, or 0, for the zoom clamp
                // below.
                if (PZCnumberfound == 0)
                {
                    tempString = "PZC not found";
                }
                else if (PZCnumberfound > 1)
                {
                    tempString = "PZC values are many";
                }
                else
                {
                    tempString = "PZC at pH " + PZC.ToString();
                }
                lblMBzpc.Text = tempString;

                //CHARGE BALANCE ZOOM: lower pH limit does not go above PZC
                if (plotChargeBalance && PZC < lastAqConcpHMinusOneloopValue)
                {
                    lastAqConcpHMinusOneloopValue = PZC;
                }

                //select max for adsorption percent
                if (rdBtMBPlotPercent.Checked == true && !plotChargeBalance)
                {

                    // Percent plots whose largest value exceeds 80 are fixed to a 0–100 range;
                    // smaller maxima keep their own top, but the bottom is always 0.
                    if (maxforscale > 80)
                    {
                        maxConcforAxis = 100;
                        maxforscale = 100;
                    }
                    minConcforAxis = 0;
                    minforscale = 0;
                }
                //MANUAL OVER-RIDE OF  CONCENTRATION SCALE
                if (chkBx_Concmax.Checked)
                {
                    // A locked limit from the text box replaces both the axis limit and the extent
                    // used to size the steps, so it wins over the data and over the percent rule
                    // above.
                    maxConcforAxis = Convert.ToDouble(txtBx_Concmax.Text);
                    maxforscale = maxConcforAxis;
                }
                if (chkBx_Concmin.Checked)
                {
                    minConcforAxis = Convert.ToDouble(txtBx_Concmin.Text);
                    minforscale = minConcforAxis;
                }
                if (plotChargeBalance && ckBxChargeBalance_autoZoomIn.Checked)
                {
                    // The charge-balance zoom can only narrow the concentration range. The lower
                    // window balance is used when it lies above the current minimum and is not
                    // positive, and the upper one when it lies below the maximum and is not
                    // negative, so the zoomed range still contains 0.
                    if (lastAqConcpHMinusOneloopChargeBalance > minforscale && lastAqConcpHMinusOneloopChargeBalance <= 0)
                    {
                        minforscale = lastAqConcpHMinusOneloopChargeBalance;
                    }
                    if (lastAqConcpHPlusOneloopChargeBalance < maxforscale && lastAqConcpHPlusOneloopChargeBalance >= 0)
                    {
                        maxforscale = lastAqConcpHPlusOneloopChargeBalance;
                    }
                }
                //AUTO CALCULATE FOR CONCENTRATION SCALE
                currentRange = maxforscale - minforscale;

                // A zero range would break the logarithms below, so it is replaced by 100 for
                // percent plots and by 0.1 otherwise. A negative range, which crossed locked
                // limits can produce, is made positive.
                if (currentRange == 0 && rdBtMBPlotPercent.Checked == true)
                {
                    currentRange = 100;
                }
                else if (currentRange == 0)
                {
                    currentRange = 0.1;
                }
                else if (currentRange < 0)
                {
                    currentRange = -currentRange;

                }

                multiFact = 0;

                if (currentRange > 1e6 || currentRange < 0.0001)   //very small or large range: rescale values to avoid axis rounding problems
                {
                    // Example: a range of 2e-5 gives order -5 and multiFact 1e5. Every
                    // concentration coordinate, the overlay points included, is multiplied by 1e5,
                    // the range becomes 2, and the axis title later gets " (10^-5)". The pH
                    // coordinate of each point stays unchanged.
                    maxorderofmagnitude = Convert.ToInt16(Math.Floor(Math.Log10(currentRange)));
                    multiFact = Math.Pow(10, -maxorderofmagnitude);  //multiply all values in plot by multiFact and show it in the axis title
                    for (int j = 0; j < curveSetMassBalanceResults.Count; j++)
                    {
                        for (int k = 0; k < ((LineItem)curveSetMassBalanceResults[j]).Points.Count; k++)
                        {
                            if (chkBxShowpHonXaxis.Checked)
                            {

                                currentConcValue = ((LineItem)curveSetMassBalanceResults[j]).Points[k].Y;
                                currentConcValue *= multiFact;
                                ((LineItem)curveSetMassBalanceResults[j]).Points[k].Y = currentConcValue;
                            }
                            else
                            {

                                currentConcValue = ((LineItem)curveSetMassBalanceResults[j]).Points[k].X;
                                currentConcValue *= multiFact;
                                ((LineItem)curveSetMassBalanceResults[j]).Points[k].X = currentConcValue;
                            }

                        }

                    }
                    // The two error overlays are rescaled as well, so they stay on top of the
                    // curves they copy.
                    for (int k = 0; k < ((LineItem)curveSetLCerror_Results[0]).Points.Count; k++)
                    {
                        if (chkBxShowpHonXaxis.Checked)
                        {

                            currentConcValue = ((LineItem)curveSetLCerror_Results[0]).Points[k].Y;
                            currentConcValue *= multiFact;
                            ((LineItem)curveSetLCerror_Results[0]).Points[k].Y = currentConcValue;
                        }
                        else
                        {

                            currentConcValue = ((LineItem)curveSetLCerror_Results[0]).Points[k].X;
                            currentConcValue *= multiFact;
                            ((LineItem)curveSetLCerror_Results[0]).Points[k].X = currentConcValue;
                        }

                    }
                    for (int k = 0; k < ((LineItem)curveSetIerror_Results[0]).Points.Count; k++)
                    {
                        if (chkBxShowpHonXaxis.Checked)
                        {

                            currentConcValue = ((LineItem)curveSetIerror_Results[0]).Points[k].Y;
                            currentConcValue *= multiFact;
                            ((LineItem)curveSetIerror_Results[0]).Points[k].Y = currentConcValue;
                        }
                        else
                        {

                            currentConcValue = ((LineItem)curveSetIerror_Results[0]).Points[k].X;
                            currentConcValue *= multiFact;
                            ((LineItem)curveSetIerror_Results[0]).Points[k].X = currentConcValue;
                        }
                    }
                    // The range and extent are scaled with the points, so the step and limit
                    // calculations below work in the numbers that are displayed.
                    currentRange *= multiFact;
                    maxforscale *= multiFact;
                    minforscale *= multiFact;
                    // User-locked limits are in the same units as the data, so they are scaled too.
                    maxConcforAxis *= multiFact;
                    minConcforAxis *= multiFact;
                }
                if (chkBx_Concincr.Checked == false)
                {
                    // Automatic major step: start from the power of ten not above the range, then
                    // double while there would be more than 12 steps and halve while there would
                    // be fewer than 4. Example: range 37 starts at 10 (3.7 steps), halves to 5
                    // (7.4 steps) and stops; range 0.3 goes from 0.1 to 0.05. A range of exactly 1
                    // starts at 0.1, which gives 10 steps.
                    if (currentRange == 1 || currentRange == 0)
                    {
                        incrementforscale = 0.1;
                    }
                    else
                    {

                        currentConcValue = Math.Floor(Math.Log10(currentRange));
                        incrementforscale = Math.Pow(10, currentConcValue);
                    }

                    while (currentRange / incrementforscale > 12)
                    {
                        incrementforscale = incrementforscale * 2;
                    }

                    while (currentRange / incrementforscale < 4)
                    {
                        incrementforscale = incrementforscale / 2;
                    }

                    maxorderofmagnitude = Convert.ToInt16(Math.Floor(Math.Log10(incrementforscale)));
                    // Rounding removes binary fractions left by repeated halving. Steps above 1
                    // become whole numbers, and steps below 1 keep as many decimals as their order
                    // of magnitude (0.05 has order -2 and keeps 2); a step of exactly 1 is left as
                    // it is. Example: range 11 halves 10 down to 2.5, which Math.Round's default
                    // rounding turns into 2.
                    if (maxorderofmagnitude > 0 || incrementforscale > 1)
                    {
                        incrementforscale = Math.Round(incrementforscale, 0);
                    }
                    else if (incrementforscale < 1)
                    {
                        incrementforscale = (Math.Round(incrementforscale, (int)-maxorderofmagnitude));
                    }
                }
                else
                {
                    // A locked step is used as typed. A step of 0 or below makes the Int16
                    // conversion of its logarithm throw just below.
                    incrementforscale = Convert.ToDouble(txtBx_Concincr.Text);
                }
                // The order of magnitude of the final step is reused to round the axis limits and
                // to build the number format.
                maxorderofmagnitude = Convert.ToInt16(Math.Floor(Math.Log10(incrementforscale)));
                // Minor step: a fifth of a step up to 1 that is 5 times a power of ten (0.5 gives
                // 0.1); a quarter of a step above 1 whose remainder by 4 is 0 or 2 (10 gives 2.5,
                // 2 gives 0.5); otherwise half (1 gives 0.5, 5 gives 2.5, 0.1 gives 0.05). The
                // first test needs step/5 to equal the power of ten exactly in floating point.
                if (incrementforscale <= 1 && incrementforscale / 5 == Math.Pow(10, Math.Floor(Math.Log10(incrementforscale / 5))))
                {
                    minorIncrementforScale = incrementforscale / 5;
                }
                else if (incrementforscale > 1 && ((incrementforscale % 4 == 0) || (incrementforscale % 4 == 2)))
                {
                    minorIncrementforScale = incrementforscale / 4;
                }
                else
                {
                    minorIncrementforScale = incrementforscale / 2;
                }
                //AUTO CONCENTRATION SCALE LIMITS
                if (chkBx_Concmax.Checked == false)
                {
                    // Automatic top of the concentration axis: count up in whole steps from the
                    // minimum, or from 0 when the data straddle 0, until the maximum is reached.
                    // The result is then rounded by the step's order: whole numbers above order 0,
                    // otherwise one decimal more than the order, with at most 15. Example: minimum
                    // 0.3, maximum 7.4 and step 1 walk through 0.3, 1.3 … 8.3 and keep 8.3.
                    // Percent plots always end at 100 here.
                    currentConcValue = minforscale;
                    if (currentConcValue < 0 && maxforscale > 0)
                    {
                        currentConcValue = 0;
                    }
                    while (currentConcValue < maxforscale)
                    {
                        currentConcValue = currentConcValue + incrementforscale;
                    }
                    maxConcforAxis = currentConcValue;
                    if (maxorderofmagnitude > 0)
                    {
                        maxConcforAxis = Math.Round(maxConcforAxis, 0);
                    }
                    else if (maxorderofmagnitude > -14)
                    {
                        maxConcforAxis = Math.Round(maxConcforAxis, (int)(-maxorderofmagnitude + 1));
                    }
                    else
                    {
                        maxConcforAxis = Math.Round(maxConcforAxis, 15);

                    }
                    if (rdBtMBPlotPercent.Checked)
                    {
                        maxConcforAxis = 100;

                    }
                }
                // An automatic bottom is computed only for negative minima, counting down from 0
                // in whole steps; otherwise an unlocked axis starts at 0. Example: a minimum of
                // -0.23 with step 0.1 walks down to -0.3.
                if (chkBx_Concmin.Checked == false && minforscale < 0)
                {
                    currentConcValue = 0;
                    while (currentConcValue > minforscale)
                    {
                        currentConcValue = currentConcValue - incrementforscale;
                    }
                    minConcforAxis = currentConcValue;
                    if (maxorderofmagnitude > 0)
                    {
                        minConcforAxis = Math.Round(minConcforAxis, 0);
                    }
                    else if (maxorderofmagnitude > -14)
                    {
                        minConcforAxis = (Math.Round(minConcforAxis, (int)(-maxorderofmagnitude + 1)));
                    }
                    else
                    {
                        minConcforAxis = (Math.Round(minConcforAxis, 15));
                    }

                }

                //add a margin above the highest value
                if (chkBx_Concmax.Checked == false && ckBxChargeBalance_autoZoomIn.Checked == false)
                {
                    // Adds headroom when the highest value lies within a quarter of a minor step
                    // of the axis top: 2 more units for percent plots, one minor step otherwise.
                    // Example: top 8, minor step 0.5 and maximum 7.9 (above 7.875) move the top to
                    // 8.5. This is skipped for a locked top and whenever charge-balance auto zoom
                    // is ticked, whatever ion is shown.
                    if (maxforscale > (maxConcforAxis - minorIncrementforScale / 4) && rdBtMBPlotPercent.Checked == true)
                    {
                        maxConcforAxis = maxConcforAxis + 2;
                    }
                    else if (maxforscale > (maxConcforAxis - (minorIncrementforScale) / 4))
                    {
                        maxConcforAxis = maxConcforAxis + minorIncrementforScale;
                    }

                }

                if (chkBx_Concincr.Checked == false)
                {
                    // Tick labels for an automatic step show no decimals for steps of 1 and above,
                    // and as many decimals as the step's order below 1; for example 0.05 gives
                    // "F2".
                    if (incrementforscale >= 1)
                    {
                        concincrementFormatstr = "F0";
                    }
                    else
                    {
                        concincrementFormatstr = "F" + (-maxorderofmagnitude).ToString();
                    }
                }
                else
                {
                    // For a locked step, the digits typed after the first '.' (or after ',' when
                    // there is no '.') are counted without trailing zeros: "0.250" gives "F2",
                    // while "1.0" and "4" give "F0".
                    concincrementFormatstr = txtBx_Concincr.Text;
                    if (concincrementFormatstr.Contains(".") || concincrementFormatstr.Contains(","))
                    {
                        if (concincrementFormatstr.Contains("."))
                        {
                            concincrementFormatstr = concincrementFormatstr.Substring(concincrementFormatstr.IndexOf(".") + 1);
                        }
                        else if (concincrementFormatstr.Contains(","))
                        {
                            concincrementFormatstr = concincrementFormatstr.Substring(concincrementFormatstr.IndexOf(",") + 1);
                        }

                        while (concincrementFormatstr.EndsWith("0"))
                        {
                            concincrementFormatstr = concincrementFormatstr.Substring(0, concincrementFormatstr.Length - 1);
                        }
                        concincrementFormatstr = "F" + concincrementFormatstr.Length.ToString();
                    }
                    else
                    {
                        concincrementFormatstr = "F0";

                    }
                }
                //SET AXIS TITLE AND SCALES
                if (selectedIonName == "Error Summary")
                {
                    // Error Summary is tested first, so it gets the charge-balance title whatever
                    // plot mode is chosen.
                    tempString = "Charge Balance, " + selectedIonGraphUnits;
                }
                else if (rdBtMBPlotConc.Checked == true)
                {
                    tempString = "[" + cmbBxSelectMBIon.SelectedItem.ToString() + " total], " + selectedIonGraphUnits;
                }
                else if (rdBtMBPlotPercent.Checked == true)
                {
                    tempString = cmbBxSelectMBIon.SelectedItem.ToString() + " Concentration Percent";
                }
                else if (rdBtMBPlotLogConc.Checked == true)
                {
                    tempString = "log [" + cmbBxSelectMBIon.SelectedItem.ToString() + " total], " + selectedIonGraphUnits;
                }
                // multiFact stays 0 unless the values were rescaled above; in that case the
                // exponent is recovered from it, so multiFact 1e5 gives " (10^-5)".
                if (multiFact != 0)
                {
                    maxorderofmagnitude = -Convert.ToInt16(Math.Log10(multiFact));
                    tempString += " (10^" + maxorderofmagnitude.ToString() + ")";
                }

                //PH SCALE
                if (chkBx_pHmax.Checked == true)
                {
                    // Locked pH limits replace the start and end pH, and in LC mode they also
                    // replace the iteration-based limits set during the loop.
                    pHmaxforscale = Convert.ToDouble(txtBx_pHmax.Text);
                }
                if (chkBx_pHmin.Checked == true)
                {
                    pHminforscale = Convert.ToDouble(txtBx_pHmin.Text);
                }

                if (ckBxChargeBalance_autoZoomIn.Checked)
                {
                    // The auto zoom can only move the pH limits inward, and each side moves only
                    // after its window edge was fixed during the loop.
                    if (breakforMinusOneloop && lastAqConcpHMinusOneloopValue > pHminforscale)
                    {
                        pHminforscale = lastAqConcpHMinusOneloopValue;
                    }
                }
                if (ckBxChargeBalance_autoZoomIn.Checked)
                {
                    if (breakforPlusOneloop && lastAqConcpHPlusOneloopValue < pHmaxforscale)
                    {
                        pHmaxforscale = lastAqConcpHPlusOneloopValue;
                    }
                }
                // Automatic pH ticks come from fixed tiers by range: below 1.4 a step of 0.1,
                // below 4 a step of 0.5, otherwise 1, with finer minor steps for ranges under 10.
                // Example: start 2 and end 12 give a range of 10 and steps of 1 and 0.5.
                pHrange = pHmaxforscale - pHminforscale;
                if (chkbx_pHincr.Checked == false && !chkBxPlotLC.Checked)
                {
                    //Based on multiple types of data
                    if (pHrange < 1.4)
                    {
                        pHincrementforscale = 0.1;
                        pHminorincrementforscale = 0.05;
                        pHincrementFormatstr = "F1";

                    }
                    else if (pHrange < 4)
                    {
                        pHincrementforscale = 0.5;
                        pHminorincrementforscale = 0.25;
                        pHincrementFormatstr = "F1";

                    }
                    else if (pHrange < 10)
                    {
                        pHincrementforscale = 1;
                        pHminorincrementforscale = 0.25;
                        pHincrementFormatstr = "F0";

                    }
                    else
                    {
                        pHincrementforscale = 1;
                        pHminorincrementforscale = 0.5;
                        pHincrementFormatstr = "F0";
                    }
                }
                else if (chkbx_pHincr.Checked == false && chkBxPlotLC.Checked == true)
                {
                    // In LC mode the horizontal range counts iterations, so larger tiers are used,
                    // from a step of 1 up to 25000 for more than 100000 iterations.
                    if (pHrange > 100000)
                    {
                        pHincrementforscale = 25000;
                        pHminorincrementforscale = 5000;
                        pHincrementFormatstr = "F0";

                    }
                    else if (pHrange > 50000)
                    {
                        pHincrementforscale = 10000;
                        pHminorincrementforscale = 2500;
                        pHincrementFormatstr = "F0";

                    }
                    else if (pHrange > 10000)
                    {
                        pHincrementforscale = 2000;
                        pHminorincrementforscale = 500;
                        pHincrementFormatstr = "F0";

                    }
                    else if (pHrange > 1000)
                    {
                        pHincrementforscale = 200;
                        pHminorincrementforscale = 50;
                        pHincrementFormatstr = "F0";

                    }
                    else if (pHrange > 100)
                    {
                        pHincrementforscale = 20;
                        pHminorincrementforscale = 5;
                        pHincrementFormatstr = "F0";
                    }
                    else if (pHrange > 10)
                    {
                        pHincrementforscale = 2;
                        pHminorincrementforscale = 1;
                        pHincrementFormatstr = "F0";
                    }
                    else
                    {
                        pHincrementforscale = 1;
                        pHminorincrementforscale = 1;
                        pHincrementFormatstr = "F0";
                    }
                }
                else
                {
                    // A locked pH step uses half of itself as the minor step and the same decimal
                    // counting as the locked concentration step.
                    pHincrementforscale = Convert.ToDouble(txtBx_pHincr.Text);
                    pHminorincrementforscale = pHincrementforscale / 2;
                    pHincrementFormatstr = txtBx_pHincr.Text;
                    if (pHincrementFormatstr.Contains(".") || pHincrementFormatstr.Contains(","))
                    {
                        if (pHincrementFormatstr.Contains("."))
                        {
                            pHincrementFormatstr = pHincrementFormatstr.Substring(pHincrementFormatstr.IndexOf(".") + 1);
                        }
                        else if (pHincrementFormatstr.Contains(","))
                        {
                            pHincrementFormatstr = pHincrementFormatstr.Substring(pHincrementFormatstr.IndexOf(",") + 1);
                        }
                        pHincrementFormatstr = pHincrementFormatstr.Substring(pHincrementFormatstr.IndexOf(".") + 1);

                        while (pHincrementFormatstr.EndsWith("0"))
                        {
                            pHincrementFormatstr = pHincrementFormatstr.Substring(0, pHincrementFormatstr.Length - 1);
                        }
                        pHincrementFormatstr = "F" + pHincrementFormatstr.Length.ToString();
                    }
                    else
                    {
                        pHincrementFormatstr = "F0";

                    }

                }
                // The pH-side title names the highlighted pH only when per-loop analysis and LC
                // plotting are both checked; otherwise it reads pH. The concentration title goes
                // on the other axis, as chosen by chkBxShowpHonXaxis.
                if (!chkBxAnalyzeEachLoop.Checked || !chkBxPlotLC.Checked)
                {
                    if (chkBxShowpHonXaxis.Checked)
                    {
                        zgMassBalanceResults.XAxis.Title.Text = "pH";
                        zgMassBalanceResults.YAxis.Title.Text = tempString;
                    }
                    else
                    {
                        zgMassBalanceResults.YAxis.Title.Text = "pH";
                        zgMassBalanceResults.XAxis.Title.Text = tempString;
                    }
                }
                else
                {
                    workingstring = "LC for pH " + lastpHhighlighted.ToString();
                    if (chkBxShowpHonXaxis.Checked)
                    {
                        zgMassBalanceResults.XAxis.Title.Text = workingstring;
                        zgMassBalanceResults.YAxis.Title.Text = tempString;
                    }
                    else
                    {
                        zgMassBalanceResults.YAxis.Title.Text = workingstring;
                        zgMassBalanceResults.XAxis.Title.Text = tempString;
                    }
                }
                if (chkBxShowpHonXaxis.Checked)
                {
                    // Applies the computed limits, steps and formats to the axis that carries each
                    // quantity. When concentration is on the horizontal axis, its minor step is a
                    // fifth of the major step rather than the minorIncrementforScale computed
                    // above.
                    zgMassBalanceResults.XAxis.Scale.Max = pHmaxforscale;
                    zgMassBalanceResults.XAxis.Scale.Min = pHminforscale;
                    zgMassBalanceResults.XAxis.Scale.MajorStep = pHincrementforscale;
                    zgMassBalanceResults.XAxis.Scale.MinorStep = pHminorincrementforscale;
                    zgMassBalanceResults.XAxis.Scale.Format = pHincrementFormatstr;

                    zgMassBalanceResults.YAxis.Scale.Max = maxConcforAxis;
                    zgMassBalanceResults.YAxis.Scale.Min = minConcforAxis;
                    zgMassBalanceResults.YAxis.Scale.MajorStep = incrementforscale;
                    zgMassBalanceResults.YAxis.Scale.MinorStep = minorIncrementforScale;
                    zgMassBalanceResults.YAxis.Scale.Format = concincrementFormatstr;
                }
                else
                {

                    zgMassBalanceResults.YAxis.Scale.Max = pHmaxforscale;
                    zgMassBalanceResults.YAxis.Scale.Min = pHminforscale;
                    zgMassBalanceResults.YAxis.Scale.MajorStep = pHincrementforscale;
                    zgMassBalanceResults.YAxis.Scale.MinorStep = pHminorincrementforscale;
                    zgMassBalanceResults.YAxis.Scale.Format = pHincrementFormatstr;

                    zgMassBalanceResults.XAxis.Scale.Max = maxConcforAxis;
                    zgMassBalanceResults.XAxis.Scale.Min = minConcforAxis;
                    zgMassBalanceResults.XAxis.Scale.MajorStep = incrementforscale;
                    zgMassBalanceResults.XAxis.Scale.MinorStep = incrementforscale / 5;
                    zgMassBalanceResults.XAxis.Scale.Format = concincrementFormatstr;
                }

                //UPDATE LEGENDS
                if (((LineItem)curveSetMassBalanceResults[0]).Points.Count > 0)
                {
                    ((LineItem)curveSetMassBalanceResults[0]).Label.Text = "Adsorbed";
                }
                else
                {
                    ((LineItem)curveSetMassBalanceResults[0]).Label.Text = "";
                }
                // Each label is reset on every call, so a phase that had points in an earlier
                // drawing loses its name once its curve is empty.
                if (((LineItem)curveSetMassBalanceResults[1]).Points.Count > 0)
                {
                    ((LineItem)curveSetMassBalanceResults[1]).Label.Text = "Aqueous";
                }
                else
                {
                    ((LineItem)curveSetMassBalanceResults[1]).Label.Text = "";
                }
                if (((LineItem)curveSetMassBalanceResults[2]).Points.Count > 0)
                {
                    ((LineItem)curveSetMassBalanceResults[2]).Label.Text = "Solid";
                }
                else
                {
                    ((LineItem)curveSetMassBalanceResults[2]).Label.Text = "";
                }
                // Slot 3 is shared: it holds gas amounts for an ion and the charge balance for
                // Error Summary, so its label depends on the mode.
                if (((LineItem)curveSetMassBalanceResults[3]).Points.Count > 0)
                {
                    if (selectedIonName != "Error Summary")
                    {
                        ((LineItem)curveSetMassBalanceResults[3]).Label.Text = "Gas";
                    }
                    else
                    {
                        ((LineItem)curveSetMassBalanceResults[3]).Label.Text = "Charge Balance";
                    }

                }
                else
                {
                    ((LineItem)curveSetMassBalanceResults[3]).Label.Text = "";
                }
                if (((LineItem)curveSetMassBalanceResults[4]).Points.Count > 0)
                {
                    ((LineItem)curveSetMassBalanceResults[4]).Label.Text = "Reduced";
                }
                else
                {
                    ((LineItem)curveSetMassBalanceResults[4]).Label.Text = "";
                }
                if (((LineItem)curveSetMassBalanceResults[5]).Points.Count > 0)
                {
                    ((LineItem)curveSetMassBalanceResults[5]).Label.Text = "Oxidized";
                }
                else
                {
                    ((LineItem)curveSetMassBalanceResults[5]).Label.Text = "";
                }
                if (((LineItem)curveSetMassBalanceResults[6]).Points.Count > 0)
                {
                    ((LineItem)curveSetMassBalanceResults[6]).Label.Text = "Total";
                }
                else
                {
                    ((LineItem)curveSetMassBalanceResults[6]).Label.Text = "";
                }
                // For Error Summary the legend is hidden because only the charge balance is drawn;
                // otherwise it follows Program.showlegend.
                if (selectedIonName != "Error Summary")
                {
                    zgMassBalanceResults.Legend.IsVisible = Program.showlegend;
                }
                else
                {
                    zgMassBalanceResults.Legend.IsVisible = false;
                }
                zgMassBalanceResults.Legend.Border.IsVisible = false;
                zgMassBalanceResults.Legend.FontSpec.Size = 9;
                HighlightpointandVLine(currentpHvalueSelected, lastLChighlighted, 2);
                // The text boxes and the repaint are only updated when graph 2 is the one shown.
                // Each unlocked box receives its computed value through decimal, which prints
                // without exponent notation; these values are in rescaled units when multiFact was
                // applied, and Convert.ToDecimal throws for values outside the decimal range.
                if (lastgraphshown == 2)
                {
                    if (chkBx_Concmax.Checked == false)
                        txtBx_Concmax.Text = Convert.ToString(Convert.ToDecimal(maxConcforAxis));
                    if (chkBx_Concmin.Checked == false)
                        txtBx_Concmin.Text = Convert.ToString(Convert.ToDecimal(minConcforAxis));
                    if (chkBx_Concincr.Checked == false)
                        txtBx_Concincr.Text = Convert.ToString(Convert.ToDecimal(incrementforscale));
                    if (chkBx_pHmax.Checked == false)
                        txtBx_pHmax.Text = Convert.ToString(Convert.ToDecimal(pHmaxforscale));
                    if (chkBx_pHmin.Checked == false)
                        txtBx_pHmin.Text = Convert.ToString(Convert.ToDecimal(pHminforscale));
                    if (chkbx_pHincr.Checked == false)
                        txtBx_pHincr.Text = Convert.ToString(Convert.ToDecimal(pHincrementforscale));

                    zedGraphMassBalance.Refresh();
                }
            }
        }
}
