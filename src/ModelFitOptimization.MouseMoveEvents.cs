/*
 * Highlights one curve at a time on the form's seven ZedGraph result charts as the mouse moves.
 * Each handler first asks the pane for the nearest object, so a hovered legend entry selects a
 * curve by its position. Otherwise it asks for the nearest data point and accepts that point only
 * when it lies within a tenth of both axis spans of the pointer. A selected curve is drawn 6 wide
 * and the previously highlighted curve is set back to its normal width before the chart refreshes.
 * All handlers read and write the one lastcurveNumHighlighted field, and most take restore widths
 * from listspeciescurve_linewidth at the same position as the curve.
 */
using System;
using System.Drawing;
using ZedGraph;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Printing;
using System.Runtime;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        #region Solids Graphical Output Interactivity
        /// <summary>
        /// Provides highlighting of graph components
        /// </summary>
        private bool ZedGraphSolids_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // Pixel position of the pointer inside the control, the form that both
            // FindNearestObject and FindNearestPoint take.
            PointF mousePt = new PointF(e.X, e.Y);
            CurveItem curve;
            string label;
            int index;
            // curvex and curvey first hold the nearest point's data coordinates and are then
            // overwritten with its distance from the pointer as a fraction of each axis span; when
            // no point is found they stay 0, so the later test also checks curve and index.
            double curvex = 0;
            double curvey = 0;
            double mousex, mousey;
            // The axis spans normalise the distance test so it works the same whatever the data
            // range is. If a span is 0 the division yields infinity or NaN, both of which fail the
            // < 0.1 test, so nothing is highlighted on a zero-width axis.
            double diffX = zgSolidsResults.XAxis.Scale.Max - zgSolidsResults.XAxis.Scale.Min;
            double diffY = zgSolidsResults.YAxis.Scale.Max - zgSolidsResults.YAxis.Scale.Min;
            object nearestObject;
            int iPt;
            // FindNearestObject needs a Graphics to measure the pane's layout, including the
            // legend, before it can hit-test the pointer.
            Graphics g = this.CreateGraphics();
            // For a legend hit iPt receives the legend entry index, and this handler uses that
            // number directly as the position in curveSetSolidsResults.
            zgSolidsResults.FindNearestObject(mousePt, g, out nearestObject, out iPt);
            string nearestobjectstring = "";
            // Only a real hit produces text; otherwise the empty string keeps the Contains test
            // below false and control goes to the nearest-point search.
            if (iPt > -1 && nearestObject != null)
            {
                nearestobjectstring = nearestObject.ToString();
            }
            // A legend hit is recognised by the object's string form containing ".Legend"; any
            // other object, or none, falls through to the point search.
            if (nearestobjectstring.Contains(".Legend"))
            {
                // The upper bound keeps a legend entry index from running past the curve list, and
                // the inequality skips all work when the hovered entry is already the highlighted
                // curve.
                if ((iPt > -1) && (iPt < curveSetSolidsResults.Count) && (iPt != lastcurveNumHighlighted))
                {
                    ((LineItem)curveSetSolidsResults[iPt]).Line.Width = 6;

                    // don't refresh if nothing is changing
                    if ((iPt > -1) && (iPt != lastcurveNumHighlighted))
                    {
                        // the mouse is within the graph
                        ((LineItem)curveSetSolidsResults[iPt]).Line.Width = 6;

                        // un-highlight the previous curve
                        if (lastcurveNumHighlighted > -1)
                            ((LineItem)curveSetSolidsResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];

                        // Storing the position is what lets the next move restore this curve. The
                        // restore width is read from listspeciescurve_linewidth at the same
                        // position, so the curve list and the width list must line up entry by
                        // entry.
                        lastcurveNumHighlighted = iPt;

                        // update the graph
                        zedGraphSolids.Refresh();
                    }
                }
            }
            else
            {
                // When no point lies within ZedGraph's search radius, curve comes back null and
                // the final else clears any highlight.
                zgSolidsResults.FindNearestPoint(mousePt, out curve, out index);
                if (index > -1 && curve != null)
                {
                    // Raw data coordinates of the nearest point, compared below with the pointer
                    // in the same units.
                    curvex = curve[index].X;
                    curvey = curve[index].Y;
                    // ReverseTransform converts the pixel location into data values on this pane's
                    // axes, so the pointer and the point can be subtracted.
                    zedGraphSolids.GraphPane.ReverseTransform(e.Location, out mousex, out mousey);
                    // Example: X axis 0 to 50, point at 20, pointer at 23 gives 3/50 = 0.06. Y
                    // axis 0 to 1, point at 0.40, pointer at 0.55 gives 0.15. Both fractions must
                    // be below 0.1, so this case fails and the highlight is cleared.
                    curvex = Math.Abs(curvex - mousex) / diffX;
                    curvey = Math.Abs(curvey - mousey) / diffY;
                }
                // Passing this test means the point is close on both axes; failing it moves to the
                // branch that removes the highlight.
                if ((curve != null) && (curvex < 0.1) && (curvey < 0.1) && (index > -1))
                {
                    // The curve's legend text is the key used to find its position in the species
                    // lists.
                    label = curve.Label.Text.ToString();
                    // The label is rewritten before the lookup so that it can match an entry
                    // spelled "CO2(0)" in listspeciescurve_ID.
                    if (label == "H2CO3*(0)") label = "CO2(0)";
                    int icurve = -1;
                    // Linear search for the first exact match. The position found indexes both
                    // curveSetSolidsResults and listspeciescurve_linewidth. With no match icurve
                    // stays -1, and the current highlight is left as it is rather than cleared.
                    for (int i = 0; i < listspeciescurve_ID.Count; i++)
                    {
                        if (label == listspeciescurve_ID[i])
                        {
                            icurve = i;
                            break;
                        }
                    }
                    // Hovering along the curve that is already highlighted changes nothing and
                    // causes no refresh.
                    if ((icurve > -1) && (icurve != lastcurveNumHighlighted))
                    {
                        ((LineItem)curveSetSolidsResults[icurve]).Line.Width = 6;

                        // un-highlight the previous curve
                        if (lastcurveNumHighlighted > -1)
                            ((LineItem)curveSetSolidsResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];

                        // Records the newly highlighted curve for the next move and for the other
                        // handlers, since they all share this field.
                        lastcurveNumHighlighted = icurve;

                        // update the graph
                        zedGraphSolids.Refresh();
                    }
                }
                else if (lastcurveNumHighlighted > -1)
                {
                    // un-highlight the previous curve
                    ((LineItem)curveSetSolidsResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];
                    // Resetting to -1 tells the next hit there is no curve to restore.
                    lastcurveNumHighlighted = -1;
                    zedGraphSolids.Refresh();
                }
            }
            // Returning false lets ZedGraphControl carry on with its own mouse-move handling, such
            // as cursor updates and point tooltips.
            return false;
        }
        #endregion

        #region Aqueous Species Graphical Output Interactivity
        /// <summary>
        /// Provides highlighting of output graph (Aqueous Species)
        /// </summary>
        private bool ZedGraphAqueousSpecies_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // Until a graph has been shown (lastgraphshown is -1) the handler exits at once and
            // leaves the highlight state untouched.
            if (lastgraphshown == -1)
            {
                return false;
            }
            PointF mousePt = new PointF(e.X, e.Y);
            CurveItem curve;
            string label;
            int index;
            double curvex = 0;
            double curvey = 0;
            double mousex, mousey;
            // Spans of the aqueous pane's axes, used to turn the point-to-pointer distance into
            // fractions of each axis.
            double diffX = zgAqueousResults.XAxis.Scale.Max - zgAqueousResults.XAxis.Scale.Min;
            double diffY = zgAqueousResults.YAxis.Scale.Max - zgAqueousResults.YAxis.Scale.Min;
            object nearestObject;
            int iPt;
            Graphics g = this.CreateGraphics();
            // Same legend hit test as the solids chart, run on the aqueous pane.
            zgAqueousResults.FindNearestObject(mousePt, g, out nearestObject, out iPt);
            string nearestobjectstring = "";
            if (iPt > -1 && nearestObject != null)
            {
                nearestobjectstring = nearestObject.ToString();
            }
            if (nearestobjectstring.Contains(".Legend"))
            {
                // The legend entry index maps directly onto curveSetAqueousResults; entries past
                // the end of that list are ignored.
                if ((iPt > -1) && (iPt < curveSetAqueousResults.Count) && (iPt != lastcurveNumHighlighted))
                {
                    ((LineItem)curveSetAqueousResults[iPt]).Line.Width = 6;

                    // don't refresh if nothing is changing
                    if ((iPt > -1) && (iPt != lastcurveNumHighlighted))
                    {
                        // the mouse is within the graph
                        ((LineItem)curveSetAqueousResults[iPt]).Line.Width = 6;

                        // un-highlight the previous curve
                        if (lastcurveNumHighlighted > -1)
                            ((LineItem)curveSetAqueousResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];

                        // Remembers the hovered legend curve so that the next change restores it
                        // to its listspeciescurve_linewidth width.
                        lastcurveNumHighlighted = iPt;

                        // update the graph
                        zedGraphAqueousSpecies.Refresh();
                    }
                }
            }
            else
            {
                // The nearest-point fallback handles pointers that are not over the legend.
                zgAqueousResults.FindNearestPoint(mousePt, out curve, out index);
                if (index > -1 && curve != null)
                {
                    curvex = curve[index].X;
                    curvey = curve[index].Y;
                    zedGraphAqueousSpecies.GraphPane.ReverseTransform(e.Location, out mousex, out mousey);
                    // Same tenth-of-span test as the solids chart, measured against this pane's
                    // axes.
                    curvex = Math.Abs(curvex - mousex) / diffX;
                    curvey = Math.Abs(curvey - mousey) / diffY;
                }
                if ((curve != null) && (curvex < 0.1) && (curvey < 0.1) && (index > -1))
                {
                    label = curve.Label.Text.ToString();
                    // The same label rewrite as on the solids chart, so both charts resolve that
                    // curve to the same list position.
                    if (label == "H2CO3*(0)") label = "CO2(0)";
                    int icurve = -1;
                    // The position in listspeciescurve_ID doubles as the position in
                    // curveSetAqueousResults.
                    for (int i = 0; i < listspeciescurve_ID.Count; i++)
                    {
                        if (label == listspeciescurve_ID[i])
                        {
                            icurve = i;
                            break;
                        }
                    }
                    // An unknown label or the already highlighted curve leaves the chart as it is.
                    if ((icurve > -1) && (icurve != lastcurveNumHighlighted))
                    {
                        ((LineItem)curveSetAqueousResults[icurve]).Line.Width = 6;

                        // un-highlight the previous curve
                        if (lastcurveNumHighlighted > -1)
                            ((LineItem)curveSetAqueousResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];

                        lastcurveNumHighlighted = icurve;

                        // update the graph
                        zedGraphAqueousSpecies.Refresh();
                    }
                }
                else if (lastcurveNumHighlighted > -1)
                {
                    // un-highlight the previous curve
                    ((LineItem)curveSetAqueousResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];
                    // The pointer is away from every curve, so the highlight is dropped and the
                    // aqueous chart redrawn.
                    lastcurveNumHighlighted = -1;
                    zedGraphAqueousSpecies.Refresh();
                }
            }
            // Not consuming the event keeps ZedGraph's default behaviour active.
            return false;
        }
        #endregion
        #region Gases Graphical Output Interactivity

        /// <summary>
        /// Provides highlighting of graph components
        /// </summary>
        private bool ZedGraphGases_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // The gases handler has no lastgraphshown guard, so it runs even before any graph has
            // been shown.
            PointF mousePt = new PointF(e.X, e.Y);
            CurveItem curve;
            string label;
            int index;
            double curvex = 0;
            double curvey = 0;
            double mousex, mousey;
            // Spans of the gas pane's axes for the relative distance test.
            double diffX = zgGasesResults.XAxis.Scale.Max - zgGasesResults.XAxis.Scale.Min;
            double diffY = zgGasesResults.YAxis.Scale.Max - zgGasesResults.YAxis.Scale.Min;
            object nearestObject;
            int iPt;
            Graphics g = this.CreateGraphics();
            // Legend and other hits are detected in the same way as on the other charts.
            zgGasesResults.FindNearestObject(mousePt, g, out nearestObject, out iPt);
            string nearestobjectstring = "";
            if (iPt > -1 && nearestObject != null)
            {
                nearestobjectstring = nearestObject.ToString();
            }
            if (nearestobjectstring.Contains(".Legend"))
            {
                // The legend entry index is used directly as the position in curveSetGasesResults.
                if ((iPt > -1) && (iPt < curveSetGasesResults.Count) && (iPt != lastcurveNumHighlighted))
                {
                    ((LineItem)curveSetGasesResults[iPt]).Line.Width = 6;

                    // don't refresh if nothing is changing
                    if ((iPt > -1) && (iPt != lastcurveNumHighlighted))
                    {
                        // the mouse is within the graph
                        ((LineItem)curveSetGasesResults[iPt]).Line.Width = 6;

                        // un-highlight the previous curve
                        if (lastcurveNumHighlighted > -1)
                            ((LineItem)curveSetGasesResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];

                        // The restore width for this curve comes from listspeciescurve_linewidth
                        // at the same position.
                        lastcurveNumHighlighted = iPt;

                        // update the graph
                        zedGraphGases.Refresh();
                    }
                }
            }
            else
            {
                // Point search on the gas pane when the pointer is not on the legend.
                zgGasesResults.FindNearestPoint(mousePt, out curve, out index);
                if (index > -1 && curve != null)
                {
                    curvex = curve[index].X;
                    curvey = curve[index].Y;
                    // Converts the pointer into gas-chart data units before the distances are
                    // taken.
                    zedGraphGases.GraphPane.ReverseTransform(e.Location, out mousex, out mousey);
                    curvex = Math.Abs(curvex - mousex) / diffX;
                    curvey = Math.Abs(curvey - mousey) / diffY;
                }
                // The point is accepted only when it lies within a tenth of both axis spans.
                if ((curve != null) && (curvex < 0.1) && (curvey < 0.1) && (index > -1))
                {
                    label = curve.Label.Text.ToString();
                    // Rewrites the carbonic acid label so that it can match the CO2 entry in the
                    // ID list.
                    if (label == "H2CO3*(0)") label = "CO2(0)";
                    int icurve = -1;
                    // These three labels are not looked up by name; any of them selects the first
                    // curve, position 0.
                    if (label == "total P" || label == "total V" || label == "inert")
                    {
                        icurve = 0;
                    }
                    else
                    {
                        // Every other label is matched by name against listspeciescurve_ID.
                        for (int i = 0; i < listspeciescurve_ID.Count; i++)
                        {
                            if (label == listspeciescurve_ID[i])
                            {
                                icurve = i;
                                break;
                            }
                        }
                    }
                    // An unmatched label leaves the current highlight in place.
                    if ((icurve > -1) && (icurve != lastcurveNumHighlighted))
                    {
                        ((LineItem)curveSetGasesResults[icurve]).Line.Width = 6;

                        // un-highlight the previous curve
                        if (lastcurveNumHighlighted > -1)
                            ((LineItem)curveSetGasesResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];

                        // Stores the new gas-chart highlight in the shared field.
                        lastcurveNumHighlighted = icurve;

                        // update the graph
                        zedGraphGases.Refresh();
                    }
                }
                else if (lastcurveNumHighlighted > -1)
                {
                    // un-highlight the previous curve
                    ((LineItem)curveSetGasesResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];
                    // Clears the stored position once the restore width has been applied.
                    lastcurveNumHighlighted = -1;
                    zedGraphGases.Refresh();
                }
            }
            // Returning false leaves the event to ZedGraph as well.
            return false;
        }
        #endregion
        #region Mass Balance Graphical Output Interactivity
        /// <summary>
        /// Provides highlighting of graph components
        /// </summary>
        private bool ZedGraphMassBalance_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // The mass-balance handler restores widths from fixed values instead of
            // listspeciescurve_linewidth.
            PointF mousePt = new PointF(e.X, e.Y);
            CurveItem curve;
            string label;
            int index;
            double curvex = 0;
            double curvey = 0;
            double mousex, mousey;
            // Spans of the mass-balance axes for the tenth-of-span test.
            double diffX = zgMassBalanceResults.XAxis.Scale.Max - zgMassBalanceResults.XAxis.Scale.Min;
            double diffY = zgMassBalanceResults.YAxis.Scale.Max - zgMassBalanceResults.YAxis.Scale.Min;
            object nearestObject;
            int iPt;
            Graphics g = this.CreateGraphics();
            // A legend hit gives the entry index in iPt.
            zgMassBalanceResults.FindNearestObject(mousePt, g, out nearestObject, out iPt);
            string nearestobjectstring = "";
            if (iPt > -1 && nearestObject != null)
            {
                nearestobjectstring = nearestObject.ToString();
            }
            if (nearestobjectstring.Contains(".Legend"))
            {
                // Only a lower bound and a change check apply here; the legend index is used as
                // the curve position directly.
                if ((iPt > -1) && (iPt != lastcurveNumHighlighted))
                {
                    ((LineItem)curveSetMassBalanceResults[iPt]).Line.Width = 6;

                    // un-highlight the previous curve
                    if ((lastcurveNumHighlighted > -1) && (lastcurveNumHighlighted < 7))
                    {
                        // Restore widths are fixed: positions 4 to 6 go back to width 2 and
                        // positions 0 to 3 to width 3. The < 7 guard limits this to the seven
                        // positions that the label map below produces.
                        if (lastcurveNumHighlighted > 3)
                            ((LineItem)curveSetMassBalanceResults[lastcurveNumHighlighted]).Line.Width = 2;
                        else
                            ((LineItem)curveSetMassBalanceResults[lastcurveNumHighlighted]).Line.Width = 3;
                    }
                    // Records the legend-selected curve in the shared field.
                    lastcurveNumHighlighted = iPt;

                    // update the graph
                    zedGraphMassBalance.Refresh();
                }
            }
            else
            {
                // Point search used when the pointer is not on the legend.
                zgMassBalanceResults.FindNearestPoint(mousePt, out curve, out index);
                if (index > -1 && curve != null)
                {
                    curvex = curve[index].X;
                    curvey = curve[index].Y;
                    zedGraphMassBalance.GraphPane.ReverseTransform(e.Location, out mousex, out mousey);
                    // Example: X span 10 with the point 0.5 from the pointer gives 0.05, which
                    // passes on that axis.
                    curvex = Math.Abs(curvex - mousex) / diffX;
                    curvey = Math.Abs(curvey - mousey) / diffY;
                }
                if ((curve != null) && (curvex < 0.1) && (curvey < 0.1) && (index > -1))
                {
                    // Each label is mapped by name to a fixed curve position rather than looked up
                    // in a list.
                    label = curve.Label.Text.ToString();
                    int icurve = -1;
                    // Labels map in order: Adsorbed 0, Aqueous 1, Solid 2, Gas 3, Reduced 4,
                    // Oxidized 5, Total 6. Any other label leaves -1 and keeps the current
                    // highlight.
                    if (label == "Adsorbed") icurve = 0;
                    else if (label == "Aqueous") icurve = 1;
                    else if (label == "Solid") icurve = 2;
                    else if (label == "Gas") icurve = 3;
                    else if (label == "Reduced") icurve = 4;
                    else if (label == "Oxidized") icurve = 5;
                    else if (label == "Total") icurve = 6;

                    // Same change check as on the other charts, so no refresh happens while the
                    // pointer stays on one curve.
                    if ((icurve > -1) && (icurve != lastcurveNumHighlighted))
                    {
                        ((LineItem)curveSetMassBalanceResults[icurve]).Line.Width = 6;

                        // un-highlight the previous curve
                        if ((lastcurveNumHighlighted > -1) && (lastcurveNumHighlighted < 7))
                        {
                            // Same fixed restore widths as in the legend branch: 2 above position
                            // 3, otherwise 3.
                            if (lastcurveNumHighlighted > 3)
                                ((LineItem)curveSetMassBalanceResults[lastcurveNumHighlighted]).Line.Width = 2;
                            else
                                ((LineItem)curveSetMassBalanceResults[lastcurveNumHighlighted]).Line.Width = 3;
                        }

                        // Shared field updated to the mass-balance curve position.
                        lastcurveNumHighlighted = icurve;

                        // update the graph
                        zedGraphMassBalance.Refresh();
                    }
                }
                else if (lastcurveNumHighlighted > -1)
                {
                    // un-highlight the previous curve
                    if (lastcurveNumHighlighted > 3)
                        ((LineItem)curveSetMassBalanceResults[lastcurveNumHighlighted]).Line.Width = 2;
                    else
                        ((LineItem)curveSetMassBalanceResults[lastcurveNumHighlighted]).Line.Width = 3;
                    // Cleared after the previous curve's width has been restored.
                    lastcurveNumHighlighted = -1;
                    zedGraphMassBalance.Refresh();
                }
            }
            // Event left to ZedGraph for further processing.
            return false;
        }
        #endregion
        #region Adsorbed Species Graphical Output Interactivity
        /// <summary>
        /// Provides highlighting of output graph (Adsorbed Species)
        /// </summary>
        private bool ZedGraphAdsorption_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // The adsorbed-species handler does nothing until a graph has been shown.
            if (lastgraphshown == -1)
            {
                return false;
            }
            PointF mousePt = new PointF(e.X, e.Y);
            CurveItem curve;
            string label;
            int index;
            double curvex = 0;
            double curvey = 0;
            double mousex, mousey;
            // Spans of the adsorption pane's axes.
            double diffX = zgAdsorptionResults.XAxis.Scale.Max - zgAdsorptionResults.XAxis.Scale.Min;
            double diffY = zgAdsorptionResults.YAxis.Scale.Max - zgAdsorptionResults.YAxis.Scale.Min;
            object nearestObject;
            int iPt;
            Graphics g = this.CreateGraphics();
            // Same legend hit test on the adsorption pane.
            zgAdsorptionResults.FindNearestObject(mousePt, g, out nearestObject, out iPt);
            string nearestobjectstring = "";
            if (iPt > -1 && nearestObject != null)
            {
                nearestobjectstring = nearestObject.ToString();
            }
            if (nearestobjectstring.Contains(".Legend"))
            {
                // The legend entry index is used directly as the position in
                // curveSetAdsorptionResults, bounded by its count.
                if ((iPt > -1) && (iPt < curveSetAdsorptionResults.Count) && (iPt != lastcurveNumHighlighted))
                {
                    ((LineItem)curveSetAdsorptionResults[iPt]).Line.Width = 6;

                    // don't refresh if nothing is changing
                    if ((iPt > -1) && (iPt != lastcurveNumHighlighted))
                    {
                        // the mouse is within the graph
                        ((LineItem)curveSetAdsorptionResults[iPt]).Line.Width = 6;

                        // un-highlight the previous curve
                        if (lastcurveNumHighlighted > -1)
                            ((LineItem)curveSetAdsorptionResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];

                        // Remembered so that the next change can restore this curve.
                        lastcurveNumHighlighted = iPt;

                        // update the graph
                        zedGraphAdsorption.Refresh();
                    }
                }
            }
            else
            {
                // Nearest point on the adsorption pane.
                zgAdsorptionResults.FindNearestPoint(mousePt, out curve, out index);
                if (index > -1 && curve != null)
                {
                    curvex = curve[index].X;
                    curvey = curve[index].Y;
                    zedGraphAdsorption.GraphPane.ReverseTransform(e.Location, out mousex, out mousey);
                    curvex = Math.Abs(curvex - mousex) / diffX;
                    // Relative Y distance; both fractions must be under 0.1 to accept the point.
                    curvey = Math.Abs(curvey - mousey) / diffY;
                }
                if ((curve != null) && (curvex < 0.1) && (curvey < 0.1) && (index > -1))
                {
                    // No label rewrite is applied on this chart; the legend text is looked up as
                    // it stands.
                    label = curve.Label.Text.ToString();
                    int icurve = -1;
                    // Name lookup in listspeciescurve_ID gives the curve and width position.
                    for (int i = 0; i < listspeciescurve_ID.Count; i++)
                    {
                        if (label == listspeciescurve_ID[i])
                        {
                            icurve = i;
                            break;
                        }
                    }
                    // A new, matched curve is required before any width changes.
                    if ((icurve > -1) && (icurve != lastcurveNumHighlighted))
                    {
                        ((LineItem)curveSetAdsorptionResults[icurve]).Line.Width = 6;

                        // un-highlight the previous curve
                        if (lastcurveNumHighlighted > -1)
                            ((LineItem)curveSetAdsorptionResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];

                        // Shared highlight position updated.
                        lastcurveNumHighlighted = icurve;

                        // update the graph
                        zedGraphAdsorption.Refresh();
                    }
                }
                else if (lastcurveNumHighlighted > -1)
                {
                    // un-highlight the previous curve
                    ((LineItem)curveSetAdsorptionResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];
                    // Cleared after restoring the previous curve.
                    lastcurveNumHighlighted = -1;
                    zedGraphAdsorption.Refresh();
                }
            }
            // Returning false lets ZedGraph continue.
            return false;
        }
        #endregion

        #region Model Fit Graphical Output Interactivity
        /// <summary>
        /// Provides highlighting of output graph (Model Fit Optimization)
        /// </summary>
        private bool ZedGraphAdsOptimize_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // The model-fit handler also waits until a graph has been shown.
            if (lastgraphshown == -1)
            {
                return false;
            }
            PointF mousePt = new PointF(e.X, e.Y);
            CurveItem curve;
            // label starts empty because it is read below even when no curve passes the distance
            // test, and the empty value is what selects the coordinate-match branch.
            string label = "";
            int index;
            double curvex = 0;
            double curvey = 0;
            double mousex, mousey;
            // Spans of the model-fit pane's axes.
            double diffX = zgModelFit.XAxis.Scale.Max - zgModelFit.XAxis.Scale.Min;
            double diffY = zgModelFit.YAxis.Scale.Max - zgModelFit.YAxis.Scale.Min;
            object nearestObject;
            int iPt;
            Graphics g = this.CreateGraphics();
            // Legend hit test on the model-fit pane.
            zgModelFit.FindNearestObject(mousePt, g, out nearestObject, out iPt);
            string nearestobjectstring = "";
            if (iPt > -1 && nearestObject != null)
            {
                nearestobjectstring = nearestObject.ToString();
            }
            if (nearestobjectstring.Contains(".Legend"))
            {
                // Legend entries are offset by the number of components before they are mapped to
                // curves. Example: with 3 entries in listcomponent_ID, legend entry 5 maps to
                // curve 2, while entries 0 to 2 become negative and are ignored.
                iPt = iPt - listcomponent_ID.Count;
                // The shifted index must fall inside curveSetComponents and differ from the
                // current highlight.
                if ((iPt > -1) && (iPt < curveSetComponents.Count) && (iPt != lastcurveNumHighlighted))
                {
                    ((LineItem)curveSetComponents[iPt]).Line.Width = 6;

                    // don't refresh if nothing is changing
                    if ((iPt > -1) && (iPt != lastcurveNumHighlighted))
                    {
                        // the mouse is within the graph
                        ((LineItem)curveSetComponents[iPt]).Line.Width = 6;

                        // un-highlight the previous curve
                        if (lastcurveNumHighlighted > -1)
                            ((LineItem)curveSetComponents[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];

                        // Stores the shifted index, which is the position used for both the curve
                        // and its restore width.
                        lastcurveNumHighlighted = iPt;

                        // update the graph
                        zedGraphAdsOptimize.Refresh();
                    }
                }
            }
            else
            {
                // Point search used when the pointer is not on the legend.
                zgModelFit.FindNearestPoint(mousePt, out curve, out index);
                if (index > -1 && curve != null)
                {
                    curvex = curve[index].X;
                    curvey = curve[index].Y;
                    // Pointer converted to data units on the model-fit axes.
                    zedGraphAdsOptimize.GraphPane.ReverseTransform(e.Location, out mousex, out mousey);
                    curvex = Math.Abs(curvex - mousex) / diffX;
                    curvey = Math.Abs(curvey - mousey) / diffY;
                }
                // A label is read only when a curve is close on both axes; otherwise it stays
                // empty.
                if ((curve != null) && (curvex < 0.1) && (curvey < 0.1) && (index > -1))
                {
                    label = curve.Label.Text.ToString();
                }
                // A curve with a non-empty label is resolved by name, as on the other charts.
                if (label != "" && (curvex < 0.1) && (curvey < 0.1) && (index > -1))
                {
                    int icurve = -1;
                    for (int i = 0; i < listspeciescurve_ID.Count; i++)
                    {
                        if (label == listspeciescurve_ID[i])
                        {
                            icurve = i;
                            break;    
                        }
                    }
                    // Highlights only a matched curve that differs from the current one.
                    if ((icurve > -1) && (icurve != lastcurveNumHighlighted))
                    {
                        ((LineItem)curveSetComponents[icurve]).Line.Width = 6;

                        // un-highlight the previous curve
                        if (lastcurveNumHighlighted > -1)
                            ((LineItem)curveSetComponents[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];

                        // Shared field updated to the model-fit position.
                        lastcurveNumHighlighted = icurve;

                        // update the graph
                        zedGraphAdsOptimize.Refresh();
                    }
                }
                else if (label == "" && (curvex < 0.1) && (curvey < 0.1) && (index > -1))
                {
                    // This branch handles a nearby curve whose label is empty, finding the
                    // labelled curve that holds the same point.
                    bool found = false;
                    int icurve = -1;
                    double yi;
                    // The raw coordinates are reloaded because curvex and curvey now hold distance
                    // fractions, not data values.
                    curvex = curve[index].X;
                    curvey = curve[index].Y;
                    // Scans the first listadsorbedcomponent_ID.Count entries of
                    // curveSetComponents. Unlabelled curves and curves with no point at this index
                    // are skipped, and the first curve that matches ends the loop.
                    for (int i = 0; i < listadsorbedcomponent_ID.Count && !found; i++)
                    {
                        if (((LineItem)curveSetComponents[i]).Label.Text != "" && ((LineItem)curveSetComponents[i]).NPts > index)
                        {
                            double xj = ((LineItem)curveSetComponents[i]).Points[index].X;
                            yi = ((LineItem)curveSetComponents[i]).Points[index].Y;
                            // Exact equality, so only a curve holding the very same X and Y at the
                            // same index counts as a match.
                            if ((xj == curvex) && (yi == curvey))
                            {
                                found = true;
                                icurve = i;
                                break;
                            }
                        }
                    }
                    // Unlike the name branch, this path thickens the curve even when it is already
                    // highlighted and restores the previous curve only when that curve is a
                    // different one.
                    if (found == true)
                    {
                        ((LineItem)curveSetComponents[icurve]).Line.Width = 6;

                        // un-highlight the previous curve
                        if (lastcurveNumHighlighted > -1 && lastcurveNumHighlighted != icurve)
                            ((LineItem)curveSetComponents[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];

                        // Shared field set to the coordinate-matched curve.
                        lastcurveNumHighlighted = icurve;

                        // update the graph
                        zedGraphAdsOptimize.Refresh();
                    }
                }
                else if (lastcurveNumHighlighted > -1)
                {
                    // un-highlight the previous curve
                    ((LineItem)curveSetComponents[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];
                    // No qualifying point, so the highlight is removed.
                    lastcurveNumHighlighted = -1;
                    zedGraphAdsOptimize.Refresh();
                }
            }
            // Event left to ZedGraph.
            return false;
        }
        #endregion

        #region Titration Graphical Output Interactivity

        /// <summary>
        /// Provides highlighting of graph components
        /// </summary>
        private bool ZedGraphTitration_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // The titration handler likewise waits until a graph has been shown.
            if (lastgraphshown == -1)
            {
                return false;
            }
            PointF mousePt = new PointF(e.X, e.Y);
            CurveItem curve;
            string label;
            int index;
            double curvex = 0;
            double curvey = 0;
            double mousex, mousey;
            // Spans of the titration pane's axes.
            double diffX = zgTitrationResults.XAxis.Scale.Max - zgTitrationResults.XAxis.Scale.Min;
            double diffY = zgTitrationResults.YAxis.Scale.Max - zgTitrationResults.YAxis.Scale.Min;
            object nearestObject;
            int iPt;
            Graphics g = this.CreateGraphics();
            // Legend hit test on the titration pane.
            zgTitrationResults.FindNearestObject(mousePt, g, out nearestObject, out iPt);
            string nearestobjectstring = "";
            if (iPt > -1 && nearestObject != null)
            {
                nearestobjectstring = nearestObject.ToString();
            }
            if (nearestobjectstring.Contains(".Legend"))
            {
                // The legend index is used directly as the position in curveSetTitrationResults.
                if ((iPt > -1) && (iPt < curveSetTitrationResults.Count) && (iPt != lastcurveNumHighlighted))
                {
                    ((LineItem)curveSetTitrationResults[iPt]).Line.Width = 6;

                    // don't refresh if nothing is changing
                    if ((iPt > -1) && (iPt != lastcurveNumHighlighted))
                    {
                        // the mouse is within the graph
                        ((LineItem)curveSetTitrationResults[iPt]).Line.Width = 6;

                        // un-highlight the previous curve
                        if (lastcurveNumHighlighted > -1)
                            ((LineItem)curveSetTitrationResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];

                        // The restore width for this curve comes from listspeciescurve_linewidth
                        // at the same position.
                        lastcurveNumHighlighted = iPt;

                        // update the graph
                        zedGraphTitration.Refresh();
                    }
                }
            }
            else
            {
                // Point search used when the pointer is not on the legend.
                zgTitrationResults.FindNearestPoint(mousePt, out curve, out index);
                if (index > -1 && curve != null)
                {
                    curvex = curve[index].X;
                    curvey = curve[index].Y;
                    zedGraphTitration.GraphPane.ReverseTransform(e.Location, out mousex, out mousey);
                    curvex = Math.Abs(curvex - mousex) / diffX;
                    // Same tenth-of-span acceptance as the other charts.
                    curvey = Math.Abs(curvey - mousey) / diffY;
                }
                if ((curve != null) && (curvex < 0.1) && (curvey < 0.1) && (index > -1))
                {
                    // The titration curves are recognised by fixed label text.
                    label = curve.Label.Text.ToString();
                    int icurve = -1;
                    // Labels map in order to positions 0 to 3: "Titration", "ß", "1/ß", "2nd
                    // Deriv.". Anything else leaves -1 and changes nothing.
                    if (label == "Titration") icurve = 0;
                    else if (label == "ß") icurve = 1;
                    else if (label == "1/ß") icurve = 2;
                    else if (label == "2nd Deriv.") icurve = 3;

                    // A matched curve that differs from the current one becomes the highlight.
                    if ((icurve > -1) && (icurve != lastcurveNumHighlighted))
                    {
                        ((LineItem)curveSetTitrationResults[icurve]).Line.Width = 6;

                        // un-highlight the previous curve
                        if (lastcurveNumHighlighted > -1)
                            ((LineItem)curveSetTitrationResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];

                        // Shared field updated to the titration position.
                        lastcurveNumHighlighted = icurve;

                        // update the graph
                        zedGraphTitration.Refresh();
                    }
                }
                else if (lastcurveNumHighlighted > -1)
                {
                    // un-highlight the previous curve
                    ((LineItem)curveSetTitrationResults[lastcurveNumHighlighted]).Line.Width = listspeciescurve_linewidth[lastcurveNumHighlighted];
                    // Cleared once the previous curve is back to its stored width.
                    lastcurveNumHighlighted = -1;
                    zedGraphTitration.Refresh();
                }
            }
            // Returning false leaves ZedGraph's own handling in place.
            return false;
        }
        #endregion
        
        /// <summary>
        /// Click handler for the close button.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Closes the form through the standard WinForms Close call, which raises the form's
            // closing events.
            Close();
        }
    }
}
