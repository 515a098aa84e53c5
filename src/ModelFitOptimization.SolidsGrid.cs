/*
 * Fills the solids result grid for the pH rows currently in view, then refreshes the solids plot.
 * The speciation lists read here are expected to be filled beforehand: speciationgridpHIf (pH,
 * ionic strength and loop counter per row), listspecies_logSI, and speciationgridAqueous (one
 * header row plus data rows per component). The combo box choice picks the mode. "log(SI)" shows
 * one column per solid, and any other choice shows a concentration and percent column pair per
 * solid. Both modes share row colouring by ionic strength and loop count. ignoreedits is held true
 * during the rebuild and set back to false at the end.
 */
#define TRACE

#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ZedGraph;
#endregion


namespace SyroZo
{
	public partial class ModelFitOptimization : Form
	{
		// Show result grids - SOLIDS
		private void MakeODSolidsgrid()
		{
			// Returns when another fill is already running, so grid events raised here do not
			// trigger a second rebuild.
			if (ignoreedits == true) { return; }

			// Returns when no speciation results exist yet.
			if (speciationgridpHIf.Count == 0) { return; }

			bool lastdisplayused = false;
			// Slot 6 stores the selected index plus one, so the stored value 0 never matches a
			// real selection. When the same choice is drawn again, the columns, headers and
			// colours are kept and only the cell values are rewritten.
			if (lastgriddrawnoption[6] == cmbBxSelectSolidIon.SelectedIndex + 1)
			{ // This pulldown option done last time, too
				lastdisplayused = true;
			}
			else
			{
				lastgriddrawnoption[6] = cmbBxSelectSolidIon.SelectedIndex + 1;
			}

			// Rows are always rebuilt; columns are cleared only when the layout changes.
			dataGridfpHOD_Solids.Rows.Clear();
			if (lastdisplayused == false) { dataGridfpHOD_Solids.Columns.Clear(); }

			progressGridUpdatePanel.Show();
			progressGridUpdatePanel.Refresh();

			ignoreedits = true;
			
			string cellvalue;			
			string chosensolid = cmbBxSelectSolidIon.SelectedItem.ToString();
			int columnno = -1;

            string gridOption;
            gridOption = cmbBxDisplayUnits.SelectedItem.ToString();

			// Index of the last entry in the first pH row, the loop counter (LC) column, read
			// again for the LC cell and the row warnings.
			int hcount = (speciationgridpHIf[0] as List<string>).Count - 1;
			int endpHvalue = currentEndpHrow;
			// Rows are read at i + 1, so the end row is clamped to Count - 2. For example, Count 8
			// and end row 10 give endpHvalue 6; with start row 0 that is iii = 7 grid rows.
			if (currentEndpHrow > speciationgridpHIf.Count - 2) { endpHvalue = speciationgridpHIf.Count - 2; }
			int iii = endpHvalue - currentStartpHrow + 1;
			// Slot 6 of these lists records the row range actually shown in this grid.
			currentStartpHrowlist[6] = currentStartpHrow;
			currentEndpHrowlist[6] = endpHvalue;

			List<int> specieslist2 = new List<int>();
			List<int> compsiteplist = new List<int>();
			List<string> solidname3 = new List<string>();
			specieslist2.Clear(); compsiteplist.Clear(); solidname3.Clear();

			List<int> arraypointer = new List<int>();

			// Scale from the stored concentrations to the display unit: 1 for anything other than
			// mmol/L (1000) or μmol/L (1000000). Percentages do not use it.
			double onemolenmol = 1;
			if (gridOption == "mmol/L")
			{
				onemolenmol = 1000;
			}
			else if (gridOption == "μmol/L")
			{
				onemolenmol = 1000000;
			}

			if (lastdisplayused == false)
			{
				dataGridfpHOD_Solids.TopLeftHeaderCell.Value = "pH";
			}

			// LOG(Solids IF) LOG(Solids IF) LOG(Solids IF) LOG(Solids IF) LOG(Solids IF) 
			if (chosensolid == "log(SI)")
			{
				cellvalue = "log(SI) = log(IAP/Kso) = log(saturation index)";
				if (redoxCanExist == true)
				{
					cellvalue = cellvalue + ";           pe = " + redoxValue_pe.ToString() + " ; Eh = " + redoxValue_Eh.ToString() + " volts";
				}
				grpBxSolidsSpeciation.Text = cellvalue;

				arraypointer.Clear();
				// Scans only entries after the components and keeps those ending in "(s)" or
				// "(ℓ)", in list order.
				for (int i = listcomponent_ID.Count; i < (listspecies_logSI[0] as List<string>).Count; i++)
				{ // Find species with solids appended
					if ((listspecies_logSI[0] as List<string>)[i].EndsWith("(s)") || (listspecies_logSI[0] as List<string>)[i].EndsWith("(ℓ)"))
					{
						arraypointer.Add(i);
					}
				}
				// The last entry is always added, so the LC value becomes the final column.
				arraypointer.Add((listspecies_logSI[0] as List<string>).Count - 1); // LC column

				if (lastdisplayused == false)
				{
					dataGridfpHOD_Solids.ColumnCount = arraypointer.Count;
				}
				dataGridfpHOD_Solids.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
				dataGridfpHOD_Solids.Rows.Add(iii);

				// Grid row 0 holds status text, so pH row i goes to grid row i -
				// currentStartpHrow, which starts at 1. Its header is the first entry of pH row i
				// + 1.
				for (int i = currentStartpHrow + 1; i < endpHvalue + 1; i++)
				{
					cellvalue = (speciationgridpHIf[i + 1] as List<string>)[0];
					dataGridfpHOD_Solids.Rows[i - currentStartpHrow].HeaderCell.Value = cellvalue;
				}

				if (lastdisplayused == false)
				{
					foreach (int aaa in arraypointer)
					{ // Main Component solids
						columnno++;
						// Indices inside altSpeciesID are remapped through it to get the name.
						// gridOption is reused here for the header text, and the unit string is
						// not needed in this mode.
						if (aaa < altSpeciesID.Count) { gridOption = (listspecies_logSI[0] as List<string>)[altSpeciesID[aaa]]; }
						else { gridOption = (listspecies_logSI[0] as List<string>)[aaa]; }
						dataGridfpHOD_Solids.Columns[columnno].HeaderCell.Value = gridOption;
						dataGridfpHOD_Solids.Columns[columnno].SortMode = DataGridViewColumnSortMode.NotSortable;
						// Every second column is tinted so adjacent columns can be told apart.
						if (columnno % 2 == 1)
						{
							dataGridfpHOD_Solids.Columns[columnno].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
						}
					}
				}

				columnno = -1;
				foreach (int aaa in arraypointer)
				{ // Main Component solids
					columnno++;
					// Entry 1 of listspecies_logSI is a status row. "not allowed" is marked
					// orange, and "added" or "added + redox" is marked green.
					if (aaa < altSpeciesID.Count) { cellvalue = (listspecies_logSI[1] as List<string>)[altSpeciesID[aaa]]; }
					else { cellvalue = (listspecies_logSI[1] as List<string>)[aaa]; }
					dataGridfpHOD_Solids[columnno, 0].Value = cellvalue;
					if (cellvalue == "not allowed")
					{
						dataGridfpHOD_Solids[columnno, 0].Style.BackColor = Color.Orange;
					}
					else if (cellvalue == "added" || cellvalue == "added + redox")
					{
						dataGridfpHOD_Solids[columnno, 0].Style.BackColor = Color.LightGreen;
					}
				}

				for (int i = currentStartpHrow + 1; i < endpHvalue + 1; i++)
				{
					// Guards keep the loop inside the list lengths before reading row i + 1.
					if (i < listspecies_logSI.Count)
					{
						for (int j = 0; j < arraypointer.Count; j++)
						{
							if (arraypointer[j] < (listspecies_logSI[i] as List<string>).Count)
							{
								gridOption = (listspecies_logSI[i+1] as List<string>)[arraypointer[j]];
								dataGridfpHOD_Solids[j, i-currentStartpHrow].Value = gridOption;
							}
						}
					}
				}

				rdBtSolidsPlotLogConc.Checked = true; // Check Solids Log[Conc]
				// In log(SI) mode a single call with index 0 both plots and draws.
				PlotODSolidsgrid(0, true);
			} // IF LOG(Solids IP) else... PERCENTAGES FILL IN AQUEOUS SPECIES LOGIC
			else
			{
				int arraypointer2 = 0;
				int speciesarray = 0;
				int specieslist = 0;
				int cspeciesarray;
				int arraycount = 1;
				string solidnamecheck = chosensolid;
				bool foundalready;

				// When the combo box has an "H(+) & OH(-)" item, the items are offset by two
				// instead of one.
				bool includesalttoOH = false; // Exclude these from solid list
				for (int i = 0; i < cmbBxSelectSolidIon.Items.Count; i++)
				{
					if (cmbBxSelectSolidIon.Items[i].ToString() == "H(+) & OH(-)")
					{
						includesalttoOH = true; break;
					}
				}
				
				if (redoxCanExist == false) { grpBxSolidsSpeciation.Text = "Solids Speciation"; }
				else { grpBxSolidsSpeciation.Text = "Solids Speciation;           pe = " + redoxValue_pe.ToString() + " ; Eh = " + redoxValue_Eh.ToString() + " volts"; }

				bool includessolidsonly = false;
				// "ALL Solids" visits every component array directly by index. Any other choice
				// makes one pass over the named component.
				if (chosensolid == "ALL Solids")
				{
					arraycount = speciationgridAqueous.Count;
					includessolidsonly = true;
				}
				for (int cdefaula = 0; cdefaula < arraycount; cdefaula++)
				{
					if (includessolidsonly == false)
					{
						if (arraycount > 1 && includesalttoOH != false)
						{
							solidnamecheck = cmbBxSelectSolidIon.Items[cdefaula + 2].ToString();
						}
						else if (arraycount > 1 && includesalttoOH == false)
						{
							solidnamecheck = cmbBxSelectSolidIon.Items[cdefaula + 1].ToString();
						}
						// Choosing "H(+) & OH(-)" runs two passes. The first sets chosensolid to
						// "H(+)" and steps cdefaula back, so the loop runs again. On the second
						// pass chosensolid becomes "OH(-)". Solids from both component arrays are
						// collected.
						if (solidnamecheck == "H(+) & OH(-)" && chosensolid == "H(+)")
						{
							chosensolid = "OH(-)";
						}
						else if (solidnamecheck == "H(+) & OH(-)")
						{
							chosensolid = "H(+)";
							cdefaula--;
						}
						else if (arraycount > 1)
						{
							chosensolid = solidnamecheck;
						}
						// Finds the component array whose header entry 1 equals the chosen name.
						// If none matches, speciesarray keeps its previous value.
						for (int i = 0; i < speciationgridAqueous.Count; i++)
						{ // Find Component Column
							cellvalue = ((speciationgridAqueous[i] as ArrayList)[0] as List<string>)[1];
							if (cellvalue == chosensolid)
							{
								speciesarray = i; break;
							}
						}
					}
					else
					{
						speciesarray = cdefaula;
					}
					{
						// Header entries from 1 up to, but not including, the last one are
						// scanned.
						specieslist = ((speciationgridAqueous[speciesarray] as ArrayList)[0] as List<string>).Count - 1;
						for (int i = 1; i < specieslist; i++)
						{ // Find species with solids appended
							cellvalue = ((speciationgridAqueous[speciesarray] as ArrayList)[0] as List<string>)[i];
							if (cellvalue.EndsWith("(s)") || cellvalue.EndsWith("(ℓ)"))
							{ // Add solid name if not found in list
								foundalready = false;
								for (int j = 0; j < (listspecies_logSI[0] as List<string>).Count; j++)
								{ // Exclude Fixed Solids from solid extraction
									if (cellvalue == (listspecies_logSI[0] as List<string>)[j])
									{
										// Solids whose usage label is 4 are skipped, which the
										// existing comment describes as fixed solids.
										if (listspecies_labelHowIsSolidUsed[altSpeciesID[j]] == 4)
										{ // Exclude Fixed Solids from solid extraction
											foundalready = true; break;
										}
									}
								}
								if (foundalready == false)
								{
									// A solid already collected from another component is not
									// added again, so each name gets one column pair.
									for (int j = 0; j < solidname3.Count; j++)
									{
										if (cellvalue == solidname3[j])
										{
											foundalready = true; break;
										}
									}
									if (foundalready == false)
									{
										arraypointer2++;
										// Parallel lists: the header position of the solid, and
										// the component array it came from.
										specieslist2.Add(i); compsiteplist.Add(speciesarray);
										solidname3.Add(cellvalue);
									}
								}
							}
						}
					}
					if (lastdisplayused == false)
					{
						// Two columns per solid (value and percent) plus the final LC column. For
						// example, three solids give seven columns.
						dataGridfpHOD_Solids.ColumnCount = arraypointer2 * 2 + 1;
					}
					dataGridfpHOD_Solids.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
				}
				dataGridfpHOD_Solids.Rows.Add(iii);
				for (int i = currentStartpHrow + 1; i < endpHvalue + 1; i++)
				{
					cellvalue = (speciationgridpHIf[i + 1] as List<string>)[0];
					dataGridfpHOD_Solids.Rows[i - currentStartpHrow].HeaderCell.Value = cellvalue;
				}

				if (lastdisplayused == false)
				{
					columnno = -1;
					foreach (int aaa in specieslist2)
					{
						columnno++;
						cellvalue = ((speciationgridAqueous[compsiteplist[columnno]] as ArrayList)[0] as List<string>)[aaa];
						chosensolid = "{" + cellvalue + "}";
						cellvalue = chosensolid + "%";
						// Solid n uses columns 2n and 2n + 1, and both columns of every second
						// pair are tinted.
						int tthv = columnno * 2;
						dataGridfpHOD_Solids.Columns[tthv].HeaderCell.Value = chosensolid;
						dataGridfpHOD_Solids.Columns[tthv].SortMode = DataGridViewColumnSortMode.NotSortable;
						dataGridfpHOD_Solids.Columns[tthv+1].HeaderCell.Value = cellvalue;
						dataGridfpHOD_Solids.Columns[tthv+1].SortMode = DataGridViewColumnSortMode.NotSortable;
						if (columnno % 2 == 1)
						{
							dataGridfpHOD_Solids.Columns[tthv].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
							dataGridfpHOD_Solids.Columns[tthv+1].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
						}
					}
					dataGridfpHOD_Solids.Columns[arraypointer2 * 2].HeaderCell.Value = "LC";
					dataGridfpHOD_Solids.Columns[arraypointer2 * 2].SortMode = DataGridViewColumnSortMode.NotSortable;
					if (arraypointer2 > 0)
					{
						// A BackColor that was never set is Color.Empty, whose Name is "0". When
						// the last pair is untinted, the LC column is tinted so the alternation
						// continues.
						if (dataGridfpHOD_Solids.Columns[arraypointer2 * 2 - 1].DefaultCellStyle.BackColor.Name == "0")
						{
							dataGridfpHOD_Solids.Columns[arraypointer2 * 2].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
						}
					}
				}

				columnno = -1;
				foreach (int aaa in specieslist2)
				{
					columnno++;
					int leftvalue = columnno * 2;
					// Row 0 labels each pair with the unit string and "%".
					dataGridfpHOD_Solids[leftvalue, 0].Value = gridOption;
					dataGridfpHOD_Solids[leftvalue + 1, 0].Value = "%";
				}

				// Aqueous data rows start at index 2, so pH row i is read at i + 2.
				for (int i = currentStartpHrow + 1; i < endpHvalue + 1; i++)
				{
					// The first pass sums the raw values of all listed solids for the row and
					// skips "Infinite".
					double sumtotal = 0;
					cspeciesarray = -1; columnno = -1;
					foreach (int aaa in specieslist2)
					{
						cspeciesarray++;
						cellvalue = ((speciationgridAqueous[compsiteplist[cspeciesarray]] as ArrayList)[i + 2] as List<string>)[aaa];
						if (cellvalue != "Infinite")
						{
							sumtotal = sumtotal + System.Convert.ToDouble(((speciationgridAqueous[compsiteplist[cspeciesarray]] as ArrayList)[i + 2] as List<string>)[aaa]);
						}
					}
					cspeciesarray = -1; 
					foreach (int aaa in specieslist2)
					{
						columnno++; cspeciesarray++;
						cellvalue = ((speciationgridAqueous[compsiteplist[cspeciesarray]] as ArrayList)[i + 2] as List<string>)[aaa];
						if (cellvalue == "Infinite")
						{
							dataGridfpHOD_Solids[columnno * 2, i - currentStartpHrow].Value = cellvalue;
							dataGridfpHOD_Solids[columnno * 2 + 1, i - currentStartpHrow].Value = "--- ∞ ---";
						}
						else
						{
							// The displayed value is scaled to the unit, but the percent uses raw
							// values. For example, 0.002 and 0.006 sum to 0.008 and give 25% and
							// 75%, shown in mmol/L as 2 and 6. A zero sum gives 0%.
							double onevalue = System.Convert.ToDouble(cellvalue) * onemolenmol;
							dataGridfpHOD_Solids[columnno * 2, i - currentStartpHrow].Value = onevalue.ToString();
							if (sumtotal == 0)
							{
								onevalue = 0;
							}
							else
							{
								onevalue = System.Convert.ToDouble(cellvalue) * 100 / sumtotal;
							}
							dataGridfpHOD_Solids[columnno * 2 + 1, i - currentStartpHrow].Value = onevalue.ToString();
						}
					}
					// After the loop columnno is n - 1, so this writes to column 2n, the LC
					// column.
					dataGridfpHOD_Solids[columnno * 2 + 2, i - currentStartpHrow].Value = (speciationgridpHIf[i + 1] as List<string>)[hcount];
				}

				bool overallinvalid1 = true;
				// "ALL Solids" with fewer than three combo items has no solid items to plot, so
				// plotting is skipped.
				if (cmbBxSelectSolidIon.SelectedItem.ToString() == "ALL Solids")
				{
					if (cmbBxSelectSolidIon.Items.Count < 3)
					{
						overallinvalid1 = false;
					}
				}

				if (overallinvalid1 == true)
				{
					if (cmbBxSelectSolidIon.SelectedItem.ToString() == "ALL Solids")
					{
						zgSolidsResultsList.Clear();
						// Plot entries for "ALL Solids" are combo indices 2 and up.
						for (int i = 2; i < cmbBxSelectSolidIon.Items.Count; i++)
						{
							zgSolidsResultsList.Add(i);
						}
					}
					else if (chkBxSolidsOverlay.Checked == true)
					{
						// In overlay mode the current selection is moved to the end of the plot
						// list.
						for (int i = 0; i < zgSolidsResultsList.Count; i++)
						{
							if (zgSolidsResultsList[i] == cmbBxSelectSolidIon.SelectedIndex)
							{
								zgSolidsResultsList.RemoveAt(i);
							}
						}
						zgSolidsResultsList.Add(cmbBxSelectSolidIon.SelectedIndex);
					}
					else
					{ // Clear ZedGraph prior to plotting a single selection every time
						// Without overlay, the plot list holds only the current selection, and
						// every existing curve is emptied.
						zgSolidsResultsList.Clear();
						zgSolidsResultsList.Add(cmbBxSelectSolidIon.SelectedIndex);
						for (int i = 0; i < curveSetSolidsResults.Count; i++)
						{
							(curveSetSolidsResults[i] as ZedGraph.LineItem).Clear();
						}
					}

					// Only the last PlotODSolidsgrid call gets true, so the graph is drawn once
					// after all curves are added.
					if (rdBtSolidsPlotPercent.Checked == true && chkBxSolidsOverlay.Checked == true && chkBxIncludeAqueous.Checked == false)
					{ // Plot each and Draw last
						for (int i = 0; i < zgSolidsResultsList.Count; i++)
						{
							if (i == zgSolidsResultsList.Count - 1)
							{
								PlotODSolidsgrid(zgSolidsResultsList[i], true); // DRAW LAST
							}
							else
							{
								PlotODSolidsgrid(zgSolidsResultsList[i], false);
							}
						}
					}
					else if (cmbBxSelectSolidIon.SelectedItem.ToString() == "ALL Solids")
					{ // Clear ZedGraph then Plot each and Draw last
						// Curve points and labels are cleared before "ALL Solids" replots every
						// entry.
						for (int i = 0; i < curveSetSolidsResults.Count; i++)
						{
							(curveSetSolidsResults[i] as ZedGraph.LineItem).Clear();
						}
						for (int i = 0; i < curveSetSolidsResults.Count; i++)
						{
							(curveSetSolidsResults[i] as ZedGraph.LineItem).Label.Text = "";
						}
						for (int i = 0; i < zgSolidsResultsList.Count; i++)
						{
							if (i == zgSolidsResultsList.Count - 1)
							{
								PlotODSolidsgrid(zgSolidsResultsList[i], true); // DRAW LAST
							}
							else
							{
								PlotODSolidsgrid(zgSolidsResultsList[i], false);
							}
						}
					}
					else
					{
						PlotODSolidsgrid(cmbBxSelectSolidIon.SelectedIndex, true);
					}
				}
			} // End IF else of LOG(Solids IF) or PERCENTAGE OPTIONS

			// ========================================== //
			// OD Solids grid - Common ============================= //
			// ========================================== //
			if (lastdisplayused == false)
			{
				// Tooltips are set on every column only when the layout is rebuilt. In percent
				// mode chosensolid has been overwritten with a "{...}" name by now, so the percent
				// text is used.
				for (columnno = 0; columnno < dataGridfpHOD_Solids.ColumnCount; columnno++)
				{
					if (chosensolid == "log(SI)")
					{
						cellvalue = "If log(SI) = -infinity, then IAP = zero.";
					}
					else
					{
						cellvalue = "% = concentration percent relative to all solids with this component.";
					}
					cellvalue += "\r\n\r\nLC = loop counter";
					cellvalue += "\r\n     1st number = number of loops needed to meet all the criteria";
					cellvalue += "\r\n     2nd number = number of subloops the Newton-Raphson Method was used to calculate aqueous & gas concentrations";
					cellvalue += "\r\n     3rd number = number of subloops performed to calculate the solids concentrations";
					cellvalue += "\r\n\r\nIf LC or I are too large, then row will be red or pink.";
					dataGridfpHOD_Solids.Columns[columnno].ToolTipText = cellvalue;
				}
			}

			bool warning1, warning2;
			string cloopc;
			// The maximum iteration count is parsed from its text box on each call.
			int cloopc3 = System.Convert.ToInt32(txtBxMaxNoOfIterations.Text);
			for (int i = currentStartpHrow + 1; i < endpHvalue + 1; i++)
			{
				cloopc = (speciationgridpHIf[i + 1] as List<string>)[hcount];
				warning1 = false; warning2 = false;
				// Entry 1 of the pH row is read as the ionic strength, which also updates the
				// ionicStrength field. Values above 0.5 set the first warning.
				ionicStrength = System.Convert.ToDouble((speciationgridpHIf[i + 1] as List<string>)[1]);
				if (ionicStrength > 0.5) { warning1 = true; }
				// The LC text must contain a "."; the part before it is the loop count compared
				// with the maximum.
				cloopc = cloopc.Substring(0, cloopc.IndexOf("."));
				if (System.Convert.ToInt32(cloopc) > cloopc3)
				{
					warning2 = true;
				}
				// An exceeded loop count takes priority over the ionic strength warning. Each
				// warning has a darker and a lighter shade that alternate by pH row parity.
				if (warning2 == true && i % 2 == 1)
				{
					dataGridfpHOD_Solids.Rows[i - currentStartpHrow].DefaultCellStyle.BackColor = Color.Red;
				}
				else if (warning2 == true)
				{
					dataGridfpHOD_Solids.Rows[i - currentStartpHrow].DefaultCellStyle.BackColor = Color.Salmon;
				}
				else if (warning1 == true && i % 2 == 1)
				{
					dataGridfpHOD_Solids.Rows[i - currentStartpHrow].DefaultCellStyle.BackColor = Color.Pink;
				}
				else if (warning1 == true)
				{
					dataGridfpHOD_Solids.Rows[i - currentStartpHrow].DefaultCellStyle.BackColor = Color.LightPink;
				}
			}

			dataGridfpHOD_Solids.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			dataGridfpHOD_Solids.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders);
			// The grid is resized to fit its displayed columns plus the row header width and a
			// 20-pixel margin.
			dataGridfpHOD_Solids.Width = dataGridfpHOD_Solids.Columns.GetColumnsWidth(DataGridViewElementStates.Displayed);
            dataGridfpHOD_Solids.Width += dataGridfpHOD_Solids.RowHeadersWidth + 20;

			// Edits are accepted again only after the grid has been completely rebuilt.
			ignoreedits = false;

            progressGridUpdatePanel.Hide();
		}
	}
}
