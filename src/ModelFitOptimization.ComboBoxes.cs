/*
 * Handlers for the form's selector combo boxes and display-units box rebuild or replot the result
 * grids and graphs when a choice changes, then keep the other selectors on the same item. They
 * share state with the rest of the form. The ignoreedits flag mutes these handlers while code
 * changes controls itself. The lastgraphdrawnoption slots 2 to 7 hold each selector's last drawn
 * index plus one, so a handler skips a choice it already drew. The row fields
 * lastpHrowselectedonODgrids and currentStartpHrow let each rebuilt grid reselect the row the user
 * had chosen. Each selector handler ends by recording its item and calling CmbMakeThemAllTheSame,
 * which moves the other selectors to that item with events muted.
 */
namespace SyroZo
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ZedGraph;

    public partial class ModelFitOptimization : Form
    {
        /// <summary>
        /// Converts the concentration axis bounds from the previous units to the newly chosen ones,
        /// then replots the graph last shown. On a log axis the bounds shift by the log of the
        /// factor; on a linear axis they scale by it.
        /// </summary>
        private void CmbBxDisplayUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set while code changes controls itself, so a programmatic change is not treated as a
            // user edit.
            if (this.ignoreedits)
            {
                return;
            }
            string text = this.cmbBxDisplayUnits.Text.ToString().Trim();
            if (text == this.displayUnitsOld)
            {
                return;
            }
            // During first load there are no drawn values to convert, so only the starting units
            // are remembered.
            if (this.firstLoadInProgress)
            {
                this.displayUnitsOld = text;
                return;
            }
            // Any pair of units not listed below, including an unknown string, keeps the factor at
            // 1 and leaves the bounds unchanged.
            double num = 1.0;
            if ((this.displayUnitsOld == "mol/L") && (text == "mmol/L"))
            {
                num = 1000.0;
            }
            else if ((this.displayUnitsOld == "mol/L") && (text == "μmol/L"))
            {
                num = 1000000.0;
            }
            else if ((this.displayUnitsOld == "mmol/L") && (text == "mol/L"))
            {
                num = 0.001;
            }
            else if ((this.displayUnitsOld == "mmol/L") && (text == "μmol/L"))
            {
                num = 1000.0;
            }
            else if ((this.displayUnitsOld == "μmol/L") && (text == "mol/L"))
            {
                num = 1E-06;
            }
            else if ((this.displayUnitsOld == "μmol/L") && (text == "mmol/L"))
            {
                num = 0.001;
            }
            // Log axes for graphs 4, 5 and 6 shift the bounds by log10 of the factor. For example,
            // going from mol/L to mmol/L gives a factor of 1000, which adds 3, so a max of 2.5
            // becomes 5.5. The increment is not changed on a log axis.
            if ((((this.lastgraphshown == 4) && this.rdBtAdsorptionPlotLogConc.Checked) || ((this.lastgraphshown == 5) && this.rdBtAqueousPlotLogConc.Checked)) || ((this.lastgraphshown == 6) && this.rdBtSolidsPlotLogConc.Checked))
            {
                num = Math.Log10(num);
                this.txtBx_Concmax.Text = Convert.ToString((double) (Convert.ToDouble(this.txtBx_Concmax.Text) + num));
                this.txtBx_Concmin.Text = Convert.ToString((double) (Convert.ToDouble(this.txtBx_Concmin.Text) + num));
            }
            else if ((((this.lastgraphshown == 2) && !this.rdBtMBPlotPercent.Checked) || ((this.lastgraphshown == 4) && !this.rdBtAdsorptionPlotConcPercent.Checked)) || (((this.lastgraphshown == 5) && !this.rdBtAqueousPlotPercent.Checked) || ((this.lastgraphshown == 6) && !this.rdBtSolidsPlotPercent.Checked)))
            {
                this.txtBx_Concmax.Text = Convert.ToString((double) (Convert.ToDouble(this.txtBx_Concmax.Text) * num));
                this.txtBx_Concmin.Text = Convert.ToString((double) (Convert.ToDouble(this.txtBx_Concmin.Text) * num));
                this.txtBx_Concincr.Text = Convert.ToString((double) (Convert.ToDouble(this.txtBx_Concincr.Text) * num));
            }
            this.displayUnitsOld = text;
            // -1111 can never equal SelectedIndex + 1, which is always at least 0. This makes each
            // selector handler's "already drawn" guard for slots 2 to 7 pass on its next call, so
            // the views redraw in the new units.
            for (int i = 2; i < 8; i++)
            {
                this.lastgraphdrawnoption[i] = -1111;
            }
            // Only a view that shows concentrations in the chosen units is replotted. Graph 7 is
            // replotted here even though its bounds were not rescaled above.
            if ((this.lastgraphshown == 2) && !this.rdBtMBPlotPercent.Checked)
            {
                this.PlotODMassBalancegrid();
            }
            else if (((this.lastgraphshown == 4) && !this.rdBtAdsorptionPlotConcPercent.Checked) && !this.rdBtAdsorptionPlotConcAlt.Checked)
            {
                // The global Y extents are cleared before the loop, so the plot calls for the
                // series build them up from zero.
                this.zgAdsorptionResultsGlobalYmax = 0.0;
                this.zgAdsorptionResultsGlobalYmin = 0.0;
                for (int j = 0; j < this.zgAdsorptionResultsList.Count; j++)
                {
                    // Each stored result is replotted in order, and only the last entry is passed
                    // true.
                    if (j == (this.zgAdsorptionResultsList.Count - 1))
                    {
                        this.PlotODAdsorptiongrid(this.zgAdsorptionResultsList[j], true);
                    }
                    else
                    {
                        this.PlotODAdsorptiongrid(this.zgAdsorptionResultsList[j], false);
                    }
                }
            }
            else if ((this.lastgraphshown == 5) && !this.rdBtAqueousPlotPercent.Checked)
            {
                this.zgAqueousResultsGlobalYmax = 0.0;
                this.zgAqueousResultsGlobalYmin = 0.0;
                for (int k = 0; k < this.zgAqueousResultsList.Count; k++)
                {
                    if (k == (this.zgAqueousResultsList.Count - 1))
                    {
                        this.PlotODAqueousgrid(this.zgAqueousResultsList[k], true);
                    }
                    else
                    {
                        this.PlotODAqueousgrid(this.zgAqueousResultsList[k], false);
                    }
                }
            }
            else if (((this.lastgraphshown == 6) && !this.rdBtSolidsPlotPercent.Checked) && (this.cmbBxSelectSolidIon.SelectedItem.ToString() != "log(SI)"))
            {
                this.zgSolidsResultsGlobalYmax = 0.0;
                this.zgSolidsResultsGlobalYmin = 0.0;
                for (int m = 0; m < this.zgSolidsResultsList.Count; m++)
                {
                    if (m == (this.zgSolidsResultsList.Count - 1))
                    {
                        this.PlotODSolidsgrid(this.zgSolidsResultsList[m], true);
                    }
                    else
                    {
                        this.PlotODSolidsgrid(this.zgSolidsResultsList[m], false);
                    }
                }
            }
            else if ((this.lastgraphshown == 7) && (this.rdBtGasPlotConc.Checked || this.rdBtGasPlotLogConc.Checked))
            {
                this.zgGasesResultsGlobalYmax = 0.0;
                this.zgGasesResultsGlobalYmin = 0.0;
                for (int n = 0; n < this.zgGasesResultsList.Count; n++)
                {
                    if (n == (this.zgGasesResultsList.Count - 1))
                    {
                        this.PlotODGasesgrid(this.zgGasesResultsList[n], true);
                    }
                    else
                    {
                        this.PlotODGasesgrid(this.zgGasesResultsList[n], false);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the mass-balance grid for the chosen item. "Error Summary" swaps the
        /// concentration/percent/log buttons for the auto-zoom check box.
        /// </summary>
        private void CmbBxSelectMBIon_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.ignoreedits && (this.lastgraphdrawnoption[2] != (this.cmbBxSelectMBIon.SelectedIndex + 1)))
            {
                if (this.cmbBxSelectMBIon.SelectedItem.ToString() == "Error Summary")
                {
                    this.rdBtMBPlotConc.Hide();
                    this.rdBtMBPlotPercent.Hide();
                    this.rdBtMBPlotLogConc.Hide();
                    // The flag is raised around the check box change so that handlers that test it
                    // treat the change as programmatic.
                    this.ignoreedits = true;
                    this.ckBxChargeBalance_autoZoomIn.Checked = true;
                    this.ckBxChargeBalance_autoZoomIn.Show();
                }
                else
                {
                    this.rdBtMBPlotConc.Show();
                    this.rdBtMBPlotPercent.Show();
                    this.rdBtMBPlotLogConc.Show();
                    this.ignoreedits = true;
                    this.ckBxChargeBalance_autoZoomIn.Checked = false;
                    this.ckBxChargeBalance_autoZoomIn.Hide();
                }
                this.ignoreedits = false;
                // The selected data row is turned into a row of the visible window. For example,
                // selected row 12 with a window start of 10 gives grid row 2. After the rebuild,
                // that row is reselected only if it falls inside the new grid.
                int num = this.lastpHrowselectedonODgrids - this.currentStartpHrow;
                this.MakeODMassBalancegrid();
                if ((num < this.dataGridfpHOD_MB.RowCount) && (num > -1))
                {
                    this.dataGridfpHOD_MB.CurrentCell = this.dataGridfpHOD_MB[0, num];
                    this.dataGridfpHOD_MB.Rows[num].Selected = true;
                }
                this.lastcmbBxItemSelected = this.cmbBxSelectMBIon.SelectedItem.ToString();
                this.lastgraphdrawnoption[2] = this.cmbBxSelectMBIon.SelectedIndex + 1;
                this.CmbMakeThemAllTheSame();
            }
        }

        /// <summary>
        /// Rebuilds the adsorption data-analysis grid for the chosen component. It re-finds the
        /// user's row in that component's data, moves the visible row window if needed, and
        /// reselects the row.
        /// </summary>
        private void CmbBxSelectAdsDataAnalysis_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.ignoreedits && (this.lastgraphdrawnoption[3] != (this.cmbBxSelectAdsDataAnalysis.SelectedIndex + 1)))
            {
                int lastpHrowselectedonODgrids = this.lastpHrowselectedonODgrids;
                int index = this.cmbBxSelectAdsDataAnalysis.SelectedIndex;
                int num3 = -1;
                string text1 = this.cmbBxSelectAdsDataAnalysis.Items[index].ToString();
                string text2 = "";
                // The combined entry matches whichever of H(+) or OH(-) comes first in
                // listcomponent_ID.
                if (text1 == "H(+) & OH(-)")
                {
                    text1 = "H(+)";
                    text2 = "OH(-)";
                }
                // If no component matches, num3 stays -1 and is used as an index below.
                for (int i = 0; i < listcomponent_ID.Count; i++)
                {
                    if ((text1 == listcomponent_ID[i]) || (text2 == listcomponent_ID[i]))
                    {
                        num3 = i;
                        break;
                    }
                }
                if (lastpHrowselectedonODgrids > 0)
                {
                    // In each component's ArrayList, entry 0 is a list whose last index, num5,
                    // picks the column compared against currentLCvalueSelected. Column 0 of each
                    // data row holds the pH compared with the selected pH.
                    int num5 = ((dataanalysisArrayList[num3] as ArrayList)[0] as List<string>).Count - 1;
                    for (int j = 1; j < ((dataanalysisArrayList[num3] as ArrayList).Count - 1); j++)
                    {
                        string text3 = ((dataanalysisArrayList[num3] as ArrayList)[j + 1] as List<string>)[num5];
                        string str3 = ((dataanalysisArrayList[num3] as ArrayList)[j + 1] as List<string>)[0];
                        // The scan stops at the first row whose pH is above the selected one.
                        // Without per-loop analysis, it also stops at the first row with an equal
                        // pH. The row's list index (j + 1) becomes the target.
                        if ((Convert.ToDouble(str3) > Convert.ToDouble(this.currentpHvalueSelected)) || ((this.currentpHvalueSelected.ToString() == str3) && !this.chkBxAnalyzeEachLoop.Checked))
                        {
                            lastpHrowselectedonODgrids = j + 1;
                            break;
                        }
                        // With per-loop analysis on, an equal pH alone is not enough: the
                        // last-column value must also match the selected loop value.
                        if (((this.currentpHvalueSelected.ToString() == str3) && this.chkBxAnalyzeEachLoop.Checked) && (this.currentLCvalueSelected == text3))
                        {
                            lastpHrowselectedonODgrids = j + 1;
                            break;
                        }
                    }
                }
                // The group title reports the component's data-point count. The pe and Eh values
                // are appended only when redox can exist.
                this.grpBxAdsDataAnalysis.Text = "Adsorption Data Analysis (n = " + listadsorbedcomponent_Ndatapoints[num3].ToString() + ")";
                if (this.redoxCanExist)
                {
                    GroupBox box1 = this.grpBxAdsDataAnalysis;
                    box1.Text = box1.Text + ";           pe = " + this.redoxValue_pe.ToString() + " ; Eh = " + this.redoxValue_Eh.ToString() + " volts";
                }
                // Half the default window length, at least 1, is the margin kept after the target
                // row when the window is moved.
                int num4 = this.currentMaxpHrowdefaultData / 2;
                if (num4 < 1)
                {
                    num4 = 1;
                }
                // The window is moved only when the target lies outside the stored bounds for slot
                // 3. The end is placed half a window past the row and capped at the data maximum,
                // and the start is one default window before it. For example, with a default of
                // 20, a max of 100 and row 95: end = min(105, 100) = 100 and start = 80.
                if ((lastpHrowselectedonODgrids < this.currentStartpHrowlist[3]) || (lastpHrowselectedonODgrids > this.currentEndpHrowlist[3]))
                {
                    this.currentEndpHrow = lastpHrowselectedonODgrids + num4;
                    if (this.currentEndpHrow > this.currentMaxpHrowData)
                    {
                        this.currentEndpHrow = this.currentMaxpHrowData;
                    }
                    this.currentStartpHrow = this.currentEndpHrow - this.currentMaxpHrowdefaultData;
                    // Near the top, the start would go negative. For example, row 5 gives end 15
                    // and start -5, so the window is pinned to start 0 and end 20, still capped at
                    // the maximum.
                    if (this.currentStartpHrow < 0)
                    {
                        this.currentStartpHrow = 0;
                        this.currentEndpHrow = this.currentMaxpHrowdefaultData;
                        if (this.currentEndpHrow > this.currentMaxpHrowData)
                        {
                            this.currentEndpHrow = this.currentMaxpHrowData;
                        }
                    }
                }
                // Converts the list index into a grid row by subtracting the window start plus 1.
                // For example, row 95 with start 80 becomes grid row 14.
                lastpHrowselectedonODgrids -= this.currentStartpHrow + 1;
                this.MakeODDataAnalysisgrid();
                if ((lastpHrowselectedonODgrids < this.dataGridfpHOD_AdsorptionDataAnalysis.RowCount) && (lastpHrowselectedonODgrids > -1))
                {
                    this.dataGridfpHOD_AdsorptionDataAnalysis.CurrentCell = this.dataGridfpHOD_AdsorptionDataAnalysis[0, lastpHrowselectedonODgrids];
                    this.dataGridfpHOD_AdsorptionDataAnalysis.Rows[lastpHrowselectedonODgrids].Selected = true;
                    this.dataGridfpHOD_AdsorptionDataAnalysis.Focus();
                    this.zedGraphAdsOptimize.Refresh();
                }
                this.lastcmbBxItemSelected = this.cmbBxSelectAdsDataAnalysis.SelectedItem.ToString();
                this.lastgraphdrawnoption[3] = this.cmbBxSelectAdsDataAnalysis.SelectedIndex + 1;
                this.CmbMakeThemAllTheSame();
            }
        }

        /// <summary>
        /// Rebuilds the adsorbed-amount grid for the chosen item, reselects the same window row if
        /// it still exists, and then syncs the other selectors.
        /// </summary>
        private void CmbBxSelectAdsorption_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.ignoreedits && (this.lastgraphdrawnoption[4] != (this.cmbBxSelectAdsorption.SelectedIndex + 1)))
            {
                int num = this.lastpHrowselectedonODgrids - this.currentStartpHrow;
                this.MakeODAdsorptiongrid();
                if ((num < this.dataGridfpHOD_Adsorbed.RowCount) && (num > -1))
                {
                    this.dataGridfpHOD_Adsorbed.CurrentCell = this.dataGridfpHOD_Adsorbed[0, num];
                    this.dataGridfpHOD_Adsorbed.Rows[num].Selected = true;
                    this.dataGridfpHOD_Adsorbed.Focus();
                }
                this.lastcmbBxItemSelected = this.cmbBxSelectAdsorption.SelectedItem.ToString();
                this.lastgraphdrawnoption[4] = this.cmbBxSelectAdsorption.SelectedIndex + 1;
                this.CmbMakeThemAllTheSame();
            }
        }

        /// <summary>
        /// Before rebuilding the aqueous grid, this decides whether to offer an "include" check
        /// box, and which of solids (s), liquids (ℓ) and gases (g) its label names for the chosen
        /// component.
        /// </summary>
        private void CmbBxSelectAqueousIon_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.ignoreedits && (this.lastgraphdrawnoption[5] != (this.cmbBxSelectAqueousIon.SelectedIndex + 1)))
            {
                string item = this.cmbBxSelectAqueousIon.SelectedItem.ToString();

                string text = "";
                bool flag = false;
                bool flag2 = false;
                bool flag3 = false;
                int index = -1;
                for (int i = 0; i < listcomponent_ID.Count; i++)
                {
                    if (listcomponent_ID[i] == item)
                    {
                        index = i;
                        break;
                    }
                }
                if (index > -1)
                {
                    // Gases count only when they can exist, the component has a gas entry (index
                    // above -1), and the gas volume is finite.
                    if ((this.gasesCanExist && (this.listcomponent_useGas[index] > -1)) && !this.gasVolumeIsInfinite)
                    {
                        flag3 = true;
                    }
                    for (int j = 0; j < this.listspecies_ID.Count; j++)
                    {
                        // A species counts when its ID ends in (s) or (ℓ), its stoichiometry entry
                        // for this component is not "0", and its solid-use label is not 4.
                        if ((this.listspecies_ID[j].EndsWith("(s)") && (this.speciesXcomponent[j, index] != "0")) && (listspecies_labelHowIsSolidUsed[j] != 4))
                        {
                            flag = true;
                        }
                        if ((this.listspecies_ID[j].EndsWith("(ℓ)") && (this.speciesXcomponent[j, index] != "0")) && (listspecies_labelHowIsSolidUsed[j] != 4))
                        {
                            flag2 = true;
                        }
                    }
                    // In overlay mode, any phase already named on the check box is kept, even if
                    // the new component has none.
                    if (this.chkBxAqueousOverlay.Checked)
                    {
                        if (this.chkBxIncludeSolids.Text.Contains("(s)"))
                        {
                            flag = true;
                        }
                        if (this.chkBxIncludeSolids.Text.Contains("(ℓ)"))
                        {
                            flag2 = true;
                        }
                        if (this.chkBxIncludeSolids.Text.Contains("(g)"))
                        {
                            flag3 = true;
                        }
                    }
                    // "include " has 8 characters, so a length above 9 means a phase was already
                    // added and the next one needs a "+". For example, solids plus gas gives
                    // "include (s)+(g)".
                    text = "include ";
                    if (flag)
                    {
                        text = text + "(s)";
                    }
                    if (flag2 && (text.Length > 9))
                    {
                        text = text + "+(ℓ)";
                    }
                    else if (flag2)
                    {
                        text = text + "(ℓ)";
                    }
                    if (flag3 && (text.Length > 9))
                    {
                        text = text + "+(g)";
                    }
                    else if (flag3)
                    {
                        text = text + "(g)";
                    }
                }
                // The check box is shown only when at least one phase was added. This also hides
                // it when the item is not a component, because the text is then empty.
                if (text.Length > 9)
                {
                    this.chkBxIncludeSolids.Text = text;
                    this.chkBxIncludeSolids.Show();
                }
                else
                {
                    this.chkBxIncludeSolids.Hide();
                }
                int num6 = this.lastpHrowselectedonODgrids - this.currentStartpHrow;
                this.MakeODAqueousgrid();
                // Unlike the mass-balance and adsorption handlers, this one does not reselect row
                // 0.
                if ((num6 < this.dataGridfpHOD_Aqueous.RowCount) && (num6 > 0))
                {
                    this.dataGridfpHOD_Aqueous.CurrentCell = this.dataGridfpHOD_Aqueous[0, num6];
                    this.dataGridfpHOD_Aqueous.Rows[num6].Selected = true;
                }
                this.lastcmbBxItemSelected = this.cmbBxSelectAqueousIon.SelectedItem.ToString();
                this.lastgraphdrawnoption[5] = this.cmbBxSelectAqueousIon.SelectedIndex + 1;
                this.CmbMakeThemAllTheSame();
            }
        }

        /// <summary>
        /// Rebuilds the solids grid. It switches between the standard and log(SI) option panels,
        /// and row 0 of the list forces a log-concentration plot without overlays.
        /// </summary>
        private void CmbBxSelectSolidIon_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.ignoreedits && (this.lastgraphdrawnoption[6] != (this.cmbBxSelectSolidIon.SelectedIndex + 1)))
            {
                // The radio button and check box changes below run with handlers muted. The flag
                // is cleared before the grid is built.
                this.ignoreedits = true;
                int num = this.lastpHrowselectedonODgrids - this.currentStartpHrow;
                this.zgSolidsResultsGlobalYmax = 0.0;
                this.zgSolidsResultsGlobalYmin = 0.0;
                if (this.cmbBxSelectSolidIon.SelectedIndex == 0)
                {
                    this.rdBtSolidsPlotLogConc.Checked = true;
                    this.chkBxIncludeAqueous.Checked = false;
                    this.chkBxSolidsOverlay.Checked = false;
                }
                // The log(SI) panel is also used when the list has fewer than three items.
                if ((this.cmbBxSelectSolidIon.SelectedItem.ToString() == "log(SI)") || (this.cmbBxSelectSolidIon.Items.Count < 3))
                {
                    this.panelSelectSolidsStandard.Hide();
                    this.panelSelectSolidslogSI.Show();
                }
                else
                {
                    this.panelSelectSolidsStandard.Show();
                    this.panelSelectSolidslogSI.Hide();
                }
                this.panelSelectSolids.Refresh();
                this.ignoreedits = false;
                this.MakeODSolidsgrid();
                if ((num < this.dataGridfpHOD_Solids.RowCount) && (num > 0))
                {
                    this.dataGridfpHOD_Solids.CurrentCell = this.dataGridfpHOD_Solids[0, num];
                    this.dataGridfpHOD_Solids.Rows[num].Selected = true;
                }
                this.lastcmbBxItemSelected = this.cmbBxSelectSolidIon.SelectedItem.ToString();
                this.lastgraphdrawnoption[6] = this.cmbBxSelectSolidIon.SelectedIndex + 1;
                this.CmbMakeThemAllTheSame();
            }
        }

        /// <summary>
        /// An individual gas rebuilds the gas grid with all plot modes offered. "total V" and
        /// "total P" hide the per-species modes and plot directly. Unlike the other selectors, this
        /// one neither records lastcmbBxItemSelected nor syncs the other combo boxes.
        /// </summary>
        private void CmbBxSelectGasSpecies_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.ignoreedits && (this.lastgraphdrawnoption[7] != (this.cmbBxSelectGasSpecies.SelectedIndex + 1)))
            {
                int num = this.lastpHrowselectedonODgrids - this.currentStartpHrow;
                if ((this.cmbBxSelectGasSpecies.SelectedItem.ToString() != "total V") && (this.cmbBxSelectGasSpecies.SelectedItem.ToString() != "total P"))
                {
                    // Only an individual gas index is kept in lastgraphdrawnVP_backup, so a total
                    // V or total P choice does not overwrite it.
                    this.lastgraphdrawnVP_backup = this.cmbBxSelectGasSpecies.SelectedIndex;
                    this.rdBtGasPlotPercent.Show();
                    this.rdBtGasPlotConc.Show();
                    this.rdBtGasPlotLogConc.Show();
                    this.rdBtGasPlotPartialPressure.Text = "plot partial P (Pp)";
                    this.rdBtGasPlotLog.Text = "plot log Pp";
                    this.MakeODGasesgrid();
                    if ((num < this.dataGridfpHOD_Gases.RowCount) && (num > 0))
                    {
                        this.dataGridfpHOD_Gases.CurrentCell = this.dataGridfpHOD_Gases[0, num];
                        this.dataGridfpHOD_Gases.Rows[num].Selected = true;
                    }
                }
                else
                {
                    this.rdBtGasPlotPercent.Hide();
                    this.rdBtGasPlotConc.Hide();
                    this.rdBtGasPlotLogConc.Hide();
                    if (this.cmbBxSelectGasSpecies.SelectedItem.ToString() == "total V")
                    {
                        this.rdBtGasPlotPartialPressure.Text = "plot total V";
                        this.rdBtGasPlotLog.Text = "plot log (total V)";
                    }
                    if (this.cmbBxSelectGasSpecies.SelectedItem.ToString() == "total P")
                    {
                        this.rdBtGasPlotPartialPressure.Text = "plot total P";
                        this.rdBtGasPlotLog.Text = "plot log (total P)";
                    }
                    // With the other three buttons hidden, one of the two visible modes must be
                    // checked. Partial pressure is the default.
                    if (!this.rdBtGasPlotLog.Checked && !this.rdBtGasPlotPartialPressure.Checked)
                    {
                        this.rdBtGasPlotPartialPressure.Checked = true;
                    }
                    // Totals are drawn from the current selected index without rebuilding the gas
                    // grid.
                    this.PlotODGasesgrid(this.cmbBxSelectGasSpecies.SelectedIndex, true);
                }
                this.lastgraphdrawnoption[7] = this.cmbBxSelectGasSpecies.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// Moves every selector to lastcmbBxItemSelected, so switching tabs shows the same
        /// component. The selector on the currently open tab is skipped.
        /// </summary>
        private void CmbMakeThemAllTheSame()
        {
            // Muting stops each SelectedIndex change below from firing a handler that would
            // rebuild a grid and call this method again.
            this.ignoreedits = true;
            bool flag = false;
            // The mass-balance selector is synced unless tab 2 is open. Its concentration, percent
            // and log buttons are then shown and auto-zoom is hidden, whether or not an item
            // matched.
            if (this.lasttabopenned != 2)
            {
                for (int i = 0; i < this.cmbBxSelectMBIon.Items.Count; i++)
                {
                    string str = this.lastcmbBxItemSelected;
                    // These lists match the combined entry through "H(+)". The aqueous and solids
                    // lists below need an exact match. The loops do not break, so the last match
                    // wins.
                    if (str == "H(+) & OH(-)")
                    {
                        str = "H(+)";
                    }
                    if (this.cmbBxSelectMBIon.Items[i].ToString() == str)
                    {
                        this.cmbBxSelectMBIon.SelectedIndex = i;
                    }
                }
                this.rdBtMBPlotConc.Show();
                this.rdBtMBPlotPercent.Show();
                this.rdBtMBPlotLogConc.Show();
                this.ckBxChargeBalance_autoZoomIn.Hide();
            }
            for (int j = 0; j < this.cmbBxSelectAdsDataAnalysis.Items.Count; j++)
            {
                string str2 = this.lastcmbBxItemSelected;
                if (str2 == "H(+) & OH(-)")
                {
                    str2 = "H(+)";
                }
                if (this.cmbBxSelectAdsDataAnalysis.Items[j].ToString() == str2)
                {
                    this.cmbBxSelectAdsDataAnalysis.SelectedIndex = j;
                }
            }
            for (int k = 0; k < this.cmbBxSelectAdsorption.Items.Count; k++)
            {
                string str3 = this.lastcmbBxItemSelected;
                if (str3 == "H(+) & OH(-)")
                {
                    str3 = "H(+)";
                }
                if (this.cmbBxSelectAdsorption.Items[k].ToString() == str3)
                {
                    this.cmbBxSelectAdsorption.SelectedIndex = k;
                }
            }
            if (this.lasttabopenned != 5)
            {
                for (int m = 0; m < this.cmbBxSelectAqueousIon.Items.Count; m++)
                {
                    string str4 = this.lastcmbBxItemSelected;
                    if (this.cmbBxSelectAqueousIon.Items[m].ToString() == str4)
                    {
                        this.cmbBxSelectAqueousIon.SelectedIndex = m;
                    }
                }
            }
            // The flag records whether the solids selector found the item. This happens only when
            // tab 6 is not open.
            if (this.lasttabopenned != 6)
            {
                for (int n = 0; n < this.cmbBxSelectSolidIon.Items.Count; n++)
                {
                    string str5 = this.lastcmbBxItemSelected;
                    if (this.cmbBxSelectSolidIon.Items[n].ToString() == str5)
                    {
                        this.cmbBxSelectSolidIon.SelectedIndex = n;
                        flag = true;
                    }
                }
            }
            // The solids plot options are shown for a matched item other than log(SI). "Include
            // aqueous" also needs an item other than "ALL Solids" and a checked percent plot.
            if (this.lastcmbBxItemSelected != "log(SI)")
            {
                if (flag)
                {
                    this.rdBtSolidsPlotConc.Visible = true;
                    this.rdBtSolidsPlotPercent.Visible = true;
                    if ((this.lastcmbBxItemSelected != "ALL Solids") && this.rdBtSolidsPlotPercent.Checked)
                    {
                        this.chkBxIncludeAqueous.Visible = true;
                    }
                    this.chkBxSolidsOverlay.Visible = true;
                }
            }
            this.ignoreedits = false;
        }
    }
}
