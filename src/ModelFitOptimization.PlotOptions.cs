/*
 * Event handlers for the plot-option radio buttons and combo box that redraw the solids, gas,
 * titration and pe-pH result graphs. The solids and gas handlers clear curve data, reset the
 * global y-range and one error-data entry, then replot each listed grid item. The flag ignoreedits
 * makes most handlers return at once, and ignoreedits2 alternates so that only every other call
 * replots. The pe/Eh toggle rescales text boxes, stored diagram boundaries and error curves by one
 * factor before redrawing. Choosing a pe-pH element decides whether the boundary-layer options are
 * shown.
 */
#nullable disable

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

using ZedGraph;


namespace SyroZo
{
  public partial class ModelFitOptimization : Form
  {

    private void RdBtSolidsPlotConc_CheckedChanged(object sender, EventArgs e)
    {
      if (ignoreedits) return;
      // Alternating guard: a call that finds ignoreedits2 set clears it and returns; otherwise the
      // call replots and sets it at the end.
      if (ignoreedits2)
      {
        ignoreedits2 = false;
        return;
      }
      if (rdBtSolidsPlotPercent.Checked)
      {
        if (cmbBxSelectSolidIon.SelectedItem.ToString() == "ALL Solids") 
          chkBxIncludeAqueous.Hide();
        else chkBxIncludeAqueous.Show();

        // In percent mode every solids curve loses its points and legend text, so curves from the
        // previous mode are not left on the graph.
        for (int i = 0; i < curveSetSolidsResults.Count; i++)
        {
          (curveSetSolidsResults[i] as LineItem).Clear();
          (curveSetSolidsResults[i] as LineItem).Label.Text = ""; //Clear labels
        }
      }
      else chkBxIncludeAqueous.Show();   

      chkBxIncludeAqueous.Show();
      // Zeroing the global y-extremes lets the following replot work out a new range; entry 4 is
      // the error data this solids handler clears.
      zgSolidsResultsGlobalYmax = 0;
      zgSolidsResultsGlobalYmin = 0;
      (curveSetLCerror_ResultsData[4] as PointPairList).Clear();
      (curveSetIerror_ResultsData[4] as PointPairList).Clear();
      for (int i = 0; i < zgSolidsResultsList.Count; i++)
      {
        // Only the last entry gets true, so whatever that flag triggers happens once, after all
        // entries are plotted.
        if (i == zgSolidsResultsList.Count - 1) PlotODSolidsgrid(zgSolidsResultsList[i], true);
        else PlotODSolidsgrid(zgSolidsResultsList[i], false);
      }
      dataGridfpHOD_Solids.Focus();
      ignoreedits2 = true;
    }
    private void RdbtPlotSIAll_CheckedChanged(object sender, EventArgs e)
    {
      if (ignoreedits2) { ignoreedits2 = false; return; }
      // Replots only item 0, under the same alternating ignoreedits2 guard as the solids handler.
      PlotODSolidsgrid(0, true);
      ignoreedits2 = true;
    }
    private void RdBtGasPlotPartialPressure_CheckedChanged(object sender, EventArgs e)
    {
      if (ignoreedits) return;
      // Same alternation as above with the branches reversed: the flag is set before the work and
      // cleared when the call is skipped.
      if (!ignoreedits2)
      {
        ignoreedits2 = true;
        // With infinite gas volume in concentration or log-concentration mode, the
        // include-aqueous-and-solids box is forced on.
        if (gasVolumeIsInfinite)
        {
          if (rdBtGasPlotConc.Checked || rdBtGasPlotLogConc.Checked) chkBxInclude_Aqueous_Solids.Checked = true;
        }
        for (int i = 0; i < curveSetGasesResults.Count; i++)
        {
          (curveSetGasesResults[i] as LineItem).Clear();
          (curveSetGasesResults[i] as LineItem).Label.Text = ""; //Clear labels
        }
        chkBxInclude_Aqueous_Solids.Hide();
        zgGasesResultsGlobalYmax = 0;
        zgGasesResultsGlobalYmin = 0;
        (curveSetLCerror_ResultsData[5] as PointPairList).Clear();
        (curveSetIerror_ResultsData[5] as PointPairList).Clear();
        // "total V" and "total P" are drawn alone from the combo index; any other selection
        // replots each listed gas entry, with true only on the last.
        if (cmbBxSelectGasSpecies.SelectedItem.ToString() == "total V" || cmbBxSelectGasSpecies.SelectedItem.ToString() == "total P")
        {
          PlotODGasesgrid(cmbBxSelectGasSpecies.SelectedIndex, true);
        }
        else
        {
          for (int i = 0; i < zgGasesResultsList.Count; i++)
          {
            if (i == zgGasesResultsList.Count - 1) PlotODGasesgrid(zgGasesResultsList[i], true);
            else PlotODGasesgrid(zgGasesResultsList[i], false);
          }
        }
        dataGridfpHOD_Gases.Focus();
        // The checkbox hidden above comes back only in concentration or log-concentration mode.
        if (rdBtGasPlotConc.Checked || rdBtGasPlotLogConc.Checked) chkBxInclude_Aqueous_Solids.Show();
      }
      else { ignoreedits2 = false; return; }
    }
    private void Rdbtn_solidLiquid_BLequal_CheckedChanged(object sender, EventArgs e)
    {
      // The current axis scales are saved because PlotODpepHDiagram may reset them.
      double tempXmin1 = zgpepHResults.XAxis.Scale.Min;
      double tempXmax1 = zgpepHResults.XAxis.Scale.Max;
      double tempYmin1 = zgpepHResults.YAxis.Scale.Min;
      double tempYmax1 = zgpepHResults.YAxis.Scale.Max;
      double tempMajorXStep = zgpepHResults.XAxis.Scale.MajorStep;
      double tempMinorXStep = zgpepHResults.XAxis.Scale.MinorStep;
      string tempFormatX = zgpepHResults.XAxis.Scale.Format;
      double tempMajorYStep = zgpepHResults.YAxis.Scale.MajorStep;
      double tempMinorYStep = zgpepHResults.YAxis.Scale.MinorStep;
      string tempFormatY = zgpepHResults.YAxis.Scale.Format;
      bool localapplied = false;
      // If any axis limit differs from its text box (compared as strings), the user has changed
      // the view, so the saved scales are put back after the redraw. For example, an X minimum of
      // 3.5 against a pH-min box reading "2" triggers the restore. The Y minimum is compared with
      // the end-pe box and the Y maximum with the start-pe box.
      if (tempXmin1.ToString() != txtBx_pHmin.Text || tempXmax1.ToString() != txtBx_pHmax.Text 
        || tempYmin1.ToString() != txtBxEndpe.Text || tempYmax1.ToString() != txtBxStartpe.Text)
      {
    	localapplied = true;
      }
      if (pepHDiagramBoundaries.Count > 0)
      {
        PlotODpepHDiagram();
        if (localapplied)
        {
          zgpepHResults.XAxis.Scale.Min = tempXmin1;
          zgpepHResults.XAxis.Scale.Max = tempXmax1;
          zgpepHResults.XAxis.Scale.MajorStep = tempMajorXStep;
          zgpepHResults.XAxis.Scale.MinorStep = tempMinorXStep;
          zgpepHResults.XAxis.Scale.Format = tempFormatX;
          zgpepHResults.YAxis.Scale.Min = tempYmin1;
          zgpepHResults.YAxis.Scale.Max = tempYmax1;
          zgpepHResults.YAxis.Scale.MajorStep = tempMajorYStep;
          zgpepHResults.YAxis.Scale.MinorStep = tempMinorYStep;
          zgpepHResults.YAxis.Scale.Format = tempFormatY;
        }
        if (ckBxshowLabels_pepH.Checked) AddLabels_pepH();
        zedGraphpepH.Refresh();
      }
    }

