/*
 * Builds two result tables on the model-fit form. The first compares measured and modeled
 * adsorption at each pH and shows summary error and pseudo-R² text. The second lists each adsorbed
 * species' amount and its share of the row total at each pH, then plots it. Both read the shared
 * pH window currentStartpHrow/currentEndpHrow and save it in their own slot of
 * currentStartpHrowlist/currentEndpHrowlist (3 and 4). Both use lastgriddrawnoption to skip
 * rebuilding columns when the adsorption selection is unchanged, and both hold ignoreedits true
 * while working. Row 0 of each grid holds units; data row r comes from source list element r +
 * currentStartpHrow + 1. Rows are tinted red or pink when the loop counter passes the iteration
 * limit or ionic strength passes 0.5. A #define in C# applies only to the file it appears in.
 */
#define AllowQUALPlot
#define AllowZoomBack
#define MDA

using System;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;
using System.Collections;
using System.Collections.Generic;

namespace SyroZo
{
    //---------------------------------------------------------------------
    // Modeling Program
    //---------------------------------------------------------------------

    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {
        #region "Private Functions"

        #region "Make Grid for displaying data analysis results"
        /// <summary>
        /// Fills the data-analysis grid for the component picked in cmbBxSelectAdsDataAnalysis,
        /// using its list in dataanalysisArrayList: entry 0 holds column headers (pH first, LC
        /// last), entry 1 holds units, and entries from 2 on hold one pH row each. Each row's loop
        /// counter is matched to speciationgridpHIf to find its ionic strength for row tinting. The
        /// pseudo-R² summary label is filled from adsorptionErrorSummary.
        /// </summary>
        private void MakeODDataAnalysisgrid()
        {
            // The method sets this flag itself before it changes cells, so any nested call made
            // while the grid is being rewritten returns here.
            if (ignoreedits) return;

            // SelectedIndex is -1 when nothing is chosen, which is tested before the Items lookup
            // below.
            int listLocation = cmbBxSelectAdsDataAnalysis.SelectedIndex;
            // Stays -1 if no entry of listcomponent_ID matches, which sends the method to the
            // "data not optimized" branch.
            int selectedWhichComponent = -1;
            string selected;
            string dataColor = "";

            if (listLocation == -1) return;
            selected = cmbBxSelectAdsDataAnalysis.Items[listLocation].ToString();
            // The combined choice searches for either ion, and whichever appears first in
            // listcomponent_ID wins. dataColor is only a second search key and stays empty
            // otherwise.
            if (selected == "H(+) & OH(-)")
            {
                selected = "H(+)";
                dataColor = "OH(-)";
            }

            for (int i = 0; i < listcomponent_ID.Count; ++i)
            {
                // An empty entry in listcomponent_ID would match dataColor when no combined choice
                // was made, because dataColor is then "".
                if (selected == listcomponent_ID[i] || dataColor == listcomponent_ID[i])
                {
                    selectedWhichComponent = i;
                    break;
                }
            }

            // Fewer than three entries means only the header and units entries exist with no data
            // row. The same branch covers a component not found and a component index past the end
            // of dataanalysisArrayList.
            if (selectedWhichComponent == -1 || dataanalysisArrayList.Count == 0 || selectedWhichComponent > dataanalysisArrayList.Count - 1 || (dataanalysisArrayList[selectedWhichComponent] as ArrayList).Count < 3)
            {
                dataGridfpHOD_AdsorptionDataAnalysis.Rows.Clear();
                labelRsquareErrorSummaryADA.Text = "data not optimized";
                return;
            }

            bool gridBasicsAlreadySetup = false;
            // Columns, header text, sort modes and tooltips are rebuilt only when slot 3 differs
            // from the adsorption selector's index plus one. Otherwise the existing columns are
            // kept, and only rows, unit cells and values are rewritten. The slot is updated at
            // once so the next call with the same selection reuses the layout.
            if (lastgriddrawnoption[3] == cmbBxSelectAdsorption.SelectedIndex + 1)
            {
                gridBasicsAlreadySetup = true;
            }
            else
            {
                lastgriddrawnoption[3] = cmbBxSelectAdsorption.SelectedIndex + 1;
            }

            // Header and units entries are not data, e.g. a list of 12 entries holds 10 pH rows.
            currentMaxpHrowData = (dataanalysisArrayList[selectedWhichComponent] as ArrayList).Count - 2;
            // Set only after the early returns, so those paths never leave the flag raised.
            this.ignoreedits = true;

            // Refresh paints the panel now, since the grid work below runs on the UI thread and
            // would otherwise block it from drawing.
            progressGridUpdatePanel.Show();
            progressGridUpdatePanel.Refresh();

            // The count comes from listadsorbedcomponent_Ndatapoints, not from the number of grid
            // rows drawn.
            grpBxAdsDataAnalysis.Text = "Adsorption Data Analysis (n = " + listadsorbedcomponent_Ndatapoints[selectedWhichComponent].ToString() + ")";
            if (redoxCanExist) grpBxAdsDataAnalysis.Text += ";           pe = " + redoxValue_pe.ToString() + " ; Eh = " + redoxValue_Eh.ToString() + " volts";

            dataGridfpHOD_AdsorptionDataAnalysis.Rows.Clear();
            // Rows are always cleared, but columns only when the layout is rebuilt, so reused
            // columns keep their headers and tooltips.
            if (!gridBasicsAlreadySetup) dataGridfpHOD_AdsorptionDataAnalysis.Columns.Clear();

            // create grid parameters
            //
            int columncount = ((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[0] as List<string>).Count;
            string targetunited = cmbBxAdsorptionUnits.Text.ToString();

            // Header entry 0 (pH) is shown in the row headers, so the grid needs one column fewer
            // than the header list has entries.
            if (!gridBasicsAlreadySetup) dataGridfpHOD_AdsorptionDataAnalysis.ColumnCount = columncount - 1;

            // there should be just named headers displayed
            dataGridfpHOD_AdsorptionDataAnalysis.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            if (!gridBasicsAlreadySetup)
            {
                dataGridfpHOD_AdsorptionDataAnalysis.TopLeftHeaderCell.Value = "pH";
            }

            // make row for units
            //
            dataGridfpHOD_AdsorptionDataAnalysis.Rows.Add();

            // specific to this one's headers
            //
            for (int kc = 1; kc < columncount; ++kc)
            {
                if (!gridBasicsAlreadySetup)
                {
                    // Grid column kc - 1 shows source column kc because of the pH shift described
                    // above.
                    dataGridfpHOD_AdsorptionDataAnalysis.Columns[kc - 1].HeaderCell.Value = ((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[0] as List<string>)[kc];
                    dataGridfpHOD_AdsorptionDataAnalysis.Columns[kc - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // The LC column holds loop counters and has no unit.
                if (((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[0] as List<string>)[kc] == "LC")
                {
                    dataGridfpHOD_AdsorptionDataAnalysis[kc - 1, 0].Value = "";
                }
                else
                {
                    // Columns whose stored unit is mol/L are shown in the chosen display unit. Any
                    // other column is treated as squared error and gets the squared unit, e.g.
                    // "mmol/L" becomes "(mmol/L)²".
                    if (((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[1] as List<string>)[kc] == "mol/L")
                    {
                        dataGridfpHOD_AdsorptionDataAnalysis[kc - 1, 0].Value = targetunited;
                    }
                    else
                    {
                        if (targetunited == "mmol/L")
                        {
                            dataGridfpHOD_AdsorptionDataAnalysis[kc - 1, 0].Value = "(mmol/L)²";
                        }
                        else if (targetunited == "μmol/L")
                        {
                            dataGridfpHOD_AdsorptionDataAnalysis[kc - 1, 0].Value = "(μmol/L)²";
                        }
                        else if (targetunited == "mol/g")
                        {
                            dataGridfpHOD_AdsorptionDataAnalysis[kc - 1, 0].Value = "(mol/g)²";
                        }
                        else if (targetunited == "mmol/g")
                        {
                            dataGridfpHOD_AdsorptionDataAnalysis[kc - 1, 0].Value = "(mmol/g)²";
                        }
                        else if (targetunited == "mol/kg")
                        {
                            dataGridfpHOD_AdsorptionDataAnalysis[kc - 1, 0].Value = "(mol/kg)²";
                        }
                        else if (targetunited == "μmol/g")
                        {
                            dataGridfpHOD_AdsorptionDataAnalysis[kc - 1, 0].Value = "(μmol/g)²";
                        }
                        else if (targetunited == "μmol/m²")
                        {
                            dataGridfpHOD_AdsorptionDataAnalysis[kc - 1, 0].Value = "(μmol/m²)²";
                        }
                        else
                        {
                            // A display unit not listed above falls back to the unit text stored
                            // in the analysis list.
                            dataGridfpHOD_AdsorptionDataAnalysis[kc - 1, 0].Value = ((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[1] as List<string>)[kc];
                        }
                    }
                }
            }

            // select rows to plot
            //
            currentEndpHrow = (dataanalysisArrayList[selectedWhichComponent] as ArrayList).Count - 2;
            // Example: a list of 7 entries gives currentEndpHrow 5, so with currentStartpHrow 0,
            // drawrows is 6 (one units row plus 5 data rows).
            int drawrows = currentEndpHrow - currentStartpHrow + 1;
            // A positive window is remembered in slot 3. An empty or inverted window restores the
            // last one saved there.
            if (drawrows > 0)
            {
                currentStartpHrowlist[3] = currentStartpHrow;
                currentEndpHrowlist[3] = currentEndpHrow;
            }
            else
            {
                // Restoring from slot 3 also overwrites the shared
                // currentStartpHrow/currentEndpHrow that the other grids read.
                currentStartpHrow = currentStartpHrowlist[3];
                currentEndpHrow = currentEndpHrowlist[3];
                drawrows = currentEndpHrow - currentStartpHrow + 1;
            }

            int lastpH = (dataanalysisArrayList[selectedWhichComponent] as ArrayList).Count;
            // drawrows never exceeds the number of list entries. The units row plus drawrows - 1
            // added rows then gives drawrows grid rows in all.
            if (lastpH < drawrows) drawrows = lastpH;

            // specific to this modeled ion headers
            //
            dataGridfpHOD_AdsorptionDataAnalysis.Rows.Add(drawrows - 1);
            // Search start into speciationgridpHIf. It begins at 2 (the first entry searched) and
            // moves forward as rows are matched, so later rows resume the search from there.
            int cntspref = 2;
            // The last column of speciationgridpHIf's first entry is used as the loop-counter
            // column in both grids.
            int pHcol = (speciationgridpHIf[0] as List<string>).Count - 1;
            double maxLCvalue = 20;
            int selectedLCrow = 0;
            string valuesend = "";

            // The initial 20 is always replaced here. Convert.ToInt32 throws FormatException if
            // the text box does not hold a whole number.
            maxLCvalue = System.Convert.ToInt32(txtBxMaxNoOfIterations.Text);

            // this accounts for pH not being the first or second component written on the g1_pH,Adsorbed.txt file
            //
            for (int kc = 0; kc < columncount; ++kc)
            {
                // Only the header entry's first item is tested. If it is null, no data cell or row
                // header is written and only the units row is filled.
                if (((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[0] as List<string>)[0] != null)
                {
                    // Grid row th - currentStartpHrow is filled from list entry th + 1. With a
                    // start of 0, grid row 1 takes entry 2, the first data row.
                    for (int th = currentStartpHrow + 1; th < currentEndpHrow + 1; ++th)
                    {
                        // Column 0 (pH) goes into the row header and is also used to find the row
                        // matching the pH chosen on the other tabs.
                        if (kc == 0)
                        {
                            dataGridfpHOD_AdsorptionDataAnalysis.Rows[th - currentStartpHrow].HeaderCell.Value = ((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[th + 1] as List<string>)[0];
                            // An exact text match with the chosen pH wins even after a row has
                            // been picked. Otherwise the first row with a larger pH is kept.
                            // Example: chosen 7, rows 6.5, 7.2, 7.5 give the 7.2 row.
                            if (((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[th + 1] as List<string>)[0] == currentpHvalueSelected.ToString())
                            {
                                selectedLCrow = th - currentStartpHrow;
                            }
                            else if (Convert.ToDouble(((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[th + 1] as List<string>)[0]) > currentpHvalueSelected && selectedLCrow == 0)
                            {
                                selectedLCrow = th - currentStartpHrow;
                            }
                        }
                        else if (kc == 1 && cmbBxAdsorptionUnits.Text.ToString() == adsDataUnits)
                        {
                            // When the display unit equals the unit the data was entered in, the
                            // stored raw text is shown, so no conversion round-off appears in the
                            // measured column.
                            valuesend = (listRawDataInOriginalUnits[selectedWhichComponent] as ArrayList)[th + 1].ToString();
                        }
                        else
                        {
                            if (kc == 1)
                            {
                                // Measured, modeled and error values are stored in mol/L and
                                // scaled once by the conversion factor.
                                valuesend = ((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[th + 1] as List<string>)[1];
                                double dblhelper = Convert.ToDouble(valuesend) * adsDataUnitsConversionFrommolesperLiter;
                                valuesend = dblhelper.ToString();
                            }

                            // modeled data and modeled error have different units as do all the following data columns
                            else if (kc == 2)
                            {
                                valuesend = ((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[th + 1] as List<string>)[2];
                                double dblhelper = Convert.ToDouble(valuesend) * adsDataUnitsConversionFrommolesperLiter;
                                valuesend = dblhelper.ToString();
                            }
                            else if (kc == 3)
                            {
                                valuesend = ((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[th + 1] as List<string>)[3];
                                double dblhelper = Convert.ToDouble(valuesend) * adsDataUnitsConversionFrommolesperLiter;
                                valuesend = dblhelper.ToString();

                            }
                            else if (kc == 4)
                            {
                                valuesend = ((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[th + 1] as List<string>)[4];
                                // Squared error scales with the square of the factor, e.g. a
                                // factor of 1000 (mol to mmol) multiplies this column by
                                // 1,000,000.
                                double dblhelper = Convert.ToDouble(valuesend) * (adsDataUnitsConversionFrommolesperLiter * adsDataUnitsConversionFrommolesperLiter);
                                valuesend = dblhelper.ToString();
                            }
                            else if (kc == 5)
                            {
                                // The LC text is copied unchanged.
                                valuesend = ((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[th + 1] as List<string>)[5];
                            }
                        }
                        // Column 0 only sets row headers, so nothing is written for it.
                        if (kc > 0) dataGridfpHOD_AdsorptionDataAnalysis[kc - 1, th - currentStartpHrow].Value = valuesend; // if statement was added so that this would not write over the pH column

                        // Row tinting runs once per row, during the pass over the last column.
                        if (kc == (columncount - 1))  // this is analysis for the last column - which must be LC
                        {
                            // This row lookup uses th + 1, the same data row as the cells above.
                            string pHER = ((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[th + 1] as List<string>)[0];
                            string pHSP;
                            string lcvalu = ((dataanalysisArrayList[selectedWhichComponent] as ArrayList)[th + 1] as List<string>)[5];
                            // Looks for the speciation row with the same pH text. When
                            // chkBxAnalyzeEachLoop is checked, its loop-counter text must also
                            // match the analysis row's LC text.
                            for (int hh = cntspref; hh < speciationgridpHIf.Count; ++hh)
                            {
                                pHSP = (speciationgridpHIf[hh] as List<string>)[0];
                                string useNumberString = (speciationgridpHIf[hh] as List<string>)[pHcol];

                                if ((pHSP == pHER && !chkBxAnalyzeEachLoop.Checked) || (pHSP == pHER && chkBxAnalyzeEachLoop.Checked && useNumberString == lcvalu))
                                {
                                    // A match at entry 2 or earlier leaves cntspref unchanged, so
                                    // it never drops below 2.
                                    if (hh <= 2) break;
                                    // cntspref becomes one entry before the match. Ionic strength
                                    // is read from that entry, and the next row's search starts
                                    // there. With no match, the previous cntspref is kept.
                                    cntspref = hh - 1;
                                    break;
                                }
                            }

                            bool checkForIonicStrength = false;
                            bool checkForNoOfIterations = false;
                            ionicStrength = Convert.ToDouble((speciationgridpHIf[cntspref] as List<string>)[1]);
                            if (ionicStrength > 0.5) checkForIonicStrength = true;
                            // Only the first number of the loop counter is compared, e.g. "14.3.2"
                            // gives 14. Text without a dot makes Substring throw.
                            int lcvalue1 = Convert.ToInt32(lcvalu.Substring(0, lcvalu.IndexOf(".")));
                            if (lcvalue1 > maxLCvalue) checkForNoOfIterations = true;

                            // Too many loops outranks high ionic strength. Odd and even th get
                            // darker and lighter shades so adjacent flagged rows stay distinct.
                            // Unflagged rows keep the default style.
                            if (checkForNoOfIterations && (th % 2) == 1) dataGridfpHOD_AdsorptionDataAnalysis.Rows[th - currentStartpHrow].DefaultCellStyle.BackColor = Color.Red;
                            else if (checkForNoOfIterations) dataGridfpHOD_AdsorptionDataAnalysis.Rows[th - currentStartpHrow].DefaultCellStyle.BackColor = Color.Salmon;
                            else if (checkForIonicStrength && (th % 2) == 1) dataGridfpHOD_AdsorptionDataAnalysis.Rows[th - currentStartpHrow].DefaultCellStyle.BackColor = Color.Pink;
                            else if (checkForIonicStrength) dataGridfpHOD_AdsorptionDataAnalysis.Rows[th - currentStartpHrow].DefaultCellStyle.BackColor = Color.LightPink;
                        }
                    }
                }
            }

            // write summary error output on form
            string errsumproject = "Using Units = " + cmbBxAdsorptionUnits.Text.ToString();
            // The adsorption radio button selects summary entries 0 to 3. Otherwise entries 4 to 7
            // are used in the same roles: sum of error, sum of squared error, pseudo-R², and the
            // value tested for zero.
            if (rdbtAdsorption.Checked)
            {
                // Like the cells, the sum of error is scaled once by the factor and the squared
                // sum by its square.
                double dblhelper = (adsorptionErrorSummary[selectedWhichComponent] as List<double>)[0] * adsDataUnitsConversionFrommolesperLiter;
                errsumproject += "\r\n\r\nSum of Error =\r\n     " + dblhelper.ToString();
                dblhelper = (adsorptionErrorSummary[selectedWhichComponent] as List<double>)[1] * adsDataUnitsConversionFrommolesperLiter * adsDataUnitsConversionFrommolesperLiter;
                errsumproject += "\r\n\r\nSum of (Error²)=\r\n      " + dblhelper.ToString();

                // don't divide by zero - this was added so that a 0.0 entry would not crash the program; both vaules have to be zero to make this a perfect fit
                if ((adsorptionErrorSummary[selectedWhichComponent] as List<double>)[3] == 0.0 && (adsorptionErrorSummary[selectedWhichComponent] as List<double>)[1] == 0.0)
                {
                    // Both values zero is reported as a perfect fit without reading the stored
                    // pseudo-R².
                    errsumproject += "\r\n\r\npseudo-R² =\r\n      1";
                }
                else if ((adsorptionErrorSummary[selectedWhichComponent] as List<double>)[3] == 0.0 && (adsorptionErrorSummary[selectedWhichComponent] as List<double>)[1] > 0.0)
                {
                    // A zero test value with positive squared error is shown as -infinity rather
                    // than the stored number.
                    errsumproject += "\r\n\r\npseudo-R² =\r\n      -infinity";
                }
                else
                {
                    // For any other combination the stored pseudo-R² at entry 2 is shown
                    // unchanged.
                    errsumproject += "\r\n\r\npseudo-R² =\r\n     " + (adsorptionErrorSummary[selectedWhichComponent] as List<double>)[2].ToString();   // R-squared for adsorption
                }
            }
            else
            {
                // Same layout as the adsorption branch, shifted by four entries.
                double dblhelper = (adsorptionErrorSummary[selectedWhichComponent] as List<double>)[4] * adsDataUnitsConversionFrommolesperLiter;
                errsumproject += "\r\n\r\nSum of Error =\r\n     " + dblhelper.ToString();
                dblhelper = (adsorptionErrorSummary[selectedWhichComponent] as List<double>)[5] * adsDataUnitsConversionFrommolesperLiter * adsDataUnitsConversionFrommolesperLiter;
                errsumproject += "\r\n\r\nSum of (Error²)=\r\n      " + dblhelper.ToString();

                // don't divide by zero - this was added so that a 0.0 entry would not crash the program; both vaules have to be zero to make this a perfect fit
                if ((adsorptionErrorSummary[selectedWhichComponent] as List<double>)[7] == 0.0 && (adsorptionErrorSummary[selectedWhichComponent] as List<double>)[5] == 0.0)
                {
                    errsumproject += "\r\n\r\npseudo-R² =\r\n      1";
                }
                else if ((adsorptionErrorSummary[selectedWhichComponent] as List<double>)[7] == 0.0 && (adsorptionErrorSummary[selectedWhichComponent] as List<double>)[5] > 0.0)
                {
                    errsumproject += "\r\n\r\npseudo-R² =\r\n      -infinity";
                }
                else
                {
                    errsumproject += "\r\n\r\npseudo-R² =\r\n     " + (adsorptionErrorSummary[selectedWhichComponent] as List<double>)[6].ToString();
                }
            }
            // The label text is rebuilt from scratch on each call.
            labelRsquareErrorSummaryADA.Text = errsumproject;

            // Auto-sizing is off while cells are written and turned on once at the end, so column
            // widths are computed one time.
            dataGridfpHOD_AdsorptionDataAnalysis.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridfpHOD_AdsorptionDataAnalysis.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders);
            // The control is sized to its displayed columns plus row headers, with 20 pixels of
            // margin.
            dataGridfpHOD_AdsorptionDataAnalysis.Width = dataGridfpHOD_AdsorptionDataAnalysis.Columns.GetColumnsWidth(DataGridViewElementStates.Displayed);
            dataGridfpHOD_AdsorptionDataAnalysis.Width += dataGridfpHOD_AdsorptionDataAnalysis.RowHeadersWidth + 20;

            // add column tool tips
            //
            if (!gridBasicsAlreadySetup)
            {
                // Tooltips stay with the columns, so they are set only when columns were rebuilt.
                // selected is reused here as the tooltip text.
                selected = "pH & Data = raw data entered\r\nmodel values = model predicted values\r\nmodel error = model value - data";
                selected += "\r\n\r\nLC = loop counter";
                selected += "\r\n     1st number = number of loops needed to meet all the criteria";
                selected += "\r\n     2nd number = number of subloops the Newton-Raphson Method was used to calculate aqueous & gas concentrations";
                selected += "\r\n     3rd number = number of subloops performed to calculate the solids concentrations";
                selected += "\r\n\r\nIf LC or I are too large, then row will be red or pink.";
                // Every column gets the same text.
                for (int tooltip = 0; tooltip < dataGridfpHOD_AdsorptionDataAnalysis.ColumnCount; ++tooltip)
                {
                    dataGridfpHOD_AdsorptionDataAnalysis.Columns[tooltip].ToolTipText = selected;
                }
            }

            // highlight point if user selected a new pH
            if (lastpHrowselectedonODgrids > 0 && tabOptimizationControl.SelectedIndex > 0)
            {
                // The last grid column is read as the LC column, as the header layout above
                // expects.
                int columncount2 = dataGridfpHOD_AdsorptionDataAnalysis.ColumnCount - 1;
                // If no pH row matched, selectedLCrow stays 0, the units row, whose LC cell was
                // set to "".
                currentLCvalueSelected = dataGridfpHOD_AdsorptionDataAnalysis[columncount2, selectedLCrow].Value.ToString();
                // The arguments 0 and 3 are passed as they are, and the 3 matches this grid's slot
                // in the row lists.
                HighlightpointandVLine(currentpHvalueSelected, 0, 3);
            }

            // Cleared only on this normal path, then the progress panel is hidden.
            ignoreedits = false;
            progressGridUpdatePanel.Hide();
        }

        #endregion

        #region "Make Grid for Final Fit - Adsorption"
        /// <summary>
        /// Fills the adsorbed-species grid for the component in cmbBxSelectAdsorption from
        /// speciationgridAdsorbed. Row headers, ionic strength and loop counters come from the
        /// same-numbered entries of speciationgridpHIf. After filling, it updates the list of
        /// overlaid curves and calls PlotODAdsorptiongrid.
        /// </summary>
        private void MakeODAdsorptiongrid()
        {
            // An empty speciationgridAdsorbed means nothing has been computed yet, so the grid is
            // left as it is.
            if (ignoreedits || speciationgridAdsorbed.Count == 0) return;
            bool gridBasicsAlreadySetup = false;
            // Slot 4 of lastgriddrawnoption decides whether columns are rebuilt, as slot 3 does
            // for the analysis grid.
            if (lastgriddrawnoption[4] == cmbBxSelectAdsorption.SelectedIndex + 1)
            {
                gridBasicsAlreadySetup = true;
            }
            else
            {
                lastgriddrawnoption[4] = cmbBxSelectAdsorption.SelectedIndex + 1;
            }


            // The panel is painted at once because the work below blocks the UI thread.
            progressGridUpdatePanel.Show();
            progressGridUpdatePanel.Refresh();
            // Stays true through PlotODAdsorptiongrid, so nested calls to either grid builder
            // return at once.
            ignoreedits = true;

            // setup group box title
            if (!redoxCanExist)
                grpBxSpeciation.Text = "Adsorption Speciation";
            else
                grpBxSpeciation.Text = "Adsorption Speciation;           pe = " + redoxValue_pe.ToString() + " ; Eh = " + redoxValue_Eh.ToString() + " volts";


            // Rows are always cleared, but columns only when the layout changes.
            dataGridfpHOD_Adsorbed.Rows.Clear();
            if (!gridBasicsAlreadySetup) dataGridfpHOD_Adsorbed.Columns.Clear();

            // find the component, selected is the value
            //
            string compare, selected = cmbBxSelectAdsorption.SelectedItem.ToString();
            // SelectedItem must not be null here, since ToString is called on it for both
            // selectors.
            string tUnits = cmbBxDisplayUnits.SelectedItem.ToString();
            string constituent1;
            string targetunited = cmbBxAdsorptionUnits.SelectedItem.ToString();
            // Scales mol/L values to the display unit: 1000 for mmol/L, 1,000,000 for μmol/L, and
            // 1 otherwise.
            double unitsMultiplier = 1.0;
            double calc;
            int selectwhichspeciationgridadsorbed = 0;
            bool preAccountMoles = false;
            int columncount;

            // The end row is clamped so that entry th + 1 of speciationgridpHIf exists for every
            // th up to currentEndpHrow.
            if (currentEndpHrow > speciationgridpHIf.Count - 2) currentEndpHrow = speciationgridpHIf.Count - 2;
            int drawrows = currentEndpHrow - currentStartpHrow + 1;
            // The window is saved in slot 4 without the empty-window fallback used for slot 3.
            currentStartpHrowlist[4] = currentStartpHrow;
            currentEndpHrowlist[4] = currentEndpHrow;

            // Last column of the first speciationgridpHIf entry, read as the loop counter.
            int pHcol = (speciationgridpHIf[0] as List<string>).Count - 1;
            int indexcol;

            // Convert.ToInt32 throws FormatException on non-integer text.
            double maxLCvalue = System.Convert.ToInt32(txtBxMaxNoOfIterations.Text);
            int lcvalue;
            string valuesend;

            // Only these two display units are scaled. Any other choice leaves values in mol/L.
            if (tUnits == "mmol/L")
                unitsMultiplier = 1000.0;
            else if (tUnits == "μmol/L")
                unitsMultiplier = 1000000.0;

            //pH,I,Ca²(+),mol/L,%,mg/L,CaSO4(aq),mol/L,%,mg/L,CaOH(+),mol/L,%,mg/L
            //1.0017,0.010278,0.9999146822,0.01,100.0,400.5125,8.534e-007,8.534e-005,0.008534,0.3419367,1.48627e-011,1.48627e-009,1.48627e-007,5.955310147e-006,LC2.22

            if (!gridBasicsAlreadySetup)
            {
                dataGridfpHOD_Adsorbed.TopLeftHeaderCell.Value = "pH";
            }

            // find the component in this array
            //
            for (int k = 0; k < (speciationgridAdsorbed.Count); ++k)
            {
                // The first header item of each grid names its component, and the first match is
                // used.
                compare = ((speciationgridAdsorbed[k] as ArrayList)[0] as List<string>)[0];
                // The combined H(+)/OH(-) choice takes whichever of the two grids comes first.
                // With no match, grid 0 is shown.
                if (compare == selected ||
                    (compare == "H(+)" && selected == "H(+) & OH(-)") ||
                    (compare == "OH(-)" && selected == "H(+) & OH(-)"))
                {
                    selectwhichspeciationgridadsorbed = k;
                    break;
                }
            }

            // The last header item is not counted, so species occupy header items 1 to columncount
            // - 1.
            columncount = ((speciationgridAdsorbed[selectwhichspeciationgridadsorbed] as ArrayList)[0] as List<string>).Count - 1;

            // Per-litre units need two columns per species (concentration and percent). Any other
            // adsorption unit adds a third column in that unit, plus one LC column at the end.
            // Example: a header with 5 items gives columncount 4 and 3 species, so 7 or 10
            // columns.
            if (targetunited == "mol/L" || targetunited == "mmol/L" || targetunited == "μmol/L")
            {
                // The column count is set only when rebuilding, so a reused layout keeps the count
                // from the earlier build.
                if (!gridBasicsAlreadySetup) dataGridfpHOD_Adsorbed.ColumnCount = ((columncount - 1) * 2) + 1;
            }
            else
            {
                // preAccountMoles is set on every call, since the writing loops below depend on it
                // even when columns are reused.
                if (!gridBasicsAlreadySetup) dataGridfpHOD_Adsorbed.ColumnCount = ((columncount - 1) * 3) + 1;
                preAccountMoles = true;
            }

            // The LC column is always the last one.
            indexcol = dataGridfpHOD_Adsorbed.ColumnCount - 1;

            dataGridfpHOD_Adsorbed.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;  // there should be just named headers displayed


            // drawrows rows: row 0 holds units and rows 1 to drawrows - 1 hold data.
            dataGridfpHOD_Adsorbed.Rows.Add(drawrows);

            // set every row header the same
            //
            for (int th = currentStartpHrow + 1; th < currentEndpHrow + 1; ++th)
            {
                // Row r shows speciationgridpHIf entry r + currentStartpHrow + 1, the same entry
                // number as the adsorbed values read below, so the two lists must be aligned row
                // by row.
                constituent1 = (speciationgridpHIf[th + 1] as List<string>)[0];
                dataGridfpHOD_Adsorbed.Rows[th - currentStartpHrow].HeaderCell.Value = constituent1;
            }

            if (!gridBasicsAlreadySetup)
            {
                for (int kc = 1; kc < columncount; ++kc)
                {
                    // Species headers are wrapped in braces, and the percent column adds "%".
                    constituent1 = ((speciationgridAdsorbed[selectwhichspeciationgridadsorbed] as ArrayList)[0] as List<string>)[kc];
                    string constituent1column = "{" + constituent1 + "}";
                    constituent1 = constituent1column + "%";

                    // write value in 1st row
                    int useNumber = ((kc * 2) - 2);
                    // With three columns per species, the first column of each group (at 3kc - 3)
                    // carries the adsorption unit and useOne shifts the concentration and percent
                    // columns right by one.
                    int useOne = 0;

                    if (preAccountMoles)
                    {
                        useNumber = ((kc * 3) - 3);
                        useOne = 1;
                        dataGridfpHOD_Adsorbed.Columns[useNumber].HeaderCell.Value = constituent1column;
                        dataGridfpHOD_Adsorbed.Columns[useNumber].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    dataGridfpHOD_Adsorbed.Columns[useNumber + useOne].HeaderCell.Value = constituent1column;
                    dataGridfpHOD_Adsorbed.Columns[useNumber + useOne].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridfpHOD_Adsorbed.Columns[useNumber + useOne + 1].HeaderCell.Value = constituent1;
                    dataGridfpHOD_Adsorbed.Columns[useNumber + useOne + 1].SortMode = DataGridViewColumnSortMode.NotSortable;

                    // Odd-numbered species are shaded so each species' column group stands apart
                    // from its neighbours.
                    if ((kc % 2) == 1)
                    {
                        if (preAccountMoles) dataGridfpHOD_Adsorbed.Columns[useNumber].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                        dataGridfpHOD_Adsorbed.Columns[useNumber + useOne].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                        dataGridfpHOD_Adsorbed.Columns[useNumber + useOne + 1].DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                    }
                }
                dataGridfpHOD_Adsorbed.Columns[indexcol].HeaderCell.Value = "LC";
                dataGridfpHOD_Adsorbed.Columns[indexcol].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // write 2nd row values
            for (int kc = 1; kc < columncount; ++kc)
            {
                // Column positions repeat the header layout: 2kc - 2 and 2kc - 1, or 3kc - 3 to
                // 3kc - 1.
                int useNumber = ((kc * 2) - 2);
                int useOne = 0;
                if (preAccountMoles)
                {
                    useNumber = ((kc * 3) - 3);
                    useOne = 1;
                    // Row 0 shows the adsorption unit over the extra column, the display unit over
                    // the concentration, and "%" over the share.
                    dataGridfpHOD_Adsorbed[useNumber, 0].Value = targetunited;
                }

                dataGridfpHOD_Adsorbed[useNumber + useOne, 0].Value = tUnits;
                dataGridfpHOD_Adsorbed[useNumber + useOne + 1, 0].Value = "%";
            }

            for (int th = currentStartpHrow + 1; th < currentEndpHrow + 1; ++th)
            {
                // Percentages use the row sum of raw mol/L values, so unit scaling does not change
                // them.
                double denominator = 0;

                // this line sums across the row for ...
                for (int kc = 1; kc < columncount; ++kc)
                {
                    // Example: adsorbed values 0.002 and 0.006 sum to 0.008 and show as 25 and 75
                    // percent.
                    denominator += Convert.ToDouble(((speciationgridAdsorbed[selectwhichspeciationgridadsorbed] as ArrayList)[th + 1] as List<string>)[kc]);
                }
                for (int kcc = 1; kcc < columncount; ++kcc)
                {
                    // Each raw value is written up to three times: scaled by the adsorption
                    // conversion factor, by the display multiplier, and as a percent of the row
                    // sum.
                    valuesend = ((speciationgridAdsorbed[selectwhichspeciationgridadsorbed] as ArrayList)[th + 1] as List<string>)[kcc];

                    if (preAccountMoles)
                    {
                        calc = Convert.ToDouble(valuesend) * adsDataUnitsConversionFrommolesperLiter;
                        dataGridfpHOD_Adsorbed[(((kcc) * 3) - 3), th - currentStartpHrow].Value = calc.ToString();
                        calc = Convert.ToDouble(valuesend) * unitsMultiplier;
                        dataGridfpHOD_Adsorbed[(((kcc) * 3) - 2), th - currentStartpHrow].Value = calc.ToString();

                        // A row whose values sum to zero shows 0 percent for every species.
                        if (denominator == 0)
                            calc = 0;
                        else
                            calc = (Convert.ToDouble(valuesend) * 100) / denominator;
                        dataGridfpHOD_Adsorbed[(((kcc) * 3) - 1), th - currentStartpHrow].Value = calc.ToString();
                    }
                    else
                    {
                        // Without the extra column, concentration and percent sit at 2kc - 2 and
                        // 2kc - 1.
                        calc = Convert.ToDouble(valuesend) * unitsMultiplier;
                        dataGridfpHOD_Adsorbed[(((kcc) * 2) - 2), th - currentStartpHrow].Value = calc.ToString();

                        if (denominator == 0)
                            calc = 0;
                        else
                            calc = (Convert.ToDouble(valuesend) * 100) / denominator;
                        dataGridfpHOD_Adsorbed[(((kcc) * 2) - 1), th - currentStartpHrow].Value = calc.ToString();
                    }
                }

                // The loop counter text is copied to the LC column before it is cut down below.
                valuesend = (speciationgridpHIf[th + 1] as List<string>)[pHcol];
                dataGridfpHOD_Adsorbed[indexcol, th - currentStartpHrow].Value = valuesend;

                // format rows for loop counter and ionic strength values
                //
                bool checkForIonicStrength = false;
                bool checkForNoOfIterations = false;
                // Here ionic strength is read from the same speciationgridpHIf entry as the row
                // itself.
                ionicStrength = Convert.ToDouble((speciationgridpHIf[th + 1] as List<string>)[1]);
                if (ionicStrength > 0.5) checkForIonicStrength = true;
                // Keeps the part before the first dot, e.g. "14.3.2" gives 14. Text without a dot
                // makes Substring throw.
                valuesend = valuesend.Substring(0, valuesend.IndexOf("."));
                lcvalue = System.Convert.ToInt32(valuesend);
                if (lcvalue > maxLCvalue) checkForNoOfIterations = true;

                // Same rule as the analysis grid: the loop-count flag outranks ionic strength,
                // with a darker shade on odd th and a lighter one on even.
                if (checkForNoOfIterations && ((th) % 2) == 1) dataGridfpHOD_Adsorbed.Rows[th - currentStartpHrow].DefaultCellStyle.BackColor = Color.Red;
                else if (checkForNoOfIterations) dataGridfpHOD_Adsorbed.Rows[th - currentStartpHrow].DefaultCellStyle.BackColor = Color.Salmon;
                else if (checkForIonicStrength && ((th) % 2) == 1) dataGridfpHOD_Adsorbed.Rows[th - currentStartpHrow].DefaultCellStyle.BackColor = Color.Pink;
                else if (checkForIonicStrength) dataGridfpHOD_Adsorbed.Rows[th - currentStartpHrow].DefaultCellStyle.BackColor = Color.LightPink;
            }

            // Auto-sizing is turned on only after all cells are written.
            dataGridfpHOD_Adsorbed.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;  // there should be just named headers displayed
            dataGridfpHOD_Adsorbed.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders);
            // Width is the displayed columns plus row headers plus a 20-pixel margin.
            dataGridfpHOD_Adsorbed.Width = dataGridfpHOD_Adsorbed.Columns.GetColumnsWidth(DataGridViewElementStates.Displayed);
            dataGridfpHOD_Adsorbed.Width += dataGridfpHOD_Adsorbed.RowHeadersWidth + 20;

            // add column tool tips
            //
            if (!gridBasicsAlreadySetup)
            {
                selected = "{  } = Adsorbed Ion Concentrations {c}";
                selected += "\r\n\r\nLC = loop counter";
                selected += "\r\n     1st number = number of loops needed to meet all the criteria";
                selected += "\r\n     2nd number = number of subloops the Newton-Raphson Method was used to calculate aqueous & gas concentrations";
                selected += "\r\n     3rd number = number of subloops performed to calculate the solids concentrations";
                selected += "\r\n\r\nIf LC or I are too large, then row will be red or pink.";
                for (int tooltip = 0; tooltip < dataGridfpHOD_Adsorbed.ColumnCount; ++tooltip)
                {
                    dataGridfpHOD_Adsorbed.Columns[tooltip].ToolTipText = selected;
                }
            }

            // With overlay on, the selected component is added to zgAdsorptionResultsList once,
            // and earlier curves stay.
            if (chkBxAdsorptionOverlay.Checked)
            {
                bool alreadyOverlying = false;
                // This scan keeps duplicate entries out of the list.
                for (int i = 0; i < zgAdsorptionResultsList.Count; ++i)
                {
                    if (zgAdsorptionResultsList[i] == cmbBxSelectAdsorption.SelectedIndex)
                    {
                        alreadyOverlying = true;
                    }
                }
                // An index already in the list is not added again.
                if (!alreadyOverlying)
                {
                    zgAdsorptionResultsList.Add(cmbBxSelectAdsorption.SelectedIndex);
                }
            }
            else
            {
                // Without overlay, the list holds only the current component and every existing
                // curve's points are cleared, leaving just this component to redraw.
                zgAdsorptionResultsList.Clear();
                zgAdsorptionResultsList.Add(cmbBxSelectAdsorption.SelectedIndex);
                // Each item is cast to LineItem before Clear, which empties its points.
                for (int i = 0; i < this.curveSetAdsorptionResults.Count; ++i)
                {
                    (this.curveSetAdsorptionResults[i] as LineItem).Clear();
                }
            }

            // Called with ignoreedits still true, after the grid and the overlay list are
            // complete.
            PlotODAdsorptiongrid(cmbBxSelectAdsorption.SelectedIndex, true);

            // The flag is cleared and the progress panel hidden only after plotting returns.
            ignoreedits = false;
            progressGridUpdatePanel.Hide();
        }
        #endregion

        #endregion
    }
}
