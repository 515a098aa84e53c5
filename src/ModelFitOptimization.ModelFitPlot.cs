using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
//  Form executed by "Model fit to data, pH edges and optimize parameters" button from Main Form.

{
	public partial class ModelFitOptimization : System.Windows.Forms.Form
	{



		//calculate pH edge of titration curve
		//show best fit after each iteration
		void PlotODAdsorption()
		{
			//if speciation calculation was excluded, then speciationgridpHIf is empty (nothing has been read into it)
			if (speciationgridpHIf.Count == 0)
			{
				// Returning here leaves the previous curves and grid values in place.
				return;
			}

			// The last column of each speciation row is read below as the iteration count.
			int colCount = (speciationgridpHIf[0] as  System.Collections.Generic.List<string>).Count - 1;

			string stringTemp;

			
		
			// Convert.ToInt32 throws FormatException if the text box does not hold an integer.
			int MbalanceCalcCycles = Convert.ToInt32(txtBxMaxNoOfIterations.Text);

			//not used right now
			double ymax = 0;

			double adsorbedspecies_equilconc;

			//clear existing curves
			for (int j = 0; j < curveSetComponents.Count; j++)
			{	((LineItem)curveSetComponents[j]).Clear();}

			((PointPairList)curveSetLCerror_ResultsData[1]).Clear();
			((PointPairList)curveSetIerror_ResultsData[1]).Clear();

			// Both lists get exactly one entry per component j, with 0 for skipped or unused ones,
			// so their indexes match listadsorbedcomponent_ID.
			listadsorbedcomponent_error2.Clear();
			listadsorbedcomponent_error2Solid.Clear();

			
			// Counts components that have no fit row, so j-discount maps component j to its grid
			// row. If component 1 is skipped, component 2 uses row 1.
			int discount = 0;

			for (int j = 0; j < listadsorbedcomponent_ID.Count; j++)
			{
				if (listadsorbedcomponent_showFitRow[j] && j-discount < curveSetComponents_ID.Count)
				{
					// Column 5 of the fit grid holds the per-row show-fit flag.
					bool showFit = System.Convert.ToBoolean(dataGridAdsorptionDataToShowFit[5,j-discount].Value);

					double equilConc;
					double error2 = 0;
					double error2Solid = 0;
					// Stays 0 if no curve ID matches, so the points then go onto the first curve.
					int commonVariableInt = 0;
					bool ifOnlyStartingpHIsNeeded_bool=true;

					string commonVariableString = listadsorbedcomponent_ID[j];

					if (pointSetAdsorption.Count > 0 && dataGridAdsorptionDataToShowFit.RowCount > 0)
					{
						//find the point set index for this dependent
						for (int i = 0; i < curveSetComponents_ID.Count; i++)
						{
							if (curveSetComponents_ID[i] == commonVariableString)
							{
								commonVariableInt = i;
								break;
							}
						}
					}

					if (listadsorbedcomponent_Used[j])
					{
						//outer for loop is pH
						for (int i = 0; i <= (listpHincrements.Count -1); i++)
						{
							// Column 0 holds the pH, and column j+1 holds component j's
							// concentration.
							equilConc = pHXadsorbedspecies_equilconc[i,0];
						
							//skip pH data if pH value does not fall withing range specified as titration curve
							if (titrationCurveDesired && titrationList.Count > 0)
							{
								// With titration filtering on, a pH is kept only if it exactly
								// equals the first cell of some titrationList row.
								ifOnlyStartingpHIsNeeded_bool= false;
								for (int k = 0; k < titrationList.Count; k++)
								{
									if (Convert.ToDouble((titrationList[k] as System.Collections.Generic.List<string>)[0]) == equilConc)
									{	ifOnlyStartingpHIsNeeded_bool= true;	break;	}}}

							// pH values below titrationCurveFirstpHValue are dropped whether or
							// not filtering is on.
							if (ifOnlyStartingpHIsNeeded_bool == true && equilConc >= titrationCurveFirstpHValue)
							{
								if (rdbtAdsorption.Checked)
								{adsorbedspecies_equilconc= adsDataUnitsConversionFrommolesperLiter * pHXadsorbedspecies_equilconc[i,j + 1];}
								else
								{adsorbedspecies_equilconc= adsDataUnitsConversionFrommolesperLiter * pHXadsorbedspecies_equilconcSolids[i,j + 1];}
								bool errorExceededI = false;
								bool errorExceededLC = false;

								// Speciation rows sit two rows after pH index i, and column 1 is
								// ionic strength. Without enough rows, both error flags stay
								// false.
								if (speciationgridpHIf.Count > i+2)
								{ 
								ionicStrength = Convert.ToDouble((speciationgridpHIf[i+2] as System.Collections.Generic.List<string>)[1]);
								
								if (ionicStrength > 0.5)
								{	errorExceededI = true;}


								//  EQ3 has exceeded its limit of iterations
								stringTemp = (speciationgridpHIf[i+2] as System.Collections.Generic.List<string>)[colCount];
								// Keeps the text before the first '.', so "12.0" becomes 12 for
								// the comparison below.
								stringTemp = stringTemp.Substring(0, stringTemp.IndexOf("."));
								if (Convert.ToInt32(stringTemp) > MbalanceCalcCycles)
								{	errorExceededLC = true;}
								}





								//test whether or not to switch pH and fittedvalues 
								//axes on plot
								if ((chkBxShowpHonXaxis.Checked))
								{ ((LineItem)curveSetComponents[commonVariableInt]).AddPoint(equilConc, adsorbedspecies_equilconc); }
								else
								{
									((LineItem)curveSetComponents[commonVariableInt]).AddPoint(adsorbedspecies_equilconc, equilConc);}

								// The LC check comes first, so a point that exceeds both limits is
								// drawn only on the LC error curve when that curve is enabled.
								if (showFit)
								{
									if (errorExceededLC && Program.showLCerror)
									{
										if ((chkBxShowpHonXaxis.Checked))
										{  ((LineItem)curveSetLCerror_Results[1]).AddPoint(equilConc,adsorbedspecies_equilconc);}
										else
										{  ((LineItem)curveSetLCerror_Results[1]).AddPoint(adsorbedspecies_equilconc,equilConc);}
									}
									else if (errorExceededI && Program.showIerror)
									{	if ((chkBxShowpHonXaxis.Checked))
										{	((LineItem)curveSetIerror_Results[1]).AddPoint(equilConc,adsorbedspecies_equilconc);}
										else
										{  ((LineItem)curveSetIerror_Results[1]).AddPoint(adsorbedspecies_equilconc,equilConc);}}
								}

								if (adsorbedspecies_equilconc > ymax) {ymax = adsorbedspecies_equilconc;}
							}
						}

						// Index 1 is the aqueous error and index 5 the solid error. Both stay 0
						// for unused components.
						error2 = Convert.ToDouble((adsorptionErrorSummary[j] as System.Collections.Generic.List<double>)[1]);
						error2Solid = Convert.ToDouble((adsorptionErrorSummary[j] as System.Collections.Generic.List<double>)[5]);

							
						// Column 7 is written only when entry j of the current data set has field
						// 1 true, field 2 above 0 and field 3 true.
						if (j < (ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count && System.Convert.ToBoolean(((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[1]) == true && !(  (  Convert.ToInt32( ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[2] )   )   <= 0)  && System.Convert.ToBoolean(((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[3])  == true )
						{
                               // The conversion factor is applied twice, matching a squared error
                               // quantity.
                               if (rdbtAdsorption.Checked)
								{	dataGridAdsorptionDataToShowFit[7, j-discount].Value = (error2 * adsDataUnitsConversionFrommolesperLiter * adsDataUnitsConversionFrommolesperLiter).ToString();}
								else
								{	dataGridAdsorptionDataToShowFit[7, j-discount].Value = (error2Solid * adsDataUnitsConversionFrommolesperLiter * adsDataUnitsConversionFrommolesperLiter).ToString();}
						}
					}
					// These lists are filled in component order whether or not a grid row is
					// written.
					listadsorbedcomponent_error2.Add(error2);
					listadsorbedcomponent_error2Solid.Add(error2Solid);

					// Unused or hidden components keep their points but get a hidden line and an
					// empty legend label.
					if (listadsorbedcomponent_Used[j] && showFit != false)
					{
						((LineItem)curveSetComponents[commonVariableInt]).Line.IsVisible = true;
						((LineItem)curveSetComponents[commonVariableInt]).Label.Text = listadsorbedcomponent_ID[j];
					}
					else
					{
						((LineItem)curveSetComponents[commonVariableInt]).Line.IsVisible = false;
						((LineItem)curveSetComponents[commonVariableInt]).Label.Text = "";
				    }
				}
				else
				{	discount++;
					// A zero placeholder keeps the list indexes aligned with the component IDs.
					listadsorbedcomponent_error2.Add( 0);
					listadsorbedcomponent_error2Solid.Add( 0);
                }
			}

			((LineItem)curveSetLCerror_Results[1]).IsVisible = Program.showLCerror;

			((LineItem)curveSetIerror_Results[1]).IsVisible = Program.showIerror;

			dataGridfpHOD_Adsorbed.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			// Mono's grid refuses to fit the row headers of a grid that has no rows yet.
			if (dataGridfpHOD_Adsorbed.RowCount > 0)
				dataGridfpHOD_Adsorbed.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders );

			// The graph is not redrawn for aqueous-speciation-only sets, but the fit grid is still
			// refreshed.
			if (! ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber]) {
               zedGraphAdsOptimize.Refresh();
             }
			dataGridAdsorptionDataToShowFit.Refresh();

		}


	}
}