    private void RdBnUsingpevalues_CheckedChanged(object sender, EventArgs e)
    {
      if (ignoreedits) return;

      // Conversion uses Eh = ln(10)·R·T·pe/F. At 25 °C (Tk = 298.15) ln(10)·R·T/F ≈ 0.05916, so pe
      // 10 becomes Eh ≈ 0.5916 V, and switching back multiplies by about 16.90.
      double Rgas = 8.314462175;      //value in units of J/(mol K)
      double FaradayC = 0.964846E5;   //value in units of C/mol-e
      // Temperature for the current data set is stored in °C and converted to kelvin here.
      double Tk = Convert.ToDouble(ControlCenter.temperature[ControlCenter.currentSetNumber]) + 273.15;
      // Math.Log is the natural log, so this is ln 10 ≈ 2.3026.
      double LogE = Math.Log(10);
      double ToggleFactor;
      double AdjFactorLocal = Convert.ToDouble(txtBxpe_reset.Text);
      double AdjFactorXaxis = Convert.ToDouble(txtBxStartpe.Text);
      double AdjFactorYaxis = Convert.ToDouble(txtBxEndpe.Text);
      double AdjFactorStepTotal = Convert.ToDouble(txtboxfinalpeincrements.Text);
      if (rdBnUsingpevalues.Checked == true)
      {
        // Checked means the stored values are Eh and must become pe, so the factor is the
        // reciprocal of the Eh-from-pe factor used in the other branch.
        ToggleFactor = (FaradayC / LogE) / (Rgas) / Tk;
        lblStartpe.Text = "Start pe:";
        lblEndpe.Text = "End pe:";
        lblpeSteps.Text = "pe steps:";
        lblUsingpe.Text = "Using pe =";
        tabPagepepH.Text="pe-pH";
     }
      else
      {
        ToggleFactor = LogE * Rgas * Tk / FaradayC;
        lblStartpe.Text = "Start Eh:";
        lblEndpe.Text = "End Eh:";
        lblpeSteps.Text = "Eh steps:";
        lblUsingpe.Text = "Using Eh =";
        tabPagepepH.Text="Eh-pH";
      }
      AdjFactorXaxis *= ToggleFactor;
      AdjFactorYaxis *= ToggleFactor;
      AdjFactorStepTotal *= ToggleFactor;
      txtBxStartpe.Text = AdjFactorXaxis.ToString();
      txtBxEndpe.Text = AdjFactorYaxis.ToString();
      txtboxfinalpeincrements.Text = AdjFactorStepTotal.ToString();
      AdjFactorLocal *= ToggleFactor;

      // When the selected unit matches the unit the reset value was first entered in, the original
      // text is restored instead of the scaled number, so repeated toggling does not pile up
      // rounding.
      if ((!useOriginalEntryAspe && !rdBnUsingpevalues.Checked) || (useOriginalEntryAspe && rdBnUsingpevalues.Checked)) txtBxpe_reset.Text = originalEntrypeEh;
      else txtBxpe_reset.Text = AdjFactorLocal.ToString();
      
      //change the line boundaries
      double numholder;
      // Boundaries are nested lists of flat coordinate pairs; only the first value of each pair is
      // scaled and the second is left unchanged. pepHDiagramBoundariesSL is indexed with the same
      // a, so it needs at least as many entries.
      for (int a = 0; a < pepHDiagramBoundaries.Count; a++)
      {
        for (int b = 0; b < (pepHDiagramBoundaries[a] as ArrayList).Count; b++)
        {
          for (int c = 0; c < ((pepHDiagramBoundaries[a] as ArrayList)[b] as List<double>).Count; c+=2) //loop in pairs
          {
            numholder = ((pepHDiagramBoundaries[a] as ArrayList)[b] as List<double>)[c];
            numholder *= ToggleFactor;
            ((pepHDiagramBoundaries[a] as ArrayList)[b] as List<double>)[c] = numholder;
          }
        }
        for (int b = 0; b < (pepHDiagramBoundariesSL[a] as ArrayList).Count; b++)
        {
          for (int c = 0; c < ((pepHDiagramBoundariesSL[a] as ArrayList)[b] as List<double>).Count; c += 2) //loop in pairs
          {
            numholder = ((pepHDiagramBoundariesSL[a] as ArrayList)[b] as List<double>)[c];
            numholder *= ToggleFactor;
            ((pepHDiagramBoundariesSL[a] as ArrayList)[b] as List<double>)[c] = numholder;
          }
        }
      }
      // Curve 6 holds the pe/Eh line; its pe/Eh value sits on Y when pH is on the X axis and on X
      // otherwise, and only that coordinate is rescaled.
      if (curveSetLCerror_Results.Count > 0)
      {
        for (int i = 0; i < (curveSetLCerror_Results[6] as LineItem).Points.Count; i++)
        {
          if (chkBxShowpHonXaxis.Checked)
          {
            numholder = (curveSetLCerror_Results[6] as LineItem).Points[i].Y;
            (curveSetLCerror_Results[6] as LineItem).Points[i].Y = numholder * ToggleFactor;
          }
          else
          {
            numholder = (curveSetLCerror_Results[6] as LineItem).Points[i].X;
            (curveSetLCerror_Results[6] as LineItem).Points[i].X = numholder * ToggleFactor;
          }
        }     //changing pe or Eh line-coordinates
      }
      if (curveSetIerror_Results.Count > 0)
      {
        for (int i = 0; i < (curveSetIerror_Results[6] as LineItem).Points.Count; i++)
        {
          if (chkBxShowpHonXaxis.Checked)
          {
            numholder = (curveSetIerror_Results[6] as LineItem).Points[i].Y;
            (curveSetIerror_Results[6] as LineItem).Points[i].Y = numholder * ToggleFactor;
          }
          else
          {
            numholder = (curveSetIerror_Results[6] as LineItem).Points[i].X;
            (curveSetIerror_Results[6] as LineItem).Points[i].X = numholder * ToggleFactor;
          }
        }     //changing pe or Eh line-coordinates
      }
      // The diagram is always redrawn, but labels are added only when boundaries exist.
      PlotODpepHDiagram();
      if (pepHDiagramBoundaries.Count > 0)
      {
        AddLabels_pepH();
      }
      zedGraphpepH.Refresh();
    }
    private void RdbtPlotTitrant_mol_Click(object sender, EventArgs e)
    {
      PlotODTitration();
    }

