/*
 * Handlers for the chart events on this form. A double-click on the titration chart finds the
 * nearest plotted point and maps it to an absolute row of the titration data grid. If that row is
 * outside the grid's visible row window, the window is moved and the grid is rebuilt. The matching
 * cell is then selected, and the selection is stored in currentpHvalueSelected and
 * currentLCvalueSelected. The zoom handlers reconcile each result chart's axis scale with the
 * shared pH and concentration text boxes: a checked limit box forces the typed value onto the
 * axis, and an unchecked one copies the zoomed value back into the text box. chkBxShowpHonXaxis
 * decides which axis carries pH, except on the titration chart, where pH is always on the Y axis.
 */
using System;
using System.Windows.Forms;
using SyroZo.Properties;
using ZedGraph;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using Microsoft.CSharp;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        #region Misc Private Event Handlers
        /// <summary>
        /// Maps a double-click on zgTitrationResults to a cell in dataGridfpHOD_Titration. Steps:
        /// find the nearest point, pick a column from the curve label, and turn the point index
        /// into an absolute row. When loops are analysed, the row is found by searching
        /// titrationList instead. If the row falls outside the visible window, the grid window is
        /// moved and rebuilt. Finally the absolute row is converted to a grid row and selected.
        /// </summary>
        private void ZedGraphTitration_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            // Nothing can be selected in an empty grid, and clicks made while another tab is
            // showing are ignored.
            if (dataGridfpHOD_Titration.RowCount == 0 || tabOptimizationControl.SelectedTab.Name != "tabPageTitration") return;

            PointF mousePt = new PointF(e.X, e.Y);
            CurveItem curve;
            int index;
            int column = -1;
            // Captured before any rebuild so that the user's horizontal position can be put back
            // after MakeODTitrationgrid has redrawn the grid.
            int currentformscrollposition = dataGridfpHOD_Titration.HorizontalScrollingOffset;

            // FindNearestPoint leaves index at -1 when no point lies close enough to the click,
            // and the next line stops there.
            zgTitrationResults.FindNearestPoint(mousePt, out curve, out index);

            if (index == -1) return;

            // Holds the Y value of the picked point. In the loop-per-curve mode this Y value is a
            // loop number rather than a pH.
            double xvalue = curve[index].Y;
            int newloopsnum = 0;

            // In this mode the Y value is the loop count, so it moves into newloopsnum, and the pH
            // used for the row search becomes the currently selected pH. Convert.ToInt16 rounds to
            // the nearest integer (2.6 gives 3) and throws OverflowException outside the Int16
            // range.
            if (chkBxAnalyzeEachLoop.Checked && chkBxPlotLC.Checked)
            {
                newloopsnum = Convert.ToInt16(xvalue);
                xvalue = currentpHvalueSelected;
            }

            // Half of the default window height, using integer division (25 rows gives 12).
            // Windows of 0 or 1 rows would give 0, so the value is raised to at least 1.
            int scrollamount = currentMaxpHrowdefault / 2;
            if (scrollamount < 1) scrollamount = 1;

            index++; // This is just because of the difference between the X,Y chart count and the actual datagrid row count

            // get the correct column to scroll to (based on the selected curve)
            string curvechosen = curve.Label.Text.ToString();
            // Column choice: Titration selects 0 when plotted in mL and 2 when plotted in mol/L; ß
            // selects 3, 1/ß selects 4 and 2nd Deriv. selects 5. Any other label leaves column at
            // -1, and the first column is used below.
            if (curvechosen == "Titration" && rdbtPlotTitrant_mL.Checked)
                column = 0;
            if (curvechosen == "Titration" && rdbtPlotTitrant_molL.Checked)
                column = 2;
            else if (curvechosen == "ß")
                column = 3;
            else if (curvechosen == "1/ß")
                column = 4;
            else if (curvechosen == "2nd Deriv.")
                column = 5;

            // Handle plotting the titration as a function of loop and pH
            // we don't have to adjust for not plotting the pH because there would be no X,Y data in zed graph

            if (chkBxAnalyzeEachLoop.Checked)
            {

                for (int i = 0; i < titrationList.Count; i++)
                {
                    if (Convert.ToDouble(((List<string>)titrationList[i])[0]) < xvalue) continue;

                    index = i + newloopsnum + 1; // we must add 1 to the index because this is reset to zero at the top of this fucntion
                    break;

                }
            }

            // Slot 9 of the start and end row lists holds the visible row range of this grid. A
            // target outside that range triggers a new window, placed so the target sits
            // scrollamount rows above its end. Example with index 40, scrollamount 12, default 25
            // and max 100: end 52, start 27.
            if (index < currentStartpHrowlist[9] || index > currentEndpHrowlist[9])
            {
                currentEndpHrow = index + scrollamount;
                if (currentEndpHrow > currentMaxpHrow) currentEndpHrow = currentMaxpHrow;
                currentStartpHrow = currentEndpHrow - currentMaxpHrowdefault;
                // A negative start means the target is near the top. The window is pinned to rows
                // 0 through the default height, trimmed to currentMaxpHrow. Example: index 5 gives
                // end 17 and start -8, which becomes start 0 and end 25.
                if (currentStartpHrow < 0)
                {
                    currentStartpHrow = 0;
                    currentEndpHrow = currentMaxpHrowdefault;
                    if (currentEndpHrow > currentMaxpHrow) currentEndpHrow = currentMaxpHrow;
                }

                // Written into the grid's slot of lastgriddrawnoption just before
                // MakeODTitrationgrid, so this assignment must stay ahead of the rebuild call.
                lastgriddrawnoption[9] = -1111;

                // Rebuilds the grid for the new currentStartpHrow to currentEndpHrow window. The
                // horizontal offset captured on entry is then reapplied.
                MakeODTitrationgrid();

                // Set to the original scrolling
                dataGridfpHOD_Titration.HorizontalScrollingOffset = currentformscrollposition;
            }

            // Converts the absolute row to a row of the drawn window. With start 27, absolute row
            // 40 becomes grid row 13.
            index -= currentStartpHrow;

            // Only the upper bound is checked here. Valid curves select their own column, and any
            // other label falls back to column 0.
            if (column > -1 && dataGridfpHOD_Titration.RowCount > index)
                dataGridfpHOD_Titration.CurrentCell = dataGridfpHOD_Titration[column, index];
            else if (dataGridfpHOD_Titration.RowCount > index)
                dataGridfpHOD_Titration.CurrentCell = dataGridfpHOD_Titration[0, index];

            // update the titration pH value selected if it was changed
            if(dataGridfpHOD_Titration.RowCount > index)
            {
                // The selected pH is read back from the row header text, so it matches what the
                // grid shows. The loop number is stored as text and is "0" whenever loop mode is
                // off.
                currentpHvalueSelected = Convert.ToDouble(dataGridfpHOD_Titration.Rows[index].HeaderCell.Value.ToString());
                currentLCvalueSelected = newloopsnum.ToString();
            }

            // Focus moves to the grid so keyboard navigation continues from the selected cell, and
            // Refresh repaints the new selection at once.
            dataGridfpHOD_Titration.Focus();
            dataGridfpHOD_Titration.Refresh();
        }
        /// <summary>
        /// Zoom handler for zgModelFit that uses the adsorption-optimisation limit boxes
        /// (txtBx_Adsmin and txtBx_Adsmax) for the non-pH axis. The pH boxes are shared with the
        /// other zoom handlers. It repaints zedGraphAdsOptimize.
        /// </summary>
        private void ZedGraphAdsOptimize_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // check to see what axis values to use
            string minpHvalue = txtBx_pHmin.Text;
            string maxpHvalue = txtBx_pHmax.Text;
            string minConc = txtBx_Adsmin.Text;
            string maxConc = txtBx_Adsmax.Text;
            double scaleMinXaxis = zgModelFit.XAxis.Scale.Min;
            double scaleMaxXaxis = zgModelFit.XAxis.Scale.Max;
            double scaleMinYaxis = zgModelFit.YAxis.Scale.Min;
            double scaleMaxYaxis = zgModelFit.YAxis.Scale.Max;
            // The X-named locals always hold the pH axis limits and the Y-named ones the
            // concentration limits. When pH is plotted on the Y axis, the two axes are read the
            // other way round.
            if (!chkBxShowpHonXaxis.Checked)
            {
                scaleMinXaxis = zgModelFit.YAxis.Scale.Min;
                scaleMaxXaxis = zgModelFit.YAxis.Scale.Max;
                scaleMinYaxis = zgModelFit.XAxis.Scale.Min;
                scaleMaxYaxis = zgModelFit.XAxis.Scale.Max;
            }

            // set up the min pH 
            if (!chkBx_pHmin.Checked)
            {
                minpHvalue = scaleMinXaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgModelFit.XAxis.Scale.Min = Convert.ToDouble(minpHvalue);
                else
                    zgModelFit.YAxis.Scale.Min = Convert.ToDouble(minpHvalue);
            }

            // set up the max pH
            if (!chkBx_pHmax.Checked)
            {
                // Same rule for the pH maximum: follow the zoom when unchecked, pin to the typed
                // value when checked.
                maxpHvalue = scaleMaxXaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgModelFit.XAxis.Scale.Max = Convert.ToDouble(maxpHvalue);
                else
                    zgModelFit.YAxis.Scale.Max = Convert.ToDouble(maxpHvalue);
            }

            // set up the min conc
            if (!chkBx_Adsmin.Checked)
            {
                // The concentration limits follow the same rule, using the Ads checkboxes and
                // applying to the axis that does not show pH.
                minConc = scaleMinYaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgModelFit.YAxis.Scale.Min = Convert.ToDouble(minConc);
                else
                    zgModelFit.XAxis.Scale.Min = Convert.ToDouble(minConc);
            }

            // set up the max conc
            if (!chkBx_Adsmax.Checked)
            {
                maxConc = scaleMaxYaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgModelFit.YAxis.Scale.Max = Convert.ToDouble(maxConc);
                else
                    zgModelFit.XAxis.Scale.Max = Convert.ToDouble(maxConc);
            }

            // update the text boxes
            if (!chkBx_pHmin.Checked)
                txtBx_pHmin.Text = minpHvalue;
            // Only unchecked limits are written back; checked limit boxes keep the user's typed
            // value.
            if (!chkBx_pHmax.Checked)
                txtBx_pHmax.Text = maxpHvalue;

            if (!chkBx_Adsmin.Checked)
                txtBx_Adsmin.Text = minConc;
            if (!chkBx_Adsmax.Checked)
                txtBx_Adsmax.Text = maxConc;

            // A repaint is needed only when at least one checked limit has changed the scale after
            // the zoom itself drew the chart.
            if (chkBx_pHmin.Checked || chkBx_pHmax.Checked || chkBx_Adsmin.Checked || chkBx_Adsmax.Checked)
                this.zedGraphAdsOptimize.Refresh();
        }
        /// <summary>
        /// Same reconciliation as the handler above, but for zgMassBalanceResults with the Conc
        /// limit boxes. The adsorption, aqueous, solids and gases handlers use the same pH and Conc
        /// boxes, so zooming any of these charts rewrites boxes the others read.
        /// </summary>
        private void ZedGraphMassBalance_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // check to see what axis values to use
            string minpHvalue = txtBx_pHmin.Text;
            string maxpHvalue = txtBx_pHmax.Text;
            string minConc = txtBx_Concmin.Text;
            string maxConc = txtBx_Concmax.Text;
            double scaleMinXaxis = zgMassBalanceResults.XAxis.Scale.Min;
            double scaleMaxXaxis = zgMassBalanceResults.XAxis.Scale.Max;
            double scaleMinYaxis = zgMassBalanceResults.YAxis.Scale.Min;
            double scaleMaxYaxis = zgMassBalanceResults.YAxis.Scale.Max;
            // Swapped reads keep the X-named locals on pH when pH is on the Y axis.
            if (!chkBxShowpHonXaxis.Checked)
            {
                scaleMinXaxis = zgMassBalanceResults.YAxis.Scale.Min;
                scaleMaxXaxis = zgMassBalanceResults.YAxis.Scale.Max;
                scaleMinYaxis = zgMassBalanceResults.XAxis.Scale.Min;
                scaleMaxYaxis = zgMassBalanceResults.XAxis.Scale.Max;
            }

            // set up the min pH 
            if (!chkBx_pHmin.Checked)
            {
                // The unchecked minimum copies the zoomed pH minimum; the checked one pins the
                // axis to the typed pH.
                minpHvalue = scaleMinXaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgMassBalanceResults.XAxis.Scale.Min = Convert.ToDouble(minpHvalue);
                else
                    zgMassBalanceResults.YAxis.Scale.Min = Convert.ToDouble(minpHvalue);
            }

            // set up the max pH
            if (!chkBx_pHmax.Checked)
            {
                maxpHvalue = scaleMaxXaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgMassBalanceResults.XAxis.Scale.Max = Convert.ToDouble(maxpHvalue);
                else
                    zgMassBalanceResults.YAxis.Scale.Max = Convert.ToDouble(maxpHvalue);
            }

            // set up the min conc
            if (!chkBx_Concmin.Checked)
            {
                // The concentration minimum copies the zoom or pins the non-pH axis, depending on
                // chkBx_Concmin.
                minConc = scaleMinYaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgMassBalanceResults.YAxis.Scale.Min = Convert.ToDouble(minConc);
                else
                    zgMassBalanceResults.XAxis.Scale.Min = Convert.ToDouble(minConc);
            }

            // set up the max conc
            if (!chkBx_Concmax.Checked)
            {
                maxConc = scaleMaxYaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgMassBalanceResults.YAxis.Scale.Max = Convert.ToDouble(maxConc);
                else
                    zgMassBalanceResults.XAxis.Scale.Max = Convert.ToDouble(maxConc);
            }

            // update the text boxes
            if (!chkBx_pHmin.Checked)
                txtBx_pHmin.Text = minpHvalue;
            if (!chkBx_pHmax.Checked)
                txtBx_pHmax.Text = maxpHvalue;

            if (!chkBx_Concmin.Checked)
                txtBx_Concmin.Text = minConc;
            if (!chkBx_Concmax.Checked)
                txtBx_Concmax.Text = maxConc;

            // Repaints only when a checked limit may have overridden the zoom.
            if (chkBx_pHmin.Checked || chkBx_pHmax.Checked || chkBx_Concmin.Checked || chkBx_Concmax.Checked)
                this.zedGraphMassBalance.Refresh();
        }
        /// <summary>
        /// Adsorption chart version of the same pH and concentration limit reconciliation, writing
        /// to zgAdsorptionResults.
        /// </summary>
        private void ZedGraphAdsorption_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // check to see what axis values to use
            string minpHvalue = txtBx_pHmin.Text;
            string maxpHvalue = txtBx_pHmax.Text;
            string minConc = txtBx_Concmin.Text;
            string maxConc = txtBx_Concmax.Text;
            double scaleMinXaxis = zgAdsorptionResults.XAxis.Scale.Min;
            double scaleMaxXaxis = zgAdsorptionResults.XAxis.Scale.Max;
            double scaleMinYaxis = zgAdsorptionResults.YAxis.Scale.Min;
            double scaleMaxYaxis = zgAdsorptionResults.YAxis.Scale.Max;
            // Which axis is pH is again set by chkBxShowpHonXaxis.
            if (!chkBxShowpHonXaxis.Checked)
            {
                scaleMinXaxis = zgAdsorptionResults.YAxis.Scale.Min;
                scaleMaxXaxis = zgAdsorptionResults.YAxis.Scale.Max;
                scaleMinYaxis = zgAdsorptionResults.XAxis.Scale.Min;
                scaleMaxYaxis = zgAdsorptionResults.XAxis.Scale.Max;
            }

            // set up the min pH 
            if (!chkBx_pHmin.Checked)
            {
                minpHvalue = scaleMinXaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgAdsorptionResults.XAxis.Scale.Min = Convert.ToDouble(minpHvalue);
                else
                    zgAdsorptionResults.YAxis.Scale.Min = Convert.ToDouble(minpHvalue);
            }

            // set up the max pH
            if (!chkBx_pHmax.Checked)
            {
                maxpHvalue = scaleMaxXaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgAdsorptionResults.XAxis.Scale.Max = Convert.ToDouble(maxpHvalue);
                else
                    zgAdsorptionResults.YAxis.Scale.Max = Convert.ToDouble(maxpHvalue);
            }

            // set up the min conc
            if (!chkBx_Concmin.Checked)
            {
                // Concentration bounds follow the zoom unless chkBx_Concmin or chkBx_Concmax pins
                // them.
                minConc = scaleMinYaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgAdsorptionResults.YAxis.Scale.Min = Convert.ToDouble(minConc);
                else
                    zgAdsorptionResults.XAxis.Scale.Min = Convert.ToDouble(minConc);
            }

            // set up the max conc
            if (!chkBx_Concmax.Checked)
            {
                maxConc = scaleMaxYaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgAdsorptionResults.YAxis.Scale.Max = Convert.ToDouble(maxConc);
                else
                    zgAdsorptionResults.XAxis.Scale.Max = Convert.ToDouble(maxConc);
            }

            // update the text boxes
            if (!chkBx_pHmin.Checked)
                txtBx_pHmin.Text = minpHvalue;
            if (!chkBx_pHmax.Checked)
                txtBx_pHmax.Text = maxpHvalue;

            if (!chkBx_Concmin.Checked)
                txtBx_Concmin.Text = minConc;
            if (!chkBx_Concmax.Checked)
                txtBx_Concmax.Text = maxConc;

            // Repaints only when a pinned limit may differ from the zoomed scale.
            if (chkBx_pHmin.Checked || chkBx_pHmax.Checked || chkBx_Concmin.Checked || chkBx_Concmax.Checked)
                this.zedGraphAdsorption.Refresh();
        }
        /// <summary>
        /// Aqueous-species chart version of the pH and concentration limit reconciliation, applied
        /// to zgAqueousResults.
        /// </summary>
        private void ZedGraphAqueousSpecies_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // check to see what axis values to use
            string minpHvalue = txtBx_pHmin.Text;
            string maxpHvalue = txtBx_pHmax.Text;
            string minConc = txtBx_Concmin.Text;
            string maxConc = txtBx_Concmax.Text;
            double scaleMinXaxis = zgAqueousResults.XAxis.Scale.Min;
            double scaleMaxXaxis = zgAqueousResults.XAxis.Scale.Max;
            double scaleMinYaxis = zgAqueousResults.YAxis.Scale.Min;
            double scaleMaxYaxis = zgAqueousResults.YAxis.Scale.Max;
            if (!chkBxShowpHonXaxis.Checked)
            {
                scaleMinXaxis = zgAqueousResults.YAxis.Scale.Min;
                scaleMaxXaxis = zgAqueousResults.YAxis.Scale.Max;
                scaleMinYaxis = zgAqueousResults.XAxis.Scale.Min;
                scaleMaxYaxis = zgAqueousResults.XAxis.Scale.Max;
            }

            // set up the min pH 
            if (!chkBx_pHmin.Checked)
            {
                // An unchecked limit takes the zoomed pH; a checked limit forces the typed pH onto
                // the pH axis.
                minpHvalue = scaleMinXaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgAqueousResults.XAxis.Scale.Min = Convert.ToDouble(minpHvalue);
                else
                    zgAqueousResults.YAxis.Scale.Min = Convert.ToDouble(minpHvalue);
            }
            
            // set up the max pH
            if (!chkBx_pHmax.Checked)
            {
                maxpHvalue = scaleMaxXaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgAqueousResults.XAxis.Scale.Max = Convert.ToDouble(maxpHvalue);
                else
                    zgAqueousResults.YAxis.Scale.Max = Convert.ToDouble(maxpHvalue);
            }

            // set up the min conc
            if (!chkBx_Concmin.Checked)
            {
                // Same rule for the concentration axis.
                minConc = scaleMinYaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgAqueousResults.YAxis.Scale.Min = Convert.ToDouble(minConc);
                else
                    zgAqueousResults.XAxis.Scale.Min = Convert.ToDouble(minConc);
            }

            // set up the max conc
            if (!chkBx_Concmax.Checked)
            {
                maxConc = scaleMaxYaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgAqueousResults.YAxis.Scale.Max = Convert.ToDouble(maxConc);
                else
                    zgAqueousResults.XAxis.Scale.Max = Convert.ToDouble(maxConc);
            }

            // update the text boxes
            if (!chkBx_pHmin.Checked)
                txtBx_pHmin.Text = minpHvalue;
            if (!chkBx_pHmax.Checked)
                txtBx_pHmax.Text = maxpHvalue;

            if(!chkBx_Concmin.Checked)
                txtBx_Concmin.Text = minConc;
            if(!chkBx_Concmax.Checked)
                txtBx_Concmax.Text = maxConc;

            // Refreshes only when some limit was forced back.
            if (chkBx_pHmin.Checked || chkBx_pHmax.Checked || chkBx_Concmin.Checked || chkBx_Concmax.Checked)
                this.zedGraphAqueousSpecies.Refresh();
        }
        /// <summary>
        /// Solids chart version of the limit reconciliation, applied to zgSolidsResults.
        /// </summary>
        private void ZedGraphSolids_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // check to see what axis values to use
            string minpHvalue = txtBx_pHmin.Text;
            string maxpHvalue = txtBx_pHmax.Text;
            string minConc = txtBx_Concmin.Text;
            string maxConc = txtBx_Concmax.Text;
            double scaleMinXaxis = zgSolidsResults.XAxis.Scale.Min;
            double scaleMaxXaxis = zgSolidsResults.XAxis.Scale.Max;
            double scaleMinYaxis = zgSolidsResults.YAxis.Scale.Min;
            double scaleMaxYaxis = zgSolidsResults.YAxis.Scale.Max;
            if (!chkBxShowpHonXaxis.Checked)
            {
                scaleMinXaxis = zgSolidsResults.YAxis.Scale.Min;
                scaleMaxXaxis = zgSolidsResults.YAxis.Scale.Max;
                scaleMinYaxis = zgSolidsResults.XAxis.Scale.Min;
                scaleMaxYaxis = zgSolidsResults.XAxis.Scale.Max;
            }

            // set up the min pH 
            if (!chkBx_pHmin.Checked)
            {
                // The pH minimum follows the zoom or the typed value, depending on chkBx_pHmin.
                minpHvalue = scaleMinXaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgSolidsResults.XAxis.Scale.Min = Convert.ToDouble(minpHvalue);
                else
                    zgSolidsResults.YAxis.Scale.Min = Convert.ToDouble(minpHvalue);
            }
            
            // set up the max pH
            if (!chkBx_pHmax.Checked)
            {
                maxpHvalue = scaleMaxXaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgSolidsResults.XAxis.Scale.Max = Convert.ToDouble(maxpHvalue);
                else
                    zgSolidsResults.YAxis.Scale.Max = Convert.ToDouble(maxpHvalue);
            }

            // set up the min conc
            if (!chkBx_Concmin.Checked)
            {
                // The concentration minimum follows the zoom or the typed value, depending on
                // chkBx_Concmin.
                minConc = scaleMinYaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgSolidsResults.YAxis.Scale.Min = Convert.ToDouble(minConc);
                else
                    zgSolidsResults.XAxis.Scale.Min = Convert.ToDouble(minConc);
            }

            // set up the max conc
            if (!chkBx_Concmax.Checked)
            {
                maxConc = scaleMaxYaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgSolidsResults.YAxis.Scale.Max = Convert.ToDouble(maxConc);
                else
                    zgSolidsResults.XAxis.Scale.Max = Convert.ToDouble(maxConc);
            }

            // update the text boxes
            if (!chkBx_pHmin.Checked)
                txtBx_pHmin.Text = minpHvalue;
            if (!chkBx_pHmax.Checked)
                txtBx_pHmax.Text = maxpHvalue;

            if(!chkBx_Concmin.Checked)
                txtBx_Concmin.Text = minConc;
            if(!chkBx_Concmax.Checked)
                txtBx_Concmax.Text = maxConc;

            // Repaints only when a checked limit may have changed the scale.
            if (chkBx_pHmin.Checked || chkBx_pHmax.Checked || chkBx_Concmin.Checked || chkBx_Concmax.Checked)
                this.zedGraphSolids.Refresh();
        }
        /// <summary>
        /// Gases chart version of the limit reconciliation, applied to zgGasesResults.
        /// </summary>
        private void ZedGraphGases_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // check to see what axis values to use
            string minpHvalue = txtBx_pHmin.Text;
            string maxpHvalue = txtBx_pHmax.Text;
            string minConc = txtBx_Concmin.Text;
            string maxConc = txtBx_Concmax.Text;
            double scaleMinXaxis = zgGasesResults.XAxis.Scale.Min;
            double scaleMaxXaxis = zgGasesResults.XAxis.Scale.Max;
            double scaleMinYaxis = zgGasesResults.YAxis.Scale.Min;
            double scaleMaxYaxis = zgGasesResults.YAxis.Scale.Max;
            if (!chkBxShowpHonXaxis.Checked)
            {
                scaleMinXaxis = zgGasesResults.YAxis.Scale.Min;
                scaleMaxXaxis = zgGasesResults.YAxis.Scale.Max;
                scaleMinYaxis = zgGasesResults.XAxis.Scale.Min;
                scaleMaxYaxis = zgGasesResults.XAxis.Scale.Max;
            }

            // set up the min pH 
            if (!chkBx_pHmin.Checked)
            {
                // Same copy-or-pin choice for the pH minimum.
                minpHvalue = scaleMinXaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgGasesResults.XAxis.Scale.Min = Convert.ToDouble(minpHvalue);
                else
                    zgGasesResults.YAxis.Scale.Min = Convert.ToDouble(minpHvalue);
            }
            
            // set up the max pH
            if (!chkBx_pHmax.Checked)
            {
                maxpHvalue = scaleMaxXaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgGasesResults.XAxis.Scale.Max = Convert.ToDouble(maxpHvalue);
                else
                    zgGasesResults.YAxis.Scale.Max = Convert.ToDouble(maxpHvalue);
            }

            // set up the min conc
            if (!chkBx_Concmin.Checked)
            {
                // Same copy-or-pin choice for the concentration minimum.
                minConc = scaleMinYaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgGasesResults.YAxis.Scale.Min = Convert.ToDouble(minConc);
                else
                    zgGasesResults.XAxis.Scale.Min = Convert.ToDouble(minConc);
            }

            // set up the max conc
            if (!chkBx_Concmax.Checked)
            {
                maxConc = scaleMaxYaxis.ToString();
            }
            else
            {
                if (chkBxShowpHonXaxis.Checked)
                    zgGasesResults.YAxis.Scale.Max = Convert.ToDouble(maxConc);
                else
                    zgGasesResults.XAxis.Scale.Max = Convert.ToDouble(maxConc);
            }

            // update the text boxes
            if (!chkBx_pHmin.Checked)
                txtBx_pHmin.Text = minpHvalue;
            if (!chkBx_pHmax.Checked)
                txtBx_pHmax.Text = maxpHvalue;

            if(!chkBx_Concmin.Checked)
                txtBx_Concmin.Text = minConc;
            if(!chkBx_Concmax.Checked)
                txtBx_Concmax.Text = maxConc;

            // Repaints only when a checked limit applied.
            if (chkBx_pHmin.Checked || chkBx_pHmax.Checked || chkBx_Concmin.Checked || chkBx_Concmax.Checked)
                this.zedGraphGases.Refresh();
        }
        /// <summary>
        /// After a zoom on zgpepHResults, rebuilds both axes: their bounds, major and minor tick
        /// steps and number format. It then adds labels and repaints. The pH bounds can be
        /// overridden by the limit boxes, while the other axis keeps its zoomed bounds. Steps and
        /// formats come from the visible range or from the user's pH increment.
        /// </summary>
        private void ZedGraphpepH_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            double xMax = zgpepHResults.XAxis.Scale.Max;
            double xMin = zgpepHResults.XAxis.Scale.Min;
            // The x-named locals hold the pH axis bounds, which come from the Y axis when pH is
            // plotted vertically.
            if (!chkBxShowpHonXaxis.Checked)
            {
                xMax = zgpepHResults.YAxis.Scale.Max;
                xMin = zgpepHResults.YAxis.Scale.Min;
            }

            // This takes care of the case where one or the other vs BOTH are checked.
            if (chkBx_pHmax.Checked) xMax = Convert.ToDouble(txtBx_pHmax.Text);
            // Each checked pH limit overrides its own bound, so one, both or neither bound can be
            // pinned.
            if (chkBx_pHmin.Checked) xMin = Convert.ToDouble(txtBx_pHmin.Text);

            // calculate the range, which will be used to figure out the format string
            double xRange = xMax - xMin;

            // calculate the major and minor steps
            double majorStep, minorStep;
            string deciFormat;
            if (!chkbx_pHincr.Checked)
            {
                // Tick steps are chosen from the pH range. A range of 1 gives 0.1/0.05 with one
                // decimal; 3 gives 0.5/0.25 with one decimal; 6 gives 1/0.25 with no decimals; 12
                // gives 1/0.5 with no decimals.
                if (xRange < 1.4)
                {
                    majorStep = 0.1;
                    minorStep = 0.05;
                    deciFormat = "F1";
                }
                else if (xRange < 4)
                {
                    majorStep = 0.5;
                    minorStep = 0.25;
                    deciFormat = "F1";
                }
                else if (xRange < 10)
                {
                    majorStep = 1;
                    minorStep = 0.25;
                    deciFormat = "F0";
                }
                else
                {
                    majorStep = 1;
                    minorStep = 0.5;
                    deciFormat = "F0";
                }
            }
            else
            {
                // A user-set increment becomes the major step, with the minor step at half of it.
                // The number of decimals in the typed text sets the format, and either '.' or ','
                // is accepted as the separator.
                majorStep = Convert.ToDouble(txtBx_pHincr.Text);
                minorStep = majorStep / 2;
                deciFormat = txtBx_pHincr.Text;
                if (deciFormat.Contains(".") || deciFormat.Contains(","))
                {
                    if (deciFormat.Contains("."))
                        deciFormat = deciFormat.Substring((deciFormat.IndexOf(".") + 1));
                    else if (deciFormat.Contains(","))
                        deciFormat = deciFormat.Substring((deciFormat.IndexOf(",") + 1));

                    // remove 0's here
                    deciFormat = deciFormat.Substring((deciFormat.IndexOf(".") + 1));
                    // Trailing zeros are dropped so that only significant decimals count. "0.250"
                    // leaves "25" and gives F2, "0.50" gives F1, and "1.0" leaves an empty string
                    // and gives F0. The preceding Substring finds no '.' in the trimmed fraction,
                    // so it starts at 0 and leaves the text unchanged.
                    while (deciFormat.EndsWith("0"))
                    {
                        deciFormat = deciFormat.Substring(0, deciFormat.Length - 1);
                    }

                    deciFormat = "F" + deciFormat.Length.ToString();
                }
                else
                {
                    // An increment typed without a separator is a whole number, so it gets no
                    // decimals.
                    deciFormat = "F0";
                }
            }

            // calculate the major and minor steps for the Y axis
            double majorStepY, minorStepY;
            string deciFormatY;
            // The non-pH axis keeps its zoomed bounds; the limit boxes play no part here.
            double yMax = zgpepHResults.YAxis.Scale.Max;
            double yMin = zgpepHResults.YAxis.Scale.Min;
            if (!chkBxShowpHonXaxis.Checked)
            {
                yMax = zgpepHResults.XAxis.Scale.Max;
                yMin = zgpepHResults.XAxis.Scale.Min;
            }
            double yRange = yMax - yMin;

            // Steps for the non-pH axis. A range of 1 gives 0.1/0.05; 3 gives 0.5/0.1; 5 gives
            // 1/0.5; 20 gives 2/1.
            if (yRange < 1.4)
            {
                majorStepY = 0.1;
                minorStepY = 0.05;
                deciFormatY = "F1";
            }
            else if (yRange < 4)
            {
                majorStepY = 0.5;
                minorStepY = 0.1;
                deciFormatY = "F1";
            }
            else if (yRange < 10)
            {
                majorStepY = 1;
                minorStepY = 0.5;
                deciFormatY = "F0";
            }
            else
            {
                majorStepY = 2;
                minorStepY = 1;
                deciFormatY = "F0";
            }
            
            // reset the x axis
            if (chkBxShowpHonXaxis.Checked)
            {
                // Explicit Max, Min, step and format values are written to whichever axis holds
                // each quantity, so the zoomed scale is replaced by these values.
                zgpepHResults.XAxis.Scale.Max = xMax;
                zgpepHResults.XAxis.Scale.Min = xMin;
                zgpepHResults.XAxis.Scale.MajorStep = majorStep;
                zgpepHResults.XAxis.Scale.MinorStep = minorStep;
                zgpepHResults.XAxis.Scale.Format = deciFormat;
            
                zgpepHResults.YAxis.Scale.Max = yMax;
                zgpepHResults.YAxis.Scale.Min = yMin;
                zgpepHResults.YAxis.Scale.MajorStep = majorStepY;
                zgpepHResults.YAxis.Scale.MinorStep = minorStepY;
                zgpepHResults.YAxis.Scale.Format = deciFormatY;
            }
            else
            {
                zgpepHResults.YAxis.Scale.Max = xMax;
                zgpepHResults.YAxis.Scale.Min = xMin;
                zgpepHResults.YAxis.Scale.MajorStep = majorStep;
                zgpepHResults.YAxis.Scale.MinorStep = minorStep;
                zgpepHResults.YAxis.Scale.Format = deciFormat;

                zgpepHResults.XAxis.Scale.Max = yMax;
                zgpepHResults.XAxis.Scale.Min = yMin;
                zgpepHResults.XAxis.Scale.MajorStep = majorStepY;
                zgpepHResults.XAxis.Scale.MinorStep = minorStepY;
                zgpepHResults.XAxis.Scale.Format = deciFormatY;
            }

            // Labels are added only after both axes hold their final bounds, and the chart is then
            // repainted.
            AddLabels_pepH();
            this.zedGraphpepH.Refresh();
        }
        /// <summary>
        /// Zoom handler for zgTitrationResults. pH is always on its Y axis, whatever
        /// chkBxShowpHonXaxis says, so the X-named locals read the Y axis. The pH limits can be
        /// pinned by their checkboxes. The concentration axis is always reset to its zoomed bounds.
        /// </summary>
        private void ZedGraphTitration_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {

            // check to see what axis values to use
            string minpHvalue = txtBx_pHmin.Text;
            string maxpHvalue = txtBx_pHmax.Text;
            string minConc, maxConc;
            double scaleMinXaxis = zgTitrationResults.YAxis.Scale.Min;
            double scaleMaxXaxis = zgTitrationResults.YAxis.Scale.Max;
            double scaleMinYaxis = zgTitrationResults.XAxis.Scale.Min;
            double scaleMaxYaxis = zgTitrationResults.XAxis.Scale.Max;

            // set up the min pH 
            if (!chkBx_pHmin.Checked)
            {
                // An unchecked pH minimum takes the zoomed Y minimum; a checked one keeps the
                // typed value.
                minpHvalue = scaleMinXaxis.ToString();
            }
            zgTitrationResults.YAxis.Scale.Min = Convert.ToDouble(minpHvalue); // always apply because there is no scrolling setting

            // set up the max pH
            if (!chkBx_pHmax.Checked)
            {
                // Same rule for the pH maximum.
                maxpHvalue = scaleMaxXaxis.ToString();
            }
            zgTitrationResults.YAxis.Scale.Max = Convert.ToDouble(maxpHvalue);

            // set up the min conc
            minConc = scaleMinYaxis.ToString();
            // The concentration bounds are never pinned on this chart: the X axis is set back to
            // its own zoomed values after a round trip through text.
            zgTitrationResults.XAxis.Scale.Min = Convert.ToDouble(minConc);

            // set up the max conc
            maxConc = scaleMaxYaxis.ToString();
            zgTitrationResults.XAxis.Scale.Max = Convert.ToDouble(maxConc);

            // update the text boxes
            if (!chkBx_pHmin.Checked)
                txtBx_pHmin.Text = minpHvalue;
            if (!chkBx_pHmax.Checked)
                txtBx_pHmax.Text = maxpHvalue;

            // The Conc boxes are still updated when unchecked, even though checking them does not
            // pin this chart's X axis.
            if (!chkBx_Concmin.Checked)
                txtBx_Concmin.Text = minConc;
            if (!chkBx_Concmax.Checked)
                txtBx_Concmax.Text = maxConc;

            // Repaints when any limit box is checked, including the Conc boxes, which have no
            // effect on this chart's scale.
            if (chkBx_pHmin.Checked || chkBx_pHmax.Checked || chkBx_Concmin.Checked || chkBx_Concmax.Checked)
                this.zedGraphTitration.Refresh();
        }

        #endregion Misc Private Event Handlers

    }
} // end namespace
