/*
 * Runs either a full model calculation or a plain replot when the refresh button is clicked, and
 * keeps the button labels in step with the inputs. listeditRefreshToRedraw holds nine strings:
 * eight input-field values captured after the last full run, and at index 8 whether that run was
 * stopped. UpdatebtnRefresh compares the current fields against that snapshot and sets the labels
 * to Refresh, Draw or Redraw. BtnRefresh_Click then reads the label to choose its path.
 * BtnDrawEventDoIt rebuilds the grids, pH list and result arrays before drawing.
 * BtnEditSymbols_Click opens a symbol dialog and then updates only what changed.
 */
using System;
using System.Windows.Forms;

namespace SyroZo {
    public partial class ModelFitOptimization : Form {
        private void BtnRefresh_Click(object sender, EventArgs e) {
            // A full run happens when the label asks for one or when the last run was stopped;
            // otherwise only the adsorption graph is reset.
            if(btnRefresh.Text == "Draw" ||
                btnRefresh.Text == "Redraw" ||
                listeditRefreshToRedraw[8] == "True") {
                // Stays false when only the stopped flag forced the run, so the timing label is
                // then left unchanged.
                bool newRunRequested = false;
                if(btnRefresh.Text == "Draw" ||
                    btnRefresh.Text == "Redraw") {
                    newRunRequested = true;
                }

                #region for fun
                btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightPink;
                btnRefresh.BackColor = System.Drawing.Color.LightPink;
                // Refresh() repaints at once, so the waiting label shows before the run occupies
                // the handler.
                btnRefresh.Text = "Wait ... or <esc>";
                btnRefresh.Refresh();
                #endregion

                // Zeroed before the run so the counts reported below start from zero.
                eventCounter = 0;
                eventErrorCounter = 0;
                eventErrorCounterPink = 0;
                if(newRunRequested) {
                    PCtimeMarkStart1 = DateTime.Now.Ticks;
                }
                BtnDrawEventDoIt();

                if(newRunRequested) {
                    PCtimeMarkEnd1 = DateTime.Now.Ticks;
                    // Ticks are 100 ns units, so 25,000,000 ticks divided by 10,000,000 gives 2.5
                    // s, rounded to three decimals.
                    double timeEst = Math.Round(Convert.ToDouble(PCtimeMarkEnd1 - PCtimeMarkStart1) / 10000000, 3);
                    string outtext3 = "execution time: " + timeEst.ToString() + " s";
                    outtext3 = outtext3 + "\r\npink/red/event count: " + eventErrorCounterPink.ToString() + " / " + eventErrorCounter.ToString() + " / " + eventCounter.ToString();
                    lblExecutionTime.Text = outtext3;
                }

                // This snapshot is what UpdatebtnRefresh compares against, so the index order here
                // must match the order there.
                listeditRefreshToRedraw[0] = txtBxStartpH.Text;
                listeditRefreshToRedraw[1] = txtBxEndpH.Text;
                listeditRefreshToRedraw[2] = txtboxfinalpHincrements.Text;
                listeditRefreshToRedraw[3] = (chkBxAnalyzeEachLoop.Checked).ToString();
                listeditRefreshToRedraw[4] = txtbxMBPercentPrecision.Text;
                listeditRefreshToRedraw[5] = txtbxSCPercentDeltaTolerance.Text;
                listeditRefreshToRedraw[6] = txtBxMaxNoOfIterations.Text;
                listeditRefreshToRedraw[7] = txtbxLogSIcriteria.Text;
                // Recording a stop means the next click redraws even when no field has changed.
                if(_shouldStop)
                    listeditRefreshToRedraw[8] = "True";
                else
                    listeditRefreshToRedraw[8] = "False";

                if(listeditRefreshToRedraw[8] == "False")
                    btnRefresh.Text = "Refresh";
                else
                    btnRefresh.Text = "Redraw";

                #region back to norm
                btnRefresh.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
                btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(185, 197, 220);
                #endregion

                // All eight entries are reset to -1111 after every full run.
                for(int i = 0; i < 8; i++) {
                    lastgraphdrawnoption[i] = -1111;
                }
            }

            else if(lastgraphshown == (int)lastGraphDrawnOption.AdsorpCur || lastgraphshown == (int)lastGraphDrawnOption.AdsorpData) {
                // No new calculation here: zoom out, rescale the axes, then plot the adsorption
                // data again.
                zedGraphAdsOptimize.ZoomOutAll(zgModelFit);
                EditAdsorptionGraphXYaxis();
                PlotODAdsorption();
            }
            // Runs after either branch, and also when neither applies.
            UpdateODplots();
        }

