/*
 * Keyboard paging and row-selection handling for the optimization result grids on a tabbed form.
 * The KeyDown handler keeps a sliding window of pH rows, held in the shared fields
 * currentStartpHrow and currentEndpHrow, over a larger result set. When the selection sits at the
 * top or bottom edge of that window and Up/PageUp or Down/PageDown/Enter is pressed, it shifts the
 * window, rebuilds the active tab's grid and restores the cursor column and horizontal scroll.
 * Each CellEnter handler turns the entered grid row into an absolute row index that KeyDown later
 * reads. It then takes that row's pH and last-column value from the stored string lists, updates
 * the shared selection state and places the matching ZedGraph highlight. Most handlers repaint
 * only when the selection changed. Every CellEnter handler returns at once while ignoreedits is
 * true.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using ZedGraph;

#endregion

namespace SyroZo
{
    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {
        /// <summary>
        /// Acts only when the absolute selected row (lastpHrowselectedonODgrids, written by the
        /// CellEnter handlers) lies at an edge of the displayed window. In that case it moves the
        /// window fields, rebuilds the selected tab's grid and puts the cursor back. Otherwise it
        /// changes nothing. e.Handled is never set, so the grid's own key processing still runs.
        /// </summary>
        private void DatagridfpHOD_all_KeyDown(object sender, KeyEventArgs e)
        {
            int eCommand = e.KeyValue;
            if (eCommand == 38 | eCommand == 33 | eCommand == 40 | eCommand == 34 | eCommand == 13)    //press up, pgup, down, pgdn, or enter
            {
                // The tab's Name string chooses the grid and the rebuild method. For a tab not
                // listed below, the window fields may still shift, but no grid is rebuilt or
                // repositioned.
                string currenttab = tabOptimizationControl.SelectedTab.Name;
                int currentrow = 0, currentcol = 0;
                int DG_TopRow = -1;
                bool allowrowtochange = false;
                // Upper bound for the window end. Every tab except the data-analysis tab pages
                // through currentMaxpHrow rows.
                int maxvalue_currentMaxpHrow = currentMaxpHrow;
                // Window size is 200 rows when the whole set has at most 200 rows, and 50 rows for
                // larger sets. The data-analysis tab overrides this to 200 below.
                if (currentMaxpHrow > 200) { currentMaxpHrowdefault = 50; } else { currentMaxpHrowdefault = 200; }

                if (currenttab == "tabPagefpHMassBalance")
                {
                    // The horizontal scroll offset is saved so the view does not jump sideways
                    // after the rebuild. The currentrow read here is replaced in every branch that
                    // allows a rebuild, so only the column and the offset carry over.
                    DG_TopRow = dataGridfpHOD_MB.HorizontalScrollingOffset;
                    currentrow = dataGridfpHOD_MB.CurrentRow.Index + 1;
                    currentcol = dataGridfpHOD_MB.CurrentCell.ColumnIndex;
                }
                else if (currenttab == "tabPagefpHAdsData")
                {
                    // On the data-analysis grid the key is acted on only at the edges. Up/PageUp
                    // returns unless the grid row is 0 or 1, and Down/PageDown/Enter returns
                    // unless the grid row is the last one.
                    if ((dataGridfpHOD_AdsorptionDataAnalysis.CurrentRow.Index > 1 && (eCommand == 38 || eCommand == 33)) || (dataGridfpHOD_AdsorptionDataAnalysis.CurrentRow.Index < (dataGridfpHOD_AdsorptionDataAnalysis.RowCount - 1) && (eCommand == 40 || eCommand == 34 || eCommand == 13)))
                        return;

                    // This tab pages through its own row count, currentMaxpHrowData, with a fixed
                    // 200-row window.
                    maxvalue_currentMaxpHrow = currentMaxpHrowData;
                    DG_TopRow = dataGridfpHOD_AdsorptionDataAnalysis.HorizontalScrollingOffset;
                    currentrow = dataGridfpHOD_AdsorptionDataAnalysis.CurrentRow.Index + 1;
                    currentcol = dataGridfpHOD_AdsorptionDataAnalysis.CurrentCell.ColumnIndex;
                    currentMaxpHrowdefault = 200;
                }
                else if (currenttab == "tabPagefpHAdsorption")
                {
                    DG_TopRow = dataGridfpHOD_Adsorbed.HorizontalScrollingOffset;
                    currentrow = dataGridfpHOD_Adsorbed.CurrentRow.Index + 1;
                    currentcol = dataGridfpHOD_Adsorbed.CurrentCell.ColumnIndex;
                }
                else if (currenttab == "tabPagefpHAqueous")
                {
                    DG_TopRow = dataGridfpHOD_Aqueous.HorizontalScrollingOffset;
                    currentrow = dataGridfpHOD_Aqueous.CurrentRow.Index + 1;
                    currentcol = dataGridfpHOD_Aqueous.CurrentCell.ColumnIndex;
                }
                else if (currenttab == "tabPagefpHSolids")
                {
                    DG_TopRow = dataGridfpHOD_Solids.HorizontalScrollingOffset;
                    currentrow = dataGridfpHOD_Solids.CurrentRow.Index + 1;
                    currentcol = dataGridfpHOD_Solids.CurrentCell.ColumnIndex;
                }
                else if (currenttab == "tabPagefpHGases")
                {
                    DG_TopRow = dataGridfpHOD_Gases.HorizontalScrollingOffset;
                    currentrow = dataGridfpHOD_Gases.CurrentRow.Index + 1;
                    currentcol = dataGridfpHOD_Gases.CurrentCell.ColumnIndex;
                }
                else if (currenttab == "tabPageTitration")
                {
                    DG_TopRow = dataGridfpHOD_Titration.HorizontalScrollingOffset;
                    currentrow = dataGridfpHOD_Titration.CurrentRow.Index + 1;
                    currentcol = dataGridfpHOD_Titration.CurrentCell.ColumnIndex;
                }

                // Two step sizes are derived from the window size: a quarter, rounded down, and
                // three quarters, rounded up. With 200 these are 50 and 150. With 50 they are 12
                // and 38, because 37.5 is rounded up.
                int halfcurrentMaxpHrowdefault = Convert.ToInt16(Math.Floor(Convert.ToDecimal(currentMaxpHrowdefault / 4.0)));
                int threequartercurrentMaxpHrowdefault = Convert.ToInt16(Math.Ceiling(Convert.ToDecimal(currentMaxpHrowdefault * 3 / 4.0)));
                if (halfcurrentMaxpHrowdefault < 1) { halfcurrentMaxpHrowdefault = 1; }
                if (threequartercurrentMaxpHrowdefault < 1) { threequartercurrentMaxpHrowdefault = 1; }

                if (eCommand == 38 || eCommand == 33) //up or pgup
                {
                    // Pages back only when the selected absolute row is at most one past the
                    // window start and is beyond row 1. This means the first rows of the whole set
                    // never trigger a page.
                    if (lastpHrowselectedonODgrids < currentStartpHrow + 2 && lastpHrowselectedonODgrids > 1)
                    {
                        // With enough rows above, the window steps back three quarters. Example
                        // with window 200 and start 300: start becomes 150 and end becomes 350,
                        // capped at the maximum. The cursor goes to grid row 151, which is
                        // absolute row 301 in the new window.
                        if (currentStartpHrow > threequartercurrentMaxpHrowdefault)
                        {
                            currentrow = threequartercurrentMaxpHrowdefault + 1;
                            currentStartpHrow -= threequartercurrentMaxpHrowdefault;
                            currentEndpHrow = currentStartpHrow + currentMaxpHrowdefault;
                            if (currentEndpHrow > maxvalue_currentMaxpHrow) { currentEndpHrow = maxvalue_currentMaxpHrow; }
                        }
                        else
                        {
                            // Near the top, the window snaps to start 0 and its end to the window
                            // size or the maximum. Example: start 100 with selected absolute row
                            // 101 gives a window of 0 to 200 and the cursor on grid row 102.
                            currentrow = lastpHrowselectedonODgrids + 1;
                            currentStartpHrow = 0;
                            currentEndpHrow = currentMaxpHrowdefault;
                            if (currentEndpHrow > maxvalue_currentMaxpHrow) { currentEndpHrow = maxvalue_currentMaxpHrow; }
                        }
                        allowrowtochange = true;
                    }
                }
                else if (eCommand == 40 || eCommand == 34 || eCommand == 13) //down or pgdn or enter
                {
                    // Pages forward only when the selected absolute row has reached the window end
                    // and rows remain beyond it.
                    if (lastpHrowselectedonODgrids > currentEndpHrow - 1 && currentEndpHrow < maxvalue_currentMaxpHrow)
                    {
                        // If more than three quarters of a window remain, both ends slide forward
                        // by three quarters. Example: window 200, start 0, end 200 and max 1000
                        // give start 150, end 350 and the cursor on grid row 50.
                        if ((maxvalue_currentMaxpHrow - currentEndpHrow) > threequartercurrentMaxpHrowdefault)
                        {
                            currentStartpHrow += threequartercurrentMaxpHrowdefault;
                            currentEndpHrow += threequartercurrentMaxpHrowdefault;
                            currentrow = halfcurrentMaxpHrowdefault;
                        }
                        else
                        {
                            // Close to the end, the window is pinned to the last
                            // currentMaxpHrowdefault rows and the cursor lands on the old end's
                            // offset in it. Example: max 300, end 200 and window 200 give start
                            // 100, cursor row 100 and end 300. currentrow must be computed before
                            // currentEndpHrow is overwritten.
                            currentStartpHrow = maxvalue_currentMaxpHrow - currentMaxpHrowdefault;
                            currentrow = currentEndpHrow - currentStartpHrow;
                            currentEndpHrow = maxvalue_currentMaxpHrow;
                        }
                        allowrowtochange = true;
                    }
                }

                // The window fields are already updated when the matching grid is rebuilt. The
                // cursor and the saved horizontal offset are applied after the rebuild, so they
                // refer to the rebuilt rows.
                if (allowrowtochange == true)
                {
                    if (currenttab == "tabPagefpHMassBalance")
                    {
                        MakeODMassBalancegrid();
                        // The DataGridView indexer throws if currentcol or currentrow is outside
                        // the rebuilt grid.
                        dataGridfpHOD_MB.CurrentCell = dataGridfpHOD_MB[currentcol, currentrow];
                        dataGridfpHOD_MB.HorizontalScrollingOffset = DG_TopRow;
                    }
                    else if (currenttab == "tabPagefpHAdsData")
                    {
                        MakeODDataAnalysisgrid();
                        dataGridfpHOD_AdsorptionDataAnalysis.CurrentCell = dataGridfpHOD_AdsorptionDataAnalysis[currentcol, currentrow];
                        dataGridfpHOD_AdsorptionDataAnalysis.HorizontalScrollingOffset = DG_TopRow;
                    }
                    else if (currenttab == "tabPagefpHAdsorption")
                    {
                        MakeODAdsorptiongrid();
                        dataGridfpHOD_Adsorbed.CurrentCell = dataGridfpHOD_Adsorbed[currentcol, currentrow];
                        dataGridfpHOD_Adsorbed.HorizontalScrollingOffset = DG_TopRow;
                    }
                    else if (currenttab == "tabPagefpHAqueous")
                    {
                        MakeODAqueousgrid();
                        dataGridfpHOD_Aqueous.CurrentCell = dataGridfpHOD_Aqueous[currentcol, currentrow];
                        dataGridfpHOD_Aqueous.HorizontalScrollingOffset = DG_TopRow;
                    }
                    else if (currenttab == "tabPagefpHSolids")
                    {
                        MakeODSolidsgrid();
                        dataGridfpHOD_Solids.CurrentCell = dataGridfpHOD_Solids[currentcol, currentrow];
                        dataGridfpHOD_Solids.HorizontalScrollingOffset = DG_TopRow;
                    }
                    else if (currenttab == "tabPagefpHGases")
                    {
                        MakeODGasesgrid();
                        dataGridfpHOD_Gases.CurrentCell = dataGridfpHOD_Gases[currentcol, currentrow];
                        dataGridfpHOD_Gases.HorizontalScrollingOffset = DG_TopRow;
                    }
                    else if (currenttab == "tabPageTitration")
                    {
                        lastgriddrawnoption[9] = -1111;
                        MakeODTitrationgrid();
                        dataGridfpHOD_Titration.CurrentCell = dataGridfpHOD_Titration[currentcol, currentrow];
                        dataGridfpHOD_Titration.HorizontalScrollingOffset = DG_TopRow;
                    }
                }
            }
        }//end of DatagridfpHOD_all_KeyDown

        /// <summary>
        /// Maps the entered mass-balance row to an absolute row through currentStartpHrowlist[2].
        /// It then reads that row's pH (first cell) and last-column value from speciationgridpHIf
        /// and highlights them on zedGraphMassBalance. speciationgridpHIf holds string lists with
        /// entry 0 as the header, so absolute row n is read from entry n+1.
        /// </summary>
        private void DataGridfpHOD_MB_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (ignoreedits == true) { return; }

            bool Redraw_Graph = true;

            // Grid row 0 turns off the vertical-line highlight flag. The flag is set again below
            // once a data row is reached.
            if (e.RowIndex == 0) { zgHighlightIfTrue_VLineCurve = false; }
            // KeyDown compares this absolute index against the window edges to decide whether to
            // page.
            lastpHrowselectedonODgrids = e.RowIndex + currentStartpHrowlist[2];

            if (lastpHrowselectedonODgrids > 0)
            {
                if (currentpHvalueSelected == Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]) && (chkBxAnalyzeEachLoop.Checked == false || chkBxPlotLC.Checked == false))
                {
                    // The pH is unchanged and the Analyze-each-loop and Plot-LC boxes are not both
                    // checked, so the graph is left as it is.
                    Redraw_Graph = false;
                }
                else if (currentLCvalueSelected == (speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0] && chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                {
                    // With both boxes checked, there is no redraw when the stored last-column
                    // string equals the row's first cell.
                    Redraw_Graph = false;
                }
                else if (currentpHvalueSelected != Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]) && chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                {
                    // With both boxes checked and a different pH, the two LC/I error curves are
                    // emptied, every zoom level is undone and the mass-balance plot is rebuilt
                    // before the highlight is drawn.
                    lastpHhighlighted = Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]);
                    (curveSetLCerror_Results[0] as LineItem).Clear();
                    (curveSetIerror_Results[0] as LineItem).Clear();
                    zedGraphMassBalance.ZoomOutAll(zgMassBalanceResults);
                    PlotODMassBalancegrid();
                }

                // The last column index is the header row's width minus 1. Its value must contain
                // a '.', because Substring(0, IndexOf(".")) throws when IndexOf returns -1. For
                // "12.0" the highlight index is 12. Convert.ToInt16 throws above 32767.
                currentLCvalueSelected = (speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[(speciationgridpHIf[0] as List<string>).Count - 1];
                currentpHvalueSelected = Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]);
                int currentLCvalueSelected_Tostring = Convert.ToInt16(currentLCvalueSelected.Substring(0, currentLCvalueSelected.IndexOf(".")));
                zgHighlightIfTrue_VLineCurve = true;
                lastLChighlighted = currentLCvalueSelected_Tostring;

                // Each handler passes its own constant as the last argument: 2 here, and 3 to 7
                // and 9 in the others.
                if (Redraw_Graph == true)
                {
                    HighlightpointandVLine(currentpHvalueSelected, lastLChighlighted, 2);
                }
            }
            else
            {
                currentpHvalueSelected = (Convert.ToDouble(txtBxStartpH.Text) - Convert.ToDouble(txtboxfinalpHincrements.Text));
                zgHighlightVLineCurve_Data.Clear();
            }

            // A repaint happens only when a redraw was decided, so re-entering the same pH costs
            // nothing.
            if (Redraw_Graph == true) { zedGraphMassBalance.Refresh(); }
        }//end of DataGridfpHOD_MB_CellEnter

        /// <summary>
        /// Applies the same selection logic to the data-analysis grid, with rows taken from
        /// dataanalysisArrayList. That list holds one ArrayList per component chosen in
        /// cmbBxSelectAdsDataAnalysis, and the absolute offset is currentStartpHrowlist[3]. Redraw
        /// is suppressed only for an unchanged pH, and lastLChighlighted is not touched here.
        /// </summary>
        private void DataGridfpHOD_AdsorptionDataAnalysis_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (ignoreedits == true) { return; }

            if (e.RowIndex == 0) { zgHighlightIfTrue_VLineCurve = false; }
            bool Redraw_Graph = true;

            lastpHrowselectedonODgrids = e.RowIndex + currentStartpHrowlist[3];

            int selectedItem = cmbBxSelectAdsDataAnalysis.SelectedIndex;
            int selectedIndex = -1;
            // With no combo selection the handler returns here, after the absolute row has already
            // been recorded for KeyDown.
            if (selectedItem == -1) { return; }
            string selecteditemname = cmbBxSelectAdsDataAnalysis.Items[selectedItem].ToString();
            string additionalname = "";

            // The combined H(+)/OH(-) entry matches whichever of the two IDs comes first in
            // listcomponent_ID.
            if (selecteditemname == "H(+) & OH(-)") { selecteditemname = "H(+)"; additionalname = "OH(-)"; }

            // selectedIndex stays -1 if no ID matches, and indexing dataanalysisArrayList with -1
            // throws. Every combo item therefore needs a matching component ID.
            for (int i = 0; i < listcomponent_ID.Count; i++)
            {
                if (selecteditemname == listcomponent_ID[i] || additionalname == listcomponent_ID[i])
                {
                    selectedIndex = i;
                    break;
                }
            }

            // Entry 0 of a component list is its header, so absolute row n needs at least n+2
            // entries. Shorter lists go to the clearing branch.
            if (lastpHrowselectedonODgrids > 0 && (dataanalysisArrayList[selectedIndex] as ArrayList).Count > lastpHrowselectedonODgrids + 1)
            {
                if (currentpHvalueSelected == Convert.ToDouble(((dataanalysisArrayList[selectedIndex] as ArrayList)[lastpHrowselectedonODgrids + 1] as List<string>)[0]))
                {
                    Redraw_Graph = false;
                }
                int currentLCvalueSelected_Tostring;
                // Index of the last column, taken from the width of the component's header row.
                currentLCvalueSelected_Tostring = ((dataanalysisArrayList[selectedIndex] as ArrayList)[0] as List<string>).Count - 1;

                currentLCvalueSelected = ((dataanalysisArrayList[selectedIndex] as ArrayList)[lastpHrowselectedonODgrids + 1] as List<string>)[currentLCvalueSelected_Tostring];
                currentpHvalueSelected = Convert.ToDouble(((dataanalysisArrayList[selectedIndex] as ArrayList)[lastpHrowselectedonODgrids + 1] as List<string>)[0]);
                zgHighlightIfTrue_VLineCurve = true;

                if (Redraw_Graph == true)
                {
                    // The highlight is drawn only for grid rows past 0. An offset window can yield
                    // a positive absolute row while the grid sits on row 0; in that case both
                    // highlight curves are cleared instead.
                    if (e.RowIndex > 0 && Redraw_Graph != false) //if you selected a pH row
                    {
                        HighlightpointandVLine(currentpHvalueSelected, 0, 3);
                    }
                    else { zgHighlightVLineCurve_Data.Clear(); zgHighlightDataPointCurve.Clear(); }
                }
            }
            else
            {
                // Same reset as the mass-balance handler, and the data-point highlight is also
                // emptied.
                currentpHvalueSelected = (Convert.ToDouble(txtBxStartpH.Text) - Convert.ToDouble(txtboxfinalpHincrements.Text));
                zgHighlightVLineCurve_Data.Clear();
                zgHighlightDataPointCurve.Clear();
            }

            if (Redraw_Graph == true) { zedGraphAdsOptimize.Refresh(); }
            return;
        }//end of DataGridfpHOD_AdsorptionDataAnalysis_CellEnter

        /// <summary>
        /// Handles the adsorption grid with the same flow as the mass-balance handler. It offsets
        /// by currentStartpHrow, the field KeyDown moves, clears the error data lists at index 2,
        /// and uses highlight constant 4.
        /// </summary>
        private void DataGridfpHOD_Adsorbed_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (ignoreedits == true) { return; }
            bool Redraw_Graph = true;

            if (e.RowIndex == 0) { zgHighlightIfTrue_VLineCurve = false; }
            lastpHrowselectedonODgrids = e.RowIndex + currentStartpHrow;

            if (lastpHrowselectedonODgrids > 0)
            {
                if (currentpHvalueSelected == Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]) && (chkBxAnalyzeEachLoop.Checked == false || chkBxPlotLC.Checked == false))
                {
                    Redraw_Graph = false;
                }
                else if (currentLCvalueSelected == (speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0] && chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                {
                    Redraw_Graph = false;
                }
                else if (currentpHvalueSelected != Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]) && chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                {
                    // With both boxes checked and a new pH, the Y-range trackers are zeroed and
                    // every series in zgAdsorptionResultsList is replotted.
                    lastpHhighlighted = Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]);
                    (curveSetLCerror_ResultsData[2] as List<PointPair>).Clear();
                    (curveSetIerror_ResultsData[2] as List<PointPair>).Clear();
                    zedGraphAdsorption.ZoomOutAll(zgAdsorptionResults);
                    zgAdsorptionResultsGlobalYmax = 0; zgAdsorptionResultsGlobalYmin = 0;
                    // Only the final call passes true. An empty list replots nothing.
                    for (int i = 0; i < zgAdsorptionResultsList.Count; i++) { if (i == zgAdsorptionResultsList.Count - 1) { PlotODAdsorptiongrid(zgAdsorptionResultsList[i], true); } else { PlotODAdsorptiongrid(zgAdsorptionResultsList[i], false); } }
                }

                currentLCvalueSelected = (speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[(speciationgridpHIf[0] as List<string>).Count - 1];
                currentpHvalueSelected = Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]);
                // Convert.ToInt16 here and in the mass-balance, gases and titration handlers
                // throws for integer parts above 32767. The aqueous and solids handlers use
                // ToInt32.
                int currentLCvalueSelected_Tostring = Convert.ToInt16(currentLCvalueSelected.Substring(0, currentLCvalueSelected.IndexOf(".")));
                zgHighlightIfTrue_VLineCurve = true;
                lastLChighlighted = currentLCvalueSelected_Tostring;

                if (Redraw_Graph == true)
                {
                    HighlightpointandVLine(currentpHvalueSelected, lastLChighlighted, 4);
                }
            }
            else
            {
                currentpHvalueSelected = (Convert.ToDouble(txtBxStartpH.Text) - Convert.ToDouble(txtboxfinalpHincrements.Text));
                zgHighlightVLineCurve_Data.Clear();
            }

            if (Redraw_Graph == true) { zedGraphAdsorption.Refresh(); }
            return;
        }//end of DataGridfpHOD_Adsorbed_CellEnter

        /// <summary>
        /// Handles the aqueous grid with the same flow as the adsorption handler: error data index
        /// 3, zgAqueousResultsList and highlight constant 5.
        /// </summary>
        private void DataGridfpHOD_Aqueous_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (ignoreedits == true) { return; }
            bool Redraw_Graph = true;

            if (e.RowIndex == 0) { zgHighlightIfTrue_VLineCurve = false; }
            lastpHrowselectedonODgrids = e.RowIndex + currentStartpHrow;

            if (lastpHrowselectedonODgrids > 0)
            {
                if (currentpHvalueSelected == Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]) && (chkBxAnalyzeEachLoop.Checked == false || chkBxPlotLC.Checked == false))
                {
                    Redraw_Graph = false;
                }
                else if (currentLCvalueSelected == (speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0] && chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                {
                    Redraw_Graph = false;
                }
                else if (currentpHvalueSelected != Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]) && chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                {
                    lastpHhighlighted = Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]);
                    (curveSetLCerror_ResultsData[3] as List<PointPair>).Clear();
                    (curveSetIerror_ResultsData[3] as List<PointPair>).Clear();
                    zedGraphAqueousSpecies.ZoomOutAll(zgAqueousResults);
                    zgAqueousResultsGlobalYmax = 0; zgAqueousResultsGlobalYmin = 0;
                    // Only the last series call passes true.
                    for (int i = 0; i < zgAqueousResultsList.Count; i++) { if (i == zgAqueousResultsList.Count - 1) { PlotODAqueousgrid(zgAqueousResultsList[i], true); } else { PlotODAqueousgrid(zgAqueousResultsList[i], false); } }
                }

                currentLCvalueSelected = (speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[(speciationgridpHIf[0] as List<string>).Count - 1];
                currentpHvalueSelected = Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]);
                // ToInt32 accepts integer parts beyond the Int16 range used in the other handlers.
                int currentLCvalueSelected_Tostring = Convert.ToInt32(currentLCvalueSelected.Substring(0, currentLCvalueSelected.IndexOf(".")));
                zgHighlightIfTrue_VLineCurve = true;
                lastLChighlighted = currentLCvalueSelected_Tostring;

                if (Redraw_Graph == true)
                {
                    HighlightpointandVLine(currentpHvalueSelected, lastLChighlighted, 5);
                }
            }
            else
            {
                currentpHvalueSelected = (Convert.ToDouble(txtBxStartpH.Text) - Convert.ToDouble(txtboxfinalpHincrements.Text));
                zgHighlightVLineCurve_Data.Clear();
            }

            if (Redraw_Graph == true) { zedGraphAqueousSpecies.Refresh(); }
            return;
        }//end of DataGridfpHOD_Aqueous_CellEnter

        /// <summary>
        /// Handles the solids grid with the same flow: error data index 4, zgSolidsResultsList and
        /// highlight constant 6.
        /// </summary>
        private void DataGridfpHOD_Solids_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (ignoreedits == true) { return; }
            bool Redraw_Graph = true;

            if (e.RowIndex == 0) { zgHighlightIfTrue_VLineCurve = false; }
            lastpHrowselectedonODgrids = e.RowIndex + currentStartpHrow;

            if (lastpHrowselectedonODgrids > 0)
            {
                if (currentpHvalueSelected == Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]) && (chkBxAnalyzeEachLoop.Checked == false || chkBxPlotLC.Checked == false))
                {
                    Redraw_Graph = false;
                }
                else if (currentLCvalueSelected == (speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0] && chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                {
                    Redraw_Graph = false;
                }
                else if (currentpHvalueSelected != Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]) && chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                {
                    lastpHhighlighted = Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]);
                    (curveSetLCerror_ResultsData[4] as List<PointPair>).Clear();
                    (curveSetIerror_ResultsData[4] as List<PointPair>).Clear();
                    zedGraphSolids.ZoomOutAll(zgSolidsResults);
                    zgSolidsResultsGlobalYmax = 0; zgSolidsResultsGlobalYmin = 0;
                    // An empty series list still gets one PlotODSolidsgrid(0, true) call, so the
                    // final-pass plotting runs even when the list is empty.
                    if (zgSolidsResultsList.Count == 0) { PlotODSolidsgrid(0, true); }
                    for (int i = 0; i < zgSolidsResultsList.Count; i++) { if (i == zgSolidsResultsList.Count - 1) { PlotODSolidsgrid(zgSolidsResultsList[i], true); } else { PlotODSolidsgrid(zgSolidsResultsList[i], false); } }
                }

                currentLCvalueSelected = (speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[(speciationgridpHIf[0] as List<string>).Count - 1];
                currentpHvalueSelected = Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]);
                // ToInt32, as in the aqueous handler.
                int currentLCvalueSelected_Tostring = Convert.ToInt32(currentLCvalueSelected.Substring(0, currentLCvalueSelected.IndexOf(".")));
                zgHighlightIfTrue_VLineCurve = true;
                lastLChighlighted = currentLCvalueSelected_Tostring;

                if (Redraw_Graph == true)
                {
                    HighlightpointandVLine(currentpHvalueSelected, lastLChighlighted, 6);
                }
            }
            else
            {
                currentpHvalueSelected = (Convert.ToDouble(txtBxStartpH.Text) - Convert.ToDouble(txtboxfinalpHincrements.Text));
                zgHighlightVLineCurve_Data.Clear();
            }

            if (Redraw_Graph == true) { zedGraphSolids.Refresh(); }
            return;
        }//end of DataGridfpHOD_Solids_CellEnter

        /// <summary>
        /// Handles the gases grid with the same flow: error data index 5, zgGasesResultsList and
        /// highlight constant 7.
        /// </summary>
        private void DataGridfpHOD_Gases_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (ignoreedits == true) { return; }
            bool Redraw_Graph = true;

            if (e.RowIndex == 0) { zgHighlightIfTrue_VLineCurve = false; }
            lastpHrowselectedonODgrids = e.RowIndex + currentStartpHrow;

            if (lastpHrowselectedonODgrids > 0)
            {
                if (currentpHvalueSelected == Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]) && (chkBxAnalyzeEachLoop.Checked == false || chkBxPlotLC.Checked == false))
                {
                    Redraw_Graph = false;
                }
                else if (currentLCvalueSelected == (speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0] && chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                {
                    Redraw_Graph = false;
                }
                else if (currentpHvalueSelected != Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]) && chkBxAnalyzeEachLoop.Checked == true && chkBxPlotLC.Checked == true)
                {
                    lastpHhighlighted = Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]);
                    (curveSetLCerror_ResultsData[5] as List<PointPair>).Clear();
                    (curveSetIerror_ResultsData[5] as List<PointPair>).Clear();
                    zedGraphGases.ZoomOutAll(zgGasesResults);
                    zgGasesResultsGlobalYmax = 0; zgGasesResultsGlobalYmin = 0;
                    // Only the last series call passes true. An empty list replots nothing.
                    for (int i = 0; i < zgGasesResultsList.Count; i++) { if (i == zgGasesResultsList.Count - 1) { PlotODGasesgrid(zgGasesResultsList[i], true); } else { PlotODGasesgrid(zgGasesResultsList[i], false); } }
                }

                currentLCvalueSelected = (speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[(speciationgridpHIf[0] as List<string>).Count - 1];
                currentpHvalueSelected = Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]);
                // Convert.ToInt16 throws for integer parts above 32767.
                int currentLCvalueSelected_Tostring = Convert.ToInt16(currentLCvalueSelected.Substring(0, currentLCvalueSelected.IndexOf(".")));
                zgHighlightIfTrue_VLineCurve = true;
                lastLChighlighted = currentLCvalueSelected_Tostring;

                if (Redraw_Graph == true)
                {
                    HighlightpointandVLine(currentpHvalueSelected, lastLChighlighted, 7);
                }
            }
            else
            {
                currentpHvalueSelected = (Convert.ToDouble(txtBxStartpH.Text) - Convert.ToDouble(txtboxfinalpHincrements.Text));
                zgHighlightVLineCurve_Data.Clear();
            }

            if (Redraw_Graph == true) { zedGraphGases.Refresh(); }
            return;
        }//end of DataGridfpHOD_Gases_CellEnter

        /// <summary>
        /// Handles the titration grid without a redraw flag, so the highlight is redrawn and
        /// zedGraphTitration refreshed on every entry. The titration plot is rebuilt only when the
        /// pH differs from the stored one and Plot-LC is checked. The Analyze-each-loop box is not
        /// consulted here.
        /// </summary>
        private void DataGridfpHOD_Titration_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (ignoreedits == true) { return; }

            if (e.RowIndex == 0) { zgHighlightIfTrue_VLineCurve = false; }
            lastpHrowselectedonODgrids = e.RowIndex + currentStartpHrow;

            if (lastpHrowselectedonODgrids > 0)
            {
                // The last-column value and its integer part are read before the pH comparison, so
                // lastLChighlighted is current for both the replot and the highlight.
                currentLCvalueSelected = (speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[(speciationgridpHIf[0] as List<string>).Count - 1];
                zgHighlightIfTrue_VLineCurve = true;
                int currentLCvalueSelected_Tostring = Convert.ToInt16(currentLCvalueSelected.Substring(0, currentLCvalueSelected.IndexOf(".")));
                lastLChighlighted = currentLCvalueSelected_Tostring;

                // lastpHhighlighted changes only on this path, when the pH differs.
                if (currentpHvalueSelected != Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0])) //new pH is not the same as previously selected
                {
                    currentpHvalueSelected = Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]);
                    lastpHhighlighted = currentpHvalueSelected;
                    if (chkBxPlotLC.Checked == true) { PlotODTitration(); }
                }

                currentpHvalueSelected = Convert.ToDouble((speciationgridpHIf[lastpHrowselectedonODgrids + 1] as List<string>)[0]);
                // Highlight constant 9 matches the entry in lastgriddrawnoption that KeyDown sets
                // before rebuilding this grid.
                HighlightpointandVLine(currentpHvalueSelected, lastLChighlighted, 9);
            }
            else
            {
                // For the header row, the stored pH is reset as in the other handlers. The
                // titration line curve zgHighlightTLineCurve_Data is emptied rather than the
                // vertical-line data.
                currentpHvalueSelected = (Convert.ToDouble(txtBxStartpH.Text) - Convert.ToDouble(txtboxfinalpHincrements.Text));
                zgHighlightTLineCurve_Data.Clear();
            }
            // The refresh runs on both paths, including the header-row path.
            zedGraphTitration.Refresh();
            return;
        }//end of DataGridfpHOD_Titration_CellEnter

    }
}
