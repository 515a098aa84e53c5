/*
 * Computes a predicted speciation curve by stepping through every pH in listpHincrements. At each
 * step it fixes H+ and OH- from the pH, applies the operator's fixed concentrations and any solid
 * predictions, then solves equilibrium. A successful step is appended to the speciation grids; a
 * step flagged by titrationVolumeAbort is rolled back instead. Unless a redox pe-pH diagram is
 * being drawn, it then completes the grids and, when a titration curve is wanted, snaps the two
 * titration pH textboxes to listed points, finds a zero point of titration by interpolation and
 * picks the pH rows worth jumping to. It ends by plotting. All state lives in form fields shared
 * with the called methods, so the call order below matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {   
        #region Generation of the data grid and preparation for graphicing!!!

        /// <summary>
        /// Function for the calculation of the speciation of aqueous chemical species as a function of pH.
        /// </summary>
        private void DrawthePredictedCurve(bool withdatagrid)
        {            
            // Clears any stop request left from an earlier run; the flag is checked at the top of
            // each pH step.
            _shouldStop = false;
            // Starts at -1 so the first increment inside the loop gives step index 0.
            int pHincrementscounter = -1;
            int hydrogenID = 0;
            int hydroxideID = 0;
            // -1 marks that no electron component exists; the pe assignment before the loop is
            // guarded on this.
            int electronID = -1;           

            // clean up the lists that will be used below. 
            // The number of list in the adsorptionErrorSummary is equal to the number of adsorped species.
            // Each list in adsorptionErrorSummary has 8 items in it [niteration time, Absolutatescumulative error, SXX, SYY, SXY, SXY2, SX2Y2, residual].
            adsorptionErrorSummary.Clear();
            string adsorbedcomponent_IDname;
            int speciationgridpHIfcount;
            int removerangeindex;
            int removerangecount;
            // Holds the progress percentage passed to the progress panel.
            double PCtimeMark1calc = 0;

            // Finds the positions of H+, OH- and e- by exact name match and builds one summary
            // list per adsorbed component.
            for (int h = 0; h < listadsorbedcomponent_ID.Count; h++)
            {
                adsorbedcomponent_IDname = listadsorbedcomponent_ID[h];
                if (adsorbedcomponent_IDname == "H(+)")
                {
                    hydrogenID = h;
                }                
                if (adsorbedcomponent_IDname == "OH(-)")
                {
                    hydroxideID = h;
                }                

                if (adsorbedcomponent_IDname == "e(-)")
                {
                    electronID = h;
                }
                // Each summary list receives eight zeros, one per statistic named in the comment
                // above.
                adsorptionErrorSummary.Add(new List<double>());

                (adsorptionErrorSummary[h] as List<double>).Add(0);
                (adsorptionErrorSummary[h] as List<double>).Add(0);
                (adsorptionErrorSummary[h] as List<double>).Add(0);
                (adsorptionErrorSummary[h] as List<double>).Add(0);
                (adsorptionErrorSummary[h] as List<double>).Add(0);
                (adsorptionErrorSummary[h] as List<double>).Add(0);
                (adsorptionErrorSummary[h] as List<double>).Add(0);
                (adsorptionErrorSummary[h] as List<double>).Add(0);
            }

            // listspecies_banSpeciesFromLeadingCalculations. If model fogot to char a species it will be charged here
            for (int h = 0; h < listspecies_banSpeciesFromLeadingCalculations.Count; h++)
            {
                // Resets every ban flag so all species take part in the leading calculations at
                // the start of this run.
                listspecies_banSpeciesFromLeadingCalculations[h] = false;
            }

            // clean up data 
            listcomponent_totalconc.Clear();
            listcomponent_totalconcOriginal.Clear();

            // Both lists get the same number of sublists, which the rollback near the end of the
            // loop relies on when it removes the same index from each.
            for (int i = 0; i < listcomponent_ID.Count + 1; i++)
            {   
                listcomponent_totalconc.Add(new List<string>());
                listcomponent_totalconcOriginal.Add(new List<string>());
            }

            double dataanalysisTimer = 0;
            // loopcounter is reset here and added into dataanalysisTimer each time the progress
            // panel refreshes.
            loopcounter = 0;

            if (titrationCurveDesired)
            {
                titrationList.Clear();
            }

            if (electronID > -1)
            {
                // Electron activity is 10^-pe, for example pe 4 gives 1e-4; it is set once, so
                // every pH step uses the same pe.
                listspecies_equilconc[electronID] = Math.Pow(10, -redoxValue_pe);
            }
            // A sentinel above every listed pH, for example 22 when the list ends at 12, so the
            // first successful pH replaces it and the field ends as the lowest successful pH.
            titrationCurveFirstpHValue = listpHincrements[listpHincrements.Count - 1] + 10; // set a number larger than the largest listed pH point.
            foreach(double pHvalue in listpHincrements)
            {
                // Breaking here still lets the grids be completed and the plot drawn below, unless
                // a pe-pH diagram is being drawn.
                if (_shouldStop)
                    break;

                pHincrementscounter++;
                currentValue_pH = pHvalue;

                if (showprogress == true)
                {
                    PCtimeMark2 = DateTime.Now.Ticks;
                    // DateTime ticks are 100 ns, so dividing by 10,000,000 gives seconds; the
                    // panel refreshes only once at least one second has passed since PCtimeMark1.
                    if (Convert.ToDouble(PCtimeMark2 - PCtimeMark1) / 10000000.0 >= 1.0)
                    {
                        // In pH mode progress is step over count, e.g. step 25 of 100 gives 25%;
                        // in pe-pH mode it is the share of the pe range covered, e.g. start 10,
                        // end -10, current 5 gives 100*(10-5)/20 = 25%.
                        if (redoxpepHDraw != true)
                            PCtimeMark1calc = (Convert.ToDouble(pHincrementscounter) / listpHincrements.Count) * 100.0;
                        else
                            PCtimeMark1calc = 100 * (Convert.ToDouble(txtBxStartpe.Text) - redoxValue_pe) / (Convert.ToDouble(txtBxStartpe.Text) - Convert.ToDouble(txtBxEndpe.Text));

                        dataanalysisTimer = dataanalysisTimer + loopcounter;
                        ProgressPanelupdate(PCtimeMark1calc, 0, pHvalue);
                        progressPanel.Refresh();
                    }
                }

                if (titrationCurveDesired)
                {
                    // Added titrant is zeroed each step so every pH point is computed from no
                    // added acid or base.
                    titrationVolumeAddedAcid = 0;
                    titrationVolumeAddedBase = 0;
                    titrationVolumeAddedTotal = 0;

                    for (int c = 0; c < listcomponent_titrantAdded.Count; c++)
                    {
                        listcomponent_titrantAdded[c] = 0;
                    }
                }
                // H+ is set to 10^-pH, e.g. pH 3 gives 1e-3, in both the aqueous total and the
                // equilibrium list so the solver starts from the fixed value.
                listcomponent_aqueousTotalconc[hydrogenID] = Math.Pow(10, -currentValue_pH);
                listspecies_equilconc[hydrogenID] = Math.Pow(10, -currentValue_pH);

                // OH- follows from a water product of 1e-14: 10^(pH-14), so pH 3 gives 1e-11.
                listcomponent_aqueousTotalconc[hydroxideID] = Math.Pow(10, currentValue_pH - 14);
                listspecies_equilconc[hydroxideID] = Math.Pow(10, currentValue_pH - 14);

                // these are the operator defined component's known concentrations.
                UpdatefpHconcentrationvalues(pHvalue);

                // keep a copy of the old values incase things go bad, it is easier to do than a true saveState or goBackAState approach.
                for (int s = 0; s < listspecies_ID.Count; s++)
                {
                    listspecies_equilconcOld[s] = listspecies_equilconc[s];
                }

                // get the saturation index for the solid species
                if (solidSpeciesExist == true)
                {
                    // Saturation updates run only when solids are part of the model, and before
                    // the solver so its result can use them.
                    UpdatefpHsolidspredictions(pHvalue);
                }

                // The solver runs only after H+, OH-, fixed concentrations and solids are set for
                // this pH; the abort flag tested next is read after this call.
                Getbestequilibriumconcentrationvalues(pHvalue, pHincrementscounter);

                // If it was determined that the initital component concentrations summing to zero then an error window was opened and this determination of success or failure is now set as a flag.
                if (titrationVolumeAbort == false)
                {
                    // Appends this pH's results to the speciation grids and the titration rows.
                    AddtotheSpeciationDataGrid(pHvalue, withdatagrid, pHincrementscounter, true, false);

                    removerangeindex = dataanalysisArrayList.Count - 1;
                    adsorbedcomponent_IDname = dataanalysisArrayList.ToString(); // [Iterations[], Time[], Absolutescummulative[]]

                    // Keeps the lowest pH that produced results.
                    if (pHvalue < titrationCurveFirstpHValue)
                    {
                        titrationCurveFirstpHValue = pHvalue;
                    }                    
                }
                else
                {                    
                    // With per-loop analysis on, rows already appended for the failed pH are
                    // removed from every grid.
                    if (chkBxAnalyzeEachLoop.Checked == true)
                    {
                        removerangeindex = speciationgridpHIf.Count - 1;
                        // The last cell of the last pH row must contain a "."; its integer part
                        // plus one is the number of rows to remove, since IndexOf returning -1
                        // would make Substring throw.
                        speciationgridpHIfcount = (speciationgridpHIf[removerangeindex] as List<string>).Count - 1;
                        adsorbedcomponent_IDname = (speciationgridpHIf[removerangeindex] as List<string>)[speciationgridpHIfcount];

                        // Example: a cell of "2.0" gives 3 rows, and with the last index at 10
                        // removal starts at index 8.
                        removerangecount = Convert.ToInt16(adsorbedcomponent_IDname.Substring(0, adsorbedcomponent_IDname.IndexOf("."))) + 1;
                        removerangeindex = removerangeindex - removerangecount + 1;
                        
                        // The same range is removed from each parallel grid so rows stay aligned;
                        // the solid and gas grids are trimmed only when those grids are in use.
                        speciationgridpHIf.RemoveRange(removerangeindex, removerangecount);
                        speciationgridConcentration.RemoveRange(removerangeindex, removerangecount);
                        if (solidSpeciesExist == true)
                        {
                            listspecies_logSI.RemoveRange(removerangeindex, removerangecount);
                        }
                        if (gasesCanExist == true)
                        {
                            speciationgridGases.RemoveRange(removerangeindex, removerangecount);
                        }

                        //titrationinfoList
                        removerangeindex = titrationList.Count - 1;                        
                        // titrationList is trimmed by the same count, counted back from its own
                        // end.
                        removerangeindex = removerangeindex - removerangecount + 1;
                        titrationList.RemoveRange(removerangeindex, removerangecount);
                        adsorbedcomponent_IDname = dataanalysisArrayList.ToString();
                    }
                    else
                    {
                        // This area has a few needed operations that would be otherwise skipped by the method above.
                        // clears the last item added ot the components total mpl list by pH selected.
                        for (int c = 0; c < listcomponent_totalconc.Count; c++)
                        {
                            // The index taken from listcomponent_totalconc is also used on its
                            // original twin, so both must have the same length; empty lists are
                            // skipped by the -1 check.
                            removerangeindex = (listcomponent_totalconc[c] as List<string>).Count - 1;
                            if (removerangeindex > -1)
                            {
                                (listcomponent_totalconc[c] as List<string>).RemoveAt(removerangeindex);
                                (listcomponent_totalconcOriginal[c] as List<string>).RemoveAt(removerangeindex);
                            }
                        }
                    }
                }
            }

            // The pe-pH mode returns here, skipping grid completion, titration analysis and
            // plotting.
            if (redoxpepHDraw == true)
                return;

            CompletetheDataGrids();

            if (titrationCurveDesired == true)
            {
                // At least two titration rows are needed to interpolate between neighbouring
                // points.
                if (titrationList.Count > 1)
                {
                    // Make a change in case the textboxes are still empty.
                    if (txtBxTitrtionpHpoint1.Text == "" && (titrationList[titrationList.Count - 1] as List<string>).Count > 0)
                    {
                        // An empty first point defaults to the pH in column 0 of the last row, and
                        // an empty second point to the first row's pH.
                        txtBxTitrtionpHpoint1.Text = (titrationList[titrationList.Count - 1] as List<string>)[0];
                    }
                    if (txtBxTitrtionpHpoint2.Text == "" && (titrationList[0] as List<string>).Count > 0)
                    {
                        txtBxTitrtionpHpoint2.Text = (titrationList[0] as List<string>)[0];
                    }

                    bool titrationPHvalueInRange = false;
                    double titrationpHvaluestart;
                    double titrationpHvalueend;
                    double acidvalueLeft = 0;
                    double titrationZPT = 0;
                    int roundTo;
                    double valueRoundTo;
                    bool titrationZPTfound = false;
                    double acidvalueRight = 0;
                    double hvalue = 0;
                    double gvalue = 0;
                    double fvalue = 0;
                    double evalue = 0;

                    // ensure that the pH value inputed in the pH off set is within the pH range for the titration
                    titrationpHvaluestart = Convert.ToDouble(txtBxTitrtionpHpoint1.Text);
                    for (int h = 0; h < titrationList.Count; h++)
                    {                        
                        if (txtBxTitrtionpHpoint1.Text == (titrationList[h] as List<string>)[0])
                        {
                            titrationPHvalueInRange = true;
                            break;
                        }
                        if (titrationpHvaluestart < Convert.ToDouble((titrationList[h] as List<string>)[0]))
                        {
                            titrationPHvalueInRange = true;
                            txtBxTitrtionpHpoint1.Text = (titrationList[h] as List<string>)[0];
                            break;
                        }
                    }
                    // When no row matched, the pH of the last row is used.
                    if (titrationPHvalueInRange == false && titrationList.Count > 0 && (titrationList[titrationList.Count - 1] as List<string>).Count > -1)
                    {
                        txtBxTitrtionpHpoint1.Text = (titrationList[titrationList.Count - 1] as List<string>)[0];
                    }
                    titrationPHvalueInRange = false;
                    // The second pH point is snapped with the same rules as the first.
                    titrationpHvaluestart = Convert.ToDouble(txtBxTitrtionpHpoint2.Text);
                    for (int h = 0; h < titrationList.Count; h++)
                    {                        
                        if (txtBxTitrtionpHpoint2.Text == (titrationList[h] as List<string>)[0])
                        {
                            titrationPHvalueInRange = true;
                            break;
                        }
                        if (titrationpHvaluestart < Convert.ToDouble((titrationList[h] as List<string>)[0]))
                        {
                            titrationPHvalueInRange = true;
                            txtBxTitrtionpHpoint2.Text = (titrationList[h] as List<string>)[0];
                            break;
                        }
                    }
                    if (titrationPHvalueInRange == false && titrationList.Count > 0 && (titrationList[titrationList.Count - 1] as List<string>).Count > -1)
                    {
                        txtBxTitrtionpHpoint2.Text = (titrationList[titrationList.Count - 1] as List<string>)[0];
                    }

                    // Searches neighbouring row pairs for the zero point of titration; column 1
                    // holds the value whose zero is sought.
                    for (int h = 1; h < titrationList.Count; h++)
                    {
                        titrationpHvaluestart = Convert.ToDouble((titrationList[h - 1] as List<string>)[0]);
                        titrationpHvalueend = Convert.ToDouble((titrationList[h] as List<string>)[0]);

                        if (titrationConcAcidtoBaseVolumeEquivalencyMultiplier != 0.0)
                        {
                            // The left value is scaled by the acid-to-base multiplier only when
                            // that multiplier is nonzero. The right value is scaled the same way.
                            acidvalueLeft = Convert.ToDouble((titrationList[h - 1] as List<string>)[1]) / titrationConcAcidtoBaseVolumeEquivalencyMultiplier;
                        }
                        else
                        {
                            acidvalueLeft = Convert.ToDouble((titrationList[h - 1] as List<string>)[1]);
                        }
                        acidvalueRight = Convert.ToDouble((titrationList[h] as List<string>)[1]);
                        if (titrationConcAcidtoBaseVolumeEquivalencyMultiplier != 0.0)
                        {
                            acidvalueRight = acidvalueRight / titrationConcAcidtoBaseVolumeEquivalencyMultiplier;
                        }

                        // An exact zero on either side of the pair is taken as the zero point
                        // without interpolating.
                        if (acidvalueLeft == 0)
                        {
                            titrationZPT = titrationpHvaluestart;
                            titrationZPTfound = true;
                            break;
                        }

                        if (acidvalueRight == 0)
                        {
                            titrationZPT = titrationpHvalueend;
                            titrationZPTfound = true;
                            break;
                        }

                        // Interpolates on a sign change, and extrapolates when the last pair ends
                        // negative or the first pair starts positive. Example: pH 6 with 2 and pH
                        // 7 with -2 give h = 1/(-4) = -0.25 and ZPT = 6 - 2*(-0.25) = 6.5.
                        if (acidvalueLeft * acidvalueRight < 0 || (h == titrationList.Count - 1 && acidvalueRight < 0) || ((h == 1 && acidvalueLeft > 0) ? true : false))
                        {
                            // determine the postion between the two pH values to insert a zero value titration pH
                            hvalue = (titrationpHvalueend - titrationpHvaluestart) / (acidvalueRight - acidvalueLeft);
                            titrationZPT = titrationpHvaluestart - (acidvalueLeft * hvalue);

                            titrationZPTfound = true;
                            break;
                        }
                    }
                    if (titrationZPTfound == true)
                    {
                        // Decimal places follow the pH step: 0.001 gives -log10 = 3, plus one is
                        // 4; steps under 0.01 give 4; larger steps, e.g. 0.1, give 3.
                        valueRoundTo = pHincrements;
                        if (pHincrements <= 0.001)
                            roundTo = Convert.ToInt32(-(Math.Log10(valueRoundTo))) + 1;
                        else
                            if (pHincrements < 0.01)
                                roundTo = 4;
                        else
                            roundTo = 3;
                        titrationZPT = Math.Round(titrationZPT, roundTo);
                        // The rounded value is shown on the label and kept as a string in
                        // titrationZPTvalue.
                        lblZPT_pH.Text = "ZPT pH = " + titrationZPT.ToString();
                        titrationZPTvalue = titrationZPT.ToString();

                   }
                    else
                    {
                        // Both the label and the stored value carry the same not-found text.
                        lblZPT_pH.Text = "ZPT pH not found";
                        titrationZPTvalue = "ZPT pH not found";
                    }               

                    // Rebuilt from scratch each run so it holds only pH strings from the current
                    // titration rows.
                    titrationListOfValidGoTopHValues.Clear();

                    // Keeps the first and last rows and any row that is a local peak or trough in
                    // column 4 or 5 compared with its neighbours; e.g. column 4 values 1, 3, 2
                    // keep the middle row.
                    for (int h = 0; h < titrationList.Count; h++)
                    {
                        titrationPHvalueInRange = false;
                        
                        if (h > 0)
                        {
                            evalue = Convert.ToDouble((titrationList[h - 1] as List<string>)[4]);
                            fvalue = Convert.ToDouble((titrationList[h - 1] as List<string>)[5]);
                        }
                        hvalue = Convert.ToDouble((titrationList[h] as List<string>)[4]);
                        gvalue = Convert.ToDouble((titrationList[h] as List<string>)[5]);

                        if (h + 1 < titrationList.Count)
                        {
                            acidvalueLeft = Convert.ToDouble((titrationList[h + 1] as List<string>)[4]);
                            acidvalueRight = Convert.ToDouble((titrationList[h + 1] as List<string>)[5]);
                        }

                        // if sheme blocks this whole thing from happening.
                        if ((h == 0 || h == titrationList.Count - 1))
                        {
                            titrationPHvalueInRange = true;
                        }                       
                        else if (evalue > hvalue && acidvalueLeft > hvalue || 
                                 evalue < hvalue && acidvalueLeft < hvalue || 
                                 fvalue > gvalue && acidvalueRight > gvalue || 
                                 fvalue < gvalue && acidvalueRight < gvalue)
                        {
                            titrationPHvalueInRange = true;
                        }

                        // do not allow any textbox value insertions to be graphiced
                        titrationpHvaluestart = Convert.ToDouble((titrationList[h] as List<string>)[0]);
                        // Rows whose pH equals 4.5, 7, 8.3 or 10.3 exactly are always kept; the
                        // comparison is exact, so a nearby value does not match.
                        if (titrationpHvaluestart == 4.5 || titrationpHvaluestart == 7 || titrationpHvaluestart == 8.3 || titrationpHvaluestart == 10.3)
                        {
                            titrationPHvalueInRange = true;
                        }

                        if (titrationPHvalueInRange == true)
                        {
                            titrationListOfValidGoTopHValues.Add((titrationList[h] as List<string>)[0]);
                        }
                    }                  
                    // Runs after the zero point and the list of valid pH values are both set.
                    UpdateTitrationAnalysisInfo();
                }
            }

            // Plotting runs whether or not a titration curve was analysed; only the pe-pH return
            // above skips it.
            PlotODAdsorption();
        }

        #endregion
    }
}
