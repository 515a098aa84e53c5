/*
 * Plots the species results held by the form against pH, or against loop count in LC mode, on the
 * solids ZedGraph chart and lays out its axes. PlotODSolidsgrid reads the speciation grids and
 * turns each kept species into a curve of log(SI), concentration, log concentration or percent
 * values. It also copies points that exceed the iteration limit, or an ionic strength of 0.5, onto
 * two error curves. It only widens the form's zgSolidsResultsGlobalYmax/Ymin across calls, so
 * several calls can build an overlay; only a call with lastID true rescales the data, picks tick
 * steps and formats, and writes the axes. ScaleAppliedTo records each point's applied factor in
 * its Tag, so rescaling and RestoreScaledPoints work from plain values instead of compounding
 * factors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {
        #region solids plot function

        /// <summary>
        /// Builds the curves for the item at position cmbID of cmbBxSelectSolidIon and folds their
        /// range into the form-wide Y limits. Pass lastID true on the final call of a batch so axis
        /// layout runs once on the accumulated range. Data columns in the grids start at index 2;
        /// in listspecies_logSI, entry 0 holds the names and entry 1 holds the allowed flags.
        /// </summary>
        private void PlotODSolidsgrid(int cmbID, bool lastID)
        {
            string tempstring, unit;
            string plotitem = cmbBxSelectSolidIon.Items[cmbID].ToString();
            // Stores the selection, one-based, in slot 6; 6 is also the index this method passes
            // to HighlightpointandVLine and checks against lastgraphshown.
            lastgraphdrawnoption[6] = cmbBxSelectSolidIon.SelectedIndex + 1;
            int gridlocation = 0;
            int max;
            int specrow_tmp;
            double tempconc;
            double tempresult = 0.0;
            double totalconc;
            double unitmult = 1.0;
            double tempNonLinX;
            double maxlogSI;
            double yrange;
            double tmpcnt;
            bool temptest_bool1, temptest_bool2;
            bool ionicError;
            string iterstring;
            List<double> concTotal = new List<double>();
            // cnt1 is the last index of a pH row. That entry holds the iteration count as text
            // with a decimal point, and it is read by cutting at the first "." (e.g. "37.0" gives
            // 37).
            int cnt1 = (speciationgridpHIf[0] as List<string>).Count - 1;
            int maxIterations = Convert.ToInt32(txtBxMaxNoOfIterations.Text);
            double pHmaxNonLin = Convert.ToDouble(txtBxEndpH.Text);
            double pHminNonLin = Convert.ToDouble(txtBxStartpH.Text);
            // In per-loop LC mode the X values become loop counts rather than pH, so the axis
            // starts at 0.
            if (chkBxAnalyzeEachLoop.Checked && chkBxPlotLC.Checked) pHminNonLin = 0.0;
            double overall_max = this.zgSolidsResultsGlobalYmax;
            double overall_min = this.zgSolidsResultsGlobalYmin;
            double Cminorsteps;
            bool PlotItemIsInfinite;
            bool firstNonInfinite = true;
            List<bool> IDplotted = new List<bool>();
            // Default concentration-axis limits; percent rules, locked text boxes or the computed
            // tick-aligned bounds replace them later.
            double Cmaxoverride = 100.0;
            double Cminoverride = 0.0;
            double XAxisStep, YAxisStep, pHMajorStep; int pos;
            string tempformat, pHformat;
            // The three radio buttons choose which log(SI) curves survive the saturation filter;
            // discardIncorrectSolids hides solids flagged "not allowed".
            bool showAllSolids = rdbtPlotSIAll.Checked;
            bool showSatdSolids = rdbtPlotSISSatd.Checked;
            bool showUnsatdSolids = rdbtPlotSIUSatd.Checked;
            bool discardIncorrectSolids = ckBxAllowedSolidsOnly.Checked;

            // Any other unit keeps factor 1. For example, 0.002 shown in mmol/L becomes 2.
            unit = cmbBxDisplayUnits.SelectedItem.ToString();
            if (unit == "mmol/L")
                unitmult = 1000.0;
            else if (unit == "μmol/L")
                unitmult = 1000000.0;

            // get number of log IAP terms
            List<int> logSIsequence = new List<int>();
            // logSIsequence maps the k-th solid or liquid log(SI) curve to its position in
            // listspecies_logSI, so in the log(SI) branch sp indexes this list and not the species
            // list.
            logSIsequence.Clear();
            for (int spec = 0; spec < (listspecies_logSI[0] as List<string>).Count; spec++)
                if ((listspecies_logSI[0] as List<string>)[spec].EndsWith("(s)") || (listspecies_logSI[0] as List<string>)[spec].EndsWith("(ℓ)"))
                    logSIsequence.Add(spec);

            // Curves are wiped on the first selection, or when overlay is off and a single item is
            // chosen. With overlay on or "ALL Solids" selected, earlier curves stay so successive
            // calls accumulate.
            if (lastSOLIDtabitemshown == 0 || (!chkBxSolidsOverlay.Checked && cmbBxSelectSolidIon.SelectedItem.ToString() != "ALL Solids"))
                for (int ind = 0; ind < curveSetSolidsResults.Count; ind++)
                {
                    (curveSetSolidsResults[ind] as LineItem).Label.Text = "";
                    (curveSetSolidsResults[ind] as LineItem).Clear();
                }
            // Both error point lists are emptied under the same reset condition or when both error
            // overlays are off. Otherwise only the list whose overlay is hidden is emptied, and
            // the shown one keeps accumulating.
            if ((!Program.showLCerror && !Program.showIerror) || (lastSOLIDtabitemshown == 0 || (!chkBxSolidsOverlay.Checked && cmbBxSelectSolidIon.SelectedItem.ToString() != "ALL Solids")))
            {
                (curveSetLCerror_ResultsData[4] as PointPairList).Clear();
                (curveSetIerror_ResultsData[4] as PointPairList).Clear();
            }
            else if (!Program.showLCerror)
                (curveSetLCerror_ResultsData[4] as PointPairList).Clear();
            else if (!Program.showIerror)
                (curveSetIerror_ResultsData[4] as PointPairList).Clear();

            lastSOLIDtabitemshown = cmbBxSelectSolidIon.SelectedIndex;

            // One flag per species row: set when a non-zero value of that species is plotted. It
            // decides the legend label after each curve.
            for (int spec = 0; spec < listspecies_ID.Count; spec++)
                IDplotted.Add(false);

            // Finds the aqueous grid whose name, entry 1 of its first list, matches the selection;
            // if none matches, gridlocation stays 0.
            for (int spec = 0; spec < speciationgridAqueous.Count; spec++)
            {
                tempstring = ((speciationgridAqueous[spec] as ArrayList)[0] as List<string>)[1];
                if (tempstring == plotitem)
                {
                    gridlocation = spec;
                    break;
                }
            }

            // There are 3 scenarios that affect the max value instead:
            int H_loc = -1, OH_loc = -1; // values will only be used if 'OH(-) and H(+)' are relevant...
            int posH = 0;
            // max is the number of candidate curves. For "H(+) & OH(-)" the two grids are joined:
            // indices below posH read the H(+) grid, and the rest read OH(-) shifted by posH. For
            // example, header lists of 5 and 4 entries give posH 3 and max 5, and sp 4 then reads
            // OH(-) entry 2.
            if (plotitem == "log(SI)")
                max = logSIsequence.Count;  // include solids that are infinitely soluble
            else if (plotitem == "H(+) & OH(-)")
            { // max will be length of H(+) + length of OH(-)
                for (int pos_H_OH = 0; pos_H_OH < speciationgridAqueous.Count; pos_H_OH++)
                {
                    tempstring = ((speciationgridAqueous[pos_H_OH] as ArrayList)[0] as List<string>)[1];
                    if (tempstring == "H(+)")
                        H_loc = pos_H_OH;
                    else if (tempstring == "OH(-)")
                        OH_loc = pos_H_OH;
                    if (H_loc > -1 && OH_loc > -1)
                        break;
                }
                max = ((speciationgridAqueous[H_loc] as ArrayList)[0] as List<string>).Count - 2;
                posH = max; // position of H(+) in the sum(s) [essentially its the maxnumber of H(+) species to skip]
                max += ((speciationgridAqueous[OH_loc] as ArrayList)[0] as List<string>).Count - 2;
            }
            else
                max = ((speciationgridAqueous[gridlocation] as ArrayList)[0] as List<string>).Count - 2;

            // Percent values need a per-column denominator before any curve is drawn, so the
            // totals are gathered in a first pass.
            if (this.rdBtSolidsPlotPercent.Checked)
            { // need to find total of all relevant solid species for each scenario as we go along
                concTotal.Clear();
                // One total per concentration column, including columns 0 and 1, which stay 0.
                // This keeps concTotal[fgrid] aligned with the data column used later.
                for (int conccol = 0; conccol < speciationgridConcentration.Count; conccol++)
                {
                    totalconc = 0.0;
                    // For "ALL Solids" the total is every solid or liquid row after the component
                    // rows, skipping "Infinite". Otherwise it sums the species of the selected
                    // item through the same filters the plotting loop applies.
                    if (cmbBxSelectSolidIon.SelectedItem.ToString() == "ALL Solids" && conccol > 1)
                        for (int rw = listcomponent_ID.Count; rw < listspecies_ID.Count; rw++)
                        {
                            tempstring = (speciationgridConcentration[conccol] as List<string>)[rw];
                            if (listspecies_ID[rw].EndsWith("(s)") || listspecies_ID[rw].EndsWith("(ℓ)"))
                                if (!tempstring.Contains("Infinite"))
                                    totalconc += Convert.ToDouble((speciationgridConcentration[conccol] as List<string>)[rw]);
                        }
                    else
                        for (int sp = 0; sp < max; sp++)
                        {
                            specrow_tmp = -1;
                            if (plotitem == "H(+) & OH(-)" && sp < posH)
                                tempstring = ((speciationgridAqueous[H_loc] as ArrayList)[0] as List<string>)[sp + 1];
                            else if (plotitem == "H(+) & OH(-)")
                                tempstring = ((speciationgridAqueous[OH_loc] as ArrayList)[0] as List<string>)[sp - posH + 1];
                            else
                                tempstring = ((speciationgridAqueous[gridlocation] as ArrayList)[0] as List<string>)[sp + 1];

                            for (int rows = 0; rows < listspecies_ID.Count; rows++)
                                if (tempstring == listspecies_ID[rows])
                                {
                                    specrow_tmp = rows;
                                    break;
                                }
                            // Without aqueous species, a non-solid or infinitely soluble entry
                            // adds nothing to the total.
                            if (!chkBxIncludeAqueous.Checked)
                            {
                                if ((!tempstring.EndsWith("(s)") && !tempstring.EndsWith("(ℓ)")) || listspecies_concIsInfinite[altSpeciesID[specrow_tmp]])
                                {
                                    specrow_tmp = -1;
                                    continue;
                                }
                            }
                            if (chkBxIncludeAqueous.Checked && listspecies_concIsInfinite[altSpeciesID[specrow_tmp]])
                                specrow_tmp = -1;
                            else if (tempstring == "H(+)" || tempstring == "OH(-)")
                                specrow_tmp = -1;

                            if (specrow_tmp > -1)
                            {
                                if (plotitem == "H(+) & OH(-)" && sp < posH)
                                    tempstring = ((speciationgridAqueous[H_loc] as ArrayList)[conccol + 1] as List<string>)[sp + 1];
                                else if (plotitem == "H(+) & OH(-)")
                                    tempstring = ((speciationgridAqueous[OH_loc] as ArrayList)[conccol + 1] as List<string>)[sp - posH + 1];
                                else
                                    tempstring = ((speciationgridAqueous[gridlocation] as ArrayList)[conccol + 1] as List<string>)[sp + 1];

                                // "Infinite" entries and the two leading columns add nothing.
                                if (tempstring != "Infinite")
                                    if (conccol > 1)
                                        totalconc += Convert.ToDouble(tempstring);
                            }
                        }
                    concTotal.Add(totalconc);
                }
            }
            // Main pass over the candidates. specrow_tmp becomes the species row, which also
            // indexes the curve, or -1 to skip the candidate.
            for (int sp = 0; sp < max; sp++)
            {
                specrow_tmp = -1;
                if (plotitem == "log(SI)")
                    tempstring = (listspecies_logSI[0] as List<string>)[logSIsequence[sp]];  // convert sp to order in the logSIsequence
                else if (plotitem == "H(+) & OH(-)" && sp < posH)
                    tempstring = ((speciationgridAqueous[H_loc] as ArrayList)[0] as List<string>)[sp + 1];
                else if (plotitem == "H(+) & OH(-)")
                    tempstring = ((speciationgridAqueous[OH_loc] as ArrayList)[0] as List<string>)[sp - posH + 1];
                else
                    tempstring = ((speciationgridAqueous[gridlocation] as ArrayList)[0] as List<string>)[sp + 1];

                // Linear search by name; the first matching row wins.
                for (int rows = 0; rows < listspecies_ID.Count; rows++)
                    if (tempstring == listspecies_ID[rows])
                    {
                        specrow_tmp = rows;
                        break;
                    }
                // Without aqueous species, non-solids and infinitely soluble species are dropped
                // at once. log(SI) skips this filter because logSIsequence already holds only
                // "(s)" and "(ℓ)" names.
                if (plotitem != "log(SI)" && !chkBxIncludeAqueous.Checked)
                {
                    if ((!tempstring.EndsWith("(s)") && !tempstring.EndsWith("(ℓ)")) || listspecies_concIsInfinite[altSpeciesID[specrow_tmp]])
                    {
                        specrow_tmp = -1;
                        continue;
                    }
                }
                // Further exclusions: infinitely soluble species when aqueous species are
                // included, the species named H(+) and OH(-) themselves, and non-solids in an "ALL
                // Solids" percent plot, matching what the percent totals count.
                if (plotitem != "log(SI)" && chkBxIncludeAqueous.Checked && listspecies_concIsInfinite[altSpeciesID[specrow_tmp]])
                    specrow_tmp = -1;
                else if (tempstring == "H(+)" || tempstring == "OH(-)")
                    specrow_tmp = -1;
                else if (cmbBxSelectSolidIon.SelectedItem.ToString() == "ALL Solids" && (!tempstring.EndsWith("(s)") && !tempstring.EndsWith("(ℓ)")) && rdBtSolidsPlotPercent.Checked)
                    specrow_tmp = -1;

                if (specrow_tmp > -1)
                {
                    (curveSetSolidsResults[specrow_tmp] as LineItem).Clear();
                    // A curve counts as empty when every data column is "-infinity" (for log(SI)),
                    // "Infinite" or "0"; the scan stops at the first other value.
                    PlotItemIsInfinite = true;
                    for (int fgrid = 2; fgrid < speciationgridConcentration.Count; fgrid++)
                    {
                        temptest_bool1 = false;
                        if (plotitem == "log(SI)")
                            tempstring = (listspecies_logSI[fgrid] as List<string>)[logSIsequence[sp]];
                        else if (plotitem == "H(+) & OH(-)" && sp < posH)
                            tempstring = ((speciationgridAqueous[H_loc] as ArrayList)[fgrid + 1] as List<string>)[sp + 1];
                        else if (plotitem == "H(+) & OH(-)")
                            tempstring = ((speciationgridAqueous[OH_loc] as ArrayList)[fgrid + 1] as List<string>)[sp - posH + 1];
                        else
                            tempstring = ((speciationgridAqueous[gridlocation] as ArrayList)[fgrid + 1] as List<string>)[sp + 1];
                        if (plotitem == "log(SI)" && tempstring == "-infinity") temptest_bool1 = true;
                        else if (tempstring == "Infinite") temptest_bool1 = true;
                        else if (tempstring == "0") temptest_bool1 = true;
                        if (!temptest_bool1) { PlotItemIsInfinite = false; break; }
                    }

                    // logSI, but outside of preferences or not corresponding - so still skip over, and show results as appropriate
                    if (plotitem == "log(SI)" && !PlotItemIsInfinite)
                    {
                        if (discardIncorrectSolids)
                        {
                            // Entry 1 of listspecies_logSI marks "not allowed" solids; with the
                            // allowed-only box checked they are hidden like empty curves.
                            tempstring = (listspecies_logSI[1] as List<string>)[logSIsequence[sp]];
                            if (tempstring == "not allowed")
                                PlotItemIsInfinite = true;
                        }
                    }
                    if (plotitem == "log(SI)" && !showAllSolids && !PlotItemIsInfinite)
                    {
                        // maxlogSI starts far below any real value and ends as the largest finite
                        // log(SI). A non-"0" concentration for the solid in a column sets it to 0,
                        // counting the solid as saturated there. Unsaturated-only mode hides the
                        // curve as soon as any column reaches 0 or above; saturated-only mode
                        // hides it if the maximum stays below 0.
                        maxlogSI = -1111.0; // use this a tmp value
                        for (int fgrid = 2; fgrid < speciationgridConcentration.Count; fgrid++)
                        {
                            tempstring = (listspecies_logSI[fgrid] as List<string>)[logSIsequence[sp]];
                            if (tempstring != "-infinity")
                            {
                                tempresult = Convert.ToDouble(tempstring);
                                if (tempresult > maxlogSI) maxlogSI = tempresult;
                            }
                            tempstring = (speciationgridConcentration[fgrid] as List<string>)[logSIsequence[sp]];
                            if (tempstring != "0") maxlogSI = 0;
                            if (showUnsatdSolids && maxlogSI >= 0.0)
                            {
                                PlotItemIsInfinite = true;
                                break;
                            }
                        }
                        if (showSatdSolids && maxlogSI < 0.0)
                            PlotItemIsInfinite = true;
                    }

                    // Skipped entirely for curves judged empty or filtered out above.
                    for (int fgrid = 2; fgrid < speciationgridConcentration.Count && !PlotItemIsInfinite; fgrid++)
                    {
                        temptest_bool1 = false; temptest_bool2 = false; ionicError = false;
                        // Entry 0 of each pH row is the pH, used as the non-concentration
                        // coordinate unless LC mode replaces it below.
                        tempNonLinX = Convert.ToDouble((speciationgridpHIf[fgrid] as List<string>)[0]);

                        // Per-loop normal plot: a point is skipped when the next column has the
                        // same pH, so only the last loop at each pH is drawn. The last column
                        // never takes this branch and falls through to the checks below.
                        if (chkBxAnalyzeEachLoop.Checked && chkBxPlotNormal.Checked && fgrid < speciationgridConcentration.Count - 1)
                        {
                            if (Convert.ToDouble((speciationgridpHIf[fgrid + 1] as List<string>)[0]) == tempNonLinX)
                                temptest_bool1 = true;
                        }
                        else if (chkBxAnalyzeEachLoop.Checked && !chkBxPlotLC.Checked)
                        {
                            // Per-loop plot that is neither normal nor LC: points whose iteration
                            // count is 0 are skipped.
                            tempstring = (speciationgridpHIf[fgrid] as List<string>)[cnt1];
                            tempstring = tempstring.Substring(0, tempstring.IndexOf("."));
                            if (tempstring == "0")
                                temptest_bool1 = true;
                        }
                        else if (chkBxAnalyzeEachLoop.Checked && chkBxPlotLC.Checked)
                        {
                            // Per-loop LC plot: only columns at the highlighted pH are kept, and
                            // their X becomes the iteration count. pHmaxNonLin follows it, so it
                            // ends as the count of the last kept column.
                            if (tempNonLinX == lastpHhighlighted)
                            {
                                tempstring = (speciationgridpHIf[fgrid] as List<string>)[cnt1];
                                tempstring = tempstring.Substring(0, tempstring.IndexOf("."));
                                tempNonLinX = Convert.ToDouble(tempstring);
                                pHmaxNonLin = tempNonLinX;
                            }
                            else
                                temptest_bool1 = true;
                        }
                        if (plotitem == "log(SI)")
                            tempstring = (listspecies_logSI[fgrid] as List<string>)[logSIsequence[sp]];  // convert sp to order in the logSIsequence
                        else if (plotitem == "H(+) & OH(-)" && sp < posH)
                            tempstring = ((speciationgridAqueous[H_loc] as ArrayList)[fgrid + 1] as List<string>)[sp + 1];
                        else if (plotitem == "H(+) & OH(-)")
                            tempstring = ((speciationgridAqueous[OH_loc] as ArrayList)[fgrid + 1] as List<string>)[sp - posH + 1];
                        else
                            tempstring = ((speciationgridAqueous[gridlocation] as ArrayList)[fgrid + 1] as List<string>)[sp + 1];

                        // Entry 1 of the pH row is the ionic strength; above 0.5 it marks the
                        // point for the ionic error curve. An iteration count above the limit
                        // marks it for the LC error curve.
                        ionicStrength = Convert.ToDouble((speciationgridpHIf[fgrid] as List<string>)[1]);
                        if (ionicStrength > 0.5)
                            ionicError = true;
                        iterstring = (speciationgridpHIf[fgrid] as List<string>)[cnt1];
                        iterstring = iterstring.Substring(0, iterstring.IndexOf("."));
                        if (Convert.ToInt32(iterstring) > maxIterations)
                            temptest_bool2 = true;

                        // Turns text into the plotted value. For example, 0.0005 shown in mmol/L
                        // gives 0.5 as concentration and log10(0.5) ≈ -0.301 as log concentration;
                        // with a column total of 0.002 it gives 25 percent. "Infinite",
                        // "-infinity" for log(SI) and a zero in log mode give no point.
                        if (plotitem == "log(SI)" && tempstring == "-infinity") temptest_bool1 = true;
                        else if (tempstring == "Infinite") temptest_bool1 = true;
                        else if (plotitem == "log(SI)")
                            tempresult = Convert.ToDouble(tempstring);  // since it isn't initialized by the prefixes above since "log(SI)" doesn't have pfx to go with
                        else if (this.rdBtSolidsPlotConc.Checked)
                            tempresult = Convert.ToDouble(tempstring) * unitmult;
                        else if (this.rdBtSolidsPlotLogConc.Checked)
                        {
                            tempresult = Convert.ToDouble(tempstring) * unitmult;
                            if (tempresult != 0.0) tempresult = Math.Log10(tempresult);
                            else temptest_bool1 = true;
                        }
                        else if (this.rdBtSolidsPlotPercent.Checked)
                        {
                            tempconc = concTotal[fgrid];
                            // A zero column total gives 0 percent instead of dividing by zero.
                            if (tempconc == 0)
                                tempresult = 0.0;
                            else
                                tempresult = Convert.ToDouble(tempstring) * 100.00 / tempconc;
                        }

                        // Each kept point goes on the species curve, oriented by the pH-on-X box.
                        // When both error conditions hold, only the LC error curve gets the point,
                        // since the ionic check is an else branch.
                        if (!temptest_bool1)
                        {
                            if (this.chkBxShowpHonXaxis.Checked)
                                (curveSetSolidsResults[specrow_tmp] as LineItem).AddPoint(tempNonLinX, tempresult);
                            else
                                (curveSetSolidsResults[specrow_tmp] as LineItem).AddPoint(tempresult, tempNonLinX);
                            if (temptest_bool2 && Program.showLCerror)
                            {
                                if (this.chkBxShowpHonXaxis.Checked)
                                    (curveSetLCerror_Results[4] as LineItem).AddPoint(tempNonLinX, tempresult);
                                else
                                    (curveSetLCerror_Results[4] as LineItem).AddPoint(tempresult, tempNonLinX);
                            }
                            else if (ionicError && Program.showIerror)
                            {
                                if (this.chkBxShowpHonXaxis.Checked)
                                    (curveSetIerror_Results[4] as LineItem).AddPoint(tempNonLinX, tempresult);
                                else
                                    (curveSetIerror_Results[4] as LineItem).AddPoint(tempresult, tempNonLinX);
                            }
                            // Zero values are drawn but do not count toward giving the curve a
                            // legend label.
                            if (tempresult != 0.0)
                                IDplotted[specrow_tmp] = true;

                            // temptest_bool2 is reused to mean "inside the locked pH window". Only
                            // such points widen the Y range, so points outside the window do not
                            // stretch the axis.
                            if ((chkBx_pHmax.Checked && (tempNonLinX > Convert.ToDouble(txtBx_pHmax.Text))) || (chkBx_pHmin.Checked && (tempNonLinX < Convert.ToDouble(txtBx_pHmin.Text))))
                                temptest_bool2 = false;
                            else
                                temptest_bool2 = true;

                            // The first counted point seeds the range. In single-item non-overlay
                            // mode it also resets the stored globals; otherwise the stored globals
                            // widen it, so earlier curves of the overlay stay in view.
                            if (temptest_bool2 && firstNonInfinite != false)
                            {   // just set the min/max to the first value, without checking previous global min/max
                                overall_max = tempresult;
                                overall_min = tempresult;
                                firstNonInfinite = false;
                                if (!chkBxSolidsOverlay.Checked && cmbBxSelectSolidIon.SelectedItem.ToString() != "ALL Solids")
                                {
                                    this.zgSolidsResultsGlobalYmax = tempresult;
                                    this.zgSolidsResultsGlobalYmin = tempresult;
                                }
                                else
                                {
                                    if (overall_max < this.zgSolidsResultsGlobalYmax) overall_max = this.zgSolidsResultsGlobalYmax;
                                    if (overall_min > this.zgSolidsResultsGlobalYmin) overall_min = this.zgSolidsResultsGlobalYmin;
                                }
                            }
                            else if (temptest_bool2)
                            { // again just set the min/max, but this time the first non-infinite has occurred, so we have something to compare it to
                                if (tempresult > overall_max) overall_max = tempresult;
                                if (tempresult < overall_min) overall_min = tempresult;
                            }
                        }
                    }
                    // A curve with any non-zero point gets the species name as its label. Other
                    // curves are emptied, except log(SI) curves, which keep their points without a
                    // label.
                    if (IDplotted[specrow_tmp])
                        (curveSetSolidsResults[specrow_tmp] as LineItem).Label.Text = listspecies_ID[specrow_tmp];
                    else if (!IDplotted[specrow_tmp] && plotitem != "log(SI)")
                        (curveSetSolidsResults[specrow_tmp] as LineItem).Clear();
                }
            }

            // this corrects the min/max when all the values are the same
            if (overall_min > 0.0 && overall_min == overall_max) overall_min = 0.0;

            // special setting for %concentration plots
            if (this.rdBtSolidsPlotPercent.Checked)
            {
                // For percent plots, a top above 80 snaps to 100 and the bottom is 0.
                if (overall_max > 80.0)
                {
                    Cmaxoverride = 100.0;
                    overall_max = 100.0;
                }
                Cminoverride = 0.0;
                overall_min = 0.0;
            }

            // Locked limits typed by the user win over computed ones. Unless the plot is log
            // concentration, an unlocked minimum is forced to 0.
            if (chkBx_Concmax.Checked)
            {
                Cmaxoverride = Convert.ToDouble(txtBx_Concmax.Text);
                overall_max = Cmaxoverride;
            }
            if (chkBx_Concmin.Checked)
            {
                Cminoverride = Convert.ToDouble(txtBx_Concmin.Text);
                overall_min = Cminoverride;
            }
            else if (!rdBtSolidsPlotLogConc.Checked)  // only plotting logC can result in -ve values which we can't log...
            {
                overall_min = 0.0; Cminoverride = 0.0;
            }
            // The stored globals only ever widen here; they shrink only through the reset on the
            // first point in single-item mode.
            if (this.zgSolidsResultsGlobalYmax < overall_max) this.zgSolidsResultsGlobalYmax = overall_max;
            if (this.zgSolidsResultsGlobalYmin > overall_min) this.zgSolidsResultsGlobalYmin = overall_min;

            // Only the final call of a batch lays out the axes.
            if (lastID)
            {
                // A zero range becomes 100 for percent plots or 0.1 otherwise; a negative range,
                // from inverted limits, is made positive.
                yrange = this.zgSolidsResultsGlobalYmax - this.zgSolidsResultsGlobalYmin;
                if (yrange == 0 && rdBtSolidsPlotPercent.Checked)       // there is only one point/solid and no range
                    yrange = 100;
                else if (yrange == 0)       // there is only one point/solid and no range
                    yrange = 1e-1;
                else if (yrange < 0)        // only when we are trying to change the min/max
                    yrange = -yrange;
                tempNonLinX = 0.0;
                // Very wide or very narrow ranges are rescaled by a power of ten so tick labels
                // stay short. For example, yrange 0.00003 has floor(log10) -5, so the factor is
                // 1e5, the range becomes 3, and the title gets " (10^-5)".
                if (yrange > 1000000 || yrange < 0.0001)
                {
                    pos = Convert.ToInt16(Math.Floor(Math.Log10(yrange)));
                    tempNonLinX = Math.Pow(10.0, -pos);
                    for (int crv = 0; crv < curveSetSolidsResults.Count; crv++)
                        for (int pt = 0; pt < (curveSetSolidsResults[crv] as LineItem).Points.Count; pt++)
                        {
                            if (this.chkBxShowpHonXaxis.Checked)
                            {
                                tempresult = ((curveSetSolidsResults[crv] as LineItem).Points[pt] as PointPairBase).Y;
                                // Multiplying by the new factor divided by the one recorded in the
                                // Tag stops repeated calls from compounding: a point already
                                // scaled by 1e5 and rescaled by 1e5 is multiplied by 1. Only the
                                // value coordinate changes; pH stays as it is.
                                tempresult *= tempNonLinX / ScaleAppliedTo((curveSetSolidsResults[crv] as LineItem).Points[pt], tempNonLinX);
                                ((curveSetSolidsResults[crv] as LineItem).Points[pt] as PointPairBase).Y = tempresult;
                            }
                            else
                            {
                                tempresult = ((curveSetSolidsResults[crv] as LineItem).Points[pt] as PointPairBase).X;
                                tempresult *= tempNonLinX / ScaleAppliedTo((curveSetSolidsResults[crv] as LineItem).Points[pt], tempNonLinX);
                                ((curveSetSolidsResults[crv] as LineItem).Points[pt] as PointPairBase).X = tempresult;
                            }
                        }
                    // The error curves share the value axis, so they get the same scaling.
                    for (int pt = 0; pt < (curveSetLCerror_Results[4] as LineItem).Points.Count; pt++)
                    {
                        if (this.chkBxShowpHonXaxis.Checked)
                        {
                            tempresult = ((curveSetLCerror_Results[4] as LineItem).Points[pt] as PointPairBase).Y;
                            tempresult *= tempNonLinX / ScaleAppliedTo((curveSetLCerror_Results[4] as LineItem).Points[pt], tempNonLinX);
                            ((curveSetLCerror_Results[4] as LineItem).Points[pt] as PointPairBase).Y = tempresult;
                        }
                        else
                        {
                            tempresult = ((curveSetLCerror_Results[4] as LineItem).Points[pt] as PointPairBase).X;
                            tempresult *= tempNonLinX / ScaleAppliedTo((curveSetLCerror_Results[4] as LineItem).Points[pt], tempNonLinX);
                            ((curveSetLCerror_Results[4] as LineItem).Points[pt] as PointPairBase).X = tempresult;
                        }
                    }
                    for (int pt = 0; pt < (curveSetIerror_Results[4] as LineItem).Points.Count; pt++)
                    {
                        if (this.chkBxShowpHonXaxis.Checked)
                        {
                            tempresult = ((curveSetIerror_Results[4] as LineItem).Points[pt] as PointPairBase).Y;
                            tempresult *= tempNonLinX / ScaleAppliedTo((curveSetIerror_Results[4] as LineItem).Points[pt], tempNonLinX);
                            ((curveSetIerror_Results[4] as LineItem).Points[pt] as PointPairBase).Y = tempresult;
                        }
                        else
                        {
                            tempresult = ((curveSetIerror_Results[4] as LineItem).Points[pt] as PointPairBase).X;
                            tempresult *= tempNonLinX / ScaleAppliedTo((curveSetIerror_Results[4] as LineItem).Points[pt], tempNonLinX);
                            ((curveSetIerror_Results[4] as LineItem).Points[pt] as PointPairBase).X = tempresult;
                        }
                    }
                    // The computed limits are scaled too, so they match the rescaled points.
                    yrange = yrange * tempNonLinX;
                    overall_max = overall_max * tempNonLinX;
                    overall_min = overall_min * tempNonLinX;
                    // User-locked limits are in the same units as the data, so they are scaled too.
                    Cmaxoverride = Cmaxoverride * tempNonLinX;
                    Cminoverride = Cminoverride * tempNonLinX;
                }
                else
                {
                    // Otherwise any earlier scaled points are divided back to plain values.
                    // tempNonLinX stays 0, so no exponent is added to the title.
                    RestoreScaledPoints(curveSetSolidsResults);
                    RestoreScaledPoints(new[] { curveSetLCerror_Results[4], curveSetIerror_Results[4] });
                }

                // to make tick marks as easy to read as possible
                if (!this.chkBx_Concincr.Checked)
                {
                    // The major step Cminorsteps starts at the power of ten at or below the range,
                    // then doubles while more than 12 steps fit and halves while fewer than 4 do.
                    // For example, yrange 37 starts at 10, gives 3.7 steps, and halves to 5 (7.4
                    // steps). A range of exactly 1 starts at 0.1.
                    if (yrange == 1.0)
                        Cminorsteps = 0.1;
                    else
                    {
                        tmpcnt = Math.Floor(Math.Log10(yrange));
                        Cminorsteps = Math.Pow(10.0, tmpcnt);
                    }
                    while (yrange / Cminorsteps > 12) Cminorsteps = Cminorsteps * 2.0;
                    while (yrange / Cminorsteps < 4) Cminorsteps = Cminorsteps / 2.0;
                    // Rounding strips floating error: steps above 1 go to whole numbers, and
                    // smaller ones keep -pos decimals (0.05 has pos -2, so 2 decimals).
                    pos = Convert.ToInt16(Math.Floor(Math.Log10(Cminorsteps)));
                    if ((pos > 0) || (Cminorsteps > 1))
                        Cminorsteps = Math.Round(Cminorsteps, 0);
                    else if (Cminorsteps < 1)
                        Cminorsteps = Math.Round(Cminorsteps, -pos);
                }
                else
                    Cminorsteps = Convert.ToDouble(txtBx_Concincr.Text);

                // Minor step: a major step of at most 1 that is 5×10^k gets a fifth (0.5 gives
                // 0.1). An even integer above 1 gets a quarter (10 gives 2.5). Anything else gets
                // a half (5 gives 2.5).
                pos = Convert.ToInt16(Math.Floor(Math.Log10(Cminorsteps)));
                if (Cminorsteps <= 1.0 && Cminorsteps / 5 == Math.Pow(10.0, Math.Floor(Math.Log10(Cminorsteps / 5))))
                    XAxisStep = Cminorsteps / 5.0;
                else
                {
                    if (Cminorsteps > 1.0 && (Cminorsteps % 4 == 0 || Cminorsteps % 4 == 2))
                        XAxisStep = Cminorsteps / 4.0;
                    else
                        XAxisStep = Cminorsteps / 2.0;
                }

                // Unlocked top: steps up from the minimum, or from 0 when the range straddles 0,
                // in major steps until reaching the max, then rounds to pos-based decimals. For
                // example, min 0, max 37 and step 5 give 40. Percent plots force 100.
                if (!chkBx_Concmax.Checked)
                {
                    tempresult = overall_min;
                    if ((overall_min < 0) && (overall_max > 0)) tempresult = 0;
                    while (tempresult < overall_max) { tempresult = tempresult + Cminorsteps; }
                    Cmaxoverride = tempresult;
                    if (pos > 0)
                        Cmaxoverride = Math.Round(Cmaxoverride, 0);
                    else if (pos > -14)
                        Cmaxoverride = Math.Round(Cmaxoverride, -(pos) + 1);
                    else Cmaxoverride = Math.Round(Cmaxoverride, 15);
                    if (rdBtSolidsPlotPercent.Checked) Cmaxoverride = 100.0; // force it to be 100 for %Conc plots
                }
                // Unlocked negative bottom: steps down from 0 until at or below the min. For
                // example, min -3.2 and step 1 give -4.
                if (!chkBx_Concmin.Checked && overall_min < 0)
                {
                    tempresult = 0.0;
                    while (tempresult > overall_min) { tempresult = tempresult - Cminorsteps; }
                    Cminoverride = tempresult;
                    if (pos > 0)
                        Cminoverride = Math.Round(Cminoverride, 0);
                    else if (pos > -14)
                        Cminoverride = Math.Round(Cminoverride, -(pos) + 1);
                    else Cminoverride = Math.Round(Cminoverride, 15);
                }

                // re-calc Cmaxoverride for Cminstep
                if (!chkBx_Concmax.Checked)
                {
                    // If the max lies within a quarter minor step of the top, the top rises by one
                    // minor step (by 2 for percent) for headroom. For example, max 39.5, top 40
                    // and minor 2.5 give 39.5 > 39.375, so the top becomes 42.5.
                    if (overall_max > Cmaxoverride - XAxisStep / 4 && rdBtSolidsPlotPercent.Checked)
                        Cmaxoverride += 2.0;
                    else if (overall_max > Cmaxoverride - XAxisStep / 4)
                        Cmaxoverride += XAxisStep;
                }
                // Makes sure the axis spans at least one major step.
                while (Cmaxoverride - Cminoverride < Cminorsteps)
                    Cmaxoverride += XAxisStep;

                // Label decimals: F0 for steps of 1 or more, otherwise -pos decimals (0.05 gives
                // F2). A typed step uses its own decimal count after trailing zeros are cut, with
                // "." or "," as separator: "0.250" gives F2.
                if (!chkBx_Concincr.Checked)
                {
                    if (Cminorsteps >= 1)
                        tempformat = "F0";
                    else tempformat = "F" + ((-pos).ToString());
                }
                else
                {
                    tempformat = txtBx_Concincr.Text;
                    if (tempformat.Contains(".") || tempformat.Contains(","))
                    {
                        if (tempformat.Contains("."))
                            tempformat = tempformat.Substring(tempformat.IndexOf(".") + 1);
                        else if (tempformat.Contains(","))
                            tempformat = tempformat.Substring(tempformat.IndexOf(",") + 1);
                        while (tempformat.EndsWith("0")) tempformat = tempformat.Substring(0, tempformat.Length - 1);
                        tempformat = "F" + tempformat.Length.ToString();
                    }
                    else tempformat = "F0";
                }

                // Value-axis title. log(SI) uses the item name alone, and a rescaled plot gets the
                // power-of-ten suffix.
                if (plotitem == "log(SI)")
                    unit = plotitem;
                else if (this.rdBtSolidsPlotConc.Checked)
                    unit = "Concentration, " + unit;
                else if (this.rdBtSolidsPlotLogConc.Checked)
                    unit = "log [Concentration], " + unit;
                else if (this.rdBtSolidsPlotPercent.Checked)
                    unit = "Concentration Percent";

                if (tempNonLinX != 0.0)
                {
                    // pos recovers the exponent of the original range: a factor of 1e5 gives
                    // "(10^-5)".
                    pos = -Convert.ToInt16(Math.Log10(tempNonLinX));
                    unit = unit + " (10^" + pos.ToString() + ")";
                }

                // Locked pH limits replace the defaults; tempresult becomes the span that picks
                // the pH ticks.
                if (chkBx_pHmax.Checked) pHmaxNonLin = Convert.ToDouble(txtBx_pHmax.Text);
                if (chkBx_pHmin.Checked) pHminNonLin = Convert.ToDouble(txtBx_pHmin.Text);
                tempresult = pHmaxNonLin - pHminNonLin;
                // Maps the pH span to major and minor steps. For example, a span of 2.5 gives 0.5
                // and 0.25 with format F1, and a span of 7 gives 1 and 0.25 with F0.
                if (!chkbx_pHincr.Checked && !chkBxPlotLC.Checked)
                {
                    if (tempresult < 1.4)
                    {
                        pHMajorStep = 0.1; YAxisStep = 0.05;
                        pHformat = "F1";
                    }
                    else if (tempresult < 4)
                    {
                        pHMajorStep = 0.5; YAxisStep = 0.25;
                        pHformat = "F1";
                    }
                    else if (tempresult < 10)
                    {
                        pHMajorStep = 1.0; YAxisStep = 0.25;
                        pHformat = "F0";
                    }
                    else
                    {
                        pHMajorStep = 1.0; YAxisStep = 0.5;
                        pHformat = "F0";
                    }
                }
                else if (!chkbx_pHincr.Checked && chkBxPlotLC.Checked)
                {
                    // In LC mode the span is a loop count, so the steps are larger whole numbers;
                    // for example, a span of 3000 gives 200 and 50.
                    if (tempresult > 100000.0)
                    {
                        pHMajorStep = 25000.0; YAxisStep = 5000;
                        pHformat = "F0";
                    }
                    else if (tempresult > 50000.0)
                    {
                        pHMajorStep = 10000.0; YAxisStep = 2500;
                        pHformat = "F0";
                    }
                    else if (tempresult > 10000.0)
                    {
                        pHMajorStep = 2000.0; YAxisStep = 500;
                        pHformat = "F0";
                    }
                    else if (tempresult > 1000.0)
                    {
                        pHMajorStep = 200.0; YAxisStep = 50;
                        pHformat = "F0";
                    }
                    else if (tempresult > 100.0)
                    {
                        pHMajorStep = 20.0; YAxisStep = 5;
                        pHformat = "F0";
                    }
                    else if (tempresult > 10.0)
                    {
                        pHMajorStep = 2.0; YAxisStep = 1;
                        pHformat = "F0";
                    }
                    else
                    {
                        pHMajorStep = 1.0; YAxisStep = 1;
                        pHformat = "F0";
                    }
                }
                else
                {
                    // A typed pH step gets a minor step of half that value, and its label decimals
                    // are taken from the typed text as for the concentration step.
                    pHMajorStep = Convert.ToDouble(txtBx_pHincr.Text);
                    YAxisStep = pHMajorStep / 2;
                    pHformat = txtBx_pHincr.Text;
                    if (pHformat.Contains(".") || pHformat.Contains(","))
                    {
                        if (pHformat.Contains("."))
                            pHformat = pHformat.Substring(pHformat.IndexOf(".") + 1);
                        else if (pHformat.Contains(","))
                            pHformat = pHformat.Substring(pHformat.IndexOf(",") + 1);
                        pHformat = pHformat.Substring(pHformat.IndexOf(".") + 1);
                        while (pHformat.EndsWith("0")) pHformat = pHformat.Substring(0, pHformat.Length - 1);
                        pHformat = "F" + pHformat.Length.ToString();
                    }
                    else pHformat = "F0";
                }

                // The axis is titled "pH" except in per-loop LC mode, where it names the
                // highlighted pH.
                if (!chkBxAnalyzeEachLoop.Checked || (!chkBxPlotLC.Checked))
                {
                    if (this.chkBxShowpHonXaxis.Checked)
                    {
                        this.zgSolidsResults.XAxis.Title.Text = "pH";
                        this.zgSolidsResults.YAxis.Title.Text = unit;
                    }
                    else
                    {
                        this.zgSolidsResults.YAxis.Title.Text = "pH";
                        this.zgSolidsResults.XAxis.Title.Text = unit;
                    }
                }
                else
                {
                    tempstring = "LC for pH " + lastpHhighlighted.ToString();
                    if (this.chkBxShowpHonXaxis.Checked)
                    {
                        this.zgSolidsResults.XAxis.Title.Text = tempstring;
                        this.zgSolidsResults.YAxis.Title.Text = unit;
                    }
                    else
                    {
                        this.zgSolidsResults.YAxis.Title.Text = tempstring;
                        this.zgSolidsResults.XAxis.Title.Text = unit;
                    }

                }

                // Orientation follows the pH-on-X box. The concentration axis uses Cminorsteps as
                // its major step and XAxisStep as its minor step.
                if (this.chkBxShowpHonXaxis.Checked)
                {
                    this.zgSolidsResults.XAxis.Scale.Max = pHmaxNonLin;
                    this.zgSolidsResults.XAxis.Scale.Min = pHminNonLin;
                    this.zgSolidsResults.XAxis.Scale.MajorStep = pHMajorStep;
                    this.zgSolidsResults.XAxis.Scale.MinorStep = YAxisStep;
                    this.zgSolidsResults.XAxis.Scale.Format = pHformat;

                    this.zgSolidsResults.YAxis.Scale.Max = Cmaxoverride;
                    this.zgSolidsResults.YAxis.Scale.Min = Cminoverride;
                    this.zgSolidsResults.YAxis.Scale.MajorStep = Cminorsteps;
                    this.zgSolidsResults.YAxis.Scale.MinorStep = XAxisStep;
                    this.zgSolidsResults.YAxis.Scale.Format = tempformat;
                }
                else
                {
                    this.zgSolidsResults.YAxis.Scale.Max = pHmaxNonLin;
                    this.zgSolidsResults.YAxis.Scale.Min = pHminNonLin;
                    this.zgSolidsResults.YAxis.Scale.MajorStep = pHMajorStep;
                    this.zgSolidsResults.YAxis.Scale.MinorStep = YAxisStep;
                    this.zgSolidsResults.YAxis.Scale.Format = pHformat;

                    this.zgSolidsResults.XAxis.Scale.Max = Cmaxoverride;
                    this.zgSolidsResults.XAxis.Scale.Min = Cminoverride;
                    this.zgSolidsResults.XAxis.Scale.MajorStep = Cminorsteps;
                    this.zgSolidsResults.XAxis.Scale.MinorStep = XAxisStep;
                    this.zgSolidsResults.XAxis.Scale.Format = tempformat;
                }

                this.zgSolidsResults.Legend.IsVisible = Program.showlegend;
                this.zgSolidsResults.Legend.Border.IsVisible = false;
                this.zgSolidsResults.Legend.FontSpec.Size = 9;
                // Passes 6, the same graph index recorded in lastgraphdrawnoption and checked
                // against lastgraphshown.
                HighlightpointandVLine(currentpHvalueSelected, lastLChighlighted, 6);

                // When this graph is shown, unlocked boxes display the computed limits and steps
                // so they can be locked as they are. The conversion through Decimal keeps small
                // values out of exponent form (1E-05 shows as 0.00001).
                if (lastgraphshown == 6)
                {
                    if (!chkBx_Concmax.Checked) this.txtBx_Concmax.Text = Convert.ToString(Convert.ToDecimal(Cmaxoverride));
                    if (!chkBx_Concmin.Checked) this.txtBx_Concmin.Text = Convert.ToString(Convert.ToDecimal(Cminoverride));
                    if (!chkBx_Concincr.Checked) this.txtBx_Concincr.Text = Convert.ToString(Convert.ToDecimal(Cminorsteps));
                    if (!chkBx_pHmax.Checked) this.txtBx_pHmax.Text = Convert.ToString(Convert.ToDecimal(pHmaxNonLin));
                    if (!chkBx_pHmin.Checked) this.txtBx_pHmin.Text = Convert.ToString(Convert.ToDecimal(pHminNonLin));
                    if (!chkbx_pHincr.Checked) this.txtBx_pHincr.Text = Convert.ToString(Convert.ToDecimal(pHMajorStep));

                    this.zedGraphSolids.Refresh();
                }
            }
        }

        // Returns the scale factor already applied to a point (1 if none) and records the new one.
        private static double ScaleAppliedTo(PointPair point, double factor)
        {
            // Any Tag that isn't a double, including null, counts as unscaled.
            double applied = (point.Tag is double) ? (double)point.Tag : 1.0;
            // The new factor is recorded before returning, so calling twice with 1e5 returns 1 and
            // then 1e5.
            point.Tag = factor;
            return applied;
        }

        // Points kept from an earlier rescaled call go back to their plain values.
        private void RestoreScaledPoints(IEnumerable curves)
        {
            // Each element is cast to LineItem by the foreach. The value coordinate is divided by
            // the recorded factor and the Tag is reset to 1, so a second restore divides by 1; the
            // axis is chosen by the current pH-on-X box.
            foreach (LineItem crv in curves)
                for (int pt = 0; pt < crv.Points.Count; pt++)
                {
                    if (this.chkBxShowpHonXaxis.Checked)
                        crv.Points[pt].Y /= ScaleAppliedTo(crv.Points[pt], 1.0);
                    else
                        crv.Points[pt].X /= ScaleAppliedTo(crv.Points[pt], 1.0);
                }
        }


        #endregion
    }
}
