/*
 * Draws one selected component's species as concentration curves on the aqueous results chart,
 * reading values from the speciation grids. The x value is pH, or the iteration count in
 * loop-by-loop LC mode. The y value is concentration, log concentration, percent of the component
 * or activity. Points whose ionic strength is above 0.5 or whose iteration count passes the limit
 * are also copied onto separate error curves. Every call widens the global y range fields. Axis
 * limits, ticks, formats and titles are set only when lastID is true, from the range gathered by
 * all earlier calls, so that call must come last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {
        /// <summary>
        /// cmbID picks the species entry from cmbBxSelectAqueousIon.Items. lastID tells this call
        /// to finish the chart: rescale, set both axes, write limits back to the text boxes and
        /// refresh.
        /// </summary>
        private void PlotODAqueousgrid(int cmbID, bool lastID)
        {
            string speciesName;
            string altSpeciesName;
            string altAltSpeciesName;
            string cellconc;

            // The name is taken from the item at cmbID, not from the selected item. The two
            // pseudo-entries return before any curve, label or range field is touched.
            string species_ID = cmbBxSelectAqueousIon.Items[cmbID].ToString();
            if (species_ID == "Ionic Strength" || species_ID == "H(+) & OH(-)")
            {
                return;
            }

            // Slot 5 records the combo's current SelectedIndex plus one, which can differ from
            // cmbID. Index 5 is also the value checked in lastgraphshown and passed to
            // HighlightpointandVLine below.
            lastgraphdrawnoption[5] = cmbBxSelectAqueousIon.SelectedIndex + 1;

            double speciesIDGridX = 0;
            int graphspeciesID = 0;
            int hi;
            int graphIDpHrow;
            int graphIDspeciationrow;
            double speciesIDGridypHIf = 0;
            double convEconcIf;
            double lineitem;
            double plotconcaq = 1;
            double realspeciesconcentration = 0;
            bool skipvisual;
            bool highlightearlyplatoonerror;
            bool highlightiterror;

            double yMax;
            double yMin;
            double thisYval;
            bool dataPointInBounds;

            // The last column of each speciationgridpHIf row holds the iteration count as text
            // with a decimal point. The integer part is taken later by cutting at the first ".".
            int iterationcol = ((List<string>)speciationgridpHIf[0]).Count - 1;

            int nummaxiterations = System.Convert.ToInt32(txtBxMaxNoOfIterations.Text);

            // Despite its name, an entry becomes true once its species has a plotted nonzero
            // value. Only those species get their legend label set back.
            bool[] everySpeciesIsZero = new bool[listspecies_ID.Count];

            double pHmax = System.Convert.ToDouble(txtBxEndpH.Text);
            double pHmin = System.Convert.ToDouble(txtBxStartpH.Text);

            // In loop-by-loop LC mode the x axis counts iterations, so it starts at 0 instead of
            // the start pH.
            if (chkBxAnalyzeEachLoop.Checked && chkBxPlotLC.Checked)
            {
                pHmin = 0;
            }

            // Seeded from the shared range fields so that the range survives when no in-bounds
            // point is found. The first in-bounds point replaces both values.
            yMax = zgAqueousResultsGlobalYmax;
            yMin = zgAqueousResultsGlobalYmin;


            // Defaults used when no automatic limit replaces them; the percent mode relies on 100
            // and 0.
            double concmax = 100;
            double concmin = 0;


            // Grid values are read as mol/L and scaled by 1000 or 1000000 for the other display
            // units. The percent mode never applies this factor.
            string CmbUsedForText = cmbBxDisplayUnits.SelectedItem.ToString();
            if (CmbUsedForText == "mmol/L")
            {
                plotconcaq = 1000;
            }
            else if (CmbUsedForText == "μmol/L")
            {
                plotconcaq = 1000000;
            }

            bool firstloop = true;
            

            // Without overlay, every label is blanked first. Only curves redrawn here with a
            // nonzero value get a label again, so the legend lists just the current species.
            if (!chkBxAqueousOverlay.Checked && Program.showlegend)
            {
                for (int i = 0; i < this.curveSetAqueousResults.Count; i++)
                {
                    ((LineItem)this.curveSetAqueousResults[i]).Label.Text = "";
                }
            }

            // Both error curves are emptied when neither error kind is shown or when not
            // overlaying. With overlay on, only the curve whose flag is off is emptied. If both
            // flags are on, neither is emptied, so points from earlier overlaid calls remain.
            if (!Program.showLCerror && !Program.showIerror || !chkBxAqueousOverlay.Checked)
            {
                ((PointPairList)this.curveSetLCerror_ResultsData[3]).Clear();
                ((PointPairList)this.curveSetIerror_ResultsData[3]).Clear();
            }
            else
            {
                if (!Program.showLCerror)
                {
                    ((PointPairList)this.curveSetLCerror_ResultsData[3]).Clear();
                }
                else if (!Program.showIerror)
                {
                    ((PointPairList)this.curveSetIerror_ResultsData[3]).Clear();
                }
            }


            // Resets the nonzero flags for this call, one per entry of listspecies_ID.
            for (int i = 0; i < listspecies_ID.Count; i++)
            {
                everySpeciesIsZero.SetValue(false, i);
            }


            // look to find the specific graph to use in all opened speciation grids
            for (hi = 0; hi < speciationgridAqueous.Count; hi++)
            {
                // Column 1 of each grid's header row names the component the grid belongs to. If
                // no grid matches, graphspeciesID stays 0 and the first grid is used.
                speciesName = ((List<string>)(((ArrayList)(speciationgridAqueous[hi]))[0]))[1];
                if (speciesName == species_ID)
                {
                    graphspeciesID = hi;
                    break;
                }
            }

            // Header columns 1 through Count-2 are species, read as graphIDspeciation+1 in the
            // loop, so the last header column is never plotted.
            int speciationgridcol = ((List<string>)(((ArrayList)(speciationgridAqueous[graphspeciesID]))[0])).Count - 2;
            int graphIDspeciation;
            for (graphIDspeciation = 0; graphIDspeciation < speciationgridcol; graphIDspeciation++)
            {
                int plotspeciesnumalt = -1;
                int plotspeciesnumaltalt = -1;

                speciesName = ((List<string>)(((ArrayList)(speciationgridAqueous[graphspeciesID]))[0]))[graphIDspeciation + 1];

                // Maps the grid column to its curve index in listspecies_ID; it stays -1 when the
                // name is not listed, and the column is then skipped.
                for (int aid = 0; aid < this.listspecies_ID.Count; aid++)
                {
                    if (speciesName == listspecies_ID[aid])
                    {
                        plotspeciesnumalt = aid;
                        break;
                    }
                }

                // In H2CO3* display the CO2(0) curve also carries the H2CO3(0) column. That column
                // index is the raw header index, used without the +1 offset below.
                if (speciesName == "CO2(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
                {
                    for (int ii = 0; ii < ((List<string>)(((ArrayList)(speciationgridAqueous[graphspeciesID]))[0])).Count; ii++)
                    {
                        altAltSpeciesName = ((List<string>)(((ArrayList)(speciationgridAqueous[graphspeciesID]))[0]))[ii];
                        if (altAltSpeciesName == "H2CO3(0)")
                        {
                            plotspeciesnumaltalt = ii;
                            break;
                        }
                    }
                }
                else if (speciesName == "H2CO3(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
                {
                    // In the same mode H2CO3(0) gets no curve of its own, since its amount is
                    // already added into CO2(0).
                    plotspeciesnumalt = -1;
                }
                else if (speciesName.EndsWith("(s)") || speciesName.EndsWith("(ℓ)") || speciesName.EndsWith("(g)"))
                {
                    // Solid, liquid and gas phases are hidden when their concentration is flagged
                    // infinite (looked up through altSpeciesID) or when solids are excluded.
                    if (listspecies_concIsInfinite[altSpeciesID[plotspeciesnumalt]] || !chkBxIncludeSolids.Checked)
                    {
                        plotspeciesnumalt = -1;
                    }
                }


                if (plotspeciesnumalt > -1)
                {

                    // Row 2 of the grid holds, per species column, the column of
                    // speciationgridpHIf that has its activity factor. A value of -1 means a
                    // factor of 1 in the activity mode.
                    altSpeciesName = ((List<string>)(((ArrayList)(speciationgridAqueous[graphspeciesID]))[2]))[graphIDspeciation + 1];
                    graphIDspeciationrow = Convert.ToInt32(altSpeciesName);

                    ((LineItem)this.curveSetAqueousResults[plotspeciesnumalt]).Clear();
                    // Data rows start at 2 in speciationgridpHIf. The matching row in the aqueous
                    // grid is one further down (graphIDpHrow + 1). The row count is taken from
                    // speciationgridConcentration, so these grids must stay the same length.
                    for (graphIDpHrow = 2; graphIDpHrow < speciationgridConcentration.Count; graphIDpHrow++)
                    {
                        skipvisual = false;
                        highlightearlyplatoonerror = false;
                        highlightiterror = false;


                        // Column 0 of the pH row is the pH, used as the x value unless LC mode
                        // replaces it below.
                        speciesIDGridX = Convert.ToDouble(((List<string>)(speciationgridpHIf[graphIDpHrow]))[0]);



                        // With every loop stored and a normal plot, only the last row of a run
                        // with equal pH is drawn. For example, rows with pH 7,7,7,8 keep only the
                        // third 7 and the 8.
                        if (chkBxAnalyzeEachLoop.Checked && chkBxPlotNormal.Checked
                            && graphIDpHrow < speciationgridConcentration.Count - 1)
                        {
                            if (Convert.ToDouble(((List<string>)(speciationgridpHIf[graphIDpHrow + 1]))[0]) == speciesIDGridX)
                            {
                                skipvisual = true;
                            }
                        }
                        else if (chkBxAnalyzeEachLoop.Checked && !chkBxPlotLC.Checked)
                        {
                            // Otherwise, when every loop is stored but LC is not plotted, rows
                            // whose iteration count is 0 are skipped.
                            altAltSpeciesName = ((List<string>)speciationgridpHIf[graphIDpHrow])[iterationcol];
                            altAltSpeciesName = altAltSpeciesName.Substring(0, altAltSpeciesName.IndexOf("."));
                            if (altAltSpeciesName == "0")
                            {
                                skipvisual = true;
                            }
                        }
                        else if (chkBxAnalyzeEachLoop.Checked && chkBxPlotLC.Checked)
                        {
                            // In LC mode only rows of the highlighted pH are drawn, with x set to
                            // the row's iteration count. pHmax ends as the last such count and
                            // later becomes the x axis maximum.
                            if (speciesIDGridX == lastpHhighlighted)
                            {
                                altAltSpeciesName = ((List<string>)speciationgridpHIf[graphIDpHrow])[iterationcol];
                                altAltSpeciesName = altAltSpeciesName.Substring(0, altAltSpeciesName.IndexOf("."));
                                speciesIDGridX = Convert.ToDouble(altAltSpeciesName);
                                pHmax = speciesIDGridX;
                            }
                            else
                            {
                                skipvisual = true;
                            }
                        }

                        // Text of this species' concentration cell; it may be "Infinite".
                        altAltSpeciesName = ((List<string>)((ArrayList)speciationgridAqueous[graphspeciesID])[graphIDpHrow + 1])[graphIDspeciation + 1];
                        if (plotspeciesnumaltalt > -1)
                        {
                            altSpeciesName = ((List<string>)((ArrayList)speciationgridAqueous[graphspeciesID])[graphIDpHrow + 1])[plotspeciesnumaltalt];
                            // Sums CO2(0) and H2CO3(0) only when both are finite, e.g. 1e-5 and
                            // 2e-8 give 1.002e-5. If either is "Infinite", the CO2(0) text is used
                            // unchanged.
                            if (altAltSpeciesName != "Infinite" && altSpeciesName != "Infinite")
                            {
                                realspeciesconcentration = Convert.ToDouble(altAltSpeciesName) + Convert.ToDouble(altSpeciesName);
                                altAltSpeciesName = realspeciesconcentration.ToString();
                            }

                        }

                        // figure out highlighting error early plateau, based on ionic strength
                        ionicStrength = Convert.ToDouble(((List<string>)speciationgridpHIf[graphIDpHrow])[1]);

                        // The row's ionic strength (column 1) is stored in the shared
                        // ionicStrength field. Any value above 0.5 marks the point for the ionic
                        // strength error curve.
                        if (ionicStrength > 0.5)
                        {

                            highlightearlyplatoonerror = true;
                        }

                        // figure out highlighting of error if hit max iterations
                        altSpeciesName = ((List<string>)speciationgridpHIf[graphIDpHrow])[iterationcol];
                        altSpeciesName = altSpeciesName.Substring(0, altSpeciesName.IndexOf("."));
                        // Rows that needed more iterations than the configured maximum are marked
                        // for the iteration error curve.
                        if (Convert.ToInt32(altSpeciesName) > nummaxiterations)
                        {
                            highlightiterror = true;
                        }


                        // "Infinite" cells are never drawn. Otherwise the radio buttons choose how
                        // the y value is computed; the one with the last else is the activity
                        // mode.
                        if (altAltSpeciesName == "Infinite")
                        {
                            skipvisual = true;
                        }
                        else if (this.rdBtAqueousPlotConc.Checked)
                        {
                            // Plain concentration in the chosen unit, e.g. 0.002 mol/L shown in
                            // mmol/L gives 2.
                            speciesIDGridypHIf = Convert.ToDouble(altAltSpeciesName) * plotconcaq;
                        }
                        else if (this.rdBtAqueousPlotLogConc.Checked)
                        {
                            // Log mode takes log10 after unit scaling. A zero concentration has no
                            // logarithm, so that point is dropped.
                            speciesIDGridypHIf = Convert.ToDouble(altAltSpeciesName) * plotconcaq;
                            if (speciesIDGridypHIf != 0)
                            {
                                speciesIDGridypHIf = Math.Log10(speciesIDGridypHIf);
                            }
                            else
                            {
                                skipvisual = true;
                            }
                        }
                        else if (this.rdBtAqueousPlotPercent.Checked)
                        {
                            // Percent mode divides by the row's total over all species columns of
                            // this component. It counts condensed phases only when solids are
                            // included and skips "Infinite" cells.
                            convEconcIf = 0;

                            for (int ii = 0; ii < speciationgridcol; ii++)
                            {
                                altSpeciesName = ((List<string>)(((ArrayList)(speciationgridAqueous[graphspeciesID]))[0]))[ii + 1];

                                if (chkBxIncludeSolids.Checked || !(altSpeciesName.EndsWith("(s)") || altSpeciesName.EndsWith("(ℓ)") || altSpeciesName.EndsWith("(g)")))
                                {
                                    cellconc = ((List<string>)(((ArrayList)(speciationgridAqueous[graphspeciesID]))[graphIDpHrow + 1]))[ii + 1];
                                    if (cellconc != "Infinite")
                                    {
                                        convEconcIf = convEconcIf + Convert.ToDouble(cellconc);
                                    }

                                }
                            }

                            // A zero total gives 0 percent. Otherwise, for cells 0.002, 0.006 and
                            // 0.002 the total is 0.01, and a species at 0.002 plots as 20.
                            if (convEconcIf == 0)
                            {
                                speciesIDGridypHIf = 0;
                            }
                            else
                            {
                                speciesIDGridypHIf = Convert.ToDouble(altAltSpeciesName) * 100 / convEconcIf;
                            }
                        }
                        else // thermodynamic conc
                        {
                            // Activity is concentration times the factor taken from the pH grid,
                            // e.g. 0.001 mol/L with factor 0.9 in mmol/L gives 0.9.
                            if (graphIDspeciationrow == -1)
                            {
                                lineitem = 1;
                            }
                            else
                            {
                                lineitem = Convert.ToDouble(((List<string>)speciationgridpHIf[graphIDpHrow])[graphIDspeciationrow]);
                            }
                            speciesIDGridypHIf = Convert.ToDouble(altAltSpeciesName) * lineitem * plotconcaq;
                        }


                        if (!skipvisual)
                        {
                            // With pH on the y axis, x and y are swapped in every point. All later
                            // per-point and axis code branches on the same checkbox.
                            if (chkBxShowpHonXaxis.Checked)
                            {
                                ((LineItem)this.curveSetAqueousResults[plotspeciesnumalt]).AddPoint(speciesIDGridX, speciesIDGridypHIf);

                            }
                            else
                            {
                                ((LineItem)this.curveSetAqueousResults[plotspeciesnumalt]).AddPoint(speciesIDGridypHIf, speciesIDGridX);

                            }

                            // A point goes to at most one error curve, and the iteration error
                            // takes precedence over the ionic strength error.
                            if (highlightiterror && Program.showLCerror)
                            {
                                if (chkBxShowpHonXaxis.Checked)
                                {
                                    ((LineItem)this.curveSetLCerror_Results[3]).AddPoint(speciesIDGridX, speciesIDGridypHIf);
                                }
                                else
                                {
                                    ((LineItem)this.curveSetLCerror_Results[3]).AddPoint(speciesIDGridypHIf, speciesIDGridX);
                                }
                            }
                            else if (highlightearlyplatoonerror && Program.showIerror)
                            {
                                if (chkBxShowpHonXaxis.Checked)
                                {
                                    ((LineItem)this.curveSetIerror_Results[3]).AddPoint(speciesIDGridX, speciesIDGridypHIf);
                                }
                                else
                                {
                                    ((LineItem)this.curveSetIerror_Results[3]).AddPoint(speciesIDGridypHIf, speciesIDGridX);
                                }
                            }


                            // Marks the species as worth a legend label because at least one drawn
                            // value is nonzero.
                            if (speciesIDGridypHIf != 0)
                            {
                                everySpeciesIsZero[plotspeciesnumalt] = true;
                            }

                            // Points outside a locked pH (or, in LC mode, iteration) window are
                            // still drawn but do not stretch the y range.
                            if ((chkBx_pHmax.Checked && speciesIDGridX > Convert.ToDouble(txtBx_pHmax.Text)) ||
                                (chkBx_pHmin.Checked && speciesIDGridX < Convert.ToDouble(txtBx_pHmin.Text)))
                            {
                                dataPointInBounds = false;
                            }
                            else
                            {

                                dataPointInBounds = true;
                            }

                            // Infinite values are drawn but excluded from the range.
                            if (speciesIDGridypHIf.ToString() != "Infinity" && speciesIDGridypHIf.ToString() != "-Infinity")
                            {
                                // firstloop is shared by all species columns of this call, so only
                                // the first in-bounds point of the whole call resets the range.
                                if (dataPointInBounds && firstloop != false)
                                {
                                    yMax = speciesIDGridypHIf;
                                    yMin = speciesIDGridypHIf;
                                    firstloop = false;
                                    // Without overlay, the shared range restarts from this point.
                                    // With overlay, the local range is widened to include the
                                    // shared one from earlier calls.
                                    if (!chkBxAqueousOverlay.Checked)
                                    {
                                        zgAqueousResultsGlobalYmax = speciesIDGridypHIf;
                                        zgAqueousResultsGlobalYmin = speciesIDGridypHIf;
                                    }
                                    else
                                    {
                                        if (yMax < zgAqueousResultsGlobalYmax)
                                        {
                                            yMax = zgAqueousResultsGlobalYmax;
                                        }
                                        if (yMin > zgAqueousResultsGlobalYmin)
                                        {
                                            yMin = zgAqueousResultsGlobalYmin;
                                        }
                                    }
                                }
                                else if (dataPointInBounds)
                                {


                                    // Later in-bounds points only widen the local range.
                                    if (speciesIDGridypHIf > yMax)
                                    {
                                        yMax = speciesIDGridypHIf;
                                    }

                                    if (speciesIDGridypHIf < yMin)
                                    {
                                        yMin = speciesIDGridypHIf;
                                    }

                                }

                            }
                        }

                    }

                    // The label is restored only for species with a nonzero point. CO2(0) is
                    // labelled H2CO3*(0) in that display mode.
                    if (everySpeciesIsZero[plotspeciesnumalt])
                    {
                        if (listspecies_ID[plotspeciesnumalt] == "CO2(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
                        {
                            ((LineItem)this.curveSetAqueousResults[plotspeciesnumalt]).Label.Text = "H2CO3*(0)";
                        }
                        else
                        {
                            ((LineItem)this.curveSetAqueousResults[plotspeciesnumalt]).Label.Text = listspecies_ID[plotspeciesnumalt];
                        }
                    }

                }

            }


            // A flat positive line gets a zero floor, e.g. values all 5 give the range 0 to 5
            // instead of a zero span.
            if (yMin > 0 && yMin == yMax) yMin = 0;

            // Percent plots start at 0 and are capped at 100 when they reach above 80.
            if (this.rdBtAqueousPlotPercent.Checked)
            {
                if (yMax > 80)
                {
                    concmax = 100;
                    yMax = 100;
                }


                concmin = 0;
                yMin = 0;

            }

            // doing the max and min overrides
            if (chkBx_Concmax.Checked)
            {
                // Locked limits replace the computed range here and also become the axis limits.
                concmax = System.Convert.ToDouble(txtBx_Concmax.Text);
                yMax = concmax;
            }
            if (chkBx_Concmin.Checked)
            {
                concmin = System.Convert.ToDouble(txtBx_Concmin.Text);
                yMin = concmin;
            }
            else if (!this.rdBtAqueousPlotLogConc.Checked)
            {
                yMin = 0;
                concmin = 0;
            }


            // The shared fields only ever widen here, so later overlay calls and the final axis
            // setup see the union of all ranges.
            if (zgAqueousResultsGlobalYmax < yMax)
            {
                zgAqueousResultsGlobalYmax = yMax;
            }
            if (zgAqueousResultsGlobalYmin > yMin)
            {
                zgAqueousResultsGlobalYmin = yMin;
            }

            // Only the final call builds the axes, from the shared range rather than this species'
            // local one.
            if (lastID)
            {
                double autorange;

                    // A zero span would break the log10 steps below, so it becomes 100 in percent
                    // mode and 0.1 otherwise. A reversed range is made positive.
                    autorange = zgAqueousResultsGlobalYmax - zgAqueousResultsGlobalYmin;
                    if (autorange == 0 && rdBtAqueousPlotPercent.Checked)
                    {
                        autorange = 100;
                    }
                    else if (autorange == 0)
                    {
                        autorange = .1;
                    }
                    else if (autorange < 0)
                    {
                        autorange = -autorange;
                    }
                double graphDigitPushed = 0;

                int decimalintegermin;
                // Very large or very small spans are rescaled to a mantissa between 1 and 10. For
                // example, a span of 3e-5 has floor(log10) = -5, so every value is multiplied by
                // 1e5 and the span becomes 3.
                if (autorange > 1000000 || autorange < .0001)
                {
                    decimalintegermin = Convert.ToInt16(Math.Floor(Math.Log10(autorange)));

                    graphDigitPushed = Math.Pow(10, -decimalintegermin);

                    // Only the concentration coordinate is scaled: Y when pH is on the x axis, X
                    // otherwise.
                    for (int i = 0; i < this.curveSetAqueousResults.Count; i++)
                    {
                        for (int j = 0; j < ((LineItem)this.curveSetAqueousResults[i]).Points.Count; j++)
                        {
                            if (chkBxShowpHonXaxis.Checked)
                            {
                                thisYval = ((LineItem)this.curveSetAqueousResults[i]).Points[j].Y;
                            }
                            else
                            {
                                thisYval = ((LineItem)this.curveSetAqueousResults[i]).Points[j].X;
                            }
                            
                            thisYval = thisYval * graphDigitPushed;
                            if (chkBxShowpHonXaxis.Checked)
                            {
                                ((LineItem)this.curveSetAqueousResults[i]).Points[j].Y = thisYval;
                            }
                            else
                            {
                                ((LineItem)this.curveSetAqueousResults[i]).Points[j].X = thisYval;
                            }

                        }
                    }

                    // Error points are scaled by the same factor so they stay on top of their
                    // curves.
                    for (int i = 0; i < ((LineItem)this.curveSetLCerror_Results[3]).Points.Count; i++)
                    {
                        if (chkBxShowpHonXaxis.Checked)
                        {
                            thisYval = ((LineItem)this.curveSetLCerror_Results[3]).Points[i].Y;
                        }
                        else
                        {
                            thisYval = ((LineItem)this.curveSetLCerror_Results[3]).Points[i].X;
                        }
                        thisYval = thisYval * graphDigitPushed;
                        if (chkBxShowpHonXaxis.Checked)
                        {
                            ((LineItem)this.curveSetLCerror_Results[3]).Points[i].Y = thisYval;
                        }
                        else
                        {
                            ((LineItem)this.curveSetLCerror_Results[3]).Points[i].X = thisYval;
                        }
                    }
                    for (int i = 0; i < ((LineItem)this.curveSetIerror_Results[3]).Points.Count; i++)
                    {
                        if (chkBxShowpHonXaxis.Checked)
                        {
                            thisYval = ((LineItem)this.curveSetIerror_Results[3]).Points[i].Y;
                        }
                        else
                        {
                            thisYval = ((LineItem)this.curveSetIerror_Results[3]).Points[i].X;
                        }
                        thisYval = thisYval * graphDigitPushed;
                        if (chkBxShowpHonXaxis.Checked)
                        {
                            ((LineItem)this.curveSetIerror_Results[3]).Points[i].Y = thisYval;
                        }
                        else
                        {
                            ((LineItem)this.curveSetIerror_Results[3]).Points[i].X = thisYval;
                        }
                    }

                    // The span and local limits move into the scaled units so that the tick steps
                    // below match the rescaled points.
                    autorange = autorange * graphDigitPushed;
                    yMax = yMax * graphDigitPushed;
                    yMin = yMin * graphDigitPushed;
                    // User-locked limits are in the same units as the data, so they are scaled too.
                    concmax = concmax * graphDigitPushed;
                    concmin = concmin * graphDigitPushed;
                
                }

                double sepincrMin;
                double diffsepincrMin;
                double db10;

                if (!chkBx_Concincr.Checked)
                {
                    // A span of exactly 1 uses 0.1 steps (10 ticks). Without this case, 10^0 = 1
                    // would be halved down to 0.25.
                    if (autorange == 1)
                    {
                        sepincrMin = .1;
                    }
                    else
                    {
                        // The major step starts at the power of ten below the span, e.g. 37 gives
                        // 10.
                        db10 = Math.Floor(Math.Log10(autorange));
                        sepincrMin = Math.Pow(10, db10);
                    }

                    // The step is doubled or halved until the span holds between 4 and 12 steps.
                    // For example, 37/10 = 3.7 is under 4, so the step becomes 5, giving 7.4
                    // steps.
                    while (autorange / sepincrMin > 12)
                    {
                        sepincrMin = sepincrMin * 2;
                    }
                    // go down if there aren't enough increments
                    while (autorange / sepincrMin < 4)
                    {
                        sepincrMin = sepincrMin / 2;
                    }

                    // Steps above 1 are rounded to integers. Smaller ones keep the digits of their
                    // own decade, e.g. 0.05 has floor(log10) = -2 and is rounded to 2 places.
                    decimalintegermin = Convert.ToInt16(Math.Floor(Math.Log10(sepincrMin)));
                    if (decimalintegermin > 0 || sepincrMin > 1)
                    {
                        sepincrMin = Math.Round(sepincrMin, 0);
                    }
                    else if (sepincrMin < 1)
                    {
                        sepincrMin = Math.Round(sepincrMin, -decimalintegermin);
                    }
                }
                else
                {
                    // A locked increment is used as typed, with no rounding.
                    sepincrMin = Convert.ToDouble(txtBx_Concincr.Text);
                }

                // Digit position of the final major step, used for rounding the limits and for the
                // axis format.
                decimalintegermin = Convert.ToInt16(Math.Floor(Math.Log10(sepincrMin)));


                // Steps of at most 1 whose fifth is a power of ten get five minor ticks, e.g. 0.5
                // gives 0.1.
                if (sepincrMin <= 1 && sepincrMin / 5 == Math.Pow(10, Math.Floor(Math.Log10(sepincrMin / 5))))
                {
                    diffsepincrMin = sepincrMin / 5;
                }
                else
                {
                    if (sepincrMin > 1)
                    {
                        // Larger steps whose remainder by 4 is 0 or 2 are split in four, e.g. 10
                        // gives 2.5. Others are halved, e.g. 5 gives 2.5.
                        if (sepincrMin % 4 == 0 || sepincrMin % 4 == 2)
                        {
                            diffsepincrMin = sepincrMin / 4;
                        }
                        else
                        {
                            diffsepincrMin = sepincrMin / 2;

                        }
                    }
                    else
                    {
                        diffsepincrMin = sepincrMin / 2;
                    }
                }


                if (!chkBx_Concmax.Checked)
                {
                    double elsecountervar = 0;

                    // The automatic maximum climbs from yMin, or from 0 when the range crosses
                    // zero, in major steps until it reaches yMax. For example, from 0 with step 5
                    // and yMax 7.4 it ends at 10.
                    elsecountervar = yMin;

                    if (yMin < 0 && yMax > 0)
                    {
                        elsecountervar = 0;
                    }

                    while (elsecountervar < yMax)
                    {
                        elsecountervar = elsecountervar + sepincrMin;
                    }
                    concmax = elsecountervar;
                    // Rounding removes float drift from repeated adding. Steps of 10 or more round
                    // to integers, steps down to 1e-13 keep one digit past their decade, and
                    // smaller steps keep 15 places.
                    if (decimalintegermin > 0)
                    {
                        concmax = Math.Round(concmax, 0);
                    }
                    else if (decimalintegermin > -14)
                    {
                        concmax = Math.Round(concmax, -decimalintegermin + 1);
                    }
                    else
                    {
                        concmax = Math.Round(concmax, 15);
                    }

                    // Percent plots always end at 100 unless the maximum is locked.
                    if (this.rdBtAqueousPlotPercent.Checked)
                    {
                        concmax = 100;
                    }
                }

                if (!chkBx_Concmin.Checked)
                {
                    // The automatic minimum moves only when the data go below zero. It steps down
                    // from 0 until it passes yMin and is rounded like the maximum.
                    if (yMin < 0)
                    {
                        double elsecountervar = 0;

                        while (elsecountervar > yMin)
                        {
                            elsecountervar = elsecountervar - sepincrMin;
                        }
                        concmin = elsecountervar;
                        if (decimalintegermin > 0)
                        {
                            concmin = Math.Round(concmin, 0);
                        }
                        else if (decimalintegermin > -14)
                        {
                            concmin = Math.Round(concmin, -decimalintegermin + 1);
                        }
                        else
                        {
                            concmin = Math.Round(concmin, 15);
                        }
                    }

                }


                if (!chkBx_Concmax.Checked) // getting the graph limits to look nice
                {
                    // If the data come within a quarter minor step of the top, one more minor step
                    // is added (2 in percent mode). For example, with a top of 10 and a minor step
                    // of 2.5, a yMax of 9.5 is past 9.375, so the top becomes 12.5.
                    if ((yMax > concmax - diffsepincrMin / 4) && rdBtAqueousPlotPercent.Checked)
                    {
                        concmax += 2;
                    }
                    else if (yMax > concmax - diffsepincrMin / 4)
                    {
                        concmax += diffsepincrMin;
                    }
                }
                // The axis must span at least one major step, so minor steps are added until it
                // does. This also applies to locked limits.
                while (concmax - concmin < sepincrMin)
                {
                    concmax += diffsepincrMin;
                }


                string axisYformat;
                if (!chkBx_Concincr.Checked)
                {
                    // Automatic format shows as many decimals as the step's decade, e.g. 0.05
                    // gives F2. Steps of 1 or more give F0.
                    if (sepincrMin >= 1)
                        axisYformat = "F" + 0;
                    else
                        axisYformat = "F" + (-decimalintegermin);
                }
                else
                {
                    // For a locked increment, the decimals typed after "." or "," count after
                    // trailing zeros are dropped, e.g. "0.250" gives F2. Text without a separator
                    // gives F0.
                    axisYformat = txtBx_Concincr.Text;
                    if (axisYformat.Contains(".") || axisYformat.Contains(","))
                    {
                        if (axisYformat.Contains("."))
                        {
                            axisYformat = axisYformat.Substring(axisYformat.IndexOf(".") + 1);
                        }
                        else if (axisYformat.Contains(","))
                        {
                            axisYformat = axisYformat.Substring(axisYformat.IndexOf(",") + 1);
                        }
                        while (axisYformat.EndsWith("0"))
                        {
                            axisYformat = axisYformat.Substring(0, axisYformat.Length - 1);
                        }
                        axisYformat = "F" + axisYformat.Length;
                    }
                    else
                    {
                        axisYformat = "F" + 0;
                    }
                }


                string axisYtitletext;
                // The title follows the y mode; the final else is the activity mode.
                if (this.rdBtAqueousPlotConc.Checked)
                {
                    axisYtitletext = "Concentration, " + CmbUsedForText;
                }
                else if (this.rdBtAqueousPlotLogConc.Checked)
                {
                    axisYtitletext = "log [Concentration], " + CmbUsedForText;
                }
                else if (rdBtAqueousPlotPercent.Checked)
                {
                    axisYtitletext = "Concentration Percent";
                }
                else
                {
                    axisYtitletext = "Activity, " + CmbUsedForText;
                }

                // A factor is set only when the data were rescaled. Its exponent is shown negated,
                // e.g. a factor of 1e5 adds " (10^-5)".
                if (graphDigitPushed != 0)
                {
                    decimalintegermin = -Convert.ToInt16(Math.Log10(graphDigitPushed));
                    axisYtitletext = axisYtitletext + " (10^" + decimalintegermin.ToString() + ")";
                }

                // Locked pH limits replace the grid range, and also the iteration count stored in
                // pHmax in LC mode.
                if (chkBx_pHmax.Checked)
                {
                    pHmax = System.Convert.ToDouble(txtBx_pHmax.Text);
                }
                if (chkBx_pHmin.Checked)
                {
                    pHmin = System.Convert.ToDouble(txtBx_pHmin.Text);
                }

                double diffpHrange;
                double SepIncrtpHmax;
                double diffSepIncrtpHmax;
                string axisXdecimal;

                diffpHrange = pHmax - pHmin;

                if (!this.chkbx_pHincr.Checked && !chkBxPlotLC.Checked)
                {
                    // Automatic pH ticks come from fixed bands of the span. For example, 2 to 12
                    // has a span of 10, which falls in the last band: steps of 1 with 0.5 minor
                    // steps and no decimals.
                    if (diffpHrange < 1.4)
                    {
                        SepIncrtpHmax = .1;
                        diffSepIncrtpHmax = .05;
                        axisXdecimal = "F1";
                    }
                    else if (diffpHrange < 4)
                    {
                        SepIncrtpHmax = .5;
                        diffSepIncrtpHmax = .25;
                        axisXdecimal = "F1";
                    }
                    else if (diffpHrange < 10)
                    {
                        SepIncrtpHmax = 1;
                        diffSepIncrtpHmax = .25;
                        axisXdecimal = "F0";
                    }
                    else
                    {
                        SepIncrtpHmax = 1;
                        diffSepIncrtpHmax = .5;
                        axisXdecimal = "F0";
                    }
                }
                else if (!this.chkbx_pHincr.Checked && chkBxPlotLC.Checked)
                {
                    // In LC mode the span counts iterations, so the bands use whole-number steps
                    // scaled to its size, e.g. a span of 500 gives steps of 20 with minor steps of
                    // 5.
                    if (diffpHrange > 100000)
                    {
                        SepIncrtpHmax = 25000;
                        diffSepIncrtpHmax = 5000;
                        axisXdecimal = "F0";
                    }
                    else if (diffpHrange > 50000)
                    {
                        SepIncrtpHmax = 10000;
                        diffSepIncrtpHmax = 2500;
                        axisXdecimal = "F0";
                    }
                    else if (diffpHrange > 10000)
                    {
                        SepIncrtpHmax = 2000;
                        diffSepIncrtpHmax = 500;
                        axisXdecimal = "F0";
                    }
                    else if (diffpHrange > 1000)
                    {
                        SepIncrtpHmax = 200;
                        diffSepIncrtpHmax = 50;
                        axisXdecimal = "F0";
                    }
                    else if (diffpHrange > 100)
                    {
                        SepIncrtpHmax = 20;
                        diffSepIncrtpHmax = 5;
                        axisXdecimal = "F0";
                    }
                    else if (diffpHrange > 10)
                    {
                        SepIncrtpHmax = 2;
                        diffSepIncrtpHmax = 1;
                        axisXdecimal = "F0";
                    }
                    else
                    {
                        SepIncrtpHmax = 1;
                        diffSepIncrtpHmax = 1;
                        axisXdecimal = "F0";
                    }
                }
                else // pHincr is manual
                {
                    // A locked pH increment is halved for the minor step. Its typed decimals set
                    // the label format, in the same way as the concentration increment.
                    SepIncrtpHmax = System.Convert.ToDouble(txtBx_pHincr.Text);
                    diffSepIncrtpHmax = SepIncrtpHmax / 2;

                    axisXdecimal = txtBx_pHincr.Text;
                    if (axisXdecimal.Contains(".") || axisXdecimal.Contains(","))
                    {
                        if (axisXdecimal.Contains("."))
                        {
                            axisXdecimal = axisXdecimal.Substring(axisXdecimal.IndexOf(".") + 1);
                        }
                        else if (axisXdecimal.Contains(","))
                        {
                            axisXdecimal = axisXdecimal.Substring(axisXdecimal.IndexOf(",") + 1);
                        }
                        axisXdecimal = axisXdecimal.Substring(axisXdecimal.IndexOf(".") + 1);
                        while (axisXdecimal.EndsWith("0"))
                        {
                            axisXdecimal = axisXdecimal.Substring(0, axisXdecimal.Length - 1);
                        }
                        axisXdecimal = "F" + axisXdecimal.Length;
                    }
                    else
                    {
                        axisXdecimal = "F" + 0;
                    }
                }


                // In LC mode the pH title is replaced by the highlighted pH, and the axis it sits
                // on follows the orientation checkbox.
                if (!chkBxAnalyzeEachLoop.Checked || !chkBxPlotLC.Checked)
                {
                    if (chkBxShowpHonXaxis.Checked)
                    {
                        zgAqueousResults.XAxis.Title.Text = "pH";
                        zgAqueousResults.YAxis.Title.Text = axisYtitletext;
                    }
                    else
                    {
                        zgAqueousResults.YAxis.Title.Text = "pH";
                        zgAqueousResults.XAxis.Title.Text = axisYtitletext;
                    }
                }
                else
                {
                    string lastpHhTxt = "LC for pH " + lastpHhighlighted.ToString();
                    if (chkBxShowpHonXaxis.Checked)
                    {
                        zgAqueousResults.XAxis.Title.Text = lastpHhTxt;
                        zgAqueousResults.YAxis.Title.Text = axisYtitletext;
                    }
                    else
                    {
                        zgAqueousResults.YAxis.Title.Text = lastpHhTxt;
                        zgAqueousResults.XAxis.Title.Text = axisYtitletext;
                    }

                }

                // pH (or iteration) settings go on whichever axis carries it, and the
                // concentration limits, steps and format go on the other.
                if (chkBxShowpHonXaxis.Checked)
                {
                    zgAqueousResults.XAxis.Scale.Max = pHmax;
                    zgAqueousResults.XAxis.Scale.Min = pHmin;
                    zgAqueousResults.XAxis.Scale.MajorStep = SepIncrtpHmax;
                    zgAqueousResults.XAxis.Scale.MinorStep = diffSepIncrtpHmax;
                    zgAqueousResults.XAxis.Scale.Format = axisXdecimal;

                    zgAqueousResults.YAxis.Scale.Max = concmax;
                    zgAqueousResults.YAxis.Scale.Min = concmin;
                    zgAqueousResults.YAxis.Scale.MajorStep = sepincrMin;
                    zgAqueousResults.YAxis.Scale.MinorStep = diffsepincrMin;
                    zgAqueousResults.YAxis.Scale.Format = axisYformat;
                }
                else
                {
                    zgAqueousResults.YAxis.Scale.Max = pHmax;
                    zgAqueousResults.YAxis.Scale.Min = pHmin;
                    zgAqueousResults.YAxis.Scale.MajorStep = SepIncrtpHmax;
                    zgAqueousResults.YAxis.Scale.MinorStep = diffSepIncrtpHmax;
                    zgAqueousResults.YAxis.Scale.Format = axisXdecimal;

                    zgAqueousResults.XAxis.Scale.Max = concmax;
                    zgAqueousResults.XAxis.Scale.Min = concmin;
                    zgAqueousResults.XAxis.Scale.MajorStep = sepincrMin;
                    zgAqueousResults.XAxis.Scale.MinorStep = diffsepincrMin;
                    zgAqueousResults.XAxis.Scale.Format = axisYformat;
                }


                // The legend follows the global setting and is drawn borderless at size 9.
                zgAqueousResults.Legend.IsVisible = Program.showlegend;
                zgAqueousResults.Legend.Border.IsVisible = false;
                zgAqueousResults.Legend.FontSpec.Size = 9;


                // Called after the scales are set, with the selected pH, the last highlighted LC
                // value and the graph index 5.
                HighlightpointandVLine(currentpHvalueSelected, lastLChighlighted, 5);


                // The computed limits are written back only while graph 5 is the one shown, and
                // only into boxes the user has not locked.
                if (lastgraphshown == 5)
                {
                    if (!chkBx_Concmax.Checked)
                    {
                        // Going through decimal keeps values such as 1E-05 in plain digits in the
                        // text box.
                        txtBx_Concmax.Text = System.Convert.ToString(System.Convert.ToDecimal(concmax));
                    }
                    if (!chkBx_Concmin.Checked)
                    {
                        txtBx_Concmin.Text = System.Convert.ToString(System.Convert.ToDecimal(concmin));
                    }
                    if (!chkBx_Concincr.Checked)
                    {
                        txtBx_Concincr.Text = System.Convert.ToString(System.Convert.ToDecimal(sepincrMin));
                    }
                    if (!chkBx_pHmax.Checked)
                    {
                        txtBx_pHmax.Text = System.Convert.ToString(System.Convert.ToDecimal(pHmax));
                    }
                    if (!chkBx_pHmin.Checked)
                    {
                        txtBx_pHmin.Text = System.Convert.ToString(System.Convert.ToDecimal(pHmin));
                    }
                    if (!chkbx_pHincr.Checked)
                    {
                        txtBx_pHincr.Text = System.Convert.ToString(System.Convert.ToDecimal(SepIncrtpHmax));
                    }




                    // The chart is redrawn only here, after its axes and the text boxes are
                    // updated.
                    zedGraphAqueousSpecies.Refresh();
                }

            }
        }
    }
}
