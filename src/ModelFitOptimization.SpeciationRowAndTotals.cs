/*
 * Turns the result of one equilibrium solve at a given pH into stored table rows, and resets the
 * component totals before the next solve. AddtotheSpeciationDataGrid appends string rows for pH,
 * ionic strength, f-values, species concentrations, gases, titration and redox totals. It then
 * compares modelled adsorbed totals with measured points at that pH and accumulates fit statistics
 * in adsorptionErrorSummary. UpdatefpHconcentrationvalues restores gas and component state to
 * initial values and derives each component's total for the pH, either by interpolating per-set pH
 * data or from a constant. It appends those totals as a new row of listcomponent_totalconc, the
 * row whose last entry the titration step of AddtotheSpeciationDataGrid later raises. Both methods
 * share form-level lists indexed by component j and reach species values through altSpeciesID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

using ZedGraph;



namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        /// <summary>
        /// Records one solved pH point, first writing display rows when withdatagrid is true and
        /// then, unless the set is aqueous-only or loopanalysis is set, fitting adsorbed totals
        /// against measured data. Points outside the pH data set are dropped, and redoxpepHDraw
        /// ends the call before any redox rows or adsorption work.
        /// </summary>
        private void AddtotheSpeciationDataGrid(double ppH, bool withdatagrid, int pHincrementcounter, bool tempmodelerrorAdd, bool loopanalysis)
        {

            // err and erraus hold the residual and its square for the adsorbed-only model value;
            // numeratorerr and erraussq hold the same for the total that also counts solids and
            // gases.
            double err, erraus, numeratorerr, erraussq;
                                       
            // Reused as the row index of several grids in turn: the pH grid, then the gas grid,
            // then the redox grids. Later steps depend on which assignment ran last.
            int speciationgridrow;


            //Indexes for tracking presenting calculation loop increment counters in the speciation datagrid --for aqueous
            String loopcountercombo = loopcounter.ToString() + "." + loopcounterGeneric.ToString()
                + "." + loopcounterSolids.ToString();

            // Only the first and last entries are compared, so listpHincrements must be ascending.
            // A point outside that range records nothing at all, adsorption errors included.
            if (listpHincrements.Count > 0)  //Radio Style == Data Set
            {
                if (ppH < listpHincrements[0] || ppH > listpHincrements[listpHincrements.Count - 1])
                {
                    return;
                }
            }
            // With withdatagrid false no display rows are written, and the adsorption step below
            // only sums squared residuals.
            if (withdatagrid)
            {
                    //Add the calculated concentrations to the speciation grid   

                    speciationgridpHIf.Add(new List<string>());
                    // The pH/ionic-strength/f-value row and the concentration row are added
                    // together so they share one index. The first row holds pH, ionic strength,
                    // one f-value per entry and then the loop counters.
                    speciationgridConcentration.Add(new List<string>());
                    speciationgridrow = speciationgridpHIf.Count - 1;
                    (speciationgridpHIf[speciationgridrow] as List<string>).Add(ppH.ToString());
                    (speciationgridpHIf[speciationgridrow] as List<string>).Add(ionicStrength.ToString());

                    for (int j = 0; j < listcomponent_fvalues.Count; j++)
                    {
                        string componentfvalue = listcomponent_fvalues[j];
                        (speciationgridpHIf[speciationgridrow] as List<string>).Add(componentfvalue);
                    }

                    // The gas test uses list position j, while the infinite flag and the
                    // concentration are read through altSpeciesID[j]. Columns follow the order of
                    // listspecies_ID.
                    for (int j = 0; j < listspecies_equilconc.Count; j++)
                    {
                        if (gasVolumeIsInfinite && listspecies_ID[j].EndsWith("(g)"))
                        {
                            (speciationgridConcentration[speciationgridrow] as List<string>).Add("Infinite");
                        }
                        else if (!listspecies_concIsInfinite[altSpeciesID[j]]) //Number not an infinite designation
                        {
                            (speciationgridConcentration[speciationgridrow] as List<string>).Add(listspecies_equilconc[altSpeciesID[j]].ToString());
                        }
                        else //Number is an infinite designation
                        {
                            (speciationgridConcentration[speciationgridrow] as List<string>).Add("Infinite");
                        }
                    }

                    // Column 0 of listcomponent_totalconc holds pH values, so y is its latest row,
                    // and component j's totals sit in column j+1. The loop starts at 2, so the
                    // first two components never get titrant here, and e(-) is skipped.
                    if (titrationCurveDesired == true)//Do calculations to figure out acid/base added
                    {
                        int y = (listcomponent_totalconc[0] as List<string>).Count - 1; //rowno

                        for (int j = 2; j < listcomponent_titrantAdded.Count; j++)
                        {
                            if (listcomponent_ID[j] != "e(-)")
                            {                                                      
                                if (listcomponent_titrantAdded[j] != 0)
                                {
                                    // Both the working and original tables receive the same
                                    // titrant so they stay equal; for example "0.001" plus 0.0005
                                    // becomes "0.0015". The string round trip uses the current
                                    // culture's number format.
                                    string lasttotalconc = (listcomponent_totalconc[j+1] as List<string>)[y];
                                    lasttotalconc = Convert.ToString(Convert.ToDouble(lasttotalconc) + listcomponent_titrantAdded[j]);
                                    (listcomponent_totalconc[j + 1] as List<string>)[y] = lasttotalconc;

                                    string lasttotalconcOriginal = (listcomponent_totalconcOriginal[j+1] as List<string>)[y];
                                    lasttotalconcOriginal = Convert.ToString(Convert.ToDouble(lasttotalconcOriginal) +
                                        listcomponent_titrantAdded[j]);
                                    (listcomponent_totalconcOriginal[j+1] as List<string>)[y] = lasttotalconcOriginal;
                                }
                            } 
                        }
                    }
                        
            

                // These counters are only incremented here, so they count flagged points across
                // calls until reset elsewhere.
                if (loopcounter > maxNoOfIterations)
                {
                    eventErrorCounter++;
                }

                if (ionicStrength > 0.5)  //Used to flag pink exclamations
                {
                    eventErrorCounterPink++;
                }


                (speciationgridpHIf[speciationgridpHIf.Count - 1] as List<string>).Add(loopcountercombo);   
                (speciationgridConcentration[speciationgridrow] as List<string>).Add(loopcountercombo);

                    if (solidSpeciesExist) //needs to go before system display
                    {
                        SolvesolidlogSI();
                    }


                    if (gasesCanExist)
                    {
                        // The gas row holds pH, then a concentration and partial-pressure pair for
                        // each "(g)" species, then inert concentration, inert partial pressure,
                        // total pressure, gas volume and loop counters.
                        speciationgridGases.Add(new List<string>());
                        speciationgridrow = speciationgridGases.Count - 1;
                        (speciationgridGases[speciationgridrow] as List<string>).Add(ppH.ToString());

                        for (int j = 0; j < listspecies_ID.Count; j++)
                        {
                            if (listspecies_ID[j].EndsWith("(g)"))
                            {
                                (speciationgridGases[speciationgridrow] as List<string>).Add(listspecies_equilconc[altSpeciesID[j]].ToString());
                                (speciationgridGases[speciationgridrow] as List<string>).Add(listspecies_gasPartialPressure[j].ToString());

                            }
                        }

                        (speciationgridGases[speciationgridrow] as List<string>).Add(gasInertConc.ToString());
                        (speciationgridGases[speciationgridrow] as List<string>).Add(gasInertPartialPressure.ToString());
                        (speciationgridGases[speciationgridrow] as List<string>).Add(gastotalPressure.ToString());
                        (speciationgridGases[speciationgridrow] as List<string>).Add(gasVolumevalue.ToString());
                        (speciationgridGases[speciationgridrow] as List<string>).Add(loopcountercombo);
                    }

                    if (titrationCurveDesired)
                    {
                        // The net volume of titrant, base minus acid. A negative value means acid
                        // dominates and selects the acid branch below.
                        double moldelta = titrationVolumeAddedBase - titrationVolumeAddedAcid;
                        double charge;
                        double totalvolume;

                        double titrationvolumeinitiallocal = titrationVolumeInitial * titrationVolumeUnitConversion;

                        if (titrationVolumeIsConstant)
                        {
                            totalvolume = titrationvolumeinitiallocal;
                        }
                        else
                        {
                            // When the volume is not constant, the magnitude of the net added
                            // volume is added to the converted initial volume.
                            totalvolume = Math.Abs(moldelta) + titrationvolumeinitiallocal;
                        }

                        if (moldelta < 0)
                        {
                            // For example, a moldelta of -0.002 with acid concentration 0.1,
                            // conversion 1 and equivalency 1 gives a charge of -0.0002.
                            charge = moldelta * titrationConcAcid * rawConcUnitConversionToMolperLiter
                                * titrationChargeEquivalencyOfAcid;
                        }
                        else
                        {
                            charge = moldelta * titrationConcBase * rawConcUnitConversionToMolperLiter
                                * titrationChargeEquivalencyOfBase;
                        }

                        // This divides by the initial volume, not by totalvolume; a charge of
                        // -0.0002 over 0.05 gives a cNet of -0.004.
                        double cNet = charge / titrationvolumeinitiallocal;

                        // A row is appended, but the values go into row speciationgridrow - 2. At
                        // this point that index comes from the gas grid when gases can exist and
                        // from the pH grid otherwise. Columns are pH, moldelta, cNet, three empty
                        // cells, total volume and loop counters.
                        titrationList.Add(new List<string>());

                        (titrationList[speciationgridrow - 2] as List<string>).Add(ppH.ToString());
                        (titrationList[speciationgridrow - 2] as List<string>).Add(moldelta.ToString());
                        (titrationList[speciationgridrow - 2] as List<string>).Add(cNet.ToString());
                        (titrationList[speciationgridrow - 2] as List<string>).Add("");
                        (titrationList[speciationgridrow - 2] as List<string>).Add("");
                        (titrationList[speciationgridrow - 2] as List<string>).Add("");
                        (titrationList[speciationgridrow - 2] as List<string>).Add(totalvolume.ToString());
                        (titrationList[speciationgridrow - 2] as List<string>).Add(loopcountercombo);                       
                    }

                    if (redoxpepHDraw)  
                    {                       
                        // This return also skips the redox rows and the whole adsorption fitting
                        // for this point.
                        return;
                    }

                    if (redoxCanExist)
                    {
                        listcomponent_fpH_totalreducedconc.Add(new List<string>());
                        listcomponent_fpH_totaloxidizedconc.Add(new List<string>());
                        // The reduced and oxidized rows share one index. Each holds pH, one value
                        // per component in listcomponent_ID order, and then the loop counters.
                        speciationgridrow = listcomponent_fpH_totaloxidizedconc.Count - 1;
                        (listcomponent_fpH_totalreducedconc[speciationgridrow] as List<string>).Add(ppH.ToString());
                        (listcomponent_fpH_totaloxidizedconc[speciationgridrow] as List<string>).Add(ppH.ToString());

                        for (int j = 0; j < listcomponent_ID.Count; j++)
                        {
                            (listcomponent_fpH_totalreducedconc[speciationgridrow] as List<string>).Add(listcomponent_concInOtherReducedSpecies[j].ToString());
                            (listcomponent_fpH_totaloxidizedconc[speciationgridrow] as List<string>).Add(listcomponent_concInOtherOxidizedSpecies[j].ToString());
                        }
                        (listcomponent_fpH_totalreducedconc[speciationgridrow] as List<string>).Add(loopcountercombo);
                        (listcomponent_fpH_totaloxidizedconc[speciationgridrow] as List<string>).Add(loopcountercombo);                     
                    }

            }

            // Adsorption runs whether or not withdatagrid is set. Its inner branch decides between
            // writing full data-analysis rows and only summing squared errors.
            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber] && !loopanalysis) //does not run during half eq algorithm loop
            {
                for (int j = 0; j < listadsorbedcomponent_ID.Count; j++)   //columns in grid
                {
                    // listadsorptionlist_dataanalysis[j] holds the species indices that make up
                    // adsorbed component j, and listadsorptionrate_dataanalysis[j] holds their
                    // matching rates.
                    int componentssize = (listadsorptionlist_dataanalysis[j] as List<int>).Count;

                    int adsorbedrowno;
                    double ssarates;
                    double adsorbedpHequilconcsedit = 0;

                    for (int i = 0; i < componentssize; i++) //rows in grid
                    {
                        adsorbedrowno = (listadsorptionlist_dataanalysis[j] as List<int>)[i];
                        ssarates = (listadsorptionrate_dataanalysis[j] as List<double>)[i];

                        // Example: species concentrations 1e-4 and 2e-4 with rates 1 and 2 give
                        // 1e-4 + 4e-4 = 5e-4.
                        adsorbedpHequilconcsedit = adsorbedpHequilconcsedit + (listspecies_equilconc[altSpeciesID[adsorbedrowno]] * ssarates); //Multiplies species aqueous
                        //conc. by specific surface rate
                    } //end of adsorbed component species accounting loop

                    double adsorbedpHequilconcsediteditedtotal = adsorbedpHequilconcsedit;
                    // The total also counts component j's solids and gases concentrations.
                    adsorbedpHequilconcsediteditedtotal = adsorbedpHequilconcsediteditedtotal + listcomponent_solidsTotalconc[j] +
                        listcomponent_gasesTotalconc[j];

                    // Values go in row pHincrementcounter and column j+1, so column 0 is not
                    // written here. An unused component stores 0 in both arrays.
                    if (listadsorbedcomponent_Used[j])
                    {
                        pHXadsorbedspecies_equilconc[pHincrementcounter, j+1] = adsorbedpHequilconcsedit;
                        pHXadsorbedspecies_equilconcSolids[pHincrementcounter, j+1] = adsorbedpHequilconcsediteditedtotal;
                    }
                    else if (!listadsorbedcomponent_Used[j])
                    {
                        pHXadsorbedspecies_equilconc[pHincrementcounter, j + 1] = 0;
                        pHXadsorbedspecies_equilconcSolids[pHincrementcounter, j + 1] = 0;
                    }


                    if (withdatagrid)
                    {
                        // The measured row for component j comes from adsDataListAll for the
                        // current set. It needs an index inside that list, field 1 true, field 2
                        // positive and field 3 true. Convert throws on unparsable text, and
                        // nothing here catches it.
                        if (listcomponent_useAds[j] && (j < (ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count)
                        && (System.Convert.ToBoolean((((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[1]) == true) 
                            &&  (System.Convert.ToInt32((((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[2]) > 0) 
                            && (Convert.ToBoolean((( (ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[3])))  
                            
                        {

                            // The field-5 value is added to each measured concentration before it
                            // is scaled to mol/L.
                            double adsdataunitsconversion = System.Convert.ToDouble(

                                (((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[5]);

                            // Measured points are (pH, concentration) string pairs starting at
                            // index 6. The Count - 1 bound keeps i + 1 in range, so an unpaired
                            // trailing entry is ignored.
                            for (int i = 6; i < ((((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]))
                                as List<string>).Count - 1; i += 2)
                            {
                                string adsorbedpHrawdata = (((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j])
                                    as List<string>)[i].Trim();
                                string adsorbedconcrawdata = (((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j])
                                    as List<string>)[i + 1].Trim();

                                // Pairs with either cell blank are skipped, not treated as zero.
                                if (adsorbedpHrawdata != "" && adsorbedconcrawdata != "")  
                                {
                                    double tempadsppH = System.Convert.ToDouble(adsorbedpHrawdata);
                                    // Re-formats the pH so the stored text matches the parsed
                                    // value.
                                    adsorbedpHrawdata = tempadsppH.ToString();
                                    double tempadsconcrawdataAll = System.Convert.ToDouble(adsorbedconcrawdata) + adsdataunitsconversion;
                                    // adsorbedconcrawdataAll keeps the value before scaling, for
                                    // listRawDataInOriginalUnits; the double is then converted to
                                    // mol/L for all comparisons.
                                    string adsorbedconcrawdataAll = tempadsconcrawdataAll.ToString();
                                    tempadsconcrawdataAll = tempadsconcrawdataAll * adsRawDataConversionTomolperLiter;                                   

                                    // An exact double comparison, so a measured pH is used only if
                                    // it parses to the same value as ppH. The break on a larger pH
                                    // assumes the measured pairs are in ascending pH order.
                                    if (tempadsppH == ppH)
                                    {                                        
                                        (dataanalysisArrayList[j] as ArrayList).Add(new List<string>());
                                        // adsorbedrowcount is the new row's index;
                                        // dataarrayrowscount is the number of column headers in
                                        // row 0.
                                        int adsorbedrowcount = (dataanalysisArrayList[j] as ArrayList).Count - 1;
                                        int dataarrayrowscount = ((dataanalysisArrayList[j] as ArrayList)[0] as List<string>).Count;

                                        // Residual is model minus measured; a model of 3e-4
                                        // against 2e-4 measured gives err 1e-4 and erraus 1e-8.
                                        err = adsorbedpHequilconcsedit - tempadsconcrawdataAll;   //Error
                                        erraus = (err) * (err); //Error squared

                                        // By operator precedence only the average is divided by
                                        // adsDataUnitsConversionFrommolesperLiter before the
                                        // difference is squared.
                                        double tempModelError = tempadsconcrawdataAll - listadsorbedcomponent_averagevalue[j] / adsDataUnitsConversionFrommolesperLiter;
                                        tempModelError = tempModelError * tempModelError; // SquaredTotalErrorFromAverage


                                        // Summary slots: 0 is the sum of residuals, 1 the sum of
                                        // squared residuals, 3 the sum of squared deviations from
                                        // the average, and 2 is 1 - [1]/[3]. Slot 2 is recomputed
                                        // after every point, so it reflects all points accumulated
                                        // so far.
                                        if (tempmodelerrorAdd == true)
                                        {
                                            // The adbsorptionerrorsummary grids are initialized in MakeAqueousSpeciationGrids()
                                            //if they don't exist.  This is done for every pHIncrement, setnumber, and replicate element.
                                            (adsorptionErrorSummary[j] as List<double>)[0] = (adsorptionErrorSummary[j] as List<double>)[0] + err;
                                            (adsorptionErrorSummary[j] as List<double>)[1] = (adsorptionErrorSummary[j] as List<double>)[1] + erraus;
                                            (adsorptionErrorSummary[j] as List<double>)[3] = (adsorptionErrorSummary[j] as List<double>)[3] + tempModelError;

                                            if ((adsorptionErrorSummary[j] as List<double>)[3] > 0)
                                            {
                                                // Example: [1] = 2e-8 and [3] = 8e-8 give 1 - 0.25 =
                                                // 0.75 in slot 2.
                                                tempModelError = (adsorptionErrorSummary[j] as List<double>)[1] /
                                                    (adsorptionErrorSummary[j] as List<double>)[3];
                                                (adsorptionErrorSummary[j] as List<double>)[2] = 1 - tempModelError;
                                            }
                                            else if ((adsorptionErrorSummary[j] as List<double>)[1] == 0)
                                            {  //user entered 0 or 1 data points
                                                // With both sums zero, slot 2 becomes 1.
                                                tempModelError = 0;
                                                (adsorptionErrorSummary[j] as List<double>)[2] = 1 - tempModelError;
                                            }
                                            else
                                            {  //User has entered only one data point.

                                                // A zero deviation sum with a nonzero residual sum
                                                // sets slot 2 to 1 - 9000000000, far below any
                                                // ordinary fit value.
                                                tempModelError = 9000000000;
                                                (adsorptionErrorSummary[j] as List<double>)[2] = 1 - tempModelError;
                                            }
                                        }
                                       
                                        // Repeats the residual for the total that includes solids
                                        // and gases, feeding slots 4 to 7.
                                        numeratorerr = adsorbedpHequilconcsediteditedtotal - tempadsconcrawdataAll;   //Error
                                        erraussq = (numeratorerr) * (numeratorerr); //Error squared                                       

                                        // The same deviation from the average as computed above.
                                        tempModelError = tempadsconcrawdataAll - listadsorbedcomponent_averagevalue[j] / adsDataUnitsConversionFrommolesperLiter;
                                        tempModelError = tempModelError * tempModelError;

                                       

                                        if (tempmodelerrorAdd == true)
                                        {
                                            (adsorptionErrorSummary[j] as List<double>)[4] = (adsorptionErrorSummary[j] as List<double>)[4] + numeratorerr;
                                            (adsorptionErrorSummary[j] as List<double>)[5] = (adsorptionErrorSummary[j] as List<double>)[5] + erraussq;
                                            (adsorptionErrorSummary[j] as List<double>)[7] = (adsorptionErrorSummary[j] as List<double>)[7] + tempModelError;

                                            // Slot 6 is 1 - [5]/[7], with the same zero fallbacks
                                            // as slot 2.
                                            if ((adsorptionErrorSummary[j] as List<double>)[7] > 0)
                                            {
                                                tempModelError = (adsorptionErrorSummary[j] as List<double>)[5] /
                                                    (adsorptionErrorSummary[j] as List<double>)[7];
                                                (adsorptionErrorSummary[j] as List<double>)[6] = 1 - tempModelError;
                                            }
                                            else if ((adsorptionErrorSummary[j] as List<double>)[5] == 0)
                                            { //user entered 0 or 1 data points
                                                tempModelError = 0;
                                                (adsorptionErrorSummary[j] as List<double>)[6] = 1 - tempModelError;
                                            }
                                            else
                                            { //Same as before. User has entered a single datapoint.
                                                tempModelError = 9000000000;
                                                (adsorptionErrorSummary[j] as List<double>)[6] = 1 - tempModelError;
                                            }
                                        }

                                        // Cells are filled by matching each header text in row 0.
                                        // A header not listed here gets no cell, so a row can be
                                        // shorter than its header row. The "Data" column also
                                        // stores the unscaled value in listRawDataInOriginalUnits.
                                        for (int k = 0; k < dataarrayrowscount; k++)
                                        {
                                            string datacol = ((dataanalysisArrayList[j] as ArrayList)[0] as List<string>)[k];

                                            if (datacol == "pH")
                                            {
                                                ((dataanalysisArrayList[j] as ArrayList)[adsorbedrowcount] as List<string>).Add(adsorbedpHrawdata);
                                            }
                                            else if (datacol == "Data")
                                            {
                                                ((dataanalysisArrayList[j] as ArrayList)[adsorbedrowcount] as List<string>).Add(tempadsconcrawdataAll.ToString());

                                                (listRawDataInOriginalUnits[j] as ArrayList).Add(adsorbedconcrawdataAll);
                                            }
                                            else if (datacol == "LC") //Loopcount
                                            {
                                                ((dataanalysisArrayList[j] as ArrayList)[adsorbedrowcount] as List<string>).Add(loopcountercombo);
                                            }
                                            else if (datacol == "Model Values")
                                            {
                                                ((dataanalysisArrayList[j] as ArrayList)[adsorbedrowcount] as List<string>).Add(
                                                adsorbedpHequilconcsedit.ToString());
                                            }
                                            else if (datacol == "Model Error")
                                            {
                                                ((dataanalysisArrayList[j] as ArrayList)[adsorbedrowcount] as List<string>).Add(err.ToString());
                                            }
                                            else if (datacol == "Model Error²")    //"Superscript two"
                                            {
                                                ((dataanalysisArrayList[j] as ArrayList)[adsorbedrowcount] as List<string>).Add(erraus.ToString());
                                            }
                                        } //Data array loop end


                                    }
                                    else if (tempadsppH > ppH)
                                    {
                                        // Stops scanning this component's pairs once the measured
                                        // pH passes ppH.
                                        break;
                                    }
                                } //end of if for making sure the pH and conc. fields both have data in them                            
                    } //end i loop - completes the dataarray and saves residual errors
                }

            } else {

                //  Same as above, but only sums the squared errors when withdatagrid = false

                double tempadserr = 0;

                // This branch runs only when withdatagrid is false; it sums squared residuals for
                // this point and touches no counts, sums of residuals or ratio slots.
                double tempadserrwithsolids = 0;

                // Same gating as the branch above, but keyed on listadsorbedcomponent_Used.
                if (listadsorbedcomponent_Used[j] && (j < (ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count)
                    && (System.Convert.ToBoolean((((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[1]) == true)
                            && (System.Convert.ToInt32((((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[2]) > 0)
                            && (Convert.ToBoolean((((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[3])))

                {
                    double adsdataunitsconversion = System.Convert.ToDouble(

                                (((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[5]);

                    // This scan has no early exit and checks every pair against ppH.
                    for (int i = 6; i < ((((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]))
                        as List<string>).Count - 1; i += 2)
                    {
                        string adsorbedpHrawdata = (((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j])
                            as List<string>)[i].Trim();
                        string adsorbedconcrawdata = (((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j])
                            as List<string>)[i + 1].Trim();


                        if (adsorbedpHrawdata != "" && adsorbedconcrawdata != "")
                        {
                            double tempadsppH = System.Convert.ToDouble(adsorbedpHrawdata);
                            // Adds the field-5 value and scales in one step, giving the same mol/L
                            // value as the display branch.
                            double tempadsconcrawdataAll = (System.Convert.ToDouble(adsorbedconcrawdata) + adsdataunitsconversion
                                ) * adsRawDataConversionTomolperLiter;

                            if (tempadsppH == ppH)
                            {
                                err = adsorbedpHequilconcsedit - tempadsconcrawdataAll;   //Error
                                erraus = (err) * (err); //Error squared
                                tempadserr += erraus;
                                  
                                numeratorerr = adsorbedpHequilconcsediteditedtotal - tempadsconcrawdataAll;
                                err = numeratorerr;   //Error
                                erraussq = (err) * (err); //Error squared  

                                tempadserrwithsolids += erraussq;

                            }
                        }
                    }
                }
                // Only slots 1 and 5 grow here; slots 2 and 6 keep whatever the last display pass
                // computed.
                if (tempmodelerrorAdd == true)
                {
                    (adsorptionErrorSummary[j] as List<double>)[1] = (adsorptionErrorSummary[j] as List<double>)[1] + tempadserr;
                    (adsorptionErrorSummary[j] as List<double>)[5] = (adsorptionErrorSummary[j] as List<double>)[5] + tempadserrwithsolids;
                }

             }  
         }    //End j loop
        }
        }


        /// <summary>
        /// Prepares state for solving at ppH: it resets gases and component totals to their initial
        /// values and works out each component's total concentration for this pH. It appends one
        /// row to the total-concentration tables, then clears leftover solid seeds and solids
        /// totals.
        /// </summary>
        private void UpdatefpHconcentrationvalues(double ppH)
        {
            bool conctotaleditedBool;
            double hydroxideaqueousconctotaleditedconc;
            double totalconctotaladdededit;

            if (gasesCanExist)
            {
                // Every call starts gas state from its initial values, so nothing carries over
                // from the previous pH.
                gasVolumevalue = gasVolumevalueInitial;
                gastotalPressure = gastotalPressureInitial;                
                gasInertPartialPressure = gasinitialInertPartialPressure;                    

                for (int j = 0; j < listspecies_ID.Count; j++)
                {
                    if (listspecies_ID[j].EndsWith("(g)"))
                    {
                        listspecies_gaspercent[j] = listspecies_gaspercentInitial[j];
                        // Partial pressure is total pressure times percent over 100, and moles
                        // follow from pressure times volume over gasRTvalue. Example: total 2 at
                        // 25 percent gives 0.5; with volume 10 and gasRTvalue 5 that is 1 mole.
                        listspecies_gasPartialPressure[j] = gastotalPressureInitial * listspecies_gaspercent[j] / 100;
                        listspecies_gasmoles[j] = listspecies_gasPartialPressure[j] * gasVolumevalue / gasRTvalue;
                        // The gas moles also become the species' starting equilibrium value.
                        listspecies_equilconc[altSpeciesID[j]] = listspecies_gasmoles[j];
                    }
                }
            }


            for (int j = 0; j < listcomponent_ID.Count; j++)
            {

                // H(+) and OH(-) keep their current totals; every other component is restored from
                // its Original copy.
                if (listcomponent_ID[j] != "H(+)" && listcomponent_ID[j] != "OH(-)")
                {
                    listcomponent_aqueousTotalconc[j] = listcomponent_aqueousTotalconcOriginal[j];
                    listcomponent_solidsTotalconc[j] = listcomponent_solidsTotalconcOriginal[j];
                    listcomponent_gasesTotalconc[j] = listcomponent_gasesTotalconcOriginal[j];

                    // The species-side total is reached through altSpeciesID, not through j.
                    listspecies_aqueousTotalconc[altSpeciesID[j]] = listcomponent_aqueousTotalconc[j];

                    if (redoxCanExist)
                    {
                        // Redox per-component totals are reset and redox solids cleared so each pH
                        // starts from the same redox state.
                        listcomponent_concInOtherReducedSpecies[j] = listcomponent_reducedTotalconcOriginal[j];
                        listcomponent_concInOtherOxidizedSpecies[j] = listcomponent_oxidizedTotalconcOriginal[j];
                        listcomponent_redoxSolidsConcEdit[j] = 0;

                    }
                }
            }

            (listcomponent_totalconc[0] as List<string>).Add(ppH.ToString());
            (listcomponent_totalconcOriginal[0] as List<string>).Add(ppH.ToString());              

            // Column 0 of both total tables has just received this pH. Only components handled in
            // the loop below append to their columns, so the other columns get no entry for this
            // row.
            for (int j = 0; j < listspecies_ID.Count; j++)
            {
                if (listspecies_ID[j] != "H(+)" && listspecies_ID[j] != "OH(-)" && listspecies_ID[j] != "H2O(0)" && listspecies_ID[j] != "e(-)")
                { 
                    // Zeroes the starting value of non-special species whose index is below the
                    // set's data-list count or past the component range. Other species keep their
                    // prior value.
                    if (j<(ControlCenter.concDataListAll[ControlCenter.currentSetNumber]as ArrayList).Count || j > listcomponent_ID.Count - 1)
                    {
                        listspecies_equilconc[j] = 0;  //Note that testing unnecessary presently because speciesID == aqueousID for non-complexed comppnents
                                                       //Also, this is only used by speciation routine
                    }
                }

                
            }

            for (int j = 0; j < listcomponent_ID.Count; j++)
            {
                // The component's ID is read from the species list at the same index, so the
                // species list must begin with the components in component order.
                string componentID = listspecies_ID[j];
                double tempcompaqconcCoupled = 0;
                totalconctotaladdededit = 0;
              
                // Special IDs skip all of this and end with zero coupled totals below.
                if (componentID != "H(+)" && componentID != "OH(-)" && componentID != "H2O(0)" && componentID != "e(-)")
                {
                    // Any parse or index failure for this component is passed on to the caller.
                    try
                    {
                        // A component with no row in concDataListAll goes to the else branch,
                        // which appends no total.
                        if ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count > j)
                        {
                            // Field 3 enables the data and field 6 marks the total as edited. More
                            // than 10 entries means the row holds pH/concentration data from index
                            // 9 on. A titration curve forces the constant branch.
                            bool useconcs = Convert.ToBoolean((((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[3]);
                            conctotaleditedBool = Convert.ToBoolean((((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[6]);

                            // A titration curve always uses the constant-concentration branch, so
                            // titrant can be added to it. So does a row that holds no pH data yet.
                            if (useconcs == true && conctotaleditedBool != false
                                && (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>).Count > 10
                                && titrationCurveDesired == false) // when titration is desired, need to use default CR routine
                            {

                                // Field 8 is an offset that is scaled by
                                // rawConcUnitConversionToMolperLiter and added after
                                // interpolation.
                                double rawdataunits = System.Convert.ToDouble(
                                    (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[8]);

                                double tempconcq = 0;
                                // Fields 9 and 10 form the first pH/concentration pair.
                                // templowestconc and templowestconcq are the lower bracket,
                                // highestconc and tempconc the upper, and templowestconc1 and
                                // templowestconcq2 the pair before the lower.
                                double templowestconc = System.Convert.ToDouble(
                                    (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[9]);
                                double highestconc = templowestconc;

                                double templowestconc1 = templowestconc;

                                double templowestconcq = rawConcUnitConversionToMolperLiter * System.Convert.ToDouble(
                                    (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[10]);

                                double tempconc = templowestconcq;
                                double templowestconcq2 = templowestconcq;

                                bool ppHgreaterequalBool = false;
                                bool templowesthaspassednotpassedbool = false;
                                double checkppH = ppH;
                                double rawdatauniversalconv = rawConcUnitConversionToMolperLiter * rawdataunits;

                                // Walks the pairs from index 11, raising the lower bracket while
                                // pH is at or below ppH. It stops at the first pH at or above ppH,
                                // which becomes the upper bracket.
                                for (int k = 11; k < (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>).Count - 1 ; k += 2)
                                {
                                    double tempppH = System.Convert.ToDouble((((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j])
                                        as List<string>)[k]);
                                    tempconcq = rawConcUnitConversionToMolperLiter * (System.Convert.ToDouble((((ControlCenter.concDataListAll[ControlCenter.currentSetNumber]
                                        as ArrayList)[j])as List<string>)[k + 1]));

                                    // Only a pair with a higher pH replaces the lower bracket, so
                                    // ties keep the earlier pair.
                                    if (tempppH <= checkppH && tempppH > templowestconc)
                                    {  //Identify lowest limit pH
                                        templowestconc = tempppH;
                                        templowestconcq = tempconcq;
                                    }

                                    if (tempppH >= checkppH && ppHgreaterequalBool == false)
                                    {  //identify first data point before an ppH asymptote
                                        ppHgreaterequalBool = true;   //Only applies to first data point passed
                                    }
                                    if (tempppH >= checkppH)
                                    {  //If, for some reason, it steps over the pH without equaling it
                                        if (ppHgreaterequalBool == true)
                                        {
                                            highestconc = tempppH;
                                            tempconc = tempconcq;
                                            templowesthaspassednotpassedbool = true;
                                            break; //Exit the for routine -- we got what we need
                                        }
                                    }

                                    // When the final pair is still below ppH, it becomes both
                                    // brackets and marks that the target lies past the data.
                                    if (tempppH < checkppH && k == (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>).Count - 2) 
                                    {  //Fix for when pH equals highest or greater than highest.
                                        highestconc = tempppH;
                                        tempconc = tempconcq;
                                        templowesthaspassednotpassedbool = true;
                                    }

                                    // While no pair has reached ppH, this tracks the pair before
                                    // the current one; at k = 11 that is the field 9/10 pair.
                                    if (ppHgreaterequalBool == false && k < (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>).Count
                                        && k - 2 > -1)
                                    {  //Identify 1st nonempty point preceding finite ppH
                                        templowestconc1 = System.Convert.ToDouble((((ControlCenter.concDataListAll[ControlCenter.currentSetNumber]
                                            as ArrayList)[j]) as List<string>)[k - 2]);
                                        templowestconcq2 = rawConcUnitConversionToMolperLiter * System.Convert.ToDouble((((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[k - 1]);

                                    }
                                } //end for1

                                // Example with pairs (4, 2) and (6, 4) after conversion: a ppH of
                                // 4 uses 2 and a ppH of 6 uses 4. Each result then has the scaled
                                // field-8 offset added.
                                if (templowestconc == ppH)
                                {
                                    listcomponent_aqueousTotalconc[j] = (templowestconcq + (rawConcUnitConversionToMolperLiter * rawdataunits));
                                }
                                else if (highestconc == ppH)
                                {
                                    listcomponent_aqueousTotalconc[j] = tempconc + (rawConcUnitConversionToMolperLiter * rawdataunits);
                                }
                                else if ((templowestconc == highestconc) && templowesthaspassednotpassedbool != false && ppHgreaterequalBool == false)
                                {
                                    // Extrapolates past the last pair using the previous pair.
                                    // With pairs (4, 2) and (6, 4) and a ppH of 7: 2 + (7 - 4) *
                                    // (-2)/(-2) = 5.
                                    double templowestslope2conc = templowestconc1 - templowestconc; //pH difference
                                    double templowestslopeconc = templowestconcq2 - templowestconcq;  //Conc difference
                                    tempconcq = templowestconcq2 + ((checkppH - templowestconc1) * templowestslopeconc / templowestslope2conc);

                                    // Negative extrapolated concentrations are clamped to zero.
                                    if (tempconcq < 0) { tempconcq = 0; }
                                    listcomponent_aqueousTotalconc[j] = tempconcq + (rawConcUnitConversionToMolperLiter * rawdataunits);
                                }
                                else if ((templowestconc == highestconc))
                                { //code to address when ppH is lower than last point, but higher than or equal to 1st.

                                    // Reached when the brackets coincide in any other way, for
                                    // instance when the row has only 11 or 12 entries and the loop
                                    // never runs; the field-10 concentration is used.
                                    listcomponent_aqueousTotalconc[j] = templowestconcq + (rawConcUnitConversionToMolperLiter * rawdataunits);
                                }
                                else
                                {
                                    double tempslopeppH = highestconc - templowestconc;
                                    double tempslopeconc = tempconc - templowestconcq;
                                    // Linear interpolation: pairs (4, 2) and (6, 4) at a ppH of 5
                                    // give 2 + 1 * 2/2 = 3. The result is then clamped at zero.
                                    templowestconcq = templowestconcq + (checkppH - templowestconc) * tempslopeconc / tempslopeppH;

                                    if (templowestconcq < 0) { templowestconcq = 0; }
                                    listcomponent_aqueousTotalconc[j] = templowestconcq + (rawConcUnitConversionToMolperLiter * rawdataunits);
                                }

                                // The species' starting value counts aqueous,
                                // dissolved-from-infinite-solids and added-solids amounts. The
                                // recorded total also adds redox and coupled gas amounts.
                                tempcompaqconcCoupled = listcomponent_aqueousTotalconc[j] 
                                    + listcomponent_totaldissolvedconcFromInfiniteSolids[j] + listcomponent_totalsolidsadded[j]; 
                                listspecies_aqueousTotalconc[altSpeciesID[j]] = tempcompaqconcCoupled;
                                listspecies_equilconc[altSpeciesID[j]] = tempcompaqconcCoupled;
                                tempcompaqconcCoupled = tempcompaqconcCoupled + listcomponent_concInOtherReducedSpecies[j] +
                                    listcomponent_concInOtherOxidizedSpecies[j];
                                tempcompaqconcCoupled = tempcompaqconcCoupled +
                                    listcomponent_gasesTotalconcCoupledOriginal[j];

                                (listcomponent_totalconc[j+1] as List<string>).Add(tempcompaqconcCoupled.ToString());
                                (listcomponent_totalconcOriginal[j+1] as List<string>).Add(tempcompaqconcCoupled.ToString());
                            }
                            else  //Calculations used when there are no pH-dependent data
                            {

                                double tempconc = System.Convert.ToDouble((((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j]) as List<string>)[8]);

                                // The constant total is (field 4 + field 8) times the unit
                                // conversion, computed in decimal. Added solids, original redox
                                // totals when redox exists, and coupled gas totals are then added.
                                decimal tempconc1 = System.Convert.ToDecimal( System.Convert.ToDouble((((ControlCenter.concDataListAll[ControlCenter.currentSetNumber]
                                    as ArrayList)[j]) as List<string>)[4]) +
                                tempconc) * System.Convert.ToDecimal(rawConcUnitConversionToMolperLiter);

                                tempconc1 = tempconc1 + System.Convert.ToDecimal(listcomponent_totalsolidsadded[j]);
                                
                                if (redoxCanExist)
                                {
                                    tempconc1 = tempconc1 + System.Convert.ToDecimal(
                                        listcomponent_reducedTotalconcOriginal[j]);
                                    tempconc1 = tempconc1 + System.Convert.ToDecimal(
                                        listcomponent_oxidizedTotalconcOriginal[j]);
                                    //Note that although we are using the edited aqueous total conc (ie with point edits),
                                    //we're using the total conc from the components, not the species, b/c species are entered already
                                    //prior to redox calcs.
                                }


                                tempconc1 = tempconc1 + System.Convert.ToDecimal(listcomponent_gasesTotalconcCoupledOriginal[j]);

                                // Trims binary-to-decimal noise; for example 0.00100000000001
                                // contains "00000" and rounds to 0.0010000000.
                                if (tempconc1.ToString().EndsWith("99999") || tempconc1.ToString().Contains("00000"))
                                {
                                    tempconc1 = Math.Round(tempconc1, 10);
                                }

                                tempcompaqconcCoupled = System.Convert.ToDouble(tempconc1);

                                if (listcomponent_presentInInfiniteSolids[j])
                                {
                                    // The 10 is added only to the coupled value that seeds the
                                    // species. The recorded total string uses tempconc1 without
                                    // it.
                                    tempcompaqconcCoupled += 10;
                                }

                                // The seed is written at species index j, not through
                                // altSpeciesID, and only when the value is positive.
                                if (tempcompaqconcCoupled > 0)
                                {
                                    listspecies_equilconc[j] = tempcompaqconcCoupled;
                                }


                                string conctotaladdededitS = System.Convert.ToString(tempconc1);

                                (listcomponent_totalconc[j+1] as List<string>).Add(conctotaladdededitS);
                                (listcomponent_totalconcOriginal[j+1] as List<string>).Add(conctotaladdededitS);
                            }

                            if (listcomponent_presentInInfiniteSolids[j] == true)
                            {
                                hydroxideaqueousconctotaleditedconc = 0;

                                // Adds this component's positive stoichiometric coefficients from
                                // every solid or liquid species flagged infinite to its aqueous
                                // total.
                                for (int k = 0; k < listspecies_ID.Count; k++)
                                {
                                    if (listspecies_ID[k].EndsWith("(s)") || listspecies_ID[k].EndsWith("(ℓ)"))
                                    {
                                        if (listspecies_concIsInfinite[altSpeciesID[k]] && System.Convert.ToDouble(speciesXcomponent[k, j]) > 0)
                                        {
                                            hydroxideaqueousconctotaleditedconc += System.Convert.ToDouble(speciesXcomponent[k, j]); 
                                        }
                                    }
                                }
                                listcomponent_aqueousTotalconc[j] = listcomponent_aqueousTotalconc[j] + hydroxideaqueousconctotaleditedconc;
                            }
                        }
                        else
                        {

                            if (listspecies_surfaceSpecies[j])
                            {
                                // A surface-site component with no data row takes its original
                                // aqueous total as the adsorbed coupled amount below.
                                totalconctotaladdededit = listcomponent_aqueousTotalconcOriginal[j];  //used to include adsorption, which throws calcs
                                                                                                      //if surface site with a corresponding solid component ID
                            }

                            if (redoxCanExist)
                            {
                                // Redox totals are reset again for a component without a data row.
                                listcomponent_concInOtherReducedSpecies[j] = listcomponent_reducedTotalconcOriginal[j];
                                listcomponent_concInOtherOxidizedSpecies[j] = listcomponent_oxidizedTotalconcOriginal[j];
                                listcomponent_redoxSolidsConcEdit[j] = 0; //This might not be needed.  Here just in case.  
                                //It gets redefined after the condition for having infinite solids OR a component ID with solids
                                
                            }
                        }
                    }
                    catch
                    {
                        throw;
                        
                    }

                } 

                // Every component, special IDs included, gets these four values; for special IDs
                // both totals are 0.
                listcomponent_gasesTotalconcCoupled[j] = 0;
                listcomponent_aqueousTotalconcCoupled[j] = tempcompaqconcCoupled;
                // The coupled original is the coupled aqueous total plus any surface-site amount,
                // which is also stored as the adsorbed coupled total.
                listcomponent_aqueousTotalconcCoupledOriginal[j] = tempcompaqconcCoupled + totalconctotaladdededit;
                listcomponent_adsorbedTotalconcCoupled[j] = totalconctotaladdededit;
            }
 

            for (int j = 0; j < listspecies_ID.Count; j++)
            {
                // Clears positive solid and liquid seeds left from the previous pH so each solve
                // starts without them.
                if ((listspecies_ID[j].EndsWith("(s)") || listspecies_ID[j].EndsWith("(ℓ)")))   //In case # is left over from previous calculation
                {
                    if (listspecies_equilconc[j] > 0)
                    {
                        listspecies_equilconc[j] = 0;
                    }
                }
            }

            for (int j = 0; j < listcomponent_ID.Count; j++)
            {
                // Solids totals end at zero even though the first component loop restored them
                // from their originals.
                listcomponent_solidsTotalconc[j] = 0;
            }
        }          
    }
}
