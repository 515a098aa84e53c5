/*
 * Draws the adsorbed concentrations of one selected component against pH on the adsorption results
 * graph. It reads the shared static speciation grids: the adsorbed block, the total mass-balance
 * block, the aqueous block and the per-row pH, ionic strength and iteration table. It writes
 * points into the species curves held on the form. Points beyond the iteration limit, or with
 * ionic strength above 0.5, are also copied onto error-marker curves. The y range is carried
 * between calls in zgAdsorptionResultsGlobalYmax/Ymin, so only a call with lastID true rescales
 * the points and sets the axis limits, steps, formats and titles from the range gathered so far.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
	public partial class ModelFitOptimization : Form
	{
		/// <summary>
		/// cmbID picks the item of cmbBxSelectAdsorption whose name is matched against the grid
		/// block headers. lastID only decides whether the axis-layout stage at the end runs; the
		/// curves are filled on every call.
		/// </summary>
		private void PlotODAdsorptiongrid(int cmbID, bool lastID)
		{
			bool skipPoint;
			string text;
			string selectedComponent = this.cmbBxSelectAdsorption.Items[cmbID].ToString();
			string speciesName;
			string displayUnits = this.cmbBxDisplayUnits.SelectedItem.ToString();
			string adsorptionUnits = this.cmbBxAdsorptionUnits.SelectedItem.ToString();
			double unitFactor = 1;
			int exponent;
			int speciesIndex = 0;
			// Stores the combo box's one-based SelectedIndex, not cmbID, in slot 4.
			this.lastgraphdrawnoption[4] = this.cmbBxSelectAdsorption.SelectedIndex + 1;
			double pH;
			double value = 0;
			// These starting values are overwritten by the first in-range point, so they survive
			// only when no point falls inside the pH limits.
			double yMax = this.zgAdsorptionResultsGlobalYmax;
			double yMin = this.zgAdsorptionResultsGlobalYmin;
			bool inRange;
			bool firstPoint = true;
			List<bool> hasNonZero = new List<bool>();
			string iterationText;
			bool ionicError;
			bool iterationError;
			// The last column of each speciationgridpHIf row holds the iteration count as text. It
			// is cut at its first '.', so that text must contain a '.', or Substring throws.
			int iterationColumn = (ModelFitOptimization.speciationgridpHIf[0] as List<string>).Count - 1;
			// These Convert calls parse with the current culture and throw FormatException on
			// non-numeric text.
			int maxIterations = Convert.ToInt32(this.txtBxMaxNoOfIterations.Text);
			double pHMax = Convert.ToDouble(this.txtBxEndpH.Text);
			double pHMin = Convert.ToDouble(this.txtBxStartpH.Text);
			if (this.chkBxAnalyzeEachLoop.Checked && this.chkBxPlotLC.Checked)
			{
				// In loop-by-loop LC plotting the pH coordinate is replaced by an iteration count
				// (see the LC branch below), so that axis starts at zero.
				pHMin = 0;
			}
			double concMax = 100;
			double concMin = 0;
			// Grid values are in mol/L and are multiplied into display units. For example, 2.5e-4
			// mol/L shown in mmol/L becomes 0.25. Any other unit keeps the factor 1.
			if (displayUnits == "mmol/L")
			{
				unitFactor = 1000;
			}
			else if (displayUnits == "μmol/L")
			{
				unitFactor = 1000000;
			}
			double concMajorStep;
			double concMinorStep;
			string concFormat;
			double total;
			// Blanks the legend text of curves that have no points. Labels are written back
			// further down, only for species that get at least one nonzero value.
			if (!this.chkBxAqueousOverlay.Checked && Program.showlegend)
			{
				for (int i = 0; i < this.curveSetAdsorptionResults.Count; i++)
				{
					if ((this.curveSetAdsorptionResults[i] as LineItem).Points.Count == 0)
					{
						(this.curveSetAdsorptionResults[i] as LineItem).Label.Text = "";
					}
				}
			}
			// One flag per entry of listspecies_ID, indexed the same way as
			// curveSetAdsorptionResults.
			for (int j = 0; j < this.listspecies_ID.Count; j++)
			{
				hasNonZero.Add(false);
			}
			int adsorbedIndex = 0;
			// Finds the adsorbed block whose header's first cell is the component name. When
			// nothing matches, adsorbedIndex stays 0 and the first block is used.
			for (int k = 0; k < ModelFitOptimization.speciationgridAdsorbed.Count; k++)
			{
				text = ((ModelFitOptimization.speciationgridAdsorbed[k] as ArrayList)[0] as List<string>)[0];
				if (text == selectedComponent)
				{
					adsorbedIndex = k;
					break;
				}
			}
			// Species columns run from 1 to columnCount-1. For example, a header of 5 cells gives
			// columnCount 4 and species in columns 1 to 3.
			int columnCount = ((ModelFitOptimization.speciationgridAdsorbed[adsorbedIndex] as ArrayList)[0] as List<string>).Count - 1;
			// When both error kinds are off, or the overlay is off, both marker data lists are
			// cleared. Otherwise only the hidden kind is cleared, so with overlay on, shown
			// markers build up across calls.
			if (!Program.showLCerror && !Program.showIerror || !this.chkBxAdsorptionOverlay.Checked)
			{
				(this.curveSetLCerror_ResultsData[2] as PointPairList).Clear();
				(this.curveSetIerror_ResultsData[2] as PointPairList).Clear();
			}
			else if (!Program.showLCerror)
			{
				(this.curveSetLCerror_ResultsData[2] as PointPairList).Clear();
			}
			else if (!Program.showIerror)
			{
				(this.curveSetIerror_ResultsData[2] as PointPairList).Clear();
			}
			// Stays -1 when the component has no mass-balance block. In that case the solid totals
			// and the whole solids section are skipped.
			int totalMBIndex = -1;
			for (int l = 0; l < ModelFitOptimization.speciationgridTotalMB.Count; l++)
			{
				if (selectedComponent == ((ModelFitOptimization.speciationgridTotalMB[l] as ArrayList)[0] as List<string>)[0])
				{
					totalMBIndex = l;
					break;
				}
			}
			for (int m = 1; m < columnCount; m++)
			{
				// Each adsorbed species column becomes one curve, located by matching its header
				// against listspecies_ID.
				speciesName = ((ModelFitOptimization.speciationgridAdsorbed[adsorbedIndex] as ArrayList)[0] as List<string>)[m];
				for (int n = 0; n < this.listspecies_ID.Count; n++)
				{
					text = this.listspecies_ID[n];
					if (text == speciesName)
					{
						speciesIndex = n;
						break;
					}
				}
				(this.curveSetAdsorptionResults[speciesIndex] as LineItem).Clear();
				// Data rows start at index 2, and row o here lines up with row o of
				// speciationgridpHIf and speciationgridTotalMB.
				for (int o = 2; o < (ModelFitOptimization.speciationgridAdsorbed[adsorbedIndex] as ArrayList).Count; o++)
				{
					// total feeds only the percent mode. It sums every adsorbed species in the row
					// and, with solids included, adds mass-balance columns 3 and 4. For example,
					// 1e-4 and 3e-4 adsorbed plus 1e-4 gives 5e-4, so a species at 1e-4 plots as
					// 20.
					total = 0;
					skipPoint = false;
					for (int p = 1; p < columnCount; p++)
					{
						total = total + Convert.ToDouble(((ModelFitOptimization.speciationgridAdsorbed[adsorbedIndex] as ArrayList)[o] as List<string>)[p]);
					}
					if (totalMBIndex > -1 && this.chkBxIncludeSolidsAtAds.Checked)
					{
						total = total + Convert.ToDouble(((ModelFitOptimization.speciationgridTotalMB[totalMBIndex] as ArrayList)[o] as List<string>)[3]);
						total = total + Convert.ToDouble(((ModelFitOptimization.speciationgridTotalMB[totalMBIndex] as ArrayList)[o] as List<string>)[4]);
					}
					pH = Convert.ToDouble((ModelFitOptimization.speciationgridpHIf[o] as List<string>)[0]);
					// With loop analysis and normal plotting, a row is dropped when the next row
					// has the same pH, which leaves the last row of each equal-pH run. The bound
					// on o keeps o+1 inside the table.
					if (this.chkBxAnalyzeEachLoop.Checked && this.chkBxPlotNormal.Checked && o < ModelFitOptimization.speciationgridConcentration.Count - 1)
					{
						if (Convert.ToDouble((ModelFitOptimization.speciationgridpHIf[o + 1] as List<string>)[0]) == pH)
						{
							skipPoint = true;
						}
					}
					else if (this.chkBxAnalyzeEachLoop.Checked && !this.chkBxPlotLC.Checked)
					{
						// Without LC plotting, rows whose iteration count is 0 are dropped.
						text = (ModelFitOptimization.speciationgridpHIf[o] as List<string>)[iterationColumn];
						text = text.Substring(0, text.IndexOf("."));
						if (text == "0")
						{
							skipPoint = true;
						}
					}
					else if (this.chkBxAnalyzeEachLoop.Checked && this.chkBxPlotLC.Checked)
					{
						// In LC mode, only rows at the highlighted pH are kept. Their iteration
						// count replaces pH as the coordinate, and pHMax ends as the count of the
						// last kept row.
						if (pH == this.lastpHhighlighted)
						{
							text = (ModelFitOptimization.speciationgridpHIf[o] as List<string>)[iterationColumn];
							text = text.Substring(0, text.IndexOf("."));
							pH = Convert.ToDouble(text);
							pHMax = pH;
						}
						else
						{
							skipPoint = true;
						}
					}
					if (!skipPoint)
					{
						text = ((ModelFitOptimization.speciationgridAdsorbed[adsorbedIndex] as ArrayList)[o] as List<string>)[m];
						ionicError = false;
						iterationError = false;
						// ionicStrength is a form field, overwritten on every kept row.
						this.ionicStrength = Convert.ToDouble((ModelFitOptimization.speciationgridpHIf[o] as List<string>)[1]);
						if (this.ionicStrength > 0.5)
						{
							ionicError = true;
						}
						iterationText = (ModelFitOptimization.speciationgridpHIf[o] as List<string>)[iterationColumn];
						iterationText = iterationText.Substring(0, iterationText.IndexOf("."));
						// Rows beyond the iteration limit go to the LC error marker. That check is
						// tested first below, so such a row never also gets the ionic marker.
						if (Convert.ToInt32(iterationText) > maxIterations)
						{
							iterationError = true;
						}
						// The checked radio button picks the scale. In log mode a zero stays 0
						// rather than becoming negative infinity; for example, 1e-6 mol/L in
						// μmol/L gives 1 and then log 0.
						if (this.rdBtAdsorptionPlotConcAlt.Checked)
						{
							value = Convert.ToDouble(text) * ModelFitOptimization.adsDataUnitsConversionFrommolesperLiter;
						}
						else if (this.rdBtAdsorptionPlotConc.Checked)
						{
							value = Convert.ToDouble(text) * unitFactor;
						}
						else if (this.rdBtAdsorptionPlotLogConc.Checked)
						{
							value = Convert.ToDouble(text) * unitFactor;
							if (value != 0)
							{
								value = Math.Log10(value);
							}
						}
						else if (this.rdBtAdsorptionPlotConcPercent.Checked)
						{
							// A zero total yields 0 instead of dividing by zero.
							value = (total == 0 ? 0 : Convert.ToDouble(text) * 100 / total);
						}
						// chkBxShowpHonXaxis swaps the axes for every curve this method draws,
						// including the error markers.
						if (this.chkBxShowpHonXaxis.Checked)
						{
							(this.curveSetAdsorptionResults[speciesIndex] as LineItem).AddPoint(pH, value);
						}
						else
						{
							(this.curveSetAdsorptionResults[speciesIndex] as LineItem).AddPoint(value, pH);
						}
						if (iterationError && Program.showLCerror)
						{
							if (this.chkBxShowpHonXaxis.Checked)
							{
								(this.curveSetLCerror_Results[2] as LineItem).AddPoint(pH, value);
							}
							else
							{
								(this.curveSetLCerror_Results[2] as LineItem).AddPoint(value, pH);
							}
						}
						else if (ionicError && Program.showIerror)
						{
							if (this.chkBxShowpHonXaxis.Checked)
							{
								(this.curveSetIerror_Results[2] as LineItem).AddPoint(pH, value);
							}
							else
							{
								(this.curveSetIerror_Results[2] as LineItem).AddPoint(value, pH);
							}
						}
						// A species with only zero values keeps its blank legend label.
						if (value != 0)
						{
							hasNonZero[speciesIndex] = true;
						}
						// Points outside a locked pH limit are still plotted but are left out of
						// the y-range tracking.
						if (this.chkBx_pHmax.Checked && pH > Convert.ToDouble(this.txtBx_pHmax.Text) || this.chkBx_pHmin.Checked && pH < Convert.ToDouble(this.txtBx_pHmin.Text))
						{
							inRange = false;
						}
						else
						{
							inRange = true;
						}
						// The first in-range point of the whole call, across all species, seeds
						// the range. Without overlay it also resets the globals, which discards
						// earlier calls' range. With overlay the local range is widened to the
						// globals: for example, globals 0..5 and a first value of 2 give yMin 0
						// and yMax 5.
						if (inRange && firstPoint)
						{
							yMax = value;
							yMin = value;
							firstPoint = false;
							if (!this.chkBxAdsorptionOverlay.Checked)
							{
								this.zgAdsorptionResultsGlobalYmax = value;
								this.zgAdsorptionResultsGlobalYmin = value;
							}
							else
							{
								if (yMax < this.zgAdsorptionResultsGlobalYmax)
								{
									yMax = this.zgAdsorptionResultsGlobalYmax;
								}
								if (yMin > this.zgAdsorptionResultsGlobalYmin)
								{
									yMin = this.zgAdsorptionResultsGlobalYmin;
								}
							}
						}
						else if (inRange)
						{
							if (value > yMax)
							{
								yMax = value;
							}
							if (value < yMin)
							{
								yMin = value;
							}
						}
					}
				}
				// Restores the legend label blanked earlier, now that the species has a nonzero
				// point.
				if (hasNonZero[speciesIndex])
				{
					(this.curveSetAdsorptionResults[speciesIndex] as LineItem).Label.Text = this.listspecies_ID[speciesIndex];
				}
			}
			// Adds curves for solid, liquid and gas species of the component, drawn from the
			// aqueous grid.
			if (this.chkBxIncludeSolidsAtAds.Checked && totalMBIndex > -1)
			{
				int solidIndex;
				int aqueousIndex = -1;
				int componentIndex = -1;
				int aqueousColumn = -1;
				bool skipSolid;
				// componentIndex selects the component's column in speciesXcomponent.
				for (int q = 0; q < ModelFitOptimization.listcomponent_ID.Count; q++)
				{
					text = ModelFitOptimization.listcomponent_ID[q];
					if (text == selectedComponent)
					{
						componentIndex = q;
						break;
					}
				}
				// Species after the component entries qualify when all of these hold: they are not
				// an alias (altSpeciesID equals their own index); their name ends in (s), (ℓ) or
				// (g); they are used in the adsorption or database set; and their stoichiometry
				// text for the component is not "0".
				for (int r = ModelFitOptimization.listcomponent_ID.Count; r < this.listspecies_ID.Count; r++)
				{
					speciesName = this.listspecies_ID[r];
					if (this.altSpeciesID[r] == r && (speciesName.EndsWith("(s)") || speciesName.EndsWith("(ℓ)") || speciesName.EndsWith("(g)")) && (this.listspecies_useAds[r] || this.listspecies_usedb[r]) && this.speciesXcomponent[r, componentIndex] != "0")
					{
						// The aqueous block is matched on header cell 1, not cell 0 as for the
						// other grids.
						for (int s = 0; s < ModelFitOptimization.speciationgridAqueous.Count; s++)
						{
							text = ((ModelFitOptimization.speciationgridAqueous[s] as ArrayList)[0] as List<string>)[1];
							if (text == selectedComponent)
							{
								aqueousIndex = s;
								break;
							}
						}
						columnCount = ((ModelFitOptimization.speciationgridAqueous[aqueousIndex] as ArrayList)[0] as List<string>).Count - 2;
						for (int t = 0; t < columnCount; t++)
						{
							solidIndex = -1;
							for (int u = 0; u < this.listspecies_ID.Count; u++)
							{
								if (speciesName == this.listspecies_ID[u])
								{
									solidIndex = u;
									break;
								}
							}
							// aqueousColumn is the column of the solid in the aqueous block. It
							// keeps its previous value if the name is not found.
							for (int v = 0; v < ((ModelFitOptimization.speciationgridAqueous[aqueousIndex] as ArrayList)[0] as List<string>).Count; v++)
							{
								text = ((ModelFitOptimization.speciationgridAqueous[aqueousIndex] as ArrayList)[0] as List<string>)[v];
								if (text == speciesName)
								{
									aqueousColumn = v;
									break;
								}
							}
							// Species whose concentration is flagged infinite are given no curve.
							if ((speciesName.EndsWith("(s)") || speciesName.EndsWith("(ℓ)") || speciesName.EndsWith("(g)")) && this.listspecies_concIsInfinite[this.altSpeciesID[solidIndex]])
							{
								solidIndex = -1;
							}
							if (solidIndex <= -1)
							{
								continue;
							}
							(this.curveSetAdsorptionResults[solidIndex] as LineItem).Clear();
							// Aqueous rows are read at w+1, one row later than the other grids for
							// the same point. The percent total here is mass-balance columns 1, 3
							// and 4 rather than the adsorbed sum.
							for (int w = 2; w < ModelFitOptimization.speciationgridConcentration.Count; w++)
							{
								total = Convert.ToDouble(((ModelFitOptimization.speciationgridTotalMB[totalMBIndex] as ArrayList)[w] as List<string>)[1]);
								total = total + Convert.ToDouble(((ModelFitOptimization.speciationgridTotalMB[totalMBIndex] as ArrayList)[w] as List<string>)[3]);
								total = total + Convert.ToDouble(((ModelFitOptimization.speciationgridTotalMB[totalMBIndex] as ArrayList)[w] as List<string>)[4]);
								pH = Convert.ToDouble((ModelFitOptimization.speciationgridpHIf[w] as List<string>)[0]);
								text = ((ModelFitOptimization.speciationgridAqueous[aqueousIndex] as ArrayList)[w + 1] as List<string>)[aqueousColumn];
								skipSolid = false;
								ionicError = false;
								iterationError = false;
								this.ionicStrength = Convert.ToDouble((ModelFitOptimization.speciationgridpHIf[w] as List<string>)[1]);
								if (this.ionicStrength > 0.5)
								{
									ionicError = true;
								}
								iterationText = (ModelFitOptimization.speciationgridpHIf[w] as List<string>)[iterationColumn];
								iterationText = iterationText.Substring(0, iterationText.IndexOf("."));
								if (Convert.ToInt32(iterationText) > maxIterations)
								{
									iterationError = true;
								}
								// Cells reading "Infinite", and zeros in log mode, produce no
								// point at all.
								if (text == "Infinite")
								{
									skipSolid = true;
								}
								else if (this.rdBtAdsorptionPlotConcAlt.Checked)
								{
									value = Convert.ToDouble(text) * ModelFitOptimization.adsDataUnitsConversionFrommolesperLiter;
								}
								else if (this.rdBtAdsorptionPlotConc.Checked)
								{
									value = Convert.ToDouble(text) * unitFactor;
								}
								else if (this.rdBtAdsorptionPlotLogConc.Checked)
								{
									value = Convert.ToDouble(text) * unitFactor;
									if (value != 0)
									{
										value = Math.Log10(value);
									}
									else
									{
										skipSolid = true;
									}
								}
								else if (this.rdBtAdsorptionPlotConcPercent.Checked)
								{
									value = (total == 0 ? 0 : Convert.ToDouble(text) * 100 / total);
								}
								if (skipSolid)
								{
									continue;
								}
								if (this.chkBxShowpHonXaxis.Checked)
								{
									(this.curveSetAdsorptionResults[solidIndex] as LineItem).AddPoint(pH, value);
								}
								else
								{
									(this.curveSetAdsorptionResults[solidIndex] as LineItem).AddPoint(value, pH);
								}
								if (iterationError && Program.showLCerror)
								{
									if (this.chkBxShowpHonXaxis.Checked)
									{
										(this.curveSetLCerror_Results[2] as LineItem).AddPoint(pH, value);
									}
									else
									{
										(this.curveSetLCerror_Results[2] as LineItem).AddPoint(value, pH);
									}
								}
								else if (ionicError && Program.showIerror)
								{
									if (this.chkBxShowpHonXaxis.Checked)
									{
										(this.curveSetIerror_Results[2] as LineItem).AddPoint(pH, value);
									}
									else
									{
										(this.curveSetIerror_Results[2] as LineItem).AddPoint(value, pH);
									}
								}
								if (value != 0)
								{
									hasNonZero[solidIndex] = true;
								}
								if (this.chkBx_pHmax.Checked && pH > Convert.ToDouble(this.txtBx_pHmax.Text) || this.chkBx_pHmin.Checked && pH < Convert.ToDouble(this.txtBx_pHmin.Text))
								{
									inRange = false;
								}
								else
								{
									inRange = true;
								}
								// Values whose string form is "Infinity" or "-Infinity" are kept
								// out of the y range.
								if (value.ToString() != "Infinity" && value.ToString() != "-Infinity")
								{
									if (inRange && firstPoint)
									{
										yMax = value;
										yMin = value;
										firstPoint = false;
										if (!this.chkBxAqueousOverlay.Checked)
										{
											this.zgAdsorptionResultsGlobalYmax = value;
											this.zgAdsorptionResultsGlobalYmin = value;
										}
										else
										{
											if (yMax < this.zgAdsorptionResultsGlobalYmax)
											{
												yMax = this.zgAdsorptionResultsGlobalYmax;
											}
											if (yMin > this.zgAdsorptionResultsGlobalYmin)
											{
												yMin = this.zgAdsorptionResultsGlobalYmin;
											}
										}
									}
									else if (inRange)
									{
										if (value > yMax)
										{
											yMax = value;
										}
										if (value < yMin)
										{
											yMin = value;
										}
									}
								}
							}
							if (hasNonZero[solidIndex])
							{
								(this.curveSetAdsorptionResults[solidIndex] as LineItem).Label.Text = this.listspecies_ID[solidIndex];
							}
						}
					}
				}
			}
			// Outside log mode the concentration axis is anchored at zero.
			if (!this.rdBtAdsorptionPlotLogConc.Checked)
			{
				yMin = 0;
			}
			if (this.rdBtAdsorptionPlotConcPercent.Checked)
			{
				// In percent mode, a maximum above 80 snaps to a full 100.
				if (yMax > 80)
				{
					concMax = 100;
					yMax = 100;
				}
				concMin = 0;
				yMin = 0;
			}
			// Locked limits override the data range for both the axis and the y range used below.
			if (this.chkBx_Concmax.Checked)
			{
				concMax = Convert.ToDouble(this.txtBx_Concmax.Text);
				yMax = concMax;
			}
			if (this.chkBx_Concmin.Checked)
			{
				concMin = Convert.ToDouble(this.txtBx_Concmin.Text);
				yMin = concMin;
			}
			// The globals only widen here, so over successive overlay calls they hold the union of
			// all ranges.
			if (this.zgAdsorptionResultsGlobalYmax < yMax)
			{
				this.zgAdsorptionResultsGlobalYmax = yMax;
			}
			if (this.zgAdsorptionResultsGlobalYmin > yMin)
			{
				this.zgAdsorptionResultsGlobalYmin = yMin;
			}
			if (lastID)
			{
				// The range comes from the globals, not this call's points. A zero range becomes
				// 100 in percent mode, otherwise 0.1, so the step and log computations below get a
				// positive value.
				double range = this.zgAdsorptionResultsGlobalYmax - this.zgAdsorptionResultsGlobalYmin;
				if (range == 0 && this.rdBtAdsorptionPlotConcPercent.Checked)
				{
					range = 100;
				}
				else if (range == 0)
				{
					range = 0.1;
				}
				else if (range < 0)
				{
					range = -range;
				}
				double scaleFactor = 0;
				// Ranges outside 1e-4 to 1e6 are shifted by a power of ten. For example, a range
				// of 3e-5 gives floor(log10) = -5, so scaleFactor is 1e5, the range becomes 3 and
				// the title later gets "(10^-5)". The species curves and both error curves are
				// rescaled alike, so the markers stay on their curves.
				if (range > 1000000 || range < 0.0001)
				{
					exponent = Convert.ToInt16(Math.Floor(Math.Log10(range)));
					scaleFactor = Math.Pow(10, (double)-exponent);
					for (int x = 0; x < this.curveSetAdsorptionResults.Count; x++)
					{
						for (int y = 0; y < (this.curveSetAdsorptionResults[x] as LineItem).Points.Count; y++)
						{
							if (this.chkBxShowpHonXaxis.Checked)
							{
								value = (this.curveSetAdsorptionResults[x] as LineItem).Points[y].Y;
								value = value * scaleFactor / ScaleAppliedTo((this.curveSetAdsorptionResults[x] as LineItem).Points[y], scaleFactor);
								(this.curveSetAdsorptionResults[x] as LineItem).Points[y].Y = value;
							}
							else
							{
								value = (this.curveSetAdsorptionResults[x] as LineItem).Points[y].X;
								value = value * scaleFactor / ScaleAppliedTo((this.curveSetAdsorptionResults[x] as LineItem).Points[y], scaleFactor);
								(this.curveSetAdsorptionResults[x] as LineItem).Points[y].X = value;
							}
						}
					}
					for (int z = 0; z < (this.curveSetLCerror_Results[2] as LineItem).Points.Count; z++)
					{
						if (this.chkBxShowpHonXaxis.Checked)
						{
							value = (this.curveSetLCerror_Results[2] as LineItem).Points[z].Y;
							value = value * scaleFactor / ScaleAppliedTo((this.curveSetLCerror_Results[2] as LineItem).Points[z], scaleFactor);
							(this.curveSetLCerror_Results[2] as LineItem).Points[z].Y = value;
						}
						else
						{
							value = (this.curveSetLCerror_Results[2] as LineItem).Points[z].X;
							value = value * scaleFactor / ScaleAppliedTo((this.curveSetLCerror_Results[2] as LineItem).Points[z], scaleFactor);
							(this.curveSetLCerror_Results[2] as LineItem).Points[z].X = value;
						}
					}
					for (int aa = 0; aa < (this.curveSetIerror_Results[2] as LineItem).Points.Count; aa++)
					{
						if (this.chkBxShowpHonXaxis.Checked)
						{
							value = (this.curveSetIerror_Results[2] as LineItem).Points[aa].Y;
							value = value * scaleFactor / ScaleAppliedTo((this.curveSetIerror_Results[2] as LineItem).Points[aa], scaleFactor);
							(this.curveSetIerror_Results[2] as LineItem).Points[aa].Y = value;
						}
						else
						{
							value = (this.curveSetIerror_Results[2] as LineItem).Points[aa].X;
							value = value * scaleFactor / ScaleAppliedTo((this.curveSetIerror_Results[2] as LineItem).Points[aa], scaleFactor);
							(this.curveSetIerror_Results[2] as LineItem).Points[aa].X = value;
						}
					}
					range = range * scaleFactor;
					yMax = yMax * scaleFactor;
					yMin = yMin * scaleFactor;
					// User-locked limits are in the same units as the data, so they are scaled too.
					concMax = concMax * scaleFactor;
					concMin = concMin * scaleFactor;
				}
				else
				{
					// In the unscaled case RestoreScaledPoints is applied to the same curves the
					// scaled branch rewrites.
					RestoreScaledPoints(this.curveSetAdsorptionResults);
					RestoreScaledPoints(new[] { this.curveSetLCerror_Results[2], this.curveSetIerror_Results[2] });
				}
				// The auto major step starts at the power of ten at or below the range, then is
				// doubled or halved until the range spans 4 to 12 steps. For example, a range of 3
				// gives 1, then 0.5 (6 steps). A range of 37 gives 10, then 5 (7.4 steps).
				if (!this.chkBx_Concincr.Checked)
				{
					if (range == 1)
					{
						concMajorStep = 0.1;
					}
					else
					{
						concMajorStep = Math.Pow(10, Math.Floor(Math.Log10(range)));
					}
					while (range / concMajorStep > 12)
					{
						concMajorStep = concMajorStep * 2;
					}
					while (range / concMajorStep < 4)
					{
						concMajorStep = concMajorStep / 2;
					}
					exponent = Convert.ToInt16(Math.Floor(Math.Log10(concMajorStep)));
					// Steps above 1 are rounded to whole numbers, and steps below 1 to the
					// decimals of their own magnitude.
					if (exponent > 0 || concMajorStep > 1)
					{
						concMajorStep = Math.Round(concMajorStep, 0);
					}
					else if (concMajorStep < 1)
					{
						concMajorStep = Math.Round(concMajorStep, -exponent);
					}
				}
				else
				{
					concMajorStep = Convert.ToDouble(this.txtBx_Concincr.Text);
				}
				exponent = Convert.ToInt16(Math.Floor(Math.Log10(concMajorStep)));
				// A step of at most 1 whose fifth is a power of ten is split into fifths. Even
				// whole steps are split into quarters, for example 2 into 0.5 and 4 into 1. Any
				// other step is split into halves, for example 5 into 2.5.
				if (concMajorStep > 1 || concMajorStep / 5 != Math.Pow(10, Math.Floor(Math.Log10(concMajorStep / 5))))
				{
					if (concMajorStep > 1 && (concMajorStep % 4 == 0 || concMajorStep % 4 == 2))
					{
						concMinorStep = concMajorStep / 4;
					}
					else
					{
						concMinorStep = concMajorStep / 2;
					}
				}
				else
				{
					concMinorStep = concMajorStep / 5;
				}
				// The auto maximum steps up from yMin, or from 0 when the data cross zero, until
				// it reaches yMax. For example, yMin 0, yMax 2.7 and step 0.5 give 3.0. The result
				// is rounded to one decimal beyond the step's magnitude.
				if (!this.chkBx_Concmax.Checked)
				{
					double tick = yMin;
					if (yMin < 0 && yMax > 0)
					{
						tick = 0;
					}
					while (tick < yMax)
					{
						tick = tick + concMajorStep;
					}
					concMax = tick;
					if (exponent > 0)
					{
						concMax = Math.Round(concMax, 0);
					}
					else if (exponent <= -14)
					{
						concMax = Math.Round(concMax, 15);
					}
					else
					{
						concMax = Math.Round(concMax, -exponent + 1);
					}
					if (this.rdBtAdsorptionPlotConcPercent.Checked)
					{
						concMax = 100;
					}
				}
				// An auto minimum is computed only below zero, by stepping down from 0. Otherwise
				// concMin keeps 0 or its earlier value.
				if (!this.chkBx_Concmin.Checked && yMin < 0)
				{
					double tick = 0;
					while (tick > yMin)
					{
						tick = tick - concMajorStep;
					}
					concMin = tick;
					if (exponent > 0)
					{
						concMin = Math.Round(concMin, 0);
					}
					else if (exponent <= -14)
					{
						concMin = Math.Round(concMin, 15);
					}
					else
					{
						concMin = Math.Round(concMin, -exponent + 1);
					}
				}
				// A maximum lying within a quarter minor step of the top gains headroom. For
				// example, top 3 with minor step 0.1 and yMax 2.99 becomes 3.1. Percent mode adds
				// 2 instead.
				if (!this.chkBx_Concmax.Checked)
				{
					if (yMax > concMax - concMinorStep / 4 && this.rdBtAdsorptionPlotConcPercent.Checked)
					{
						concMax = concMax + 2;
					}
					else if (yMax > concMax - concMinorStep / 4)
					{
						concMax = concMax + concMinorStep;
					}
				}
				if (!this.chkBx_Concincr.Checked)
				{
					// For an auto step below 1 the decimals follow its exponent: 0.5 has exponent
					// -1, giving "F1".
					concFormat = (concMajorStep < 1 ? string.Concat("F", (-exponent).ToString()) : "F0");
				}
				else
				{
					// A typed increment sets the decimals to its digits after '.' or ',' with
					// trailing zeros removed. For example, "0.250" gives "F2" and "2.0" gives
					// "F0".
					concFormat = this.txtBx_Concincr.Text;
					if (concFormat.Contains(".") || concFormat.Contains(","))
					{
						if (concFormat.Contains("."))
						{
							concFormat = concFormat.Substring(concFormat.IndexOf(".") + 1);
						}
						else if (concFormat.Contains(","))
						{
							concFormat = concFormat.Substring(concFormat.IndexOf(",") + 1);
						}
						while (concFormat.EndsWith("0"))
						{
							concFormat = concFormat.Substring(0, concFormat.Length - 1);
						}
						concFormat = string.Concat("F", concFormat.Length.ToString());
					}
					else
					{
						concFormat = "F0";
					}
				}
				string concAxisTitle = "";
				if (this.rdBtAdsorptionPlotConc.Checked)
				{
					concAxisTitle = string.Concat("Concentration, ", displayUnits);
				}
				else if (this.rdBtAdsorptionPlotLogConc.Checked)
				{
					concAxisTitle = string.Concat("log [Concentration], ", displayUnits);
				}
				else if (!this.rdBtAdsorptionPlotConcPercent.Checked)
				{
					// The alternate-units mode labels the axis with the adsorption units combo box
					// rather than the display units.
					concAxisTitle = string.Concat("Concentration, ", adsorptionUnits);
				}
				else
				{
					concAxisTitle = "Concentration Percent";
				}
				// scaleFactor stays 0 unless the points were rescaled above.
				if (scaleFactor != 0)
				{
					exponent = -Convert.ToInt16(Math.Log10(scaleFactor));
					concAxisTitle = string.Concat(concAxisTitle, " (10^", exponent.ToString(), ")");
				}
				// Locked pH limits replace the start and end text boxes, and in LC mode the
				// computed iteration maximum as well.
				if (this.chkBx_pHmax.Checked)
				{
					pHMax = Convert.ToDouble(this.txtBx_pHmax.Text);
				}
				if (this.chkBx_pHmin.Checked)
				{
					pHMin = Convert.ToDouble(this.txtBx_pHmin.Text);
				}
				double pHRange = pHMax - pHMin;
				double pHMajorStep;
				double pHMinorStep;
				string pHFormat = "";
				// For the pH axis, for example, a range of 3 gives major 0.5 with minor 0.25, and
				// a range of 12 gives 1 with 0.5.
				if (!this.chkbx_pHincr.Checked && !this.chkBxPlotLC.Checked)
				{
					if (pHRange < 1.4)
					{
						pHMajorStep = 0.1;
						pHMinorStep = 0.05;
						pHFormat = "F1";
					}
					else if (pHRange < 4)
					{
						pHMajorStep = 0.5;
						pHMinorStep = 0.25;
						pHFormat = "F1";
					}
					else if (pHRange < 10)
					{
						pHMajorStep = 1;
						pHMinorStep = 0.25;
						pHFormat = "F0";
					}
					else
					{
						pHMajorStep = 1;
						pHMinorStep = 0.5;
						pHFormat = "F0";
					}
				}
				else if (!this.chkbx_pHincr.Checked && this.chkBxPlotLC.Checked)
				{
					// In LC mode the axis counts iterations, so the steps are larger; for example,
					// a range of 500 gives major 20 with minor 5.
					if (pHRange > 100000)
					{
						pHMajorStep = 25000;
						pHMinorStep = 5000;
						pHFormat = "F0";
					}
					else if (pHRange > 50000)
					{
						pHMajorStep = 10000;
						pHMinorStep = 2500;
						pHFormat = "F0";
					}
					else if (pHRange > 10000)
					{
						pHMajorStep = 2000;
						pHMinorStep = 500;
						pHFormat = "F0";
					}
					else if (pHRange > 1000)
					{
						pHMajorStep = 200;
						pHMinorStep = 50;
						pHFormat = "F0";
					}
					else if (pHRange > 100)
					{
						pHMajorStep = 20;
						pHMinorStep = 5;
						pHFormat = "F0";
					}
					else if (pHRange > 10)
					{
						pHMajorStep = 2;
						pHMinorStep = 1;
						pHFormat = "F0";
					}
					else
					{
						pHMajorStep = 1;
						pHMinorStep = 1;
						pHFormat = "F0";
					}
				}
				else
				{
					// A typed pH increment gets a minor step of half its value and a format built
					// from its decimals, as for the concentration increment.
					pHMajorStep = Convert.ToDouble(this.txtBx_pHincr.Text);
					pHMinorStep = pHMajorStep / 2;
					pHFormat = this.txtBx_pHincr.Text;
					if (pHFormat.Contains(".") || pHFormat.Contains(","))
					{
						if (pHFormat.Contains("."))
						{
							pHFormat = pHFormat.Substring(pHFormat.IndexOf(".") + 1);
						}
						else if (pHFormat.Contains(","))
						{
							pHFormat = pHFormat.Substring(pHFormat.IndexOf(",") + 1);
						}
						while (pHFormat.EndsWith("0"))
						{
							pHFormat = pHFormat.Substring(0, pHFormat.Length - 1);
						}
						pHFormat = string.Concat("F", pHFormat.Length.ToString());
					}
					else
					{
						pHFormat = "F0";
					}
				}
				// The pH-axis title names the highlighted pH only when plotting LC in loop-by-loop
				// analysis.
				if (!this.chkBxAnalyzeEachLoop.Checked || !this.chkBxPlotLC.Checked)
				{
					if (this.chkBxShowpHonXaxis.Checked)
					{
						this.zgAdsorptionResults.XAxis.Title.Text = "pH";
						this.zgAdsorptionResults.YAxis.Title.Text = concAxisTitle;
					}
					else
					{
						this.zgAdsorptionResults.YAxis.Title.Text = "pH";
						this.zgAdsorptionResults.XAxis.Title.Text = concAxisTitle;
					}
				}
				else
				{
					text = string.Concat("LC for pH ", this.lastpHhighlighted.ToString());
					if (this.chkBxShowpHonXaxis.Checked)
					{
						this.zgAdsorptionResults.XAxis.Title.Text = text;
						this.zgAdsorptionResults.YAxis.Title.Text = concAxisTitle;
					}
					else
					{
						this.zgAdsorptionResults.YAxis.Title.Text = text;
						this.zgAdsorptionResults.XAxis.Title.Text = concAxisTitle;
					}
				}
				// The pH settings go to the X axis when pH is shown on X, otherwise to the Y axis,
				// and the concentration settings go to the other axis.
				if (this.chkBxShowpHonXaxis.Checked)
				{
					this.zgAdsorptionResults.XAxis.Scale.Max = pHMax;
					this.zgAdsorptionResults.XAxis.Scale.Min = pHMin;
					this.zgAdsorptionResults.XAxis.Scale.MajorStep = pHMajorStep;
					this.zgAdsorptionResults.XAxis.Scale.MinorStep = pHMinorStep;
					this.zgAdsorptionResults.XAxis.Scale.Format = pHFormat;
					this.zgAdsorptionResults.YAxis.Scale.Max = concMax;
					this.zgAdsorptionResults.YAxis.Scale.Min = concMin;
					this.zgAdsorptionResults.YAxis.Scale.MajorStep = concMajorStep;
					this.zgAdsorptionResults.YAxis.Scale.MinorStep = concMinorStep;
					this.zgAdsorptionResults.YAxis.Scale.Format = concFormat;
				}
				else
				{
					this.zgAdsorptionResults.YAxis.Scale.Max = pHMax;
					this.zgAdsorptionResults.YAxis.Scale.Min = pHMin;
					this.zgAdsorptionResults.YAxis.Scale.MajorStep = pHMajorStep;
					this.zgAdsorptionResults.YAxis.Scale.MinorStep = pHMinorStep;
					this.zgAdsorptionResults.YAxis.Scale.Format = pHFormat;
					this.zgAdsorptionResults.XAxis.Scale.Max = concMax;
					this.zgAdsorptionResults.XAxis.Scale.Min = concMin;
					this.zgAdsorptionResults.XAxis.Scale.MajorStep = concMajorStep;
					this.zgAdsorptionResults.XAxis.Scale.MinorStep = concMinorStep;
					this.zgAdsorptionResults.XAxis.Scale.Format = concFormat;
				}
				this.zgAdsorptionResults.Legend.IsVisible = Program.showlegend;
				this.zgAdsorptionResults.Legend.Border.IsVisible = false;
				this.zgAdsorptionResults.Legend.FontSpec.Size = 9f;
				// Called with graph number 4 after the scales are set.
				this.HighlightpointandVLine(this.currentpHvalueSelected, this.lastLChighlighted, 4);
				// Fills the unlocked limit boxes only while graph 4 is the one shown. The values
				// pass through decimal, whose ToString does not use exponent notation, so small
				// values appear as plain digits.
				if (this.lastgraphshown == 4)
				{
					if (!this.chkBx_Concmax.Checked)
					{
						this.txtBx_Concmax.Text = Convert.ToString(Convert.ToDecimal(concMax));
					}
					if (!this.chkBx_Concmin.Checked)
					{
						this.txtBx_Concmin.Text = Convert.ToString(Convert.ToDecimal(concMin));
					}
					if (!this.chkBx_Concincr.Checked)
					{
						this.txtBx_Concincr.Text = Convert.ToString(Convert.ToDecimal(concMajorStep));
					}
					if (!this.chkBx_pHmax.Checked)
					{
						this.txtBx_pHmax.Text = Convert.ToString(Convert.ToDecimal(pHMax));
					}
					if (!this.chkBx_pHmin.Checked)
					{
						this.txtBx_pHmin.Text = Convert.ToString(Convert.ToDecimal(pHMin));
					}
					if (!this.chkbx_pHincr.Checked)
					{
						this.txtBx_pHincr.Text = Convert.ToString(Convert.ToDecimal(pHMajorStep));
					}
					// Only this branch refreshes the graph control.
					this.zedGraphAdsorption.Refresh();
				}
			}
		}
	}
}
