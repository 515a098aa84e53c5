/*
 * Checkbox handlers for the fitting form's result graphs. Each one reacts to a toggle by resetting
 * shared plot state and redrawing through the PlotOD*grid methods or UpdateODplots. The
 * adsorption, aqueous, solids and gases panes each keep a list of selected indices
 * (zg*ResultsList) and a global y range: overlay boxes collapse the list to the current selection,
 * while include boxes clear the curves and replay the whole list, passing true only for its last
 * entry. The pH-axis handler swaps X and Y in place, so it must run exactly once per state change.
 * The shared ignoreedits flag lets a handler set other checkboxes without their handlers acting on
 * it.
 */
using System;
using System.Windows.Forms;

namespace SyroZo
{
    // part of main GUI form class
    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only unchecking does work here: the remembered list of adsorption selections shrinks to
        /// the one now chosen, and a single redraw follows. Checking the box changes nothing in
        /// this handler.
        /// </summary>
        private void ChkBxAdsorptionOverlay_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkBxAdsorptionOverlay.Checked)
            {
                zgAdsorptionResultsList.Clear();
                zgAdsorptionResultsList.Add(this.cmbBxSelectAdsorption.SelectedIndex);

                // Zeroing the global y range first lets the next plot rebuild its limits from the
                // curves it draws rather than from curves that are about to be cleared.
                zgAdsorptionResultsGlobalYmax = 0.0;
                zgAdsorptionResultsGlobalYmin = 0.0;
                for (int ii = 0; ii < this.curveSetAdsorptionResults.Count; ii++)
                {
                    ((ZedGraph.CurveItem)this.curveSetAdsorptionResults[ii]).Clear();
                }

                // The second argument is true because this is the only, and so the last, plot call
                // in this pass.
                PlotODAdsorptiongrid(this.cmbBxSelectAdsorption.SelectedIndex, true);
            }
        }
        /// <summary>
        /// Before the aqueous redraw, this works out whether the selected ion also takes part in
        /// solid, liquid or gas species, and relabels or hides chkBxIncludeSolids to match.
        /// </summary>
        private void ChkBxAqueousOverlay_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.chkBxAqueousOverlay.Checked)
            {
                // SelectedItem is read without a null check, so a selection must exist when the
                // box is unchecked.
                string adssInner = this.cmbBxSelectAqueousIon.SelectedItem.ToString();

                bool foundsolid = false;
                bool foundliquid = false;
                bool foundgas = false;
                int compidx = -1;
                // A linear search for the first component ID equal to the selected ion text.
                // compidx stays -1 when there is no match.
                for (int ii = 0; ii < ModelFitOptimization.listcomponent_ID.Count; ii++)
                {
                    if (listcomponent_ID[ii] == adssInner)
                    {
                        compidx = ii;
                        break;
                    }
                }
                if (compidx > -1)
                {
                    // Gas counts only when gases can exist, the component's listcomponent_useGas
                    // entry is not -1 or lower, and the gas volume is not infinite. All three must
                    // hold.
                    if (gasesCanExist && listcomponent_useGas[compidx] > -1 && !gasVolumeIsInfinite)
                    {
                        foundgas = true;
                    }
                }

                // compidx stays -1 when the selected ion is not in listcomponent_ID, and then the
                // species loop is skipped.
                for (int ii = 0; compidx > -1 && ii < this.listspecies_ID.Count; ii++)
                {
                    // A species counts as a solid when its ID ends in "(s)", its stoichiometry
                    // entry for this component is not the string "0", and its
                    // listspecies_labelHowIsSolidUsed value is not 4. The liquid test below is the
                    // same with "(ℓ)".
                    if (this.listspecies_ID[ii].EndsWith("(s)") &&
                        this.speciesXcomponent[ii, compidx] != "0" &&
                        listspecies_labelHowIsSolidUsed[ii] != 4)
                    {
                        foundsolid = true;
                    }
                    if (this.listspecies_ID[ii].EndsWith("(ℓ)") &&
                        speciesXcomponent[ii, compidx] != "0" &&
                        listspecies_labelHowIsSolidUsed[ii] != 4)
                    {
                        foundliquid = true;
                    }
                }
                // "include " is 8 characters and each suffix adds at least 3, so a length above 9
                // means some phase has already been added. With a solid and a gas found, the text
                // becomes "include (s)", length 11, then "include (s)+(g)".
                string thestring = "include ";

                if (foundsolid)
                {
                    thestring += "(s)";
                }
                if (foundliquid && thestring.Length > 9)
                {
                    thestring += "+(ℓ)";
                }
                else if (foundliquid)
                {
                    thestring += "(ℓ)";
                }

                if (foundgas && thestring.Length > 9)
                {
                    thestring += "+(g)";
                }
                else if (foundgas)
                {
                    thestring += "(g)";
                }

                // With no phase found, the text stays at length 8 and the include box is hidden,
                // so no option is offered for a choice that has nothing to add.
                if (thestring.Length > 9)
                {
                    this.chkBxIncludeSolids.Text = thestring;
                    this.chkBxIncludeSolids.Show();
                }
                else
                {
                    this.chkBxIncludeSolids.Hide();
                }

                // The steps from here match the adsorption overlay handler: keep only the current
                // selection, zero the y range, clear the curves, then plot once.
                zgAqueousResultsList.Clear();
                zgAqueousResultsList.Add(this.cmbBxSelectAqueousIon.SelectedIndex);

                zgAqueousResultsGlobalYmax = 0.0;
                zgAqueousResultsGlobalYmin = 0.0;
                for (int ii = 0; ii < this.curveSetAqueousResults.Count; ii++)
                {
                    ((ZedGraph.CurveItem)this.curveSetAqueousResults[ii]).Clear();
                }

                PlotODAqueousgrid(this.cmbBxSelectAqueousIon.SelectedIndex, true);
            }
        }
        /// <summary>
        /// The "ALL Solids" choice returns before the checkbox state is read, so this toggle has no
        /// effect on it.
        /// </summary>
        private void ChkBxSolidsOverlay_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cmbBxSelectSolidIon.SelectedItem.ToString() == "ALL Solids")
            {
                return;
            }
            if (!this.chkBxSolidsOverlay.Checked)
            {
                zgSolidsResultsList.Clear();
                zgSolidsResultsList.Add(this.cmbBxSelectSolidIon.SelectedIndex);

                zgSolidsResultsGlobalYmax = 0.0;
                zgSolidsResultsGlobalYmin = 0.0;
                for (int ii = 0; ii < this.curveSetSolidsResults.Count; ii++)
                {
                    ((ZedGraph.CurveItem)this.curveSetSolidsResults[ii]).Clear();
                }

                // Index 0 is not replotted here, so after unchecking with the first entry selected
                // the solids curves are left empty.
                if (this.cmbBxSelectSolidIon.SelectedIndex > 0)
                {
                    PlotODSolidsgrid(this.cmbBxSelectSolidIon.SelectedIndex, true);
                }
            }
        }
        /// <summary>
        /// The two aggregate gas choices are passed over in the same way as "ALL Solids", and index
        /// 0 is again not replotted.
        /// </summary>
        private void ChkBxGasesOverlay_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cmbBxSelectGasSpecies.SelectedItem.ToString() == "ALL Gases" ||
                this.cmbBxSelectGasSpecies.SelectedItem.ToString() == "ALL (g)+(inert)")
            {
                return;
            }
            if (!this.chkBxGasesOverlay.Checked)
            {
                zgGasesResultsList.Clear();
                zgGasesResultsList.Add(this.cmbBxSelectGasSpecies.SelectedIndex);

                zgGasesResultsGlobalYmax = 0.0;
                zgGasesResultsGlobalYmin = 0.0;
                for (int ii = 0; ii < this.curveSetGasesResults.Count; ii++)
                {
                    ((ZedGraph.CurveItem)this.curveSetGasesResults[ii]).Clear();
                }

                if (this.cmbBxSelectGasSpecies.SelectedIndex > 0)
                {
                    PlotODGasesgrid(this.cmbBxSelectGasSpecies.SelectedIndex, true);
                }
            }
        }
        /// <summary>
        /// The curves are redrawn from the full remembered selection list. Labels are blanked as
        /// well as points, so legend text is rebuilt only for the curves that are replotted.
        /// </summary>
        private void ChkBxIncludeSolidsAtAds_CheckedChanged(object sender, EventArgs e)
        {
            zgAdsorptionResultsGlobalYmax = 0.0;
            zgAdsorptionResultsGlobalYmin = 0.0;

            for (int ii = 0; ii < this.curveSetAdsorptionResults.Count; ii++)
            {
                ((ZedGraph.CurveItem)this.curveSetAdsorptionResults[ii]).Clear();
                ((ZedGraph.CurveItem)this.curveSetAdsorptionResults[ii]).Label.Text = "";
            }

            // Only the final entry gets true. For a list [2, 5, 1], the calls are (2,false),
            // (5,false), (1,true).
            for (int jj = 0; jj < zgAdsorptionResultsList.Count; jj++)
            {
                if (jj == zgAdsorptionResultsList.Count - 1)
                {
                    PlotODAdsorptiongrid(zgAdsorptionResultsList[jj], true);
                }
                else
                {
                    PlotODAdsorptiongrid(zgAdsorptionResultsList[jj], false);
                }
            }
            // Focus goes back to the adsorption data grid after the redraw.
            this.dataGridfpHOD_Adsorbed.Focus();
        }
        /// <summary>
        /// This is the aqueous counterpart of the adsorption include handler: it zeroes the y
        /// range, blanks every curve and its label, then replays zgAqueousResultsList in order.
        /// </summary>
        private void ChkBxIncludeSolids_CheckedChanged(object sender, EventArgs e)
        {
            zgAqueousResultsGlobalYmax = 0.0;
            zgAqueousResultsGlobalYmin = 0.0;

            for (int ii = 0; ii < this.curveSetAqueousResults.Count; ii++)
            {
                ((ZedGraph.CurveItem)this.curveSetAqueousResults[ii]).Clear();
                ((ZedGraph.CurveItem)this.curveSetAqueousResults[ii]).Label.Text = "";
            }

            for (int jj = 0; jj < zgAqueousResultsList.Count; jj++)
            {
                if (jj == zgAqueousResultsList.Count - 1)
                {
                    PlotODAqueousgrid(zgAqueousResultsList[jj], true);
                }
                else
                {
                    PlotODAqueousgrid(zgAqueousResultsList[jj], false);
                }
            }
            this.dataGridfpHOD_Aqueous.Focus();
        }
        /// <summary>
        /// With "log(SI)" selected the box is forced back to unchecked. That change raises this
        /// event again, but the second call meets the same test, sets false again without a change,
        /// and returns.
        /// </summary>
        private void ChkBxIncludeAqueous_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cmbBxSelectSolidIon.SelectedItem.ToString() == "log(SI)")
            {
                this.chkBxIncludeAqueous.Checked = false;
                return;
            }

            zgSolidsResultsGlobalYmax = 0.0;
            zgSolidsResultsGlobalYmin = 0.0;

            for (int ii = 0; ii < this.curveSetSolidsResults.Count; ii++)
            {
                ((ZedGraph.CurveItem)this.curveSetSolidsResults[ii]).Clear();
                ((ZedGraph.CurveItem)this.curveSetSolidsResults[ii]).Label.Text = "";
            }
            ((ZedGraph.PointPairList)this.curveSetLCerror_ResultsData[4]).Clear();
            ((ZedGraph.PointPairList)this.curveSetIerror_ResultsData[4]).Clear();
            for (int jj = 0; jj < zgSolidsResultsList.Count; jj++)
            {
                if (jj == zgSolidsResultsList.Count - 1)
                {
                    PlotODSolidsgrid(zgSolidsResultsList[jj], true);
                }
                else
                {
                    PlotODSolidsgrid(zgSolidsResultsList[jj], false);
                }
            }
            this.dataGridfpHOD_Solids.Focus();
        }
        /// <summary>
        /// The ignoreedits guard lets other code set this box without a redraw being started.
        /// </summary>
        private void ChkBxInclude_Aqueous_Solids_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreedits)
            {
                return;
            }

            // The y range is zeroed even when "H2O(g)" is selected, but for that choice the curves
            // are neither cleared nor redrawn.
            zgGasesResultsGlobalYmax = 0.0;
            zgGasesResultsGlobalYmin = 0.0;
            if (this.cmbBxSelectGasSpecies.SelectedItem.ToString() != "H2O(g)")
            {
                for (int ii = 0; ii < this.curveSetGasesResults.Count; ii++)
                {
                    ((ZedGraph.CurveItem)this.curveSetGasesResults[ii]).Clear();
                    ((ZedGraph.CurveItem)this.curveSetGasesResults[ii]).Label.Text = "";
                }

                for (int jj = 0; jj < zgGasesResultsList.Count; jj++)
                {
                    if (jj == zgGasesResultsList.Count - 1)
                    {
                        PlotODGasesgrid(zgGasesResultsList[jj], true);
                    }
                    else
                    {
                        PlotODGasesgrid(zgGasesResultsList[jj], false);
                    }
                }
                this.dataGridfpHOD_Gases.Focus();
            }
        }
        /// <summary>
        /// Solids index 0 is replotted as the only, and so last, call, whatever the current
        /// selection or overlay list holds.
        /// </summary>
        private void CkBxAllowedSolidsOnly_CheckedChanged(object sender, EventArgs e)
        {
            PlotODSolidsgrid(0, true);
        }
        /// <summary>
        /// The one checkbox state drives the major gridlines on both axes of all eight graph panes.
        /// Each control is then refreshed so the change shows at once.
        /// </summary>
        private void ChkBxShowGrid_CheckedChanged(object sender, EventArgs e)
        {
            bool showgrid = chkBxShowGrid.Checked;

            this.zgModelFit.XAxis.MajorGrid.IsVisible = showgrid;
            this.zgModelFit.YAxis.MajorGrid.IsVisible = showgrid;
            this.zgMassBalanceResults.XAxis.MajorGrid.IsVisible = showgrid;
            this.zgMassBalanceResults.YAxis.MajorGrid.IsVisible = showgrid;
            this.zgAdsorptionResults.XAxis.MajorGrid.IsVisible = showgrid;
            this.zgAdsorptionResults.YAxis.MajorGrid.IsVisible = showgrid;
            this.zgAqueousResults.XAxis.MajorGrid.IsVisible = showgrid;
            this.zgAqueousResults.YAxis.MajorGrid.IsVisible = showgrid;
            this.zgSolidsResults.XAxis.MajorGrid.IsVisible = showgrid;
            this.zgSolidsResults.YAxis.MajorGrid.IsVisible = showgrid;
            this.zgGasesResults.XAxis.MajorGrid.IsVisible = showgrid;
            this.zgGasesResults.YAxis.MajorGrid.IsVisible = showgrid;
            this.zgpepHResults.XAxis.MajorGrid.IsVisible = showgrid;
            this.zgpepHResults.YAxis.MajorGrid.IsVisible = showgrid;
            this.zgTitrationResults.XAxis.MajorGrid.IsVisible = showgrid;
            this.zgTitrationResults.YAxis.MajorGrid.IsVisible = showgrid;

            this.zedGraphAdsOptimize.Refresh();
            this.zedGraphMassBalance.Refresh();
            this.zedGraphAdsorption.Refresh();
            this.zedGraphAqueousSpecies.Refresh();
            this.zedGraphSolids.Refresh();
            this.zedGraphGases.Refresh();
            this.zedGraphpepH.Refresh();
            this.zedGraphTitration.Refresh();
        }
        /// <summary>
        /// Switches pH between the y and x axes of the fit graph by swapping X and Y of stored
        /// points in place. The two branches do the same swap and differ only in how the axis
        /// titles move, so a second call for the same state would swap the data back.
        /// </summary>
        private void ChkBxShowpHonXaxis_CheckedChanged(object sender, EventArgs e)
        {
            double temp;
            // Adsorption points, component curves, the highlighted point and the axis titles are
            // swapped only when the current set is not speciation-only. The highlight line and the
            // error curves below are swapped in both cases.
            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                // flip xy of all sets of ads points
                if (this.chkBxShowpHonXaxis.Checked)
                {
                    // When checked, the old x title moves to the y axis and x becomes "pH". When
                    // unchecked, the x axis takes back the old title and y becomes "pH".
                    this.zgModelFit.YAxis.Title.Text = this.zgModelFit.XAxis.Title.Text;
                    this.zgModelFit.XAxis.Title.Text = "pH";
                    for (int qq = 0; qq < this.pointSetAdsorption.Count; qq++)
                    {
                        for (int ii = 0; ii < ((ZedGraph.CurveItem)this.pointSetAdsorption[qq]).Points.Count; ii++)
                        {
                            temp = ((ZedGraph.CurveItem)this.pointSetAdsorption[qq])[ii].Y;
                            double temp2 = ((ZedGraph.CurveItem)this.pointSetAdsorption[qq])[ii].X;
                            ((ZedGraph.CurveItem)this.pointSetAdsorption[qq])[ii].X = temp;
                            ((ZedGraph.CurveItem)this.pointSetAdsorption[qq])[ii].Y = temp2;
                        }
                    }
                    for (int jj = 0; jj < ModelFitOptimization.curveSetComponents.Count; jj++)
                    {
                        for (int ii = 0; ii < ((ZedGraph.CurveItem)ModelFitOptimization.curveSetComponents[jj]).Points.Count; ii++)
                        {
                            temp = ((ZedGraph.CurveItem)ModelFitOptimization.curveSetComponents[jj])[ii].Y;
                            double temp2 = ((ZedGraph.CurveItem)ModelFitOptimization.curveSetComponents[jj])[ii].X;
                            ((ZedGraph.CurveItem)ModelFitOptimization.curveSetComponents[jj])[ii].X = temp;
                            ((ZedGraph.CurveItem)ModelFitOptimization.curveSetComponents[jj])[ii].Y = temp2;
                        }
                    }
                }
                else
                {
                    this.zgModelFit.XAxis.Title.Text = this.zgModelFit.YAxis.Title.Text;
                    this.zgModelFit.YAxis.Title.Text = "pH";
                    for (int qq = 0; qq < this.pointSetAdsorption.Count; qq++)
                    {
                        for (int ii = 0; ii < ((ZedGraph.CurveItem)this.pointSetAdsorption[qq]).Points.Count; ii++)
                        {
                            temp = ((ZedGraph.CurveItem)this.pointSetAdsorption[qq])[ii].X;
                            double temp2 = ((ZedGraph.CurveItem)this.pointSetAdsorption[qq])[ii].Y;
                            ((ZedGraph.CurveItem)this.pointSetAdsorption[qq])[ii].Y = temp;
                            ((ZedGraph.CurveItem)this.pointSetAdsorption[qq])[ii].X = temp2;
                        }
                    }
                    for (int jj = 0; jj < ModelFitOptimization.curveSetComponents.Count; jj++)
                    {
                        for (int ii = 0; ii < ((ZedGraph.CurveItem)ModelFitOptimization.curveSetComponents[jj]).Points.Count; ii++)
                        {
                            temp = ((ZedGraph.CurveItem)ModelFitOptimization.curveSetComponents[jj])[ii].X;
                            double temp2 = ((ZedGraph.CurveItem)ModelFitOptimization.curveSetComponents[jj])[ii].Y;
                            ((ZedGraph.CurveItem)ModelFitOptimization.curveSetComponents[jj])[ii].Y = temp;
                            ((ZedGraph.CurveItem)ModelFitOptimization.curveSetComponents[jj])[ii].X = temp2;
                        }
                    }
                }

                // EditAdsorptionGraphXYaxis runs after the data swap, so it works on the points in
                // their new orientation.
                EditAdsorptionGraphXYaxis();
                // Only the first point of the highlight curve is swapped, and only when the curve
                // has points.
                if (((ZedGraph.CurveItem)this.zgHighlightDataPointCurve).Points.Count > 0)
                {
                    if (this.chkBxShowpHonXaxis.Checked)
                    {
                        double place1 = ((ZedGraph.CurveItem)this.zgHighlightDataPointCurve)[0].X;
                        double place2 = ((ZedGraph.CurveItem)this.zgHighlightDataPointCurve)[0].Y;
                        ((ZedGraph.CurveItem)this.zgHighlightDataPointCurve)[0].Y = place1;
                        ((ZedGraph.CurveItem)this.zgHighlightDataPointCurve)[0].X = place2;
                    }
                    else
                    {
                        double place1 = ((ZedGraph.CurveItem)this.zgHighlightDataPointCurve)[0].Y;
                        double place2 = ((ZedGraph.CurveItem)this.zgHighlightDataPointCurve)[0].X;
                        ((ZedGraph.CurveItem)this.zgHighlightDataPointCurve)[0].X = place1;
                        ((ZedGraph.CurveItem)this.zgHighlightDataPointCurve)[0].Y = place2;
                    }
                }
            }
            // The highlight line has two points that share one coordinate. When checked, that
            // shared Y becomes the shared X and the two old X values become the Y values. For
            // example, (2,7),(5,7) becomes (7,2),(7,5); the else branch maps it back.
            if (((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data).Points.Count > 0)
            {
                if (this.chkBxShowpHonXaxis.Checked)
                {
                    double place1 = ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[0].Y;
                    double place2 = ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[0].X;
                    double place3 = ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[1].X;

                    ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[0].X = place1;
                    ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[1].X = place1;
                    ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[0].Y = place2;
                    ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[1].Y = place3;
                }
                else
                {
                    double place1 = ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[0].X;
                    double place2 = ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[0].Y;
                    double place3 = ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[1].Y;
                    ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[0].Y = place1;
                    ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[1].Y = place1;
                    ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[0].X = place2;
                    ((ZedGraph.CurveItem)this.zgHighlightVLineCurve_Data)[1].X = place3;
                }
            }

            // Error bar symbols turn with the axes: vertical dashes when pH is on x, horizontal
            // dashes otherwise.
            if (this.chkBxShowpHonXaxis.Checked)
            {
                for (int ii = 0; ii < 6; ii++)
                {
                    ((ZedGraph.LineItem)this.curveSetIerror_Results[ii]).Symbol.Type = ZedGraph.SymbolType.VDash;
                    ((ZedGraph.LineItem)this.curveSetLCerror_Results[ii]).Symbol.Type = ZedGraph.SymbolType.VDash;
                }
            }
            else
            {
                for (int ii = 0; ii < 8; ii++)
                {
                    ((ZedGraph.LineItem)this.curveSetIerror_Results[ii]).Symbol.Type = ZedGraph.SymbolType.HDash;
                    ((ZedGraph.LineItem)this.curveSetLCerror_Results[ii]).Symbol.Type = ZedGraph.SymbolType.HDash;
                }
            }
            if (this.curveSetIerror_Results.Count > 0)
            {
                for (int jj = 0; jj < 8; jj++)
                {
                    for (int ii = 0; ii < ((ZedGraph.CurveItem)this.curveSetIerror_Results[jj]).Points.Count; ii++)
                    {
                        temp = ((ZedGraph.CurveItem)this.curveSetIerror_Results[jj])[ii].X;
                        double temp2 = ((ZedGraph.CurveItem)this.curveSetIerror_Results[jj])[ii].Y;
                        ((ZedGraph.CurveItem)this.curveSetIerror_Results[jj])[ii].Y = temp;
                        ((ZedGraph.CurveItem)this.curveSetIerror_Results[jj])[ii].X = temp2;
                    }
                }
            }
            if (this.curveSetLCerror_Results.Count > 0)
            {
                for (int jj = 0; jj < 8; jj++)
                {
                    for (int ii = 0; ii < ((ZedGraph.CurveItem)this.curveSetLCerror_Results[jj]).Points.Count; ii++)
                    {
                        temp = ((ZedGraph.CurveItem)this.curveSetLCerror_Results[jj])[ii].X;
                        double temp2 = ((ZedGraph.CurveItem)this.curveSetLCerror_Results[jj])[ii].Y;
                        ((ZedGraph.CurveItem)this.curveSetLCerror_Results[jj])[ii].Y = temp;
                        ((ZedGraph.CurveItem)this.curveSetLCerror_Results[jj])[ii].X = temp2;
                    }
                }
            }
            // The fit graph is redrawn directly, while the other result plots are updated through
            // UpdateODplots.
            this.zedGraphAdsOptimize.Refresh();
            UpdateODplots();
        }
        /// <summary>
        /// UpdatebtnRefresh runs first, whatever the new state. When a titration curve is wanted,
        /// checking clears and disables the buffer-capacity, derivative and two pH-point options.
        /// Unchecking enables them again but leaves them unchecked.
        /// </summary>
        private void ChkBxAnalyzeEachLoop_CheckedChanged(object sender, EventArgs e)
        {
            UpdatebtnRefresh();
            if (this.chkBxAnalyzeEachLoop.Checked && titrationCurveDesired)
            {
                this.chkBxInclude_BufferCapacity.Checked = false;
                this.chkBxInclude_firstDerivative.Checked = false;
                this.chkBxInclude_secondDerivative.Checked = false;
                this.chkBxTitrtionpHpoint1.Checked = false;
                this.chkBxTitrtionpHpoint2.Checked = false;
                this.chkBxInclude_BufferCapacity.Enabled = false;
                this.chkBxInclude_firstDerivative.Enabled = false;
                this.chkBxInclude_secondDerivative.Enabled = false;
                this.chkBxTitrtionpHpoint1.Enabled = false;
                this.chkBxTitrtionpHpoint2.Enabled = false;
            }
            else if (this.chkBxAnalyzeEachLoop.Checked == false && titrationCurveDesired)
            {
                this.chkBxInclude_BufferCapacity.Enabled = true;
                this.chkBxInclude_firstDerivative.Enabled = true;
                this.chkBxInclude_secondDerivative.Enabled = true;
                this.chkBxTitrtionpHpoint1.Enabled = true;
                this.chkBxTitrtionpHpoint2.Enabled = true;
            }

            if (titrationCurveDesired)
            {
                // Slot 9 of lastgriddrawnoption is overwritten before the titration graph is
                // refreshed.
                lastgriddrawnoption[9] = -1111;
                this.zedGraphTitration.Refresh();
            }

            // Unchecking hides the LC and normal plot choices and returns early, so the warning
            // box is shown only when the option is switched on.
            if (this.chkBxAnalyzeEachLoop.Checked == false)
            {
                this.chkBxPlotLC.Visible = false;
                this.chkBxPlotNormal.Visible = false;
                return;
            }
            // The LC and normal choices become visible only when lastgraphshown is neither 0 nor
            // 3. Otherwise their visibility is left as it is.
            if (lastgraphshown != 0 && lastgraphshown != 3)
            {
                this.chkBxPlotLC.Visible = true;
                this.chkBxPlotNormal.Visible = true;
            }

            MessageBox.Show("Note: THIS IS FOR USE BY EXPERTS ONLY.\r\n\r\n" +
                "If checked, the details tab section will be filled with information about each loop event in the calculation of the species concentrations." +
                "There may be a long wait time needed to fill these information grids. A check here does not improve the precision of any of the calculations." +
                "\r\n\r\nCheck here only if you are analyzing how SyroZo is solving the mass balance equations and the corresponding equilibrium concentrations." +
                "\r\n\r\nThis option exists for teaching purposes and for mathematicians seeking to compare code performance and convergence efficiency.",
                "Analyze Each Loop",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// The LC and normal plot boxes act as a pair. ignoreedits is raised before chkBxPlotNormal
        /// is unchecked, so the event that change raises returns at its guard instead of running
        /// its own redraw.
        /// </summary>
        private void ChkBxPlotLC_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreedits)
            {
                return;
            }
            ignoreedits = true;
            if (chkBxPlotLC.Checked)
            {
                this.chkBxPlotNormal.Checked = false;
                // The min/max/incr labels switch to LC wording only for graphs other than 0 and 3.
                // Unchecking always restores the pH wording, after the highlight is redrawn
                // through HighlightpointandVLine.
                if (lastgraphshown != 0 && lastgraphshown != 3)
                {
                    this.chkBx_pHmax.Text = "LC max";
                    this.chkBx_pHmin.Text = "LC min";
                    this.chkbx_pHincr.Text = "LC incr";
                }
            }
            else
            {
                // CHANGING MIN MAX INTERVAL
                HighlightpointandVLine(currentpHvalueSelected, 0, 9);
                this.chkBx_pHmax.Text = "pH max";
                this.chkBx_pHmin.Text = "pH min";
                this.chkbx_pHincr.Text = "pH incr";
            }

            // The plots are updated only when the refresh button reads "Refresh". With any other
            // text, only the labels change.
            if (this.btnRefresh.Text == "Refresh")
            {
                UpdateODplots();
            }

            // The flag must be lowered on this path, since the method has no other exit after
            // raising it.
            ignoreedits = false;
        }
        /// <summary>
        /// Checking normal unchecks LC under the same guard. Unchecking normal leaves LC as it is,
        /// so both boxes can end up unchecked.
        /// </summary>
        private void ChkBxPlotNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreedits)
            {
                return;
            }
            ignoreedits = true;
            if (chkBxPlotNormal.Checked)
            {
                this.chkBxPlotLC.Checked = false;
            }

            if (this.btnRefresh.Text == "Refresh")
            {
                UpdateODplots();
            }

            ignoreedits = false;
        }
        /// <summary>
        /// Unchecking only hides the notice. Checking opens the cross-link dialog modally and then
        /// copies linked pK and Gmax values from source rows into the model and the parameter grid.
        /// </summary>
        private void CkbxCrossLink_options_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreedits)
            {
                return;
            }

            if (!ckbxCrossLink.Checked)
            {
                this.lblcrosslinknotice.Hide();
                return;
            }

            ignoreedits = true;
            // crosslinkdone is reset before the dialog, so only a true value present after
            // ShowDialog returns lets the links be applied.
            crosslinkdone = false;

            CrossLinkRxns crossrxns = new CrossLinkRxns();
            crossrxns.ShowDialog();

            if (!crosslinkdone)
            {
                // ignoreedits is still true here, so the event raised by this uncheck returns at
                // the guard instead of reopening the dialog. It is lowered only afterwards.
                ckbxCrossLink.Checked = false;
                ignoreedits = false;
                return; // if user fails to add logKij values after making crosslinks, user is cancelling crosslink function
            }

            MakecrosslinkParameters();
            ignoreedits = false;

            int currentrw;
            string currentarr4;
            System.Collections.Generic.List<int> doneGmaxrows = new System.Collections.Generic.List<int>();
            doneGmaxrows.Clear();
            // autocrosslinkON stays true while the model lists and grid cells are written below,
            // and is set false after both copy passes.
            autocrosslinkON = true;
            // The pK pass runs only when the stored settings list is not empty, but it walks
            // crosslinkpK. For each source row ii with links, model column 4 of row ii is copied
            // into column 4 of each linked row and into grid cell 5 of that row.
            if (ControlCenter.currentsettings_crosslinkpK.Count > 0)
            {
                for (int ii = 0; ii < crosslinkpK.Count; ii++)
                {
                    if ((crosslinkpK[ii] as System.Collections.Generic.List<int>).Count > 0)
                    {
                        currentarr4 = (((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[ii] as System.Collections.Generic.List<string>)[4]);
                        for (int jj = 0; jj < (crosslinkpK[ii] as System.Collections.Generic.List<int>).Count; jj++)
                        {
                            // pK targets are not de-duplicated. If rows 0 and 2 both list row 3,
                            // row 3 ends with row 2's value, because later sources overwrite
                            // earlier ones.
                            currentrw = (crosslinkpK[ii] as System.Collections.Generic.List<int>)[jj];
                            ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[currentrw] as System.Collections.Generic.List<string>)[4] = currentarr4;

                            // FORCE EDIT OF CELLS
                            this.dataGridIonAdsModelParameters.Rows[currentrw].Cells[5].Value = currentarr4;
                        }
                    }
                }
            }

            // The Gmax pass copies model column 5 into the linked rows' column 5 and grid cell 3,
            // so model column and grid column do not share an index.
            if (ControlCenter.currentsettings_crosslinkGmax.Count > 0)
            {
                for (int ii = 0; ii < crosslinkGmax.Count; ii++)
                {
                    if ((crosslinkGmax[ii] as System.Collections.Generic.List<int>).Count > 0)
                    {
                        currentarr4 = (((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[ii] as System.Collections.Generic.List<string>)[5]);
                        for (int jj = 0; jj < (crosslinkGmax[ii] as System.Collections.Generic.List<int>).Count; jj++)
                        {
                            currentrw = (crosslinkGmax[ii] as System.Collections.Generic.List<int>)[jj];

                            // Each target row takes a Gmax value only once. If rows 0 and 2 both
                            // list row 3, row 3 keeps row 0's value and row 2's copy is skipped.
                            bool foundit = false;
                            for (int kk = 0; kk < doneGmaxrows.Count; kk++)
                            {
                                if (currentrw == doneGmaxrows[kk])
                                {
                                    // ONE OF THE DIRECT LINKS AFFECTS THE SAME GMAX
                                    foundit = true;
                                }
                            }
                            if (foundit)
                            {
                                continue;
                            }

                            // The cell's formatted text is saved in lastCellvalue1 just before the
                            // forced edit overwrites it.
                            lastCellvalue1 = this.dataGridIonAdsModelParameters.Rows[currentrw].Cells[3].FormattedValue.ToString();
                            ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[currentrw] as System.Collections.Generic.List<string>)[5] = currentarr4;

                            // FORCE EDIT OF CELLS
                            this.dataGridIonAdsModelParameters.Rows[currentrw].Cells[3].Value = currentarr4;
                            doneGmaxrows.Add(currentrw);
                        }
                    }
                }
            }

            autocrosslinkON = false;
            // The notice is revised once, after both passes have finished writing.
            ReviseCrossLinkNotice();
        }
    }
}
