/*
 * Builds a pe-pH (or Eh-pH) predominance diagram. It sweeps the redox value from the start entry
 * down to the end entry and reruns the speciation at every step. After each step,
 * DrawthePredictedCurve has refilled the shared speciation tables, and two passes scan their data
 * rows for every selected element group. The first pass tracks the dominant species of any phase;
 * the second lets an aqueous species win only above the solid/liquid boundary concentration. Each
 * change of dominance between neighbouring pH rows becomes a (pH, pe) boundary point for the
 * species involved, usually found by straight-line interpolation between the rows. When the sweep
 * ends, each species' points are ordered into a closed outline in pepHDiagramBoundaries or
 * pepHDiagramBoundariesSL, the speciation tables are put back to the run at the reset redox value,
 * and PlotODpepHDiagram draws the result.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {
        /// <summary>
        /// The click does one of three things. With no speciation grid it only runs a speciation.
        /// When the button reads "Refresh" it only replots the stored outlines. Otherwise it runs
        /// the full redox sweep, which the pe loop stops early when _shouldStop is raised.
        /// </summary>
        private void BtnpepHDraw_Click(object sender, EventArgs e)
        {

            // R is the gas constant in J/(mol·K) and F the Faraday constant in C/mol. With the
            // kelvin temperature they give the factor ln(10)·R·T/F that converts between pe and Eh
            // in volts: about 0.05916 V per pe unit at 298.15 K.
            double R = 8.314462175, F = 96484.6;
            
            // The current data set's temperature is held in Celsius, so 25 becomes 298.15 K for
            // the pe/Eh conversion.
            double kelvin = Convert.ToDouble(ControlCenter.temperature[ControlCenter.currentSetNumber]) + 273.15;

            double ln10 = Math.Log(10);
            double initialpe, initialEh, originalpe, x1;
            int n, I, rememberCh4star, removeCount;
            ArrayList speciesBoundaries, speciesColorAssignments, speciesBoundariesSL, speciesColorAssignmentsSL;
            List<double> holdForUneven, tempBoundaryList_lineSegments, tempBoundaryListSL_lineSegments;

            double pe, step, limit, currentIf, previousIf, x3, y3, previousPE, lastPe, boundaryConc, gasConc;
            int k2, k3, k3previous, counter0;
            // Most of these doubles are scratch values whose roles change from branch to branch.
            // In the interpolation branches y2 and x1 usually hold the previous and current row
            // pH, y3/y4 hold the old dominant species at those rows, and x2/x3 hold the new one.
            // x1 is then overwritten with the resulting boundary pH.
            double tempMax, tempIf, y4, x2, y2, denom1, denom2, dy, dx, pHPrevious, pHPrevious2, otherX, otherPe;
            int state, iterationLimit, iterationColumn;
            bool workWithSL, dominantIsSL, previousDominantIsSL;
            double conc;
            int j2, o1, previousI;
            int otherSpecies, lowerMatch, lowerMatch2, upperMatch, upperMatch2;

            ArrayList holderA, holderB, holderC, holderD;
            int si, sc, sg;
            string t1;
            bool thereIsAProtonBalancedNonCapCondition;
            bool makelogminus6, makelogminus8;



            // An empty speciationgridpHIf means no speciation has been run yet. The sweep below
            // depends on that table's header rows and columns, so this branch only runs a
            // speciation and returns, leaving the diagram for a later click.
            if (speciationgridpHIf.Count == 0)
            {
                ///// First, determine whether a speciation grid exists, and
                ///// if NOT, run the speciation code
                if (System.Windows.Forms.MessageBox.Show("Before constructing a pe-pH diagram, you must first run a simple speciation run.\r\n\r\nClick OK to proceed, else click CANCEL", "Run speciation first", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel) return;

                ///// if user chooses to proceed, then run the speciation code
                eventCounter = 0;
                // The event counters are zeroed so that the counts shown afterwards belong to this
                // speciation alone.
                eventErrorCounter = 0;
                eventErrorCounterPink = 0;

                // The highlight curve is a horizontal line from pH 0 to pH 14 at the reset redox
                // value, drawn in whichever unit the vertical axis uses.
                zgHighlightHLineCurve_pepH.Clear();
                redoxValue_pe = Convert.ToDouble(txtBxpe_reset.Text);
                if (rdBnUsingpevalues.Checked)
                {
                    // pe is converted to Eh with the factor ln(10)·R·T/F. At 298.15 K, a pe of 4
                    // gives about 4 × 0.05916 = 0.237 V.
                    redoxValue_Eh = redoxValue_pe * ln10 * R * kelvin / F;
                    zgHighlightHLineCurve_pepH.AddPoint(0, redoxValue_pe);
                    zgHighlightHLineCurve_pepH.AddPoint(14, redoxValue_pe);
                }
                else
                {
                    // In Eh mode the box holds volts. The value is kept as Eh and divided by the
                    // same factor to get pe, so 0.237 V at 298.15 K gives pe ≈ 4.
                    redoxValue_Eh = redoxValue_pe;
                    redoxValue_pe = redoxValue_pe / ln10 / R / kelvin * F;
                    zgHighlightHLineCurve_pepH.AddPoint(0, redoxValue_Eh);
                    zgHighlightHLineCurve_pepH.AddPoint(14, redoxValue_Eh);
                }

                // The button turns pink and its text tells the user that Escape can interrupt.
                // Refresh forces the repaint before the blocking speciation call takes over the
                // thread.
                btnRedrawSpeciation.FlatAppearance.MouseOverBackColor = Color.LightPink;
                btnRedrawSpeciation.BackColor = Color.LightPink;
                btnRedrawSpeciation.Text = "Wait ... or <esc>";
                btnRedrawSpeciation.Refresh();
                zedGraphpepH.Refresh();

                // DateTime ticks are 100-nanosecond units, so the difference divided by 10,000,000
                // is seconds, rounded to three decimals. For example, 23,456,789 ticks is shown as
                // 2.346 s.
                PCtimeMarkStart1 = System.DateTime.Now.Ticks;
                BtnDrawEventDoIt();
                PCtimeMarkEnd1 = System.DateTime.Now.Ticks;
                double mtemp = Math.Round(Convert.ToDouble(PCtimeMarkEnd1 - PCtimeMarkStart1) / 10000000, 3);
                t1 = "execution time: " + mtemp.ToString() + " s";
                // The counters are listed in the order pink / red / total events.
                t1 = t1 + "\r\npink/red/event count: " + eventErrorCounterPink.ToString() + " / " + eventErrorCounter.ToString() + " / " + eventCounter.ToString();
                lblExecutionTime.Text = t1;

                // The pH-range, increment and solver setting texts in force for this speciation
                // are stored in listeditRefreshToRedraw. The same bookkeeping is repeated after a
                // completed sweep.
                listeditRefreshToRedraw[0] = txtBxStartpH.Text;
                listeditRefreshToRedraw[1] = txtBxEndpH.Text;
                listeditRefreshToRedraw[2] = txtboxfinalpHincrements.Text;
                listeditRefreshToRedraw[3] = chkBxAnalyzeEachLoop.Checked.ToString();
                listeditRefreshToRedraw[4] = txtbxMBPercentPrecision.Text;
                listeditRefreshToRedraw[5] = txtbxSCPercentDeltaTolerance.Text;
                listeditRefreshToRedraw[6] = txtBxMaxNoOfIterations.Text;
                listeditRefreshToRedraw[7] = txtbxLogSIcriteria.Text;

                btnRedrawSpeciation.Text = "Redraw Speciation";
                btnRedrawSpeciation.BackColor = Color.FromArgb(220, 232, 255);
                btnRedrawSpeciation.FlatAppearance.MouseOverBackColor = Color.FromArgb(185, 197, 220);

                for (int k = 0; k < 8; k++)
                    lastgraphdrawnoption[k] = -1111;

                // The tab to show depends on the string returned for the first tab page: index 0
                // when it equals "Model Optimization", otherwise index 2. The second case
                // therefore needs at least three pages.
                var pgT = tabOptimizationControl.TabPages[0].ToString();
                if (pgT == "Model Optimization")
                {
                    tabOptimizationControl.SelectedTab = tabOptimizationControl.TabPages[0];
                }
                else
                {
                    tabOptimizationControl.SelectedTab = tabOptimizationControl.TabPages[2];
                }

                // Returning here means one click never both runs the first speciation and sweeps
                // pe. The sweep happens on a later click, once speciationgridpHIf has rows.
                return;

            }

            ///// First, there are two events that may need processing before drawing
            //// the diagram:
            ///// 1) the user may have supplied a list of parameters to show in the diagram
            ////   that were not explicitly requested in the speciation code.
            n = listpepHmenuItems_crosslist.Count - 1;
            // The last entry of listpepHmenuItems_crosslist is the user-defined group, and an
            // empty species list for it means no selection has been confirmed. The dialog can fill
            // it, but once OK is chosen the method continues either way, and the passes below skip
            // any group whose list is empty.
            I = (listpepHmenuItems_crosslist[n] as List<int>).Count;
            if (cmbBxpepHElement.SelectedIndex == n && I == 0)
            {
                t1 = "User-defined list of items to show in the redox diagram has not yet been confirmed.\r\nPlease review and confirm the list of user-defined items to show in the diagram.";
                if (System.Windows.Forms.MessageBox.Show(t1, "Continue?", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel) return;
                new SelectpepHSpecies().ShowDialog();
            }
            ///// 2) the model may have changed in a way that has invalidated the
            /////  speciation grid
            if (btnpepHDraw.Text == "Refresh")
            {
                zedGraphpepH.ZoomOutAll(zgpepHResults);
                PlotODpepHDiagram();
                AddLabels_pepH();
                zedGraphpepH.Refresh();
                return;
            }

            ///// Now, proceed with plotting the pepH diagram.
            btnpepHDraw.FlatAppearance.MouseOverBackColor = Color.LightPink;
            btnpepHDraw.BackColor = Color.LightPink;
            btnpepHDraw.Text = "Wait ... or <esc>";
            btnpepHDraw.Refresh();
            _shouldStop = false;


            // The sweep starts at txtBxStartpe and walks down towards txtBxEndpe in steps of
            // txtboxfinalpeincrements. In Eh mode these three boxes are read as volts, because the
            // loop then treats pe as Eh.
            initialpe = Convert.ToDouble(txtBxStartpe.Text);
            limit = Convert.ToDouble(txtBxEndpe.Text);
            step = Convert.ToDouble(txtboxfinalpeincrements.Text);
            pe = initialpe;

            zgHighlightHLineCurve_pepH.Clear();
            redoxValue_pe = Convert.ToDouble(txtBxpe_reset.Text);
            // initialpe is reused to hold the reset redox value in the same unit as the sweep
            // variable. The loop compares pe with it to find the step whose speciation is kept as
            // the snapshot.
            initialpe = redoxValue_pe;
            if (rdBnUsingpevalues.Checked)
            {
                redoxValue_Eh = redoxValue_pe * ln10 * R * kelvin / F;
                zgHighlightHLineCurve_pepH.AddPoint(0, redoxValue_pe);
                zgHighlightHLineCurve_pepH.AddPoint(14, redoxValue_pe);
            }
            else
            {
                redoxValue_Eh = redoxValue_pe;
                // In Eh mode the reset value is kept as Eh, so the equality test against the Eh
                // sweep variable compares like with like.
                initialpe = redoxValue_Eh;
                redoxValue_pe = redoxValue_pe / ln10 / R / kelvin * F;
                zgHighlightHLineCurve_pepH.AddPoint(0, redoxValue_Eh);
                zgHighlightHLineCurve_pepH.AddPoint(14, redoxValue_Eh);
            }
            // Both reset values are saved here and restored after the sweep, because every step
            // overwrites redoxValue_pe and redoxValue_Eh.
            originalpe = redoxValue_pe;
            initialEh = redoxValue_Eh;

            k3previous = 0;
            conc = 0;
            // This threshold drives the second pass. An aqueous species can take a row there only
            // when its concentration exceeds this value; otherwise the largest solid, liquid or
            // gas takes the field.
            boundaryConc = Convert.ToDouble(txtBx_pepH_solidLiquidBoundaryConc.Text);
            // rememberCh4star stays -1 unless the H2CO3(0) display option is on. When set, it is
            // the column of H2CO3(0), whose value is added to CO2(0) wherever a CO2(0) amount is
            // read.
            rememberCh4star = -1;
            y2 = 0;
            previousPE = 0;
            x2 = 0;
            y4 = 0;
            x3 = 0;
            workWithSL = false;
            pHPrevious = 0;
            pHPrevious2 = 0;
            currentIf = 0;
            previousIf = 0;

            // holderA to holderD receive copies of the four speciation tables from the run at the
            // reset redox value. si, sc and sg receive the event counts of that run.
            eventCounter = 0;
            eventErrorCounter = 0;
            eventErrorCounterPink = 0;
            holderA = new ArrayList();
            holderB = new ArrayList();
            holderC = new ArrayList();
            holderD = new ArrayList();
            si = 0;
            sc = 0;
            sg = 0;
            speciesBoundaries = new ArrayList();
            speciesColorAssignments = new ArrayList();
            speciesBoundariesSL = new ArrayList();
            speciesColorAssignmentsSL = new ArrayList();

            // These are scratch lists for building the outlines after the sweep. The two temp
            // lists hold one species' pH values and matching pe values, and holdForUneven parks
            // (pe, pH) pairs whose output must wait.
            holdForUneven = new List<double>();
            tempBoundaryList_lineSegments = new List<double>();
            tempBoundaryListSL_lineSegments = new List<double>();

            // ln10ORpe is the divisor that turns the sweep variable into pe: 1 in pe mode, and the
            // Nernst factor (≈0.05916 V at 298.15 K) in Eh mode.
            double ln10ORpe=1;
            if (!rdBnUsingpevalues.Checked) ln10ORpe = ln10 * R * kelvin / F;
            // The last column of header row 0 in speciationgridpHIf is where each row's iteration
            // count sits. That count is checked against txtBxMaxNoOfIterations when marking
            // non-converged points.
            iterationColumn = (speciationgridpHIf[0] as List<string>).Count - 1;
            iterationLimit = Convert.ToInt32(txtBxMaxNoOfIterations.Text);

            // The reaction grid and the pH increment list are prepared once before the loop; only
            // the redox value changes from step to step.
            MaketheReactionGrid();
            MakelistofpHincrements(pHincrements, false);

            // All six boundary structures share one shape: one entry per menu item of
            // listpepHmenuItems_crosslist, each holding one List<double> per species in
            // listspecies_ID. speciesBoundaries* keep pH values and speciesColorAssignments* keep
            // the matching pe values at the same index. pepHDiagramBoundaries* receive the
            // finished outlines.
            pepHDiagramBoundaries.Clear();
            pepHDiagramBoundariesSL.Clear();
            speciesBoundaries.Clear();
            speciesColorAssignments.Clear();
            speciesBoundariesSL.Clear();
            speciesColorAssignmentsSL.Clear();
            for (int k1e = 0; k1e < listpepHmenuItems_crosslist.Count; k1e++)
            {
                pepHDiagramBoundaries.Add(new ArrayList());
                pepHDiagramBoundariesSL.Add(new ArrayList());
                speciesBoundaries.Add(new ArrayList());
                speciesColorAssignments.Add(new ArrayList());
                speciesBoundariesSL.Add(new ArrayList());
                speciesColorAssignmentsSL.Add(new ArrayList());
                for (int j1e = 0; j1e < listspecies_ID.Count; j1e++)
                {
                    (pepHDiagramBoundaries[k1e] as ArrayList).Add(new List<double>());
                    (pepHDiagramBoundariesSL[k1e] as ArrayList).Add(new List<double>());
                    (speciesBoundaries[k1e] as ArrayList).Add(new List<double>());
                    (speciesColorAssignments[k1e] as ArrayList).Add(new List<double>());
                    (speciesBoundariesSL[k1e] as ArrayList).Add(new List<double>());
                    (speciesColorAssignmentsSL[k1e] as ArrayList).Add(new List<double>());
                }
            }

            // redoxpepHDraw stays true during the sweep, except around the speciation at the reset
            // value, and is cleared when the method finishes.
            redoxpepHDraw = true;
            ignoreAnalyzeLoopRequest = false;

            PreparealloftheODdatagrids();


            ((PointPairList)curveSetLCerror_ResultsData[6]).Clear();
            ((PointPairList)curveSetIerror_ResultsData[6]).Clear();

            //// the following code is used to determine speed of execution
            PCtimeMark1 = System.DateTime.Now.Ticks;

            // PCtimeMarkStart1 marks the start of the whole sweep, for the total time shown on
            // lblExecutionTimepepH.
            PCtimeMarkStart1 = System.DateTime.Now.Ticks;
            // The loop finds H2CO3(0) in listspecies_ID and takes its altSpeciesID entry, which is
            // the table column added to CO2(0) amounts.
            if (ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
            {
                for (int k1e = 0; k1e < listspecies_ID.Count; k1e++)
                {
                    if (listspecies_ID[k1e] == "H2CO3(0)")
                    {
                        rememberCh4star = altSpeciesID[k1e];
                        break;
                    }
                }
            }

            // The sweep descends. The body runs while pe is at or above the end value and no stop
            // was requested, so a start value below the end value produces no steps. The bottom of
            // the loop steps pe down and clamps it, so the last step lands exactly on the end
            // value.
            while (pe >= limit && !_shouldStop)
            {
                // In Eh mode the sweep variable is Eh in volts and is divided by the Nernst
                // factor. Rounding to 12 decimals trims floating-point noise from that division.
                if (!rdBnUsingpevalues.Checked)
                {
                    redoxValue_Eh = pe;
                    redoxValue_pe = pe / ln10ORpe;
                    redoxValue_pe = Math.Round(redoxValue_pe, 12);
                }
                else
                    redoxValue_pe = pe;

                // Rows 0 and 1 of each table are headers: the gas table keeps names in row 0 and
                // units in row 1. Everything from row 2 on is removed before the new speciation
                // appends fresh rows. The gas table is trimmed only when the concentration table
                // had data rows.
                removeCount = speciationgridConcentration.Count - 2;
                if (removeCount > 0)
                {
                    speciationgridpHIf.RemoveRange(2, removeCount);
                    speciationgridConcentration.RemoveRange(2, removeCount);
                    removeCount = speciationgridGases.Count - 2;
                    if (removeCount > 0)
                        speciationgridGases.RemoveRange(2, removeCount);
                }
                // listspecies_logSI is trimmed to its first two rows in the same way,
                // independently of the other tables.
                removeCount = listspecies_logSI.Count - 2;
                if (removeCount > 0)
                    listspecies_logSI.RemoveRange(2, removeCount);

                // When the sweep reaches the reset redox value, redoxpepHDraw is cleared for that
                // one speciation, its start time is noted, and the counters are sampled. This lets
                // the counts of that single run be separated out afterwards.
                if (pe == initialpe)
                {
                    redoxpepHDraw = false;

                    PCtimeMarkStart2 = System.DateTime.Now.Ticks;

                    si = eventCounter;
                    sc = eventErrorCounter;
                    sg = eventErrorCounterPink;
                }
                showprogress = true;
                // Runs the speciation for the current redox value and refills each table from row
                // 2 onward. The passes below read only those rows.
                DrawthePredictedCurve(true);
                if (pe == initialpe)
                {
                    // Each row is copied string by string into new lists, so the snapshot shares
                    // no row objects with the tables that later steps trim and refill.
                    redoxpepHDraw = true;
                    //  create copies of the speciation data before it is later modified
                    //  by DrawthePredictedCurve.
                    holderA.Clear();
                    holderB.Clear();
                    holderC.Clear();
                    holderD.Clear();
                    for (int k1e = 0; k1e < speciationgridConcentration.Count; k1e++)
                    {
                        holderA.Add(new List<string>());
                        for (int j1e = 0; j1e < (speciationgridConcentration[k1e] as List<string>).Count; j1e++)
                            (holderA[k1e] as List<string>).Add((speciationgridConcentration[k1e] as List<string>)[j1e]);
                    }
                    for (int k1e = 0; k1e < speciationgridGases.Count; k1e++)
                    {
                        holderB.Add(new List<string>());
                        for (int j1e = 0; j1e < (speciationgridGases[k1e] as List<string>).Count; j1e++)
                            (holderB[k1e] as List<string>).Add((speciationgridGases[k1e] as List<string>)[j1e]);
                    }
                    for (int k1e = 0; k1e < speciationgridpHIf.Count; k1e++)
                    {
                        holderC.Add(new List<string>());
                        for (int j1e = 0; j1e < (speciationgridpHIf[k1e] as List<string>).Count; j1e++)
                            (holderC[k1e] as List<string>).Add((speciationgridpHIf[k1e] as List<string>)[j1e]);
                    }
                    for (int k1e = 0; k1e < listspecies_logSI.Count; k1e++)
                    {
                        holderD.Add(new List<string>());
                        for (int j1e = 0; j1e < (listspecies_logSI[k1e] as List<string>).Count; j1e++)
                            (holderD[k1e] as List<string>).Add((listspecies_logSI[k1e] as List<string>)[j1e]);
                    }

                    PCtimeMarkEnd2 = System.DateTime.Now.Ticks;

                    // The counter differences give the number of events, red errors and pink
                    // errors produced by this one speciation.
                    si = eventCounter - si;
                    sc = eventErrorCounter - sc;
                    sg = eventErrorCounterPink - sg;
                }


                for (int k1s = 0; k1s < listpepHmenuItems_crosslist.Count; k1s++)
                {
                    if ((listpepHmenuItems_crosslist[k1s] as List<int>).Count > 0)
                    {
                        k2 = -1;
                        k3 = -1;
                        previousI = -1;
                        for (int k1 = 2; k1 < speciationgridConcentration.Count; k1++)
                        {
                            // Per row, tempMax tracks the largest concentration and tempIf the
                            // largest partial pressure among gases whose concentration reads
                            // "Infinite".
                            tempMax = 0;
                            tempIf = 0;
                            conc = 0;
                            j2 = -1;
                            I = -1;
                            for (int j1 = 0; j1 < (listpepHmenuItems_crosslist[k1s] as List<int>).Count; j1++)
                            {
                                o1 = (listpepHmenuItems_crosslist[k1s] as List<int>)[j1];

                                // A finite entry is read directly. An "Infinite" gas entry is
                                // replaced by its partial pressure, found by matching the species
                                // name in row 0 of the gas table and "atm." in row 1. k3 records
                                // that gas-table column, and the pressure also joins the ranking
                                // through conc.
                                if ((speciationgridConcentration[k1] as List<string>)[o1] != "Infinite")
                                    conc = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[o1]);

                                else if (listspecies_ID[o1].EndsWith("(g)")) //// "Infinite"
                                {
                                    for (int k = 0; k < (speciationgridGases[0] as List<string>).Count; k++)
                                    {
                                        if ((speciationgridGases[0] as List<string>)[k] == listspecies_ID[o1] && (speciationgridGases[1] as List<string>)[k] == "atm.")
                                        {
                                            gasConc = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k]);
                                            conc = gasConc;
                                            if (gasConc > tempIf)
                                            {
                                                tempIf = gasConc;
                                                k3 = k;
                                                j2 = k;
                                                I = o1;
                                            }
                                            break;
                                        }
                                    }
                                }
                                else if (listspecies_ID[o1].EndsWith("(s)") || listspecies_ID[o1].EndsWith("(ℓ)"))
                                {
                                    if (cmbBxpepHElement.Items[k1s].ToString() == "show only solids")
                                    {
                                        workWithSL = true;
                                        j2 = o1;
                                        I = o1;
                                    }
                                }

                                // With the H2CO3(0) display on, CO2(0) is ranked by the sum of its
                                // own column and the H2CO3(0) column; for example, 2e-4 + 3e-4 =
                                // 5e-4.
                                if (listspecies_ID[o1] == "CO2(0)" && rememberCh4star > -1)
                                    conc += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);


                                // Because the test is strict, a later species replaces an earlier
                                // one only with a larger value, so on a tie the species listed
                                // first keeps the row. If every amount is 0 and neither special
                                // branch chose a species, j2 stays -1.
                                if (conc > tempMax)
                                {
                                    tempMax = conc;
                                    j2 = o1;
                                    I = o1;

                                }

                            }
                            thereIsAProtonBalancedNonCapCondition = false;

                            // When dominance changes after the first data row, the raw strings of
                            // the old and new dominant at this row and the previous row are
                            // concatenated. If any of them reads "Infinite", the flag is set and
                            // the interpolating branch below is skipped.
                            if (j2 != k2 && k1 > 2)
                            {
                                t1 = "";
                                if (k2 > -1 && !listspecies_ID[k2].EndsWith("(g)"))
                                {
                                    t1 += (speciationgridConcentration[k1] as List<string>)[k2];
                                    t1 += (speciationgridConcentration[k1 - 1] as List<string>)[k2];
                                }
                                else if (k3previous > -1 && speciationgridGases.Count > 0 && k3previous < (speciationgridGases[k1] as List<string>).Count && k3previous < (speciationgridGases[k1 - 1] as List<string>).Count)
                                {
                                    t1 += (speciationgridGases[k1] as List<string>)[k3previous];
                                    t1 += (speciationgridGases[k1 - 1] as List<string>)[k3previous];
                                }
                                if (j2 > -1 && !listspecies_ID[j2].EndsWith("(g)"))
                                {
                                    t1 += (speciationgridConcentration[k1] as List<string>)[j2];
                                    t1 += (speciationgridConcentration[k1 - 1] as List<string>)[j2];
                                }
                                else if (k3 > -1 && speciationgridGases.Count > 0 && k3 < (speciationgridGases[k1] as List<string>).Count && k3 < (speciationgridGases[k1 - 1] as List<string>).Count)
                                {
                                    t1 += (speciationgridGases[k1] as List<string>)[k3];
                                    t1 += (speciationgridGases[k1 - 1] as List<string>)[k3];
                                }
                                if (t1.Contains("Infinite"))
                                    thereIsAProtonBalancedNonCapCondition = true;
                            }

                            // This branch handles the first appearance of a dominant species in
                            // the group (k2 is -1), or the last data row while one is present. The
                            // point opens or closes that species' range at this pe.
                            if ((k2 == -1 || k1 == speciationgridConcentration.Count - 1) && j2 > -1)
                            {
                                if (k2 == -1)
                                {
                                    // If the first appearance falls on the first or last data row,
                                    // that row's pH is used directly and no interpolation is done.
                                    if (k1 == 2 || k1 == speciationgridpHIf.Count - 1)
                                    {
                                        k3previous = k3;
                                        previousI = I;
                                        x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);
                                        goto Label_BeforeSequenceForMasterList;
                                    }
                                }

                                // A species first dominating on an inner row has its concentration
                                // line through this row and the next extended back to zero; here
                                // previousIf holds the next row's pH. Example: pH 6 → 2e-4 and pH
                                // 6.5 → 6e-4 give a slope of 8e-4 per pH unit, an intercept of
                                // -4.6e-3, and a boundary at pH 5.75.
                                if (k2 == -1 && k1 < speciationgridpHIf.Count - 1)
                                {
                                    k3previous = k3;
                                    previousI = I;
                                    currentIf = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);
                                    previousIf = Convert.ToDouble((speciationgridpHIf[k1 + 1] as List<string>)[0]);

                                    // For a gas, column k3 of the gas table is read when
                                    // gasVolumeIsInfinite is set. Every other amount comes from
                                    // the concentration table at the species column. This read
                                    // rule and the CO2(0) addition recur in every branch below.
                                    if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                        y4 = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k3]);
                                    else
                                        y4 = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[j2]);
                                    if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                        y4 += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);

                                    if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                        x3 = Convert.ToDouble((speciationgridGases[k1 + 1] as List<string>)[k3]);
                                    else
                                        x3 = Convert.ToDouble((speciationgridConcentration[k1 + 1] as List<string>)[j2]);
                                    if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                        x3 += Convert.ToDouble((speciationgridConcentration[k1 + 1] as List<string>)[rememberCh4star]);

                                    denom1 = (x3 - y4) / (previousIf - currentIf);
                                    denom2 = y4 - currentIf * denom1;
                                    x1 = -denom2 / denom1;
                                }
                                else
                                    x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);

                            // The point goes to previousI, which the first-appearance cases have
                            // just set to the current species. A species whose list holds only one
                            // point on the last data row gets the same point again, so it has both
                            // a start and an end.
                            Label_BeforeSequenceForMasterList:
                                if (previousI > -1)
                                {
                                    ((speciesBoundaries[k1s] as ArrayList)[previousI] as List<double>).Add(x1);
                                    ((speciesColorAssignments[k1s] as ArrayList)[previousI] as List<double>).Add(pe);
                                }
                                if (previousI > -1 && ((speciesBoundaries[k1s] as ArrayList)[I] as List<double>).Count == 1 && k1 == speciationgridpHIf.Count - 1)
                                {
                                    ((speciesBoundaries[k1s] as ArrayList)[I] as List<double>).Add(x1);
                                    ((speciesColorAssignments[k1s] as ArrayList)[I] as List<double>).Add(pe);
                                }
                            }
                            else if (j2 != k2 && j2 > -1 && !thereIsAProtonBalancedNonCapCondition)
                            {
                                y2 = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);
                                if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    y3 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3previous]);
                                else
                                    y3 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[k2]);
                                if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                    y3 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    x2 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3]);
                                else
                                    x2 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[j2]);
                                if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                    x2 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);

                                if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    y4 = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k3previous]);
                                else
                                    y4 = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[k2]);
                                if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                    y4 += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);

                                if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    x3 = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k3]);
                                else
                                    x3 = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[j2]);
                                if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                    x3 += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);

                                denom1 = (y3 - y4) / (y2 - x1);
                                denom2 = y4 - x1 * denom1;
                                dy = (x2 - x3) / (y2 - x1);
                                dx = x3 - x1 * dy;
                                // Equal slopes mean parallel lines with no single crossing, so the
                                // midpoint of the two rows' pH is used. Either way the point is
                                // added to both species, so each outline contains the dividing
                                // line.
                                if (denom1 == dy)
                                    x1 = (x1 + y2) / 2;
                                else
                                    x1 = (denom2 - dx) / (dy - denom1);

                                ((speciesBoundaries[k1s] as ArrayList)[previousI] as List<double>).Add(x1);
                                ((speciesColorAssignments[k1s] as ArrayList)[previousI] as List<double>).Add(pe);

                                ((speciesBoundaries[k1s] as ArrayList)[I] as List<double>).Add(x1);
                                ((speciesColorAssignments[k1s] as ArrayList)[I] as List<double>).Add(pe);
                            }
                            else if (j2 != k2 && j2 > -1 && workWithSL != false && previousI > -1)
                            {
                                y2 = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);
                                x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);
                                x1 = (y2 + x1) / 2.0;
                                ((speciesBoundaries[k1s] as ArrayList)[previousI] as List<double>).Add(x1);
                                ((speciesColorAssignments[k1s] as ArrayList)[previousI] as List<double>).Add(pe);

                                ((speciesBoundaries[k1s] as ArrayList)[I] as List<double>).Add(x1);
                                ((speciesColorAssignments[k1s] as ArrayList)[I] as List<double>).Add(pe);
                            }
                            else if (j2 != k2 && j2 == -1)
                            {
                                // From the third data row on, the old species' line through the
                                // two previous rows is extended to zero. The result is held
                                // between the previous and current row pH, with pHPrevious2 reused
                                // to hold the current pH as the upper limit. Example: pH 5 → 3e-4
                                // and pH 5.5 → 1e-4 give a slope of -4e-4 and zero at pH 5.75,
                                // which stays 5.75 when the current row is at pH 6.
                                if (k1 > 3)
                                {
                                    x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);
                                    pHPrevious = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);
                                    pHPrevious2 = Convert.ToDouble((speciationgridpHIf[k1 - 2] as List<string>)[0]);

                                    if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                        y3 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3previous]);
                                    else
                                        y3 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[k2]);
                                    if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                        y3 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                    if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                        x2 = Convert.ToDouble((speciationgridGases[k1 - 2] as List<string>)[k3previous]);
                                    else
                                        x2 = Convert.ToDouble((speciationgridConcentration[k1 - 2] as List<string>)[k2]);
                                    if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                        x2 += Convert.ToDouble((speciationgridConcentration[k1 - 2] as List<string>)[rememberCh4star]);

                                    dy = (x2 - y3) / (pHPrevious2 - pHPrevious);
                                    dx = y3 - pHPrevious * dy;

                                    pHPrevious2 = x1;
                                    if (dy != 0)
                                        x1 = -dx / dy;
                                    else
                                        x1 = (pHPrevious + x1) / 2.0;

                                    if (x1 > pHPrevious2)
                                        x1 = pHPrevious2;
                                    else if (x1 < pHPrevious)
                                        x1 = pHPrevious;

                                    ((speciesBoundaries[k1s] as ArrayList)[previousI] as List<double>).Add(x1);
                                    ((speciesColorAssignments[k1s] as ArrayList)[previousI] as List<double>).Add(pe);
                                }
                                else
                                {
                                    // There are too few earlier rows to extrapolate, so the old
                                    // range ends midway between the previous and current row pH.
                                    x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);
                                    pHPrevious = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);

                                    x1 = (pHPrevious + x1) / 2.0;

                                    ((speciesBoundaries[k1s] as ArrayList)[previousI] as List<double>).Add(x1);
                                    ((speciesColorAssignments[k1s] as ArrayList)[previousI] as List<double>).Add(pe);
                                }

                            }

                            // The current row's choice becomes the reference for the next row's
                            // comparison.
                            k2 = j2;
                            previousI = I;
                        }

                    }
                }



                // The second pass applies the solid/liquid rule. For each row a solid, liquid or
                // gas candidate is found first, and any aqueous species above boundaryConc then
                // overrides it. dominantIsSL and previousDominantIsSL record which kind won on
                // this row and the previous one, and that pair selects the boundary method below.
                // The results go to the SL lists.
                for (int k1l = 0; k1l < listpepHmenuItems_crosslist.Count; k1l++)
                {
                    if ((listpepHmenuItems_crosslist[k1l] as List<int>).Count > 0)
                    {
                        k2 = -1;
                        k3previous = -1;
                        previousDominantIsSL = false;
                        previousI = -1;

                        for (int k1 = 2; k1 < speciationgridConcentration.Count; k1++)
                        {
                            tempMax = 0;
                            tempIf = 0;
                            dominantIsSL = false;
                            j2 = -1;
                            k3 = -1;
                            I = -1;
                            // The candidate among solids, liquids and gases is the largest finite
                            // concentration, or an "Infinite" gas's partial pressure from the gas
                            // table. k3 keeps the candidate's column; j2 is set here only in the
                            // infinite-gas case.
                            for (int j1 = 0; j1 < (listpepHmenuItems_crosslist[k1l] as List<int>).Count; j1++)
                            {
                                o1 = (listpepHmenuItems_crosslist[k1l] as List<int>)[j1];

                                if (listspecies_ID[o1].EndsWith("(g)") || listspecies_ID[o1].EndsWith("(s)") || listspecies_ID[o1].EndsWith("(ℓ)"))
                                {
                                    if ((speciationgridConcentration[k1] as List<string>)[o1] != "Infinite")
                                    {
                                        gasConc = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[o1]);
                                        if (gasConc > tempIf)
                                        {
                                            tempIf = gasConc;
                                            k3 = o1;
                                            I = o1;
                                            dominantIsSL = true;
                                        }
                                    }
                                    else if (listspecies_ID[o1].EndsWith("(g)")) //// "Infinite"
                                    {
                                        for (int k = 0; k < (speciationgridGases[0] as List<string>).Count; k++)
                                        {
                                            if ((speciationgridGases[0] as List<string>)[k] == listspecies_ID[o1] && (speciationgridGases[1] as List<string>)[k] == "atm.")
                                            {
                                                gasConc = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k]);
                                                if (gasConc > tempIf)
                                                {
                                                    tempIf = gasConc;
                                                    k3 = k;
                                                    j2 = k;
                                                    I = o1;
                                                    dominantIsSL = true;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // Aqueous species compete only with each other and must exceed
                            // boundaryConc. With boundaryConc at 1e-6, a solid at 1e-4 and an
                            // aqueous species at 5e-7 leaves the solid dominant. Raise the aqueous
                            // species to 2e-6 and it wins, even though the solid's value is
                            // larger.
                            for (int j1 = 0; j1 < (listpepHmenuItems_crosslist[k1l] as List<int>).Count; j1++)
                            {
                                o1 = (listpepHmenuItems_crosslist[k1l] as List<int>)[j1];
                                if (!listspecies_ID[o1].EndsWith("(g)") && !listspecies_ID[o1].EndsWith("(s)") && !listspecies_ID[o1].EndsWith("(ℓ)"))
                                    conc = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[o1]);
                                else
                                    conc = 0;
                                if (listspecies_ID[o1] == "CO2(0)" && rememberCh4star > -1)
                                    conc += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);

                                if (conc > tempMax && conc > boundaryConc)
                                {
                                    tempMax = conc;
                                    j2 = o1;
                                    I = o1;
                                    dominantIsSL = false;
                                }
                            }


                            // No aqueous species passed the threshold, so the solid/liquid/gas
                            // candidate's column becomes the row's dominant column. With no
                            // candidate either, j2 stays -1.
                            if (j2 == -1)
                            {
                                if (dominantIsSL)
                                {
                                    j2 = k3;
                                }
                            }
                          
                            thereIsAProtonBalancedNonCapCondition = false;
                            // This is the same "Infinite" screen as in the first pass, but from
                            // the third data row on it also looks two rows back.
                            if (j2 != k2 && k1 > 2)
                            {
                                t1 = "";
                                if (k2 > -1 && !listspecies_ID[k2].EndsWith("(g)"))
                                {
                                    t1 += (speciationgridConcentration[k1] as List<string>)[k2];
                                    t1 += (speciationgridConcentration[k1 - 1] as List<string>)[k2];
                                    if (k1 > 3)
                                        t1 += (speciationgridConcentration[k1 - 2] as List<string>)[k2];
                                    if (speciationgridpHIf.Count >3 && speciationgridConcentration.Count < (k1+1))
                                        t1 += (speciationgridConcentration[k1+1] as List<string>)[k2];
                                }
                                else if (k3previous > -1 && speciationgridGases.Count > 0 && (speciationgridGases[k1] as List<string>).Count > k3previous)
                                {
                                    t1 += (speciationgridGases[k1] as List<string>)[k3previous];
                                    t1 += (speciationgridGases[k1 - 1] as List<string>)[k3previous];
                                    if (k1 > 3)
                                        t1 += (speciationgridGases[k1 - 2] as List<string>)[k3previous];
                                    if (speciationgridpHIf.Count >3 && speciationgridGases.Count < (k1+1))
                                        t1 += (speciationgridGases[k1 + 1] as List<string>)[k3previous];
                                }
                                if (j2 > -1 && !listspecies_ID[j2].EndsWith("(g)"))
                                {
                                    t1 += (speciationgridConcentration[k1] as List<string>)[j2];
                                    t1 += (speciationgridConcentration[k1 - 1] as List<string>)[j2];
                                    if (k1 > 3)
                                        t1 += (speciationgridConcentration[k1 - 2] as List<string>)[j2];
                                    if (speciationgridpHIf.Count >3 && speciationgridConcentration.Count < (k1+1))
                                        t1 += (speciationgridConcentration[k1 + 1] as List<string>)[j2];
                                }
                                else if (k3 > -1 && speciationgridGases.Count > 0 && (speciationgridGases[k1] as List<string>).Count > k3)
                                {
                                    t1 += (speciationgridGases[k1] as List<string>)[k3];
                                    t1 += (speciationgridGases[k1 - 1] as List<string>)[k3];
                                    if (k1 > 3)
                                        t1 += (speciationgridGases[k1 - 2] as List<string>)[k3];
                                    if (speciationgridpHIf.Count >3 && speciationgridGases.Count < (k1+1))
                                        t1 += (speciationgridGases[k1 + 1] as List<string>)[k3];
                                }

                                if (t1.Contains("Infinite"))
                                    thereIsAProtonBalancedNonCapCondition = true;
                            }


                            // This branch opens a range (the group's first dominant) or closes one
                            // on the last data row with the dominant unchanged, provided no value
                            // involved reads "Infinite". At the first appearance, k2, k3previous
                            // and previousI are set so that later rows compare against this
                            // species.
                            if (!thereIsAProtonBalancedNonCapCondition && j2 > -1 && (k2 == -1 || (j2 == k2 && k1 == speciationgridConcentration.Count - 1)))
                            {
                                if (k2 == -1)
                                {
                                    k3previous = k3;
                                    k2 = j2;
                                    previousI = I;
                                }
                                // When j2 equals the candidate column k3, the row's own pH is the
                                // edge. Otherwise the edge is the pH where the aqueous species'
                                // concentration line reaches boundaryConc, built from the previous
                                // row or, on the first data row, from the next one.
                                if (j2 == k3)
                                    x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);
                                else
                                {
                                    x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);

                                    if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                        x3 = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k3]);
                                    else
                                        x3 = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[j2]);
                                    if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                        x3 += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);

                                    if (k1 > 2)
                                    {
                                        y2 = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);

                                        if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                            x2 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3]);
                                        else
                                            x2 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[j2]);
                                        if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                            x2 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                        previousPE = x1;
                                    }
                                    else if (speciationgridpHIf.Count > 3)
                                    {
                                        y2 = Convert.ToDouble((speciationgridpHIf[k1 + 1] as List<string>)[0]);

                                        if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                            x2 = Convert.ToDouble((speciationgridGases[k1 + 1] as List<string>)[k3]);
                                        else
                                            x2 = Convert.ToDouble((speciationgridConcentration[k1 + 1] as List<string>)[j2]);
                                        if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                            x2 += Convert.ToDouble((speciationgridConcentration[k1 + 1] as List<string>)[rememberCh4star]);

                                        previousPE = y2;
                                    }

                                    // The line runs through (y2, x2) and (x1, x3). With
                                    // boundaryConc at 1e-6, pH 5 → 4e-7 and pH 5.5 → 1.4e-6 give a
                                    // slope of 2e-6, an intercept of -9.6e-6, and a crossing at pH
                                    // 5.3. A zero slope leaves x1 at the current row's pH.
                                    dy = (x2 - x3) / (y2 - x1);
                                    dx = x3 - x1 * dy;

                                    if (dy != 0)
                                        x1 = (boundaryConc - dx) / dy;

                                    // When two rows were available, a crossing outside their pH
                                    // span is replaced by the current row's pH.
                                    if (k1 > 2 && x1 < y2)
                                        x1 = previousPE;
                                    else if (k1 == 2 && x1 < Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]))
                                        x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);

                                    if (x1 > previousPE && k1 > 2)
                                    {
                                        x1 = previousPE;
                                    }
                                    else if (x1 > previousPE && k1 == 2)
                                    {
                                        x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);
                                    }
                                }

                                ((speciesBoundariesSL[k1l] as ArrayList)[I] as List<double>).Add(x1);
                                ((speciesColorAssignmentsSL[k1l] as ArrayList)[I] as List<double>).Add(pe);

                                // A species whose SL list holds only one point on the last data
                                // row gets that row's pH as a second point.
                                if (((speciesBoundariesSL[k1l] as ArrayList)[I] as List<double>).Count == 1 && k1 == speciationgridpHIf.Count-1)
                                {
                                    x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);
                                    ((speciesBoundariesSL[k1l] as ArrayList)[I] as List<double>).Add(x1);
                                    ((speciesColorAssignmentsSL[k1l] as ArrayList)[I] as List<double>).Add(pe);
                                }
                            }
                            else if (!thereIsAProtonBalancedNonCapCondition && j2 != k2 && j2 > -1 && k2 > -1 && !dominantIsSL && !previousDominantIsSL)
                            {
                                y2 = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);

                                if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    y3 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3previous]);
                                else
                                    y3 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[k2]);
                                if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                    y3 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    x2 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3]);
                                else
                                    x2 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[j2]);
                                if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                    x2 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);

                                if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    y4 = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k3previous]);
                                else
                                    y4 = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[k2]);
                                if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                    y4 += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);

                                if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    x3 = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k3]);
                                else
                                    x3 = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[j2]);
                                if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                    x3 += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);


                                denom1 = (y3 - y4) / (y2 - x1);
                                denom2 = y4 - x1 * denom1;
                                dy = (x2 - x3) / (y2 - x1);
                                dx = x3 - x1 * dy;
                                if (denom1 == dy)
                                    x1 = (x1 + y2) / 2;
                                else
                                    x1 = (denom2 - dx) / (dy - denom1);

                                ((speciesBoundariesSL[k1l] as ArrayList)[previousI] as List<double>).Add(x1);
                                ((speciesColorAssignmentsSL[k1l] as ArrayList)[previousI] as List<double>).Add(pe);

                                ((speciesBoundariesSL[k1l] as ArrayList)[I] as List<double>).Add(x1);
                                ((speciesColorAssignmentsSL[k1l] as ArrayList)[I] as List<double>).Add(pe);
                            }
                            else if (!thereIsAProtonBalancedNonCapCondition && j2 != k2 && j2 > -1 && k2 > -1 && !dominantIsSL && previousDominantIsSL != false)
                            {
                                y2 = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);

                                if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    x2 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3]);
                                else
                                    x2 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[j2]);
                                if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                    x2 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);

                                if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    x3 = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k3]);
                                else
                                    x3 = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[j2]);
                                if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                    x3 += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);
                                previousPE = x1;

                                dy = (x2 - x3) / (y2 - x1);
                                dx = x3 - x1 * dy;

                                if (dy != 0)
                                    x1 = (boundaryConc - dx) / dy;

                                if (x1 < y2)
                                    x1 = y2;
                                else if (x1 > previousPE)
                                    x1 = previousPE;

                                ((speciesBoundariesSL[k1l] as ArrayList)[I] as List<double>).Add(x1);
                                ((speciesColorAssignmentsSL[k1l] as ArrayList)[I] as List<double>).Add(pe);


                                // The old solid/liquid/gas species shares that edge if it still
                                // has a positive amount on the current row. Otherwise, from the
                                // third data row on, its line through the two previous rows is
                                // extended to zero and kept between the previous row's pH and the
                                // new edge, so the old range ends no later than the new one
                                // begins.
                                if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    conc = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k3previous]);
                                else
                                    conc = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[k2]);
                                if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                    conc += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);

                                if (conc > 0)
                                {
                                    ((speciesBoundariesSL[k1l] as ArrayList)[previousI] as List<double>).Add(x1);
                                    ((speciesColorAssignmentsSL[k1l] as ArrayList)[previousI] as List<double>).Add(pe);
                                }
                                else if (k1 > 3)
                                {
                                    previousPE = x1;
                                    x1 = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);
                                    y2 = Convert.ToDouble((speciationgridpHIf[k1 - 2] as List<string>)[0]);

                                    if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                        x2 = Convert.ToDouble((speciationgridGases[k1 - 2] as List<string>)[k3previous]);
                                    else
                                        x2 = Convert.ToDouble((speciationgridConcentration[k1 - 2] as List<string>)[k2]);
                                    if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                        x2 += Convert.ToDouble((speciationgridConcentration[k1 - 2] as List<string>)[rememberCh4star]);

                                    if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                        y3 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3previous]);
                                    else
                                        y3 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[k2]);
                                    if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                        y3 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                    dy = (x2 - y3) / (y2 - x1);
                                    dx = y3 - x1 * dy;

                                    if (dy != 0)
                                        x1 = -dx / dy;
                                    else
                                        x1 = previousPE;

                                    if (x1 > previousPE)
                                        x1 = previousPE;
                                    else if (x1 < Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]))
                                        x1 = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);

                                    ((speciesBoundariesSL[k1l] as ArrayList)[previousI] as List<double>).Add(x1);
                                    ((speciesColorAssignmentsSL[k1l] as ArrayList)[previousI] as List<double>).Add(pe);
                                }
                            }
                            else if (!thereIsAProtonBalancedNonCapCondition && j2 != k2 && j2 > -1 && k2 > -1 && dominantIsSL != false && !previousDominantIsSL)
                            {
                                y2 = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);

                                if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    x2 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3previous]);
                                else
                                    x2 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[k2]);
                                if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                    x2 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);

                                if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    x3 = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k3previous]);
                                else
                                    x3 = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[k2]);
                                if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                    x3 += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);
                                previousPE = x1;

                                dy = (x2 - x3) / (y2 - x1);
                                dx = x3 - x1 * dy;

                                if (dy != 0)
                                    x1 = (boundaryConc - dx) / dy;

                                if (x1 < y2)
                                    x1 = y2;
                                else if (x1 > previousPE)
                                    x1 = previousPE;

                                ((speciesBoundariesSL[k1l] as ArrayList)[previousI] as List<double>).Add(x1);
                                ((speciesColorAssignmentsSL[k1l] as ArrayList)[previousI] as List<double>).Add(pe);

                                // The new species takes the same edge if it already had a positive
                                // amount on the previous row. Otherwise its line between the two
                                // rows is extended to zero, and the result is kept between that
                                // edge and the current row's pH.
                                if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                    conc = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3]);
                                else
                                    conc = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[j2]);
                                if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                    conc += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                if (conc > 0)
                                {
                                    ((speciesBoundariesSL[k1l] as ArrayList)[I] as List<double>).Add(x1);
                                    ((speciesColorAssignmentsSL[k1l] as ArrayList)[I] as List<double>).Add(pe);
                                }
                                else
                                {
                                    previousPE = x1;
                                    x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);
                                    y2 = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);

                                    if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                        x2 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3]);
                                    else
                                        x2 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[j2]);
                                    if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                        x2 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                    if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                        y3 = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k3]);
                                    else
                                        y3 = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[j2]);
                                    if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                        y3 += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);

                                    dy = (x2 - y3) / (y2 - x1);
                                    dx = y3 - x1 * dy;

                                    if (dy != 0)
                                        x1 = -dx / dy;
                                    else
                                        x1 = previousPE;

                                    if (x1 > Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]))
                                        x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);
                                    else if (x1 < previousPE)
                                        x1 = previousPE;

                                    ((speciesBoundariesSL[k1l] as ArrayList)[I] as List<double>).Add(x1);
                                    ((speciesColorAssignmentsSL[k1l] as ArrayList)[I] as List<double>).Add(pe);
                                }
                            }
                            else if (!thereIsAProtonBalancedNonCapCondition && j2 == -1 && k2 > -1)
                            {
                                // The group loses its dominant on this row. After a solid, liquid
                                // or gas, the end starts at the previous row's pH. From the fourth
                                // data row on, it becomes the old species' zero crossing from the
                                // two rows before: a crossing past the current row is replaced by
                                // the midpoint of the previous and current rows, and one before
                                // the previous row by the previous row's pH.
                                if (previousDominantIsSL)
                                {
                                    x1 = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);
                                    if (k1 -1> 2)
                                    {
                                        y2 = Convert.ToDouble((speciationgridpHIf[k1 - 2] as List<string>)[0]);

                                        if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                            x2 = Convert.ToDouble((speciationgridGases[k1 - 2] as List<string>)[k3previous]);
                                        else
                                            x2 = Convert.ToDouble((speciationgridConcentration[k1 - 2] as List<string>)[k2]);
                                        if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                            x2 += Convert.ToDouble((speciationgridConcentration[k1 - 2] as List<string>)[rememberCh4star]);

                                        if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                            y3 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3previous]);
                                        else
                                            y3 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[k2]);
                                        if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                            y3 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                        dy = (x2 - y3) / (y2 - x1);
                                        dx = y3 - x1 * dy;
                                        previousPE = x1;
                                        if (dy != 0)
                                            x1 = -dx / dy;

                                        if (x1 > Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]))
                                            x1 = (Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]) + previousPE) / 2;
                                        else if (x1 < previousPE)
                                            x1 = previousPE;
                                    }
                                }
                                else
                                {
                                    // After an aqueous species, the end is where its line between
                                    // the previous and current rows drops to boundaryConc, but
                                    // never below the first data row's pH. If the two rows have
                                    // the same pH, the calculation is skipped and the current pH
                                    // is kept.
                                    y2 = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);

                                    if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                        x2 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3previous]);
                                    else
                                        x2 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[k2]);
                                    if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                        x2 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                    x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);

                                    if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                        x3 = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k3previous]);
                                    else
                                        x3 = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[k2]);
                                    if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                        x3 += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);

                                    if (y2 - x1 != 0)
                                    {
                                        dy = (x2 - x3) / (y2 - x1);
                                        dx = x3 - x1 * dy;
                                        if (dy != 0)
                                            x1 = (boundaryConc - dx) / dy;

                                        if (x1 < Convert.ToDouble((speciationgridpHIf[2] as List<string>)[0]))
                                            x1 = Convert.ToDouble((speciationgridpHIf[2] as List<string>)[0]);
                                    }
                                }
                                ((speciesBoundariesSL[k1l] as ArrayList)[previousI] as List<double>).Add(x1);
                                ((speciesColorAssignmentsSL[k1l] as ArrayList)[previousI] as List<double>).Add(pe);
                            }
                            else if (!thereIsAProtonBalancedNonCapCondition && j2 != k2 && j2 > -1 && k2 > -1)
                            {
                                // The remaining combination is one solid, liquid or gas replacing
                                // another. Their lines cross as in the aqueous case. On the last
                                // data row the new species also gets that row's pH as an end point
                                // when the crossing differs from it, and the single-point
                                // safeguard applies too.
                                if (dominantIsSL)
                                {
                                    if (previousDominantIsSL)
                                    {
                                        y2 = Convert.ToDouble((speciationgridpHIf[k1 - 1] as List<string>)[0]);

                                        if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                            y3 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3previous]);
                                        else
                                            y3 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[k2]);
                                        if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                            y3 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                        if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                            x2 = Convert.ToDouble((speciationgridGases[k1 - 1] as List<string>)[k3]);
                                        else
                                            x2 = Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[j2]);
                                        if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                            x2 += Convert.ToDouble((speciationgridConcentration[k1 - 1] as List<string>)[rememberCh4star]);

                                        x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);

                                        if (listspecies_ID[k2].EndsWith("(g)") && gasVolumeIsInfinite)
                                            y4 = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k3previous]);
                                        else
                                            y4 = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[k2]);
                                        if (listspecies_ID[k2] == "CO2(0)" && rememberCh4star > -1)
                                            y4 += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);

                                        if (listspecies_ID[j2].EndsWith("(g)") && gasVolumeIsInfinite)
                                            x3 = Convert.ToDouble((speciationgridGases[k1] as List<string>)[k3]);
                                        else
                                            x3 = Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[j2]);
                                        if (listspecies_ID[j2] == "CO2(0)" && rememberCh4star > -1)
                                            x3 += Convert.ToDouble((speciationgridConcentration[k1] as List<string>)[rememberCh4star]);

                                        denom1 = (y3 - y4) / (y2 - x1);
                                        denom2 = y4 - x1 * denom1;
                                        dy = (x2 - x3) / (y2 - x1);
                                        dx = x3 - x1 * dy;
                                        if (denom1 == dy)
                                            x1 = (x1 + y2) / 2;
                                        else
                                            x1 = (denom2 - dx) / (dy - denom1);

                                        ((speciesBoundariesSL[k1l] as ArrayList)[previousI] as List<double>).Add(x1);
                                        ((speciesColorAssignmentsSL[k1l] as ArrayList)[previousI] as List<double>).Add(pe);

                                        ((speciesBoundariesSL[k1l] as ArrayList)[I] as List<double>).Add(x1);
                                        ((speciesColorAssignmentsSL[k1l] as ArrayList)[I] as List<double>).Add(pe);

                                        n = speciationgridpHIf.Count - 1;
                                        if (k1 == n && x1 != Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]))
                                        {
                                            x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);
                                            ((speciesBoundariesSL[k1l] as ArrayList)[I] as List<double>).Add(x1);
                                            ((speciesColorAssignmentsSL[k1l] as ArrayList)[I] as List<double>).Add(pe);
                                        }
                                        if (((speciesBoundariesSL[k1l] as ArrayList)[I] as List<double>).Count == 1 && k1 == speciationgridpHIf.Count - 1)
                                        {
                                            x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);
                                            ((speciesBoundariesSL[k1l] as ArrayList)[I] as List<double>).Add(x1);
                                            ((speciesColorAssignmentsSL[k1l] as ArrayList)[I] as List<double>).Add(pe);
                                        }
                                    }
                                }
                            }

                            // This row's dominant, gas column and kind become the reference for
                            // the next row.
                            k2 = j2;
                            previousI = I;
                            k3previous = k3;
                            previousDominantIsSL = dominantIsSL;
                        }

                    }

                }




                // Rows needing attention are marked on the error curves at (pH, pe): first rows
                // whose iteration count exceeds txtBxMaxNoOfIterations, then rows with ionic
                // strength above 0.5. When showLCerror is off, a non-converged row can still
                // receive the ionic-strength marker.
                for (int k1 = 2; k1 < speciationgridConcentration.Count; k1++)
                {
                    makelogminus6 = false;
                    makelogminus8 = false;

                    x1 = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[0]);
                    t1 = (speciationgridpHIf[k1] as List<string>)[iterationColumn];
                    // The count text is cut at its first ".", so it must contain one. "1001.0"
                    // with a limit of 1000 marks the row.
                    t1 = t1.Substring(0, t1.IndexOf("."));
                    if (Convert.ToInt32(t1) > iterationLimit) makelogminus8 = true;

                    // ionicStrength is a shared field, set from column 1 of each row; after the
                    // loop it holds the last row's value.
                    ionicStrength = Convert.ToDouble((speciationgridpHIf[k1] as List<string>)[1]);
                    if (ionicStrength > 5e-1) makelogminus6 = true;

                    if (makelogminus8 && Program.showLCerror)
                    {
                        (curveSetLCerror_Results[6] as LineItem).AddPoint(x1, pe);
                    }
                    else if (makelogminus6 && Program.showIerror)
                    {
                        (curveSetIerror_Results[6] as LineItem).AddPoint(x1, pe);
                    }
                }


                // After the step at the end value, the loop stops. Otherwise pe drops by one
                // increment, is rounded to 6 decimals so repeated subtraction does not drift, and
                // any overshoot is clamped to the end value. Start 10, end -10 and step 3 visit
                // 10, 7, 4, 1, -2, -5, -8, -10.
                if (pe==limit)
                    break;
                if (pe > limit)
                {
                    pe = pe-step;
                    pe = Math.Round(pe,6);
                }
                if (pe < limit)
                    pe = limit;

            }/// repeat speciation for set of redox values
                
            // This stage turns each species' scattered boundary points into one ordered outline.
            // The points were stored in sweep order: pe levels one after another, and within a
            // level in the grid's row order. The output list alternates pe, then pH.
            for (int k1e = 0; k1e < speciesBoundaries.Count; k1e++)
            {
                for (int j1e = 0; j1e < (speciesBoundaries[k1e] as ArrayList).Count; j1e++)
                {
                    if (((speciesBoundaries[k1e] as ArrayList)[j1e] as List<double>).Count > 0)
                    {
                        // The points are copied because the walks below delete each point they
                        // consume; the stored boundary lists stay intact.
                        tempBoundaryList_lineSegments.Clear();
                        tempBoundaryListSL_lineSegments.Clear();
                        counter0 = ((speciesBoundaries[k1e] as ArrayList)[j1e] as List<double>).Count;
                        for (int k1 = 0; k1 < counter0; k1++)
                        {
                            tempBoundaryList_lineSegments.Add(((speciesBoundaries[k1e] as ArrayList)[j1e] as List<double>)[k1]);
                            tempBoundaryListSL_lineSegments.Add(((speciesColorAssignments[k1e] as ArrayList)[j1e] as List<double>)[k1]);
                        }


                        holdForUneven.Clear();
                        // Starting lastPe 10 above the first level guarantees the first point is
                        // taken. After that, a point is taken only when its pe is below the last
                        // one taken, which selects the first stored point of each new level on the
                        // way through the list.
                        lastPe = ((speciesColorAssignments[k1e] as ArrayList)[j1e] as List<double>)[0] + 10;

                        //////// pe from min to max values
                        for (int counter = 0; counter < counter0; counter++)
                        {
                            x1 = tempBoundaryList_lineSegments[counter];
                            pe = tempBoundaryListSL_lineSegments[counter];
                            state = 1;
                            if (pe < lastPe)
                            {
                                // The split-level check needs a point before this one and two
                                // after it. When the point two ahead is on the same pe level, the
                                // level holds three or more points for this species. The code then
                                // looks for another species with a point on that level between the
                                // next two pH values.
                                if (counter < counter0 + 2 && counter > 0 && (counter + 2) < counter0)
                                {
                                    currentIf = tempBoundaryList_lineSegments[counter + 2];
                                    y4 = tempBoundaryListSL_lineSegments[counter + 2];
                                    previousIf = tempBoundaryList_lineSegments[counter + 1];
                                    x3 = tempBoundaryListSL_lineSegments[counter + 1];
                                    otherSpecies = -1;
                                    lowerMatch = -1;
                                    upperMatch = -1;
                                    lowerMatch2 = -1;
                                    upperMatch2 = -1;
                                    if (y4 == pe)
                                    {
                                        // The search stops at the first other species with a point
                                        // on this level inside the previousIf to currentIf span;
                                        // only even-indexed entries of its lists are examined.
                                        for (int k = 0; k < (speciesBoundaries[k1e] as ArrayList).Count && otherSpecies == -1; k++)
                                        {
                                            if (k != j1e && ((speciesBoundaries[k1e] as ArrayList)[k] as List<double>).Count > 0)
                                            {
                                                for (int k1 = 0; k1 < ((speciesBoundaries[k1e] as ArrayList)[k] as List<double>).Count; k1 += 2)
                                                {
                                                    otherX = ((speciesBoundaries[k1e] as ArrayList)[k] as List<double>)[k1];
                                                    otherPe = ((speciesColorAssignments[k1e] as ArrayList)[k] as List<double>)[k1];
                                                    if (otherPe == pe && otherX <= currentIf && otherX >= previousIf)
                                                    {
                                                        otherSpecies = k;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // That species' points on the previous level (lastPe) are
                                        // compared with the last two pH values used (pHPrevious
                                        // and pHPrevious2). The result decides whether the outline
                                        // crosses to the far point of this level now (state 2) or
                                        // keeps to the near one (state 1).
                                        if (otherSpecies > -1)
                                        {
                                            for (int k1 = 0; k1 < ((speciesBoundaries[k1e] as ArrayList)[otherSpecies] as List<double>).Count; k1 += 2)
                                            {
                                                otherX = ((speciesBoundaries[k1e] as ArrayList)[otherSpecies] as List<double>)[k1];
                                                otherPe = ((speciesColorAssignments[k1e] as ArrayList)[otherSpecies] as List<double>)[k1];
                                                if (otherPe == lastPe && otherX <= pHPrevious)
                                                    lowerMatch = otherSpecies;
                                                if (otherPe == lastPe && otherX <= pHPrevious)
                                                    lowerMatch2 = otherSpecies;
                                                if (otherPe == pe && otherX >= previousIf || otherPe == lastPe && otherX >= pHPrevious2)
                                                    upperMatch = otherSpecies;
                                                if (otherPe == lastPe && otherX >= pHPrevious2)
                                                    upperMatch2 = otherSpecies;
                                            }
                                            // A lower-side match with the other species gives
                                            // state 2 at once. Otherwise: no matches at all keeps
                                            // state 1; no lower match and no upper match by that
                                            // species gives state 2; a match through lowerMatch2
                                            // alone gives state 2; anything else gives state 1.
                                            if (lowerMatch == otherSpecies && (lowerMatch2 == otherSpecies || lowerMatch2 == -1))
                                            {
                                                state = 2;
                                                goto Label_NextStepPostSoulution;
                                            }

                                            if (lowerMatch == -1 && lowerMatch2 == -1 && upperMatch == -1 && upperMatch2 == -1)
                                                state = 1;
                                            else if (lowerMatch == -1 && lowerMatch2 == -1 && upperMatch != otherSpecies && upperMatch2 != otherSpecies)
                                                state = 2;
                                            else if (lowerMatch == -1 && lowerMatch2 == otherSpecies)
                                                state = 2;
                                            else
                                                state = 1;
                                        }
                                    }
                                }
                            Label_NextStepPostSoulution:

                                if (state == 1)
                                {
                                    // In state 1, any held pairs are written first, then this
                                    // point, which is removed from the temp lists. The counter
                                    // steps back so the next iteration reads the element that
                                    // moved into this index.
                                    if (holdForUneven.Count > 0)
                                    {
                                        for (int k1 = 0; k1 < holdForUneven.Count; k1 += 2)
                                        {
                                            ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1]);
                                            ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1 + 1]);
                                        }
                                        holdForUneven.Clear();
                                    }
                                    ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(pe);
                                    ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(x1);

                                    tempBoundaryList_lineSegments.RemoveAt(counter);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter);
                                    counter--;
                                    counter0--;
                                    lastPe = pe;
                                    pHPrevious = x1;
                                    pHPrevious2 = previousIf;

                                }
                                else
                                {
                                    ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(y4);
                                    ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(currentIf);

                                    // In state 2 the far point of the level (pe, currentIf) has
                                    // just been written. The nearer two are parked in
                                    // holdForUneven as (pe, previousIf) and then (pe, x1), so the
                                    // outline comes back through them later. With pH 4, 6 and 9 on
                                    // level 5, the output gets (5, 9) now, and (5, 6), (5, 4) at
                                    // the next state-1 point or the end level.
                                    holdForUneven.Add(pe);
                                    holdForUneven.Add(x1);
                                    holdForUneven.Insert(0, previousIf);
                                    holdForUneven.Insert(0, pe);

                                    // The three points are removed highest index first, so the
                                    // lower indices stay valid while removing.
                                    tempBoundaryList_lineSegments.RemoveAt(counter + 2);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter + 2);
                                    tempBoundaryList_lineSegments.RemoveAt(counter + 1);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter + 1);
                                    tempBoundaryList_lineSegments.RemoveAt(counter);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter);
                                    counter -= 2;
                                    counter0 -= 3;
                                    lastPe = y4;
                                    pHPrevious = currentIf;
                                    pHPrevious2 = previousIf;
                                    // If the far point lies on the end pe level, no later level
                                    // will trigger the flush, so the held pairs are written at
                                    // once.
                                    if (holdForUneven.Count > 0 && y4 == Convert.ToDouble(txtBxEndpe.Text))
                                    {
                                        for (int k1 = 0; k1 < holdForUneven.Count; k1 += 2)
                                        {
                                            ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1]);
                                            ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1 + 1]);
                                        }
                                        holdForUneven.Clear();
                                    }

                                }
                            }
                        }
                        // Points not taken on the downward walk remain in the temp lists, and the
                        // reverse walk starts from the last of them.
                        counter0 = tempBoundaryList_lineSegments.Count - 1;


                        //////// pe from max to min values
                        lastPe -= 10;
                        // Walking backwards, lastPe starts 10 below the lowest level taken, so the
                        // first remaining point is accepted. After that only points on a higher pe
                        // level are taken, which traces the other side of the range. Here state 2
                        // is chosen simply when the point two positions back shares the level.
                        for (int counter = counter0; counter > -1; counter--)
                        {
                            x1 = tempBoundaryList_lineSegments[counter];
                            pe = tempBoundaryListSL_lineSegments[counter];
                            state = 1;
                            if (pe > lastPe)
                            {
                                if ((counter - 2) > -1)
                                {
                                    currentIf = tempBoundaryList_lineSegments[counter - 2];
                                    y4 = tempBoundaryListSL_lineSegments[counter - 2];
                                    previousIf = tempBoundaryList_lineSegments[counter - 1];
                                    x3 = tempBoundaryListSL_lineSegments[counter - 1];

                                    if (y4 == pe)
                                    {
                                        state = 2;
                                    }
                                    else
                                        state = 1;

                                }
                                if (state == 1)
                                {
                                    if (holdForUneven.Count > 0)
                                    {
                                        // Before the held pairs are flushed, stored neighbours
                                        // whose pe equals this level are written too, and the
                                        // lists and counters are shortened to match.
                                        if (y4 == pe)
                                        {
                                            ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(y4);
                                            ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(currentIf);
                                            tempBoundaryList_lineSegments.RemoveAt(counter);
                                            tempBoundaryListSL_lineSegments.RemoveAt(counter);
                                            counter0--;
                                            counter--;
                                        }
                                        if (x3 == pe)
                                        {
                                            ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(x3);
                                            ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(previousIf);
                                            tempBoundaryList_lineSegments.RemoveAt(counter);
                                            tempBoundaryListSL_lineSegments.RemoveAt(counter);
                                            counter0--;
                                            counter--;
                                        }
                                        for (int k1 = 0; k1 < holdForUneven.Count; k1 += 2)
                                        {
                                            ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1]);
                                            ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1 + 1]);
                                        }
                                        holdForUneven.Clear();
                                    }
                                    ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(pe);
                                    ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(x1);

                                    tempBoundaryList_lineSegments.RemoveAt(counter);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter);
                                    counter0--;
                                    lastPe = pe;
                                    pHPrevious = x1;
                                    pHPrevious2 = previousIf;
                                }
                                else
                                {
                                    ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(y4);
                                    ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(currentIf);

                                    holdForUneven.Add(pe);
                                    holdForUneven.Add(x1);
                                    holdForUneven.Insert(0, previousIf);
                                    holdForUneven.Insert(0, pe);


                                    tempBoundaryList_lineSegments.RemoveAt(counter);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter);
                                    tempBoundaryList_lineSegments.RemoveAt(counter - 1);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter - 1);
                                    tempBoundaryList_lineSegments.RemoveAt(counter - 2);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter - 2);
                                    counter0 -= 3;
                                    counter -= 2;
                                    lastPe = y4;
                                    pHPrevious = currentIf;
                                    pHPrevious2 = previousIf;
                                    // Held pairs are written at once when the far point lies on
                                    // the start pe level, because the backward walk has no later
                                    // level to flush them.
                                    if (holdForUneven.Count > 0 && y4 == Convert.ToDouble(txtBxStartpe.Text))
                                    {
                                        for (int k1 = 0; k1 < holdForUneven.Count; k1 += 2)
                                        {
                                            ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1]);
                                            ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1 + 1]);
                                        }
                                        holdForUneven.Clear();
                                    }
                                }
                            }
                        }
                        // The first (pe, pH) pair is appended again to close the outline. The
                        // forward walk always accepts its first point, so at least one pair exists
                        // here.
                        x1 = ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>)[1];
                        pe = ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>)[0];
                        ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(pe);
                        ((pepHDiagramBoundaries[k1e] as ArrayList)[j1e] as List<double>).Add(x1);
                    }
                }
            }

            // The solid/liquid boundaries go through the same two walks and closing step, reading
            // speciesBoundariesSL and speciesColorAssignmentsSL and writing
            // pepHDiagramBoundariesSL. The temp lists and holdForUneven are cleared and reused for
            // each species.
            for (int k1e = 0; k1e < speciesBoundariesSL.Count; k1e++)
            {
                for (int j1e = 0; j1e < (speciesBoundariesSL[k1e] as ArrayList).Count; j1e++)
                {
                    if (((speciesBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Count > 0)
                    {
                        tempBoundaryList_lineSegments.Clear();
                        tempBoundaryListSL_lineSegments.Clear();
                        counter0 = ((speciesBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Count;
                        for (int k1 = 0; k1 < counter0; k1++)
                        {
                            tempBoundaryList_lineSegments.Add(((speciesBoundariesSL[k1e] as ArrayList)[j1e] as List<double>)[k1]);
                            tempBoundaryListSL_lineSegments.Add(((speciesColorAssignmentsSL[k1e] as ArrayList)[j1e] as List<double>)[k1]);
                        }


                        holdForUneven.Clear();
                        lastPe = ((speciesColorAssignmentsSL[k1e] as ArrayList)[j1e] as List<double>)[0] + 10;

                        //////// pe from min to max values
                        for (int counter = 0; counter < counter0; counter++)
                        {

                            x1 = tempBoundaryList_lineSegments[counter];
                            pe = tempBoundaryListSL_lineSegments[counter];
                            state = 1;
                            if (pe < lastPe)
                            {
                                // This is the same split-level test as the aqueous walk, except
                                // that the other species is searched for among the SL lists.
                                if (counter < counter0 + 2 && counter > 0 && (counter + 2) < counter0)
                                {
                                    currentIf = tempBoundaryList_lineSegments[counter + 2];
                                    y4 = tempBoundaryListSL_lineSegments[counter + 2];
                                    previousIf = tempBoundaryList_lineSegments[counter + 1];
                                    x3 = tempBoundaryListSL_lineSegments[counter + 1];
                                    otherSpecies = -1;
                                    lowerMatch = -1;
                                    upperMatch = -1;
                                    lowerMatch2 = -1;
                                    upperMatch2 = -1;
                                    if (y4 == pe)
                                    {
                                        for (int k = 0; k < (speciesBoundariesSL[k1e] as ArrayList).Count && otherSpecies == -1; k++)
                                        {
                                            if (k != j1e && ((speciesBoundariesSL[k1e] as ArrayList)[k] as List<double>).Count > 0)
                                            {
                                                for (int k1 = 0; k1 < ((speciesBoundariesSL[k1e] as ArrayList)[k] as List<double>).Count; k1 += 2)
                                                {
                                                    otherX = ((speciesBoundariesSL[k1e] as ArrayList)[k] as List<double>)[k1];
                                                    otherPe = ((speciesColorAssignmentsSL[k1e] as ArrayList)[k] as List<double>)[k1];
                                                    if (otherPe == pe && otherX <= currentIf && otherX >= previousIf)
                                                    {
                                                        otherSpecies = k;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        if (otherSpecies > -1)
                                        {
                                            for (int k1 = 0; k1 < ((speciesBoundariesSL[k1e] as ArrayList)[otherSpecies] as List<double>).Count; k1 += 2)
                                            {
                                                otherX = ((speciesBoundariesSL[k1e] as ArrayList)[otherSpecies] as List<double>)[k1];
                                                otherPe = ((speciesColorAssignmentsSL[k1e] as ArrayList)[otherSpecies] as List<double>)[k1];
                                                if (otherPe == lastPe && otherX <= pHPrevious)
                                                    lowerMatch = otherSpecies;
                                                if (otherPe == lastPe && otherX <= pHPrevious)
                                                    lowerMatch2 = otherSpecies;
                                                if (otherPe == pe && otherX >= previousIf || otherPe == lastPe && otherX >= pHPrevious2)
                                                    upperMatch = otherSpecies;
                                                if (otherPe == lastPe && otherX >= pHPrevious2)
                                                    upperMatch2 = otherSpecies;
                                            }
                                            if (lowerMatch == otherSpecies && (lowerMatch2 == otherSpecies || lowerMatch2 == -1))
                                            {
                                                state = 2;
                                                goto Label_NextStepPostSoulutionForSL;
                                            }

                                            if (lowerMatch == -1 && lowerMatch2 == -1 && upperMatch == -1 && upperMatch2 == -1)
                                                state = 1;
                                            else if (lowerMatch == -1 && lowerMatch2 == -1 && upperMatch != otherSpecies && upperMatch2 != otherSpecies)
                                                state = 2;
                                            else if (lowerMatch == -1 && lowerMatch2 == otherSpecies)
                                                state = 2;
                                            else
                                                state = 1;
                                        }
                                    }
                                }
                            Label_NextStepPostSoulutionForSL:

                                if (state == 1)
                                {
                                    if (holdForUneven.Count > 0)
                                    {
                                        for (int k1 = 0; k1 < holdForUneven.Count; k1 += 2)
                                        {
                                            ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1]);
                                            ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1+1]);
                                        }
                                        holdForUneven.Clear();
                                    }
                                    ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(pe);
                                    ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(x1);

                                    tempBoundaryList_lineSegments.RemoveAt(counter);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter);
                                    counter--;
                                    counter0--;
                                    lastPe = pe;
                                    pHPrevious = x1;
                                    pHPrevious2 = previousIf;

                                }
                                else
                                {
                                    ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(y4);
                                    ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(currentIf);

                                    holdForUneven.Add(pe);
                                    holdForUneven.Add(x1);
                                    holdForUneven.Insert(0, previousIf);
                                    holdForUneven.Insert(0, pe);

                                    tempBoundaryList_lineSegments.RemoveAt(counter + 2);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter + 2);
                                    tempBoundaryList_lineSegments.RemoveAt(counter + 1);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter + 1);
                                    tempBoundaryList_lineSegments.RemoveAt(counter);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter);
                                    counter -= 2;
                                    counter0 -= 3;
                                    lastPe = y4;
                                    pHPrevious = currentIf;
                                    pHPrevious2 = previousIf;
                                    if (holdForUneven.Count > 0 && y4 == Convert.ToDouble(txtBxEndpe.Text))
                                    {
                                        for (int k1 = 0; k1 < holdForUneven.Count; k1 += 2)
                                        {
                                            ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1]);
                                            ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1 + 1]);
                                        }
                                        holdForUneven.Clear();
                                    }

                                }
                            }
                        }
                        counter0 = tempBoundaryList_lineSegments.Count - 1;


                        //////// pe from max to min values
                        lastPe -= 10;
                        // This is the backward walk over the remaining SL points, with the same
                        // rule as for the aqueous outlines.
                        for (int counter = counter0; counter > -1; counter--)
                        {
                            x1 = tempBoundaryList_lineSegments[counter];
                            pe = tempBoundaryListSL_lineSegments[counter];
                            state = 1;
                            if (pe > lastPe)
                            {
                                if ((counter - 2) > -1)
                                {
                                    currentIf = tempBoundaryList_lineSegments[counter - 2];
                                    y4 = tempBoundaryListSL_lineSegments[counter - 2];
                                    previousIf = tempBoundaryList_lineSegments[counter - 1];
                                    x3 = tempBoundaryListSL_lineSegments[counter - 1];

                                    if (y4 == pe)
                                    {
                                        state = 2;
                                    }
                                    else
                                        state = 1;

                                }
                                if (state == 1)
                                {
                                    if (holdForUneven.Count > 0)
                                    {
                                        if (y4 == pe)
                                        {
                                            ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(y4);
                                            ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(currentIf);
                                            tempBoundaryList_lineSegments.RemoveAt(counter);
                                            tempBoundaryListSL_lineSegments.RemoveAt(counter);
                                            counter0--;
                                            counter--;
                                        }
                                        if (x3 == pe)
                                        {
                                            ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(x3);
                                            ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(previousIf);
                                            tempBoundaryList_lineSegments.RemoveAt(counter);
                                            tempBoundaryListSL_lineSegments.RemoveAt(counter);
                                            counter0--;
                                            counter--;
                                        }
                                        for (int k1 = 0; k1 < holdForUneven.Count; k1 += 2)
                                        {
                                            ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1]);
                                            ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1 + 1]);
                                        }
                                        holdForUneven.Clear();
                                    }
                                    ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(pe);
                                    ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(x1);

                                    tempBoundaryList_lineSegments.RemoveAt(counter);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter);
                                    counter0--;
                                    lastPe = pe;
                                    pHPrevious = x1;
                                    pHPrevious2 = previousIf;
                                }
                                else
                                {
                                    ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(y4);
                                    ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(currentIf);

                                    holdForUneven.Add(pe);
                                    holdForUneven.Add(x1);
                                    holdForUneven.Insert(0, previousIf);
                                    holdForUneven.Insert(0, pe);


                                    tempBoundaryList_lineSegments.RemoveAt(counter);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter);
                                    tempBoundaryList_lineSegments.RemoveAt(counter - 1);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter - 1);
                                    tempBoundaryList_lineSegments.RemoveAt(counter - 2);
                                    tempBoundaryListSL_lineSegments.RemoveAt(counter - 2);
                                    counter0 -= 3;
                                    counter -= 2;
                                    lastPe = y4;
                                    pHPrevious = currentIf;
                                    pHPrevious2 = previousIf;
                                    if (holdForUneven.Count > 0 && y4 == Convert.ToDouble(txtBxStartpe.Text))
                                    {
                                        for (int k1 = 0; k1 < holdForUneven.Count; k1 += 2)
                                        {
                                            ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1]);
                                            ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(holdForUneven[k1 + 1]);
                                        }
                                        holdForUneven.Clear();
                                    }
                                }
                            }
                        }
                        // Closes the SL outline by repeating its first (pe, pH) pair.
                        x1 = ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>)[1];
                        pe = ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>)[0];
                        ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(pe);
                        ((pepHDiagramBoundariesSL[k1e] as ArrayList)[j1e] as List<double>).Add(x1);

                    }
                }
            }

            // The button text records the outcome. "Refresh" after a complete sweep makes the next
            // click only replot; "Redraw" after an interruption leaves a full sweep for the next
            // click.
            if (!_shouldStop)
            {
                btnpepHDraw.Text = "Refresh";
            }
            else
            {
                btnpepHDraw.Text = "Redraw";
            }
            _shouldStop = false;
            progressPanel.Hide();
            redoxpepHDraw = false;
            // The reset redox values saved before the sweep are restored, since every step
            // overwrote them.
            redoxValue_pe = originalpe;
            redoxValue_Eh = initialEh;

            // holderA stays empty when no step equalled the reset value exactly, for example a
            // reset pe of 4.5 with start 10 and step 1. In that case the speciation is rerun at
            // the reset value and timed and counted like the snapshot run.
            if (holderA.Count == 0)
            {

                si = eventCounter;
                sc = eventErrorCounter;
                sg = eventErrorCounterPink;

                PCtimeMarkStart2 = System.DateTime.Now.Ticks;

                BtnDrawEventDoIt();

                PCtimeMarkEnd2 = System.DateTime.Now.Ticks;

                si = eventCounter - si;
                sc = eventErrorCounter - sc;
                sg = eventErrorCounterPink - sg;
            }
            else
            {
                //// restore to speciationgridConcentration the first full speciation run when
                //// plotting the pe-pH diagram, in other words 
                //// before multiple parameters are updated.
                speciationgridConcentration.Clear();
                // The rows are rebuilt string by string, so the restored tables do not share lists
                // with the holders.
                speciationgridGases.Clear();
                speciationgridpHIf.Clear();
                listspecies_logSI.Clear();
                for (int k1 = 0; k1 < holderA.Count; k1++)
                {
                    speciationgridConcentration.Add(new List<string>());
                    for (int k1e = 0; k1e < (holderA[k1] as List<string>).Count; k1e++)
                        (speciationgridConcentration[k1] as List<string>).Add((holderA[k1] as List<string>)[k1e]);
                }
                for (int k1 = 0; k1 < holderB.Count; k1++)
                {
                    speciationgridGases.Add(new List<string>());
                    for (int k1e = 0; k1e < (holderB[k1] as List<string>).Count; k1e++)
                        (speciationgridGases[k1] as List<string>).Add((holderB[k1] as List<string>)[k1e]);
                }
                for (int k1 = 0; k1 < holderC.Count; k1++)
                {
                    speciationgridpHIf.Add(new List<string>());
                    for (int k1e = 0; k1e < (holderC[k1] as List<string>).Count; k1e++)
                        (speciationgridpHIf[k1] as List<string>).Add((holderC[k1] as List<string>)[k1e]);
                }
                for (int k1 = 0; k1 < holderD.Count; k1++)
                {
                    listspecies_logSI.Add(new List<string>());
                    for (int k1e = 0; k1e < (holderD[k1] as List<string>).Count; k1e++)
                        (listspecies_logSI[k1] as List<string>).Add((holderD[k1] as List<string>)[k1e]);
                }


            }

            // The first label shows the duration and counts of the reset-value speciation alone.
            // The second shows the time since the sweep began, together with the running counter
            // totals.
            PCtimeMarkEnd1 = System.DateTime.Now.Ticks;
            double temp = Math.Round(Convert.ToDouble(PCtimeMarkEnd2 - PCtimeMarkStart2) / 10000000, 3);
            t1 = "execution time: " + temp.ToString() + " s";
            t1 = t1 + "\r\npink/red/event count: " + sg.ToString() + " / " + sc.ToString() + " / " + si.ToString();
            lblExecutionTime.Text = t1;
            eventCounter += si;
            eventErrorCounter += sc;
            eventErrorCounterPink += sg;


            temp = Math.Round(Convert.ToDouble(PCtimeMarkEnd1 - PCtimeMarkStart1) / 10000000, 3);
            t1 = "execution time: " + temp.ToString() + " s";
            t1 = t1 + "\r\npink/red/event count: " + eventErrorCounterPink.ToString() + " / " + eventErrorCounter.ToString() + " / " + eventCounter.ToString();
            lblExecutionTimepepH.Text = t1;

            // This repeats the bookkeeping done after the first speciation: the current pH-range
            // and solver texts are stored, and all eight lastgraphdrawnoption entries are set to
            // -1111.
            listeditRefreshToRedraw[0] = txtBxStartpH.Text;
            listeditRefreshToRedraw[1] = txtBxEndpH.Text;
            listeditRefreshToRedraw[2] = txtboxfinalpHincrements.Text;
            listeditRefreshToRedraw[3] = chkBxAnalyzeEachLoop.Checked.ToString();
            listeditRefreshToRedraw[4] = txtbxMBPercentPrecision.Text;
            listeditRefreshToRedraw[5] = txtbxSCPercentDeltaTolerance.Text;
            listeditRefreshToRedraw[6] = txtBxMaxNoOfIterations.Text;
            listeditRefreshToRedraw[7] = txtbxLogSIcriteria.Text;

            for (int k = 0; k < 8; k++)
                lastgraphdrawnoption[k] = -1111;

            //// lets draw the pepH diagram
            if (pepHDiagramBoundaries.Count > 0)
            {
                // Plotting reads the outline lists built above, then the labels are added and the
                // control repaints.
                PlotODpepHDiagram();
                AddLabels_pepH();
                zedGraphpepH.Refresh();
            }

            // The boundary concentration and pe increment used are remembered, and the related
            // input boxes return to a white background.
            lastLiquidBoundaryConcUsed = txtBx_pepH_solidLiquidBoundaryConc.Text;
            lastpeStepsUsed = txtboxfinalpeincrements.Text;

            txtBx_pepH_solidLiquidBoundaryConc.BackColor = Color.White;
            txtBxStartpe.BackColor = Color.White;
            txtBxEndpe.BackColor = Color.White;
            txtboxfinalpeincrements.BackColor = Color.White;

            // Restores the button's normal colours, replacing the pink shown during the sweep.
            btnpepHDraw.BackColor = Color.FromArgb(220, 232, 255);
            btnpepHDraw.FlatAppearance.MouseOverBackColor = Color.FromArgb(185, 197, 220);
            btnpepHDraw.Refresh();
        }
    }
}
