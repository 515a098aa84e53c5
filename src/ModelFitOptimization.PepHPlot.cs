/*
 * Rebuilds the pe–pH (or Eh–pH) diagram on zgpepHResults for the element chosen in
 * cmbBxpepHElement, reading every range and option from the form's text boxes, check boxes and
 * radio buttons. It first moves the highlight curves (a reference line at pe_axis_reset, the two
 * water lines and a crop outline) into the chosen units and orientation. It then empties and
 * refills one LineItem per species from the precomputed boundary point lists. Species curves that
 * received points get a legend label and an optional solid fill. Finally the axis ranges, tick
 * steps and number formats are derived from the pH and pe spans, and the legend style is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        private void PlotODpepHDiagram()
        {
            double ggas = 8.314462175;	//The gas constant, J/K/mol
            double F = 96484.6;			//Faraday's constant, C/mol
            // The stored temperature for the current data set is shifted by 273.15, so for example
            // 25 becomes 298.15 K.
            double T = Convert.ToDouble(ControlCenter.temperature[ControlCenter.currentSetNumber]) + 273.15;	//temperature in Kelvins
            // Natural log of 10, about 2.302585, which turns RT/F into a per-decade slope.
            double log10 = Math.Log(10.00);
            // Stays 1.0 when pe units are chosen, so every water-line expression below yields pe
            // directly; only the Eh branch replaces it.
            double RT_byF_ln10 = 1.0;  //just initialized
            double pe_axis_reset = Convert.ToDouble(txtBxpe_reset.Text);

            if (rdBnUsingpevalues.Checked == false)
            {
                // At 298.15 K this is 2.302585 × 8.314462 × 298.15 / 96484.6 ≈ 0.05916, so every
                // pe-scaled value below comes out in volts.
                RT_byF_ln10 = log10 * ggas * T / F;  //to handle volts/Eh values found via reversal potentials
            }
            // pestart later becomes the Max and peend the Min of the pe/Eh axis, so pestart is
            // expected to be the larger value.
            double pestart = Convert.ToDouble(txtBxStartpe.Text);
            double peend = Convert.ToDouble(txtBxEndpe.Text);
            double pHplotstart = Convert.ToDouble(txtBxStartpH.Text);
            double pHplotend = Convert.ToDouble(txtBxEndpH.Text);

            // With pH on X the points are (pH, pe); the else branch writes the same numbers with X
            // and Y swapped. The H2O_O2 line is (20.77 − pH) × factor and the H2O_H2 line is −pH ×
            // factor. At pH 7 this gives 13.77 and −7 in pe units, or about 0.815 V and −0.414 V
            // in Eh at 25 C. Crop points 0–4 trace a closed outline from the O2 line up to
            // pestart. Points 5–9 run along the H2 line, down to peend and back up the left edge.
            // Existing points are overwritten by index, so each curve must already hold that many
            // points.
            if (chkBxShowpHonXaxis.Checked == true)
            {
                (zgHighlightHLineCurve_pepH.Points as PointPairList)[0].X = pHplotstart;
                (zgHighlightHLineCurve_pepH.Points as PointPairList)[0].Y = pe_axis_reset;
                (zgHighlightHLineCurve_pepH.Points as PointPairList)[1].X = pHplotend;
                (zgHighlightHLineCurve_pepH.Points as PointPairList)[1].Y = pe_axis_reset;

                (zgHighlightLineCurve_H2O_O2.Points as PointPairList)[0].X = pHplotstart;
                (zgHighlightLineCurve_H2O_O2.Points as PointPairList)[0].Y = (20.77 - pHplotstart) * RT_byF_ln10;
                (zgHighlightLineCurve_H2O_O2.Points as PointPairList)[1].X = pHplotend;
                (zgHighlightLineCurve_H2O_O2.Points as PointPairList)[1].Y = (20.77 - pHplotend) * RT_byF_ln10;

                (zgHighlightLineCurve_H2O_H2.Points as PointPairList)[0].X = pHplotstart;
                (zgHighlightLineCurve_H2O_H2.Points as PointPairList)[0].Y = -pHplotstart * RT_byF_ln10;
                (zgHighlightLineCurve_H2O_H2.Points as PointPairList)[1].X = pHplotend;
                (zgHighlightLineCurve_H2O_H2.Points as PointPairList)[1].Y = -pHplotend * RT_byF_ln10;

                (zgHighlightLineCurve_crop.Points as PointPairList)[0].X = pHplotstart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[0].Y = (20.77 - pHplotstart) * RT_byF_ln10;
                (zgHighlightLineCurve_crop.Points as PointPairList)[1].X = pHplotstart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[1].Y = pestart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[2].X = pHplotend;
                (zgHighlightLineCurve_crop.Points as PointPairList)[2].Y = pestart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[3].X = pHplotend;
                (zgHighlightLineCurve_crop.Points as PointPairList)[3].Y = (20.77 - pHplotend) * RT_byF_ln10;
                (zgHighlightLineCurve_crop.Points as PointPairList)[4].X = pHplotstart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[4].Y = (20.77 - pHplotstart) * RT_byF_ln10;

                (zgHighlightLineCurve_crop.Points as PointPairList)[5].X = pHplotstart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[5].Y = -pHplotstart * RT_byF_ln10;
                (zgHighlightLineCurve_crop.Points as PointPairList)[6].X = pHplotend;
                (zgHighlightLineCurve_crop.Points as PointPairList)[6].Y = -pHplotend * RT_byF_ln10;
                (zgHighlightLineCurve_crop.Points as PointPairList)[7].X = pHplotend;
                (zgHighlightLineCurve_crop.Points as PointPairList)[7].Y = peend;
                (zgHighlightLineCurve_crop.Points as PointPairList)[8].X = pHplotstart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[8].Y = peend;
                (zgHighlightLineCurve_crop.Points as PointPairList)[9].X = pHplotstart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[9].Y = (20.77 - pHplotstart) * RT_byF_ln10;
            }
            else
            {
                (zgHighlightHLineCurve_pepH.Points as PointPairList)[0].Y = pHplotstart;
                (zgHighlightHLineCurve_pepH.Points as PointPairList)[0].X = pe_axis_reset;
                (zgHighlightHLineCurve_pepH.Points as PointPairList)[1].Y = pHplotend;
                (zgHighlightHLineCurve_pepH.Points as PointPairList)[1].X = pe_axis_reset;

                (zgHighlightLineCurve_H2O_O2.Points as PointPairList)[0].Y = pHplotstart;
                (zgHighlightLineCurve_H2O_O2.Points as PointPairList)[0].X = (20.77 - pHplotstart) * RT_byF_ln10;
                (zgHighlightLineCurve_H2O_O2.Points as PointPairList)[1].Y = pHplotend;
                (zgHighlightLineCurve_H2O_O2.Points as PointPairList)[1].X = (20.77 - pHplotend) * RT_byF_ln10;

                (zgHighlightLineCurve_H2O_H2.Points as PointPairList)[0].Y = pHplotstart;
                (zgHighlightLineCurve_H2O_H2.Points as PointPairList)[0].X = -pHplotstart * RT_byF_ln10;
                (zgHighlightLineCurve_H2O_H2.Points as PointPairList)[1].Y = pHplotend;
                (zgHighlightLineCurve_H2O_H2.Points as PointPairList)[1].X = -pHplotend * RT_byF_ln10;

                (zgHighlightLineCurve_crop.Points as PointPairList)[0].Y = pHplotstart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[0].X = (20.77 - pHplotstart) * RT_byF_ln10;
                (zgHighlightLineCurve_crop.Points as PointPairList)[1].Y = pHplotstart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[1].X = pestart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[2].Y = pHplotend;
                (zgHighlightLineCurve_crop.Points as PointPairList)[2].X = pestart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[3].Y = pHplotend;
                (zgHighlightLineCurve_crop.Points as PointPairList)[3].X = (20.77 - pHplotend) * RT_byF_ln10;
                (zgHighlightLineCurve_crop.Points as PointPairList)[4].Y = pHplotstart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[4].X = (20.77 - pHplotstart) * RT_byF_ln10;

                (zgHighlightLineCurve_crop.Points as PointPairList)[5].Y = pHplotstart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[5].X = -pHplotstart * RT_byF_ln10;
                (zgHighlightLineCurve_crop.Points as PointPairList)[6].Y = pHplotend;
                (zgHighlightLineCurve_crop.Points as PointPairList)[6].X = -pHplotend * RT_byF_ln10;
                (zgHighlightLineCurve_crop.Points as PointPairList)[7].Y = pHplotend;
                (zgHighlightLineCurve_crop.Points as PointPairList)[7].X = peend;
                (zgHighlightLineCurve_crop.Points as PointPairList)[8].Y = pHplotstart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[8].X = peend;
                (zgHighlightLineCurve_crop.Points as PointPairList)[9].Y = pHplotstart;
                (zgHighlightLineCurve_crop.Points as PointPairList)[9].X = (20.77 - pHplotstart) * RT_byF_ln10;
            }

            double yHmin, yHplus, pHdiff, pediff;
            // Despite their names, peincrplot and peincrminorplot hold the pH axis major and minor
            // steps, and the ...turns pair holds the pe/Eh axis steps.
            double peincrplot, peincrminorplot, peincrincrturns, peincrminorturns;

            // This is positive when pestart lies above peend. A zero or negative span falls into
            // the finest tick band further down.
            pediff = pestart - peend;
            // Holds one flag per species, set once that species' curve receives at least one
            // boundary point. Only flagged curves get a label or a fill later.
            List<bool> curveLabeledNull = new List<bool>();
            // This list is emptied on every redraw, and nothing in this method adds to it.
            list_pepHcroppedItems.Clear();
            #region This code sets Labels to 'Null' only if we want to see the Legend labels
            // Every label is blanked first, so a species that gets no points on this pass does not
            // keep an old legend entry.
            if (Program.showlegend)
            {
                for (int k = 0; k < curveSetpepHResults.Count; k++)
                {
                    (curveSetpepHResults[k] as LineItem).Label.Text = "";
                }
            }

            // Fill is reset on the first listspecies_ID.Count curves, so a species filled on an
            // earlier pass stays unfilled unless it is flagged again.
            for (int i = 0; i < listspecies_ID.Count; i++)
            {
                (curveSetpepHResults[i] as LineItem).Line.Fill.Color = Color.Transparent;
            }
            #endregion
            #region This part makes all labels 'false' and clears any points in the curves (used when recomputing)            
            for (int i = 0; i < listspecies_ID.Count; i++)
            {
                curveLabeledNull.Add(false);
            }
            //Clearing curves before adding points
            for (int i = 0; i < listspecies_ID.Count; i++)
            {
                (curveSetpepHResults[i] as LineItem).Clear();
            }
            #endregion
            #region This part was for plotting the Solid-Liquid Boundary data
            // SelectedIndex is −1 when nothing is selected, and the ArrayList indexer throws for
            // that index.
            int indx = cmbBxpepHElement.SelectedIndex;
            // The guard checks only pepHDiagramBoundaries. The other branch reads
            // pepHDiagramBoundariesSL at the same index, so that list must also hold an entry for
            // indx.
            if (pepHDiagramBoundaries.Count > 0)        // IF Solid-Liquid option had been chosen (resulting in the computing of those features
            {        // and allowing us to make this plot
                #region This part plots every element through their respective boundaries
                if (rdbtn_solidLiquid_BLequal.Checked)
                {
                    // Entry i of the selected element's ArrayList is the List<double> for species
                    // i, which is why i also indexes curveSetpepHResults and curveLabeledNull.
                    for (int i = 0; i < (pepHDiagramBoundaries[indx] as ArrayList).Count; i++)
                    {
                        // Values come in pairs, so the list length is expected to be even; an odd
                        // count would read past the end at j + 1.
                        for (int j = 0; j < ((pepHDiagramBoundaries[indx] as ArrayList)[i] as List<double>).Count; j += 2)
                        {
                            // Within a pair, the second value goes on the pH axis and the first on
                            // the pe/Eh axis, as the AddPoint calls show. For example, a pair
                            // {0.4, 6.0} plots at pH 6.0 and Eh 0.4.
                            yHmin = ((pepHDiagramBoundaries[indx] as ArrayList)[i] as List<double>)[j + 1];
                            yHplus = ((pepHDiagramBoundaries[indx] as ArrayList)[i] as List<double>)[j];
                            #region This sets the X and Y in the plot using parameters based on the check box
                            if (chkBxShowpHonXaxis.Checked)
                            {
                                (curveSetpepHResults[i] as LineItem).AddPoint(yHmin, yHplus);
                            }
                            else
                            {
                                (curveSetpepHResults[i] as LineItem).AddPoint(yHplus, yHmin);
                            }
                            #endregion
                            // This is set for each point added, so a species whose list is empty
                            // stays false.
                            curveLabeledNull[i] = true;
                        }
                    }
                }
                else
                {
                    // Uses the same pairing and species order as the loop above, but reads
                    // pepHDiagramBoundariesSL when rdbtn_solidLiquid_BLequal is not checked.
                    for (int i = 0; i < (pepHDiagramBoundariesSL[indx] as ArrayList).Count; i++)
                    {
                        for (int j = 0; j < ((pepHDiagramBoundariesSL[indx] as ArrayList)[i] as List<double>).Count; j += 2)
                        {
                            yHmin = ((pepHDiagramBoundariesSL[indx] as ArrayList)[i] as List<double>)[j + 1];
                            yHplus = ((pepHDiagramBoundariesSL[indx] as ArrayList)[i] as List<double>)[j];
                            #region This sets the X and Y in the plot using parameters based on the check box
                            if (chkBxShowpHonXaxis.Checked)
                            {
                                (curveSetpepHResults[i] as LineItem).AddPoint(yHmin, yHplus);
                            }
                            else
                            {
                                (curveSetpepHResults[i] as LineItem).AddPoint(yHplus, yHmin);
                            }
                            #endregion
                            curveLabeledNull[i] = true;
                        }
                    }
                }
                #endregion
                #region This part plaes legend and colors it if the boxes are 'checked'
                // Species that got no boundary points stay out of the legend and stay unfilled.
                if (ckBxshowLegend_pepH.Checked || ckBxSolidFill.Checked)
                {
                    for (int i = 0; i < listspecies_ID.Count; i++)
                    {
                        if (curveLabeledNull[i] && ckBxshowLegend_pepH.Checked)
                        {
                            // When the current data set is set to display H2CO3*, the CO2(0)
                            // species is labeled H2CO3*(0); every other species uses its own ID.
                            if (listspecies_ID[i] == "CO2(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
                            {
                                (curveSetpepHResults[i] as LineItem).Label.Text = "H2CO3*(0)";
                            }
                            else
                            {
                                (curveSetpepHResults[i] as LineItem).Label.Text = listspecies_ID[i];
                            }
                        }
                        // The fill colour comes from the same index in listspeciescurve_color, so
                        // that list must reach every flagged species index.
                        if (curveLabeledNull[i] && ckBxSolidFill.Checked)
                        {
                            (curveSetpepHResults[i] as LineItem).Line.Fill.Color = listspeciescurve_color[i];
                        }
                    }
                }
                #endregion
            }
            #endregion
            #region This part sets the the max and min values of the plot based on the checkboxes
            // The pH range starts from the same entries used for the highlight curves. Each bound
            // is replaced only when its own check box is ticked.
            double pHplotmax = Convert.ToDouble(txtBxEndpH.Text);
            double pHplotmin = Convert.ToDouble(txtBxStartpH.Text);
            if (chkBx_pHmax.Checked)
            {
                pHplotmax = Convert.ToDouble(txtBx_pHmax.Text);
            }
            if (chkBx_pHmin.Checked)
            {
                pHplotmin = Convert.ToDouble(txtBx_pHmin.Text);
            }
            #endregion
            #region This part sets the axis scale values and the display format for both pH and pe independently
            // For a range of 0 to 14, pHdiff is 14, which lands in the last band: major step 1.0,
            // minor 0.5, whole-number labels.
            pHdiff = pHplotmax - pHplotmin;
            string ph_format;
            string pe_format;
            if (chkbx_pHincr.Checked == false)
            {
                // Spans below 1.4 get 0.1 steps with one decimal, spans from 1.4 up to 4 get 0.5
                // steps, and spans from 4 up to 10 get 1.0 with quarter-unit minor ticks.
                if (pHdiff < 1.4)
                {
                    peincrplot = 0.1; peincrminorplot = 0.05;
                    ph_format = "F1";
                }
                else if (pHdiff < 4.0)
                {
                    peincrplot = 0.5; peincrminorplot = 0.25;
                    ph_format = "F1";
                }
                else if (pHdiff < 10.0)
                {
                    peincrplot = 1.0; peincrminorplot = 0.25;
                    ph_format = "F0";
                }
                else
                {
                    peincrplot = 1.0; peincrminorplot = 0.5;
                    ph_format = "F0";
                }
            }
            else
            {
                // A user-set major step is used as typed, with the minor step at half of it. The
                // number of decimals in the labels is taken from how the step was written.
                peincrplot = Convert.ToDouble(txtBx_pHincr.Text);
                peincrminorplot = peincrplot/2.0;
                ph_format = txtBx_pHincr.Text;
                // Worked through: "0.250" keeps "250" after the separator, loses its trailing zero
                // to become "25", and gives "F2". "0,5" gives "F1". "1.0" shrinks to an empty
                // string and gives "F0". Text without a separator, such as "2", goes straight to
                // "F0".
                if (ph_format.Contains(".") || ph_format.Contains(","))
                {
                    if (ph_format.Contains("."))
                    {
                        ph_format = ph_format.Substring(ph_format.IndexOf(".") + 1);
                    }
                    else if (ph_format.Contains(","))
                    {
                        ph_format = ph_format.Substring(ph_format.IndexOf(",") + 1);
                    }
                    // The separator has already been cut off, so IndexOf returns −1 and
                    // Substring(0) leaves the string unchanged.
                    ph_format = ph_format.Substring(ph_format.IndexOf(".") + 1);
                    while (ph_format.EndsWith("0"))
                    {
                        ph_format = ph_format.Remove(ph_format.Length - 1);
                    }
                    // The count of significant decimal digits left sets the fixed-point format.
                    ph_format = "F" + ph_format.Length.ToString();
                }
                else
                {
                    ph_format = "F0";
                }
            }
            // pe/Eh ticks use the same banding on pestart − peend. An Eh span from 1.2 to −0.8 is
            // 2.0, giving 0.5 major, 0.1 minor and one decimal. A pe span from 20 to −15 is 35,
            // giving 2.0 and 1.0 with whole numbers.
            if (pediff < 1.4)
            {
                peincrincrturns = 0.1; peincrminorturns = 0.05;
                pe_format = "F1";
            }
            else if (pediff < 4.0)
            {
                peincrincrturns = 0.5; peincrminorturns = 0.1;
                pe_format = "F1";
            }
            else if (pediff < 10.0)
            {
                peincrincrturns = 1.0; peincrminorturns = 0.5;
                pe_format = "F0";
            }
            else
            {
                peincrincrturns = 2.0; peincrminorturns = 1.0;
                pe_format = "F0";
            }            
            #endregion
            #region This part orients the graph with respect to the value on x and y axis
            // Both branches apply the same ranges, steps and formats. Only the ZedGraph axis that
            // gets the pH settings and the one that gets the pe/Eh settings are swapped, matching
            // the point order used above.
            if (chkBxShowpHonXaxis.Checked == true)
            {
                zgpepHResults.XAxis.Title.Text = "pH";
                
                // The pe/Eh title follows the same radio button that decided whether RT_byF_ln10
                // scaling was applied.
                if (rdBnUsingpevalues.Checked)
                {
                    zgpepHResults.YAxis.Title.Text = "pe";
                }                 
                else 
                {
                    zgpepHResults.YAxis.Title.Text = "Eh, volts";
                }
                zgpepHResults.XAxis.Scale.Max = pHplotmax;
                zgpepHResults.XAxis.Scale.Min = pHplotmin;
                zgpepHResults.XAxis.Scale.MajorStep = peincrplot;
                zgpepHResults.XAxis.Scale.MinorStep = peincrminorplot;
                zgpepHResults.XAxis.Scale.Format = ph_format;
                // With pestart as Max and peend as Min, the vertical axis runs from peend at the
                // bottom to pestart at the top.
                zgpepHResults.YAxis.Scale.Max = pestart;
                zgpepHResults.YAxis.Scale.Min = peend;
                zgpepHResults.YAxis.Scale.MajorStep = peincrincrturns;
                zgpepHResults.YAxis.Scale.MinorStep = peincrminorturns;
                zgpepHResults.YAxis.Scale.Format = pe_format;
            }
            else
            {
                zgpepHResults.YAxis.Title.Text = "pH";
                if (rdBnUsingpevalues.Checked)
                {
                    zgpepHResults.XAxis.Title.Text = "pe";
                }
                else
                {
                    zgpepHResults.XAxis.Title.Text = "Eh, volts";
                }
                zgpepHResults.YAxis.Scale.Max = pHplotmax;
                zgpepHResults.YAxis.Scale.Min = pHplotmin;
                zgpepHResults.YAxis.Scale.MajorStep = peincrplot;
                zgpepHResults.YAxis.Scale.MinorStep = peincrminorplot;
                zgpepHResults.YAxis.Scale.Format = ph_format;


                // The horizontal pe/Eh axis runs from peend on the left to pestart on the right.
                zgpepHResults.XAxis.Scale.Max = pestart;
                zgpepHResults.XAxis.Scale.Min = peend;
                zgpepHResults.XAxis.Scale.MajorStep = peincrincrturns;
                zgpepHResults.XAxis.Scale.MinorStep = peincrminorturns;
                zgpepHResults.XAxis.Scale.Format = pe_format;
            }
            #endregion
            // Legend visibility follows the program-wide flag, the same one that decided earlier
            // whether labels were blanked first.
            zgpepHResults.Legend.IsVisible = Program.showlegend;
            zgpepHResults.Legend.Border.IsVisible = false;
            zgpepHResults.Legend.FontSpec.Size = 9.0f;
        }
    }
}