    /// <summary>
    /// Picks the element whose pe-pH diagram is shown and decides whether boundary-layer options
    /// apply.
    /// </summary>
    private void CmbBxpepHElement_SelectedIndexChanged(object sender, EventArgs e)
    {
      string checkedSpecies;
      int totalItemsCount, temp1;
      bool ToUseBoundLayer = false;
      checkedSpecies = cmbBxpepHElement.SelectedItem.ToString();
      if(listpepHmenuItems_crosslist.Count > 0)
      {
    	// The last cross-list entry is checked; if it is empty and "user defined" is chosen, the
    	// species dialog opens.
    	totalItemsCount = (listpepHmenuItems_crosslist[listpepHmenuItems_crosslist.Count - 1] as List<int>).Count;
    	if (checkedSpecies == "user defined" && totalItemsCount == 0)
    	{
          // doneOnExit is cleared before and after the dialog so that only a true set during this
          // dialog marks the Draw button as needing a redraw.
          ControlCenter.doneOnExit = false;
    	  SelectpepHSpecies pepHSpecies = new SelectpepHSpecies();
    	  pepHSpecies.ShowDialog();
          if (ControlCenter.doneOnExit)
          {
            if (btnpepHDraw.Text != "Draw")
            {
              btnpepHDraw.Text = "Draw";
            }
            btnpepHDraw.BackColor = Color.LightPink;
          }
          ControlCenter.doneOnExit = false;
    	}
    	// The combo's SelectedIndex indexes the cross-list directly, and each entry holds indices
    	// into listspecies_ID and the flag lists.
    	totalItemsCount = (listpepHmenuItems_crosslist[cmbBxpepHElement.SelectedIndex] as List<int>).Count;
		for (int a = 0; a < totalItemsCount; a++)
        {
		  temp1 = (listpepHmenuItems_crosslist[cmbBxpepHElement.SelectedIndex] as List<int>)[a];	//get the species index
          checkedSpecies = listspecies_ID[temp1];
    	  // Boundary-layer options apply only if a species without a "(g)", "(s)" or "(ℓ)" suffix
    	  // has the adsorption or db flag; the search stops at the first such species.
    	  if (!checkedSpecies.EndsWith("(g)") && !checkedSpecies.EndsWith("(s)") && !checkedSpecies.EndsWith("(ℓ)") &&
    		(listspecies_useAds[temp1] == true || listspecies_usedb[temp1] == true))
          {
    		ToUseBoundLayer = true;
    		break;
    	  }  
        }
    	if (!ToUseBoundLayer)
    	{
    	  // Without such species the equal-boundary-layer option is forced on and both choices are
    	  // hidden.
    	  rdbtn_solidLiquid_BLequal.Checked = true;
    	  rdbtn_solidLiquid_BLequal.Hide();
    	  rdbtn_solidLiquid_BLatValue.Hide();
    	}
    	else
    	{
    	  rdbtn_solidLiquid_BLequal.Show();
    	  rdbtn_solidLiquid_BLatValue.Show();
        }
    	// The diagram is redrawn with labels only if boundaries have already been computed.
    	if (pepHDiagramBoundaries.Count > 0)
    	{
    	  PlotODpepHDiagram();
    	  AddLabels_pepH();
    	  zedGraphpepH.Refresh();
        }
      }
    }
  }
}
