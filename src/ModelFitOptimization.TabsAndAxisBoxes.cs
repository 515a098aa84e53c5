using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using ZedGraph;

namespace SyroZo
{
	public partial class ModelFitOptimization : System.Windows.Forms.Form
	{
		private void TabOptimizationControl_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
		{
			string tabName = tabOptimizationControl.SelectedTab.Name;
			string concmaxtext, concmintext, concincrtext, pHmaxtext, pHmintext, pHincrtext;
			bool graphdrawn = false;
			bool newRow = false;
			int newscrollpos = 0;
			int rowsperpage = currentMaxpHrowdefault;
			int scrollstep;

			if (chkBxPlotLC.Checked && tabName == "tabPageGraphOptions" && lastgraphshown != 0 && lastgraphshown != 3)
			{
				chkBx_pHmax.Text = "LC max";
				chkBx_pHmin.Text = "LC min";
				chkbx_pHincr.Text = "LC incr";
			}
			else
			{
				chkBx_pHmax.Text = "pH max";
				chkBx_pHmin.Text = "pH min";
				chkbx_pHincr.Text = "pH incr";
			}
			if (speciationgridpHIf.Count < 3 && tabName != "tabPageGraphOptions" && tabName != "tabPageOptParameters") 
			{
				DialogResult tempChoice = MessageBox.Show("You must first run a \"Draw Model\" analysis to view results.\r\n\r\nClick OK to proceed with this analysis, else click CANCEL", "Run analysis first", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
				if (tempChoice == DialogResult.Cancel) 
				{
					tabOptimizationControl.SelectedIndex = lasttabopenned;
					return;
				}
				BtnDrawEventDoIt();
			}
			if (chkBxAnalyzeEachLoop.Checked && btnRefresh.Text == "Redraw" && tabName != "tabPageGraphOptions" && tabName != "tabPageOptParameters" && tabName != "tabPagefpHAdsData") 
			{
				DialogResult tempChoice = MessageBox.Show("You must first run a \"Redraw\" analysis to view LC analysis results.\r\n\r\nClick OK to proceed with this analysis, else click CANCEL", "Run LC analysis first", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
				if (tempChoice == DialogResult.Cancel) 
				{
					tabOptimizationControl.SelectedTab = tabPageGraphOptions;
					return;
				}
				BtnDrawEventDoIt();
			}

			if (chkBxAnalyzeEachLoop.Checked && (tabName == "tabPageOptParameters" || tabName == "tabPagefpHAdsData" || (tabName == "tabPageGraphOptions" && (lastgraphshown == 0 || lastgraphshown == 3))))
			{
				chkBxPlotLC.Visible = false;
				chkBxPlotNormal.Visible = false;
			}
			else if (chkBxAnalyzeEachLoop.Checked)
			{
				chkBxPlotLC.Visible = true;
				chkBxPlotNormal.Visible = true;
			}

			if (tabName == "tabPageGraphOptions" && speciationgridpHIf.Count < 3)
			{
				lasttabopenned = 1;
			}
			else if (tabName == "tabPageOptParameters" && speciationgridpHIf.Count < 3)
			{
				lasttabopenned = 0;
			}
			
			if (speciationgridpHIf.Count < 3) 
			{
				return;
			}
			// clear any selection highlight
			if (lastcurveNumHighlighted > -1)
			{
				if (lastgraphshown == 2) 
				{
					if (lastcurveNumHighlighted < 7) 
					{
						if (lastcurveNumHighlighted > 3) 
						{
							(curveSetMassBalanceResults[lastcurveNumHighlighted] as LineItem).Line.Width = 2;
						}
						else 
						{
							(curveSetMassBalanceResults[lastcurveNumHighlighted] as LineItem).Line.Width = 3;
						}
					}
				}
				else if (lastgraphshown == 5) 
				{
					(curveSetAqueousResults[lastcurveNumHighlighted] as LineItem).Line.Width = (float)listspeciescurve_linewidth[lastcurveNumHighlighted];
				}
				else if (lastgraphshown == 6) 
				{
					(curveSetSolidsResults[lastcurveNumHighlighted] as LineItem).Line.Width = (float)listspeciescurve_linewidth[lastcurveNumHighlighted];
				}
				else if (lastgraphshown == 7) 
				{
					(curveSetGasesResults[lastcurveNumHighlighted] as LineItem).Line.Width = (float)listspeciescurve_linewidth[lastcurveNumHighlighted];
				}
				lastcurveNumHighlighted = -1;
			}

			// Make sure Optimize grid is up to date
			if (tabName == "tabPageOptParameters" && dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.AdsorptionModelFit])
			{
				lastgraphshown = 0;
				PlotODAdsorption();
				dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.AdsorptionModelFit] = false;
			}
			// Make sure Mass Balance grid is up to date
			if (tabName == "tabPagefpHMassBalance" && dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.MassBalance])
			{
				lastgraphshown = 2;
				MakeODMassBalancegrid();
				dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.MassBalance] = false;
			}
			// Make sure Data Analysis grid is up to date
			if (tabName == "tabPagefpHAdsData" && dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.DataAnalysis])
			{
				lastgraphshown = 3;
				MakeODDataAnalysisgrid();
				dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.DataAnalysis] = false;
				lastgraphdrawnoption[(int)CurveFitTabIndex.DataAnalysis] = cmbBxSelectAdsDataAnalysis.SelectedIndex+1;
			}
			// Make sure Adsorption grid is up to date
			if (tabName == "tabPagefpHAdsorption" && dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.AdsorptionCurves])
			{
				lastgraphshown = 4;
				MakeODAdsorptiongrid();
				dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.AdsorptionCurves] = false;
			}
			// Make sure Aqueous Species grid is up to date
			if (tabName == "tabPagefpHAqueous" && dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.AqueousSpecies])
			{
				lastgraphshown = 5;
				MakeODAqueousgrid();
				dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.AqueousSpecies] = false;
			}
			// Make sure Solids grid is up to date
			if (tabName == "tabPagefpHSolids" && dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.Solids])
			{
				lastgraphshown = 6;
				MakeODSolidsgrid();
				dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.Solids] = false;
			}
			// Make sure Gases grid is up to date
			if (tabName == "tabPagefpHGases" && dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.GaseousSpecies])
			{
				lastgraphshown = 7;
				MakeODGasesgrid();
				dataGridAndPlotsNeedUpdating[(int)CurveFitTabIndex.GaseousSpecies] = false;
			}



			string gridpHrowtemp, LCvaluetemp;
			int row2showtemp;

			if (tabName != "tabPagefpHAdsData")
			{
				for (int counter = 2; counter < speciationgridpHIf.Count; counter++) 
				{
					gridpHrowtemp = (speciationgridpHIf[counter] as List<string>)[0];
					LCvaluetemp = (speciationgridpHIf[counter] as List<string>)[(speciationgridpHIf[counter] as List<string>).Count - 1];
					if (Convert.ToDouble(gridpHrowtemp) > currentpHvalueSelected 
						|| (gridpHrowtemp == currentpHvalueSelected.ToString() && !chkBxAnalyzeEachLoop.Checked)||(gridpHrowtemp == currentpHvalueSelected.ToString() && chkBxAnalyzeEachLoop.Checked && LCvaluetemp == currentLCvalueSelected) ) 
					{
						row2showtemp = counter - 1;
						newscrollpos = row2showtemp;
						break;
					}
				}
				if (!zgHighlightIfTrue_VLineCurve && newscrollpos == 1)
				{
					newscrollpos--;
				}

			}
			else //Adsorption Data Analysis
			{
				int analysisindex = cmbBxSelectAdsDataAnalysis.SelectedIndex;
				string analysisitem = cmbBxSelectAdsDataAnalysis.Items[analysisindex].ToString();	
				string analysisitem2 = ""; // not used unless "H(+) & OH(-)"
				int analysiscomp = -1;
				if (analysisitem == "H(+) & OH(-)") 
				{
					analysisitem = "H(+)";
					analysisitem2 = "OH(-)";
				}
				for (int counter = 0; counter < listcomponent_ID.Count; counter++) 
				{
					if (analysisitem == listcomponent_ID[counter] || analysisitem2 == listcomponent_ID[counter]) 
					{
						analysiscomp = counter; // for dataanalysisArrayList index, if -1, you forgot to initiliaze dataanalysisArrayList variable
						break;
					}
				}

				for (int counter = 2; counter < (dataanalysisArrayList[analysiscomp] as System.Collections.ArrayList).Count; counter++) 
				{
					gridpHrowtemp = ((dataanalysisArrayList[analysiscomp] as System.Collections.ArrayList)[counter] as List<string>)[0];
					LCvaluetemp = ((dataanalysisArrayList[analysiscomp] as System.Collections.ArrayList)[counter] as List<string>)[5];
					if (Convert.ToDouble(gridpHrowtemp) > currentpHvalueSelected 
						|| (gridpHrowtemp == currentpHvalueSelected.ToString() && !chkBxAnalyzeEachLoop.Checked)||(gridpHrowtemp == currentpHvalueSelected.ToString() && chkBxAnalyzeEachLoop.Checked && LCvaluetemp == currentLCvalueSelected) ) 
					{
						row2showtemp = counter - 1;
						newscrollpos = row2showtemp;
						break;
					}
				}
				if (!zgHighlightIfTrue_VLineCurve && newscrollpos == 1)
				{
					newscrollpos--;
				}
			}


			scrollstep = rowsperpage / 2;
			if (scrollstep < 1) 
			{
				scrollstep = 1;
			}

			if (tabName == "tabPagefpHMassBalance") 
			{
				currentStartpHrow = currentStartpHrowlist[(int)CurveFitTabIndex.MassBalance];
				currentEndpHrow = currentEndpHrowlist[(int)CurveFitTabIndex.MassBalance];
			}
			else if (tabName == "tabPagefpHAdsData") 
			{
				rowsperpage = currentMaxpHrowdefaultData;
				currentStartpHrow = currentStartpHrowlist[(int)CurveFitTabIndex.DataAnalysis];
				currentEndpHrow = currentEndpHrowlist[(int)CurveFitTabIndex.DataAnalysis];
			}
			else if (tabName == "tabPagefpHAdsorption") 
			{
				currentStartpHrow = currentStartpHrowlist[(int)CurveFitTabIndex.AdsorptionCurves];
				currentEndpHrow = currentEndpHrowlist[(int)CurveFitTabIndex.AdsorptionCurves];
			}
			else if (tabName == "tabPagefpHAqueous") 
			{
				currentStartpHrow = currentStartpHrowlist[(int)CurveFitTabIndex.AqueousSpecies];
				currentEndpHrow = currentEndpHrowlist[(int)CurveFitTabIndex.AqueousSpecies];
			}
			else if (tabName == "tabPagefpHSolids") 
			{
				currentStartpHrow = currentStartpHrowlist[(int)CurveFitTabIndex.Solids];
				currentEndpHrow = currentEndpHrowlist[(int)CurveFitTabIndex.Solids];
			}
			else if (tabName == "tabPagefpHGases") 
			{
				currentStartpHrow = currentStartpHrowlist[(int)CurveFitTabIndex.GaseousSpecies];
				currentEndpHrow = currentEndpHrowlist[(int)CurveFitTabIndex.GaseousSpecies];
			}
			else if (tabName == "tabPageTitration") 
			{
				currentStartpHrow = currentStartpHrowlist[(int)CurveFitTabIndex.Titration];
				currentEndpHrow = currentEndpHrowlist[(int)CurveFitTabIndex.Titration];
			}
			else if (tabName == "tabPageGraphOptions") 
			{
				lasttabopenned = 1;
			}

			if (tabName == "tabPagefpHMassBalance" && cmbBxSelectMBIon.SelectedItem.ToString() != "Error Summary") 
			{
				ignoreedits = true;
				ckBxChargeBalance_autoZoomIn.Checked = false;
				ckBxChargeBalance_autoZoomIn.Hide();
				ignoreedits = false;
			}	
			if (newscrollpos < currentStartpHrow || newscrollpos > currentEndpHrow) 
			{
				currentEndpHrow = newscrollpos + scrollstep;
				if (currentEndpHrow > currentMaxpHrow) 
				{
					currentEndpHrow = currentMaxpHrow;
				}
				currentStartpHrow = currentEndpHrow - rowsperpage;
				if (currentStartpHrow < 0) 
				{
					currentStartpHrow = 0;
					currentEndpHrow = rowsperpage;
					if (currentEndpHrow > currentMaxpHrow) 
					{
						currentEndpHrow = currentMaxpHrow;
					}
				}
				newRow = true;
			}

		    if (tabName == "tabPageOptParameters")
			{
				zedGraphAdsOptimize.Show();
				zedGraphAdsorption.Hide();
				zedGraphAqueousSpecies.Hide();
				zedGraphSolids.Hide();
				zedGraphGases.Hide();
				zedGraphpepH.Hide();
				zedGraphTitration.Hide();
				zedGraphMassBalance.Hide();

				lasttabopenned = 0;
				lastgraphshown = 0;
				if (Program.showlegend)
				{
					zgModelFit.Legend.IsVisible = false;
					if (newscrollpos < 1) 
					{
						zedGraphAdsOptimize.Refresh();
					}
				}
				if (newscrollpos > 0) 
				{
					zgHighlightDataPointCurve.Clear();
					zgHighlightVLineCurve_Data.Clear();
					zedGraphAdsOptimize.Refresh();
					lastpHrowselectedonODgrids = newscrollpos;
				}

				HighlightpointandVLine(currentpHvalueSelected,0,0);

				if (!chkBx_pHmax.Checked) 
				{
					txtBx_pHmax.Text = zgModelFit.XAxis.Scale.Max.ToString();
				}
				if (!chkBx_pHmin.Checked) 
				{
					txtBx_pHmin.Text = zgModelFit.XAxis.Scale.Min.ToString();
				}				
				if (!chkbx_pHincr.Checked) 
				{
					txtBx_pHincr.Text = zgModelFit.XAxis.Scale.MajorStep.ToString();
				}	
			}
			else if (tabName == "tabPagefpHMassBalance")
			{
				lasttabopenned = 2;
				lastgraphshown = 2;

				if (!chkBxShowpHonXaxis.Checked) 
				{
					concmaxtext = zgMassBalanceResults.XAxis.Scale.Max.ToString();
					concmintext = zgMassBalanceResults.XAxis.Scale.Min.ToString();
					concincrtext = zgMassBalanceResults.XAxis.Scale.MajorStep.ToString();
					pHmaxtext = zgMassBalanceResults.YAxis.Scale.Max.ToString();
					pHmintext = zgMassBalanceResults.YAxis.Scale.Min.ToString();
					pHincrtext = zgMassBalanceResults.YAxis.Scale.MajorStep.ToString();
				}
				else 
				{
					concmaxtext = zgMassBalanceResults.YAxis.Scale.Max.ToString();
					concmintext = zgMassBalanceResults.YAxis.Scale.Min.ToString();
					concincrtext = zgMassBalanceResults.YAxis.Scale.MajorStep.ToString();
					pHmaxtext = zgMassBalanceResults.XAxis.Scale.Max.ToString();
					pHmintext = zgMassBalanceResults.XAxis.Scale.Min.ToString();
					pHincrtext = zgMassBalanceResults.XAxis.Scale.MajorStep.ToString();
				}
				if (SyncAxisTextBoxes(concmaxtext, concmintext, concincrtext, pHmaxtext, pHmintext, pHincrtext)) 
				{
					graphdrawn = true;
				}
				if (lastgraphdrawnoption[(int)CurveFitTabIndex.MassBalance] != cmbBxSelectMBIon.SelectedIndex+1 || newRow) 
				{
					MakeODMassBalancegrid();
				} 
				if (graphdrawn)
				{
					UpdateODplots();
				}
				if (!zgHighlightIfTrue_VLineCurve) 
				{
					dataGridfpHOD_MB.CurrentCell = dataGridfpHOD_MB[0, 0];
					dataGridfpHOD_MB.Rows[0].Selected = true;
				}
				else if (newscrollpos - currentStartpHrow < dataGridfpHOD_MB.RowCount && newscrollpos - currentStartpHrow > -1) 
				{
					dataGridfpHOD_MB.CurrentCell = dataGridfpHOD_MB[0, newscrollpos - currentStartpHrow];
					dataGridfpHOD_MB.Rows[newscrollpos - currentStartpHrow].Selected = true;
				}
				HighlightpointandVLine(currentpHvalueSelected,lastLChighlighted,(int)CurveFitTabIndex.MassBalance);
				zedGraphAdsOptimize.Hide();
				zedGraphAdsorption.Hide();
				zedGraphAqueousSpecies.Hide();
				zedGraphSolids.Hide();
				zedGraphGases.Hide();
				zedGraphpepH.Hide();
				zedGraphTitration.Hide();
				zedGraphMassBalance.Show();
				lastgraphdrawnoption[(int)CurveFitTabIndex.MassBalance] = cmbBxSelectMBIon.SelectedIndex+1;
				dataGridfpHOD_MB.Focus();
				zedGraphMassBalance.Refresh();
			}
			else if (tabName == "tabPagefpHAdsData")
			{
				lasttabopenned = 3;
				lastgraphshown = 3;
				if (lastgraphdrawnoption[(int)CurveFitTabIndex.DataAnalysis] != cmbBxSelectAdsDataAnalysis.SelectedIndex + 1) 
				{
					MakeODDataAnalysisgrid();
				}

				int analysisindex = cmbBxSelectAdsDataAnalysis.SelectedIndex;
				int analysiscomp = -1;
				HighlightpointandVLine(currentpHvalueSelected, 0, 3);			
				if (analysisindex == -1) {
					return;
				}
				string analysisitem = cmbBxSelectAdsDataAnalysis.Items[analysisindex].ToString();
				string analysisitem2 = ""; // not used unless "H(+) & OH(-)"
				if (analysisitem == "H(+) & OH(-)") 
				{
					analysisitem = "H(+)";
					analysisitem2 = "OH(-)";
				}
				
				for (int counter = 0; counter < listcomponent_ID.Count; counter++) 
				{
					if (analysisitem == listcomponent_ID[counter] || analysisitem2 == listcomponent_ID[counter]) 
					{
						analysiscomp = counter; // for dataanalysisArrayList index, if -1, you forgot to initiliaze dataanalysisArrayList variable
						break;
					}
				}
				grpBxAdsDataAnalysis.Text = "Adsorption Data Analysis (n = " + listadsorbedcomponent_Ndatapoints[analysiscomp] + ")";
				if (redoxCanExist) 
				{
					grpBxAdsDataAnalysis.Text = grpBxAdsDataAnalysis.Text + ";           pe = " + redoxValue_pe + " ; Eh = " + redoxValue_Eh + " volts";
				}

				int analysisloopend = ((dataanalysisArrayList[analysiscomp] as System.Collections.ArrayList)[0] as List<string>).Count - 1;
				for (int counter = 1; counter < (dataanalysisArrayList[analysiscomp] as System.Collections.ArrayList).Count - 1; counter++) 
				{
					LCvaluetemp = ((dataanalysisArrayList[analysiscomp] as System.Collections.ArrayList)[counter + 1] as List<string>)[analysisloopend];
					gridpHrowtemp = ((dataanalysisArrayList[analysiscomp] as System.Collections.ArrayList)[counter + 1] as List<string>)[0];

					if (Convert.ToDouble(gridpHrowtemp) > Convert.ToDouble(currentpHvalueSelected) 
						|| (gridpHrowtemp == currentpHvalueSelected.ToString() && !chkBxAnalyzeEachLoop.Checked)) 
					{
						row2showtemp = counter;
						newscrollpos = row2showtemp;
						break;
					}
					else if((gridpHrowtemp == currentpHvalueSelected.ToString() && chkBxAnalyzeEachLoop.Checked && LCvaluetemp == currentLCvalueSelected) )
					{
						row2showtemp = counter;
						newscrollpos = row2showtemp;
						break;
					}
					else if (Convert.ToDouble(gridpHrowtemp) < Convert.ToDouble(currentpHvalueSelected))
					{
						newscrollpos = counter;
					}
				}

				if (newscrollpos < currentStartpHrowlist[(int)CurveFitTabIndex.DataAnalysis] || newscrollpos > currentEndpHrowlist[(int)CurveFitTabIndex.DataAnalysis]) 
				{
					currentEndpHrow = newscrollpos + scrollstep;
					if (currentEndpHrow > currentMaxpHrowData) 
					{
						currentEndpHrow = currentMaxpHrowData;
					}
					currentStartpHrow = currentEndpHrow - currentMaxpHrowdefaultData;
					if (currentStartpHrow < 0) 
					{
						currentStartpHrow = 0;
						currentEndpHrow = currentMaxpHrowdefaultData;
						if (currentEndpHrow > currentMaxpHrowData) 
						{
							currentEndpHrow = currentMaxpHrowData;
						}
					}
					newRow = true;
				}
				newscrollpos = newscrollpos - currentStartpHrow;
				
				if (newRow) 
				{
					MakeODDataAnalysisgrid();
				}
				if (newscrollpos < dataGridfpHOD_AdsorptionDataAnalysis.RowCount && newscrollpos > -1) 
				{
					dataGridfpHOD_AdsorptionDataAnalysis.CurrentCell = dataGridfpHOD_AdsorptionDataAnalysis[0, newscrollpos];
					dataGridfpHOD_AdsorptionDataAnalysis.Rows[newscrollpos].Selected = true;
					dataGridfpHOD_AdsorptionDataAnalysis.Focus();
				}
				if (Program.showlegend)
				{
					zgModelFit.Legend.IsVisible = true;
					zgModelFit.Legend.Border.IsVisible = false;
					zgModelFit.Legend.FontSpec.Size = (float)9;
					zedGraphAdsOptimize.Refresh();
				}

				if (!chkBx_pHmax.Checked) 
				{
					txtBx_pHmax.Text = zgModelFit.XAxis.Scale.Max.ToString();
				}
				if (!chkBx_pHmin.Checked) 
				{
					txtBx_pHmin.Text = zgModelFit.XAxis.Scale.Min.ToString();
				}				
				if (!chkbx_pHincr.Checked) 
				{
					txtBx_pHincr.Text = zgModelFit.XAxis.Scale.MajorStep.ToString();
				}	

				zedGraphAdsOptimize.Show();
				zedGraphAdsorption.Hide();
				zedGraphAqueousSpecies.Hide();
				zedGraphSolids.Hide();
				zedGraphGases.Hide();
				zedGraphpepH.Hide();
				zedGraphTitration.Hide();
				zedGraphMassBalance.Hide();
				lastgraphdrawnoption[(int)CurveFitTabIndex.DataAnalysis] = cmbBxSelectAdsDataAnalysis.SelectedIndex + 1;
				dataGridfpHOD_AdsorptionDataAnalysis.Focus();
			}
			else if (tabName == "tabPagefpHAdsorption")
			{
				
				string gridcol2name2D = cmbBxSelectAqueousIon.SelectedItem.ToString();		
				string tempname; 
				bool solidsexist = false;
				string DisplayUnits, AdsUnists;

				for (int counter = 0; counter < cmbBxSelectAdsorption.Items.Count; counter++) 
				{
					tempname = cmbBxSelectAdsorption.Items[counter].ToString();
					if (gridcol2name2D == tempname) 
					{
						solidsexist = true;
					}
				}
				if (!solidsexist && !gasesCanExist) 
				{
					chkBxIncludeSolidsAtAds.Checked = false;
					chkBxIncludeSolidsAtAds.Hide();
				}
				else 
				{
					chkBxIncludeSolidsAtAds.Show();
				}
				DisplayUnits = cmbBxDisplayUnits.SelectedItem.ToString();
				AdsUnists = cmbBxAdsorptionUnits.SelectedItem.ToString();
				rdBtAdsorptionPlotConc.Text = "plot { " + DisplayUnits + " }";
				if (AdsUnists == DisplayUnits) 
				{
					if (rdBtAdsorptionPlotConcAlt.Checked) 
					{
						ignoreedits = true;
						rdBtAdsorptionPlotConcAlt.Checked = false;
						rdBtAdsorptionPlotConc.Checked = true;
						ignoreedits = false;
					}
					rdBtAdsorptionPlotConcAlt.Hide();
				}
				else 
				{
					rdBtAdsorptionPlotConcAlt.Text = "plot { " + AdsUnists + " }";
					rdBtAdsorptionPlotConcAlt.Show();
				}
				lasttabopenned = 4;
				lastgraphshown = 4;
				if (lastgraphdrawnoption[(int)CurveFitTabIndex.AdsorptionCurves] != cmbBxSelectAdsorption.SelectedIndex+1 || newRow) 
				{
					MakeODAdsorptiongrid();
				} 
				if (!zgHighlightIfTrue_VLineCurve) 
				{
					dataGridfpHOD_Adsorbed.CurrentCell = dataGridfpHOD_Adsorbed[0, 0];
					dataGridfpHOD_Adsorbed.Rows[0].Selected = true;
				}
				else if (newscrollpos - currentStartpHrow < dataGridfpHOD_Adsorbed.RowCount && newscrollpos - currentStartpHrow > -1) 
				{
					dataGridfpHOD_Adsorbed.CurrentCell = dataGridfpHOD_Adsorbed[0, newscrollpos - currentStartpHrow];
					dataGridfpHOD_Adsorbed.Rows[newscrollpos - currentStartpHrow].Selected = true;

				}
				HighlightpointandVLine(currentpHvalueSelected,lastLChighlighted,(int)CurveFitTabIndex.AdsorptionCurves);
				zedGraphAdsOptimize.Hide();
				zedGraphAdsorption.Show();
				zedGraphAqueousSpecies.Hide();
				zedGraphSolids.Hide();
				zedGraphGases.Hide();
				zedGraphpepH.Hide();
				zedGraphTitration.Hide();
				zedGraphMassBalance.Hide();
				lastgraphdrawnoption[(int)CurveFitTabIndex.AdsorptionCurves] = (cmbBxSelectAdsorption.SelectedIndex)+1;
				dataGridfpHOD_Adsorbed.Focus();
				zedGraphAdsorption.Refresh();
			}
			else if (tabName == "tabPagefpHAqueous")
			{
				string gridcol2name2D = cmbBxSelectAqueousIon.SelectedItem.ToString();		
				string tempname; 
				bool solidsexist = false;

				for (int counter = 0; counter < cmbBxSelectSolidIon.Items.Count; counter++) 
				{
					tempname = cmbBxSelectSolidIon.Items[counter].ToString();
					if (gridcol2name2D == tempname) 
					{
						solidsexist = true;
					}
				}
				if (!solidsexist && !gasesCanExist) 
				{
					chkBxIncludeSolids.Checked = false;
					chkBxIncludeSolids.Hide();
				}
				else 
				{
					chkBxIncludeSolids.Show();
				}
				if (lasttabopenned == 8 && lastgraphdrawnoption[(int)CurveFitTabIndex.AqueousSpecies] != cmbBxSelectAqueousIon.SelectedIndex+1) 
				{
					graphdrawn = true;
				}
				lasttabopenned = 5;
				lastgraphshown = 5;
				if (!chkBxShowpHonXaxis.Checked) 
				{
					concmaxtext = zgAqueousResults.XAxis.Scale.Max.ToString();
					concmintext = zgAqueousResults.XAxis.Scale.Min.ToString();
					concincrtext = zgAqueousResults.XAxis.Scale.MajorStep.ToString();
					pHmaxtext = zgMassBalanceResults.YAxis.Scale.Max.ToString();
					pHmintext = zgMassBalanceResults.YAxis.Scale.Min.ToString();
					pHincrtext = zgMassBalanceResults.YAxis.Scale.MajorStep.ToString();
				}
				else 
				{
					concmaxtext = zgAqueousResults.YAxis.Scale.Max.ToString();
					concmintext = zgAqueousResults.YAxis.Scale.Min.ToString();
					concincrtext = zgAqueousResults.YAxis.Scale.MajorStep.ToString();
					pHmaxtext = zgMassBalanceResults.XAxis.Scale.Max.ToString();
					pHmintext = zgMassBalanceResults.XAxis.Scale.Min.ToString();
					pHincrtext = zgMassBalanceResults.XAxis.Scale.MajorStep.ToString();
				}
				if (SyncAxisTextBoxes(concmaxtext, concmintext, concincrtext, pHmaxtext, pHmintext, pHincrtext)) 
				{
					graphdrawn = true;
				}

				if (lastgraphdrawnoption[(int)CurveFitTabIndex.AqueousSpecies] != cmbBxSelectAqueousIon.SelectedIndex+1 || newRow) 
				{
					MakeODAqueousgrid();
					graphdrawn = false;
				} 
				if (graphdrawn) 
				{
					UpdateODplots();
				}
				if (!zgHighlightIfTrue_VLineCurve) 
				{
					dataGridfpHOD_Aqueous.CurrentCell = dataGridfpHOD_Aqueous[0, 0];
					dataGridfpHOD_Aqueous.Rows[0].Selected = true;
				}
				else if (newscrollpos - currentStartpHrow < dataGridfpHOD_Aqueous.RowCount && newscrollpos - currentStartpHrow > -1) 
				{
					dataGridfpHOD_Aqueous.CurrentCell = dataGridfpHOD_Aqueous[0, newscrollpos - currentStartpHrow];
					dataGridfpHOD_Aqueous.Rows[newscrollpos - currentStartpHrow].Selected = true;

				}
				HighlightpointandVLine(currentpHvalueSelected,lastLChighlighted,(int)CurveFitTabIndex.AqueousSpecies);
				zedGraphAdsOptimize.Hide();
				zedGraphAdsorption.Hide();
				zedGraphAqueousSpecies.Show();
				zedGraphSolids.Hide();
				zedGraphGases.Hide();
				zedGraphpepH.Hide();
				zedGraphTitration.Hide();
				zedGraphMassBalance.Hide();
				lastgraphdrawnoption[(int)CurveFitTabIndex.AqueousSpecies] = cmbBxSelectAqueousIon.SelectedIndex+1;
				zedGraphAqueousSpecies.Refresh();
				dataGridfpHOD_Aqueous.Focus();
			}
			else if (tabName == "tabPagefpHSolids") 
			{
				if (cmbBxSelectSolidIon.SelectedItem.ToString() == "ALL Solids" && rdBtSolidsPlotPercent.Checked) 
				{
					chkBxIncludeAqueous.Visible = false;
				}
				if (cmbBxSelectSolidIon.SelectedItem.ToString() == "log(SI)") 
				{
					panelSelectSolidsStandard.Visible = false;
					panelSelectSolidslogSI.Visible = true;
				}
				else 
				{
					panelSelectSolidsStandard.Visible = true;
					panelSelectSolidslogSI.Visible = false;
				}
				lasttabopenned = 6;
				lastgraphshown = 6;
				if (!chkBxShowpHonXaxis.Checked) 
				{
					concmaxtext = zgSolidsResults.XAxis.Scale.Max.ToString();
					concmintext = zgSolidsResults.XAxis.Scale.Min.ToString();
					concincrtext = zgSolidsResults.XAxis.Scale.MajorStep.ToString();
					pHmaxtext = zgMassBalanceResults.YAxis.Scale.Max.ToString();
					pHmintext = zgMassBalanceResults.YAxis.Scale.Min.ToString();
					pHincrtext = zgMassBalanceResults.YAxis.Scale.MajorStep.ToString();
				}
				else 
				{
					concmaxtext = zgSolidsResults.YAxis.Scale.Max.ToString();
					concmintext = zgSolidsResults.YAxis.Scale.Min.ToString();
					concincrtext = zgSolidsResults.YAxis.Scale.MajorStep.ToString();
					pHmaxtext = zgMassBalanceResults.XAxis.Scale.Max.ToString();
					pHmintext = zgMassBalanceResults.XAxis.Scale.Min.ToString();
					pHincrtext = zgMassBalanceResults.XAxis.Scale.MajorStep.ToString();
				}
				if (SyncAxisTextBoxes(concmaxtext, concmintext, concincrtext, pHmaxtext, pHmintext, pHincrtext)) 
				{
					graphdrawn = true;
				}
				if (lastgraphdrawnoption[(int)CurveFitTabIndex.Solids] == -1111) 
				{
					if (cmbBxSelectSolidIon.Items.Count > 2 && showmenuitemALLSOLIDS) 
					{
						lastgraphdrawnoption[(int)CurveFitTabIndex.Solids] = 1;
						cmbBxSelectSolidIon.SelectedIndex = 1;
					}
					else 
					{
						lastgraphdrawnoption[(int)CurveFitTabIndex.Solids] = 0;
						cmbBxSelectSolidIon.SelectedIndex = 0;
					}
				}
				if (lastgraphdrawnoption[(int)CurveFitTabIndex.Solids] != cmbBxSelectSolidIon.SelectedIndex+1 || newRow) 
				{
					MakeODSolidsgrid();
					graphdrawn = false;
				} 
				if (graphdrawn) 
				{
					UpdateODplots();
				}
				if (!zgHighlightIfTrue_VLineCurve) 
				{
					dataGridfpHOD_Solids.CurrentCell = dataGridfpHOD_Solids[0, 0];
					dataGridfpHOD_Solids.Rows[0].Selected = true;
				}
				else if (newscrollpos - currentStartpHrow < dataGridfpHOD_Solids.RowCount && newscrollpos - currentStartpHrow > -1) 
				{
					dataGridfpHOD_Solids.CurrentCell = dataGridfpHOD_Solids[0, newscrollpos - currentStartpHrow];
					dataGridfpHOD_Solids.Rows[newscrollpos - currentStartpHrow].Selected = true;
				}
				HighlightpointandVLine(currentpHvalueSelected,lastLChighlighted,(int)CurveFitTabIndex.Solids);
				zedGraphAdsOptimize.Hide();
				zedGraphAdsorption.Hide();
				zedGraphAqueousSpecies.Hide();
				zedGraphSolids.Show();
				zedGraphGases.Hide();
				zedGraphpepH.Hide();
				zedGraphTitration.Hide();
				zedGraphMassBalance.Hide();
				lastgraphdrawnoption[(int)CurveFitTabIndex.Solids] = cmbBxSelectSolidIon.SelectedIndex+1;
				zedGraphSolids.Refresh();
				dataGridfpHOD_Solids.Focus();
			}
			else if (tabName == "tabPagefpHGases")
			{
				if (lasttabopenned == 8) 
				{
					(curveSetLCerror_ResultsData[(int)AdjustableParams.K_H2O] as PointPairList).Clear();
					(curveSetIerror_ResultsData[(int)AdjustableParams.K_H2O] as PointPairList).Clear();					


					if(cmbBxSelectGasSpecies.SelectedItem.ToString()=="total V" || cmbBxSelectGasSpecies.SelectedItem.ToString() == "total P")					
					{
						PlotODGasesgrid(cmbBxSelectGasSpecies.SelectedIndex,true);
					}
					else
					{

						for(int i=0;i<zgGasesResultsList.Count ; i++)
						{
							if(i==zgGasesResultsList.Count-1)
							{
								PlotODGasesgrid(zgGasesResultsList[i],true);
							}
							else
							{
								PlotODGasesgrid(zgGasesResultsList[i],false);

							}
						}
					}
				}
				lasttabopenned = 7;
				lastgraphshown = 7;
				if (!chkBxShowpHonXaxis.Checked) 
				{
					concmaxtext = zgGasesResults.XAxis.Scale.Max.ToString();
					concmintext = zgGasesResults.XAxis.Scale.Min.ToString();
					concincrtext = zgGasesResults.XAxis.Scale.MajorStep.ToString();
					pHmaxtext = zgMassBalanceResults.YAxis.Scale.Max.ToString();
					pHmintext = zgMassBalanceResults.YAxis.Scale.Min.ToString();
					pHincrtext = zgMassBalanceResults.YAxis.Scale.MajorStep.ToString();
				}
				else 
				{
					concmaxtext = zgGasesResults.YAxis.Scale.Max.ToString();
					concmintext = zgGasesResults.YAxis.Scale.Min.ToString();
					concincrtext = zgGasesResults.YAxis.Scale.MajorStep.ToString();
					pHmaxtext = zgMassBalanceResults.XAxis.Scale.Max.ToString();
					pHmintext = zgMassBalanceResults.XAxis.Scale.Min.ToString();
					pHincrtext = zgMassBalanceResults.XAxis.Scale.MajorStep.ToString();
				}
				if (SyncAxisTextBoxes(concmaxtext, concmintext, concincrtext, pHmaxtext, pHmintext, pHincrtext)) 
				{
					graphdrawn = true;
				}
				if (lastgraphdrawnoption[(int)CurveFitTabIndex.GaseousSpecies] != cmbBxSelectGasSpecies.SelectedIndex+1 || newRow) 
				{
					MakeODGasesgrid();
					graphdrawn = false;
				} 			
				else if (graphdrawn) 
				{
					UpdateODplots();
				}
				if (!zgHighlightIfTrue_VLineCurve) 
				{
					dataGridfpHOD_Gases.CurrentCell = dataGridfpHOD_Gases[0, 0];
					dataGridfpHOD_Gases.Rows[0].Selected = true;
				}
				else if (newscrollpos - currentStartpHrow < dataGridfpHOD_Gases.RowCount && newscrollpos - currentStartpHrow > -1) 
				{
					dataGridfpHOD_Gases.CurrentCell = dataGridfpHOD_Gases[0, newscrollpos - currentStartpHrow];
					dataGridfpHOD_Gases.Rows[newscrollpos - currentStartpHrow].Selected = true;
				}
				HighlightpointandVLine(currentpHvalueSelected,lastLChighlighted,(int)CurveFitTabIndex.GaseousSpecies);
				zedGraphAdsOptimize.Hide();
				zedGraphAdsorption.Hide();
				zedGraphAqueousSpecies.Hide();
				zedGraphSolids.Hide();
				zedGraphGases.Show();
				zedGraphpepH.Hide();
				zedGraphTitration.Hide();
				zedGraphMassBalance.Hide();
				lastgraphdrawnoption[(int)CurveFitTabIndex.GaseousSpecies] = cmbBxSelectGasSpecies.SelectedIndex+1;
				if(cmbBxSelectGasSpecies.SelectedItem.ToString()!= "total V" && cmbBxSelectGasSpecies.SelectedItem.ToString()!="total P")
				{
					lastgraphdrawnVP_backup = cmbBxSelectGasSpecies.SelectedIndex;
				}
				zedGraphGases.Refresh();
				dataGridfpHOD_Gases.Focus();
			}
			else if (tabName == "tabPagepepH")
			{
				lasttabopenned = 8;
				lastgraphshown = 8;
				zgHighlightHLineCurve_pepH.Clear();
				if (rdBnUsingpevalues.Checked) 
				{
					zgHighlightHLineCurve_pepH.AddPoint(0.0,redoxValue_pe);
					zgHighlightHLineCurve_pepH.AddPoint(14.0,redoxValue_pe);
				}
				else 
				{
					zgHighlightHLineCurve_pepH.AddPoint(0.0,redoxValue_Eh);
					zgHighlightHLineCurve_pepH.AddPoint(14.0,redoxValue_Eh);
				}
				zedGraphAdsOptimize.Hide();
				zedGraphAdsorption.Hide();
				zedGraphAqueousSpecies.Hide();
				zedGraphSolids.Hide();
				zedGraphGases.Hide();
				zedGraphTitration.Hide();
				zedGraphpepH.Show();
				zedGraphMassBalance.Hide();
			}
			else if (tabName == "tabPageTitration")
			{
				lasttabopenned = 9;
				lastgraphshown = 9;
				HighlightpointandVLine(currentpHvalueSelected,lastLChighlighted,(int)CurveFitTabIndex.Titration);
				if (lastgriddrawnoption[(int)CurveFitTabIndex.Titration] == -1111) 
				{
					MakeODTitrationgrid();
				}
				if (!zgHighlightIfTrue_VLineCurve) 
				{
					dataGridfpHOD_Titration.CurrentCell = dataGridfpHOD_Titration[0, 0];
					dataGridfpHOD_Titration.Rows[0].Selected = true;
				}
				else if (newscrollpos - currentStartpHrow < dataGridfpHOD_Titration.RowCount && newscrollpos - currentStartpHrow > -1) 
				{
					dataGridfpHOD_Titration.CurrentCell = dataGridfpHOD_Titration[0, newscrollpos - currentStartpHrow];
					dataGridfpHOD_Titration.Rows[newscrollpos - currentStartpHrow].Selected = true;
				}
				zedGraphAdsOptimize.Hide();
				zedGraphAdsorption.Hide();
				zedGraphAqueousSpecies.Hide();
				zedGraphSolids.Hide();
				zedGraphGases.Hide();
				zedGraphTitration.Show();
				zedGraphpepH.Hide();
				zedGraphMassBalance.Hide();
				zedGraphTitration.Refresh();
			}
		}

		// Copies the chart's axis values into the range boxes; returns true when a locked box differs from the chart
		private bool SyncAxisTextBoxes(string concmaxtext, string concmintext, string concincrtext, string pHmaxtext, string pHmintext, string pHincrtext)
		{
			bool lockedDiffers = false;
			if (SyncAxisTextBox(txtBx_Concmax, chkBx_Concmax, concmaxtext)) 
			{
				lockedDiffers = true;
			}
			if (SyncAxisTextBox(txtBx_Concmin, chkBx_Concmin, concmintext)) 
			{
				lockedDiffers = true;
			}
			if (SyncAxisTextBox(txtBx_Concincr, chkBx_Concincr, concincrtext)) 
			{
				lockedDiffers = true;
			}
			if (SyncAxisTextBox(txtBx_pHmax, chkBx_pHmax, pHmaxtext)) 
			{
				lockedDiffers = true;
			}
			if (SyncAxisTextBox(txtBx_pHmin, chkBx_pHmin, pHmintext)) 
			{
				lockedDiffers = true;
			}
			if (SyncAxisTextBox(txtBx_pHincr, chkbx_pHincr, pHincrtext)) 
			{
				lockedDiffers = true;
			}
			return lockedDiffers;
		}

		private bool SyncAxisTextBox(TextBox textBox, CheckBox lockBox, string value)
		{
			if (value == textBox.Text) 
			{
				return false;
			}
			if (lockBox.Checked) 
			{
				return true;
			}
			textBox.Text = value;
			return false;
		}
	}
}