        private void UpdatebtnRefresh() {
            editRefreshToRedraw = false;

            // The comparison is on raw text, so retyping "7" as "7.0" counts as a change and asks
            // for a new run.
            if(listeditRefreshToRedraw[0] != txtBxStartpH.Text ||
                listeditRefreshToRedraw[1] != txtBxEndpH.Text ||
                listeditRefreshToRedraw[2] != txtboxfinalpHincrements.Text ||
                listeditRefreshToRedraw[3] != chkBxAnalyzeEachLoop.Checked.ToString() ||
                listeditRefreshToRedraw[4] != txtbxMBPercentPrecision.Text ||
                listeditRefreshToRedraw[5] != txtbxSCPercentDeltaTolerance.Text ||
                listeditRefreshToRedraw[6] != txtBxMaxNoOfIterations.Text ||
                listeditRefreshToRedraw[7] != txtbxLogSIcriteria.Text ||
                listeditRefreshToRedraw[8] == "True")
            {
                editRefreshToRedraw = true;
            }

            if(!editRefreshToRedraw) {
                btnRefresh.Text = "Refresh";
                btnpepHDraw.Text = "Refresh";
            }
            else {
                // With no pH results yet the label reads Draw, otherwise Redraw; both buttons
                // always get the same label.
                if(speciationgridpHIf.Count == 0) {
                    btnRefresh.Text = "Draw";
                    btnpepHDraw.Text = "Draw";
                }
                else {
                    btnRefresh.Text = "Redraw";
                    btnpepHDraw.Text = "Redraw";
                }
            }
        }

        private void BtnDrawEventDoIt() {
            // The order matters: the pH list is built next, the arrays are sized from it, and the
            // data grids need it too.
            MaketheReactionGrid();

            for(int i = 0; i < 8; i++) {
                dataGridAndPlotsNeedUpdating[i] = true;
            }

            zgAdsorptionResultsGlobalYmax = 0;
            zgAdsorptionResultsGlobalYmin = 0;

            zgAqueousResultsGlobalYmax = 0;
            zgAqueousResultsGlobalYmin = 0;

            ignoreAnalyzeLoopRequest = false;

            // the listpHincrements is carved out in these routines
            MakelistofpHincrements(pHincrements, false);

            #region arrange the curve stuff
            // Column 0 holds the pH and columns 1 to N hold one adsorbed component each; for
            // example, 11 pH steps and 3 components give an 11 by 4 array.
            pHXadsorbedspecies_equilconc = new double[listpHincrements.Count, listadsorbedcomponent_ID.Count + 1];
            pHXadsorbedspecies_equilconcSolids = new double[listpHincrements.Count, listadsorbedcomponent_ID.Count + 1];

            for(int i = 0; i < listpHincrements.Count; i++) {
                pHXadsorbedspecies_equilconc[i, 0] = listpHincrements[i];
                pHXadsorbedspecies_equilconcSolids[i, 0] = listpHincrements[i];
            }
            #endregion

            // these routines require listpHincrements
            PreparealloftheODdatagrids();

            #region sw
            PCtimeMark1 = System.DateTime.Now.Ticks;
            #endregion

            #region clear the predicted curve data lists
            // Only the first six series of each error curve set are emptied before new points are
            // added.
            for(int i = 0; i < 6; i++) {
                ((System.Collections.Generic.List<ZedGraph.PointPair>)curveSetLCerror_ResultsData[i]).Clear();
                ((System.Collections.Generic.List<ZedGraph.PointPair>)curveSetIerror_ResultsData[i]).Clear();
            }
            #endregion

            // BtnRefresh_Click overwrites this label after the run returns.
            btnRefresh.Text = "Refresh";

            // The progress panel is hidden again once drawing returns.
            showprogress = true;
            DrawthePredictedCurve(true);
            progressPanel.Hide();
        }

        private void BtnEditSymbols_Click(object sender, EventArgs e) {
            // The three display flags are saved so the dialog's changes can be detected
            // afterwards.
            bool tLegendBool = Program.showlegend;
            bool tLCError = Program.showLCerror;
            bool tIError = Program.showIerror;

            // Reset before the modal dialog, so a true value afterwards is taken as an edit made
            // in it.
            symbolswereedited = false;

            ModelFitLineColorSymbols form1 = new ModelFitLineColorSymbols();
            form1.ShowDialog();

            // An edit to the symbols replots everything; failing that, a toggle of the error
            // display replots; failing that, a legend toggle only adds or removes the legends.
            if(symbolswereedited) {
                SymbolEdit();
                UpdateODplots();
            }

            // we don't want to redraw lines if these are false ...
            // but perhaps turned true by the fact symbolswereedited thing
            else if(tLCError != Program.showLCerror || tIError != Program.showIerror) {
                UpdateODplots();
            }

            else if(tLegendBool != Program.showlegend) {
                RemoveAddLegends();
            }
        }
    }
}
