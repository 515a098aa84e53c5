/*
 * Applies stored per-component symbol and line styles to the ZedGraph fit plot, fits the selected
 * pK and Γmax model parameters to the adsorption data, and redraws the model on request.
 * SymbolEdit pushes the static style lists, indexed by adsorbed component, onto
 * pointSetAdsorption, curveSetComponents, the four result curve sets and the fit grid.
 * BtnOptimize_Click runs a coordinate search: it steps one selected grid value at a time, calls
 * DrawthePredictedCurve, sums the per-component squared-error lists and reverses and shrinks the
 * step whenever that sum rises. Each accepted value is written both to
 * dataGridIonAdsModelParameters and to ControlCenter.ionExchangeModel for the current set, so the
 * two must stay row-aligned. BtnDraw_Click redraws once and records the settings the drawing used.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using ZedGraph;
using System.Drawing;

namespace SyroZo
{
	public partial class ModelFitOptimization : Form
	{
		private void SymbolEdit()
		{
			// Clears the shared edit flag before the styles are reapplied.
			ModelFitOptimization.symbolswereedited = false;
			// Counts components whose fit row is hidden, so that i - num maps a component index to
			// its visible grid row; with component 1 hidden, component 2 shows in row 1.
			int num = 0;
			for (int i = 0; i < ModelFitOptimization.listadsorbedcomponent_ID.Count; i++)
			{
				if (ModelFitOptimization.listadsorbedcomponent_showFitRow[i])
				{
					// Any symbol name that matches none of the listed names falls through to
					// SymbolType.None.
					if (ModelFitOptimization.listadsorbedcomponent_symbolname[i] == "Circle")
					{
						(this.pointSetAdsorption[i] as LineItem).Symbol.Type = SymbolType.Circle;
					}
					else
					{
						if (ModelFitOptimization.listadsorbedcomponent_symbolname[i] == "Diamond")
						{
							(this.pointSetAdsorption[i] as LineItem).Symbol.Type = SymbolType.Diamond;
						}
						else
						{
							if (ModelFitOptimization.listadsorbedcomponent_symbolname[i] == "HDash")
							{
								(this.pointSetAdsorption[i] as LineItem).Symbol.Type = SymbolType.HDash;
							}
							else
							{
								if (ModelFitOptimization.listadsorbedcomponent_symbolname[i] == "Plus")
								{
									(this.pointSetAdsorption[i] as LineItem).Symbol.Type = SymbolType.Plus;
								}
								else
								{
									if (ModelFitOptimization.listadsorbedcomponent_symbolname[i] == "Square")
									{
										(this.pointSetAdsorption[i] as LineItem).Symbol.Type = SymbolType.Square;
									}
									else
									{
										if (ModelFitOptimization.listadsorbedcomponent_symbolname[i] == "Star")
										{
											(this.pointSetAdsorption[i] as LineItem).Symbol.Type = SymbolType.Star;
										}
										else
										{
											if (ModelFitOptimization.listadsorbedcomponent_symbolname[i] == "Triangle")
											{
												(this.pointSetAdsorption[i] as LineItem).Symbol.Type = SymbolType.Triangle;
											}
											else
											{
												if (ModelFitOptimization.listadsorbedcomponent_symbolname[i] == "TriangleDown")
												{
													(this.pointSetAdsorption[i] as LineItem).Symbol.Type = SymbolType.TriangleDown;
												}
												else
												{
													if (ModelFitOptimization.listadsorbedcomponent_symbolname[i] == "VDash")
													{
														(this.pointSetAdsorption[i] as LineItem).Symbol.Type = SymbolType.VDash;
													}
													else
													{
														if (ModelFitOptimization.listadsorbedcomponent_symbolname[i] == "XCross")
														{
															(this.pointSetAdsorption[i] as LineItem).Symbol.Type = SymbolType.XCross;
														}
														else
														{
															(this.pointSetAdsorption[i] as LineItem).Symbol.Type = SymbolType.None;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
					if (ModelFitOptimization.listadsorbedcomponent_symbolsolidfill[i])
					{
						(this.pointSetAdsorption[i] as LineItem).Symbol.Fill.Type = FillType.Solid;
					}
					else
					{
						(this.pointSetAdsorption[i] as LineItem).Symbol.Fill.Type = FillType.None;
					}
					// The color, line width and dash lists may be shorter than the component list,
					// so each is bounds-checked before use.
					if (i < ModelFitOptimization.listadsorbedcomponent_color.Count)
					{
						(this.pointSetAdsorption[i] as LineItem).Color = ModelFitOptimization.listadsorbedcomponent_color[i];
					}
					// A blank size keeps the symbol's current size; a non-numeric entry makes
					// float.Parse throw.
					if (ModelFitOptimization.listadsorbedcomponent_symbolsize[i].Trim() != "")
					{
						(this.pointSetAdsorption[i] as LineItem).Symbol.Size = float.Parse(ModelFitOptimization.listadsorbedcomponent_symbolsize[i]);
					}
					if (i < ModelFitOptimization.curveSetComponents.Count && i < ModelFitOptimization.listadsorbedcomponent_linewidth.Count)
					{
						(ModelFitOptimization.curveSetComponents[i] as LineItem).Line.Width = float.Parse(ModelFitOptimization.listadsorbedcomponent_linewidth[i]);
					}
					if (i < ModelFitOptimization.curveSetComponents.Count && i < ModelFitOptimization.listadsorbedcomponent_color.Count)
					{
						(ModelFitOptimization.curveSetComponents[i] as LineItem).Line.Color = ModelFitOptimization.listadsorbedcomponent_color[i];
					}
					if (i < ModelFitOptimization.curveSetComponents.Count && i < ModelFitOptimization.listadsorbedcomponent_linedash.Count)
					{
						(ModelFitOptimization.curveSetComponents[i] as LineItem).Line.Style = ModelFitOptimization.listadsorbedcomponent_linedash[i];
					}
					// Grid column 2 shows the symbol text in the component color, and column 4
					// uses the color as its background.
					this.dataGridAdsorptionDataToShowFit[2, i - num].Value = ModelFitOptimization.listadsorbedcomponent_symbol[i];
					if (i < ModelFitOptimization.listadsorbedcomponent_color.Count)
					{
						this.dataGridAdsorptionDataToShowFit[2, i - num].Style.ForeColor = ModelFitOptimization.listadsorbedcomponent_color[i];
						this.dataGridAdsorptionDataToShowFit[4, i - num].Style.BackColor = ModelFitOptimization.listadsorbedcomponent_color[i];
					}
				}
				else
				{
					// Hidden components are skipped for styling but still shift the grid row
					// offset.
					num++;
				}
			}
			// Species result curves are restyled only when all four result curve sets have one
			// curve per species.
			if (this.curveSetAdsorptionResults.Count == this.listspecies_ID.Count && this.curveSetAqueousResults.Count == this.listspecies_ID.Count && this.curveSetSolidsResults.Count == this.listspecies_ID.Count && this.curveSetGasesResults.Count == this.listspecies_ID.Count)
			{
				for (int i = 0; i < ModelFitOptimization.listspeciescurve_ID.Count; i++)
				{
					(this.curveSetAdsorptionResults[i] as LineItem).Line.Color = ModelFitOptimization.listspeciescurve_color[i];
					(this.curveSetAdsorptionResults[i] as LineItem).Line.Width = (float)ModelFitOptimization.listspeciescurve_linewidth[i];
					(this.curveSetAdsorptionResults[i] as LineItem).Line.Style = ModelFitOptimization.listspeciescurve_linedash[i];
					(this.curveSetAqueousResults[i] as LineItem).Line.Color = ModelFitOptimization.listspeciescurve_color[i];
					(this.curveSetAqueousResults[i] as LineItem).Line.Width = (float)ModelFitOptimization.listspeciescurve_linewidth[i];
					(this.curveSetAqueousResults[i] as LineItem).Line.Style = ModelFitOptimization.listspeciescurve_linedash[i];
					(this.curveSetSolidsResults[i] as LineItem).Line.Color = ModelFitOptimization.listspeciescurve_color[i];
					(this.curveSetSolidsResults[i] as LineItem).Line.Width = (float)ModelFitOptimization.listspeciescurve_linewidth[i];
					(this.curveSetSolidsResults[i] as LineItem).Line.Style = ModelFitOptimization.listspeciescurve_linedash[i];
					(this.curveSetGasesResults[i] as LineItem).Line.Color = ModelFitOptimization.listspeciescurve_color[i];
					(this.curveSetGasesResults[i] as LineItem).Line.Width = (float)ModelFitOptimization.listspeciescurve_linewidth[i];
					(this.curveSetGasesResults[i] as LineItem).Line.Style = ModelFitOptimization.listspeciescurve_linedash[i];
				}
			}
			// Repaints the graph so the new styles become visible.
			this.zedGraphAdsOptimize.Refresh();
		}

		private void BtnExportResults_Click(object sender, EventArgs e)
		{
			// Current axis and unit choices are stored in static fields before the export dialog
			// opens, so they hold this form's values while it is shown.
			ModelFitOptimization.pHonXaxis_exportData = this.chkBxShowpHonXaxis.Checked;
			ModelFitOptimization.adsorptionUnits_exportData = this.cmbBxAdsorptionUnits.Text;
			ExportData exportData = new ExportData();
			exportData.ShowDialog();
		}

		private void BtnOptimize_Click(object sender, EventArgs e)
		{
			// flag marks any row with Γmax fitting checked (column 4), flag2 any row with pK
			// fitting checked (column 6).
			bool flag = false;
			bool flag2 = false;
			// flag3 marks any data row selected for fitting; flag4 marks any row whose selection
			// cell is not grayed out.
			bool flag3 = false;
			bool flag4 = false;
			// The adsorption unit text is saved with each fitted Γmax in field 6 of the model row.
			string text = this.cmbBxAdsorptionUnits.Text;
			// Resets the run state, timers and event counters that are reported in the
			// execution-time label at the end.
			this.ignoreAnalyzeLoopRequest = true;
			this.showpHprogresstext = true;
			this.showprogress = false;
			this.PCtimeMark1 = DateTime.Now.Ticks;
			this.PCtimeMarkStart1 = this.PCtimeMark1;
			this.eventErrorCounterPink = 0;
			this.eventErrorCounter = 0;
			this.eventCounter = 0;
			for (int i = 0; i < this.dataGridAdsorptionDataToShowFit.RowCount; i++)
			{
				if (Convert.ToBoolean(this.dataGridAdsorptionDataToShowFit[6, i].Value))
				{
					flag3 = true;
				}
			}
			for (int i = 0; i < this.dataGridAdsorptionDataToShowFit.RowCount; i++)
			{
				if (this.dataGridAdsorptionDataToShowFit[6, i].Style.BackColor != Color.Gray)
				{
					flag4 = true;
				}
			}
			for (int i = 0; i < this.dataGridIonAdsModelParameters.RowCount; i++)
			{
				if (Convert.ToBoolean(this.dataGridIonAdsModelParameters[4, i].Value))
				{
					flag = true;
				}
				if (Convert.ToBoolean(this.dataGridIonAdsModelParameters[6, i].Value))
				{
					flag2 = true;
				}
			}
			// Optimization needs at least one parameter to fit and at least one data row to fit
			// against.
			if ((!flag && !flag2) || !flag3)
			{
				string text2 = "Must have at least one Γmax or pK reaction selected to fit.\r\n\r\n";
				text2 += "Must also have at least one adsorbed ion selected to fit.\r\n\r\n";
				if (!flag4)
				{
					text2 += "Also note that no data exist that can be used for optimization.\r\nNo ion-exchange model is being used that involves data that can be optimized.\r\n\r\n";
				}
				text2 += "Optimization aborted.";
				MessageBox.Show(text2, "Nothing selected to optimize.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				// The search runs on pH steps of 1.0; the fine step is restored for the final
				// drawing unless fast track is on.
				if (!this.chkBxFastTrack.Checked)
				{
					this.MakelistofpHincrements(1.0, false);
				}
				else
				{
					this.MakelistofpHincrements(1.0, true);
				}
				if (this.listpHincrements.Count == 0)
				{
					MessageBox.Show("Must have at least one data point to optimize.\r\n\r\nCheck that data exist.\r\nAlso check the \"Start pH\" and \"End pH\" values in the Graph Options tab.\r\n\r\nOptimization aborted.", "No data found to optimize fit.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					// Per-loop analysis is switched off for the run, together with its plot
					// options.
					if (this.chkBxAnalyzeEachLoop.Checked)
					{
						MessageBox.Show("Unable to optimize parameters and also analyze each loop.\r\nSyroZo is disabling analysis of each loop.", "Disabling LC analysis.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.chkBxAnalyzeEachLoop.Checked = false;
						this.chkBxPlotLC.Checked = false;
						this.chkBxPlotNormal.Checked = false;
						this.chkBxPlotLC.Visible = false;
						this.chkBxPlotNormal.Visible = false;
					}
					// Suppresses reaction to grid edits while the search writes values into the
					// grid.
					this.ignoreoptimizationedits = true;
					this.btnOptimize.FlatAppearance.MouseOverBackColor = Color.LightPink;
					this.btnOptimize.BackColor = Color.LightPink;
					this.btnOptimize.Text = "Wait ... or <esc>";
					this.btnOptimize.Refresh();
					this.counterlabel.Text = "initializing ...";
					this.counterlabel.Show();
					this.counterlabel.Refresh();
					// Each row holds one pH point; column 0 is the pH, and columns 1 onward are
					// one per adsorbed component.
					this.pHXadsorbedspecies_equilconc = new double[this.listpHincrements.Count, ModelFitOptimization.listadsorbedcomponent_ID.Count + 1];
					this.pHXadsorbedspecies_equilconcSolids = new double[this.listpHincrements.Count, ModelFitOptimization.listadsorbedcomponent_ID.Count + 1];
					for (int i = 0; i < this.listpHincrements.Count; i++)
					{
						this.pHXadsorbedspecies_equilconc[i, 0] = this.listpHincrements[i];
						this.pHXadsorbedspecies_equilconcSolids[i, 0] = this.listpHincrements[i];
					}
					// Draws once so the error lists reflect the starting parameters before the
					// first comparison.
					this.PreparealloftheODdatagrids();
					this.DrawthePredictedCurve(false);
					// Starting pK step is 0.1, or 1.0 when no Γmax is being fitted.
					double num = 0.1;
					if (!flag)
					{
						num = 1.0;
					}
					// Γmax step and its stopping threshold, used as given only when no Γmax row is
					// selected.
					double num2 = 1E-06;
					double num3 = 1E-09;
					if (flag)
					{
						// Sizes the Γmax step from the largest selected Γmax:
						// 10^(floor(log10(max)) - 1). For 0.0035 this is 10^-4, rounded to 6
						// decimals; for 250 it is 10, rounded to 1 decimal.
						double num4 = 0.0;
						for (int i = 0; i < this.dataGridIonAdsModelParameters.RowCount; i++)
						{
							if (Convert.ToBoolean(this.dataGridIonAdsModelParameters[4, i].Value) && !this._shouldStop)
							{
								double num5 = (double)Convert.ToDouble(this.dataGridIonAdsModelParameters[3, i].Value);
								if (num5 > num4)
								{
									num4 = num5;
								}
							}
						}
						if (num4 > 0.0)
						{
							double num6 = Math.Floor(Math.Log10(num4)) - 1.0;
							num4 = Math.Pow(10.0, num6);
							if (num6 < 0.0)
							{
								num6 = -num6 + 2.0;
							}
							else
							{
								num6 = 1.0;
							}
							num4 = Math.Round(num4, (int)Convert.ToInt16(num6));
						}
						else
						{
							// A non-positive largest Γmax falls back to a step of 0.1.
							num4 = 0.1;
						}
						// When pK is also fitted, Γmax starts one tenth smaller than its
						// threshold, so the outer loop is driven by the pK step until the Γmax
						// threshold is lowered during the search.
						if (flag2)
						{
							num2 = num4 / 10.0;
							num3 = num4;
						}
						else
						{
							num2 = num4;
							num3 = num4;
						}
					}
					// pK precision is absolute; Γmax precision is a percentage, converted to a
					// fraction.
					double num7 = (double)Convert.ToDouble(this.txtBx_pKprecision.Text);
					double num8 = Convert.ToDouble(this.txtBx_Gmaxprecision.Text) / 100.0;
					double num9 = 0.0;
					// Repeats passes over all selected parameters while the pK step is still at
					// least a tenth of the pK precision, or the Γmax step is at least its
					// threshold, and Escape has not stopped the run.
					while ((flag2 && Math.Abs(num) >= num7 / 10.0 || (flag && Math.Abs(num2) >= num3)) && !this._shouldStop)
					{
						// num10 holds this pass's base step; each pK row starts from it, ten times
						// larger when Γmax is fitted too.
						double num10 = num;
						for (int i = 0; i < this.dataGridIonAdsModelParameters.RowCount && flag2; i++)
						{
							if (Convert.ToBoolean(this.dataGridIonAdsModelParameters[6, i].Value) && !this._shouldStop)
							{
								if (flag)
								{
									num = num10 * 10.0;
								}
								else
								{
									num = num10;
								}
								// num11 alternates between 2 and 5 as the factor for shrinking or
								// growing the step; num12 is the current error sum, num13 the
								// previous one, and num14 counts steps.
								double num11 = 2.0;
								double num12 = 0.0;
								double num13 = 0.0;
								int num14 = 1;
								double num15 = (double)Convert.ToDouble(this.dataGridIonAdsModelParameters[5, i].Value);
								int num16 = 0;
								// Sums squared errors over visible, used components whose fit box
								// is checked, taking the solids list unless the adsorption option
								// is selected; num16 tracks hidden rows for the grid offset.
								for (int j = 0; j < ModelFitOptimization.listadsorbedcomponent_ID.Count; j++)
								{
									if (ModelFitOptimization.listadsorbedcomponent_showFitRow[j])
									{
										if (this.listadsorbedcomponent_Used[j] && Convert.ToBoolean(this.dataGridAdsorptionDataToShowFit[6, j - num16].Value))
										{
											if (this.rdbtAdsorption.Checked)
											{
												num12 += this.listadsorbedcomponent_error2[j];
											}
											else
											{
												num12 += this.listadsorbedcomponent_error2Solid[j];
											}
										}
									}
									else
									{
										num16++;
									}
								}
								// Marks the row being fitted in pink; assigning the cell as
								// current scrolls it into view, and clearing it leaves no cell
								// selected.
								this.dataGridIonAdsModelParameters.Focus();
								this.dataGridIonAdsModelParameters[5, i].Style.BackColor = Color.Pink;
								this.dataGridIonAdsModelParameters[6, i].Style.BackColor = Color.Pink;
								this.dataGridIonAdsModelParameters.CurrentCell = this.dataGridIonAdsModelParameters[6, i];
								this.dataGridIonAdsModelParameters.CurrentCell = null;
								int num17 = 0;
								// Runs until the step falls to a tenth of the pass's base step or
								// below the precision floor.
								while (Math.Abs(num) > Math.Abs(num10 / 10.0) && Math.Abs(num) >= num7 / 10.0 && !this._shouldStop)
								{
									// If the last step raised the error, reverse and shrink the
									// step: 0.1 becomes -0.05, and the next reversal, dividing by
									// 5, gives 0.01.
									if (num12 > num13 && num14 > 1)
									{
										num = -num / num11;
										num17 = 0;
										if (num11 == 2.0)
										{
											num11 = 5.0;
										}
										else
										{
											num11 = 2.0;
										}
									}
									else
									{
										// After more than 10 steps without a worse error, the step
										// grows by the alternating factor; the pass base step
										// grows too, which loosens the loop bound above.
										if (num17 > 10)
										{
											if (num11 == 2.0)
											{
												num11 = 5.0;
											}
											else
											{
												num11 = 2.0;
											}
											num *= num11;
											num17 = 0;
											if (flag && Math.Abs(num * 10.0) > Math.Abs(num10))
											{
												num10 *= 10.0;
											}
										}
										else
										{
											num17++;
										}
									}
									// On convergence, the value before the last step is snapped to
									// a multiple of the precision: 4.537 with precision 0.01
									// becomes 4.54.
									if (Math.Abs(num) < num7 / 10.0)
									{
										num9 = Math.Round(num9 / num7, 0);
										num9 *= num7;
										((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[4] = num9.ToString();
										this.dataGridIonAdsModelParameters[5, i].Value = num9.ToString();
										// Cross-linked rows receive the same pK.
										if (this.ckbxCrossLink.Checked && (this.crosslinkpK[i] as List<int>).Count > 0)
										{
											for (int k = 0; k < (this.crosslinkpK[i] as List<int>).Count; k++)
											{
												num16 = (this.crosslinkpK[i] as List<int>)[k];
												((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[num16] as List<string>)[4] = num9.ToString();
												this.dataGridIonAdsModelParameters[5, num16].Value = num9.ToString();
											}
										}
										this.dataGridIonAdsModelParameters.Refresh();
										break;
									}
									// Keeps the value before this step for the convergence snap,
									// then applies the step; rounding to 12 decimals limits
									// accumulated floating-point drift.
									num9 = num15;
									num = Math.Round(num, 12);
									num15 += num;
									num15 = Math.Round(num15, 12);
									((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[4] = num15.ToString();
									this.dataGridIonAdsModelParameters[5, i].Value = num15.ToString();
									if (this.ckbxCrossLink.Checked && (this.crosslinkpK[i] as List<int>).Count > 0)
									{
										for (int k = 0; k < (this.crosslinkpK[i] as List<int>).Count; k++)
										{
											num16 = (this.crosslinkpK[i] as List<int>)[k];
											((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[num16] as List<string>)[4] = num15.ToString();
											this.dataGridIonAdsModelParameters[5, num16].Value = num15.ToString();
										}
									}
									this.dataGridIonAdsModelParameters.Refresh();
									// Shifts the error sum to previous, redraws with the new value
									// and re-sums the error for the next comparison.
									num13 = num12;
									num12 = 0.0;
									this.DrawthePredictedCurve(false);
									num16 = 0;
									for (int k = 0; k < ModelFitOptimization.listadsorbedcomponent_ID.Count; k++)
									{
										if (ModelFitOptimization.listadsorbedcomponent_showFitRow[k])
										{
											if (this.listadsorbedcomponent_Used[k] && Convert.ToBoolean(this.dataGridAdsorptionDataToShowFit[6, k - num16].Value))
											{
												if (this.rdbtAdsorption.Checked)
												{
													num12 += this.listadsorbedcomponent_error2[k];
												}
												else
												{
													num12 += this.listadsorbedcomponent_error2Solid[k];
												}
											}
										}
										else
										{
											num16++;
										}
									}
									num14++;
									// A zero error sum is an exact fit, so the search for this row
									// ends.
									if (num12 == 0.0)
									{
										break;
									}
								}
								// Restores the row's cell colors from column 2.
								this.dataGridIonAdsModelParameters[5, i].Style.BackColor = this.dataGridIonAdsModelParameters[2, i].Style.BackColor;
								this.dataGridIonAdsModelParameters[6, i].Style.BackColor = this.dataGridIonAdsModelParameters[2, i].Style.BackColor;
							}
						}
						// The Γmax search mirrors the pK search: num18 is the pass base step,
						// num19 the factor, num20 and num21 the current and previous errors, num23
						// the working value and num24 the last value written.
						double num18 = num2;
						for (int j = 0; j < this.dataGridIonAdsModelParameters.RowCount && flag; j++)
						{
							if (Convert.ToBoolean(this.dataGridIonAdsModelParameters[4, j].Value) && !this._shouldStop)
							{
								if (flag2)
								{
									num2 = num18 * 10.0;
								}
								else
								{
									num2 = num18;
								}
								double num19 = 2.0;
								double num20 = 0.0;
								double num21 = 0.0;
								int num22 = 1;
								double num23 = (double)Convert.ToDouble(this.dataGridIonAdsModelParameters[3, j].Value);
								int num17 = 0;
								int num16 = 0;
								for (int k = 0; k < ModelFitOptimization.listadsorbedcomponent_ID.Count; k++)
								{
									if (ModelFitOptimization.listadsorbedcomponent_showFitRow[k])
									{
										if (this.listadsorbedcomponent_Used[k] && Convert.ToBoolean(this.dataGridAdsorptionDataToShowFit[6, k - num16].Value))
										{
											if (this.rdbtAdsorption.Checked)
											{
												num20 += this.listadsorbedcomponent_error2[k];
											}
											else
											{
												num20 += this.listadsorbedcomponent_error2Solid[k];
											}
										}
									}
									else
									{
										num16++;
									}
								}
								this.dataGridIonAdsModelParameters.Focus();
								this.dataGridIonAdsModelParameters[3, j].Style.BackColor = Color.Pink;
								this.dataGridIonAdsModelParameters[4, j].Style.BackColor = Color.Pink;
								this.dataGridIonAdsModelParameters.CurrentCell = this.dataGridIonAdsModelParameters[3, j];
								this.dataGridIonAdsModelParameters.CurrentCell = null;
								double num24 = num23;
								// Loops until the step falls to a tenth of the pass base step or
								// below the current threshold.
								while (Math.Abs(num2) > Math.Abs(num18 / 10.0) && Math.Abs(num2) >= num3 && !this._shouldStop)
								{
									if (num20 > num21 && num22 > 1)
									{
										num2 = -num2 / num19;
										num17 = 0;
										if (num19 == 2.0)
										{
											num19 = 5.0;
										}
										else
										{
											num19 = 2.0;
										}
									}
									else
									{
										if (num17 > 10)
										{
											if (num19 == 2.0)
											{
												num19 = 5.0;
											}
											else
											{
												num19 = 2.0;
											}
											num2 *= num19;
											num17 = 0;
											if (flag2 && Math.Abs(num2 * 10.0) > Math.Abs(num18))
											{
												num18 *= 10.0;
											}
										}
										else
										{
											num17++;
										}
									}
									// Rewrites the last stored value, so on convergence the grid
									// and model keep the most recent value tried.
									this.dataGridIonAdsModelParameters[3, j].Value = num24.ToString();
									((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[5] = num24.ToString();
									if (Math.Abs(num2) < num3)
									{
										if (this.ckbxCrossLink.Checked && (this.crosslinkGmax[j] as List<int>).Count > 0)
										{
											for (int k = 0; k < (this.crosslinkGmax[j] as List<int>).Count; k++)
											{
												num16 = (this.crosslinkGmax[j] as List<int>)[k];
												((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[num16] as List<string>)[5] = num24.ToString();
												this.dataGridIonAdsModelParameters[3, num16].Value = num24.ToString();
											}
										}
										this.dataGridIonAdsModelParameters.Refresh();
										break;
									}
									num2 = Math.Round(num2, 12);
									// A negative step that would drive a positive Γmax to zero or
									// below is divided by 10 until it does not: 0.003 with step
									// -0.005 becomes 0.003 - 0.0005 = 0.0025.
									while (num23 + num2 <= 0.0 && num23 > 0.0 && num2 < 0.0)
									{
										num2 /= 10.0;
									}
									num23 += num2;
									// Snaps the value to a whole multiple of the step: 0.00347
									// with step 0.001 becomes 0.003.
									if (num23 > 0.0)
									{
										num23 = Math.Round(Math.Abs(num23 / num2), 0);
										num23 = Math.Abs(num23 * num2);
									}
									num23 = Math.Round(num23, 12);
									// A non-positive result is replaced by the step size, keeping
									// Γmax above zero.
									if (num23 <= 0.0)
									{
										num23 = Math.Abs(num2);
									}
									num24 = num23;
									// The threshold becomes the power of ten at or below value ×
									// precision fraction: 0.0035 at 1% gives 3.5e-5, then 1e-5.
									// This threshold also controls the outer loop.
									num3 = num23 * num8;
									if (num3 > 0.0)
									{
										double num25 = Math.Floor(Math.Log10(num3));
										num3 = Math.Pow(10.0, num25);
									}
									// The mol per liter value is the fitted Γmax times the row's
									// unit multiplier; cross-linked rows use row j's multiplier.
									this.listExchangeModelMaxValueIn_molperLiter[j] = num23 * this.listExchangeModelMaxMultiplierTo_molperLiter[j];
									((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[5] = num23.ToString();
									((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[6] = text;
									this.dataGridIonAdsModelParameters[3, j].Value = num23.ToString();
									if (this.ckbxCrossLink.Checked && (this.crosslinkGmax[j] as List<int>).Count > 0)
									{
										for (int k = 0; k < (this.crosslinkGmax[j] as List<int>).Count; k++)
										{
											num16 = (this.crosslinkGmax[j] as List<int>)[k];
											this.listExchangeModelMaxValueIn_molperLiter[num16] = num23 * this.listExchangeModelMaxMultiplierTo_molperLiter[j];
											((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[num16] as List<string>)[5] = num23.ToString();
											((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[num16] as List<string>)[6] = text;
											this.dataGridIonAdsModelParameters[3, num16].Value = num23.ToString();
										}
									}
									this.dataGridIonAdsModelParameters.Refresh();
									// Shifts the error sum to previous, redraws and re-sums, as in
									// the pK search.
									num21 = num20;
									num20 = 0.0;
									this.DrawthePredictedCurve(false);
									num16 = 0;
									for (int k = 0; k < ModelFitOptimization.listadsorbedcomponent_ID.Count; k++)
									{
										if (ModelFitOptimization.listadsorbedcomponent_showFitRow[k])
										{
											if (this.listadsorbedcomponent_Used[k] && Convert.ToBoolean(this.dataGridAdsorptionDataToShowFit[6, k - num16].Value))
											{
												if (this.rdbtAdsorption.Checked)
												{
													num20 += this.listadsorbedcomponent_error2[k];
												}
												else
												{
													num20 += this.listadsorbedcomponent_error2Solid[k];
												}
											}
										}
										else
										{
											num16++;
										}
									}
									num22++;
									if (num20 == 0.0)
									{
										break;
									}
								}
								this.dataGridIonAdsModelParameters[3, j].Style.BackColor = this.dataGridIonAdsModelParameters[2, j].Style.BackColor;
								this.dataGridIonAdsModelParameters[4, j].Style.BackColor = this.dataGridIonAdsModelParameters[2, j].Style.BackColor;
							}
						}
					}
					// Marks all eight dependent grids and plots for refresh after the parameters
					// change.
					for (int i = 0; i < 8; i++)
					{
						this.dataGridAndPlotsNeedUpdating[i] = true;
					}
					// After a full run, rebuilds the pH list at the user's increment, resizes both
					// result arrays to match and draws the final curve.
					if (!this._shouldStop && !this.chkBxFastTrack.Checked)
					{
						this.MakelistofpHincrements(this.pHincrements, false);
						this.pHXadsorbedspecies_equilconc = new double[this.listpHincrements.Count, ModelFitOptimization.listadsorbedcomponent_ID.Count + 1];
						this.pHXadsorbedspecies_equilconcSolids = new double[this.listpHincrements.Count, ModelFitOptimization.listadsorbedcomponent_ID.Count + 1];
						for (int i = 0; i < this.listpHincrements.Count; i++)
						{
							this.pHXadsorbedspecies_equilconc[i, 0] = this.listpHincrements[i];
							this.pHXadsorbedspecies_equilconcSolids[i, 0] = this.listpHincrements[i];
						}
						this.DrawthePredictedCurve(true);
					}
					else
					{
						// With fewer than two pH points the full draw routine is used; otherwise
						// the coarse curve is redrawn.
						if (!this._shouldStop && this.listpHincrements.Count < 2)
						{
							this.BtnDrawEventDoIt();
						}
						else
						{
							if (!this._shouldStop)
							{
								this.DrawthePredictedCurve(false);
							}
						}
					}
					this.ignoreoptimizationedits = false;
					this.PCtimeMarkEnd1 = DateTime.Now.Ticks;
					// Ticks are 100 ns units, so dividing by 10^7 gives seconds: 25,000,000 ticks
					// is 2.5 s.
					double num26 = Math.Round((double)Convert.ToDouble(this.PCtimeMarkEnd1 - this.PCtimeMarkStart1) / 10000000.0, 3);
					string text2 = "execution time: " + num26.ToString() + " s";
					text2 = text2 + "\r\npink/red/event count: " + this.eventErrorCounterPink.ToString() + " / " + this.eventErrorCounter.ToString() + " / " + this.eventCounter.ToString();
					this.lblExecutionTime.Text = text2;
					this.counterlabel.Hide();
					// Restores the button's text and colors after the run.
					this.btnRefresh.Text = "Redraw";
					this.btnOptimize.Text = "Optimize Model";
					this.btnOptimize.BackColor = Color.FromArgb(220, 232, 255);
					this.btnOptimize.FlatAppearance.MouseOverBackColor = Color.FromArgb(185, 197, 220);
				}
			}
		}

		private void BtnDraw_Click(object sender, EventArgs e)
		{
			this.btnDraw.FlatAppearance.MouseOverBackColor = Color.LightPink;
			this.btnDraw.BackColor = Color.LightPink;
			// Fills the ten last-drawn option slots with -1111, a value no real option matches, so
			// each graph counts as changed.
			for (int i = 0; i < 10; i++)
			{
				this.lastgraphdrawnoption[i] = -1111;
			}
			this.btnDraw.Text = "Wait ... or <esc>";
			this.btnDraw.Refresh();
			this.showpHprogresstext = false;
			this.eventCounter = 0;
			// Times the draw and the OD plot update together.
			this.PCtimeMarkStart1 = DateTime.Now.Ticks;
			this.BtnDrawEventDoIt();
			this.UpdateODplots();
			this.PCtimeMarkEnd1 = DateTime.Now.Ticks;
			double num = Math.Round((double)Convert.ToDouble(this.PCtimeMarkEnd1 - this.PCtimeMarkStart1) / 10000000.0, 3);
			string text = "execution time: " + num.ToString() + " s";
			text = text + "\r\npink/red/event count: " + this.eventErrorCounterPink.ToString() + " / " + this.eventErrorCounter.ToString() + " / " + this.eventCounter.ToString();
			this.lblExecutionTime.Text = text;
			this.btnRefresh.Text = "Refresh";
			this.btnDraw.Text = "Draw Model";
			this.btnDraw.BackColor = Color.FromArgb(220, 232, 255);
			this.btnDraw.FlatAppearance.MouseOverBackColor = Color.FromArgb(185, 197, 220);
			// Records the settings used for this draw in slots 0 to 7, and in slot 8 whether the
			// draw was stopped.
			this.listeditRefreshToRedraw[0] = this.txtBxStartpH.Text;
			this.listeditRefreshToRedraw[1] = this.txtBxEndpH.Text;
			this.listeditRefreshToRedraw[2] = this.txtboxfinalpHincrements.Text;
			this.listeditRefreshToRedraw[3] = this.chkBxAnalyzeEachLoop.Checked.ToString();
			this.listeditRefreshToRedraw[4] = this.txtbxMBPercentPrecision.Text;
			this.listeditRefreshToRedraw[5] = this.txtbxSCPercentDeltaTolerance.Text;
			this.listeditRefreshToRedraw[6] = this.txtBxMaxNoOfIterations.Text;
			this.listeditRefreshToRedraw[7] = this.txtbxLogSIcriteria.Text;
			if (!this._shouldStop)
			{
				this.listeditRefreshToRedraw[8] = "False";
			}
			else
			{
				this.listeditRefreshToRedraw[8] = "True";
			}
			// An interrupted draw leaves the button reading "Redraw" instead of "Refresh".
			if (this.listeditRefreshToRedraw[8] == "False")
			{
				this.btnRefresh.Text = "Refresh";
			}
			else
			{
				this.btnRefresh.Text = "Redraw";
			}
			this.btnRefresh.BackColor = Color.FromArgb(220, 232, 255);
			this.btnRefresh.FlatAppearance.MouseOverBackColor = Color.FromArgb(185, 197, 220);
			// Only the first eight last-drawn slots are reset again after the draw.
			for (int i = 0; i < 8; i++)
			{
				this.lastgraphdrawnoption[i] = -1111;
			}
		}
	}
}
