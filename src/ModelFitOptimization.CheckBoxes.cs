/*
 * Handles the check boxes and links on this form for the pe/Eh-pH diagram and the titration plot.
 * Most handlers change ZedGraph curves directly: line visibility, colours, fill colours and legend
 * label text. They then call Refresh on zedGraphpepH. Handlers whose change moves species labels
 * call AddLabels_pepH, which rebuilds every name label on zgpepHResults from the boundary lists.
 * Shared state is pepHDiagramBoundaries or pepHDiagramBoundariesSL, indexed first by element
 * (cmbBxpepHElement) and then by species. The species index matches listspecies_ID and
 * curveSetpepHResults. The titration handlers replot or rebuild the grid and then reset the
 * pH-point entry controls.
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
    /// <summary>
    /// Shows or hides the two water-line highlight curves and the crop check box together. The crop
    /// box is only hidden here, never unchecked, so its Checked value survives and is reapplied the
    /// next time the lines are shown.
    /// </summary>
    private void CkBxH2Ostabilitylimits_CheckedChanged(object sender, EventArgs e)
    {
      if (ckBxH2Ostabilitylimits.Checked)
      {

        zgHighlightLineCurve_H2O_O2.Line.IsVisible = true;
        zgHighlightLineCurve_H2O_H2.Line.IsVisible = true;

        // The crop check box is offered only while the water lines are shown, and its current
        // Checked value decides the colouring below.
        ckBxH2Ocropdiagram.Show();


        // Black lines go with an active crop and LightBlue with no crop, the same pairing that
        // CkBxH2Ocropdiagram_CheckedChanged uses.
        if (ckBxH2Ocropdiagram.Checked)
        {

          zgHighlightLineCurve_crop.Line.IsVisible = true;

          zgHighlightLineCurve_H2O_O2.Line.Color = Color.Black;
          zgHighlightLineCurve_H2O_H2.Line.Color = Color.Black;
        }
        else
        {
          zgHighlightLineCurve_crop.Line.IsVisible = false;
          zgHighlightLineCurve_H2O_O2.Line.Color = Color.LightBlue;
          zgHighlightLineCurve_H2O_H2.Line.Color = Color.LightBlue;
        }
      }
      else
      {
        zgHighlightLineCurve_H2O_O2.Line.IsVisible = false;
        zgHighlightLineCurve_H2O_H2.Line.IsVisible = false;


        // Hide() leaves ckBxH2Ocropdiagram.Checked unchanged, so the crop curve and colours are
        // reset explicitly and the diagram looks uncropped.
        ckBxH2Ocropdiagram.Hide();

        zgHighlightLineCurve_crop.Line.IsVisible = false;
        zgHighlightLineCurve_H2O_O2.Line.Color = Color.LightBlue;
        zgHighlightLineCurve_H2O_H2.Line.Color = Color.LightBlue;
      }
      // AddLabels_pepH applies the crop only when both boxes are checked. Labels can therefore
      // change here only if the crop box is checked; with it unchecked they were already placed
      // without a crop.
      if (ckBxH2Ocropdiagram.Checked) AddLabels_pepH();
      zedGraphpepH.Refresh();
    }

    /// <summary>
    /// Toggles the crop overlay and recolours the water lines. Labels are always recomputed because
    /// AddLabels_pepH trims their placement to the water lines when this box and the
    /// stability-limits box are both checked.
    /// </summary>
    private void CkBxH2Ocropdiagram_CheckedChanged(object sender, EventArgs e)
    {
      if (ckBxH2Ocropdiagram.Checked)
      {

        zgHighlightLineCurve_crop.Line.IsVisible = true;

        zgHighlightLineCurve_H2O_O2.Line.Color = Color.Black;
        zgHighlightLineCurve_H2O_H2.Line.Color = Color.Black;

      }
      else
      {
        zgHighlightLineCurve_crop.Line.IsVisible = false;

        zgHighlightLineCurve_H2O_O2.Line.Color = Color.LightBlue;
        zgHighlightLineCurve_H2O_H2.Line.Color = Color.LightBlue;

      }

      // AddLabels_pepH returns without refreshing when pepHDiagramBoundaries is empty, so this
      // Refresh still makes the curve changes above visible.
      AddLabels_pepH();
      zedGraphpepH.Refresh();
    }

    /// <summary>
    /// Only the visibility of the highlight line changes; the curve data is kept.
    /// </summary>
    private void ChbxShowHpeLine_CheckedChanged(object sender, EventArgs e)
    {
      if (chbxShowHpeLine.Checked)
      {

        zgHighlightHLineCurve_pepH.Line.IsVisible = true;
      }
      else
      {
        zgHighlightHLineCurve_pepH.Line.IsVisible = false;
      }
      zedGraphpepH.Refresh();
    }

    /// <summary>
    /// Fills are switched per species by index, so curveSetpepHResults and listspeciescurve_color
    /// must hold at least listspecies_ID.Count entries in the same species order.
    /// </summary>
    private void CkBxSolidFill_CheckedChanged(object sender, EventArgs e)
    {
      if (!ckBxSolidFill.Checked)
      {

        // Only the fill colour changes. The checked branch below restores each species colour from
        // listspeciescurve_color.
        for (int i = 0; i < listspecies_ID.Count; i++)
        {
          ((LineItem)curveSetpepHResults[i]).Line.Fill.Color = Color.Transparent;
        }
      }
      else
      {
        for (int i = 0; i < listspecies_ID.Count; i++)
        {
          ((LineItem)curveSetpepHResults[i]).Line.Fill.Color = listspeciescurve_color[i];
        }
      }
      zedGraphpepH.Refresh();
    }

    /// <summary>
    /// Drives the legend by writing species names into the curve labels or blanking them.
    /// </summary>
    private void CkBxshowLegend_pepH_CheckedChanged(object sender, EventArgs e)
    {
      // While the draw button reads "Draw", the state Llb_selectSpeciesEdit_LinkClicked sets after
      // a species edit, the legend is left as it is.
      if ((btnpepHDraw.Text == "Draw")) return;

      int en = cmbBxpepHElement.SelectedIndex;   // element number in list

      // Blanking every label text removes the species names from the legend.
      if (!ckBxshowLegend_pepH.Checked)
      {
        // the index numbers in curveSetpepHResults
        // use the same numbers as listspecies_ID
        for (int i = 0; i < curveSetpepHResults.Count; i++)
        {
          ((LineItem)curveSetpepHResults[i]).Label.Text = "";
        }
      }
      else
      {
        // The radio button selects the boundary set. Both sets are ArrayLists indexed by element,
        // and each holds one List<double> per species.
        if (rdbtn_solidLiquid_BLequal.Checked)
        {
          for (int i = 0; i < (pepHDiagramBoundaries[en] as ArrayList).Count; i++)
          {
            // Only species with boundary values get a name. A species whose list is empty keeps
            // its current label text, which is blank if the legend was switched off earlier.
            if (((pepHDiagramBoundaries[en] as ArrayList)[i] as List<double>).Count > 0)
            {
              // CO2(0) is shown as H2CO3*(0) when the current data set has displayUsingH2CO3star
              // set.
              if (listspecies_ID[i] == "CO2(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
              {
                ((LineItem)curveSetpepHResults[i]).Label.Text = "H2CO3*(0)";
              }
              else
              {
                ((LineItem)curveSetpepHResults[i]).Label.Text = listspecies_ID[i];
              }
            }
          }
        }
        else
        {
          // Same naming rule applied to the pepHDiagramBoundariesSL set.
          for (int i = 0; i < (pepHDiagramBoundariesSL[en] as ArrayList).Count; i++)
          {
            if (((pepHDiagramBoundariesSL[en] as ArrayList)[i] as List<double>).Count > 0)
            {
              if (listspecies_ID[i] == "CO2(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
              {
                ((LineItem)curveSetpepHResults[i]).Label.Text = "H2CO3*(0)";
              }
              else
              {
                ((LineItem)curveSetpepHResults[i]).Label.Text = listspecies_ID[i];
              }
            }
          }
        }

      }
      zedGraphpepH.Refresh();
    }

    /// <summary>
    /// AddLabels_pepH clears the old labels and redraws them only while this box is checked.
    /// </summary>
    private void CkBxshowLabels_pepH_CheckedChanged(object sender, EventArgs e)
    {
      AddLabels_pepH();
    }


    /// <summary>
    /// Replots the titration and resets the pH-point entry state. Both pH point boxes go back to
    /// white, the inside-text flags are cleared and the next up/down links are hidden, so no
    /// earlier pH point edit stays marked after the replot.
    /// </summary>
    private void ChkBxInclude_BufferCapacity_CheckedChanged(object sender, EventArgs e)
    {

      PlotODTitration();
      txtBxTitrtionpHpoint1.BackColor = Color.White;
      txtBxTitrtionpHpoint2.BackColor = Color.White;
      insideTitrationP1text = false;
      insideTitrationP2text = false;
      lkLblTitrtionpHpointNextUp.Hide();
      lkLblTitrtionpHpointNextDown.Hide();
    }



    private void ChkBxPlotAcidMinusBase_CheckedChanged(object sender, EventArgs e)
    {

      // -1111 overwrites slot 9 of lastgriddrawnoption, so the record of the last drawn grid no
      // longer holds the previous option when MakeODTitrationgrid runs.
      lastgriddrawnoption[9] = -1111;
      MakeODTitrationgrid();
    }

    /// <summary>
    /// Runs the same replot-and-reset sequence as ChkBxInclude_BufferCapacity_CheckedChanged.
    /// </summary>
    private void ChkBxTitrtionpHpoint1_CheckedChanged(object sender, EventArgs e)
    {
      PlotODTitration();
      txtBxTitrtionpHpoint1.BackColor = Color.White;
      txtBxTitrtionpHpoint2.BackColor = Color.White;
      insideTitrationP1text = false;
      insideTitrationP2text = false;
      lkLblTitrtionpHpointNextUp.Hide();
      lkLblTitrtionpHpointNextDown.Hide();
    }
    /// <summary>
    /// Places one name label per species inside its region of the diagram. Each species list holds
    /// boundary points as pairs: the even index is pe or E and the odd index is pH, and consecutive
    /// pairs form segments. The method finds the pe/E extent of the boundary inside the visible
    /// window and takes its midpoint as the label level. It then finds the pH span where the
    /// boundary crosses that level and puts the label at the centre of that span.
    /// </summary>
    private void AddLabels_pepH()
    {
      // Returns before clearing, so existing labels stay on the pane when there are no boundaries.
      if (pepHDiagramBoundaries.Count == 0) return;

      // Every GraphObj on the pane is removed, so labels from an earlier call are replaced rather
      // than stacked.
      zgpepHResults.GraphObjList.Clear();

      // With labels switched off the method only clears and redraws.
      if (!ckBxshowLabels_pepH.Checked)
      {

        zedGraphpepH.Refresh();
        return;
      }

      int en = cmbBxpepHElement.SelectedIndex;   // element number

      List<int> speciesidtoplot = new List<int>();
      List<string> speciesidstoplot = new List<string>();

      speciesidtoplot.Clear();
      speciesidstoplot.Clear();

      double Rgas = 8.314462175;            // J/(mol K) gas constant
      double Faraday = 96484.6;            // Cb/mol Faraday constant

      // The current set's temperature is taken as degrees Celsius and shifted to kelvin for the
      // Nernst slope.
      double temperature = Convert.ToDouble(ControlCenter.temperature[ControlCenter.currentSetNumber]) + 273.15;  // Kelvin
      double convlog = Math.Log(10.0);
      // slope of Nernst line is dE/dpH
      double slope = 1;
      // Nernst
      if (!rdBnUsingpevalues.Checked)
      {
        // The slope is in volts per pH unit. For example, at 25 °C (298.15 K): 2.302585 * 8.314462
        // * 298.15 / 96484.6 ≈ 0.05916. When pe values are used the slope stays 1.
        slope = convlog * Rgas * temperature / Faraday;
      }

      // After this block xmin/xmax always bound the pH coordinate and ymin/ymax the pe/E
      // coordinate, whichever screen axis shows pH.
      double xmin = zgpepHResults.XAxis.Scale.Min;
      double xmax = zgpepHResults.XAxis.Scale.Max;
      double ymin = zgpepHResults.YAxis.Scale.Min;
      double ymax = zgpepHResults.YAxis.Scale.Max;

      if (!chkBxShowpHonXaxis.Checked)
      {
        xmin = zgpepHResults.YAxis.Scale.Min;
        xmax = zgpepHResults.YAxis.Scale.Max;
        ymin = zgpepHResults.XAxis.Scale.Min;
        ymax = zgpepHResults.XAxis.Scale.Max;
      }

      // Per-species classification of segment ends against the visible pe/E range.
      // widthoutsiderange stays true while no end lies strictly inside that range. The other four
      // flags record whether the outside ends lie above or below it.
      bool nogood;
      bool inrange;
      bool widthoutsiderange;
      bool widthinsider;
      bool widthoutsider;
      bool widthlessthanrange;
      bool widthlessthanInclusive;

      double x1, x2, y1, y2, slop, intercept;
      bool linesnotinrange;
      double rightmiddle = 0;
      string idID;

      //active only if ckBxH2Ocropdiagram.Checked and ckBxH2Ostabilitylimits.Checked
      double CanendatXmax, CanendatXmin;

      // The two water lines in the code's units. The lower line is E = 0 - slope*pH and the upper
      // line is E = 20.77*slope - slope*pH. With pe values at pH 7 they give -7 and 13.77. In
      // volts at 25 °C the upper intercept is 20.77 * 0.05916 ≈ 1.229.
      double CanendatYatPE0 = 0;
      double CanendatYatPE1 = -slope;
      double CanendatYatPE1_loss_0 = 20.77 * slope;
      double CanendatYatPE1_loss_1 = -slope;

      // These two variables hold water-line values. In the segment loop they are E at a segment
      // end; after it they are pH at the label level.
      double Lr_pHatpe0, Lr_pHatpe14;

      // Picks the boundary set the same way CkBxshowLegend_pepH_CheckedChanged does.
      if (rdbtn_solidLiquid_BLequal.Checked)
      {
        for (int SID = 0; SID < (pepHDiagramBoundaries[en] as ArrayList).Count; SID++)
        {
          // Every extent and flag is reset per species, so nothing carries over from the previous
          // species.
          linesnotinrange = false;

          rightmiddle = 0;
          double leftmost = 0;
          double leftmiddle = 0;
          double rightmost = 0;
          double lowermost = 0;
          double uppermost = 0;
          // A species needs at least one full pair to have a point; shorter lists get no label.
          if (((pepHDiagramBoundaries[en] as ArrayList)[SID] as List<double>).Count > 1)
          {
            speciesidtoplot.Add(SID);
            idID = listspecies_ID[SID];
            if (idID == "CO2(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
            {
              idID = "H2CO3*(0)";
            }
            widthoutsiderange = true;
            widthlessthanrange = true;
            widthlessthanInclusive = true;
            widthinsider = true;
            widthoutsider = true;
            inrange = false;
            bool firstrangevalue = false;
            double maxwidth = 0;
            double minwidth = 0;
            // minwidth and maxwidth become the lowest and highest pe/E value over all boundary
            // points of this species. The loop visits even indices only.
            for (int i = 0; i < ((pepHDiagramBoundaries[en] as ArrayList)[SID] as List<double>).Count; i = i + 2)
            {
              x1 = ((pepHDiagramBoundaries[en] as ArrayList)[SID] as List<double>)[i];

              if (firstrangevalue == false)
              {
                maxwidth = x1;
                minwidth = x1;
                firstrangevalue = true;
              }
              else
              {
                if (x1 > maxwidth) maxwidth = x1;
                if (x1 < minwidth) minwidth = x1;
              }
            }
            firstrangevalue = false;
            // Each step takes the segment from pair i to pair i+2. The bound Count - 2 stops at
            // the last pair, so index i + 3 stays in range.
            for (int i = 0; i < ((pepHDiagramBoundaries[en] as ArrayList)[SID] as List<double>).Count - 2; i = i + 2)
            {
              x1 = ((pepHDiagramBoundaries[en] as ArrayList)[SID] as List<double>)[i];
              x2 = ((pepHDiagramBoundaries[en] as ArrayList)[SID] as List<double>)[i + 2];
              y1 = ((pepHDiagramBoundaries[en] as ArrayList)[SID] as List<double>)[i + 1];
              y2 = ((pepHDiagramBoundaries[en] as ArrayList)[SID] as List<double>)[i + 3];
              nogood = false;
              // Segments whose two pH values differ are handled here. Segments with equal pH
              // values go to the else-if branch below, which does no clipping to the pH window.
              if (y2 != y1)
              {
                // Ordering the ends by pH makes y1 the lower pH, and the clipping to xmin and xmax
                // depends on that order.
                if (y1 > y2)
                {
                  double swap = x1;
                  x1 = x2;
                  x2 = swap;
                  swap = y1;
                  y1 = y2;
                  y2 = swap;
                }

                // pe or pH vs energy not pe vs pH
                slop = (x2 - x1) / (y2 - y1);
                // The segment line is E = slop * pH + intercept. For ends (E 0, pH 2) and (E 1, pH
                // 6): slop = 1/4 = 0.25 and intercept = 1 - 0.25*6 = -0.5.
                intercept = x2 - slop * y2;

                // set pe or pH as either the lowest or highest x or y value visible

                if ((y1 < xmin) && (y2 > xmin))
                {
                  // A segment crossing an edge of the pH window is cut there. The lower end moves
                  // to pH xmin and the upper end to pH xmax, with E taken from the line equation.
                  x1 = xmin * slop + intercept;
                  y1 = xmin;
                }
                if ((y2 > xmax) && (y1 < xmax))
                {
                  x2 = xmax * slop + intercept;
                  y2 = xmax;
                }
                //------------------------- H2O crop ------------------------------
                if ((ckBxH2Ocropdiagram.Checked) && (ckBxH2Ostabilitylimits.Checked))
                {
                  // Where the segment's line meets a water line inside the pH window, any end
                  // beyond that line is pulled onto the crossing. A line with slop equal to -slope
                  // runs parallel to the water lines and is skipped.
                  if (slop != CanendatYatPE1_loss_1)
                  {
                    // boundarytoH2O_O2 endpoint **********************

                    CanendatXmax = (CanendatYatPE1_loss_0 - intercept) / (slop - CanendatYatPE1_loss_1);
                    // CanendatXmax is the pH where the segment line meets the upper water line.
                    // For example, in pe units with slop 0 and intercept 5: (20.77 - 5) / (0 + 1)
                    // = 15.77.
                    if ((CanendatXmax >= xmin) && (CanendatXmax <= xmax))
                    {
                      double Uanode = CanendatYatPE1_loss_1 * CanendatXmax + CanendatYatPE1_loss_0;

                      // Ends above the upper line, with E greater than Uanode, move to the
                      // crossing. If both ends are above, both land on the same point.
                      if (Uanode < x2)
                      {
                        x2 = Uanode;
                        y2 = CanendatXmax;
                      }
                      if (Uanode < x1)
                      {
                        x1 = Uanode;
                        y1 = CanendatXmax;
                      }
                    }
                    // boundarytoH2 endpoint **********************

                    CanendatXmin = (CanendatYatPE0 - intercept) / (slop - CanendatYatPE1);
                    // The lower line works the same way: CanendatXmin = -intercept / (slop +
                    // slope), and ends below Ucathode are raised to the crossing. In pe units with
                    // intercept 5 the crossing is at pH -5.
                    if ((CanendatXmin >= xmin) && (CanendatXmin <= xmax))
                    {
                      double Ucathode = CanendatYatPE1 * CanendatXmin + CanendatYatPE0;

                      if (Ucathode > x2)
                      {
                        x2 = Ucathode;
                        y2 = CanendatXmin;
                      }
                      if (Ucathode > x1)
                      {
                        x1 = Ucathode;
                        y1 = CanendatXmin;
                      }
                    }

                  }

                }
                //------------------------- H2O crop ------------------------------
                //------------------------- H2O stability limit ------------------------------
                if ((ckBxH2Ocropdiagram.Checked) && (ckBxH2Ostabilitylimits.Checked))
                {
                  // A second pass works at the segment's own pH ends. An end above the upper water
                  // line is lowered onto it, but never below minwidth, the species' lowest
                  // boundary value.
                  Lr_pHatpe0 = CanendatYatPE1_loss_1 * y1 + CanendatYatPE1_loss_0;
                  Lr_pHatpe14 = CanendatYatPE1_loss_1 * y2 + CanendatYatPE1_loss_0;
                  if (Lr_pHatpe0 < x1)
                  {
                    if (Lr_pHatpe0 >= minwidth)
                    {
                      x1 = Lr_pHatpe0;
                    }
                  }
                  if (Lr_pHatpe14 < x2)
                  {
                    if (Lr_pHatpe14 >= minwidth)
                    {
                      x2 = Lr_pHatpe14;
                    }
                  }
                  // H2O crop
                  Lr_pHatpe0 = CanendatYatPE1 * y1 + CanendatYatPE0;
                  Lr_pHatpe14 = CanendatYatPE1 * y2 + CanendatYatPE0;
                  // If the lower water line lies above the species' highest boundary value at both
                  // ends, the segment is marked nogood and does not count toward the label's pe/E
                  // extent.
                  if ((Lr_pHatpe0 > maxwidth) && (Lr_pHatpe14 > maxwidth))
                  {
                    nogood = true;
                  }
                  else
                  {
                    // Ends below the lower line are raised onto it, up to maxwidth. When the value
                    // at an end's own pH does not qualify, the value at the other end's pH is used
                    // for x1 or x2 instead.
                    if ((Lr_pHatpe0 > x1) && (Lr_pHatpe0 <= maxwidth))
                    {
                      x1 = Lr_pHatpe0;
                    }
                    else if ((Lr_pHatpe14 > x2) && (Lr_pHatpe14 <= maxwidth))
                    {
                      x1 = Lr_pHatpe14;
                    }
                    if ((Lr_pHatpe14 > x2) && (Lr_pHatpe14 <= maxwidth))
                    {
                      x2 = Lr_pHatpe14;
                    }
                    else if ((Lr_pHatpe0 > x1) && (Lr_pHatpe0 <= maxwidth))
                    {
                      x2 = Lr_pHatpe0;
                    }
                  }
                }
                //------------------------- H2O stability limit ------------------------------
              }
              else if ((ckBxH2Ocropdiagram.Checked) && (ckBxH2Ostabilitylimits.Checked))
              {

                // A constant-pH segment under crop has both ends held between the water-line
                // values at that pH, limited by minwidth and maxwidth. If a water line lies wholly
                // beyond the species' range, the segment is nogood.
                Lr_pHatpe0 = CanendatYatPE1_loss_1 * y1 + CanendatYatPE1_loss_0;

                if (Lr_pHatpe0 < x2)
                {
                  if (Lr_pHatpe0 >= minwidth)
                  {
                    x2 = Lr_pHatpe0;
                  }
                }
                if (Lr_pHatpe0 < x1)
                {
                  if (Lr_pHatpe0 >= minwidth)
                  {
                    x1 = Lr_pHatpe0;
                  }
                }
                if (Lr_pHatpe0 < minwidth)
                {
                  nogood = true;
                }

                Lr_pHatpe0 = CanendatYatPE1 * y1 + CanendatYatPE0;

                if (Lr_pHatpe0 > x2)
                {
                  if (Lr_pHatpe0 <= maxwidth)
                  {
                    x2 = Lr_pHatpe0;
                  }
                }
                if (Lr_pHatpe0 > x1)
                {
                  if (Lr_pHatpe0 <= maxwidth)
                  {
                    x1 = Lr_pHatpe0;
                  }
                }
                if (Lr_pHatpe0 > maxwidth)
                {
                  nogood = true;
                }

              }

              // Only segments lying fully inside the pH window take part. For example, with ymin =
              // -1 and ymax = 1, ends at E = 1.2 and -1.1 are outside on opposite sides, so
              // widthoutsiderange stays true.
              if ((y1 >= xmin) && (y2 <= xmax))
              {
                // The comparisons are strict, so an end exactly on ymin or ymax counts as outside.
                if (((x1 < ymax) && (x1 > ymin)))
                {
                  widthoutsiderange = false;
                }
                else
                {
                  // widthinsider and widthoutsider stay true only while every outside end is at or
                  // below ymin. widthlessthanrange and widthlessthanInclusive stay true only while
                  // every outside end is at or above ymax.
                  if (x1 > ymax)
                  {
                    widthinsider = false;
                  }
                  if (x1 > ymin)
                  {
                    widthoutsider = false;
                  }
                  if (x1 < ymax)
                  {
                    widthlessthanrange = false;
                  }
                  if (x1 < ymin)
                  {
                    widthlessthanInclusive = false;
                  }
                  inrange = true;
                }
                if (((x2 < ymax) && (x2 > ymin)))
                {
                  widthoutsiderange = false;
                }
                else
                {
                  if (x2 > ymax)
                  {
                    widthinsider = false;
                  }
                  if (x2 > ymin)
                  {
                    widthoutsider = false;
                  }
                  if (x2 < ymax)
                  {
                    widthlessthanrange = false;
                  }
                  if (x2 < ymin)
                  {
                    widthlessthanInclusive = false;
                  }
                  inrange = true;
                }
                // Nogood segments still set the flags above but add nothing to the extent.
                if (!nogood)
                {
                  // rightmost and leftmost collect the highest and lowest pe/E over the surviving
                  // segments. The first such segment seeds both values and marks the species as
                  // having a range.
                  if (!firstrangevalue)
                  {
                    if (x1 >= x2)
                    {
                      rightmost = x1;
                      leftmost = x2;
                    }
                    else
                    {
                      rightmost = x2;
                      leftmost = x1;
                    }
                    firstrangevalue = true;
                    linesnotinrange = true;
                  }
                  else
                  {
                    if (x1 > rightmost)
                    {
                      rightmost = x1;
                    }
                    if (x2 > rightmost)
                    {
                      rightmost = x2;
                    }
                    if (x1 < leftmost)
                    {
                      leftmost = x1;
                    }
                    if (x2 < leftmost)
                    {
                      leftmost = x2;
                    }
                  }
                }
              }
            }
            // If all outside ends lie on one side, the boundary does not span the window, so the
            // full-window fallback is cancelled.
            if (inrange)
            {
              if ((widthinsider && widthoutsider) || (widthlessthanrange && widthlessthanInclusive))
              {
                widthoutsiderange = false;
              }
            }
            // This stays true when no end fell strictly inside and outside ends lie on both sides,
            // or when no segment lay inside the pH window at all. The label level then spans the
            // whole pe/E window.
            if (widthoutsiderange)
            {
              rightmost = ymax;
              leftmost = ymin;
              linesnotinrange = true;
            }
            // An extent wholly below or above the window, or of zero width, gets no label.
            // Otherwise the extent is clipped to the window.
            if ((rightmost < ymin) || (leftmost > ymax) || (rightmost == leftmost))
            {
              linesnotinrange = false;
            }
            else
            {
              if (rightmost > ymax)
              {
                rightmost = ymax;
              }
              if (leftmost < ymin)
              {
                leftmost = ymin;
              }
            }
            if (linesnotinrange)
            {
              // rightmiddle is the pe/E level of the label. For example, leftmost -0.2 and
              // rightmost 0.6 give 0.2.
              rightmiddle = (leftmost + rightmost) / 2;

              // LHS boundary loop
              firstrangevalue = false;
              // Second scan over the same segments, now ordered by pe/E. It finds the pH where
              // each segment passes level rightmiddle, and lowermost and uppermost collect the
              // lowest and highest such pH.
              for (int i = 0; i < ((pepHDiagramBoundaries[en] as ArrayList)[SID] as List<double>).Count - 2; i = i + 2)
              {
                x1 = ((pepHDiagramBoundaries[en] as ArrayList)[SID] as List<double>)[i];
                x2 = ((pepHDiagramBoundaries[en] as ArrayList)[SID] as List<double>)[i + 2];
                y1 = ((pepHDiagramBoundaries[en] as ArrayList)[SID] as List<double>)[i + 1];
                y2 = ((pepHDiagramBoundaries[en] as ArrayList)[SID] as List<double>)[i + 3];
                if (x1 > x2)
                {
                  double swap = x1;
                  x1 = x2;
                  x2 = swap;
                  swap = y1;
                  y1 = y2;
                  y2 = swap;
                }
                linesnotinrange = false;
                // An end lying exactly on the level supplies its pH directly.
                if (x1 == rightmiddle)
                {
                  leftmiddle = y1;
                  linesnotinrange = true;
                }
                else if (x2 == rightmiddle)
                {
                  leftmiddle = y2;
                  linesnotinrange = true;
                }
                else if ((x1 < rightmiddle) && (x2 > rightmiddle))
                {
                  // A constant-pH segment crosses at that pH. Otherwise the pH is solved from E =
                  // slop*pH + intercept. With ends (E 0, pH 2) and (E 1, pH 6) at level 0.5: slop
                  // 0.25, intercept -0.5, so pH = (0.5 + 0.5) / 0.25 = 4.
                  if (y1 == y2)
                  {
                    leftmiddle = y1;
                  }
                  else
                  {
                    // (y-y1)/(x-x1)=(y2-y1)/(x2-x1)
                    // y = y1 + (x-x1)*(y2-y1)/(x2-x1)

                    slop = (x2 - x1) / (y2 - y1);
                    intercept = x2 - slop * y2;

                    leftmiddle = (rightmiddle - intercept) / slop;
                  }
                  linesnotinrange = true;
                }

                if (linesnotinrange)
                {
                  // The first crossing seeds both bounds; later crossings only widen them.
                  if (!firstrangevalue)
                  {
                    lowermost = leftmiddle;
                    uppermost = leftmiddle;
                    firstrangevalue = true;
                  }
                  else
                  {
                    if (leftmiddle < lowermost)
                    {
                      lowermost = leftmiddle;
                    }
                    else if (leftmiddle > uppermost)
                    {
                      uppermost = leftmiddle;
                    }
                  }
                } // another matching pe,pH value was found for lhs

              } // end of search for pe,pH values equal to rightmiddle on the LHS boundary

              //------------------------- H2O crop ------------------------------
              linesnotinrange = true;
              // linesnotinrange was just reset and now only means "draw the label". Under crop,
              // water is stable between pH -rightmiddle/slope on the lower line and pH 20.77 -
              // rightmiddle/slope on the upper line. In pe units at level 5 that is -5 to 15.77.
              // The span is clamped to that range, and a span lying wholly outside it gets no
              // label.
              if ((ckBxH2Ocropdiagram.Checked) && (ckBxH2Ostabilitylimits.Checked))
              {
                Lr_pHatpe14 = (rightmiddle - CanendatYatPE1_loss_0) / CanendatYatPE1_loss_1;

                Lr_pHatpe0 = (rightmiddle - CanendatYatPE0) / CanendatYatPE1;
                if (lowermost < Lr_pHatpe0)
                {
                  lowermost = Lr_pHatpe0;
                }
                else
                {
                  if (lowermost > Lr_pHatpe14)
                  {
                    linesnotinrange = false;
                  }
                }
                if (uppermost > Lr_pHatpe14)
                {
                  uppermost = Lr_pHatpe14;
                }
                else if (uppermost < Lr_pHatpe0)
                {
                  linesnotinrange = false;
                }
              }
              //------------------------- H2O crop ------------------------------

              if (uppermost > xmax)
              {
                // The pH span is clipped to the pH window. A span that collapses to a single value
                // gets no label.
                uppermost = xmax;
              }
              if (lowermost < xmin)
              {
                lowermost = xmin;
              }
              if (lowermost == uppermost)
              {
                linesnotinrange = false;
              }
              // leftmiddle becomes the label's pH, the centre of the clipped span.
              leftmiddle = (lowermost + uppermost) / 2;
              if (linesnotinrange)
              {
                TextObj textObj = new TextObj();
                textObj.Text = idID;
                // The location pairs pH with pe/E in the units of the axis scales read above,
                // swapped to match which axis shows pH.
                if (chkBxShowpHonXaxis.Checked)
                {
                  textObj.Location.X = leftmiddle;
                  textObj.Location.Y = rightmiddle;
                }
                else
                {
                  textObj.Location.X = rightmiddle;
                  textObj.Location.Y = leftmiddle;
                }
                textObj.FontSpec.Border.IsVisible = false;
                textObj.FontSpec.Size = 9;
                zgpepHResults.GraphObjList.Add(textObj);
              }
            } // if (linesnotinrange)  lhs boundary loop
          }
        }
      }
      else
      {
        // Same procedure on pepHDiagramBoundariesSL, used when rdbtn_solidLiquid_BLequal is not
        // checked. Every step and limit matches the branch above.
        for (int SID = 0; SID < (pepHDiagramBoundariesSL[en] as ArrayList).Count; SID++)
        {
          linesnotinrange = false;

          rightmiddle = 0;
          double leftmost = 0;
          double leftmiddle = 0;
          double rightmost = 0;
          double lowermost = 0;
          double uppermost = 0;
          if (((pepHDiagramBoundariesSL[en] as ArrayList)[SID] as List<double>).Count > 1)
          {
            speciesidtoplot.Add(SID);
            idID = listspecies_ID[SID];
            if (idID == "CO2(0)" && ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber])
            {
              idID = "H2CO3*(0)";
            }
            widthoutsiderange = true;
            widthlessthanrange = true;
            widthlessthanInclusive = true;
            widthinsider = true;
            widthoutsider = true;
            inrange = false;
            bool firstrangevalue = false;
            double maxwidth = 0;
            double minwidth = 0;
            // The lowest and highest pe/E over all points of the species bound the crop
            // adjustments below.
            for (int i = 0; i < ((pepHDiagramBoundariesSL[en] as ArrayList)[SID] as List<double>).Count; i = i + 2)
            {
              x1 = ((pepHDiagramBoundariesSL[en] as ArrayList)[SID] as List<double>)[i];

              if (firstrangevalue == false)
              {
                maxwidth = x1;
                minwidth = x1;
                firstrangevalue = true;
              }
              else
              {
                if (x1 > maxwidth) maxwidth = x1;
                if (x1 < minwidth) minwidth = x1;
              }
            }
            firstrangevalue = false;
            // Segments run from pair i to pair i+2, as in the first branch.
            for (int i = 0; i < ((pepHDiagramBoundariesSL[en] as ArrayList)[SID] as List<double>).Count - 2; i = i + 2)
            {
              x1 = ((pepHDiagramBoundariesSL[en] as ArrayList)[SID] as List<double>)[i];
              x2 = ((pepHDiagramBoundariesSL[en] as ArrayList)[SID] as List<double>)[i + 2];
              y1 = ((pepHDiagramBoundariesSL[en] as ArrayList)[SID] as List<double>)[i + 1];
              y2 = ((pepHDiagramBoundariesSL[en] as ArrayList)[SID] as List<double>)[i + 3];
              nogood = false;
              if (y2 != y1)
              {
                if (y1 > y2)
                {
                  double swap = x1;
                  x1 = x2;
                  x2 = swap;
                  swap = y1;
                  y1 = y2;
                  y2 = swap;
                }

                // pe or pH vs energy not pe vs pH
                slop = (x2 - x1) / (y2 - y1);
                intercept = x2 - slop * y2;

                // set pe or pH as either the lowest or highest x or y value visible

                if ((y1 < xmin) && (y2 > xmin))
                {
                  x1 = xmin * slop + intercept;
                  y1 = xmin;
                }
                if ((y2 > xmax) && (y1 < xmax))
                {
                  x2 = xmax * slop + intercept;
                  y2 = xmax;
                }
                //------------------------- H2O crop ------------------------------
                if ((ckBxH2Ocropdiagram.Checked) && (ckBxH2Ostabilitylimits.Checked))
                {
                  // The segment line meets the water lines here; a line parallel to them is
                  // skipped.
                  if (slop != CanendatYatPE1_loss_1)
                  {
                    // boundarytoH2O_O2 endpoint **********************

                    CanendatXmax = (CanendatYatPE1_loss_0 - intercept) / (slop - CanendatYatPE1_loss_1);
                    if ((CanendatXmax >= xmin) && (CanendatXmax <= xmax))
                    {
                      double Uanode = CanendatYatPE1_loss_1 * CanendatXmax + CanendatYatPE1_loss_0;

                      if (Uanode < x2)
                      {
                        x2 = Uanode;
                        y2 = CanendatXmax;
                      }
                      if (Uanode < x1)
                      {
                        x1 = Uanode;
                        y1 = CanendatXmax;
                      }
                    }
                    // boundarytoH2 endpoint **********************

                    CanendatXmin = (CanendatYatPE0 - intercept) / (slop - CanendatYatPE1);
                    if ((CanendatXmin >= xmin) && (CanendatXmin <= xmax))
                    {
                      double Ucathode = CanendatYatPE1 * CanendatXmin + CanendatYatPE0;

                      if (Ucathode > x2)
                      {
                        x2 = Ucathode;
                        y2 = CanendatXmin;
                      }
                      if (Ucathode > x1)
                      {
                        x1 = Ucathode;
                        y1 = CanendatXmin;
                      }
                    }

                  }

                }
                //------------------------- H2O crop ------------------------------
                //------------------------- H2O stability limit ------------------------------
                if ((ckBxH2Ocropdiagram.Checked) && (ckBxH2Ostabilitylimits.Checked))
                {
                  // The segment ends are held between the water lines within minwidth and
                  // maxwidth, and the segment is nogood when the lower line clears the species'
                  // range at both ends.
                  Lr_pHatpe0 = CanendatYatPE1_loss_1 * y1 + CanendatYatPE1_loss_0;
                  Lr_pHatpe14 = CanendatYatPE1_loss_1 * y2 + CanendatYatPE1_loss_0;
                  if (Lr_pHatpe0 < x1)
                  {
                    if (Lr_pHatpe0 >= minwidth)
                    {
                      x1 = Lr_pHatpe0;
                    }
                  }
                  if (Lr_pHatpe14 < x2)
                  {
                    if (Lr_pHatpe14 >= minwidth)
                    {
                      x2 = Lr_pHatpe14;
                    }
                  }
                  // H2O crop
                  Lr_pHatpe0 = CanendatYatPE1 * y1 + CanendatYatPE0;
                  Lr_pHatpe14 = CanendatYatPE1 * y2 + CanendatYatPE0;
                  if ((Lr_pHatpe0 > maxwidth) && (Lr_pHatpe14 > maxwidth))
                  {
                    nogood = true;
                  }
                  else
                  {
                    if ((Lr_pHatpe0 > x1) && (Lr_pHatpe0 <= maxwidth))
                    {
                      x1 = Lr_pHatpe0;
                    }
                    else if ((Lr_pHatpe14 > x2) && (Lr_pHatpe14 <= maxwidth))
                    {
                      x1 = Lr_pHatpe14;
                    }
                    if ((Lr_pHatpe14 > x2) && (Lr_pHatpe14 <= maxwidth))
                    {
                      x2 = Lr_pHatpe14;
                    }
                    else if ((Lr_pHatpe0 > x1) && (Lr_pHatpe0 <= maxwidth))
                    {
                      x2 = Lr_pHatpe0;
                    }
                  }
                }
                //------------------------- H2O stability limit ------------------------------
              }
              else if ((ckBxH2Ocropdiagram.Checked) && (ckBxH2Ostabilitylimits.Checked))
              {

                Lr_pHatpe0 = CanendatYatPE1_loss_1 * y1 + CanendatYatPE1_loss_0;

                if (Lr_pHatpe0 < x2)
                {
                  if (Lr_pHatpe0 >= minwidth)
                  {
                    x2 = Lr_pHatpe0;
                  }
                }
                if (Lr_pHatpe0 < x1)
                {
                  if (Lr_pHatpe0 >= minwidth)
                  {
                    x1 = Lr_pHatpe0;
                  }
                }
                if (Lr_pHatpe0 < minwidth)
                {
                  nogood = true;
                }

                Lr_pHatpe0 = CanendatYatPE1 * y1 + CanendatYatPE0;

                if (Lr_pHatpe0 > x2)
                {
                  if (Lr_pHatpe0 <= maxwidth)
                  {
                    x2 = Lr_pHatpe0;
                  }
                }
                if (Lr_pHatpe0 > x1)
                {
                  if (Lr_pHatpe0 <= maxwidth)
                  {
                    x1 = Lr_pHatpe0;
                  }
                }
                if (Lr_pHatpe0 > maxwidth)
                {
                  nogood = true;
                }

              }

              // Only segments inside the pH window update the range flags and the pe/E extent.
              if ((y1 >= xmin) && (y2 <= xmax))
              {
                if (((x1 < ymax) && (x1 > ymin)))
                {
                  widthoutsiderange = false;
                }
                else
                {
                  if (x1 > ymax)
                  {
                    widthinsider = false;
                  }
                  if (x1 > ymin)
                  {
                    widthoutsider = false;
                  }
                  if (x1 < ymax)
                  {
                    widthlessthanrange = false;
                  }
                  if (x1 < ymin)
                  {
                    widthlessthanInclusive = false;
                  }
                  inrange = true;
                }
                if (((x2 < ymax) && (x2 > ymin)))
                {
                  widthoutsiderange = false;
                }
                else
                {
                  if (x2 > ymax)
                  {
                    widthinsider = false;
                  }
                  if (x2 > ymin)
                  {
                    widthoutsider = false;
                  }
                  if (x2 < ymax)
                  {
                    widthlessthanrange = false;
                  }
                  if (x2 < ymin)
                  {
                    widthlessthanInclusive = false;
                  }
                  inrange = true;
                }
                if (!nogood)
                {
                  if (!firstrangevalue)
                  {
                    if (x1 >= x2)
                    {
                      rightmost = x1;
                      leftmost = x2;
                    }
                    else
                    {
                      rightmost = x2;
                      leftmost = x1;
                    }
                    firstrangevalue = true;
                    linesnotinrange = true;
                  }
                  else
                  {
                    if (x1 > rightmost)
                    {
                      rightmost = x1;
                    }
                    if (x2 > rightmost)
                    {
                      rightmost = x2;
                    }
                    if (x1 < leftmost)
                    {
                      leftmost = x1;
                    }
                    if (x2 < leftmost)
                    {
                      leftmost = x2;
                    }
                  }
                }
              }
            }
            // Outside ends all on one side cancel the full-window fallback.
            if (inrange)
            {
              if ((widthinsider && widthoutsider) || (widthlessthanrange && widthlessthanInclusive))
              {
                widthoutsiderange = false;
              }
            }
            if (widthoutsiderange)
            {
              rightmost = ymax;
              leftmost = ymin;
              linesnotinrange = true;
            }
            if ((rightmost < ymin) || (leftmost > ymax) || (rightmost == leftmost))
            {
              linesnotinrange = false;
            }
            else
            {
              if (rightmost > ymax)
              {
                rightmost = ymax;
              }
              if (leftmost < ymin)
              {
                leftmost = ymin;
              }
            }
            if (linesnotinrange)
            {
              // Label level at the middle of the clipped pe/E extent.
              rightmiddle = (leftmost + rightmost) / 2;

              // LHS boundary loop
              firstrangevalue = false;
              for (int i = 0; i < ((pepHDiagramBoundariesSL[en] as ArrayList)[SID] as List<double>).Count - 2; i = i + 2)
              {
                x1 = ((pepHDiagramBoundariesSL[en] as ArrayList)[SID] as List<double>)[i];
                x2 = ((pepHDiagramBoundariesSL[en] as ArrayList)[SID] as List<double>)[i + 2];
                y1 = ((pepHDiagramBoundariesSL[en] as ArrayList)[SID] as List<double>)[i + 1];
                y2 = ((pepHDiagramBoundariesSL[en] as ArrayList)[SID] as List<double>)[i + 3];
                if (x1 > x2)
                {
                  double swap = x1;
                  x1 = x2;
                  x2 = swap;
                  swap = y1;
                  y1 = y2;
                  y2 = swap;
                }
                linesnotinrange = false;
                if (x1 == rightmiddle)
                {
                  leftmiddle = y1;
                  linesnotinrange = true;
                }
                else if (x2 == rightmiddle)
                {
                  leftmiddle = y2;
                  linesnotinrange = true;
                }
                else if ((x1 < rightmiddle) && (x2 > rightmiddle))
                {
                  if (y1 == y2)
                  {
                    leftmiddle = y1;
                  }
                  else
                  {
                    // (y-y1)/(x-x1)=(y2-y1)/(x2-x1)
                    // y = y1 + (x-x1)*(y2-y1)/(x2-x1)

                    slop = (x2 - x1) / (y2 - y1);
                    intercept = x2 - slop * y2;

                    leftmiddle = (rightmiddle - intercept) / slop;
                  }
                  linesnotinrange = true;
                }

                if (linesnotinrange)
                {
                  if (!firstrangevalue)
                  {
                    lowermost = leftmiddle;
                    uppermost = leftmiddle;
                    firstrangevalue = true;
                  }
                  else
                  {
                    if (leftmiddle < lowermost)
                    {
                      lowermost = leftmiddle;
                    }
                    else if (leftmiddle > uppermost)
                    {
                      uppermost = leftmiddle;
                    }
                  }
                } // another matching pe,pH value was found for lhs

              } // end of search for pe,pH values equal to rightmiddle on the LHS boundary

              //------------------------- H2O crop ------------------------------
              linesnotinrange = true;
              // Under crop the pH span at the label level is clamped between the two water lines,
              // or dropped if it lies outside them.
              if ((ckBxH2Ocropdiagram.Checked) && (ckBxH2Ostabilitylimits.Checked))
              {
                Lr_pHatpe14 = (rightmiddle - CanendatYatPE1_loss_0) / CanendatYatPE1_loss_1;

                Lr_pHatpe0 = (rightmiddle - CanendatYatPE0) / CanendatYatPE1;
                if (lowermost < Lr_pHatpe0)
                {
                  lowermost = Lr_pHatpe0;
                }
                else
                {
                  if (lowermost > Lr_pHatpe14)
                  {
                    linesnotinrange = false;
                  }
                }
                if (uppermost > Lr_pHatpe14)
                {
                  uppermost = Lr_pHatpe14;
                }
                else if (uppermost < Lr_pHatpe0)
                {
                  linesnotinrange = false;
                }
              }
              //------------------------- H2O crop ------------------------------

              if (uppermost > xmax)
              {
                uppermost = xmax;
              }
              if (lowermost < xmin)
              {
                lowermost = xmin;
              }
              if (lowermost == uppermost)
              {
                linesnotinrange = false;
              }
              leftmiddle = (lowermost + uppermost) / 2;
              // The label is added only if the span survived every check.
              if (linesnotinrange)
              {
                TextObj textObj = new TextObj();
                textObj.Text = idID;
                if (chkBxShowpHonXaxis.Checked)
                {
                  textObj.Location.X = leftmiddle;
                  textObj.Location.Y = rightmiddle;
                }
                else
                {
                  textObj.Location.X = rightmiddle;
                  textObj.Location.Y = leftmiddle;
                }
                textObj.FontSpec.Border.IsVisible = false;
                textObj.FontSpec.Size = 9;
                zgpepHResults.GraphObjList.Add(textObj);
              }
            } // if (linesnotinrange)  lhs boundary loop
          }
        }
      }

      // One refresh after all species, so the labels appear together.
      zedGraphpepH.Refresh();
    }

    /// <summary>
    /// Opens the species selection dialog modally and reacts only after it closes.
    /// </summary>
    private void Llb_selectSpeciesEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      symbolswereedited = false;
      ControlCenter.doneOnExit = false;
      SelectpepHSpecies showSelectspecies_Form = new SelectpepHSpecies();
      showSelectspecies_Form.ShowDialog();

      // doneOnExit is cleared before and after the dialog, so only a true value set while it was
      // open marks the draw button. The button then reads "Draw" in LightPink, the state in which
      // CkBxshowLegend_pepH_CheckedChanged returns early.
      if (ControlCenter.doneOnExit)
      {
        if (btnpepHDraw.Text != "Draw") btnpepHDraw.Text = "Draw";
        btnpepHDraw.BackColor = Color.LightPink;
      }
      ControlCenter.doneOnExit = false;
    }

    /// <summary>
    /// Highlights the box on focus and keeps its text at that moment in lastCellvalue1.
    /// </summary>
    private void TxtboxfinalpHincrements_Enter(object sender, EventArgs e)
    {
      txtboxfinalpHincrements.BackColor = Color.LightBlue;
      lastCellvalue1 = txtboxfinalpHincrements.Text;
    }
  }
}
