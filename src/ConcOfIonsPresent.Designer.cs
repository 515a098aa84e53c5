using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ZedGraph;

namespace SyroZo
{
	public partial class ConcOfIonsPresent : System.Windows.Forms.Form
	{
		#region "Actions taken on check box changes, index changes, etc: ReviseZedGraphfpH(), CmbBxConcUnits_SelectedIndexChanged, RevisefpHDataandGraphAreas, DataGridIonsConcPresent_CellContentClick, DataGridIonsConcPresent_CellEnter, DataGridIonsConcPresent-_CellMouseEnter, ReviewOldRowInfoatdataGridIonsConcPresent "
		//Change scale in plots depending on whether pH is shown on the x or y axis
		private void ReviseZedGraphfpH()
		{
			if (dataRowID > 0 && panelShowGraph.Visible == true)
			{
				string elem, strconc;
				double djunk,dj, conctotal;
				double zeroElem = Convert.ToDouble((concDataListAllpresent[dataRowID] as List<string>)[8]); // item Index == 8   Value = Native Conc.
				double maxYValue = 0, minYValue = 14, maxConcat = 1, maxXValue = 0, maxplot, minplot;               
				double xmajor = 0.25; string digits="F0", ydigits;
				
				zgHighlightDataPPList.Clear();
				zgConcDataPPList.Clear();

				//add data to the plot
				for (int icol = 9; icol <= (concDataListAllpresent[dataRowID] as List<string>).Count - 2; icol = icol + 2) //List<string> temporal  has many items, the first 9 are properties, the iteems are arranged in pairs, contein pH Value, and concentration. List["pH"]=...List["conc"]
				{
					strconc = (concDataListAllpresent[dataRowID] as List<string>)[icol];
					elem = (concDataListAllpresent[dataRowID] as List<string>)[icol+1];
					if (elem.Trim() != "" && strconc.Trim() != "")
					{
						dj = (Convert.ToDouble(elem) + zeroElem);
						conctotal = System.Convert.ToDouble(strconc);
						if (dj > maxXValue) { maxXValue = dj; }
						if (conctotal > maxYValue) { maxYValue = conctotal; }
						if (conctotal < minYValue) { minYValue = conctotal; }
						if (chkBxShowpHonXaxis.Checked == false) { zgLineItemCurve.AddPoint(dj, conctotal); }
						else { zgLineItemCurve.AddPoint(conctotal, dj); }
					}
				}

				maxplot = maxYValue;
				minplot = minYValue;
				maxYValue = System.Math.Ceiling(maxYValue); //round up 
				minYValue = System.Math.Floor(minYValue); //round down
				if (maxXValue > 1)
				{
					djunk = System.Math.Floor(System.Math.Log10(maxXValue));
					dj = System.Math.Pow(10.0, djunk);
					if (maxXValue >= dj * 3 && maxXValue >= 3) { maxConcat = dj; xmajor = dj/2; }
					else if (maxXValue >= dj && maxXValue >= 3) { maxConcat = dj / 2; xmajor = dj / 10; }
					else { maxConcat = 0.50; xmajor = 0.10; }					
					if (maxConcat >= 1) { digits = "F0"; }
					else { digits = "F1"; }
				}
				else if (maxXValue > 0)
				{
					djunk = System.Math.Floor(System.Math.Log10(maxXValue)); // djunk will be a negative number 
					digits = "F" + System.Convert.ToString(-djunk);
					maxConcat = System.Math.Pow(10.0, djunk);
					if ((maxXValue / maxConcat) < 3){ digits = "F" + System.Convert.ToString(-djunk + 1); maxConcat = maxConcat / 2 ; }
					xmajor = maxConcat / 4;
					dj = System.Math.Ceiling(maxXValue / xmajor) + 1;
					maxXValue = dj * xmajor;					
				}
				else{maxXValue = 1;}
				dj = System.Math.Ceiling(maxXValue / xmajor);
				maxXValue = dj * xmajor;
				if (maxXValue == 0 && maxConcat == 0) { maxXValue=1; }
				else if (maxXValue == 0) { maxXValue = maxConcat; }
				//otherwise do not reset maxXValue
				
				if ((maxYValue - minYValue) < 1) { dj = 0.10; ydigits = "F1"; }
				else if ((maxYValue - minYValue) < 8) { ydigits = "F0"; dj = 1; }
				else { ydigits = "F0"; dj = 2; }
				djunk = dj / 4;
				if (minYValue == minplot) { minYValue = minYValue - djunk; }
				if (maxYValue == maxplot) { maxYValue = maxYValue + djunk; }
				if (maxYValue == minYValue && dj == 0) { maxYValue = maxYValue + 0.50; minYValue = minYValue - 0.50; }
				else if (maxYValue == minYValue) { maxYValue = maxYValue + dj; minYValue = minYValue - dj; }

				                
                if (chkBxShowpHonXaxis.Checked == false) 
				{ 
					elem = dataGridIonsConcPresent.Rows[dataRowID].Cells[0].Value.ToString();
					zgConcDataPlot.XAxis.Title.Text = elem + " Concentration, " + concUnitOption;					
					zgConcDataPlot.YAxis.Title.Text = "pH"; 
				}
				else 
				{
					elem = dataGridIonsConcPresent.Rows[dataRowID].Cells[0].Value.ToString();
					zgConcDataPlot.YAxis.Title.Text = elem + " Concentration, " + concUnitOption; 					
					zgConcDataPlot.XAxis.Title.Text = "pH"; 
				}				
				if (zgLineItemCurve.Points.Count > 0)
				{
					if (chkBxShowpHonXaxis.Checked == false)
					{
						zgConcDataPlot.YAxis.Scale.Max = maxYValue;
						zgConcDataPlot.YAxis.Scale.Min = minYValue;
						zgConcDataPlot.YAxis.Scale.MajorStep = dj;
						zgConcDataPlot.YAxis.Scale.MinorStep = djunk;
						zgConcDataPlot.YAxis.Scale.Format = ydigits;
						zgConcDataPlot.XAxis.Scale.Max = maxXValue;
						zgConcDataPlot.XAxis.Scale.Min = 0.00;
						zgConcDataPlot.XAxis.Scale.MajorStep = maxConcat;
						zgConcDataPlot.XAxis.Scale.MinorStep = xmajor;
						zgConcDataPlot.XAxis.Scale.Format = digits;
					}
					else
					{
						zgConcDataPlot.XAxis.Scale.Max = maxYValue;
						zgConcDataPlot.XAxis.Scale.Min = minYValue;
						zgConcDataPlot.XAxis.Scale.MajorStep = dj;
						zgConcDataPlot.XAxis.Scale.MinorStep = djunk;
						zgConcDataPlot.XAxis.Scale.Format = ydigits;
						zgConcDataPlot.YAxis.Scale.Max = maxXValue;
						zgConcDataPlot.YAxis.Scale.Min = 0;
						zgConcDataPlot.YAxis.Scale.MajorStep = maxConcat;
						zgConcDataPlot.YAxis.Scale.MinorStep = xmajor;
						zgConcDataPlot.YAxis.Scale.Format = digits;
					}
				}
				
				if (dataGridIonsConc_fpH.CurrentCell != null) 
				{
					int selRow = dataGridIonsConc_fpH.CurrentCell.RowIndex;
					strconc = "";
					elem = "";
					if (dataGridIonsConc_fpH[1,selRow].Value != null)
					{
						strconc = dataGridIonsConc_fpH[1,selRow].Value.ToString();						
					}
					if (dataGridIonsConc_fpH[2,selRow].Value != null)
					{
						elem = dataGridIonsConc_fpH[2, selRow].Value.ToString();
					}
					if (selRow >= 0 && strconc.Trim() != "" && elem.Trim() != "")
					{
						dj = (Convert.ToDouble(elem) + zeroElem);
						conctotal = System.Convert.ToDouble(strconc);
						
						if (chkBxShowpHonXaxis.Checked == false) { zgHighlightCurve.AddPoint(dj, conctotal); }
						else { zgHighlightCurve.AddPoint(conctotal, dj); }
					}
				}			
	            zedGraphfpH.Refresh();
			}
		}
		//by event trigered by cmbBxConcUnits 
		private void CmbBxConcUnits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			concUnitOption = cmbBxConcUnits.Text;
			labelIonicStrengthUnit.Text = concUnitOption.Trim();	//change label to units of ionic strength
			ReviseZedGraphfpH();
			if (titrantInfo.Count > 0)
			{
				lblConcentrationUnitsOfTitrant.Text = concUnitOption;
				(titrantInfo[1] as List<string>)[4] = concUnitOption;
				(titrantInfo[2] as List<string>)[4] = concUnitOption;
			}		
		}
		
