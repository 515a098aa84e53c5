/*
 * Rebuilds the full set of ZedGraph speciation plots for the form: the mass balance, adsorption,
 * aqueous, solids, gases, pe-pH and titration panes. It first derives a color, width and dash
 * style for each species from its index and then lets adsorbed component colors and the user's
 * saved curve edits for the active set override them. It copies the merged styles back onto the
 * adsorbed component lists, the fitting curves and the fit-data grid. Finally it sets pane titles,
 * grids and fixed axis scales, creates empty point lists and curves in parallel lists indexed like
 * listspecies_ID, adds highlight and error-marker curves, and leaves every graph control hidden.
 * Other code fills the point lists by these same indices, so the order in which curves are added
 * here is part of that contract.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;
using ZedGraph;
using System.Collections.Generic;
using System.Linq;
using System.IO.Compression;

namespace SyroZo
{
    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {
#region Private members
        /// <summary>
        /// Running this again is meant to rebuild the dashboard from scratch. Every curve list and
        /// style list is cleared first, so no index from an earlier run lines up with a new species
        /// list. Other code relies on index i meaning the same species in every list.
        /// </summary>
        private void PrepAlltheSpeciationGraphs()
        {
            // Each pane has two lists: the PointPairList data holders and the curves that draw
            // them. Both are cleared together so the data at index i stays tied to the curve at
            // index i.
            curveSetMassBalanceResultsData.Clear();
            curveSetMassBalanceResults.Clear();
            curveSetAdsorptionResultsData.Clear();
            curveSetAdsorptionResults.Clear();
            curveSetAqueousResultsData.Clear();
            curveSetAqueousResults.Clear();
            curveSetSolidsResultsData.Clear();
            curveSetSolidsResults.Clear();
            curveSetGasesResultsData.Clear();
            curveSetGasesResults.Clear();
            curveSetpepHResultsData.Clear();
            curveSetpepHResults.Clear();
            curveSetTitrationResultsData.Clear();
            curveSetTitrationResults.Clear();

            // These four lists form one parallel table indexed by species position. The three
            // style lists must get exactly one entry per ID, or later index lookups go out of
            // range.
            listspeciescurve_ID.Clear();
            listspeciescurve_color.Clear();
            listspeciescurve_linewidth.Clear();
            listspeciescurve_linedash.Clear();
            string speciesID;
            string style;
            string adsorbedcomponentID;
            int ii;
            int jj;
            bool gridcolor;

            // add to speciescurve lists based on current species and adsorbed component lists
            // assign colors, linewidths, and dashes acording to the rules in the readerME

            // **** species (aqueous and precipitates) ****
            for (int i = 0; i < listspecies_ID.Count; i++) // this count is always the largest (curved lines are always shown)
            {
                // Position i in listspeciescurve_ID is the same species as position i in
                // listspecies_ID. The curve-creation loop further down indexes both by the same i.
                listspeciescurve_ID.Add(listspecies_ID[i]); // proceed assuming that speciescurve_ID and species_ID lists are identical in ID and order

                // assign the "curved" line colors
                if (i % 10 == 0)
                    listspeciescurve_color.Add(Color.CadetBlue);
                else if (i % 10 == 1)
                    listspeciescurve_color.Add(Color.Brown);
                else if (i % 10 == 2)
                    listspeciescurve_color.Add(Color.Blue);
                else if (i % 10 == 3)
                    listspeciescurve_color.Add(Color.DarkRed);
                else if (i % 10 == 4)
                    listspeciescurve_color.Add(Color.Green);
                else if (i % 10 == 5)
                    listspeciescurve_color.Add(Color.DarkOrange);
                else if (i % 10 == 6)
                    listspeciescurve_color.Add(Color.DarkSeaGreen);
                else if (i % 10 == 7)
                    listspeciescurve_color.Add(Color.SeaGreen);
                else if (i % 10 == 8)
                    listspeciescurve_color.Add(Color.Olive);
                else if (i % 10 == 9)
                    listspeciescurve_color.Add(Color.Gray);
                // assign the "curved" line widths
                if (i < 10)
                    listspeciescurve_linewidth.Add(3);
                else if (i < 20)
                    listspeciescurve_linewidth.Add(1);
                else
                    listspeciescurve_linewidth.Add(2);
                // assign the "curved" line dashes
                if (i < 30)
                    listspeciescurve_linedash.Add(DashStyle.Solid);
                else
                    listspeciescurve_linedash.Add(DashStyle.Dash);
            }

            // **** adsorbed components (adsorbed and precipitates) ****
            // Find the color and linestyle for adsorbed components in the species category and make them match
            // Note: This addresses the case where MFO is set to show the curve for the same quantity in different ways.
            // This means that coloring from the adsorbed component list will always take precidence in such cases.
            for (int i = 0; i < listadsorbedcomponent_ID.Count; i++)
            {
                // This is a linear search for the species entry that has the same ID. When nothing
                // matches, jj is left equal to listspeciescurve_ID.Count, and the check below uses
                // that as the "not found" marker.
                adsorbedcomponentID = listadsorbedcomponent_ID[i];
                for (jj = 0; jj < listspeciescurve_ID.Count; jj++)
                {
                    if (adsorbedcomponentID == listspeciescurve_ID[jj])
                    {
                        break; // we found a match for the adsorbed component ID and the species ID
                    }
                }
                // Now copy over the color setting from the adsorbed component lists
                if (jj < listspeciescurve_ID.Count) // a match was found
                {
                    // The adsorbed component's color replaces the index-based default only when
                    // one exists for this position, because i may be past the end of the color
                    // list. For example, with three adsorbed IDs and two colors, the third keeps
                    // its default.
                    if (i < listadsorbedcomponent_color.Count && listadsorbedcomponent_color[i] != listspeciescurve_color[jj])
                        listspeciescurve_color[jj] = listadsorbedcomponent_color[i];
                }
            }

            // User edits for the active curve set are applied over the defaults and the adsorbed
            // colors. A later matching entry in the edit list overwrites an earlier one for the
            // same species.
            for (int j = 0; j < listspecies_ID.Count; j++) // the curve color set for each species
            // curveset root text (given by the user) is not important to us, ControlCenter.currentSetNumber actually keeps track of which set is active
            {
                for (int i = 0; i < (ControlCenter.currentsettings_EditCurves[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
                {
                    // Each edit entry is read as a List<string> of [ID, HTML color, width, dash
                    // name]. Any exception from the lookup, the cast, the color parsing or the
                    // integer conversion is swallowed. That leaves whatever fields were assigned
                    // before the throw, so a bad width after a valid color still changes the
                    // color.
                    try // this is being used to catch "errors"/no matches
                    {
                        // Element 0 of the entry is compared to the species ID. A missing entry or
                        // a wrong element type throws here and falls into the empty catch.
                        speciesID = ((ControlCenter.currentsettings_EditCurves[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0];
                        if (listspecies_ID[j] == speciesID)
                        {
                            // ColorTranslator.FromHtml accepts forms such as "#RRGGBB" or a known
                            // color name. An unrecognized string throws, and no later field of
                            // this entry is applied.
                            listspeciescurve_color[j] = ColorTranslator.FromHtml(((ControlCenter.currentsettings_EditCurves[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[1]);
                            // The width is converted with Convert.ToInt16, so text with a decimal
                            // point or text that is not a number throws. This curve then keeps the
                            // width assigned earlier.
                            listspeciescurve_linewidth[j] = Convert.ToInt16(((ControlCenter.currentsettings_EditCurves[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[2]);
                            // Only the five names tested below change the dash. Any other text,
                            // including different letter case, leaves the existing dash style in
                            // place.
                            style = ((ControlCenter.currentsettings_EditCurves[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[3];
                            if (style == "Solid")
                                listspeciescurve_linedash[j] = DashStyle.Solid;
                            else if (style == "Dash")
                                listspeciescurve_linedash[j] = DashStyle.Dash;
                            else if (style == "Dot")
                                listspeciescurve_linedash[j] = DashStyle.Dot;
                            else if (style == "DashDot")
                                listspeciescurve_linedash[j] = DashStyle.DashDot;
                            else if (style == "DashDotDot")
                                listspeciescurve_linedash[j] = DashStyle.DashDotDot;
                        }
                    }
                    catch
                    { }
                }
            }

            // **** plot results and adjust symbols for fitting data

            jj = 0; // counting for symbols
            // In this second pass the adsorbed component lists follow the merged species styles,
            // so user edits reach the fitting curves as well. jj is restarted to count how many
            // rows before i are not fitting rows.
            for (int i = 0; i < listadsorbedcomponent_ID.Count; i++)
            {
                // This uses the same linear search as the earlier loop. ii equals
                // listspeciescurve_ID.Count when the component has no species curve.
                adsorbedcomponentID = listadsorbedcomponent_ID[i];

                for (ii = 0; ii < listspeciescurve_ID.Count; ii++)
                {
                    if (adsorbedcomponentID == listspeciescurve_ID[ii])
                    {
                        break; // we found a match for the adsorbed component ID and the species ID
                    }
                }

                // The adsorbed lists are padded with defaults so index i is valid. The defaults
                // are CadetBlue, Solid and a width of "1", and a component with no matching
                // species keeps them.
                if (i >= listadsorbedcomponent_color.Count)
                    listadsorbedcomponent_color.Add(Color.CadetBlue);
                // When a species match exists, the species curve's color overwrites the adsorbed
                // one. This includes colors the user changed in the saved edits.
                if (ii < listspeciescurve_ID.Count && listadsorbedcomponent_color[i] != listspeciescurve_color[ii])
                    listadsorbedcomponent_color[i] = listspeciescurve_color[ii];

                // The dash style gets the same treatment: pad the list with Solid if needed, then
                // copy from the matched species curve.
                if (i >= listadsorbedcomponent_linedash.Count)
                    listadsorbedcomponent_linedash.Add(DashStyle.Solid);
                if (ii < listspeciescurve_ID.Count && listadsorbedcomponent_linedash[i] != listspeciescurve_linedash[ii])
                    listadsorbedcomponent_linedash[i] = listspeciescurve_linedash[ii];

                // Adsorbed widths are stored as strings, so the species width is compared and
                // copied via ToString(). They are parsed back with float.Parse when applied to the
                // fitting curves.
                if (i >= listadsorbedcomponent_linewidth.Count)
                    listadsorbedcomponent_linewidth.Add("1");
                if (ii < listspeciescurve_ID.Count && listadsorbedcomponent_linewidth[i] != listspeciescurve_linewidth[ii].ToString())
                    listadsorbedcomponent_linewidth[i] = listspeciescurve_linewidth[ii].ToString();

                // this maps over the fitting data colors and symbols
                if (listadsorbedcomponent_showFitRow[i] == true)
                {
                    (pointSetAdsorption[i] as LineItem).Color = listadsorbedcomponent_color[i];
                    // Column 2 shows the color as text color and column 4 shows it as the cell
                    // background. Both follow the merged component color.
                    dataGridAdsorptionDataToShowFit[2, i - jj].Style.ForeColor = listadsorbedcomponent_color[i];
                    dataGridAdsorptionDataToShowFit[4, i - jj].Style.BackColor = listadsorbedcomponent_color[i];
                }
                else
                {
                    // This counts a component without a grid row so that later fitting rows shift
                    // up by one.
                    jj++;
                }

            } // end of loop over listadsorbed...

            // adjust fitting data symbols based on the status of the show data symbols
            jj = 0; // counting for symbols
            // The same row offset is used here. The width, color and dash of fitting rows are
            // pushed onto curveSetComponents[i], and a gray background in grid column 2 means the
            // data symbol should be hidden.
            for (int i = 0; i < listadsorbedcomponent_showFitRow.Count; i++) // false if this data was imported, true (and a number) if it is fitting data
            {
                // map the color and style from datagridview of species to list of species.
                if (listadsorbedcomponent_showFitRow[i] == true)
                {
                    (curveSetComponents[i] as LineItem).Line.Width = float.Parse(listadsorbedcomponent_linewidth[i]);
                    (curveSetComponents[i] as LineItem).Line.Color = listadsorbedcomponent_color[i];
                    (curveSetComponents[i] as LineItem).Line.Style = listadsorbedcomponent_linedash[i];
                    // A gray background in column 2 is the hide-symbol marker. The symbol is set
                    // to a blank glyph with no fill and size "4", and the cell text is cleared.
                    if (dataGridAdsorptionDataToShowFit[2, i - jj].Style.BackColor == System.Drawing.Color.Gray) // make invisible the symbol
                    {
                        listadsorbedcomponent_symbol[i] = " ";
                        listadsorbedcomponent_symbolname[i] = " ";
                        listadsorbedcomponent_symbolsolidfill[i] = false;
                        listadsorbedcomponent_symbolsize[i] = "4";
                        dataGridAdsorptionDataToShowFit[2, i - jj].Value = "";
                    }

                }
                else
                {
                    jj++;
                }
            }

            // **** Initialize graph handles ****
            zgMassBalanceResults = zedGraphMassBalance.GraphPane;
            // Every pane gets the same treatment: no border, an empty title and a horizontally
            // stacked legend. The legend visibility set here is replaced by the block further down
            // that hides every legend.
            zgMassBalanceResults.Border.IsVisible = false;
            zgMassBalanceResults.Title.Text = "";
            // Program.showlegend only holds until the customization block below, which sets all
            // seven legends to hidden before this method returns.
            zgMassBalanceResults.Legend.IsVisible = Program.showlegend;
            zgMassBalanceResults.Legend.IsHStack = true;
            zgAdsorptionResults = zedGraphAdsorption.GraphPane;
            zgAdsorptionResults.Border.IsVisible = false;
            zgAdsorptionResults.Title.Text = "";
            zgAdsorptionResults.Legend.IsVisible = Program.showlegend;
            zgAdsorptionResults.Legend.IsHStack = true;
            zgAqueousResults = zedGraphAqueousSpecies.GraphPane;
            zgAqueousResults.Border.IsVisible = false;
            zgAqueousResults.Title.Text = "";
            zgAqueousResults.Legend.IsVisible = Program.showlegend;
            zgAqueousResults.Legend.IsHStack = true;
            zgSolidsResults = zedGraphSolids.GraphPane;
            zgSolidsResults.Border.IsVisible = false;
            zgSolidsResults.Title.Text = "";
            zgSolidsResults.Legend.IsVisible = Program.showlegend;
            zgSolidsResults.Legend.IsHStack = true;
            zgGasesResults = zedGraphGases.GraphPane;
            zgGasesResults.Border.IsVisible = false;
            zgGasesResults.Title.Text = "";
            zgGasesResults.Legend.IsVisible = Program.showlegend;
            zgGasesResults.Legend.IsHStack = true;
            zgpepHResults = zedGraphpepH.GraphPane;
            zgpepHResults.Border.IsVisible = false;
            zgpepHResults.Title.Text = "";
            zgpepHResults.Legend.IsVisible = Program.showlegend;
            zgpepHResults.Legend.IsHStack = true;
            // The pe-pH pane has no zero line on the pe axis, while the titration pane draws one
            // at zero on its x axis, whose range runs from -10 to 10.
            zgpepHResults.YAxis.MajorGrid.IsZeroLine = false;
            zgTitrationResults = zedGraphTitration.GraphPane;
            zgTitrationResults.Border.IsVisible = false;
            zgTitrationResults.Title.Text = "";
            zgTitrationResults.Legend.IsVisible = Program.showlegend;
            zgTitrationResults.Legend.IsHStack = true;
            // Turning on the x zero line marks the center of the symmetric -10 to 10 titration
            // axis that is set further down.
            zgTitrationResults.XAxis.MajorGrid.IsZeroLine = true;

            // This needs a selected item in cmbBxDisplayUnits. A null SelectedItem makes ToString
            // throw a NullReferenceException before any axis title is set.
            string unitString = cmbBxDisplayUnits.SelectedItem.ToString(); // should have already been set if the program can get here
            // The checkbox decides which axis is labeled pH. When checked, pH is on X and
            // concentration on Y, and pe-pH puts pe on Y. When unchecked, the labels are swapped
            // on all six panes.
            if (chkBxShowpHonXaxis.Checked)
            {
                zgMassBalanceResults.YAxis.Title.Text = "Concentration, " + unitString;
                zgMassBalanceResults.XAxis.Title.Text = "pH";
                zgAdsorptionResults.YAxis.Title.Text = "Concentration, " + unitString;
                zgAdsorptionResults.XAxis.Title.Text = "pH";
                zgAqueousResults.YAxis.Title.Text = "Concentration, " + unitString;
                zgAqueousResults.XAxis.Title.Text = "pH";
                zgSolidsResults.YAxis.Title.Text = "Concentration, " + unitString;
                zgSolidsResults.XAxis.Title.Text = "pH";
                zgGasesResults.YAxis.Title.Text = "Concentration, " + unitString;
                zgGasesResults.XAxis.Title.Text = "pH";
                zgpepHResults.YAxis.Title.Text = "pe";
                zgpepHResults.XAxis.Title.Text = "pH";
            }
            else
            {
                // This is the swapped layout: concentration is on X and pH on Y for the five
                // concentration panes, and pe on X for the pe-pH pane.
                zgMassBalanceResults.XAxis.Title.Text = "Concentration, " + unitString;
                zgMassBalanceResults.YAxis.Title.Text = "pH";
                zgAdsorptionResults.XAxis.Title.Text = "Concentration, " + unitString;
                zgAdsorptionResults.YAxis.Title.Text = "pH";
                zgAqueousResults.XAxis.Title.Text = "Concentration, " + unitString;
                zgAqueousResults.YAxis.Title.Text = "pH";
                zgSolidsResults.XAxis.Title.Text = "Concentration, " + unitString;
                zgSolidsResults.YAxis.Title.Text = "pH";
                zgGasesResults.XAxis.Title.Text = "Concentration, " + unitString;
                zgGasesResults.YAxis.Title.Text = "pH";
                zgpepHResults.XAxis.Title.Text = "pe";
                zgpepHResults.YAxis.Title.Text = "pH";
            }
            // The titration pane ignores the pH-on-X setting and always labels Y as pH. Its x
            // title is a single space rather than empty text.
            zgTitrationResults.YAxis.Title.Text = "pH";
            zgTitrationResults.XAxis.Title.Text = " " ;

            // **** Some Customizations ****

            gridcolor = chkBxShowGrid.Checked;
            // One checkbox value drives both major grids on all seven panes, so they are either
            // all shown or all hidden.
            zgMassBalanceResults.XAxis.MajorGrid.IsVisible = gridcolor;
            zgMassBalanceResults.YAxis.MajorGrid.IsVisible = gridcolor;
            zgAdsorptionResults.XAxis.MajorGrid.IsVisible = gridcolor;
            zgAdsorptionResults.YAxis.MajorGrid.IsVisible = gridcolor;
            zgAqueousResults.XAxis.MajorGrid.IsVisible = gridcolor;
            zgAqueousResults.YAxis.MajorGrid.IsVisible = gridcolor;
            zgSolidsResults.XAxis.MajorGrid.IsVisible = gridcolor;
            zgSolidsResults.YAxis.MajorGrid.IsVisible = gridcolor;
            zgGasesResults.XAxis.MajorGrid.IsVisible = gridcolor;
            zgGasesResults.YAxis.MajorGrid.IsVisible = gridcolor;
            zgpepHResults.XAxis.MajorGrid.IsVisible = gridcolor;
            zgpepHResults.YAxis.MajorGrid.IsVisible = gridcolor;
            zgTitrationResults.XAxis.MajorGrid.IsVisible = gridcolor;
            zgTitrationResults.YAxis.MajorGrid.IsVisible = gridcolor;

            // All legends end up hidden here, whatever Program.showlegend held above.
            zgMassBalanceResults.Legend.IsVisible = false;
            zgAdsorptionResults.Legend.IsVisible = false;
            zgAqueousResults.Legend.IsVisible = false;
            zgSolidsResults.Legend.IsVisible = false;
            zgGasesResults.Legend.IsVisible = false;
            zgpepHResults.Legend.IsVisible = false;
            zgTitrationResults.Legend.IsVisible = false;

            // **** Create Curves ****

            // Mass Balance (dashboard left plot, a summary of all of the plots by mass only (not concentration))
            zgMassBalanceResults.XAxis.Scale.MagAuto = false;
            // MagAuto is off so the axis does not rescale the tick labels by a power of ten. The
            // range is 0 to 14 with a major step of 1 and a minor step of 0.5, which gives 15
            // labeled ticks.
            zgMassBalanceResults.XAxis.Scale.Max = 14;
            zgMassBalanceResults.XAxis.Scale.Min = 0;
            zgMassBalanceResults.XAxis.Scale.MajorStep = 1;
            zgMassBalanceResults.XAxis.Scale.MinorStep = 0.5;
            // The adsorption pane uses the same fixed 0 to 14 x axis.
            zgAdsorptionResults.XAxis.Scale.MagAuto = false;
            zgAdsorptionResults.XAxis.Scale.Max = 14;
            zgAdsorptionResults.XAxis.Scale.Min = 0;
            zgAdsorptionResults.XAxis.Scale.MajorStep = 1;
            zgAdsorptionResults.XAxis.Scale.MinorStep = 0.5;
            // The aqueous pane uses the same fixed 0 to 14 x axis.
            zgAqueousResults.XAxis.Scale.MagAuto = false;
            zgAqueousResults.XAxis.Scale.Max = 14;
            zgAqueousResults.XAxis.Scale.Min = 0;
            zgAqueousResults.XAxis.Scale.MajorStep = 1;
            zgAqueousResults.XAxis.Scale.MinorStep = 0.5;
            // The solids pane uses the same fixed 0 to 14 x axis.
            zgSolidsResults.XAxis.Scale.MagAuto = false;
            zgSolidsResults.XAxis.Scale.Max = 14;
            zgSolidsResults.XAxis.Scale.Min = 0;
            zgSolidsResults.XAxis.Scale.MajorStep = 1;
            zgSolidsResults.XAxis.Scale.MinorStep = 0.5;
            // The gases pane uses the same fixed 0 to 14 x axis.
            zgGasesResults.XAxis.Scale.MagAuto = false;
            zgGasesResults.XAxis.Scale.Max = 14;
            zgGasesResults.XAxis.Scale.Min = 0;
            zgGasesResults.XAxis.Scale.MajorStep = 1;
            zgGasesResults.XAxis.Scale.MinorStep = 0.5;
            // The pe-pH pane uses the same fixed 0 to 14 x axis.
            zgpepHResults.XAxis.Scale.MagAuto = false;
            zgpepHResults.XAxis.Scale.Max = 14;
            zgpepHResults.XAxis.Scale.Min = 0;
            zgpepHResults.XAxis.Scale.MajorStep = 1;
            zgpepHResults.XAxis.Scale.MinorStep = 0.5;
            // The pe-pH y axis runs from -16 to 22 in steps of 2, which gives 20 labeled ticks,
            // with a minor tick at every whole unit.
            zgpepHResults.YAxis.Scale.Max = 22;
            zgpepHResults.YAxis.Scale.Min = -16;
            zgpepHResults.YAxis.Scale.MajorStep = 2;
            zgpepHResults.YAxis.Scale.MinorStep = 1;

            // Titration puts the fixed 0 to 14 range on Y, matching its pH label. Its X runs from
            // -10 to 10 in steps of 2.
            zgTitrationResults.YAxis.Scale.MagAuto = false;
            zgTitrationResults.YAxis.Scale.Max = 14;
            zgTitrationResults.YAxis.Scale.Min = 0;
            zgTitrationResults.YAxis.Scale.MajorStep = 1;
            zgTitrationResults.YAxis.Scale.MinorStep = 0.5;
            // The titration x range runs from -10 to 10 in steps of 2, which gives 11 labeled
            // ticks.
            zgTitrationResults.XAxis.Scale.Max = 10;
            zgTitrationResults.XAxis.Scale.Min = -10;
            zgTitrationResults.XAxis.Scale.MajorStep = 2;
            zgTitrationResults.XAxis.Scale.MinorStep = 1;


            // Summary Creation, Mass Balance Left Panel Only
            curveSetMassBalanceResultsData.Add(new PointPairList());
            // There are exactly seven summary lists. Index 0 to 6 stands for Adsorbed, Aqueous,
            // Solid, Gas, Reduced, Oxidized and Total, in the order the curves are added below.
            curveSetMassBalanceResultsData.Add(new PointPairList());
            curveSetMassBalanceResultsData.Add(new PointPairList());
            curveSetMassBalanceResultsData.Add(new PointPairList());
            curveSetMassBalanceResultsData.Add(new PointPairList());
            curveSetMassBalanceResultsData.Add(new PointPairList());
            curveSetMassBalanceResultsData.Add(new PointPairList());
            // AddCurve returns the LineItem that draws the given list. Keeping it at the same
            // index as its data list lets later code style the curve by that index.
            curveSetMassBalanceResults.Add(zgMassBalanceResults.AddCurve("Adsorbed", curveSetMassBalanceResultsData[0] as PointPairList, Color.Black, SymbolType.None));
            curveSetMassBalanceResults.Add(zgMassBalanceResults.AddCurve("Aqueous", curveSetMassBalanceResultsData[1] as PointPairList, Color.Blue, SymbolType.None));
            curveSetMassBalanceResults.Add(zgMassBalanceResults.AddCurve("Solid", curveSetMassBalanceResultsData[2] as PointPairList, Color.ForestGreen, SymbolType.None));
            curveSetMassBalanceResults.Add(zgMassBalanceResults.AddCurve("Gas", curveSetMassBalanceResultsData[3] as PointPairList, Color.BlueViolet, SymbolType.None));
            // The first four summary curves are drawn at width 3 and the last three (Reduced,
            // Oxidized, Total) at width 2.
            curveSetMassBalanceResults.Add(zgMassBalanceResults.AddCurve("Reduced", curveSetMassBalanceResultsData[4] as PointPairList, Color.DarkGray, SymbolType.None));
            curveSetMassBalanceResults.Add(zgMassBalanceResults.AddCurve("Oxidized", curveSetMassBalanceResultsData[5] as PointPairList, Color.DarkOrange, SymbolType.None));
            curveSetMassBalanceResults.Add(zgMassBalanceResults.AddCurve("Total", curveSetMassBalanceResultsData[6] as PointPairList, Color.Maroon, SymbolType.None));
            (curveSetMassBalanceResults[0] as LineItem).Line.Width = 3f;
            (curveSetMassBalanceResults[1] as LineItem).Line.Width = 3f;
            (curveSetMassBalanceResults[2] as LineItem).Line.Width = 3f;
            (curveSetMassBalanceResults[3] as LineItem).Line.Width = 3f;
            (curveSetMassBalanceResults[4] as LineItem).Line.Width = 2f;
            (curveSetMassBalanceResults[5] as LineItem).Line.Width = 2f;
            (curveSetMassBalanceResults[6] as LineItem).Line.Width = 2f;


            // highlight curve plot in pH (horizontal line), add in order so it is on top of other curves
            zgHighlightHLineCurve_pepH = zgpepHResults.AddCurve("", zgHighlightDataHLinePPList, Color.LightBlue, SymbolType.None);
            // The horizontal highlight on the pe-pH pane starts visible. The two water-boundary
            // lines and the crop curve below start hidden.
            zgHighlightHLineCurve_pepH.Line.Width = 3f;
            zgHighlightHLineCurve_pepH.Line.IsVisible = true;
            // The water-to-O2 boundary curve uses its own point list and starts hidden.
            zgHighlightLineCurve_H2O_O2 = zgpepHResults.AddCurve("", zgHighlightH2O_O2DataLinePPList, Color.LightBlue, SymbolType.None);
            zgHighlightLineCurve_H2O_O2.Line.Width = 3f;
            zgHighlightLineCurve_H2O_O2.Line.IsVisible = false;
            // The water-to-H2 boundary curve also starts hidden and uses its own point list.
            zgHighlightLineCurve_H2O_H2 = zgpepHResults.AddCurve("", zgHighlightH2O_H2DataLinePPList, Color.LightBlue, SymbolType.None);
            zgHighlightLineCurve_H2O_H2.Line.Width = 3f;
            zgHighlightLineCurve_H2O_H2.Line.IsVisible = false;
            // The crop curve has a zero-width line and a WhiteSmoke fill, so when shown it paints
            // a filled area rather than a visible line.
            zgHighlightLineCurve_crop = zgpepHResults.AddCurve("", zgHighlightH2O_cropPPList, Color.WhiteSmoke, SymbolType.None);
            zgHighlightLineCurve_crop.Line.Width = 0f;
            zgHighlightLineCurve_crop.Line.IsVisible = false;
            zgHighlightLineCurve_crop.Line.Fill = new Fill(Color.WhiteSmoke);

            // Column/Individual Species Creation
            for (int i = 0; i < listspecies_ID.Count; i++)
            {
                // Setup all the pointpairlist and curve plots before you setup the graph lines

                // 1.  set up the pointpair lists (any number of the plots can be connected data sets for display)
                curveSetAdsorptionResultsData.Add(new PointPairList());
                // Five data lists are added per species in the same iteration. Index i in each of
                // them and in listspecies_ID names the same species.
                curveSetAqueousResultsData.Add(new PointPairList());
                curveSetSolidsResultsData.Add(new PointPairList());
                curveSetGasesResultsData.Add(new PointPairList());
                curveSetpepHResultsData.Add(new PointPairList());

                // 2.  set up all of dashboard individual plots
                curveSetAdsorptionResults.Add(zgAdsorptionResults.AddCurve("", curveSetAdsorptionResultsData[i] as PointPairList, Color.Black, SymbolType.None));
                (curveSetAdsorptionResults[i] as LineItem).Line.Color = listspeciescurve_color[i];
                (curveSetAdsorptionResults[i] as LineItem).Line.Width = listspeciescurve_linewidth[i];
                (curveSetAdsorptionResults[i] as LineItem).Line.Style = listspeciescurve_linedash[i];
                // The aqueous curve for species i takes the same style entries as its adsorption
                // curve.
                curveSetAqueousResults.Add(zgAqueousResults.AddCurve("", curveSetAqueousResultsData[i] as PointPairList, Color.Black, SymbolType.None));
                (curveSetAqueousResults[i] as LineItem).Line.Color = listspeciescurve_color[i];
                (curveSetAqueousResults[i] as LineItem).Line.Width = listspeciescurve_linewidth[i];
                (curveSetAqueousResults[i] as LineItem).Line.Style = listspeciescurve_linedash[i];
                // The solids curve for species i is styled from the same three lists.
                curveSetSolidsResults.Add(zgSolidsResults.AddCurve("", curveSetSolidsResultsData[i] as PointPairList, Color.Black, SymbolType.None));
                (curveSetSolidsResults[i] as LineItem).Line.Color = listspeciescurve_color[i];
                (curveSetSolidsResults[i] as LineItem).Line.Width = listspeciescurve_linewidth[i];
                (curveSetSolidsResults[i] as LineItem).Line.Style = listspeciescurve_linedash[i];
                // The gases curve for species i is styled from the same three lists.
                curveSetGasesResults.Add(zgGasesResults.AddCurve("", curveSetGasesResultsData[i] as PointPairList, Color.Black, SymbolType.None));
                (curveSetGasesResults[i] as LineItem).Line.Color = listspeciescurve_color[i];
                (curveSetGasesResults[i] as LineItem).Line.Width = listspeciescurve_linewidth[i];
                (curveSetGasesResults[i] as LineItem).Line.Style = listspeciescurve_linedash[i];
                // pe-pH curves keep their black color with a black fill and a fixed width of 2,
                // taking only the dash style from the species list.
                curveSetpepHResults.Add(zgpepHResults.AddCurve("", curveSetpepHResultsData[i] as PointPairList, Color.Black, SymbolType.None));
                (curveSetpepHResults[i] as LineItem).Line.Width = 2f;
                (curveSetpepHResults[i] as LineItem).Line.Style = listspeciescurve_linedash[i] ;
                (curveSetpepHResults[i] as LineItem).Line.Fill = new Fill(Color.Black);
            }
            
            // Titration Stuff
            curveSetTitrationResultsData.Add(new PointPairList());
            // There are six titration curves at indices 0 to 5, all solid at width 2. Indices 4
            // and 5 share the same orange color.
            curveSetTitrationResults.Add(zgTitrationResults.AddCurve("", curveSetTitrationResultsData[0] as PointPairList, Color.Black, SymbolType.None));
            (curveSetTitrationResults[0] as LineItem).Line.Width = 2f;
            (curveSetTitrationResults[0] as LineItem).Line.Style = DashStyle.Solid;
            // Titration curve 1 is blue.
            curveSetTitrationResultsData.Add(new PointPairList());
            curveSetTitrationResults.Add(zgTitrationResults.AddCurve("", curveSetTitrationResultsData[1] as PointPairList, Color.Blue, SymbolType.None));
            (curveSetTitrationResults[1] as LineItem).Line.Width = 2f;
            (curveSetTitrationResults[1] as LineItem).Line.Style = DashStyle.Solid;
            // Titration curve 2 is green.
            curveSetTitrationResultsData.Add(new PointPairList());
            curveSetTitrationResults.Add(zgTitrationResults.AddCurve("", curveSetTitrationResultsData[2] as PointPairList, Color.Green, SymbolType.None));
            (curveSetTitrationResults[2] as LineItem).Line.Width = 2f;
            (curveSetTitrationResults[2] as LineItem).Line.Style = DashStyle.Solid;
            // Titration curve 3 is chocolate.
            curveSetTitrationResultsData.Add(new PointPairList());
            curveSetTitrationResults.Add(zgTitrationResults.AddCurve("", curveSetTitrationResultsData[3] as PointPairList, Color.Chocolate, SymbolType.None));
            (curveSetTitrationResults[3] as LineItem).Line.Width = 2f;
            (curveSetTitrationResults[3] as LineItem).Line.Style = DashStyle.Solid;
            // Titration curve 4 is orange.
            curveSetTitrationResultsData.Add(new PointPairList());
            curveSetTitrationResults.Add(zgTitrationResults.AddCurve("", curveSetTitrationResultsData[4] as PointPairList, Color.Orange, SymbolType.None));
            (curveSetTitrationResults[4] as LineItem).Line.Width = 2f;
            (curveSetTitrationResults[4] as LineItem).Line.Style = DashStyle.Solid;
            // Titration curve 5 is also orange, the same color as curve 4.
            curveSetTitrationResultsData.Add(new PointPairList());
            curveSetTitrationResults.Add(zgTitrationResults.AddCurve("", curveSetTitrationResultsData[5] as PointPairList, Color.Orange, SymbolType.None));
            (curveSetTitrationResults[5] as LineItem).Line.Width = 2f;
            (curveSetTitrationResults[5] as LineItem).Line.Style = DashStyle.Solid;

            // highlight curve plot in x-direction (vertical line), add in order so it is on top of other curves
            zgHighlightVLineCurve_MB = zgMassBalanceResults.AddCurve("", zgHighlightDataVLinePPList, Color.LightBlue, SymbolType.None);
            // The five concentration panes all draw zgHighlightDataVLinePPList. Changing that one
            // list moves the vertical highlight on every one of them at once.
            zgHighlightVLineCurve_MB.Line.Width = 3f;
            zgHighlightVLineCurve_MB.Line.IsVisible = true;
            // The adsorption pane's highlight is built from the same shared vertical-line list.
            zgHighlightVLineCurve_Ads = zgAdsorptionResults.AddCurve("", zgHighlightDataVLinePPList, Color.LightBlue, SymbolType.None);
            zgHighlightVLineCurve_Ads.Line.Width = 3f;
            zgHighlightVLineCurve_Ads.Line.IsVisible = true;
            // The aqueous pane's highlight is built from the same shared vertical-line list.
            zgHighlightVLineCurve_Aq = zgAqueousResults.AddCurve("", zgHighlightDataVLinePPList, Color.LightBlue, SymbolType.None);
            zgHighlightVLineCurve_Aq.Line.Width = 3f;
            zgHighlightVLineCurve_Aq.Line.IsVisible = true;
            // The solids pane's highlight is built from the same shared vertical-line list.
            zgHighlightVLineCurve_Solids = zgSolidsResults.AddCurve("", zgHighlightDataVLinePPList, Color.LightBlue, SymbolType.None);
            zgHighlightVLineCurve_Solids.Line.Width = 3f;
            zgHighlightVLineCurve_Solids.Line.IsVisible = true;
            // The gases pane's highlight is built from the same shared vertical-line list.
            zgHighlightVLineCurve_Gases = zgGasesResults.AddCurve("", zgHighlightDataVLinePPList, Color.LightBlue, SymbolType.None);
            zgHighlightVLineCurve_Gases.Line.Width = 3f;
            zgHighlightVLineCurve_Gases.Line.IsVisible = true;

            // highlight curve plot in y-direction (horizontal line), add in order so it is on top of other curves
            zgHighlightTLineCurve_Titration = zgTitrationResults.AddCurve("", zgHighlightDataTLinePPList, Color.LightBlue, SymbolType.None);
            // Titration gets its own highlight list, zgHighlightDataTLinePPList, because its axes
            // differ from the concentration panes.
            zgHighlightTLineCurve_Titration.Line.Width = 3f;
            zgHighlightTLineCurve_Titration.Line.IsVisible = true;

            // Curves For Showing Error
            curveSetLCerror_ResultsData.Clear();
            // Only the two error data lists are cleared here. Each gets eight fresh lists, one per
            // pane, filled in the loop below.
            curveSetIerror_ResultsData.Clear();
            // Eight error point lists are built for each kind, one per target pane, in the fixed
            // order used by the AddCurve calls below.
            for (int j = 0; j < 8; j++)
            {
                // Index j maps to a pane as follows: 0 mass balance, 1 zgModelFit, 2 adsorption, 3
                // aqueous, 4 solids, 5 gases, 6 pe-pH and 7 titration. The red and pink sets share
                // this mapping.
                curveSetLCerror_ResultsData.Add(new PointPairList());
                curveSetIerror_ResultsData.Add(new PointPairList());
            }

            // The red set is added to all eight panes in the order given above.
            curveSetLCerror_Results.Add(zgMassBalanceResults.AddCurve("", curveSetLCerror_ResultsData[0] as PointPairList, Color.Red));
            // zgModelFit is used as it already stands. It is the one pane that this method does
            // not set up itself.
            curveSetLCerror_Results.Add(zgModelFit.AddCurve("", curveSetLCerror_ResultsData[1] as PointPairList, Color.Red));
            curveSetLCerror_Results.Add(zgAdsorptionResults.AddCurve("", curveSetLCerror_ResultsData[2] as PointPairList, Color.Red));
            curveSetLCerror_Results.Add(zgAqueousResults.AddCurve("", curveSetLCerror_ResultsData[3] as PointPairList, Color.Red));
            curveSetLCerror_Results.Add(zgSolidsResults.AddCurve("", curveSetLCerror_ResultsData[4] as PointPairList, Color.Red));
            curveSetLCerror_Results.Add(zgGasesResults.AddCurve("", curveSetLCerror_ResultsData[5] as PointPairList, Color.Red));
            curveSetLCerror_Results.Add(zgpepHResults.AddCurve("", curveSetLCerror_ResultsData[6] as PointPairList, Color.Red));
            curveSetLCerror_Results.Add(zgTitrationResults.AddCurve("", curveSetLCerror_ResultsData[7] as PointPairList, Color.Red));
            // The pink set is added to the same eight panes in the same order, at the same indices
            // as the red set.
            curveSetIerror_Results.Add(zgMassBalanceResults.AddCurve("", curveSetIerror_ResultsData[0] as PointPairList, Color.Pink));
            curveSetIerror_Results.Add(zgModelFit.AddCurve("", curveSetIerror_ResultsData[1] as PointPairList, Color.Pink));
            curveSetIerror_Results.Add(zgAdsorptionResults.AddCurve("", curveSetIerror_ResultsData[2] as PointPairList, Color.Pink));
            curveSetIerror_Results.Add(zgAqueousResults.AddCurve("", curveSetIerror_ResultsData[3] as PointPairList, Color.Pink));
            curveSetIerror_Results.Add(zgSolidsResults.AddCurve("", curveSetIerror_ResultsData[4] as PointPairList, Color.Pink));
            curveSetIerror_Results.Add(zgGasesResults.AddCurve("", curveSetIerror_ResultsData[5] as PointPairList, Color.Pink));
            curveSetIerror_Results.Add(zgpepHResults.AddCurve("", curveSetIerror_ResultsData[6] as PointPairList, Color.Pink));
            curveSetIerror_Results.Add(zgTitrationResults.AddCurve("", curveSetIerror_ResultsData[7] as PointPairList, Color.Pink));

            // Error curves show only symbols, with no connecting line. Each marker is a large dash
            // with a thick border, so it reads as a bar at each point.
            for (int j = 0; j < 8; j++)
            {
                (curveSetLCerror_Results[j] as LineItem).Symbol.Border.Width = 8;
                (curveSetLCerror_Results[j] as LineItem).Symbol.Size = 18;
                (curveSetLCerror_Results[j] as LineItem).Line.IsVisible = false;
                (curveSetIerror_Results[j] as LineItem).Symbol.Border.Width = 8;
                (curveSetIerror_Results[j] as LineItem).Symbol.Size = 18;
                (curveSetIerror_Results[j] as LineItem).Line.IsVisible = false;

                // A vertical dash is used for the seven panes at indices 0 to 6 when pH is on the
                // x axis. Index 7 is titration, whose pH is always on Y, so it always gets a
                // horizontal dash.
                if (chkBxShowpHonXaxis.Checked && j < 7)
                {
                    (curveSetIerror_Results[j] as LineItem).Symbol.Type = SymbolType.VDash;
                    (curveSetLCerror_Results[j] as LineItem).Symbol.Type = SymbolType.VDash;
                }
                else
                {
                    (curveSetIerror_Results[j] as LineItem).Symbol.Type = SymbolType.HDash;
                    (curveSetLCerror_Results[j] as LineItem).Symbol.Type = SymbolType.HDash;
                }

            }
            (curveSetLCerror_Results[6] as LineItem).Symbol.Size = 8;
            (curveSetIerror_Results[6] as LineItem).Symbol.Size = 8;

            // All seven graph controls are left hidden once setup is complete. The method itself
            // never shows them.
            zedGraphMassBalance.Hide();
            zedGraphAdsorption.Hide();
            zedGraphAqueousSpecies.Hide();
            zedGraphSolids.Hide();
            zedGraphGases.Hide();
            zedGraphpepH.Hide();
            zedGraphTitration.Hide();
        }
        #endregion
    }
}
