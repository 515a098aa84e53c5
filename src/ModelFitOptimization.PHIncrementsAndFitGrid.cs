using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization
    {
        /// <summary>
        /// Fills listpHincrements in ascending order. Without fast track it steps from the start
        /// pH to the end pH; fast track keeps only the data pH values. The pH of every data point
        /// inside the range is added either way, because AddtotheSpeciationDataGrid uses a data
        /// point only at a listed pH that equals it exactly.
        /// </summary>
        private void MakelistofpHincrements(double step, bool fastTrack)
        {
            double startpH = Convert.ToDouble(txtBxStartpH.Text);
            double endpH = Convert.ToDouble(txtBxEndpH.Text);
            double pHvalue;

            listpHincrements.Clear();

            // Each step is rounded, so that 3 × 0.1 gives 0.3 and can match a data pH of 0.3.
            if (!fastTrack)
            {
                for (int i = 0; Math.Round(startpH + i * step, 10) <= endpH; i++)
                {
                    listpHincrements.Add(Math.Round(startpH + i * step, 10));
                }
            }

            // Same data rows as AddtotheSpeciationDataGrid reads: flags at 1 and 3, a count at 2,
            // and pH/value pairs from index 6.
            ArrayList dataList = ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList;
            for (int j = 0; j < dataList.Count; j++)
            {
                List<string> dataRow = dataList[j] as List<string>;
                if (Convert.ToBoolean(dataRow[1]) && Convert.ToInt32(dataRow[2]) > 0 && Convert.ToBoolean(dataRow[3]))
                {
                    for (int i = 6; i < dataRow.Count - 1; i += 2)
                    {
                        if (dataRow[i].Trim() != "" && dataRow[i + 1].Trim() != "")
                        {
                            pHvalue = Convert.ToDouble(dataRow[i].Trim());
                            if (pHvalue >= startpH && pHvalue <= endpH && !listpHincrements.Contains(pHvalue))
                            {
                                listpHincrements.Add(pHvalue);
                            }
                        }
                    }
                }
            }
            listpHincrements.Sort();
        }

        /// <summary>
        /// After a Use or Γmax edit: each exchange row's site maximum in mol/L is its Γmax times the
        /// row's unit multiplier, as the Γmax step of the optimization sets it. The component totals
        /// are then rebuilt from the model as Load does, and the results are marked for redraw.
        /// </summary>
        private void RevisetheTotalConcValues()
        {
            for (int j = 0; j < listExchangeModelMaxValueIn_molperLiter.Count; j++)
            {
                listExchangeModelMaxValueIn_molperLiter[j] = Convert.ToDouble(((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[5]) * listExchangeModelMaxMultiplierTo_molperLiter[j];
            }

            MaketheReactionGrid();
            UpdatetheAdsorbedIonGrid();

            for (int i = 0; i < 8; i++)
            {
                dataGridAndPlotsNeedUpdating[i] = true;
            }
            btnRefresh.Text = "Redraw";
        }

        /// <summary>
        /// Handles the check boxes of the adsorbed ion grid: 3 shows the data, 5 shows the fitted
        /// curve and 6 marks the ion for fitting. A header click sets the whole column to the
        /// opposite of the last row clicked, as in the model grid; a cell click toggles that row.
        /// </summary>
        private void DataGridAdsorptionDataToShowFit_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int mr2 = e.RowIndex;
            int rmc = e.ColumnIndex;
            bool b1;

            if (rmc != 3 && rmc != 5 && rmc != 6)
            {
                return;
            }

            // EndEdit commits the click, so the values read below include it.
            dataGridAdsorptionDataToShowFit.EndEdit();

            if (mr2 >= 0)
            {
                lastiRowclicked2 = mr2;
            }
            else
            {
                // A read-only or missing reference row gives way to the first editable row. If no
                // row is editable, nothing changes.
                if (lastiRowclicked2 >= dataGridAdsorptionDataToShowFit.RowCount || dataGridAdsorptionDataToShowFit[rmc, lastiRowclicked2].ReadOnly)
                {
                    b1 = true;
                    for (int j = 0; j < dataGridAdsorptionDataToShowFit.RowCount; j++)
                    {
                        if (!dataGridAdsorptionDataToShowFit[rmc, j].ReadOnly)
                        {
                            b1 = false;
                            lastiRowclicked2 = j;
                            break;
                        }
                    }
                    if (b1)
                    {
                        return;
                    }
                }
                b1 = Convert.ToBoolean(dataGridAdsorptionDataToShowFit[rmc, lastiRowclicked2].EditedFormattedValue);
                for (int j = 0; j < dataGridAdsorptionDataToShowFit.RowCount; j++)
                {
                    if (!dataGridAdsorptionDataToShowFit[rmc, j].ReadOnly)
                    {
                        dataGridAdsorptionDataToShowFit[rmc, j].Value = !b1;
                    }
                }
                dataGridAdsorptionDataToShowFit.ClearSelection();
            }
            lastiColclicked2 = rmc;

            if (rmc == 3)
            {
                // The data points of each ion are shown or hidden as Load does, matched by the ion
                // name in column 1, and the axes are fitted to the data still shown.
                for (int j = 0; j < dataGridAdsorptionDataToShowFit.RowCount; j++)
                {
                    for (int k = 0; k < listadsorbedcomponent_ID.Count && k < pointSetAdsorption.Count; k++)
                    {
                        if (listadsorbedcomponent_ID[k] == dataGridAdsorptionDataToShowFit[1, j].Value.ToString())
                        {
                            (pointSetAdsorption[k] as LineItem).Symbol.IsVisible = Convert.ToBoolean(dataGridAdsorptionDataToShowFit[3, j].Value);
                        }
                    }
                }
                EditAdsorptionGraphXYaxis();
            }
            else if (rmc == 5)
            {
                // PlotODAdsorption shows the curve of each row whose column 5 is checked.
                PlotODAdsorption();
            }
            zedGraphAdsOptimize.Refresh();
        }

        /// <summary>
        /// The symbol (2) and colour (4) keys open the same editor as "Edit Symbols" on the
        /// Options tab.
        /// </summary>
        private void DataGridAdsorptionDataToShowFit_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && (e.ColumnIndex == 2 || e.ColumnIndex == 4))
            {
                BtnEditSymbols_Click(sender, e);
            }
        }

        /// <summary>
        /// Clears the highlight so the grid does not show a stale selection after focus moves away.
        /// </summary>
        private void DataGridAdsorptionDataToShowFit_Leave(object sender, EventArgs e)
        {
            dataGridAdsorptionDataToShowFit.ClearSelection();
        }

        /// <summary>
        /// Double-clicking a point of the fit graph selects its pH row in the data-analysis grid,
        /// like the other graphs do with their grids. The grid shows a window of rows and is
        /// rebuilt when the row falls outside it. Does nothing unless that tab is showing.
        /// </summary>
        private void ZedGraphAdsOptimize_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dataGridfpHOD_AdsorptionDataAnalysis.RowCount == 0 || tabOptimizationControl.SelectedTab.Name != "tabPagefpHAdsData")
                return;
            PointF mousePt = new PointF(e.X, e.Y);

            CurveItem curve;
            int iPt = -1;
            double Xval;
            int analysiscomp = -1;

            zgModelFit.FindNearestPoint(mousePt, out curve, out iPt);

            if (iPt == -1) return;

            if (chkBxShowpHonXaxis.Checked == true)
                Xval = curve[iPt].X;
            else
                Xval = curve[iPt].Y;

            string analysisitem = cmbBxSelectAdsDataAnalysis.SelectedItem.ToString();
            string analysisitem2 = "";
            if (analysisitem == "H(+) & OH(-)")
            {
                analysisitem = "H(+)";
                analysisitem2 = "OH(-)";
            }
            for (int counter = 0; counter < listcomponent_ID.Count; counter++)
            {
                if (analysisitem == listcomponent_ID[counter] || analysisitem2 == listcomponent_ID[counter])
                {
                    analysiscomp = counter;
                    break;
                }
            }

            // Entries 0 and 1 of the analysis list are headers, so entry k is pH row k - 1; the
            // first row at or above the clicked pH is taken.
            ArrayList analysislist = dataanalysisArrayList[analysiscomp] as ArrayList;
            iPt = analysislist.Count - 2;
            for (int k = 2; k < analysislist.Count; k++)
            {
                if (Convert.ToDouble((analysislist[k] as List<string>)[0]) >= Xval)
                {
                    iPt = k - 1;
                    break;
                }
            }

            int hhh = currentMaxpHrowdefaultData / 2;
            if (hhh < 1) hhh = 1;

            if (iPt < currentStartpHrowlist[3] || iPt > currentEndpHrowlist[3])
            {
                //selecting new range of pH rows to show in ODgrid:
                currentEndpHrow = iPt + hhh;
                if (currentEndpHrow > currentMaxpHrowData)
                    currentEndpHrow = currentMaxpHrowData;
                currentStartpHrow = currentEndpHrow - currentMaxpHrowdefaultData;
                if (currentStartpHrow < 0)
                {
                    currentStartpHrow = 0;
                    currentEndpHrow = currentMaxpHrowdefaultData;
                    if (currentEndpHrow > currentMaxpHrowData)
                        currentEndpHrow = currentMaxpHrowData;
                }
                MakeODDataAnalysisgrid();
            }

            iPt -= currentStartpHrowlist[3];

            if (iPt > 0 && iPt < dataGridfpHOD_AdsorptionDataAnalysis.RowCount)
                dataGridfpHOD_AdsorptionDataAnalysis.CurrentCell = dataGridfpHOD_AdsorptionDataAnalysis[0, iPt];

            dataGridfpHOD_AdsorptionDataAnalysis.Focus();
            dataGridfpHOD_AdsorptionDataAnalysis.Refresh();
        }

        /// <summary>
        /// The point tool tip of every result graph: the curve label (data points have none),
        /// then the point's value on each axis under that axis's title, which names pH and the
        /// units in use, for example "pH = 7" and "Adsorption, mol/L = 0.0012".
        /// </summary>
        private string PointValueText(GraphPane pane, CurveItem curve, int iPt)
        {
            string text = "";
            string yTitle = pane.YAxis.Title.Text;
            if (curve.Label.Text != "")
            {
                text = curve.Label.Text + "\r\n";
            }
            if (curve.IsY2Axis)
            {
                yTitle = pane.Y2Axis.Title.Text;
            }
            return text + pane.XAxis.Title.Text + " = " + curve[iPt].X.ToString("G5") + "\r\n" + yTitle + " = " + curve[iPt].Y.ToString("G5");
        }

        private string ZedGraphAdsOptimize_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            return PointValueText(pane, curve, iPt);
        }

        private string ZedGraphAdsorption_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            return PointValueText(pane, curve, iPt);
        }

        private string ZedGraphAqueousSpecies_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            return PointValueText(pane, curve, iPt);
        }

        private string ZedGraphGases_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            return PointValueText(pane, curve, iPt);
        }

        private string ZedGraphMassBalance_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            return PointValueText(pane, curve, iPt);
        }

        private string ZedGraphSolids_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            return PointValueText(pane, curve, iPt);
        }

        private string ZedGraphTitration_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            return PointValueText(pane, curve, iPt);
        }
    }
}
