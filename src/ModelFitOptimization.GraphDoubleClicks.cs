/*
 * Double-clicks on the mass-balance, adsorption, aqueous, solids and gas plots are turned into
 * cell selections in the matching result grid, and a marker line is drawn across a plot at a
 * chosen pH or loop count. Each double-click handler follows the same steps. It finds the nearest
 * plotted point and wraps the curve label in the bracket style the current plot mode uses, so the
 * label matches a grid column header. It then finds the row for the point's pH and moves the
 * visible row window if that row is outside it. The handlers share the row-window fields
 * currentStartpHrow, currentEndpHrow and currentMaxpHrow, and record currentpHvalueSelected, which
 * later clicks in loop-count mode reuse.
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
        /// <summary>
        /// Draws a two-point marker line at ppH on the graph chosen by graphID, spanning the full
        /// range of the axis that does not carry pH. Graph 3 also places a highlighted data point,
        /// graph 9 uses its own horizontal line curve, and any graphID other than 2–7 or 9 draws
        /// nothing.
        /// </summary>
        private void HighlightpointandVLine(double ppH, int lastLC, int graphID)
        {
            // With highlighting off, nothing is drawn and the last-highlighted fields keep their
            // previous values.
            if (zgHighlightIfTrue_VLineCurve == false)
                return;
            // These are stored before the graphID dispatch, so they are updated even when an
            // unhandled graphID returns without drawing.
            lastpHhighlighted = ppH;
            lastLChighlighted = lastLC;
            double Ymin, Ymax;
            // yData starts at ppH and is only replaced by the graph 3 data lookup below.
            double yData = ppH;

            if (graphID == 2)
            {
                // With pH on the X axis the line is vertical and spans the Y-axis scale. Otherwise
                // pH is on Y and the line spans the X-axis scale, so Ymin and Ymax hold the line's
                // extent, not always the Y axis.
                if (chkBxShowpHonXaxis.Checked == true)
                {
                    Ymin = zgMassBalanceResults.YAxis.Scale.Min;
                    Ymax = zgMassBalanceResults.YAxis.Scale.Max;
                }
                else
                {
                    Ymin = zgMassBalanceResults.XAxis.Scale.Min;
                    Ymax = zgMassBalanceResults.XAxis.Scale.Max;
                }
            }
            else if (graphID == 3)
            {
                // Finds the component index of the combo selection in listcomponent_ID. The
                // combined "H(+) & OH(-)" entry matches whichever of the two appears first, and
                // datanumber stays -1 when nothing matches.
                int iii = cmbBxSelectAdsDataAnalysis.SelectedIndex;
                int datanumber = -1;
                string whichdata = cmbBxSelectAdsDataAnalysis.Items[iii].ToString();
                string whichdata2 = "";
                if (whichdata == "H(+) & OH(-)")
                {
                    whichdata = "H(+)";
                    whichdata2 = "OH(-)";
                }
                for (int jjj = 0; jjj < listcomponent_ID.Count; jjj++)
                    if (whichdata == listcomponent_ID[jjj] || whichdata2 == listcomponent_ID[jjj])
                    {
                        datanumber = jjj;
                        break;
                    }

                // The data lookup runs only when a grid row has been selected before
                // (lastpHrowselectedonODgrids > 0).
                if (lastpHrowselectedonODgrids > 0 && dataanalysisArrayList.Count > datanumber)
                {

                    // Entries from index 2 on are data rows with pH in column 0 and the value in
                    // column 1. The scan stops at the first row whose pH is at least ppH, e.g.
                    // rows 2, 3, 4 with pH 4, 5, 6 and ppH 5.2 stop at jjj 4, leaving yData 6 and
                    // the selected row 3. If no row reaches ppH, the last row is used.
                    for (int jjj = 2; jjj < (dataanalysisArrayList[datanumber] as ArrayList).Count; jjj++)
                    {
                        yData = Convert.ToDouble(((dataanalysisArrayList[datanumber] as ArrayList)[jjj] as List<string>)[0]);
                        lastpHrowselectedonODgrids = jjj - 1;
                        if (yData >= ppH)
                        {
                            break;
                        }
                    }
                    // Snaps the marker position to the pH of the data row that was found.
                    ppH = yData;

                    // Index lastpHrowselectedonODgrids + 1 equals the jjj the scan stopped at, so
                    // the value comes from the same row as the pH, scaled by the adsorption unit
                    // conversion factor.
                    if ((dataanalysisArrayList[datanumber] as ArrayList).Count > lastpHrowselectedonODgrids + 1)
                        yData = adsDataUnitsConversionFrommolesperLiter * Convert.ToDouble(((dataanalysisArrayList[datanumber] as ArrayList)[lastpHrowselectedonODgrids + 1] as List<string>)[1]);

                    // The highlight curve holds one point; it is cleared first so only the current
                    // point shows, with coordinate order following the pH-axis choice.
                    zgHighlightDataPointCurve.Clear();
                    if (chkBxShowpHonXaxis.Checked == true)
                        zgHighlightDataPointCurve.AddPoint(ppH, yData);
                    else
                        zgHighlightDataPointCurve.AddPoint(yData, ppH);
                }

                if (chkBxShowpHonXaxis.Checked == true)
                {
                    Ymin = zgModelFit.YAxis.Scale.Min;
                    Ymax = zgModelFit.YAxis.Scale.Max;
                }
                else
                {

                    Ymin = zgModelFit.XAxis.Scale.Min;
                    Ymax = zgModelFit.XAxis.Scale.Max;
                }
            }

            else if (graphID == 4)
            {
                if (chkBxShowpHonXaxis.Checked == true)
                {
                    Ymin = zgAdsorptionResults.YAxis.Scale.Min;
                    Ymax = zgAdsorptionResults.YAxis.Scale.Max;
                }
                else
                {
                    Ymin = zgAdsorptionResults.XAxis.Scale.Min;
                    Ymax = zgAdsorptionResults.XAxis.Scale.Max;
                }
            }
            else if (graphID == 5)
            {
                if (chkBxShowpHonXaxis.Checked == true)
                {
                    Ymin = zgAqueousResults.YAxis.Scale.Min;
                    Ymax = zgAqueousResults.YAxis.Scale.Max;
                }
                else
                {
                    Ymin = zgAqueousResults.XAxis.Scale.Min;
                    Ymax = zgAqueousResults.XAxis.Scale.Max;
                }
            }
            else if (graphID == 6)
            {
                if (chkBxShowpHonXaxis.Checked == true)
                {
                    Ymin = zgSolidsResults.YAxis.Scale.Min;
                    Ymax = zgSolidsResults.YAxis.Scale.Max;
                }
                else
                {
                    Ymin = zgSolidsResults.XAxis.Scale.Min;
                    Ymax = zgSolidsResults.XAxis.Scale.Max;
                }
            }
            else if (graphID == 7)
            {
                if (chkBxShowpHonXaxis.Checked == true)
                {
                    Ymin = zgGasesResults.YAxis.Scale.Min;
                    Ymax = zgGasesResults.YAxis.Scale.Max;
                }
                else
                {
                    Ymin = zgGasesResults.XAxis.Scale.Min;
                    Ymax = zgGasesResults.XAxis.Scale.Max;

                }
            }

            else if (graphID == 9)
            {
                // The titration plot always gets a horizontal line across its X-axis range at the
                // pH (or loop count) level.
                Ymin = zgTitrationResults.XAxis.Scale.Min;
                Ymax = zgTitrationResults.XAxis.Scale.Max;

                // It draws into a separate curve and returns early, so the shared marker-line
                // curve below is left unchanged.
                zgHighlightTLineCurve_Data.Clear();

                // In loop-count plotting the loop count replaces pH as the line position.
                if (chkBxPlotLC.Checked == true)
                    ppH = Convert.ToDouble(lastLC);

                zgHighlightTLineCurve_Data.AddPoint(Ymin, ppH);
                zgHighlightTLineCurve_Data.AddPoint(Ymax, ppH);
                return;
            }

            else
            {
                // Unknown graph IDs draw nothing.
                return;
            }


            // graph ID 3 for Adsorption just shows data.
            if (graphID != 3 && chkBxPlotLC.Checked == true)
                ppH = Convert.ToDouble(lastLC);

            // Clearing first keeps the curve to exactly two points, so one line replaces the
            // previous one.
            zgHighlightVLineCurve_Data.Clear();
            if (chkBxShowpHonXaxis.Checked == true)
            {
                zgHighlightVLineCurve_Data.AddPoint(ppH, Ymin);
                zgHighlightVLineCurve_Data.AddPoint(ppH, Ymax);
            }
            else
            {
                zgHighlightVLineCurve_Data.AddPoint(Ymin, ppH);
                zgHighlightVLineCurve_Data.AddPoint(Ymax, ppH);
            }
        }

        //------------------------------------------------------------------------------

        private void ReviseCrossLinkNotice()
        {
            // The label is shown even when both cross-link lists are empty; its tooltip text is
            // then empty.
            lblcrosslinknotice.Show();
            {
                string tiptext = "";
                // Each cross-linked pK entry goes on its own indented line. The blank-line
                // separator is added only when the pK section exists, so a Gmax-only tooltip
                // starts with its heading.
                if (ControlCenter.currentsettings_crosslinkpK.Count > 0)
                {
                    tiptext = "pK model parameters cross-linked:";
                    for (int jjj = 0; jjj < ControlCenter.currentsettings_crosslinkpK.Count; jjj++)
                        tiptext = tiptext + "\r\n          " + ControlCenter.currentsettings_crosslinkpK[jjj];
                    tiptext += "\r\n\r\n";
                }
                if (ControlCenter.currentsettings_crosslinkGmax.Count > 0)
                {
                    tiptext += "Adsorption max model parameters cross-linked:";
                    for (int jjj = 0; jjj < ControlCenter.currentsettings_crosslinkGmax.Count; jjj++)
                        tiptext = tiptext + "\r\n          " + ControlCenter.currentsettings_crosslinkGmax[jjj];
                }
                // Each call replaces the label's previous tooltip text.
                toolTip1.SetToolTip(lblcrosslinknotice, tiptext);
            }
        }

        //------------------------------------------------------------------------------

        private void ZedGraphMassBalance_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Acts only when the mass-balance grid has rows and its tab is the one showing.
            if (dataGridfpHOD_MB.RowCount == 0 || tabOptimizationControl.SelectedTab.Name != "tabPagefpHMassBalance")
                return;
            PointF mousePt = new PointF(e.X, e.Y);

            CurveItem curve;
            int iPt = -1;
            int columnnumber = -1;


            // Saved so it can be put back after the grid is rebuilt below, keeping the same
            // columns in view.
            int currenthorizontalscroll = dataGridfpHOD_MB.HorizontalScrollingOffset;
            double Xval;
            int lastLC = 0;

            // iPt comes back as -1 when no curve point is near the mouse, which ends the handler.
            zgMassBalanceResults.FindNearestPoint(mousePt, out curve, out iPt);

            if (iPt == -1) return;

            // Xval is the pH coordinate of the clicked point, read from whichever axis carries pH.
            if (chkBxShowpHonXaxis.Checked == true)
                Xval = curve[iPt].X;
            else
                Xval = curve[iPt].Y;

            // In loop-count mode the axis value is a loop count. Convert.ToInt16 rounds it to the
            // nearest integer to give lastLC, and the row search uses the previously selected pH
            // instead.
            if (chkBxPlotLC.Checked == true)
            {
                lastLC = Convert.ToInt16(Xval);
                Xval = currentpHvalueSelected;
            }

            // hhh is half the default window height, at least 1, used to place the clicked row
            // near the middle of a new window.
            int hhh = currentMaxpHrowdefault / 2;
            if (hhh < 1) hhh = 1;
            // Shifts the zero-based point index by one, matching the jjj - 2 row numbers the pH
            // search below produces (jjj starts at 3, giving 1).
            iPt++;

            //========================================== Column Changes

            string icheck = curve.Label.Text.ToString();
            // Wraps the label to match grid headers. In percent mode Solid/Adsorbed become "{…}%"
            // and Aqueous, Gas, Reduced and Oxidized become "[…]%", while Total becomes "[Total]"
            // without a percent sign. Other modes leave the label unwrapped.
            if (rdBtMBPlotPercent.Checked)
            {
                if (icheck == "Solid" || icheck == "Adsorbed")
                    icheck = "{" + icheck + "}%";
                else if (icheck == "Aqueous" || icheck == "Gas" || icheck == "Reduced" || icheck == "Oxidized")
                    icheck = "[" + icheck + "]%";
                else if (icheck == "Total")
                    icheck = "[" + icheck + "]";
            }
            else if (rdBtMBPlotConc.Checked)
            {
                if (icheck == "Solid" || icheck == "Adsorbed")
                    icheck = "{" + icheck + "}";
                else if (icheck == "Aqueous" || icheck == "Gas" || icheck == "Reduced" || icheck == "Oxidized" || icheck == "Total")
                    icheck = "[" + icheck + "]";
            }


            // Headers are compared after trimming. A "{Adsorbed}" match selects the next column
            // instead when one exists, which only happens in concentration mode because percent
            // mode produces "{Adsorbed}%".
            for (int jjj = 0; jjj < dataGridfpHOD_MB.ColumnCount; jjj++)
            {
                if (dataGridfpHOD_MB.Columns[jjj].HeaderText.Trim() == icheck)
                {
                    columnnumber = jjj;
                    if (icheck == "{Adsorbed}" && jjj < dataGridfpHOD_MB.ColumnCount - 1)
                        columnnumber++;
                    break;
                }
            }

            //========================================== FIND PH VALUE ROW FOR SELECTED VERT AXIS POINT:

            if (chkBxAnalyzeEachLoop.Checked == true || rdBtMBPlotLogConc.Checked == true)
            {
                for (int jjj = 3; jjj < (speciationgridAqueous[0] as ArrayList).Count; jjj++)
                {
                    if (Convert.ToDouble((speciationgridpHIf[jjj - 1] as List<string>)[0]) >= Xval)
                    {
                        iPt = jjj - 2 + lastLC;
                        //the zero point doesn't get compared
                        break;
                    }
                }
            }



            // Slot 2 of the window lists belongs to this grid; slots 4–7 are used by the
            // adsorption, aqueous, solids and gas handlers. A new window ends hhh rows past iPt,
            // clipped to currentMaxpHrow, and starts currentMaxpHrowdefault rows earlier. For
            // example, with default 20, hhh 10, max 100 and iPt 95, end 105 clips to 100 and start
            // becomes 80.
            if (iPt < currentStartpHrowlist[2] || iPt > currentEndpHrowlist[2])
            {
                //selecting new range of pH rows to show in ODgrid:
                currentEndpHrow = iPt + hhh;
                if (currentEndpHrow > currentMaxpHrow)
                    currentEndpHrow = currentMaxpHrow;
                currentStartpHrow = currentEndpHrow - currentMaxpHrowdefault;
                // Near the top, e.g. iPt 4 gives end 14 and start -6, so the window is pinned to
                // start 0 and end at the default height, clipped to the maximum.
                if (currentStartpHrow < 0)
                {
                    currentStartpHrow = 0;
                    currentEndpHrow = currentMaxpHrowdefault;
                    if (currentEndpHrow > currentMaxpHrow)
                        currentEndpHrow = currentMaxpHrow;
                }
                // The grid is rebuilt before the selection is made, and the scroll offset is
                // restored right after.
                MakeODMassBalancegrid();

                dataGridfpHOD_MB.HorizontalScrollingOffset = currenthorizontalscroll;
            }

            // Converts the absolute row number into a row of the currently displayed window.
            iPt -= currentStartpHrow;

            // The matched column is selected when found; otherwise column 0 is used, but only if
            // the row exists.
            if (columnnumber > -1)
                dataGridfpHOD_MB.CurrentCell = dataGridfpHOD_MB[columnnumber, iPt];//Warning: y is 'row' [second] offset
            else if (dataGridfpHOD_MB.RowCount > iPt)
                dataGridfpHOD_MB.CurrentCell = dataGridfpHOD_MB[0, iPt];

            // Row headers hold the pH as text. It is parsed into currentpHvalueSelected, which
            // later loop-count clicks use as their Xval.
            if (dataGridfpHOD_MB.RowCount > iPt)
                currentpHvalueSelected = Convert.ToDouble(dataGridfpHOD_MB.Rows[iPt].HeaderCell.Value.ToString());

            // Focus moves to the grid so the selected cell is visible and active.
            dataGridfpHOD_MB.Focus();
            dataGridfpHOD_MB.Refresh();
        }

        //------------------------------------------------------------------------------

        private void ZedGraphAdsorption_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same flow as the mass-balance handler, for the adsorption grid and list slot 4.
            if (dataGridfpHOD_Adsorbed.RowCount == 0 || tabOptimizationControl.SelectedTab.Name != "tabPagefpHAdsorption")
                return;
            PointF mousePt = new PointF(e.X, e.Y);

            CurveItem curve;
            int iPt = -1;
            int columnnumber = -1;
            double Xval;
            int lastLC = 0;

            // The species comes from the aqueous-ion selector and is matched against adsorbed grid
            // entries below.
            string whichspecies = cmbBxSelectAqueousIon.SelectedItem.ToString();
            int speciesnumber = 0;

            int currenthorizontalscroll = dataGridfpHOD_Adsorbed.HorizontalScrollingOffset;


            zgAdsorptionResults.FindNearestPoint(mousePt, out curve, out iPt);

            if (iPt == -1) return;

            if (chkBxShowpHonXaxis.Checked == true)
                Xval = curve[iPt].X;
            else
                Xval = curve[iPt].Y;

            if (chkBxPlotLC.Checked == true)
            {
                lastLC = Convert.ToInt16(Xval);
                Xval = currentpHvalueSelected;
            }

            int hhh = currentMaxpHrowdefault / 2;
            if (hhh < 1) hhh = 1;
            iPt++;


            string icheck = curve.Label.Text.ToString();
            string grabwholename = icheck;
            // Adsorbed labels are always brace-wrapped; the percent mode adds a trailing "%".
            if (rdBtAdsorptionPlotConcPercent.Checked)
                icheck = "{" + icheck + "}%";
            else if (rdBtAdsorptionPlotConc.Checked || rdBtAdsorptionPlotLogConc.Checked || rdBtAdsorptionPlotConcAlt.Checked)
                icheck = "{" + icheck + "}";


            // Picks the adsorbed entry whose first header cell equals the selected species;
            // speciesnumber stays 0 when none matches.
            for (int jjj = 0; jjj < speciationgridAdsorbed.Count; jjj++)
                if (((speciationgridAdsorbed[jjj] as ArrayList)[0] as List<string>)[0] == whichspecies)
                {
                    speciesnumber = jjj; break;
                }

            for (int jjj = 1; jjj < ((speciationgridAdsorbed[speciesnumber] as ArrayList)[0] as List<string>).Count - 1; jjj++)
            {
                if (((speciationgridAdsorbed[speciesnumber] as ArrayList)[0] as List<string>)[jjj] == grabwholename)
                    break;
            }

            // In log or plain concentration mode, with the alternate-concentration option visible,
            // the column after the matching header is selected.
            for (int jjj = 0; jjj < dataGridfpHOD_Adsorbed.ColumnCount; jjj++)
            {
                if (dataGridfpHOD_Adsorbed.Columns[jjj].HeaderText.Trim() == icheck)
                {
                    columnnumber = jjj;
                    if ((rdBtAdsorptionPlotLogConc.Checked || rdBtAdsorptionPlotConc.Checked) && rdBtAdsorptionPlotConcAlt.Visible == true && jjj < dataGridfpHOD_Adsorbed.ColumnCount - 1)
                        columnnumber++;
                    break;
                }
            }

            //========================================== FIND PH VALUE ROW FOR SELECTED VERT AXIS POINT (info from AQUEOUS SPECIALTY):

            if (chkBxAnalyzeEachLoop.Checked == true || rdBtAdsorptionPlotLogConc.Checked == true)
            {
                // The row-search bound comes from speciationgridAqueous at the adsorbed species
                // index, while pH values come from speciationgridpHIf.
                if (speciesnumber > -1)
                    for (int jjj = 3; jjj < (speciationgridAqueous[speciesnumber] as ArrayList).Count; jjj++)
                    {
                        if (Convert.ToDouble((speciationgridpHIf[jjj - 1] as List<string>)[0]) >= Xval)
                        {
                            iPt = jjj - 2 + lastLC;
                            //the zero point doesn't get compared
                            break;
                        }
                    }
            }


            if (iPt < currentStartpHrowlist[4] || iPt > currentEndpHrowlist[4])
            {
                //selecting new range of pH rows to show in ODgrid:
                currentEndpHrow = iPt + hhh;
                if (currentEndpHrow > currentMaxpHrow)
                    currentEndpHrow = currentMaxpHrow;
                currentStartpHrow = currentEndpHrow - currentMaxpHrowdefault;
                if (currentStartpHrow < 0)
                {
                    currentStartpHrow = 0;
                    currentEndpHrow = currentMaxpHrowdefault;
                    if (currentEndpHrow > currentMaxpHrow)
                        currentEndpHrow = currentMaxpHrow;
                }
                MakeODAdsorptiongrid();

                dataGridfpHOD_Adsorbed.HorizontalScrollingOffset = currenthorizontalscroll;
            }

            iPt -= currentStartpHrow;

            // Column 0 is selected when no header matched, without a row-count check first.
            if (columnnumber > -1)
                dataGridfpHOD_Adsorbed.CurrentCell = dataGridfpHOD_Adsorbed[columnnumber, iPt];//Warning: y is 'row' [second] offset
            else
                dataGridfpHOD_Adsorbed.CurrentCell = dataGridfpHOD_Adsorbed[0, iPt];

            // Also records the loop count as text, which is "0" when loop-count plotting is off.
            if (dataGridfpHOD_Adsorbed.RowCount > iPt)
            {
                currentpHvalueSelected = Convert.ToDouble(dataGridfpHOD_Adsorbed.Rows[iPt].HeaderCell.Value.ToString());
                currentLCvalueSelected = lastLC.ToString();
            }
            dataGridfpHOD_Adsorbed.Focus();
            dataGridfpHOD_Adsorbed.Refresh();
        }

        //------------------------------------------------------------------------------

        private void ZedGraphAqueousSpecies_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same flow for the aqueous grid, using list slot 5.
            if (dataGridfpHOD_Aqueous.RowCount == 0 || tabOptimizationControl.SelectedTab.Name != "tabPagefpHAqueous")
                return;
            PointF mousePt = new PointF(e.X, e.Y);

            CurveItem curve;
            int iPt = -1;
            int columnnumber = -1;
            double Xval;
            int lastLC = 0;

            string whichspecies = cmbBxSelectAqueousIon.SelectedItem.ToString();
            int speciesnumber = 0;

            int currenthorizontalscroll = dataGridfpHOD_Aqueous.HorizontalScrollingOffset;

            zgAqueousResults.FindNearestPoint(mousePt, out curve, out iPt);

            if (iPt == -1)
                return;

            if (chkBxShowpHonXaxis.Checked == true)
                Xval = curve[iPt].X;
            else
                Xval = curve[iPt].Y;

            if (chkBxPlotLC.Checked == true)
            {
                lastLC = Convert.ToInt16(Xval);
                Xval = currentpHvalueSelected;
            }

            int hhh = currentMaxpHrowdefault / 2;
            if (hhh < 1) hhh = 1;
            iPt++;

            //========================================== Column Changes

            string icheck = curve.Label.Text.ToString();
            // Activities are wrapped in parentheses, percentages in "[…]%", and plain or log
            // concentrations in "[…]".
            if (rdBtAqueousPlotActivity.Checked)
                icheck = "(" + icheck + ")";
            else if (rdBtAqueousPlotPercent.Checked)
                icheck = "[" + icheck + "]%";
            else if (rdBtAqueousPlotConc.Checked || rdBtAqueousPlotLogConc.Checked)
                icheck = "[" + icheck + "]";

            // Aqueous entries are matched on header cell 1, not cell 0 as the adsorbed entries
            // are; speciesnumber stays 0 without a match.
            for (int jjj = 0; jjj < speciationgridAqueous.Count; jjj++)
                if (((speciationgridAqueous[jjj] as ArrayList)[0] as List<string>)[1] == whichspecies)
                {
                    speciesnumber = jjj; break;
                }

            for (int jjj = 0; jjj < dataGridfpHOD_Aqueous.ColumnCount; jjj++)
            {
                if (dataGridfpHOD_Aqueous.Columns[jjj].HeaderText.Trim() == icheck)
                {
                    columnnumber = jjj;
                    break;
                }
            }

            //========================================== FIND PH VALUE ROW FOR SELECTED VERT AXIS POINT:

            if (chkBxAnalyzeEachLoop.Checked == true || rdBtAqueousPlotLogConc.Checked == true)
            {
                if (speciesnumber > -1)
                    for (int jjj = 3; jjj < (speciationgridAqueous[speciesnumber] as ArrayList).Count; jjj++)
                    {
                        if (Convert.ToDouble((speciationgridpHIf[jjj - 1] as List<string>)[0]) >= Xval)
                        {
                            iPt = jjj - 2 + lastLC;
                            //the zero point doesn't get compared
                            break;
                        }
                    }
            }

            // If the row falls outside this grid's window, a new window is chosen as in the
            // mass-balance handler and the grid is rebuilt.
            if (iPt < currentStartpHrowlist[5] || iPt > currentEndpHrowlist[5])
            {
                //selecting new range of pH rows to show in ODgrid:
                currentEndpHrow = iPt + hhh;
                if (currentEndpHrow > currentMaxpHrow)
                    currentEndpHrow = currentMaxpHrow;
                currentStartpHrow = currentEndpHrow - currentMaxpHrowdefault;
                if (currentStartpHrow < 0)
                {
                    currentStartpHrow = 0;
                    currentEndpHrow = currentMaxpHrowdefault;
                    if (currentEndpHrow > currentMaxpHrow)
                        currentEndpHrow = currentMaxpHrow;
                }
                MakeODAqueousgrid();

                dataGridfpHOD_Aqueous.HorizontalScrollingOffset = currenthorizontalscroll;
            }

            iPt -= currentStartpHrow;

            if (columnnumber > -1)
                dataGridfpHOD_Aqueous.CurrentCell = dataGridfpHOD_Aqueous[columnnumber, iPt];//Warning: y is 'row' [second] offset
            else
                dataGridfpHOD_Aqueous.CurrentCell = dataGridfpHOD_Aqueous[0, iPt];

            if (dataGridfpHOD_Aqueous.RowCount > iPt)
            {
                currentpHvalueSelected = Convert.ToDouble(dataGridfpHOD_Aqueous.Rows[iPt].HeaderCell.Value.ToString());
                currentLCvalueSelected = lastLC.ToString();
            }

            dataGridfpHOD_Aqueous.Focus();
            dataGridfpHOD_Aqueous.Refresh();
        }
        /// <summary>
        /// Same flow for the solids grid and list slot 6. A "log(SI)" selection keeps curve labels
        /// unwrapped and looks the species up in listspecies_logSI instead of the aqueous entries.
        /// </summary>
        private void ZedGraphSolids_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dataGridfpHOD_Solids.RowCount == 0 || tabOptimizationControl.SelectedTab.Name != "tabPagefpHSolids")
                return;
            PointF mousePt = new PointF(e.X, e.Y);

            CurveItem curve;
            int iPt = -1;
            int columnnumber = -1;
            double Xval;
            int lastLC = 0;

            string whichspecies = cmbBxSelectSolidIon.SelectedItem.ToString();
            int speciesnumber = -1;

            int currenthorizontalscroll = dataGridfpHOD_Solids.HorizontalScrollingOffset;

            zgSolidsResults.FindNearestPoint(mousePt, out curve, out iPt);

            if (iPt == -1) return;

            if (chkBxShowpHonXaxis.Checked == true)
                Xval = curve[iPt].X;
            else
                Xval = curve[iPt].Y;

            if (chkBxPlotLC.Checked == true)
            {
                lastLC = Convert.ToInt16(Xval);
                Xval = currentpHvalueSelected;
            }

            int hhh = currentMaxpHrowdefault / 2;
            if (hhh < 1) hhh = 1;
            iPt++;


            string icheck = curve.Label.Text.ToString();
            string grabwholename = icheck;
            // Saturation-index columns carry the bare curve label, so only the other selections
            // get braces.
            if (whichspecies != "log(SI)")
            {
                if (rdBtSolidsPlotPercent.Checked)
                    icheck = "{" + icheck + "}%";
                else if (rdBtSolidsPlotConc.Checked || rdBtSolidsPlotLogConc.Checked)
                    icheck = "{" + icheck + "}";
            }


            // speciesnumber stays -1 unless the label is found, and then the pH search below is
            // skipped and the point index decides the row. A log(SI) match sets 0; otherwise
            // aqueous entries are searched over header cells 1 through Count - 2.
            if (whichspecies == "log(SI)")
            {
                if ((listspecies_logSI[0] as List<string>).Count > 0)
                    for (int jjj = 0; jjj < (listspecies_logSI[0] as List<string>).Count; jjj++)
                    {
                        if ((listspecies_logSI[0] as List<string>)[jjj] == grabwholename)
                        {
                            speciesnumber = 0; break;
                        }
                        if (speciesnumber > -1) break;
                    }
            }
            else
            {
                for (int kkk = 0; kkk < speciationgridAqueous.Count; kkk++)
                {
                    for (int jjj = 1; jjj < ((speciationgridAqueous[kkk] as ArrayList)[0] as List<string>).Count - 1; jjj++)
                        if (((speciationgridAqueous[kkk] as ArrayList)[0] as List<string>)[jjj] == grabwholename)
                        {
                            speciesnumber = kkk; break;
                        }
                    if (speciesnumber > -1)
                        break;
                }
            }




            for (int jjj = 0; jjj < dataGridfpHOD_Solids.ColumnCount; jjj++)
            {
                if (dataGridfpHOD_Solids.Columns[jjj].HeaderText.Trim() == icheck)
                {
                    columnnumber = jjj;
                    break;
                }
            }

            //========================================== FIND PH VALUE ROW FOR SELECTED VERT AXIS POINT (info from AQUEOUS SPECIALTY):

            if (chkBxAnalyzeEachLoop.Checked == true || rdBtSolidsPlotLogConc.Checked == true)
            {
                if (speciesnumber > -1)
                    for (int jjj = 3; jjj < (speciationgridAqueous[speciesnumber] as ArrayList).Count; jjj++)
                    {
                        if (Convert.ToDouble((speciationgridpHIf[jjj - 1] as List<string>)[0]) >= Xval)
                        {
                            iPt = jjj - 2 + lastLC;
                            break;
                        }
                    }
            }

            // The window test and rebuild mirror the other handlers.
            if (iPt < currentStartpHrowlist[6] || iPt > currentEndpHrowlist[6])
            {
                //selecting new range of pH rows to show in ODgrid:
                currentEndpHrow = iPt + hhh;
                if (currentEndpHrow > currentMaxpHrow)
                    currentEndpHrow = currentMaxpHrow;
                currentStartpHrow = currentEndpHrow - currentMaxpHrowdefault;
                if (currentStartpHrow < 0)
                {
                    currentStartpHrow = 0;
                    currentEndpHrow = currentMaxpHrowdefault;
                    if (currentEndpHrow > currentMaxpHrow)
                        currentEndpHrow = currentMaxpHrow;
                }
                MakeODSolidsgrid();

                dataGridfpHOD_Solids.HorizontalScrollingOffset = currenthorizontalscroll;
            }

            iPt -= currentStartpHrow;

            if (columnnumber > -1)
                dataGridfpHOD_Solids.CurrentCell = dataGridfpHOD_Solids[columnnumber, iPt];//Warning: y is 'row' [second] offset
            else
                dataGridfpHOD_Solids.CurrentCell = dataGridfpHOD_Solids[0, iPt];

            if (dataGridfpHOD_Solids.RowCount > iPt)
            {
                currentpHvalueSelected = Convert.ToDouble(dataGridfpHOD_Solids.Rows[iPt].HeaderCell.Value.ToString());
                currentLCvalueSelected = lastLC.ToString();
            }
            dataGridfpHOD_Solids.Focus();
            dataGridfpHOD_Solids.Refresh();
        }

        //------------------------------------------------------------------------------

        private void ZedGraphGases_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same flow for the gas grid and list slot 7.
            if (dataGridfpHOD_Gases.RowCount == 0 || tabOptimizationControl.SelectedTab.Name != "tabPagefpHGases")
                return;
            PointF mousePt = new PointF(e.X, e.Y);

            CurveItem curve;
            int iPt = -1;
            int columnnumber = -1;
            string whichspecies = cmbBxSelectGasSpecies.SelectedItem.ToString();
            double Xval;
            int lastLC = 0;
            int speciesnumber = 0;

            int currenthorizontalscroll = dataGridfpHOD_Gases.HorizontalScrollingOffset;

            zgGasesResults.FindNearestPoint(mousePt, out curve, out iPt);

            if (iPt == -1) return;

            if (chkBxShowpHonXaxis.Checked == true)
                Xval = curve[iPt].X;
            else
                Xval = curve[iPt].Y;

            if (chkBxPlotLC.Checked == true)
            {
                lastLC = Convert.ToInt16(Xval);
                Xval = currentpHvalueSelected;
            }

            int hhh = currentMaxpHrowdefault / 2;
            if (hhh < 1) hhh = 1;
            iPt++;


            string icheck = curve.Label.Text.ToString();
            // In the "ALL" views the clicked curve's own name is taken as the species.
            if (whichspecies == "ALL Gases" || whichspecies == "ALL (g)+(inert)")
                whichspecies = icheck;

            // "total V" and "total P" headers are used as-is. Partial-pressure and log modes
            // prefix "P_", percent wraps in "[…]%", and the mass-balance concentration button
            // gives "[…]". Anything else keeps the bare label.
            if (whichspecies == "total V" || whichspecies == "total P")
                icheck = whichspecies;
            else if (rdBtGasPlotPartialPressure.Checked == true || rdBtGasPlotLog.Checked == true)
                icheck = "P_" + icheck;
            else if (rdBtGasPlotPercent.Checked == true)
                icheck = "[" + icheck + "]%";
            else if (rdBtMBPlotConc.Checked == true)
                icheck = "[" + icheck + "]";

            for (int jjj = 0; jjj < dataGridfpHOD_Gases.ColumnCount; jjj++)
            {
                if (dataGridfpHOD_Gases.Columns[jjj].HeaderText.Trim() == icheck)
                {
                    columnnumber = jjj;
                    break;
                }
            }

            //========================================== FIND PH VALUE ROW FOR SELECTED VERT AXIS POINT (info from AQUEOUS SPECIALTY):

            if (chkBxAnalyzeEachLoop.Checked == true || rdBtGasPlotLog.Checked == true)
            {
                // speciesnumber stays 0 here, so the search bound always comes from
                // speciationgridAqueous[0], as in the mass-balance handler.
                if (speciesnumber > -1)
                    for (int jjj = 3; jjj < (speciationgridAqueous[speciesnumber] as ArrayList).Count; jjj++)
                    {
                        if (Convert.ToDouble((speciationgridpHIf[jjj - 1] as List<string>)[0]) >= Xval)
                        {
                            iPt = jjj - 2 + lastLC;
                            break;
                        }
                    }
            }



            // Rows outside this grid's window trigger a new window and a grid rebuild, with the
            // scroll offset restored.
            if (iPt < currentStartpHrowlist[7] || iPt > currentEndpHrowlist[7])
            {
                //selecting new range of pH rows to show in ODgrid:
                currentEndpHrow = iPt + hhh;
                if (currentEndpHrow > currentMaxpHrow)
                    currentEndpHrow = currentMaxpHrow;
                currentStartpHrow = currentEndpHrow - currentMaxpHrowdefault;
                if (currentStartpHrow < 0)
                {
                    currentStartpHrow = 0;
                    currentEndpHrow = currentMaxpHrowdefault;
                    if (currentEndpHrow > currentMaxpHrow)
                        currentEndpHrow = currentMaxpHrow;
                }
                MakeODGasesgrid();

                dataGridfpHOD_Gases.HorizontalScrollingOffset = currenthorizontalscroll;
            }

            // Converts to a row of the displayed window before selecting the cell.
            iPt -= currentStartpHrow;

            if (columnnumber > -1)
                dataGridfpHOD_Gases.CurrentCell = dataGridfpHOD_Gases[columnnumber, iPt];//Warning: y is 'row' [second] offset
            else
                dataGridfpHOD_Gases.CurrentCell = dataGridfpHOD_Gases[0, iPt];

            // Records the row's pH and the loop count for later clicks.
            if (dataGridfpHOD_Gases.RowCount > iPt)
            {
                currentpHvalueSelected = Convert.ToDouble(dataGridfpHOD_Gases.Rows[iPt].HeaderCell.Value.ToString());
                currentLCvalueSelected = lastLC.ToString();
            }
            dataGridfpHOD_Gases.Focus();
            dataGridfpHOD_Gases.Refresh();
        }
    }
}