		//hides or shows the controls in the "Enter Ion Concentration ..." window depending on whether record an ion is known or if it is an unknown ion in the data columns table
		private void RevisefpHDataandGraphAreas(int irow)
		{
			if (irow < 0 || irow >= concDataListAllpresent.Count || ignorerevisefpHDataandGraphAreas == true) { return; }
			
			ignoreAllOnRowInsert = true;
			btnSortData.Visible = false;
			string strion = (concDataListAllpresent[irow] as List<string>)[0];
			string strcomment = "Brief comment on initial condition of " + strion + ":";
            
			lblShortComment.Show();
			txtbxBriefComment.Show();
			lblShortComment.Text = strcomment;            
			txtbxBriefComment.Text = (concDataListAllpresent[dataRowID] as List<string>)[7];
			panelEnterTitrationData.Hide();
			if (strion == "H(+)" || strion == "OH(-)")
			{
				panelShowGraph.Hide();
				dataGridIonsConc_fpH.Hide();
				btnInsertRow.Hide();
				btnDeleteRow.Hide();
				btnClearGrid.Hide();
				chkBxShowpHonXaxis.Hide();
				lblIonID.Show();
                if (strion == "H(+)") { lblIonID.Text = "f(pH): pH = -log(H(+))"; }
				if (strion == "OH(-)") { lblIonID.Text = "f(pH): pOH = -log(OH(-)) = pKw - pH";}
				return;
			}
			if( System.Convert.ToBoolean((concDataListAllpresent[irow] as List<string>)[3]) == true || System.Convert.ToInt32((concDataListAllpresent[irow] as List<string>)[5]) > 0 )
			{				
				dataGridIonsConc_fpH.Rows.Clear();
				dataGridIonsConc_fpH.Show();
				btnInsertRow.Show();
				btnDeleteRow.Show();
				btnClearGrid.Show();
				chkBxShowpHonXaxis.Show();
				if (System.Convert.ToBoolean((concDataListAllpresent[irow] as List<string>)[3]) == true || System.Convert.ToInt32((concDataListAllpresent[irow] as List<string>)[5]) > 0)
				{
					panelShowGraph.Show();
				}
                lblIonID.Show();
				lblIonID.Text = "f(pH): Enter pH and total concentration values for " + strion;
				int numcol = (concDataListAllpresent[dataRowID] as List<string>).Count;
				if (numcol < 6) { (concDataListAllpresent[dataRowID] as List<string>).Add("0"); } // zero data pairs, not set as being dependent concentration.
				else if (numcol < 7) { (concDataListAllpresent[dataRowID] as List<string>).Add("True"); } // value that Sets this ion present concentration as being calculated, not titrated.index == 6
				else if (numcol < 8) { (concDataListAllpresent[dataRowID] as List<string>).Add(" "); } // value for the brief comment        index == 7
				else if (numcol < 9) { (concDataListAllpresent[dataRowID] as List<string>).Add("0"); } //value for the ion present concnetration index == 8
				else //all columns present (6 to 9)
				{					
					txtbxBriefComment.Text = (concDataListAllpresent[dataRowID] as List<string>)[7];
					int numGridRows = System.Convert.ToInt16((concDataListAllpresent[dataRowID] as List<string>)[5]);
					if (numGridRows > 0) { dataGridIonsConc_fpH.Rows.Add(numGridRows); }
					string strconc;
					for (int rowval = 0; rowval < numGridRows; rowval++)
					{
						//pH data
						try
                        {
							strconc = ((concDataListAllpresent[dataRowID] as List<string>)[rowval * 2 + 9]);
							dataGridIonsConc_fpH.Rows[rowval].Cells[1].Value = strconc;
							if (strconc.Trim() == "") { dataGridIonsConc_fpH[1, rowval].Style.BackColor = Color.Pink; }
						}
                        catch { dataGridIonsConc_fpH[1, rowval].Style.BackColor = Color.Pink; };
						//Concentration Data
						try
                        {
							strion = ((concDataListAllpresent[dataRowID] as List<string>)[rowval * 2 + 10]);
							dataGridIonsConc_fpH.Rows[rowval].Cells[2].Value = strion;
							if (strion.Trim() == "") { dataGridIonsConc_fpH[2, rowval].Style.BackColor = Color.Pink; }
						}
                        catch{dataGridIonsConc_fpH[2, rowval].Style.BackColor = Color.Pink;};
						//Rows Index
						dataGridIonsConc_fpH.Rows[rowval].Cells[0].Value = (rowval+1).ToString();
					}
					dataGridIonsConc_fpH.Rows[dataGridIonsConc_fpH.RowCount - 1].Cells[0].Value = dataGridIonsConc_fpH.RowCount.ToString();
				}
				if (System.Convert.ToBoolean((concDataListAllpresent[irow] as List<string>)[3]) == true || System.Convert.ToInt32((concDataListAllpresent[irow] as List<string>)[5]) > 0)
				{
					ReviseZedGraphfpH();
				}
            }
			else //no user defined concentration is to be introduced.
			{
				txtbxBriefComment.Text = (concDataListAllpresent[dataRowID] as List<string>)[7];
                
				lblIonID.Hide();				
				dataGridIonsConc_fpH.Hide();
				btnInsertRow.Hide();
				btnDeleteRow.Hide();
				btnClearGrid.Hide();
				chkBxShowpHonXaxis.Hide();
				panelShowGraph.Hide();
			}			
			if ((concDataListAllpresent[dataRowID] as List<string>)[6] == "False") { dataGridIonsConcPresent[3, irow].Style.BackColor = Color.Pink; }
			ignoreAllOnRowInsert = false;
		}
		//by event triggered by DataGridIonsConcPresent - When a cell is clicked, but not after clicks to edit mode
		private void DataGridIonsConcPresent_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			int irow = e.RowIndex;
			int icol = e.ColumnIndex;
			string strIon;
			if (irow == -1) // a callumn header is clicked
            {				
				txtbxBriefComment.Hide();
				lblShortComment.Hide();
				dataGridIonsConc_fpH.Hide();
				btnInsertRow.Hide();
				btnDeleteRow.Hide();
				btnClearGrid.Hide();
				chkBxShowpHonXaxis.Hide();
				lblIonID.Hide();
				panelShowGraph.Hide();
				dataGridIonsConcPresent.ClearSelection();
				return;
			}
			if (irow >= concDataListAllpresent.Count) { return; }//in case events are triggered without data loaded, to prevent an error
			if (dataRowID == irow && icol != 3) { return; }
			dataRowID = irow;
			strIon = (concDataListAllpresent[irow] as List<string>)[0];
			if (icol == 3 && strIon != "H(+)" && strIon !="OH(-)")
			{
				if (System.Convert.ToBoolean(dataGridIonsConcPresent[3, irow].EditedFormattedValue) == false) 
				{
					//editing cell value to False from True
					(concDataListAllpresent[irow] as List<string>)[3] = "False";	//bool is not saveable, string value is saved				
					string stroldvalue = (concDataListAllpresent[irow] as List<string>)[4];
					dataGridIonsConcPresent[2, irow].Value = stroldvalue;
					dataGridIonsConcPresent[2, irow].ReadOnly = false;
					dataGridIonsConcPresent.Rows[irow].DefaultCellStyle.BackColor = Color.White;
				}
				else 
				{
					//editing cell value to True from False
					(concDataListAllpresent[irow] as List<string>)[3] = "True";
					if (System.Convert.ToInt16((concDataListAllpresent[irow] as List<string>)[5]) == 0 && (concDataListAllpresent[irow] as List<string>)[6] == "False") { (concDataListAllpresent[irow] as List<string>)[6] = "True"; }
					
					if (System.Convert.ToBoolean((concDataListAllpresent[irow] as List<string>)[6]) == true)
					{
						dataGridIonsConcPresent[2,irow].Value = "f(pH)";
					}
					else { dataGridIonsConcPresent[2, irow].Value = "f(pH)"; }
					dataGridIonsConcPresent[2, irow].ReadOnly = true; 
					dataGridIonsConcPresent.Rows[irow].DefaultCellStyle.BackColor = Color.LightGreen;

				}
			}	//end if icol == 3
			RevisefpHDataandGraphAreas(irow);
		}
		private void DataGridIonsConcPresent_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			int irow = e.RowIndex;
			int icol = e.ColumnIndex;
			if (ignorecellentery) { return; }
			ignorecellentery = true;
			dataRowID = irow;
			if (dataRowIDold > 0) { ReviewOldRowInfoatdataGridIonsConcPresent(dataRowIDold); }
			RevisefpHDataandGraphAreas(irow);
			ignorecellentery = false;
			dataRowIDold = irow;

			int max = concDataListAllpresent.Count;
			if (irow < 0 || irow >= max) { return; }
			if (icol == 1) { concValueOld = (concDataListAllpresent[irow] as List<string>)[8]; }
			else if (icol == 2) { concValueOld = (concDataListAllpresent[irow] as List<string>)[4]; }	
		}
		private void DataGridIonsConcPresent_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			int irow = e.RowIndex;
			int icol = e.ColumnIndex;
			if (irow < 0 || icol == 0 || icol == 3) { return; }
			if (concDataListAllpresent.Count == 0 || concDataListAllpresent.Count <= irow || dataGridIonsConcPresent.RowCount <= irow) { return; }
			if (System.Convert.ToDouble((concDataListAllpresent[irow] as List<string>)[8]) > 0 && dataGridIonsConcPresent[2, irow].Value.ToString() != "f(pH)")
			{
				string strtooltip = "total conc. = Native + Added = ";
				double concnative = System.Convert.ToDouble((concDataListAllpresent[irow] as List<string>)[8]);
				double concadded = System.Convert.ToDouble((concDataListAllpresent[irow] as List<string>)[4]);
				strtooltip += (concnative + concadded).ToString();
				dataGridIonsConcPresent[icol, irow].ToolTipText = strtooltip;
			}
		}
		private void ReviewOldRowInfoatdataGridIonsConcPresent(int irow)
		{
			//to speep some time Judgement is like the following
			if (System.Convert.ToBoolean((concDataListAllpresent[irow] as List<string>)[3]) == false && System.Convert.ToInt16((concDataListAllpresent[irow] as List<string>)[5]) == 0 && ((concDataListAllpresent[irow] as List<string>)[7]).Trim() == "") //brief comment
			{						
				(concDataListAllpresent[irow] as List<string>)[6] = "True";
				dataGridIonsConcPresent[2, irow].Value = (concDataListAllpresent[irow] as List<string>)[4];
				dataGridIonsConcPresent[2, irow].ReadOnly = false;
				dataGridIonsConcPresent.Rows[irow].DefaultCellStyle.BackColor = Color.White;
				dataGridIonsConcPresent[3, irow].Style.BackColor = Color.White;
				
			}
			else if (System.Convert.ToBoolean((concDataListAllpresent[irow] as List<string>)[3]) == false)
			{ 
				if ( System.Convert.ToInt16((concDataListAllpresent[irow] as List<string>)[5]) > 0 || ((concDataListAllpresent[irow] as List<string>)[7]).Trim()!="")
				{ 
					dataGridIonsConcPresent[2, irow].Value = (concDataListAllpresent[irow] as List<string>)[4];
					dataGridIonsConcPresent[2, irow].ReadOnly = false;
					dataGridIonsConcPresent.Rows[irow].DefaultCellStyle.BackColor = Color.White;
                    if (System.Convert.ToBoolean((concDataListAllpresent[irow] as List<string>)[6])) { dataGridIonsConcPresent[3, irow].Style.BackColor = Color.LightBlue; }
					else { dataGridIonsConcPresent[3, irow].Style.BackColor = Color.Pink; }					
				}
			}
			else if (System.Convert.ToBoolean((concDataListAllpresent[irow] as List<string>)[3]) == true && System.Convert.ToInt16((concDataListAllpresent[irow] as List<string>)[5])== 0)
			{
				string str = ((concDataListAllpresent[irow] as List<string>)[0]) as string ;
				if (str == "H(+)" || str == "OH(-)")
				{ 
					dataGridIonsConcPresent.Rows[irow].DefaultCellStyle.BackColor = Color.LightGreen;
				}
                else
                {
                    (concDataListAllpresent[irow] as List<string>)[3] = "False";
                    (concDataListAllpresent[irow] as List<string>)[6] = "True";   //sets ion present concentration as sample based - titrated
                    dataGridIonsConcPresent[2, irow].Value = (concDataListAllpresent[irow] as List<string>)[4];
                    dataGridIonsConcPresent[2, irow].ReadOnly = false;
                    dataGridIonsConcPresent.CancelEdit();
                    dataGridIonsConcPresent[3, irow].Value = false;
                    dataGridIonsConcPresent.Rows[irow].DefaultCellStyle.BackColor = Color.White;
                    if (((concDataListAllpresent[irow] as List<string>)[7]).Trim() == "") { dataGridIonsConcPresent[3, irow].Style.BackColor = Color.White; }
                    else { dataGridIonsConcPresent[3, irow].Style.BackColor = Color.LightBlue; }
                }
			}
            else if (System.Convert.ToBoolean((concDataListAllpresent[irow] as List<string>)[3]) == true && System.Convert.ToInt16((concDataListAllpresent[irow] as List<string>)[5]) > 0 && System.Convert.ToBoolean((concDataListAllpresent[irow] as List<string>)[6]) == false)      
            {
                (concDataListAllpresent[irow] as List<string>)[3] = "False";
                dataGridIonsConcPresent[2, irow].Value = (concDataListAllpresent[irow] as List<string>)[4];
                dataGridIonsConcPresent[2, irow].ReadOnly = false;
                dataGridIonsConcPresent.CancelEdit();
                dataGridIonsConcPresent[3, irow].Value = false;
                dataGridIonsConcPresent.Rows[irow].DefaultCellStyle.BackColor = Color.White;
				dataGridIonsConcPresent[3, irow].Style.BackColor = Color.Pink;
			}
            else if (System.Convert.ToBoolean((concDataListAllpresent[irow] as List<string>)[3]) == true && System.Convert.ToBoolean((concDataListAllpresent[irow] as List<string>)[6]) == true)
            {
                dataGridIonsConcPresent.Rows[irow].DefaultCellStyle.BackColor = Color.LightGreen;
                dataGridIonsConcPresent[3, irow].Style.BackColor = Color.LightGreen;
            }
		}
            
		#endregion
		
	}// End class
}// End namespace
