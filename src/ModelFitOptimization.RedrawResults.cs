/*
 * Refreshes the model-fit form's result graphs. The redraw button handler turns the entered redox
 * value into both pe and Eh and sets the highlight line on the pe-pH graph. It then runs
 * BtnDrawEventDoIt, reports the run time and event counts, stores the current settings texts, and
 * sets the last-drawn option fields to -1111. UpdateODplots replots every enabled results pane
 * from existing grid data. RemoveAddLegends applies Program.showlegend to the panes that the
 * current set's speciation flags enable.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {

        /********************************************************************************/
        /********************************************************************************/

        #region "Speciation redraw"

        /********************************************************************************/
        /********************************************************************************/

        private void BtnRedrawSpeciation_Click(object sender, System.EventArgs e)
        {

            //Define a new pH range for diagrams

            eventCounter = 0;
            // The counters are zeroed before drawing, so the pink/red/event counts in the label
            // cover only this run.
            eventErrorCounter = 0;
            eventErrorCounterPink = 0;

            // The gas constant in J/(mol·K) and the Faraday constant in C/mol, used for the pe/Eh
            // conversion.
            const double r = 8.314462175;
            const double F = 96484.6;
            // The temperature for the current set is stored in Celsius and converted to kelvin
            // here.
            double T = System.Convert.ToDouble(ControlCenter.temperature[ControlCenter.currentSetNumber]) + 273.15;
            double LN10 = System.Math.Log(10);
            // The highlight line is cleared so that only the two points added below define it.
            zgHighlightHLineCurve_pepH.Clear();
            //The letter "e" is lower case, as pe to avoid confusion with the mathematical exponent

            this.redoxValue_pe = System.Convert.ToDouble(txtBxpe_reset.Text);
            // In pe mode, Eh = pe·ln10·R·T/F. At 298.15 K the factor is about 0.05916 V, so pe 4
            // gives Eh ≈ 0.237 V.
            if (rdBnUsingpevalues.Checked)
            {
                this.redoxValue_Eh = this.redoxValue_pe * LN10 * r * T / F;
                // The horizontal marker spans pH 0 to 14 at the entered pe.
                zgHighlightHLineCurve_pepH.AddPoint(0, this.redoxValue_pe);
                zgHighlightHLineCurve_pepH.AddPoint(14, this.redoxValue_pe);
            }
            else
            {
                // Otherwise the text box holds Eh in volts, and pe = Eh·F/(ln10·R·T). For example,
                // 0.5916 V at 298.15 K gives pe ≈ 10. The marker is drawn at the Eh value.
                this.redoxValue_Eh = this.redoxValue_pe;
                this.redoxValue_pe = (this.redoxValue_pe / LN10 / r / T) * F;
                zgHighlightHLineCurve_pepH.AddPoint(0, this.redoxValue_Eh);
                zgHighlightHLineCurve_pepH.AddPoint(14, this.redoxValue_Eh);
            }


            // The button shows a pink "Wait" state. The Refresh calls repaint it and the pe-pH
            // graph immediately, before the synchronous drawing call occupies the UI thread.
            btnRedrawSpeciation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightPink;
            btnRedrawSpeciation.BackColor = System.Drawing.Color.LightPink;
            btnRedrawSpeciation.Text = "Wait ... or <esc>";
            btnRedrawSpeciation.Refresh();
            zedGraphpepH.Refresh();

            // DateTime ticks are 100 ns units, so the difference is divided by 10,000,000 to get
            // seconds. For example, 25,000,000 ticks shows as 2.5 s.
            this.PCtimeMarkStart1 = DateTime.Now.Ticks;

            BtnDrawEventDoIt();

            this.PCtimeMarkEnd1 = DateTime.Now.Ticks;

            double timeElapsedSev1 = System.Math.Round(System.Convert.ToDouble(this.PCtimeMarkEnd1 - this.PCtimeMarkStart1) / 10000000, 3);
            string timeElapsedString = "execution time: " + timeElapsedSev1.ToString() + " s";
            timeElapsedString = timeElapsedString + "\r\npink/red/event count: " + eventErrorCounterPink.ToString() + " / "
                + eventErrorCounter.ToString() + " / " + eventCounter.ToString();
            lblExecutionTime.Text = timeElapsedString;

            // Records the eight drawing settings as text after the redraw, in a fixed slot order.
            listeditRefreshToRedraw[0] = txtBxStartpH.Text;
            listeditRefreshToRedraw[1] = txtBxEndpH.Text;
            listeditRefreshToRedraw[2] = txtboxfinalpHincrements.Text;
            listeditRefreshToRedraw[3] = chkBxAnalyzeEachLoop.Checked.ToString();
            listeditRefreshToRedraw[4] = txtbxMBPercentPrecision.Text;
            listeditRefreshToRedraw[5] = txtbxSCPercentDeltaTolerance.Text;
            listeditRefreshToRedraw[6] = txtBxMaxNoOfIterations.Text;
            listeditRefreshToRedraw[7] = txtbxLogSIcriteria.Text;

            // Restores the button's normal text and colours once drawing has finished.
            btnRedrawSpeciation.Text = "Redraw Speciation";
            btnRedrawSpeciation.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
            btnRedrawSpeciation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(185, 197, 220);

            // The first ten lastgraphdrawnoption entries and lastgriddrawnoption[9] are set to
            // -1111. UpdateODplots writes the same value to lastgriddrawnoption[9] when
            // editRefreshToRedraw is set.
            for (int gg = 0; gg < 10; gg++)
            {
                this.lastgraphdrawnoption[gg] = -1111;
            }
            this.lastgriddrawnoption[9] = -1111;
        }
        #endregion


        /********************************************************************************/
        /********************************************************************************/

        #region "Diagrams Update"
        /********************************************************************************/
        /********************************************************************************/


        /// <summary>
        /// Updates the plots of speciation diagram if some curves are held or overlayed Or No curves held.
        /// </summary>
        private void UpdateODplots()
        {
            // With no speciation grid data there is nothing to replot, so every pane is left as it
            // is.
            if (speciationgridConcentration.Count == 0)
            {
                return;
            }

            int lastgraphshownDuringEdit;

            // The current lastgraphshown is saved here and written back at the end, so this method
            // leaves it as it found it.
            lastgraphshownDuringEdit = lastgraphshown;
            //Different plot have to be supressed or Autoscaled depending on the context from which this function call belongs

            if (lastgraphshown == 2)
            {
                ((List<PointPair>)this.curveSetLCerror_ResultsData[0]).Clear();
                ((List<PointPair>)this.curveSetIerror_ResultsData[0]).Clear();
                // The mass-balance pane is replotted only when it is the graph shown (index 2).
                // Its error lists at slot 0 are cleared first.
                this.zedGraphMassBalance.ZoomOutAll(this.zgMassBalanceResults);
                PlotODMassBalancegrid();
                this.zedGraphMassBalance.Refresh();
            }
            ((List<PointPair>)this.curveSetLCerror_ResultsData[2]).Clear();
            ((List<PointPair>)this.curveSetIerror_ResultsData[2]).Clear();
            // The adsorption pane uses error-list slot 2. The global y bounds are zeroed so they
            // are rebuilt across all list entries. Only the final entry's call gets true; with
            // three entries the calls pass false, false, true.
            this.zedGraphAdsorption.ZoomOutAll(this.zgAdsorptionResults);
            zgAdsorptionResultsGlobalYmax = 0;
            zgAdsorptionResultsGlobalYmin = 0;
            for (int ti = 0; ti < this.zgAdsorptionResultsList.Count; ti++)
            {
                if (ti == zgAdsorptionResultsList.Count - 1) { PlotODAdsorptiongrid(this.zgAdsorptionResultsList[ti], true); }
                else { PlotODAdsorptiongrid(this.zgAdsorptionResultsList[ti], false); }
            }


            ((List<PointPair>)this.curveSetLCerror_ResultsData[3]).Clear();
            ((List<PointPair>)this.curveSetIerror_ResultsData[3]).Clear();
            // The aqueous pane follows the same pattern as adsorption, using error-list slot 3 and
            // its own global y bounds.
            this.zedGraphAqueousSpecies.ZoomOutAll(this.zgAqueousResults);
            zgAqueousResultsGlobalYmax = 0;
            zgAqueousResultsGlobalYmin = 0;
            for (int ti = 0; ti < this.zgAqueousResultsList.Count; ti++)
            {
                if (ti == zgAqueousResultsList.Count - 1) { PlotODAqueousgrid(this.zgAqueousResultsList[ti], true); }
                else { PlotODAqueousgrid(this.zgAqueousResultsList[ti], false); }
            }


            // The solids pane, error-list slot 4, is replotted only when solid species exist.
            if (this.solidSpeciesExist == true)
            {
                ((List<PointPair>)this.curveSetLCerror_ResultsData[4]).Clear();
                ((List<PointPair>)this.curveSetIerror_ResultsData[4]).Clear();
                this.zedGraphSolids.ZoomOutAll(this.zgSolidsResults);
                zgSolidsResultsGlobalYmax = 0;
                zgSolidsResultsGlobalYmin = 0;
                // With "ALL Solids" selected or overlay checked, every solid curve label is
                // blanked and each list entry is plotted. Otherwise only the combo box's selected
                // index is plotted, with true.
                if (this.cmbBxSelectSolidIon.SelectedItem.ToString() == ("ALL Solids") || this.chkBxSolidsOverlay.Checked == true)
                {
                    for (int ti = 0; ti < this.curveSetSolidsResults.Count; ti++)
                    {
                        ((LineItem)this.curveSetSolidsResults[ti]).Label.Text = "";
                    }
                    for (int ti = 0; ti < zgSolidsResultsList.Count; ti++)
                    {

                        if (ti == zgSolidsResultsList.Count - 1) { PlotODSolidsgrid(this.zgSolidsResultsList[ti], true); }
                        else { PlotODSolidsgrid(this.zgSolidsResultsList[ti], false); }
                    }

                }
                else
                {
                    PlotODSolidsgrid(cmbBxSelectSolidIon.SelectedIndex, true);
                }

            }


            // The gases pane, error-list slot 5, mirrors the solids logic. Here either "ALL Gases"
            // or "ALL (g)+(inert)" counts as the all-species choice.
            if (this.gasesCanExist == true)
            {
                ((List<PointPair>)this.curveSetLCerror_ResultsData[5]).Clear();
                ((List<PointPair>)this.curveSetIerror_ResultsData[5]).Clear();
                this.zedGraphGases.ZoomOutAll(this.zgGasesResults);
                zgGasesResultsGlobalYmax = 0;
                zgGasesResultsGlobalYmin = 0;
                if (this.cmbBxSelectGasSpecies.SelectedItem.ToString() == ("ALL Gases") || this.cmbBxSelectGasSpecies.SelectedItem.ToString() == ("ALL (g)+(inert)") || this.chkBxGasesOverlay.Checked == true)
                {
                    for (int ti = 0; ti < this.curveSetGasesResults.Count; ti++)
                    {
                        ((LineItem)this.curveSetGasesResults[ti]).Label.Text = "";
                    }
                    for (int ti = 0; ti < zgGasesResultsList.Count; ti++)
                    {
                        if (ti == zgGasesResultsList.Count - 1) { PlotODGasesgrid(this.zgGasesResultsList[ti], true); }
                        else { PlotODGasesgrid(this.zgGasesResultsList[ti], false); }
                    }
                }
                else
                {
                    PlotODGasesgrid(cmbBxSelectGasSpecies.SelectedIndex, true);
                }

            }


            // The titration pane uses slot 7. After it is replotted, lastgriddrawnoption[9] is set
            // to -1111 when editRefreshToRedraw is set.
            if (titrationCurveDesired == true)
            {
                ((List<PointPair>)this.curveSetLCerror_ResultsData[7]).Clear();
                ((List<PointPair>)this.curveSetIerror_ResultsData[7]).Clear();
                zedGraphTitration.ZoomOutAll(this.zgTitrationResults);
                PlotODTitration();
                if (this.editRefreshToRedraw) { lastgriddrawnoption[9] = -1111; }
            }
            // The pe-pH diagram is redrawn only when it is the graph shown (index 8) and
            // boundaries exist. Its labels are added after the boundaries are plotted and before
            // the refresh.
            if (lastgraphshown == 8 && pepHDiagramBoundaries.Count > 0)
            {
                zedGraphpepH.ZoomOutAll(this.zgpepHResults);
                PlotODpepHDiagram();
                AddLabels_pepH();
                zedGraphpepH.Refresh();
            }

            // Puts back the graph index saved at the start of the method.
            lastgraphshown = lastgraphshownDuringEdit;
        }



        #endregion


        /********************************************************************************/
        /********************************************************************************/

        #region "Legend Add/Remove"
        /********************************************************************************/
        /********************************************************************************/

        private void RemoveAddLegends()
        {
            // The aqueous and mass-balance legends always follow Program.showlegend. Each pane is
            // refreshed right after its flag changes.
            this.zgAqueousResults.Legend.IsVisible = Program.showlegend;
            this.zedGraphAqueousSpecies.Refresh();
            this.zgMassBalanceResults.Legend.IsVisible = Program.showlegend;
            this.zedGraphMassBalance.Refresh();
            // The gas and solid panes are updated only when the current set runs that kind of
            // speciation.
            if (ControlCenter.runGasSpeciation[ControlCenter.currentSetNumber])
            {
                this.zgGasesResults.Legend.IsVisible = Program.showlegend;
                this.zedGraphGases.Refresh();
            }
            if (ControlCenter.runSolidSpeciation[ControlCenter.currentSetNumber])
            {
                this.zgSolidsResults.Legend.IsVisible = Program.showlegend;
                this.zedGraphSolids.Refresh();
            }
            // The adsorption and model-fit panes apply only when the current set is not
            // aqueous-only.
            if (ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber] == false)
            {
                this.zgAdsorptionResults.Legend.IsVisible = Program.showlegend;
                this.zedGraphAdsorption.Refresh();
                // The model-fit legend is forced hidden when lastgraphshown is 0, whatever
                // Program.showlegend says.
                if (this.lastgraphshown == 0) { this.zgModelFit.Legend.IsVisible = false; }
                else { this.zgModelFit.Legend.IsVisible = Program.showlegend; }
                this.zedGraphAdsOptimize.Refresh();
            }
        }
        #endregion
    }
}
