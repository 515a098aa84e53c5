/*
 * Rebuilds, for ControlCenter.currentSetNumber, the parallel per-component and per-species lists
 * that the fitting code reads, then fills speciesXcomponent. That matrix is a string table with
 * one row per species, one column per component and a last column holding the log K text.
 * Components are appended first, so species index i equals component index i for every component:
 * concentration-data rows, then ion-exchange components not already named, then e(-) when a redox
 * couple is set and e(-) is not yet a component. Ion-exchange species, masterdb species and H2O(g)
 * follow. Each later pass reads what earlier passes built: altSpeciesID before solid labels, the
 * matrix before redox partner lists, and those lists before coupled groups, gas bookkeeping and
 * isomer lists.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using ZedGraph;
using System.IO.Compression;
using System.ComponentModel.Design;

namespace SyroZo
{
    /// <summary>
    /// Model Fit Optimization.
    /// </summary>

    public partial class ModelFitOptimization : Form
    {
        /// <summary>
        /// This routine builds the SyroZo species by components matrix.
        /// </summary>
        private void MaketheReactionGrid()
        {
            //We need the number of equations in order to build the species x components matrix.
            //These are:
            //1) Aqueous components that are always present
            //2) Aqueous components that are always present that are also present in the ion exchange model (they are not entered twice in this case)
            //3) A redox couple species, but only if no other component or species includes the redox couple.
            //
            //These are composed of two groups:
            //1) Reactions that may be induced by the presence of a solid in the reaction network coupled with the loss of a component or
            //components from the reaction network.
            //2) Reactions that may be induced by the presence of a solid in the original reaction network that precipitates when a
            //component that is necessary to produce it is remaining in the reaction network.
            //5) Gas Species

            int i;
            int j;
            int k;
            int ij;
            int ii;

            string strTP;
            string strCSNS;
            int iCNTR;
            int jj;

            bool bol1;
            bool bol2;
            bool bol4;
            // bol5 records whether e(-) already arrives as a concentration-data component, which
            // stops the redox block from appending a second e(-). It is reused much later as a
            // scratch flag in the solid comparison pass, so its early meaning is gone by then.
            bool bol5 = false;

            string str1;
            string strNTerms;
            int intNTerms;
            bool bolIsColVector;
            int intT;
            int intBalance;
            // intJe becomes the component column of e(-) when redoxCanExist is true and otherwise
            // stays 0. The redox partner passes read column intJe as the electron coefficient of a
            // row, and the solid labelling compares component indexes against it.
            int intJe = 0;
            int itemp1;
            int intAltID;
            int jj2;
            int iii2;
            int iii3;

            double dD;
            double dM;
            double dboo = 0;
            double dQ;
            double dcF;
            double dT;
            double dLN10;

            // Scratch index list with three separate uses below: masterdb rows already matched
            // while filling the grid, species indexes already placed in a coupled group, and the
            // ordering buffer used when coupled groups are sorted. It is cleared before each
            // reuse.
            System.Collections.Generic.List<int> intlSIUsedIndex = new System.Collections.Generic.List<int>();
            intlSIUsedIndex.Clear();

            //Make lists to the necessary size.

            listcomponent_ID.Clear();
            // Every list is emptied and the solid and redox flags are reset, so each call starts
            // from nothing. The loading blocks below must then add one entry per item to each
            // parallel list, or later indexing by component or species number goes out of step.
            listcomponent_presentInInfiniteSolids.Clear();
            listcomponent_presentInInfiniteGases.Clear();
            listcomponent_presentInInfiniteReduced.Clear();
            listcomponent_presentInInfiniteOxidized.Clear();
            listcomponent_adsorbedTotalconc.Clear();
            listcomponent_aqueousTotalconcOriginal.Clear();
            listcomponent_aqueousTotalconc.Clear();
            listcomponent_totaldissolvedconcFromInfiniteSolids.Clear();
            listcomponent_solidsTotalconcOriginal.Clear();
            listcomponent_solidsTotalconc.Clear();
            listcomponent_gasesTotalconcOriginal.Clear();
            listcomponent_gasesTotalconc.Clear();
            listcomponent_gasesTotalconcCoupled.Clear();
            listcomponent_aqueousTotalconcCoupled.Clear();
            listcomponent_aqueousTotalconcCoupledOriginal.Clear();
            listcomponent_adsorbedTotalconcCoupled.Clear();
            listcomponent_titrantAdded.Clear();
            listcomponent_concInOtherReducedSpecies.Clear();
            listcomponent_concInOtherOxidizedSpecies.Clear();
            listcomponent_listofREDUCEDspecies.Clear();
            listcomponent_listofOXIDIZEDspecies.Clear();
            listcomponent_listofREDUCEDspeciesMultiplier.Clear();
            listcomponent_listofOXIDIZEDspeciesMultiplier.Clear();
            listcomponent_listofSpeciesMultiplier.Clear();
            listspecies_ID.Clear();
            listspecies_z2Value.Clear();
            listspecies_zValueD.Clear();
            listspecies_zValue.Clear();
            listspecies_banSpeciesFromLeadingCalculations.Clear();
            listActivityCoefficient.Clear();
            solidSpeciesAllowedtoPpt = false;
            solidSpeciesExist = false;
            redoxCanExist = false;
            listspecies_equilconc.Clear();
            listspecies_equilconcOld.Clear();
            listspecies_aqueousTotalconc.Clear();
            listspecies_concIsInfinite.Clear();
            listspecies_labelHowIsSolidUsed.Clear();
            listspecies_isomers.Clear();
            listspecies_semiIsomers.Clear();
            listspecies_isoComponentsCoupled.Clear();
            listspecies_isoComponentsNotCoupled.Clear();
            listspecies_solidswithsharedcomponents.Clear();
            listspecies_redoxSolidsCoupled.Clear();
            listspecies_redoxSolidsCoupledMultiplier.Clear();
            listspecies_surfaceSpecies.Clear();
            listcomponent_useAds.Clear();
            listcomponent_usedb.Clear();
            listspecies_useAds.Clear();
            listspecies_usedb.Clear();
            listspecies_redoxRxn.Clear();
            altSpeciesID.Clear();

            // The gas pressure and volume go back to their initial values before any partial
            // pressure, mole count or inert gas amount is derived from them further down.
            gastotalPressure = gastotalPressureInitial;
            gasVolumevalue = gasVolumevalueInitial;

            //There are lots of loops to load up the species x components grid.

            //Load up the dedicated components first.

            //This routine loads up THE ADSORPTION COMPONENTS. The components are loaded up as new equation, and as a new
            //species, being conjusivly their own species.
            int iii;
            double dbL;

            // Each row of concDataListAll for the current set is a string list: [0] is the name,
            // [1] the charge text, and [4] plus [8] are summed into the starting concentration.
            // Every row becomes both a component and the species at the same index, and names are
            // not checked for repeats here.
            for (iii = 0; iii < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; iii++)
            {
                strTP = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[iii] as List<string>)[0]; //name

                // Seeing e(-) among the concentration components means the redox block later must
                // not append its own e(-) component.
                if (strTP == "e(-)")
                {
                    bol5 = true;
                }
                // The component and species lists receive their entries in the same iteration,
                // which is what keeps species index equal to component index for all components.
                listcomponent_ID.Add(strTP); //load name

                listspecies_ID.Add(strTP); //load name

                // Every entry starts with label 0. The solid pass raises labels only at
                // altSpeciesID indexes, so an entry never linked to a solid keeps 0.
                listspecies_labelHowIsSolidUsed.Add(0);

                listspecies_banSpeciesFromLeadingCalculations.Add(false);

                listActivityCoefficient.Add(1.0);

                listcomponent_adsorbedTotalconc.Add(0.0);

                listcomponent_presentInInfiniteSolids.Add(false);
                listcomponent_presentInInfiniteGases.Add(false);

                listcomponent_presentInInfiniteReduced.Add(false);
                listcomponent_presentInInfiniteOxidized.Add(false);

                listcomponent_titrantAdded.Add(0.0);

                listspecies_redoxRxn.Add(false);

                // -1 means no link yet. The normalisation pass after all species are loaded turns
                // every remaining -1 into the entry's own index.
                altSpeciesID.Add(-1);

                listspecies_surfaceSpecies.Add(false);

                strTP = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[iii] as List<string>)[1]; //z value
                // A charge may be written as a fraction. For example "-1/2" gives -0.5, stored in
                // zValueD, and its square 0.25 in z2Value, while "2" gives 2 and 4. zValue keeps
                // the raw text unchanged.
                if (strTP.Contains("/"))
                {
                    strCSNS = strTP.Substring(strTP.IndexOf("/") + 1);
                    strTP = strTP.Substring(0, strTP.IndexOf("/"));
                    dbL = Convert.ToDouble(strTP) / Convert.ToDouble(strCSNS);
                }
                else
                {
                    dbL = Convert.ToDouble(((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[iii] as List<string>)[1]);
                }
                listspecies_zValueD.Add(dbL);
                dbL *= dbL;
                listspecies_z2Value.Add(dbL);

                listspecies_zValue.Add(((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[iii] as List<string>)[1]);

                // The two concentration columns are added as doubles, passed through decimal,
                // multiplied by rawConcUnitConversionToMolperLiter and turned back into a double.
                // For example "0.001" and "0.0005" with factor 1 give 0.0015. The same value seeds
                // the original and current component totals and the species equilconc and
                // aqueousTotalconc.
                dbL = Convert.ToDouble(Convert.ToDecimal(Convert.ToDouble(((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[iii] as List<string>)[4]) + Convert.ToDouble(((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[iii] as List<string>)[8])) * Convert.ToDecimal(rawConcUnitConversionToMolperLiter));
                listcomponent_aqueousTotalconcOriginal.Add(dbL); //conc. mol per liter
                listcomponent_aqueousTotalconc.Add(dbL); //conc. mol per liter

                listcomponent_solidsTotalconcOriginal.Add(0.0);
                listcomponent_solidsTotalconc.Add(0.0);

                listcomponent_gasesTotalconcOriginal.Add(0.0);
                listcomponent_gasesTotalconc.Add(0.0);

                listcomponent_gasesTotalconcCoupled.Add(0.0);

                listcomponent_concInOtherReducedSpecies.Add(0.0);
                listcomponent_concInOtherOxidizedSpecies.Add(0.0);

                // Each component gets its own empty partner lists here. The redox pass fills them
                // only when redoxCanExist is true, so for most components they stay empty and
                // later loops over them simply do nothing.
                listcomponent_listofREDUCEDspecies.Add(new System.Collections.Generic.List<int>());
                listcomponent_listofOXIDIZEDspecies.Add(new System.Collections.Generic.List<int>());
                listcomponent_listofREDUCEDspeciesMultiplier.Add(new System.Collections.Generic.List<double>());
                listcomponent_listofOXIDIZEDspeciesMultiplier.Add(new System.Collections.Generic.List<double>());
                listcomponent_listofSpeciesMultiplier.Add(new System.Collections.Generic.List<double>());

                listcomponent_aqueousTotalconcCoupled.Add(0.0);
                listcomponent_aqueousTotalconcCoupledOriginal.Add(0.0);
                listcomponent_adsorbedTotalconcCoupled.Add(0.0);
                listcomponent_totaldissolvedconcFromInfiniteSolids.Add(0.0);

                listcomponent_useAds.Add(false);
                listcomponent_usedb.Add(false);

                listspecies_equilconc.Add(dbL);
                listspecies_aqueousTotalconc.Add(dbL);

                listspecies_useAds.Add(false);
                listspecies_usedb.Add(false);
            }

            //Next do the ION EXCHANGE MODEL components, where applicable.
            int iic;
            int iid;
            // Ion-exchange rows carry the exchanger component name at [0]. A name that already
            // exists as a concentration component is not appended again, keeping its
            // concentration-data total and getting no exchange capacity added.
            for (iic = 0; iic < (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count; iic++)
            {
                strTP = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[iic] as List<string>)[0]; //component name

                bol1 = false;
                // Plain linear scan; bol1 becomes true on any match and the scan continues to the
                // end.
                for (iid = 0; iid < listcomponent_ID.Count; iid++)
                {
                    strNTerms = listcomponent_ID[iid];
                    if (strNTerms == strTP)
                    {
                        bol1 = true;
                    }
                }

                if (!bol1)
                {
                    //If ION EXCHANGE MODEL component is not ADSORPTION COMPONENT.
                    listcomponent_ID.Add(strTP); //load name
                    listspecies_ID.Add(strTP); //load name

                    listspecies_labelHowIsSolidUsed.Add(0);

                    listspecies_redoxRxn.Add(false);

                    listspecies_banSpeciesFromLeadingCalculations.Add(false);

                    altSpeciesID.Add(-1);

                    listActivityCoefficient.Add(1.0);

                    listcomponent_adsorbedTotalconc.Add(0.0);

                    listcomponent_presentInInfiniteSolids.Add(false);
                    listcomponent_presentInInfiniteGases.Add(false);

                    listcomponent_presentInInfiniteReduced.Add(false);
                    listcomponent_presentInInfiniteOxidized.Add(false);

                    listcomponent_titrantAdded.Add(0.0);

                    // Exchange components are flagged as surface species, unlike concentration
                    // components, and their charge is stored as 0 in all three charge lists.
                    listspecies_surfaceSpecies.Add(true);

                    // Capacity is column [5] times listExchangeModelMaxMultiplierTo_molperLiter at
                    // the same exchange-row index, not at the component index. For example "2"
                    // with a multiplier of 0.01 gives 0.02.
                    dbL = Convert.ToDouble(((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[iic] as List<string>)[5]) * listExchangeModelMaxMultiplierTo_molperLiter[iic];

                    listcomponent_aqueousTotalconcOriginal.Add(dbL); //conc. mol per liter
                    listcomponent_aqueousTotalconc.Add(dbL); //conc. mol per liter

                    listcomponent_solidsTotalconcOriginal.Add(0.0);
                    listcomponent_solidsTotalconc.Add(0.0);

                    listcomponent_gasesTotalconcOriginal.Add(0.0);
                    listcomponent_gasesTotalconc.Add(0.0);

                    listcomponent_gasesTotalconcCoupled.Add(0.0);

                    listcomponent_concInOtherReducedSpecies.Add(0.0);
                    listcomponent_concInOtherOxidizedSpecies.Add(0.0);

                    listcomponent_listofREDUCEDspecies.Add(new System.Collections.Generic.List<int>());
                    listcomponent_listofOXIDIZEDspecies.Add(new System.Collections.Generic.List<int>());
                    listcomponent_listofREDUCEDspeciesMultiplier.Add(new System.Collections.Generic.List<double>());
                    listcomponent_listofOXIDIZEDspeciesMultiplier.Add(new System.Collections.Generic.List<double>());
                    listcomponent_listofSpeciesMultiplier.Add(new System.Collections.Generic.List<double>());

                    listcomponent_aqueousTotalconcCoupled.Add(0.0);
                    listcomponent_aqueousTotalconcCoupledOriginal.Add(0.0);
                    listcomponent_adsorbedTotalconcCoupled.Add(0.0);
                    listcomponent_totaldissolvedconcFromInfiniteSolids.Add(0.0);

                    listcomponent_useAds.Add(false);
                    listcomponent_usedb.Add(false);

                    listspecies_equilconc.Add(dbL);
                    listspecies_aqueousTotalconc.Add(dbL);
                    listspecies_z2Value.Add(0.0);
                    listspecies_zValueD.Add(0.0);
                    listspecies_zValue.Add("0");

                    listspecies_useAds.Add(false);
                    listspecies_usedb.Add(false);
                }
            }

            //Now the redox couple system. It may or may not be present.
            if ((ControlCenter.currentsettings_redoxCouplePresent[ControlCenter.currentSetNumber] as List<string>).Count > 0 && !bol5)
            {
                strTP = "e(-)"; //redox couple electron components and species.
                listcomponent_ID.Add(strTP); //load name
                listspecies_ID.Add(strTP); //load name

                listspecies_labelHowIsSolidUsed.Add(0);

                listspecies_banSpeciesFromLeadingCalculations.Add(false);

                listActivityCoefficient.Add(1.0);

                listcomponent_adsorbedTotalconc.Add(0.0);

                listcomponent_presentInInfiniteSolids.Add(false);
                listcomponent_presentInInfiniteGases.Add(false);

                listcomponent_presentInInfiniteReduced.Add(false);
                listcomponent_presentInInfiniteOxidized.Add(false);

                listcomponent_titrantAdded.Add(0.0);

                listspecies_redoxRxn.Add(false);

                altSpeciesID.Add(-1);

                listspecies_surfaceSpecies.Add(false);

                listspecies_z2Value.Add(0.0);
                listspecies_zValueD.Add(0.0);
                listspecies_zValue.Add("0");

                listcomponent_aqueousTotalconcOriginal.Add(0.0);
                listcomponent_aqueousTotalconc.Add(0.0);

                listcomponent_solidsTotalconcOriginal.Add(0.0);
                listcomponent_solidsTotalconc.Add(0.0);

                listcomponent_gasesTotalconcOriginal.Add(0.0);
                listcomponent_gasesTotalconc.Add(0.0);

                listcomponent_gasesTotalconcCoupled.Add(0.0);

                listcomponent_concInOtherReducedSpecies.Add(0.0);
                listcomponent_concInOtherOxidizedSpecies.Add(0.0);

                listcomponent_totaldissolvedconcFromInfiniteSolids.Add(0.0);

                listcomponent_listofREDUCEDspecies.Add(new System.Collections.Generic.List<int>());
                listcomponent_listofOXIDIZEDspecies.Add(new System.Collections.Generic.List<int>());
                listcomponent_listofREDUCEDspeciesMultiplier.Add(new System.Collections.Generic.List<double>());
                listcomponent_listofOXIDIZEDspeciesMultiplier.Add(new System.Collections.Generic.List<double>());
                listcomponent_listofSpeciesMultiplier.Add(new System.Collections.Generic.List<double>());

                listcomponent_aqueousTotalconcCoupled.Add(0.0);
                listcomponent_aqueousTotalconcCoupledOriginal.Add(0.0);
                listcomponent_adsorbedTotalconcCoupled.Add(0.0);

                listcomponent_useAds.Add(false);
                listcomponent_usedb.Add(false);

                listspecies_equilconc.Add(0.0);
                listspecies_aqueousTotalconc.Add(0.0);

                listspecies_useAds.Add(false);
                listspecies_usedb.Add(false);
            }

            //This routine loads up THE ION EXCHANGE MODEL SPECIES. The components are loaded up as new equations, and as a new
            //species.
            double dC;
            int iie;
            int iif;

            // Exchange species names come from column [2]. A name already present anywhere in the
            // species list, components included, is skipped and gets no new row.
            for (iie = 0; iie < (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count; iie++)
            {
                strTP = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[iie] as List<string>)[2]; //species name

                bol1 = false;
                for (iif = 0; iif < listspecies_ID.Count; iif++)
                {
                    strNTerms = listspecies_ID[iif];
                    if (strTP == strNTerms)
                    {
                        bol1 = true;
                    }
                }
                if (!bol1)
                {
                    //If the species has not already been used.
                    listspecies_ID.Add(strTP); //load name

                    listspecies_labelHowIsSolidUsed.Add(0);

                    listActivityCoefficient.Add(1.0);

                    listspecies_redoxRxn.Add(false);

                    altSpeciesID.Add(-1);

                    listspecies_banSpeciesFromLeadingCalculations.Add(false);

                    listspecies_surfaceSpecies.Add(true);

                    strTP = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[iie] as List<string>)[1]; //z value
                    if (strTP.Contains("/"))
                    {
                        strCSNS = strTP.Substring(0, strTP.IndexOf("/"));
                        strNTerms = strTP.Substring(strTP.IndexOf("/") + 1);
                        dC = Convert.ToDouble(strCSNS) / Convert.ToDouble(strNTerms);
                    }
                    else
                    {
                        dC = Convert.ToDouble(strTP);
                    }

                    strTP = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[iie] as List<string>)[3]; //exchange value for species being loaded
                    if (strTP.Contains("/"))
                    {
                        strCSNS = strTP.Substring(0, strTP.IndexOf("/"));
                        strNTerms = strTP.Substring(strTP.IndexOf("/") + 1);
                        dbL = Convert.ToDouble(strCSNS) / Convert.ToDouble(strNTerms);
                    }
                    else
                    {
                        dbL = Convert.ToDouble(strTP);
                    }

                    // dD is the absolute ratio of the exchange value [3] to the charge [1]. For
                    // example charge "2" and exchange "1" give 0.5, which is then multiplied by
                    // column [5] and by listExchangeModelMaxValueIn_molperLiter for this row to
                    // give aqueousTotalconc. equilconc starts at 0.
                    dD = Math.Abs(dbL / dC);

                    dbL = dD * Convert.ToDouble(((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[iie] as List<string>)[5]) * listExchangeModelMaxValueIn_molperLiter[iie];

                    listspecies_equilconc.Add(0.0);
                    listspecies_aqueousTotalconc.Add((double)dbL); //conc. mol per liter
                    listspecies_z2Value.Add(0.0);
                    listspecies_zValueD.Add(0.0);
                    listspecies_zValue.Add("0");

                    listspecies_useAds.Add(false);
                    listspecies_usedb.Add(false);
                }
            }

            //Load up useAds lists.
            int IIF;
            int iih;
            int iik;
            int iim;

            string strTP2;

            // Row IIF of ionExchangeModel is paired with row IIF of dataGridIonAdsModelParameters,
            // whose column 1 is read as a checkbox. Only checked rows mark their component, their
            // species and their listed term components as used by adsorption.
            for (IIF = 0; IIF < (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count; IIF++)
            {
                if (Convert.ToBoolean(dataGridIonAdsModelParameters[1, IIF].Value) == true)
                {
                    strTP = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[IIF] as List<string>)[0];
                    strTP2 = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[IIF] as List<string>)[2];

                    for (iih = 0; iih < listcomponent_ID.Count; iih++)
                    {
                        strCSNS = listcomponent_ID[iih];
                        if (strCSNS == strTP)
                        {
                            listcomponent_useAds[iih] = true;
                            listspecies_useAds[iih] = true; //must be set because it is possible that this list will not have this component in it because of the ADSORPTION OPTIONS dropdown list.
                            break;
                        }
                    }

                    // The species search starts after the components, so only a non-component
                    // entry can carry the exchange species flag set here.
                    for (iik = listcomponent_ID.Count; iik < listspecies_ID.Count; iik++)
                    {
                        strCSNS = listspecies_ID[iik];
                        if (strCSNS == strTP2)
                        {
                            listspecies_useAds[iik] = true;
                            break;
                        }
                    }

                    // Positions 8, 10, 12 and so on hold component names, with each coefficient at
                    // the odd position after it. The grid pass reads the same layout.
                    for (iim = 8; iim < ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[IIF] as List<string>).Count; iim += 2)
                    {
                        strTP = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[IIF] as List<string>)[iim];

                        for (iih = 0; iih < listcomponent_ID.Count; iih++)
                        {
                            strCSNS = listcomponent_ID[iih];
                            if (strCSNS == strTP)
                            {
                                listcomponent_useAds[iih] = true;
                                listspecies_useAds[iih] = true;
                                break;
                            }
                        }
                    }
                }
            }

            //Load up usedb lists.
            int iin;
            int iio;
            int iip;
            int iiq;

            int intLenCount;
            double dbls;
            double dbnb;

            double dbM;
            double dbls2;
            double dbnb2;

            bool DSP;

            // Each masterdb row is a string list. [1] is a kind tag such as Eh°:=, pe°:= or
            // pKso:=, and [2] is the log K or Eh° value. Normally the name is at [3] with
            // name/coefficient term pairs from [5]. When [4] is "0", the name is at [5] and the
            // terms start at [7]. A term name ending in ":=" ends the terms.
            for (iin = 0; iin < ControlCenter.masterdb.Count; iin++)
            {
                strTP = (ControlCenter.masterdb[iin] as List<string>)[3];

                bol1 = false;
                bol4 = true;
                intNTerms = 5; //Note, Preindex Messed Up By 2 Index Rows If No Stoichiometry

                if ((ControlCenter.masterdb[iin] as List<string>)[4] == "0")
                {
                    strTP = (ControlCenter.masterdb[iin] as List<string>)[5];
                    intNTerms = 7; //Note, Preindex Messed Up By 2 Index Rows If No Stoichiometry
                }

                // bol4 stays true only while every term is H2O(0) or an already loaded component.
                // The first unknown term ends the loop, so a reaction needing a component absent
                // from this problem adds no species.
                for (iio = intNTerms; iio < (ControlCenter.masterdb[iin] as List<string>).Count && bol4 != false; iio += 2)
                {
                    //Loop through species in equation and make sure the component is allowed.
                    strCSNS = (ControlCenter.masterdb[iin] as List<string>)[iio].Trim();

                    bol2 = false;

                    if (strCSNS.EndsWith(":="))
                    {
                        break;
                    }

                    if (strCSNS == "H2O(0)")
                    {
                        bol2 = true;
                    }

                    for (iip = 0; iip < listcomponent_ID.Count && bol2 == false; iip++)
                    {
                        strNTerms = listcomponent_ID[iip];
                        if (strCSNS == strNTerms)
                        {
                            bol2 = true;
                        }
                    }

                    if (bol2 == false)
                    {
                        bol4 = false;
                    }
                }

                // Eh°, pe° and pKso rows skip the duplicate-name check. They therefore add a
                // further entry even when the name already exists, and that entry is linked to the
                // earlier one through altSpeciesID.
                if ((ControlCenter.masterdb[iin] as List<string>)[1].ToString() != "Eh°:=" && (ControlCenter.masterdb[iin] as List<string>)[1].ToString() != "pe°:=" && (ControlCenter.masterdb[iin] as List<string>)[1].ToString() != "pKso:=")
                {
                    for (iiq = 0; iiq < listspecies_ID.Count; iiq++)
                    {
                        strNTerms = listspecies_ID[iiq];
                        if (strTP == strNTerms)
                        {
                            bol1 = true;
                            break; //to stop the loop when something is found.
                        }
                    }
                }

                if (!bol1)
                {
                    if (bol4 == true)
                    {
                        listspecies_ID.Add(strTP); //load name
                        listspecies_labelHowIsSolidUsed.Add(0);

                        listActivityCoefficient.Add(1.0);

                        altSpeciesID.Add(-1);

                        listspecies_banSpeciesFromLeadingCalculations.Add(false);

                        listspecies_surfaceSpecies.Add(false);

                        // Only Eh° and pe° rows are marked as redox reactions, and either one
                        // turns on redoxCanExist; pKso rows count as non-redox.
                        if ((ControlCenter.masterdb[iin] as List<string>)[1].ToString() != "Eh°:=" && (ControlCenter.masterdb[iin] as List<string>)[1].ToString() != "pe°:=")
                        {
                            listspecies_redoxRxn.Add(false);
                        }
                        else
                        {
                            listspecies_redoxRxn.Add(true);
                            redoxCanExist = true;
                        }

                        intAltID = -1;

                        // Links the new entry to an earlier entry of the same name. The scan stops
                        // at the first same-named entry whose link is still -1 and points the new
                        // entry there, unless a same-named entry already pointing to itself was
                        // passed first, in which case that one is used. A name seen for the first
                        // time reaches the new entry itself and points to its own index. Example:
                        // component Fe(2+) at index 3 and a later Eh° row named Fe(2+) give the
                        // new entry link 3.
                        for (jj = 0; jj < listspecies_ID.Count; jj++)
                        {
                            if (listspecies_ID[jj] == strTP && altSpeciesID[jj] > -1 && jj == altSpeciesID[jj])
                            {
                                intAltID = jj;
                            }

                            if (listspecies_ID[jj] == strTP && altSpeciesID[jj] == -1 && intAltID == -1)
                            {
                                altSpeciesID[altSpeciesID.Count - 1] = jj;
                                break;
                            }

                            if (listspecies_ID[jj] == strTP && altSpeciesID[jj] == -1)
                            {
                                altSpeciesID[altSpeciesID.Count - 1] = intAltID;
                                break;
                            }
                        }

                        // The species' own stoichiometric coefficient sits just before the first
                        // term, at [4] or [6], and may be a fraction such as "1/2".
                        strTP = (ControlCenter.masterdb[iin] as List<string>)[intNTerms - 1];
                        if (strTP.Contains("/"))
                        {
                            strCSNS = strTP.Substring(0, strTP.IndexOf("/"));
                            strNTerms = strTP.Substring(strTP.IndexOf("/") + 1);
                            dbls = Convert.ToDouble(strCSNS) / Convert.ToDouble(strNTerms);
                        }
                        else
                        {
                            dbls = Convert.ToDouble(strTP);
                        }

                        dbls2 = 0.0;
                        DSP = false;

                        for (intLenCount = intNTerms; intLenCount < (ControlCenter.masterdb[iin] as List<string>).Count; intLenCount += 2)
                        {
                            //Loop through the reactants to find the reactant with the smallest max concentration. If this concentration is small the equilibrium species would be
                            //ephemeral and should not contribute ions to the mix. Note that the H(+), OH(-), and e(-) redox species (where applicable) and H2O(0) are not considered to be reactants.

                            str1 = (ControlCenter.masterdb[iin] as List<string>)[intLenCount].Trim();
                            if (str1.EndsWith(":="))
                            {
                                break;
                            }

                            strTP = (ControlCenter.masterdb[iin] as List<string>)[intLenCount + 1];
                            if (strTP.Contains("/"))
                            {
                                strCSNS = strTP.Substring(0, strTP.IndexOf("/"));
                                strNTerms = strTP.Substring(strTP.IndexOf("/") + 1);
                                dbnb = Convert.ToDouble(strCSNS) / Convert.ToDouble(strNTerms);
                            }
                            else
                            {
                                dbnb = Convert.ToDouble(strTP);
                            }

                            // Example: species coefficient -1 and reactant coefficient 2 give dbM
                            // = -0.5, so the reactant's aqueous total times 0.5 is a candidate.
                            // dbls2 keeps the smallest candidate over all reactants with a
                            // negative ratio, other than the four excluded names. It stays 0 when
                            // no reactant qualifies.
                            dbM = dbls / dbnb;

                            if (dbM < 0.0 && str1 != "H(+)" && str1 != "OH(-)" && str1 != "H2O(0)" && str1 != "e(-)")
                            {
                                dbM = -dbM;

                                for (iiq = 0; iiq < listcomponent_ID.Count; iiq++)
                                {
                                    if (listcomponent_ID[iiq] == str1)
                                    {
                                        dbnb2 = listcomponent_aqueousTotalconc[iiq] * dbM;

                                        if (!DSP)
                                        {
                                            dbls2 = dbnb2;
                                            DSP = true;
                                        }

                                        if (dbnb2 < dbls2)
                                        {
                                            dbls2 = dbnb2;
                                        }

                                        break;
                                    }
                                }
                            }
                        }

                        // Reads the charge from the text inside the species name's last
                        // parentheses. "SO4(2-)" gives "2-", so dD = -2, dC = 4 and zValue "-2".
                        // "Na(+)" gives 1, 1 and "1". "(0)", "(g)", "(s)" and "(ℓ)" all give zero.
                        // A fraction such as "3/2+" gives 1.5.
                        str1 = (ControlCenter.masterdb[iin] as List<string>)[intNTerms - 2];
                        str1 = str1.Substring(str1.LastIndexOf("(") + 1);
                        str1 = str1.Substring(0, str1.IndexOf(")"));

                        bolIsColVector = false;
                        if (str1.Contains("-"))
                        {
                            bolIsColVector = true;
                        }

                        strNTerms = "0";

                        if (str1 == "+" || str1 == "-")
                        {
                            strNTerms = "1";
                            dC = 1.0;
                            if (str1 == "+")
                            {
                                dD = 1.0;
                            }
                            else
                            {
                                dD = -1.0;
                            }
                        }
                        else if (str1 == "0")
                        {
                            dC = 0.0;
                            dD = 0.0;
                        }
                        else if (str1 == "g")
                        {
                            dC = 0.0;
                            dD = 0.0;
                        }
                        else if (str1 == "s" || str1 == "ℓ")
                        {
                            dC = 0.0;
                            dD = 0.0;
                        }
                        else
                        {
                            // The last character is the sign and is cut off before parsing. The
                            // sign itself was captured above as bolIsColVector.
                            str1 = str1.Substring(0, str1.Length - 1);
                            strNTerms = str1;

                            if (strNTerms.Contains("/"))
                            {
                                strCSNS = strNTerms.Substring(0, strNTerms.IndexOf("/"));
                                strTP = strNTerms.Substring(strNTerms.IndexOf("/") + 1);
                                dC = Convert.ToDouble(strCSNS) / Convert.ToDouble(strTP);
                            }
                            else
                            {
                                dC = Convert.ToDouble(strNTerms);
                            }

                            if (bolIsColVector)
                            {
                                strNTerms = "-" + strNTerms;
                                dD = -dC;
                            }
                            else
                            {
                                dD = dC;
                            }

                            dC *= dC;
                        }

                        // A new masterdb species starts with zero equilibrium concentration, with
                        // the limiting reactant amount dbls2 as its aqueous total, and is flagged
                        // as coming from the database.
                        listspecies_equilconc.Add(0.0);
                        listspecies_aqueousTotalconc.Add((double)dbls2); //conc. mol per liter
                        listspecies_z2Value.Add(dC);
                        listspecies_zValueD.Add(dD);
                        listspecies_zValue.Add(strNTerms);

                        listspecies_useAds.Add(false);
                        listspecies_usedb.Add(true);
                    }
                }
            }

            //Load up the gaseous species, if there are any gases in the simulation.
            if (gasesCanExist == true)
            {
                //In this //current// version of SyroZo we need H2O(g) as a species, even if H2O(g) is not present in the gas system. The sign convention
                //for H2O(g) is different from that of H2O(0). Thusly, we load it up into species and deal with the sign conversions below.

                listspecies_ID.Add("H2O(g)"); //load name
                listspecies_labelHowIsSolidUsed.Add(0);
                listActivityCoefficient.Add(1.0);
                listspecies_redoxRxn.Add(false);
                altSpeciesID.Add(-1);
                listspecies_banSpeciesFromLeadingCalculations.Add(false);
                H2OspeciesIDnum = listspecies_ID.Count - 1; //This is needed for successive approximations update for gas species determination of pressure from concentration.
                listspecies_surfaceSpecies.Add(false);

                listspecies_equilconc.Add(0.0);
                listspecies_aqueousTotalconc.Add(0.0);
                listspecies_z2Value.Add(0.0);
                listspecies_zValueD.Add(0.0);
                listspecies_zValue.Add("0");

                listspecies_useAds.Add(false);
                listspecies_usedb.Add(false);
            }

            int jjj;
            int jjz;
            int jk;
            // A component counts as used by the database if its name appears at any odd position
            // from 3 in any masterdb row. That covers the species name and term names, including
            // rows that were not loaded as species.
            for (jjj = 0; jjj < ControlCenter.masterdb.Count; jjj++)
            {
                for (jjz = 3; jjz < (ControlCenter.masterdb[jjj] as List<string>).Count; jjz += 2)
                {
                    strTP = (ControlCenter.masterdb[jjj] as List<string>)[jjz]; //this is where is exists in the combined masterdb.
                    for (jk = 0; jk < listcomponent_ID.Count; jk++)
                    {
                        str1 = listcomponent_ID[jk];
                        if (strTP == str1)
                        {
                            listcomponent_usedb[jk] = true;
                            listspecies_usedb[jk] = true;
                            break;
                        }
                    }
                }
            }

            int jkj;
            // Components, exchange entries and H2O(g) still hold -1 and are made to point to
            // themselves. Every masterdb entry already points to itself or to an earlier
            // same-named entry; its equilconc and aqueousTotalconc are added onto that target and
            // then set to zero. From here on altSpeciesID[i] is never -1, which the solid and
            // redox passes depend on when they index with it.
            for (jkj = 0; jkj < altSpeciesID.Count; jkj++)
            {
                if (altSpeciesID[jkj] == -1)
                {
                    altSpeciesID[jkj] = jkj;
                }
                else
                {
                    listspecies_equilconc[altSpeciesID[jkj]] += listspecies_equilconc[jkj];
                    listspecies_equilconc[jkj] = 0;
                    listspecies_aqueousTotalconc[altSpeciesID[jkj]] += listspecies_aqueousTotalconc[jkj];
                    listspecies_aqueousTotalconc[jkj] = 0;
                }
            }

            //Load up the species by components grid.
            if (redoxCanExist == true)
            {
                intJe = 0;
                for (jkj = 0; jkj < listcomponent_ID.Count; jkj++)
                {
                    if (listcomponent_ID[jkj] == "e(-)")
                    {
                        intJe = jkj;
                        break;
                    }
                }
            }

            int iij;
            ij = 0;
            // The matrix is sized from the final species and component counts, with one extra
            // column for the log K text, so nothing may be appended to either list after this
            // point. pKmultiplier gets exactly one entry per row below.
            speciesXcomponent = new string[listspecies_ID.Count, listcomponent_ID.Count + 1];
            pKmultiplier.Clear();
            for (jkj = 0; jkj < listspecies_ID.Count; jkj++)
            {
                jj = jkj - listcomponent_ID.Count;

                // Component rows form an identity block with "1" in the log K column. With three
                // components, row 1 reads "0","1","0","1".
                if (jkj < listcomponent_ID.Count)
                {
                    for (i = 0; i < listcomponent_ID.Count + 1; i++)
                    {
                        if (jkj == i || i == listcomponent_ID.Count)
                        {
                            speciesXcomponent[jkj, i] = "1";
                        }
                        else
                        {
                            speciesXcomponent[jkj, i] = "0";
                        }
                    }

                    pKmultiplier.Add(1);
                }
                else if (jj < (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count)
                {
                    strTP = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[jj] as List<string>)[3];

                    // The row's scale factor comes from the exchange value [3]. "-1" gives 1, "2"
                    // gives -0.5, and "1/2" gives -2, since the fraction branch computes minus
                    // denominator over numerator, which equals -1 divided by the value.
                    if (strTP == "-1")
                    {
                        dD = 1.0;
                    }
                    else
                    {
                        if (strTP.Contains("/"))
                        {
                            strCSNS = strTP.Substring(0, strTP.IndexOf("/"));
                            strTP = strTP.Substring(strTP.IndexOf("/") + 1);
                            dD = -Convert.ToDouble(strTP) / Convert.ToDouble(strCSNS);
                        }
                        else
                        {
                            dD = -1.0 / Convert.ToDouble(strTP);
                        }
                    }

                    for (iij = 0; iij < listcomponent_ID.Count; iij++)
                    {
                        //Look to see what columns are used by the row and insert those values into the body of the table.

                        strTP = listcomponent_ID[iij];
                        bol2 = false;
                        iCNTR = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[jj] as List<string>).Count;
                        // Term components at positions 8, 10 and so on get their coefficient times
                        // dD. For example coefficient "1" with dD -0.5 stores "-0.5".
                        for (iik = 8; iik < iCNTR; iik += 2)
                        {
                            strCSNS = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[jj] as List<string>)[iik];

                            if (strTP == strCSNS)
                            {
                                strNTerms = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[jj] as List<string>)[iik + 1];

                                if (strNTerms.Contains("/"))
                                {
                                    strCSNS = strNTerms.Substring(0, strNTerms.IndexOf("/"));
                                    strTP2 = strNTerms.Substring(strNTerms.IndexOf("/") + 1);
                                    speciesXcomponent[jkj, iij] = Convert.ToString(dD * Convert.ToDouble(strCSNS) / Convert.ToDouble(strTP2));
                                }
                                else
                                {
                                    speciesXcomponent[jkj, iij] = Convert.ToString(dD * Convert.ToDouble(strNTerms));
                                }

                                bol2 = true;
                            }
                        }

                        strCSNS = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[jj] as List<string>)[0];
                        // The exchanger component [0] gets coefficient [1] times dD only when it
                        // was not already among the listed terms. Every other column is "0".
                        if (bol2 == false && strTP == strCSNS)
                        {
                            strNTerms = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[jj] as List<string>)[1];

                            if (strNTerms.Contains("/"))
                            {
                                strCSNS = strNTerms.Substring(0, strNTerms.IndexOf("/"));
                                strTP2 = strNTerms.Substring(strNTerms.IndexOf("/") + 1);
                                speciesXcomponent[jkj, iij] = Convert.ToString(dD * Convert.ToDouble(strCSNS) / Convert.ToDouble(strTP2));
                            }
                            else
                            {
                                speciesXcomponent[jkj, iij] = Convert.ToString(dD * Convert.ToDouble(strNTerms));
                            }
                        }
                        else if (bol2 == false)
                        {
                            speciesXcomponent[jkj, iij] = "0";
                        }
                    }

                    // The log K column takes column [4] text unchanged, and the same dD scale
                    // factor becomes this row's pKmultiplier.
                    strTP = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[jj] as List<string>)[4];
                    speciesXcomponent[jkj, listcomponent_ID.Count] = strTP;

                    pKmultiplier.Add(dD);
                }
                else
                {
                    strTP = listspecies_ID[jkj];

                    strCSNS = "";
                    iCNTR = 4; //Note preindex messed up by 2 Index rows if no stoichiometry

                    // Finds the masterdb row for this species. Non-redox entries are matched on
                    // name [3] of rows that are neither Eh° nor pe°. Redox entries are matched on
                    // the name of Eh° or pe° rows, at [3], or at [5] when [4] is "0". iCNTR then
                    // points at the species coefficient, 4 or 6.
                    for (jj = 0; jj < ControlCenter.masterdb.Count; jj++)
                    {
                        iCNTR = 4;

                        if (listspecies_redoxRxn[jkj] == false)
                        {
                            if ((ControlCenter.masterdb[jj] as List<string>)[1].ToString() != "Eh°:=" && (ControlCenter.masterdb[jj] as List<string>)[1].ToString() != "pe°:=")
                            {
                                strCSNS = (ControlCenter.masterdb[jj] as List<string>)[3];
                            }
                        }
                        else
                        {
                            if ((ControlCenter.masterdb[jj] as List<string>)[1].ToString() == "Eh°:=" || (ControlCenter.masterdb[jj] as List<string>)[1].ToString() == "pe°:=")
                            {
                                if ((ControlCenter.masterdb[jj] as List<string>)[4].ToString() == "0")
                                {
                                    iCNTR = 6; //Note preindex messed up by 2 Index rows if no stoichiometry
                                }

                                strCSNS = (ControlCenter.masterdb[jj] as List<string>)[iCNTR - 1];
                            }
                        }

                        if (strTP == strCSNS)
                        {
                            bol2 = false;

                            // A masterdb row already consumed by an earlier entry is passed over,
                            // so a second entry with the same name takes the next matching row.
                            // When no row matches, ij keeps its previous value.
                            for (iik = 0; iik < intlSIUsedIndex.Count; iik++)
                            {
                                if (jj == intlSIUsedIndex[iik])
                                {
                                    bol2 = true;
                                    break;
                                }
                            }

                            if (bol2 == false)
                            {
                                intlSIUsedIndex.Add(jj);
                                ij = jj;
                                break;
                            }
                        }
                    }

                    // Same scale rule as the exchange rows, applied to the species coefficient.
                    // "-1" gives 1, "1" gives -1, and "-2" gives 0.5.
                    strTP = (ControlCenter.masterdb[ij] as List<string>)[iCNTR];
                    if (strTP == "-1")
                    {
                        dD = 1.0;
                    }
                    else
                    {
                        if (strTP.Contains("/"))
                        {
                            strCSNS = strTP.Substring(0, strTP.IndexOf("/"));
                            strTP = strTP.Substring(strTP.IndexOf("/") + 1);
                            dD = -Convert.ToDouble(strTP) / Convert.ToDouble(strCSNS);
                        }
                        else
                        {
                            dD = -1.0 / Convert.ToDouble(strTP);
                        }
                    }

                    for (iij = 0; iij < listcomponent_ID.Count; iij++)
                    {
                        //Look to see what columns are used by the row and insert those values into the body of the table.
                        strTP = listcomponent_ID[iij];

                        bol2 = false;
                        intBalance = (ControlCenter.masterdb[ij] as List<string>).Count;
                        strCSNS = "0";
                        // Scans the term pairs after the species coefficient for this component.
                        // The first match stores its coefficient times dD, and a ":=" name ends
                        // the scan.
                        for (iik = iCNTR + 1; iik < intBalance; iik += 2)
                        {
                            strNTerms = (ControlCenter.masterdb[ij] as List<string>)[iik].ToString().Trim(); //Component Equilibrium Species Name

                            if (strNTerms.EndsWith(":="))
                            {
                                break;
                            }

                            // H2O(g) takes its reaction row from masterdb for the log K lookup
                            // only; all its component entries are forced to "0".
                            if (listspecies_ID[jkj] == "H2O(g)")
                            {
                                speciesXcomponent[jkj, iij] = "0";
                                break;
                            }

                            if (strTP == strNTerms)
                            {
                                strNTerms = (ControlCenter.masterdb[ij] as List<string>)[iik + 1].ToString(); //Component Stoichiometric Coefficient

                                if (strNTerms.Contains("/"))
                                {
                                    strCSNS = strNTerms.Substring(0, strNTerms.IndexOf("/"));
                                    strTP2 = strNTerms.Substring(strNTerms.IndexOf("/") + 1);
                                    strCSNS = Convert.ToString(dD * Convert.ToDouble(strCSNS) / Convert.ToDouble(strTP2));
                                }
                                else
                                {
                                    strCSNS = Convert.ToString(dD * Convert.ToDouble(strNTerms));
                                }
                                speciesXcomponent[jkj, iij] = strCSNS;
                                bol2 = true;
                                break;
                            }
                        }

                        if (bol2 == false)
                        {
                            speciesXcomponent[jkj, iij] = "0";
                        }
                    }

                    strTP = (ControlCenter.masterdb[ij] as List<string>)[2];

                    //Convert an Eh° value into a log K value at the current temperature.
                    if ((ControlCenter.masterdb[ij] as List<string>)[1].ToString() == "Eh°:=")
                    {
                        dQ = 8.314462175;
                        dcF = 96484.6;
                        dT = Convert.ToDouble(ControlCenter.temperature[ControlCenter.currentSetNumber]) + 273.15;
                        dLN10 = Math.Log(10);
                        strTP = Convert.ToString(Convert.ToDouble((ControlCenter.masterdb[ij] as List<string>)[2]) * dcF / dLN10 / dQ / dT);
                    }

                    if (listspecies_ID[jkj] == "H2O(g)")
                    {
                        speciesXcomponent[jkj, listcomponent_ID.Count] = "1";
                    }
                    else
                    {
                        speciesXcomponent[jkj, listcomponent_ID.Count] = strTP;
                    }

                    //This section transposes the pKmultiplier to the correct sign.
                    if (listspecies_ID[jkj] == "H2O(g)")
                    {
                        pKmultiplier.Add(1);
                    }
                    else if (listspecies_redoxRxn[jkj] == false)
                    {
                        pKmultiplier.Add(dD);
                    }
                    else
                    {
                        // Redox rows keep just the sign of dD, flipped unless the last component
                        // column of the row is negative. That column is e(-) when e(-) was
                        // appended as the redox couple component. Example: dD = -1 with "-1" there
                        // gives -1, and with "1" there gives 1.
                        dD = Math.Sign(dD);
                        if (Math.Sign(Convert.ToDouble(speciesXcomponent[jkj, listcomponent_ID.Count - 1])) < 0)
                        {
                            pKmultiplier.Add(dD);
                        }
                        else
                        {
                            pKmultiplier.Add(-dD);
                        }
                    }
                }
            }

            //Load up the lists that are used to manage the solids. Note that at this point, the IEx system of solids has already
            //been characterized as either present or not present by the ui. Same go for whether it is to be ppt-ed or not.
            //However we stil get to decide what lists it belongs to and if it meets other criteria for each list.
            //9-12 and 13 apply to solids are allowed to be ppted.

            listcomponent_totalsolidsadded.Clear();
            listsolids_allCrosslisting.Clear();
            listsolids_allCrosslistingRedox.Clear();
            listsolids_allCrosslistingNotRedox.Clear();
            listsolids_allowed.Clear();
            listRedoxsolids_allowed.Clear();
            listlogSIvalues.Clear();

            for (iij = 0; iij < listcomponent_ID.Count; iij++)
            {
                listcomponent_totalsolidsadded.Add(0.0);
            }

            System.Collections.Generic.List<int> redoxSOLIDSused = new System.Collections.Generic.List<int>();
            redoxSOLIDSused.Clear();

            for (iii = 0; iii < listspecies_ID.Count; iii++)
            {
                bol1 = false;
                bol2 = false;
                bol4 = false;
                strTP = listspecies_ID[iii];

                ii = -1; //list location

                listsolids_allCrosslisting.Add(-1);
                listsolids_allCrosslistingRedox.Add(-1);
                listsolids_allCrosslistingNotRedox.Add(-1);

                // Rows of solidsPresent hold [0] name, [1] amount and [3] a boolean text. bol1 is
                // set when [3] is true and bol2 when the solid is listed with [3] false; ii keeps
                // the row index for the amount lookup.
                for (iic = 0; iic < (ControlCenter.currentsettings_solidsPresent[ControlCenter.currentSetNumber] as System.Collections.ArrayList).Count; iic++)
                {
                    strCSNS = ((ControlCenter.currentsettings_solidsPresent[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[iic] as List<string>)[0];
                    if (strCSNS == strTP)
                    {
                        ii = iic;
                        if (Convert.ToBoolean(((ControlCenter.currentsettings_solidsPresent[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[iic] as List<string>)[3]) != false)
                        {
                            bol1 = true;
                            break;
                        }
                        bol2 = true;
                        break;
                    }
                }

                // The flag is appended for this entry and then also written at its linked index.
                // Since the link never points forward, a later same-named entry overwrites the
                // earlier entry's flag.
                listspecies_concIsInfinite.Add(bol1);
                listspecies_concIsInfinite[altSpeciesID[iii]] = bol1;

                // Ppt options [0] and [1] both true make bol4 true for every solid. Otherwise
                // option [2] sets false and option [3] sets true as the default. A solid named in
                // solidspptlist then takes the opposite value, true under [2] and false under [3].
                if ((strTP.EndsWith("(s)") || strTP.EndsWith("(ℓ)")) && (ControlCenter.currentsettings_solidspptoptions[ControlCenter.currentSetNumber] as System.Collections.Generic.List<bool>)[0] == true && (ControlCenter.currentsettings_solidspptoptions[ControlCenter.currentSetNumber] as System.Collections.Generic.List<bool>)[1] == true)
                {
                    bol4 = true;
                }
                else if ((strTP.EndsWith("(s)") || strTP.EndsWith("(ℓ)")))
                {
                    if ((ControlCenter.currentsettings_solidspptoptions[ControlCenter.currentSetNumber] as System.Collections.Generic.List<bool>)[2] == true)
                    {
                        bol4 = false;
                    }
                    else if ((ControlCenter.currentsettings_solidspptoptions[ControlCenter.currentSetNumber] as System.Collections.Generic.List<bool>)[3] == true)
                    {
                        bol4 = true;
                    }

                    for (iic = 0; iic < (ControlCenter.currentsettings_solidspptlist[ControlCenter.currentSetNumber] as System.Collections.Generic.List<string>).Count; iic++)
                    {
                        strCSNS = (ControlCenter.currentsettings_solidspptlist[ControlCenter.currentSetNumber] as System.Collections.Generic.List<string>)[iic];
                        if (strCSNS == strTP && (ControlCenter.currentsettings_solidspptoptions[ControlCenter.currentSetNumber] as System.Collections.Generic.List<bool>)[2] == true)
                        {
                            bol4 = true;
                            break;
                        }
                        else if (strCSNS == strTP && (ControlCenter.currentsettings_solidspptoptions[ControlCenter.currentSetNumber] as System.Collections.Generic.List<bool>)[3] == true)
                        {
                            bol4 = false;
                            break;
                        }
                    }
                }

                if (strTP.EndsWith("(s)") || strTP.EndsWith("(ℓ)"))
                {
                    // A solid that is itself a component with index above intJe gets label 10 if
                    // infinite or 9 otherwise, but only when some redox row uses its column. It
                    // skips the transition rules below.
                    if (iii < listcomponent_ID.Count && iii > intJe)
                    {
                        for (i = 0; i < listspecies_ID.Count; i++)
                        {
                            if (speciesXcomponent[i, iii] != "0" && listspecies_redoxRxn[i] == true)
                            {
                                if (bol1 == true)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 10;
                                }
                                else
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 9;
                                }
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Labels are updated at the linked index, so same-named entries combine.
                        // Infinite: non-redox turns 0 into 1 and 10 into 5; redox turns 1 into 5
                        // and 0 into 10. Present: non-redox turns 0 into 2, and 9 into 6 when bol4
                        // holds or 8 when not; redox turns 2 into 6 and 0 into 9.
                        if (bol1 == true)
                        {
                            if (listspecies_redoxRxn[iii] == false)
                            {
                                if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 0)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 1;
                                }
                                else if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 10)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 5;
                                }
                            }
                            else
                            {
                                if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 1)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 5;
                                }
                                else if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 0)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 10;
                                }
                            }
                        }
                        else if (bol2 == true)
                        {
                            if (listspecies_redoxRxn[iii] == false && bol4 == true)
                            {
                                if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 0)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 2;
                                }
                                else if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 9)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 6;
                                }
                            }
                            else if (listspecies_redoxRxn[iii] == false && bol4 == false)
                            {
                                if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 0)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 2;
                                }
                                else if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 9)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 8;
                                }
                            }
                            else
                            {
                                if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 2)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 6;
                                }
                                else if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 0)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 9;
                                }
                            }
                        }
                        else if (bol4 == true)
                        {
                            if (listspecies_redoxRxn[iii] == false)
                            {
                                if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 0)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 3;
                                }
                                else if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 9)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 7;
                                }
                            }
                            else
                            {
                                if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 3)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 7;
                                }
                                else if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 0)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 9;
                                }
                            }
                        }
                        else
                        {
                            if (listspecies_redoxRxn[iii] == false)
                            {
                                if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 0)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 4;
                                }
                                else if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 9)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 8;
                                }
                            }
                            else
                            {
                                if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 4)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 8;
                                }
                                else if (listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] == 0)
                                {
                                    listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] = 9;
                                }
                            }

                        }
                    }

                    // Non-redox solids with label 1, 2, 3, 5, 6 or 7 become allowed solids, each
                    // with a log SI slot. Redox solids with label 5 or more go to the redox list.
                    // The label is tested right after this entry's update, so a later same-named
                    // entry can change it without revisiting this decision.
                    if (listspecies_redoxRxn[iii] == false && listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] != 0 && listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] != 4 && listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] < 8)
                    {
                        listsolids_allowed.Add(iii);
                        listlogSIvalues.Add(0.0);
                    }
                    else if (listspecies_redoxRxn[iii] == true && listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] >= 5)
                    {
                        listRedoxsolids_allowed.Add(iii);
                    }

                    // redoxSOLIDSused collects both kinds of allowed solid. The coupled-solid
                    // comparison near the end walks this combined list.
                    if ((listspecies_redoxRxn[iii] == false && listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] != 0 && listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] != 4 && listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] < 8) || (listspecies_redoxRxn[iii] == true && listspecies_labelHowIsSolidUsed[altSpeciesID[iii]] >= 5))
                    {
                        redoxSOLIDSused.Add(iii);
                    }
                }

                // An infinite solid marks every component with a positive coefficient in its row
                // as present in infinite solids.
                if (bol1 == true)
                {
                    solidSpeciesAllowedtoPpt = true;
                    solidSpeciesExist = true;
                    for (iij = 0; iij < listcomponent_ID.Count; iij++)
                    {
                        dbL = Convert.ToDouble(speciesXcomponent[iii, iij]);

                        if (dbL > 0)
                        {
                            listcomponent_presentInInfiniteSolids[iij] = true;
                        }
                    }
                }
                else if (bol2 == true)
                {
                    solidSpeciesAllowedtoPpt = true;
                    solidSpeciesExist = true;

                    // The listed amount is divided by 1000 and spread over the row's components.
                    // For example amount "5" and a row entry of 1 add 0.005 to that component's
                    // current and original totals, to totalsolidsadded and to the species
                    // concentrations at the component's own index. A zero or negative amount adds
                    // nothing.
                    dbM = Convert.ToDouble(((ControlCenter.currentsettings_solidsPresent[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[ii] as List<string>)[1]);

                    dbM /= 1000.0f;

                    listspecies_equilconc[altSpeciesID[iii]] = 0.0;

                    if (dbM > 0)
                    {
                        for (j = 0; j < listcomponent_ID.Count; j++)
                        {
                            //Convert solid species back into components and add onto the total concentrations of the components.
                            strTP = speciesXcomponent[iii, j];

                            // H(+), OH(-) and H2O(0) are excluded here, while an e(-) entry is
                            // still added.
                            if (strTP != "0" && listcomponent_ID[j] != "H(+)" && listcomponent_ID[j] != "OH(-)" && listcomponent_ID[j] != "H2O(0)")
                            {
                                dD = Convert.ToDouble(strTP) * dbM;

                                listcomponent_aqueousTotalconc[j] += dD;
                                listspecies_aqueousTotalconc[altSpeciesID[j]] += dD;

                                listcomponent_totalsolidsadded[j] += dD;

                                listcomponent_aqueousTotalconcOriginal[j] = listcomponent_aqueousTotalconc[j];

                                listspecies_equilconc[altSpeciesID[j]] += dD;
                            }
                        }
                    }
                }
                else if (bol4 == true)
                {
                    solidSpeciesAllowedtoPpt = true;
                    solidSpeciesExist = true;
                    listspecies_equilconc[altSpeciesID[iii]] = 0.0;
                }
                else if (strTP.EndsWith("(s)") || strTP.EndsWith("(ℓ)"))
                {
                    solidSpeciesExist = true;
                    listspecies_equilconc[altSpeciesID[iii]] = 0.0;
                }
            }

            //Create lists that deal with specific solids that are found in the original system.
            listsolids_LCxConc.Clear();
            listsolids_concHistory.Clear();
            listsolids_isflipflopping.Clear();
            listsolids_fastDissBlocked.Clear();
            listsolids_predict123.Clear();

            // Each allowed solid gets a 13-slot buffer whose first slot holds its species index as
            // a double, followed by twelve zeros, plus a six-slot concentration history and
            // cleared flags.
            for (iii = 0; iii < listsolids_allowed.Count; iii++)
            {
                listsolids_LCxConc.Add(new System.Collections.Generic.List<double>());
                listsolids_concHistory.Add(new System.Collections.Generic.List<double>());
                listsolids_isflipflopping.Add(false);
                (listsolids_LCxConc[iii] as System.Collections.Generic.List<double>).Add(Convert.ToDouble(listsolids_allowed[iii]));
                listsolids_fastDissBlocked.Add(false);
                listsolids_predict123.Add(0.0);

                for (i = 0; i < 12; i++)
                {
                    (listsolids_LCxConc[iii] as System.Collections.Generic.List<double>).Add(0.0);
                }

                for (IIF = 0; IIF < 6; IIF++)
                {
                    (listsolids_concHistory[iii] as System.Collections.Generic.List<double>).Add(0.0);
                }
            }

            // Numbers the allowed solids of both kinds in species order. For example, if species
            // 12 and 15 are allowed and 14 is redox-allowed, they get crosslisting values 0, 1 and
            // 2, while all other species keep -1.
            ij = -1;
            for (iii = 0; iii < listspecies_ID.Count; iii++)
            {
                bol4 = false;

                for (jkj = 0; jkj < listsolids_allowed.Count; jkj++)
                {
                    if (listsolids_allowed[jkj] == altSpeciesID[iii])
                    {
                        ij++;
                        listsolids_allCrosslisting[iii] = ij;
                        bol4 = true;
                        break;
                    }
                }

                if (bol4 == false)
                {
                    for (jkj = 0; jkj < listRedoxsolids_allowed.Count; jkj++)
                    {
                        if (listRedoxsolids_allowed[jkj] == altSpeciesID[iii])
                        {
                            ij++;
                            listsolids_allCrosslisting[iii] = ij;
                            break;
                        }
                    }
                }
            }

            // These two lists give a species' position inside listsolids_allowed or
            // listRedoxsolids_allowed respectively, matched through altSpeciesID, and stay -1 when
            // it is absent.
            for (iii = 0; iii < listspecies_ID.Count; iii++)
            {
                for (jkj = 0; jkj < listsolids_allowed.Count; jkj++)
                {
                    if (listsolids_allowed[jkj] == altSpeciesID[iii])
                    {
                        listsolids_allCrosslistingNotRedox[iii] = jkj;
                    }
                }

                for (jkj = 0; jkj < listRedoxsolids_allowed.Count; jkj++)
                {
                    if (listRedoxsolids_allowed[jkj] == altSpeciesID[iii])
                    {
                        listsolids_allCrosslistingRedox[iii] = jkj;
                    }
                }
            }


            listRedoxsolids_concHistory.Clear();
            for (iii = 0; iii < listRedoxsolids_allowed.Count; iii++)
            {
                listRedoxsolids_concHistory.Add(new System.Collections.Generic.List<double>());

                for (IIF = 0; IIF < 6; IIF++)
                {
                    (listRedoxsolids_concHistory[iii] as System.Collections.Generic.List<double>).Add(0.0);
                }
            }

            //Finish making redox coupled species lists appropriate for those components that are in them.
            //This is determined by the signs of the stoichiometry of the electrons and any charged species.
            if (redoxCanExist == true)
            {
                ArrayList listcomponent_listofREDUCEDspeciesbubble = new ArrayList();
                ArrayList listcomponent_listofOXIDIZEDspeciesbubble = new ArrayList();
                listcomponent_listofREDUCEDspeciesbubble.Clear();
                listcomponent_listofOXIDIZEDspeciesbubble.Clear();

                for (iii = 0; iii < listcomponent_ID.Count; iii++)
                {
                    listcomponent_listofREDUCEDspeciesbubble.Add(new System.Collections.Generic.List<double>());
                    listcomponent_listofOXIDIZEDspeciesbubble.Add(new System.Collections.Generic.List<double>());
                }

                for (iii = 0; iii < listcomponent_ID.Count; iii++)
                {
                    strTP = listcomponent_ID[iii];
                    // The four names H(+), OH(-), H2O(0) and e(-) never get partner lists of their
                    // own.
                    if (strTP != "H(+)" && strTP != "OH(-)" && strTP != "H2O(0)" && strTP != "e(-)")
                    {
                        for (jj = listcomponent_ID.Count; jj < listspecies_ID.Count; jj++)
                        {
                            strCSNS = listspecies_ID[jj];
                            strNTerms = speciesXcomponent[jj, intJe];

                            // Case of a redox row named exactly like component iii. Every other
                            // non-special component used in that row becomes a partner, and its
                            // aqueous, gas and solid totals are added to iii's reduced or oxidized
                            // total, scaled by the multiplier.
                            if (strCSNS == strTP && strNTerms != "0")
                            {
                                //We have found a redox species.
                                for (jk = 0; jk < listcomponent_ID.Count; jk++)
                                {
                                    strCSNS = listcomponent_ID[jk];
                                    dD = Convert.ToDouble(speciesXcomponent[jj, jk]);

                                    if (dD != 0 && strTP != strCSNS && strCSNS != "H(+)" && strCSNS != "OH(-)" && strCSNS != "H2O(0)" && strCSNS != "e(-)")
                                    {
                                        dboo = listcomponent_aqueousTotalconc[jk];

                                        dboo += listcomponent_gasesTotalconc[jk];
                                        dboo += listcomponent_solidsTotalconc[jk];

                                        // Example: a partner entry of -1 and an e(-) entry of 1
                                        // multiply to -1, so the partner goes to the REDUCED list
                                        // with multiplier |1 / -1| = 1 and bubble 1 × 1 = 1. A
                                        // positive product sends it to the OXIDIZED list instead.
                                        if (dD * Convert.ToDouble(strNTerms) < 0)
                                        {
                                            //This component can have electrodes as paired species.
                                            dD = Math.Abs(1.0 / dD);
                                            (listcomponent_listofREDUCEDspecies[iii] as List<int>).Add(altSpeciesID[jk]);
                                            (listcomponent_listofREDUCEDspeciesMultiplier[iii] as List<double>).Add(dD);

                                            listcomponent_concInOtherReducedSpecies[iii] += (dboo * dD); //There may be electrons present already in the original system.

                                            listcomponent_gasesTotalconcCoupled[iii] += (listcomponent_gasesTotalconc[jk] * dD);

                                            dD *= Convert.ToDouble(strNTerms);
                                            (listcomponent_listofREDUCEDspeciesbubble[iii] as List<double>).Add(dD);

                                        }
                                        else if (dD * Convert.ToDouble(strNTerms) > 0)
                                        {
                                            //This component can have electrodes as paired species.
                                            dD = Math.Abs(1.0 / dD);
                                            (listcomponent_listofOXIDIZEDspecies[iii] as List<int>).Add(altSpeciesID[jk]);
                                            (listcomponent_listofOXIDIZEDspeciesMultiplier[iii] as List<double>).Add(dD);

                                            listcomponent_concInOtherOxidizedSpecies[iii] += (dboo * dD); //There may be electrons present already in the original system.

                                            listcomponent_gasesTotalconcCoupled[iii] += (listcomponent_gasesTotalconc[jk] * dD);

                                            dD *= Convert.ToDouble(strNTerms);
                                            (listcomponent_listofOXIDIZEDspeciesbubble[iii] as List<double>).Add(dD);
                                        }
                                    }
                                }
                            }
                            else if (strNTerms != "0" && strCSNS != strTP && speciesXcomponent[jj, iii] != "0")
                            {
                                //We need to look for redox species that are not components, i.e solid or equilibrium species.
                                //See if the species is a component in the system.
                                itemp1 = -1;
                                for (jk = 0; jk < listcomponent_ID.Count; jk++)
                                {
                                    if (strCSNS == listcomponent_ID[jk])
                                    {
                                        itemp1 = jk;
                                        break;
                                    }
                                }

                                dD = Convert.ToDouble(speciesXcomponent[jj, iii]);

                                // When the row's name is another component, altSpeciesID resolves
                                // the row to that component's index, so the stored partner is the
                                // component. Its aqueous, gas and solid totals supply the amount.
                                if (itemp1 > -1 && dD != 0)
                                {
                                    dboo = listcomponent_aqueousTotalconc[itemp1];

                                    dboo += listcomponent_gasesTotalconc[itemp1];
                                    dboo += listcomponent_solidsTotalconc[itemp1];

                                    if (dD * Convert.ToDouble(strNTerms) < 0)
                                    {
                                        //This component can have electrodes as paired species.
                                        dD = Math.Abs(dD);
                                        (listcomponent_listofOXIDIZEDspecies[iii] as List<int>).Add(altSpeciesID[jj]);
                                        (listcomponent_listofOXIDIZEDspeciesMultiplier[iii] as List<double>).Add(dD);

                                        listcomponent_concInOtherOxidizedSpecies[iii] += (dboo * dD); //There may be electrons present already in the original system.

                                        dD *= Convert.ToDouble(strNTerms);
                                        (listcomponent_listofOXIDIZEDspeciesbubble[iii] as List<double>).Add(dD);

                                    }
                                    else if (dD * Convert.ToDouble(strNTerms) > 0)
                                    {
                                        //This component can have electrodes as paired species.
                                        dD = Math.Abs(dD);
                                        (listcomponent_listofREDUCEDspecies[iii] as List<int>).Add(altSpeciesID[jj]);
                                        (listcomponent_listofREDUCEDspeciesMultiplier[iii] as List<double>).Add(dD);

                                        listcomponent_concInOtherReducedSpecies[iii] += (dboo * dD); //There may be electrons present already in the original system.

                                        dD *= Convert.ToDouble(strNTerms);
                                        (listcomponent_listofREDUCEDspeciesbubble[iii] as List<double>).Add(dD);
                                    }
                                }
                                else if (itemp1 == -1 && dD != 0)
                                {
                                    // For solid, liquid or gas names the amount is read from the
                                    // linked species' equilibrium concentration.
                                    if (strCSNS.EndsWith("(s)") || strCSNS.EndsWith("(ℓ)") || strCSNS.EndsWith("(g)"))
                                    {
                                        dboo = listspecies_equilconc[altSpeciesID[jj]];
                                    }

                                    if (dD * Convert.ToDouble(strNTerms) < 0)
                                    {
                                        //This component can have electrodes as paired species.
                                        dD = Math.Abs(dD);
                                        (listcomponent_listofOXIDIZEDspecies[iii] as List<int>).Add(altSpeciesID[jj]);
                                        (listcomponent_listofOXIDIZEDspeciesMultiplier[iii] as List<double>).Add(dD);

                                        listcomponent_concInOtherOxidizedSpecies[iii] += (dboo * dD); //There may be electrons present already in the original system.

                                        dD *= Convert.ToDouble(strNTerms);
                                        (listcomponent_listofOXIDIZEDspeciesbubble[iii] as List<double>).Add(dD);
                                    }
                                    else if (dD * Convert.ToDouble(strNTerms) > 0)
                                    {
                                        //This component can have electrodes as paired species.
                                        dD = Math.Abs(dD);
                                        (listcomponent_listofREDUCEDspecies[iii] as List<int>).Add(altSpeciesID[jj]);
                                        (listcomponent_listofREDUCEDspeciesMultiplier[iii] as List<double>).Add(dD);

                                        listcomponent_concInOtherReducedSpecies[iii] += (dboo * dD); //There may be electrons present already in the original system.

                                        dD *= Convert.ToDouble(strNTerms);
                                        (listcomponent_listofREDUCEDspeciesbubble[iii] as List<double>).Add(dD);
                                    }
                                }
                            }
                        }
                    }
                }

                // Snapshot of the reduced and oxidized totals just built, taken before the
                // extension steps below append further partners.
                listcomponent_oxidizedTotalconcOriginal.Clear();
                listcomponent_reducedTotalconcOriginal.Clear();

                for (iii = 0; iii < listcomponent_ID.Count; iii++)
                {
                    listcomponent_oxidizedTotalconcOriginal.Add(listcomponent_concInOtherOxidizedSpecies[iii]);
                    listcomponent_reducedTotalconcOriginal.Add(listcomponent_concInOtherReducedSpecies[iii]);
                }

                // Every component partner in a REDUCED list pulls in the non-component species
                // that use that partner. A non-redox species always qualifies, and a redox species
                // only when its electron entry plus bubble times its partner entry is positive.
                // The loop bound is fixed first, so appended entries are not expanded again.
                for (iii = 0; iii < listcomponent_listofREDUCEDspecies.Count; iii++)
                {
                    ij = (listcomponent_listofREDUCEDspecies[iii] as List<int>).Count;
                    for (i = 0; i < ij; i++)
                    {
                        intT = (listcomponent_listofREDUCEDspecies[iii] as List<int>)[i];
                        if (listspecies_ID[iii] != listspecies_ID[intT] && intT < listcomponent_ID.Count)
                        {
                            double diii = (listcomponent_listofREDUCEDspeciesMultiplier[iii] as List<double>)[i];
                            dD = (listcomponent_listofREDUCEDspeciesbubble[iii] as List<double>)[i];

                            for (IIF = listcomponent_ID.Count; IIF < listspecies_ID.Count; IIF++)
                            {
                                //The above may have moved some redox couples into solid species.
                                if (speciesXcomponent[IIF, intT] != "0")
                                {
                                    // Example: bubble 1, partner entry 2 and the species' own e(-)
                                    // entry -1 give ddd = -1 + 2 = 1, which is positive, so a
                                    // redox species is added with multiplier 2 times the partner's
                                    // multiplier.
                                    double DDD = dD * Convert.ToDouble(speciesXcomponent[IIF, intT]);
                                    double ddd = Convert.ToDouble(speciesXcomponent[IIF, intJe]) + DDD;
                                    if (listspecies_redoxRxn[IIF] == false || (listspecies_redoxRxn[IIF] == true && ddd > 0.0))
                                    {
                                        double DD = Convert.ToDouble(speciesXcomponent[IIF, intT]);
                                        DD *= diii;
                                        (listcomponent_listofREDUCEDspecies[iii] as List<int>).Add(altSpeciesID[IIF]);
                                        (listcomponent_listofREDUCEDspeciesMultiplier[iii] as List<double>).Add(DD);
                                        (listcomponent_listofREDUCEDspeciesbubble[iii] as List<double>).Add(ddd);
                                    }
                                }
                            }
                        }
                    }
                }

                // Mirror of the reduced extension for oxidized partners; here a redox species
                // qualifies only when ddd is negative.
                for (iii = 0; iii < listcomponent_listofOXIDIZEDspecies.Count; iii++)
                {
                    ij = (listcomponent_listofOXIDIZEDspecies[iii] as List<int>).Count;
                    for (i = 0; i < ij; i++)
                    {
                        intT = (listcomponent_listofOXIDIZEDspecies[iii] as List<int>)[i];
                        if (listspecies_ID[iii] != listspecies_ID[intT] && intT < listcomponent_ID.Count)
                        {
                            double diii = (listcomponent_listofOXIDIZEDspeciesMultiplier[iii] as List<double>)[i];
                            dD = (listcomponent_listofOXIDIZEDspeciesbubble[iii] as List<double>)[i];
                            for (IIF = listcomponent_ID.Count; IIF < listspecies_ID.Count; IIF++)
                            {
                                //The above may have moved some redox couples into solid species.
                                if (speciesXcomponent[IIF, intT] != "0")
                                {
                                    double DDD = dD * Convert.ToDouble(speciesXcomponent[IIF, intT]);
                                    double ddd = Convert.ToDouble(speciesXcomponent[IIF, intJe]) + DDD;
                                    if (listspecies_redoxRxn[IIF] == false || (listspecies_redoxRxn[IIF] == true && ddd < 0.0))
                                    {
                                        double DD = Convert.ToDouble(speciesXcomponent[IIF, intT]);
                                        DD *= diii;
                                        (listcomponent_listofOXIDIZEDspecies[iii] as List<int>).Add(altSpeciesID[IIF]);
                                        (listcomponent_listofOXIDIZEDspeciesMultiplier[iii] as List<double>).Add(DD);
                                        (listcomponent_listofOXIDIZEDspeciesbubble[iii] as List<double>).Add(ddd);
                                    }
                                }
                            }
                        }
                    }
                }

                //There may be redox species in the original system that contain some of the components of this problem that are not present in this problem.

                for (iii = listcomponent_ID.Count; iii < listspecies_ID.Count; iii++)
                {
                    if (listspecies_redoxRxn[iii] == true)
                    {
                        if (listspecies_ID[iii].EndsWith("(s)") || listspecies_ID[iii].EndsWith("(ℓ)"))
                        {
                            double DD;

                            //Do not include redox couples that are the species themselves and not ions or complexes in solutions.
                            dD = Convert.ToDouble(speciesXcomponent[iii, intJe]);
                            // Picks the first non-special component the solid uses. If it uses
                            // none, ij keeps its previous value.
                            for (i = 0; i < listcomponent_ID.Count; i++)
                            {
                                if (speciesXcomponent[iii, i] != "0" && listcomponent_ID[i] != "H(+)" && listcomponent_ID[i] != "OH(-)" && listcomponent_ID[i] != "H2O(0)" && listcomponent_ID[i] != "e(-)")
                                {
                                    ij = i;
                                    break;
                                }
                            }

                            for (j = 0; j < (listcomponent_listofREDUCEDspecies[ij] as List<int>).Count; j++)
                            {
                                itemp1 = (listcomponent_listofREDUCEDspecies[ij] as List<int>)[j];
                                if (itemp1 < listcomponent_ID.Count)
                                {
                                    //Do not include redox couples that are the species themselves and not ions or complexes in solutions.
                                    strTP = listcomponent_ID[itemp1];

                                    // The bubble count check guards the index, because a partner
                                    // list can grow while it is walked when the target component
                                    // is the same as ij.
                                    if (strTP != "H(+)" && strTP != "OH(-)" && strTP != "H2O(0)" && strTP != "e(-)" && (listcomponent_listofREDUCEDspeciesbubble[ij] as List<double>).Count > j)
                                    {
                                        dbL = (listcomponent_listofREDUCEDspeciesbubble[ij] as List<double>)[j];

                                        DD = (1.0 / ((listcomponent_listofREDUCEDspeciesMultiplier[ij] as List<double>)[j]));
                                        if ((dbL + dD) > 0)
                                        {
                                            (listcomponent_listofREDUCEDspecies[itemp1] as List<int>).Add(iii);
                                            (listcomponent_listofREDUCEDspeciesMultiplier[itemp1] as List<double>).Add(DD);
                                            (listcomponent_listofREDUCEDspeciesbubble[itemp1] as List<double>).Add(dbL + dD);
                                        }
                                    }
                                }
                            }

                            for (j = 0; j < (listcomponent_listofOXIDIZEDspecies[ij] as List<int>).Count; j++)
                            {
                                itemp1 = (listcomponent_listofOXIDIZEDspecies[ij] as List<int>)[j];

                                if (itemp1 < listcomponent_ID.Count)
                                {
                                    //Do not include redox couples that are the species themselves and not ions or complexes in solutions.
                                    strTP = listcomponent_ID[itemp1];


                                    if (strTP != "H(+)" && strTP != "OH(-)" && strTP != "H2O(0)" && strTP != "e(-)" && (listcomponent_listofOXIDIZEDspeciesbubble[ij] as List<double>).Count > j)
                                    {
                                        dbL = (listcomponent_listofOXIDIZEDspeciesbubble[ij] as List<double>)[j];

                                        DD = (1.0 / ((listcomponent_listofOXIDIZEDspeciesMultiplier[ij] as List<double>)[j]));
                                        if ((dbL + dD) < 0)
                                        {
                                            (listcomponent_listofOXIDIZEDspecies[itemp1] as List<int>).Add(iii);
                                            (listcomponent_listofOXIDIZEDspeciesMultiplier[itemp1] as List<double>).Add(DD);
                                            (listcomponent_listofOXIDIZEDspeciesbubble[itemp1] as List<double>).Add(dbL + dD);

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //Now clear all redox species that are repeated in the lists.
                for (iii = 0; iii < listcomponent_listofREDUCEDspecies.Count; iii++)
                {
                    for (j = 0; j < (listcomponent_listofREDUCEDspecies[iii] as List<int>).Count; j++)
                    {
                        itemp1 = (listcomponent_listofREDUCEDspecies[iii] as List<int>)[j];

                        for (jj = j + 1; jj < (listcomponent_listofREDUCEDspecies[iii] as List<int>).Count; jj++)
                        {
                            IIF = (listcomponent_listofREDUCEDspecies[iii] as List<int>)[jj];
                            if (itemp1 == IIF)
                            {
                                (listcomponent_listofREDUCEDspecies[iii] as List<int>).RemoveAt(jj);
                                (listcomponent_listofREDUCEDspeciesMultiplier[iii] as List<double>).RemoveAt(jj);
                                jj--;
                            }
                        }
                    }
                }

                for (iii = 0; iii < listcomponent_listofOXIDIZEDspecies.Count; iii++)
                {
                    for (j = 0; j < (listcomponent_listofOXIDIZEDspecies[iii] as List<int>).Count; j++)
                    {
                        itemp1 = (listcomponent_listofOXIDIZEDspecies[iii] as List<int>)[j];

                        for (jj = j + 1; jj < (listcomponent_listofOXIDIZEDspecies[iii] as List<int>).Count; jj++)
                        {
                            IIF = (listcomponent_listofOXIDIZEDspecies[iii] as List<int>)[jj];
                            if (itemp1 == IIF)
                            {
                                (listcomponent_listofOXIDIZEDspecies[iii] as List<int>).RemoveAt(jj);
                                (listcomponent_listofOXIDIZEDspeciesMultiplier[iii] as List<double>).RemoveAt(jj);
                                jj--;
                            }
                        }
                    }
                }
            }

            // Groups components that ControlCenter.componentlist_coupledItems lists together, but
            // only for components used by adsorption or by the database. A component found in no
            // group becomes a group of its own.
            componentlist_coupleditems.Clear();

            intlSIUsedIndex.Clear();
            for (iii = 0; iii < listcomponent_ID.Count; iii++)
            {
                //ADD COUPLS
                if (listcomponent_useAds[iii] == true || listcomponent_usedb[iii] == true)
                {
                    strTP = listcomponent_ID[iii];
                    bol1 = false;

                    // Finds the first ControlCenter group naming this component; ij keeps that
                    // group's index.
                    for (i = 0; i < ControlCenter.componentlist_coupledItems.Count && bol1 == false; i++)
                    {
                        for (j = 0; j < (ControlCenter.componentlist_coupledItems[i] as List<string>).Count && bol1 == false; j++)
                        {
                            strCSNS = (ControlCenter.componentlist_coupledItems[i] as List<string>)[j];
                            if (strTP == strCSNS)
                            {
                                bol1 = true;
                                ij = i;
                            }
                        }
                    }

                    if (bol1 == false)
                    {
                        componentlist_coupleditems.Add(new System.Collections.Generic.List<int>());
                        k = componentlist_coupleditems.Count - 1;
                        (componentlist_coupleditems[k] as List<int>).Add(iii);
                    }
                    else
                    {
                        // A group is built only once: if an earlier member already caused it, this
                        // component's index is in intlSIUsedIndex and it is skipped.
                        bol2 = false;
                        for (i = 0; i < intlSIUsedIndex.Count; i++)
                        {
                            if (intlSIUsedIndex[i] == iii)
                            {
                                bol2 = true;
                                break;
                            }
                        }
                        if (!bol2)
                        {
                            componentlist_coupleditems.Add(new System.Collections.Generic.List<int>());
                            k = componentlist_coupleditems.Count - 1;
                            for (i = 0; i < (ControlCenter.componentlist_coupledItems[ij] as List<string>).Count; i++)
                            {
                                strCSNS = (ControlCenter.componentlist_coupledItems[ij] as List<string>)[i];
                                j = -1;
                                for (jj = 0; jj < listspecies_ID.Count; jj++)
                                {
                                    strTP = listspecies_ID[jj];
                                    if (strTP == strCSNS)
                                    {
                                        j = jj;
                                        break;
                                    }
                                }
                                // Every name in the group is recorded as handled, including -1 for
                                // unknown names, but only indexes that fall within the component
                                // range enter the group.
                                intlSIUsedIndex.Add(j);
                                if (j < listcomponent_ID.Count && j > -1)
                                {
                                    (componentlist_coupleditems[k] as List<int>).Add(j);
                                }
                            }
                        }
                    }
                }
            }

            //Align the redox-dependent items in the COUPLES list to show that the oxidation state dominates (lowest item).
            listcomponent_redoxSolidsConcEdit.Clear();
            for (iii = 0; iii < listcomponent_ID.Count; iii++)
            {
                listcomponent_redoxSolidsConcEdit.Add(0.0);
                for (i = 0; i < listcomponent_ID.Count; i++)
                {
                    if (iii == i)
                    {
                        (listcomponent_listofSpeciesMultiplier[iii] as List<double>).Add(1.0);
                    }
                    else
                    {
                        (listcomponent_listofSpeciesMultiplier[iii] as List<double>).Add(0.0);
                    }
                }
            }

            // Each component partner's slot becomes the inverse of its stored multiplier; for
            // example multiplier 0.5 gives 2. Partners that are not components do not appear in
            // this row.
            for (iii = 0; iii < listcomponent_listofREDUCEDspecies.Count; iii++)
            {
                for (j = 0; j < (listcomponent_listofREDUCEDspecies[iii] as List<int>).Count; j++)
                {
                    k = (listcomponent_listofREDUCEDspecies[iii] as List<int>)[j];
                    if (k < listcomponent_ID.Count)
                    {
                        (listcomponent_listofSpeciesMultiplier[iii] as List<double>)[k] = 1.0 / (listcomponent_listofREDUCEDspeciesMultiplier[iii] as List<double>)[j];
                    }
                }
            }

            for (iii = 0; iii < listcomponent_listofOXIDIZEDspecies.Count; iii++)
            {
                for (j = 0; j < (listcomponent_listofOXIDIZEDspecies[iii] as List<int>).Count; j++)
                {
                    k = (listcomponent_listofOXIDIZEDspecies[iii] as List<int>)[j];
                    if (k < listcomponent_ID.Count)
                    {
                        (listcomponent_listofSpeciesMultiplier[iii] as List<double>)[k] = 1.0 / (listcomponent_listofOXIDIZEDspeciesMultiplier[iii] as List<double>)[j];
                    }
                }
            }

            // Reorders each coupled group: every later member is inserted just after the last
            // already placed member found in its OXIDIZED list, or at the front when none is.
            // Example: for group [2, 4], if 2 is in component 4's OXIDIZED list the order stays
            // [2, 4]; otherwise it becomes [4, 2].
            for (iii = 0; iii < componentlist_coupleditems.Count; iii++)
            {
                intlSIUsedIndex.Clear();
                bol1 = false;
                for (j = 0; j < (componentlist_coupleditems[iii] as List<int>).Count; j++)
                {
                    ii = (componentlist_coupleditems[iii] as List<int>)[j];

                    if (intlSIUsedIndex.Count == 0)
                    {
                        intlSIUsedIndex.Add(ii); //item number in species list.
                    }
                    else
                    {
                        jj = 0;

                        for (i = 0; i < intlSIUsedIndex.Count; i++)
                        {
                            k = intlSIUsedIndex[i];
                            for (jk = 0; jk < (listcomponent_listofOXIDIZEDspecies[ii] as List<int>).Count; jk++)
                            {
                                if ((listcomponent_listofOXIDIZEDspecies[ii] as List<int>)[jk] == k && jj < i + 1)
                                {
                                    jj = i + 1;
                                }
                            }
                        }

                        // jj is at most the current count, and Insert at that position appends.
                        // bol1 becomes true as soon as any second member is placed, so every group
                        // with two or more members is rewritten below.
                        if (jj > intlSIUsedIndex.Count)
                        {
                            intlSIUsedIndex.Add(ii);
                        }
                        else
                        {
                            intlSIUsedIndex.Insert(jj, ii); //inserts species in the reducing order of precedence.
                            bol1 = true;
                        }
                    }
                }

                if (bol1)
                {
                    //this next numbered chunk fills the newly rearranged coupled species items into a new element of componentlist_coupleditems and clear old object in componentlist_coupleditems
                    intLenCount = -1;
                    // Looks for a ControlCenter group whose first entry equals the text of one of
                    // the ordered indexes. If one is found, that group is rewritten with species
                    // names in the new order.
                    for (jjz = 0; jjz < ControlCenter.componentlist_coupledItems.Count && intLenCount == -1; jjz++)
                    {
                        for (jk = 0; jk < intlSIUsedIndex.Count; jk++)
                        {
                            if ((ControlCenter.componentlist_coupledItems[jjz] as List<string>).Count > 0)
                            {
                                str1 = (ControlCenter.componentlist_coupledItems[jjz] as List<string>)[0];
                                if (str1 == intlSIUsedIndex[jk].ToString())
                                {
                                    intLenCount = jjz;
                                    break;
                                }
                            }
                        }
                    }

                    (componentlist_coupleditems[iii] as List<int>).Clear();
                    if (intLenCount > -1)
                    {
                        (ControlCenter.componentlist_coupledItems[intLenCount] as List<string>).Clear();
                    }

                    for (j = 0; j < intlSIUsedIndex.Count; j++)
                    {
                        (componentlist_coupleditems[iii] as List<int>).Add(intlSIUsedIndex[j]);
                        if (intLenCount > -1)
                        {
                            (ControlCenter.componentlist_coupledItems[intLenCount] as List<string>).Add(listspecies_ID[intlSIUsedIndex[j]]);
                        }
                    }
                }
            }

            // The coupled gas originals are zeroed for every component even without gases, so that
            // list always has one slot per component.
            listcomponent_useGas.Clear();
            listcomponent_gasesTotalconcCoupledOriginal.Clear();
            for (iii = 0; iii < listcomponent_ID.Count; iii++)
            {
                listcomponent_gasesTotalconcCoupledOriginal.Add(0.0);
            }

            if (gasesCanExist == true)
            {
                // listcomponent_useGas holds, for each component, the first gas species row using
                // it, or -1. It is filled only when gases can exist, and the four special names
                // always get -1.
                for (iii = 0; iii < listcomponent_ID.Count; iii++)
                {
                    listcomponent_useGas.Add(-1);
                    strTP = listcomponent_ID[iii];
                    if (strTP != "H(+)" && strTP != "OH(-)" && strTP != "H2O(0)" && strTP != "e(-)")
                    {
                        for (jj = listcomponent_ID.Count; jj < listspecies_ID.Count; jj++)
                        {
                            strCSNS = speciesXcomponent[jj, iii];

                            if (strCSNS != "0" && listspecies_ID[jj].EndsWith("(g)"))
                            {
                                listcomponent_useGas[iii] = jj;
                                break;
                            }
                        }
                    }
                }

                // With an infinite gas volume under positive pressure, a component carried by a
                // gas is marked present in infinite gases. Its reduced partners are marked present
                // in infinite oxidized form and its oxidized partners in infinite reduced form.
                if (gasVolumeIsInfinite == true && gastotalPressure > 0)
                {
                    for (iii = 0; iii < listcomponent_ID.Count; iii++)
                    {
                        if (listcomponent_useGas[iii] > -1)
                        {
                            listcomponent_presentInInfiniteGases[iii] = true;

                            for (IIF = 0; IIF < (listcomponent_listofREDUCEDspecies[iii] as List<int>).Count; IIF++)
                            {
                                k = (listcomponent_listofREDUCEDspecies[iii] as List<int>)[IIF];
                                if (k < listcomponent_ID.Count)
                                {
                                    listcomponent_presentInInfiniteOxidized[k] = true;
                                }
                            }

                            for (IIF = 0; IIF < (listcomponent_listofOXIDIZEDspecies[iii] as List<int>).Count; IIF++)
                            {
                                k = (listcomponent_listofOXIDIZEDspecies[iii] as List<int>)[IIF];
                                if (k < listcomponent_ID.Count)
                                {
                                    listcomponent_presentInInfiniteReduced[k] = true;
                                }
                            }
                        }
                    }
                }

                // currentsettings_gasesPresent is a flat list of name and percent pairs. A
                // matching gas gets partial pressure = percent × total / 100 and moles = pressure
                // × volume / gasRTvalue. For example 20 at total 1 gives a partial pressure of
                // 0.2.
                listspecies_gaspercent.Clear();
                listspecies_gaspercentInitial.Clear();
                listspecies_gasPartialPressure.Clear();
                listspecies_gasmoles.Clear();

                for (jj = 0; jj < listspecies_ID.Count; jj++)
                {
                    listspecies_gaspercent.Add(0.0);
                    listspecies_gaspercentInitial.Add(0.0);
                    listspecies_gasPartialPressure.Add(0.0);
                    listspecies_gasmoles.Add(0.0);

                    strTP = listspecies_ID[jj];
                    if (strTP.EndsWith("(g)"))
                    {
                        for (IIF = 0; IIF < (ControlCenter.currentsettings_gasesPresent[ControlCenter.currentSetNumber] as List<string>).Count; IIF += 2)
                        {
                            if (strTP == (ControlCenter.currentsettings_gasesPresent[ControlCenter.currentSetNumber] as List<string>)[IIF])
                            {
                                listspecies_gaspercent[jj] = Convert.ToDouble((ControlCenter.currentsettings_gasesPresent[ControlCenter.currentSetNumber] as List<string>)[IIF + 1]);
                                listspecies_gaspercentInitial[jj] = Convert.ToDouble((ControlCenter.currentsettings_gasesPresent[ControlCenter.currentSetNumber] as List<string>)[IIF + 1]);

                                listspecies_gasPartialPressure[jj] = listspecies_gaspercent[jj] * gastotalPressure / 100;
                                listspecies_gasmoles[jj] = listspecies_gasPartialPressure[jj] * gasVolumevalue / gasRTvalue;

                            }
                        }
                    }
                }

                // A component's original gas amount is the mole count of its gas species. That
                // amount is spread over the positive entries of its multiplier row. For example
                // row [1, 0, 0.5] with 0.1 mol adds 0.1 to itself and 0.05 to the third component.
                for (iii = 0; iii < listcomponent_ID.Count; iii++)
                {
                    if (listcomponent_useGas[iii] > -1)
                    {
                        dD = listspecies_gasmoles[listcomponent_useGas[iii]];
                    }
                    else
                    {
                        dD = 0;
                    }
                    listcomponent_gasesTotalconcOriginal[iii] = dD;

                    if (dD > 0)
                    {
                        for (j = 0; j < (listcomponent_listofSpeciesMultiplier[iii] as List<double>).Count; j++)
                        {
                            dT = (listcomponent_listofSpeciesMultiplier[iii] as List<double>)[j];
                            if (dT > 0)
                            {
                                listcomponent_gasesTotalconcCoupledOriginal[j] += dD * dT;
                            }
                        }
                    }
                }

                gasInertPercent = 100;

                itemp1 = 0;
                // itemp1 becomes the largest count of digits after the decimal point among the gas
                // percents and the total pressure text, plus 2. For example "20.5", "79.25" and
                // pressure 1 give 2 + 2 = 4.
                for (iii = 1; iii < (ControlCenter.currentsettings_gasesPresent[ControlCenter.currentSetNumber] as List<string>).Count; iii += 2)
                {

                    str1 = (ControlCenter.currentsettings_gasesPresent[ControlCenter.currentSetNumber] as List<string>)[iii];

                    if (str1.Contains("."))
                    {
                        str1 = str1.Substring(str1.IndexOf(".") + 1);
                        k = str1.Length;
                    }
                    else
                    {
                        k = 0;
                    }

                    if (k > itemp1)
                    {
                        itemp1 = k;
                    }
                }

                str1 = gastotalPressure.ToString();
                if (str1.Contains("."))
                {
                    str1 = str1.Substring(str1.IndexOf(".") + 1);
                    k = str1.Length;
                }
                else
                {
                    k = 0;
                }

                if (k > itemp1)
                {
                    itemp1 = k;
                }

                itemp1 += 2;

                // The inert share is 100 minus every listed percent. Rounding to itemp1 digits
                // removes floating-point residue; for example 100 - 20.5 - 79.25 gives 0.25.
                // Math.Round accepts at most 15 digits.
                for (iii = 1; iii < (ControlCenter.currentsettings_gasesPresent[ControlCenter.currentSetNumber] as List<string>).Count; iii += 2)
                {
                    gasInertPercent = gasInertPercent - Convert.ToDouble((ControlCenter.currentsettings_gasesPresent[ControlCenter.currentSetNumber] as List<string>)[iii]);
                }

                gasInertPercent = Math.Round(gasInertPercent, itemp1);

                // Inert partial pressure and moles use the same formulas as the listed gases, and
                // both are kept as the initial values.
                gasInertPartialPressure = ((gasInertPercent) * gastotalPressure / (Convert.ToDouble(100)));
                gasInertPartialPressure = Math.Round(gasInertPartialPressure, itemp1);

                gasInertConc = ((gasInertPartialPressure) * gasVolumevalue / (gasRTvalue));

                gasinitialInertPartialPressure = gasInertPartialPressure;
                gasinitialInertConc = gasInertConc;
            }

            listspecies_gasesRedoxCoupled.Clear();

            // For each gas-carrying component, records at its gas species index every reduced or
            // oxidized partner component that is also gas-carrying. This is done only with gases,
            // redox and an infinite gas volume.
            if (gasesCanExist == true && redoxCanExist == true && gasVolumeIsInfinite == true)
            {
                //The following code builds the list of all gases that are coupled to redox species.

                for (iii = 0; iii < listspecies_ID.Count; iii++)
                {
                    listspecies_gasesRedoxCoupled.Add(new System.Collections.Generic.List<int>());
                }

                for (i = 0; i < listcomponent_useGas.Count; i++)
                {
                    if (listcomponent_useGas[i] > -1)
                    {
                        if (listcomponent_ID[i] != "H(+)" && listcomponent_ID[i] != "OH(-)" && listcomponent_ID[i] != "H2O(0)" && listcomponent_ID[i] != "e(-)")
                        {
                            ij = (listcomponent_listofREDUCEDspecies[i] as List<int>).Count;
                            for (jj = 0; jj < ij; jj++)
                            {
                                k = (listcomponent_listofREDUCEDspecies[i] as List<int>)[jj];

                                if (k < listcomponent_ID.Count && listcomponent_useGas[k] > -1)
                                {
                                    (listspecies_gasesRedoxCoupled[listcomponent_useGas[i]] as List<int>).Add(k);
                                }
                            }

                            ij = (listcomponent_listofOXIDIZEDspecies[i] as List<int>).Count;
                            for (jj = 0; jj < ij; jj++)
                            {
                                k = (listcomponent_listofOXIDIZEDspecies[i] as List<int>)[jj];

                                if (k < listcomponent_ID.Count && listcomponent_useGas[k] > -1)
                                {
                                    (listspecies_gasesRedoxCoupled[listcomponent_useGas[i]] as List<int>).Add(k);
                                }
                            }
                        }
                    }
                }
            }

            // One list of each kind is added per species in this loop, so the Count − 1 indexes
            // below always address the current species' lists.
            for (IIF = 0; IIF < listspecies_ID.Count; IIF++)
            {
                listspecies_isomers.Add(new System.Collections.Generic.List<int>());
                listspecies_isoComponentsCoupled.Add(new System.Collections.Generic.List<int>());
                listspecies_isoComponentsNotCoupled.Add(new System.Collections.Generic.List<int>());
                listspecies_solidswithsharedcomponents.Add(new System.Collections.Generic.List<int>());
                listspecies_redoxSolidsCoupled.Add(new System.Collections.Generic.List<int>());
                listspecies_redoxSolidsCoupledMultiplier.Add(new System.Collections.Generic.List<double>());

                strTP = listspecies_ID[IIF];

                if (strTP.EndsWith("(s)") || strTP.EndsWith("(ℓ)"))
                {
                    // Solids labelled 1, 2 or 3 are compared with every allowed solid over the
                    // non-special components. bol1 survives only if all entries match; bol2 is set
                    // if any component is used by both; bol4 and bol5 fail when this solid uses a
                    // component the other lacks, judged with or without substitution.
                    if (listspecies_labelHowIsSolidUsed[IIF] < 4 && listspecies_labelHowIsSolidUsed[IIF] > 0)
                    {
                        foreach (int t in listsolids_allowed)
                        {
                            bol1 = false; //bol1 is used to identify isomers.
                            bol2 = false; //bol2 is used to identify solids that have at least one component shared in common with each other.
                            bol4 = false; //both bol4 and bol5 ar used to identify species that can become confused with each other in this program.
                            bol5 = false;
                            strTP2 = listspecies_ID[t];
                            if (t != IIF)
                            {
                                bol1 = true;
                                bol4 = true;
                                bol5 = true;

                                dbls = 0.0;
                                dbls2 = 0.0;

                                for (k = 0; k < listcomponent_ID.Count; k++)
                                {
                                    strTP2 = listcomponent_ID[k];
                                    if (strTP2 != "H(+)" && strTP2 != "OH(-)" && strTP2 != "H2O(0)" && strTP2 != "e(-)")
                                    {
                                        dbls2 = Convert.ToDouble(speciesXcomponent[IIF, k]); // compare this species.
                                        dbls = Convert.ToDouble(speciesXcomponent[t, k]); // with this species.
                                        dbnb2 = dbls;

                                        // With redox, a zero entry is replaced by the entry for
                                        // the first coupled partner component of k. This lets a
                                        // solid built on one oxidation state be compared with one
                                        // built on its partner; bol5 and bol1 still use the other
                                        // solid's original entry.
                                        if (redoxCanExist == true && dbls2 != dbls)
                                        {
                                            if (dbls2 == 0 || dbls == 0)
                                            {
                                                dbnb = 0;
                                                for (ij = 0; ij < listcomponent_ID.Count && dbnb == 0; ij++)
                                                {
                                                    if (ij != k && (listcomponent_listofSpeciesMultiplier[k] as List<double>)[ij] != 0)
                                                    {
                                                        if (dbls2 == 0)
                                                        {
                                                            dbnb = Convert.ToDouble(speciesXcomponent[IIF, ij]);
                                                        }
                                                        else if (dbls == 0)
                                                        {
                                                            dbnb = Convert.ToDouble(speciesXcomponent[t, ij]);
                                                        }
                                                    }
                                                }

                                                if (dbls == 0)
                                                {
                                                    dbls = dbnb;
                                                }
                                                else if (dbls2 == 0)
                                                {
                                                    dbls2 = dbnb;
                                                }
                                            }
                                        }

                                        if (dbls2 != dbnb2)
                                        {
                                            bol1 = false;
                                        }

                                        if (dbls2 != 0 && dbls != 0)
                                        {
                                            bol2 = true; // so, when both components that they have in common are zero, they will NOT have at least one component that they have in common.
                                        }

                                        if (dbls2 != 0 && dbls == 0)
                                        {
                                            bol4 = false;
                                        }

                                        if (dbls2 != 0 && dbnb2 == 0)
                                        {
                                            bol5 = false;
                                        }
                                    }

                                    // Example without redox: a Ca/CO3 solid against a Ca/SO4 solid
                                    // fails bol1, bol4 and bol5 on CO3 and sets bol2 on Ca, so the
                                    // other solid is listed only as sharing components. The loop
                                    // stops early once all four flags are settled.
                                    if (!bol1 && bol2 && !bol4 && !bol5)
                                    {
                                        break;
                                    }
                                }
                            }

                            if (bol1)
                            {
                                (listspecies_isomers[listspecies_isomers.Count - 1] as List<int>).Add(t); //species of same component basis as a solid.
                            }

                            if (bol2)
                            {
                                (listspecies_solidswithsharedcomponents[listspecies_solidswithsharedcomponents.Count - 1] as List<int>).Add(t); //species that have at least one component in common with this solid.
                            }

                            if (bol4)
                            {
                                (listspecies_isoComponentsCoupled[listspecies_isoComponentsCoupled.Count - 1] as List<int>).Add(t); //species that have identical major component, i.e some base component of the species.
                            }

                            if (bol5)
                            {
                                (listspecies_isoComponentsNotCoupled[listspecies_isoComponentsNotCoupled.Count - 1] as List<int>).Add(t); //variation on above idea.
                            }
                        }
                    }
                }

                if (strTP.EndsWith("(s)") || strTP.EndsWith("(ℓ)"))
                {
                    if (listspecies_labelHowIsSolidUsed[IIF] > 0 && listspecies_labelHowIsSolidUsed[IIF] != 4)
                    {
                        // Checks whether another allowed solid is a fixed multiple of this one.
                        // Within each coupled group the entries are summed, scaled by the first
                        // member's multiplier row, and the running totals for both solids are
                        // compared. For example totals 2 and 1 give ratio 2, which every later
                        // group must repeat. A ratio is stored only when one was found.
                        foreach (int t in redoxSOLIDSused)
                        {
                            dD = 0;
                            dboo = 0;
                            double Dbzo = 0;
                            double Dbzo2 = 0;
                            dM = 1;
                            bol1 = true;

                            if (t != IIF)
                            {
                                for (k = 0; k < componentlist_coupleditems.Count; k++)
                                {
                                    for (ij = 0; ij < (componentlist_coupleditems[k] as List<int>).Count; ij++)
                                    {
                                        jj = (componentlist_coupleditems[k] as List<int>)[ij];
                                        strTP = listcomponent_ID[jj];

                                        if (ij > 0)
                                        {
                                            dM = (listcomponent_listofSpeciesMultiplier[(componentlist_coupleditems[k] as List<int>)[0]] as List<double>)[jj];
                                        }
                                        else
                                        {
                                            dM = 1;
                                        }

                                        if (strTP != "H(+)" && strTP != "OH(-)" && strTP != "H2O(0)" && strTP != "e(-)")
                                        {
                                            dD += Convert.ToDouble(speciesXcomponent[IIF, jj]) * dM;
                                            dboo += Convert.ToDouble(speciesXcomponent[t, jj]) * dM;
                                        }
                                    }

                                    if (dD > 0 && dboo > 0 && Dbzo == 0)
                                    {
                                        Dbzo = dD / dboo;
                                    }
                                    else if (dD > 0 && dboo > 0)
                                    {
                                        Dbzo2 = dD / dboo;
                                        if (Dbzo == Dbzo2)
                                        {
                                            continue;
                                        }
                                        bol1 = false;
                                        break;
                                    }
                                    else if (dD != dboo)
                                    {
                                        bol1 = false;
                                        break;
                                    }
                                }

                                if (Dbzo == 0)
                                {
                                    bol1 = false;
                                }

                                if (bol1 == true)
                                {
                                    (listspecies_redoxSolidsCoupled[listspecies_redoxSolidsCoupled.Count - 1] as List<int>).Add(t);
                                    (listspecies_redoxSolidsCoupledMultiplier[listspecies_redoxSolidsCoupledMultiplier.Count - 1] as List<double>).Add(Dbzo);
                                }
                            }
                        }
                    }
                }
            }

            //Set up barriers and related determinants to what species are considered ephemeral, and which ones cannot become solids.
            listspecies_concValueMax.Clear();
            listspecies_concValueMin.Clear();
            listspecies_concValueMaxAlt.Clear();
            listspecies_eventCounterNoChange.Clear();
            listspecies_eventCounterDissolution.Clear();
            listspecies_eventCounterPpt.Clear();
            listspecies_barredFromPpt.Clear();
            listspecies_solidPPTjumpAllowed.Clear();
            listspecies_solidPPTjumpOccurredOnce.Clear();
            listspecies_solidPPTjumpCounter.Clear();
            listspecies_solidDISjumpAllowed.Clear();
            listspecies_solidDISjumpOccurredOnce.Clear();
            listspecies_solidDISjumpOccurredOnceAt.Clear();
            listspecies_solidDISjumpCounter.Clear();
            listspecies_redoxSolidsBlocked.Clear();

            for (iii = 0; iii < listspecies_ID.Count; iii++)
            {
                listspecies_concValueMax.Add(0.0);
                listspecies_concValueMin.Add(0.0);
                listspecies_concValueMaxAlt.Add(0.0);
                listspecies_eventCounterNoChange.Add(0);
                listspecies_eventCounterDissolution.Add(0);
                listspecies_eventCounterPpt.Add(0);
                listspecies_barredFromPpt.Add(false);
                listspecies_solidPPTjumpAllowed.Add(true);
                listspecies_solidPPTjumpOccurredOnce.Add(false);
                listspecies_solidPPTjumpCounter.Add(0);
                listspecies_solidDISjumpAllowed.Add(true);
                listspecies_solidDISjumpOccurredOnce.Add(false);
                listspecies_solidDISjumpOccurredOnceAt.Add(0);
                listspecies_solidDISjumpCounter.Add(0);
                listspecies_redoxSolidsBlocked.Add(false);
            }

            // Semi-isomers are pairs that list each other as isoComponentsCoupled and agree on
            // whether H(+) or OH(-) is used. They must not already be isomers. When either uses
            // more than one independent component and the two counts are equal, all non-special
            // entries must also be identical.
            for (iii = 0; iii < listspecies_ID.Count; iii++)
            {
                listspecies_semiIsomers.Add(new System.Collections.Generic.List<int>());

                strTP = listspecies_ID[iii];


                for (j = 0; j < (listspecies_isoComponentsCoupled[iii] as List<int>).Count; j++)
                {
                    jj = (listspecies_isoComponentsCoupled[iii] as List<int>)[j];

                    bol1 = false;
                    for (jj2 = 0; jj2 < (listspecies_isoComponentsCoupled[jj] as List<int>).Count && bol1 == false; jj2++)
                    {
                        iii2 = (listspecies_isoComponentsCoupled[jj] as List<int>)[jj2];

                        if (iii2 == iii)
                        {
                            bol1 = true;
                        }
                    }

                    if (bol1 == true)
                    {
                        bol2 = false;
                        bol4 = false;
                        for (jj2 = 0; jj2 < listcomponent_ID.Count; jj2++)
                        {
                            if (listcomponent_ID[jj2] == "H(+)" || listcomponent_ID[jj2] == "OH(-)")
                            {
                                if (speciesXcomponent[iii, jj2] != "0")
                                {
                                    bol2 = true;
                                }
                            }

                            if (listcomponent_ID[jj2] == "H(+)" || listcomponent_ID[jj2] == "OH(-)")
                            {
                                if (speciesXcomponent[jj, jj2] != "0")
                                {
                                    bol4 = true;
                                }
                            }
                        }

                        if (bol2 != bol4)
                        {
                            bol1 = false;
                        }
                    }


                    if (bol1 == true)
                    {
                        ij = 0;
                        k = 0;
                        // A used component counts as independent unless the species also uses an
                        // earlier component linked to it through the multiplier rows. For example
                        // a species using both partners of one redox couple counts them once.
                        for (jj2 = 0; jj2 < listcomponent_ID.Count; jj2++)
                        {
                            if (listcomponent_ID[jj2] != "H(+)" && listcomponent_ID[jj2] != "OH(-)" && listcomponent_ID[jj2] != "H2O(0)" && listcomponent_ID[jj2] != "e(-)" && speciesXcomponent[iii, jj2] != "0")
                            {
                                bol2 = false;
                                for (iii2 = 0; iii2 < jj2; iii2++)
                                {
                                    dM = (listcomponent_listofSpeciesMultiplier[jj2] as List<double>)[iii2];
                                    if (dM != 0)
                                    {
                                        if (speciesXcomponent[iii, iii2] != "0")
                                        {
                                            bol2 = true;
                                        }
                                    }
                                }

                                if (!bol2)
                                {
                                    ij++;
                                }
                            }

                            if (listcomponent_ID[jj2] != "H(+)" && listcomponent_ID[jj2] != "OH(-)" && listcomponent_ID[jj2] != "H2O(0)" && listcomponent_ID[jj2] != "e(-)" && speciesXcomponent[jj, jj2] != "0")
                            {
                                bol2 = false;
                                for (iii2 = 0; iii2 < jj2; iii2++)
                                {
                                    dM = (listcomponent_listofSpeciesMultiplier[jj2] as List<double>)[iii2];
                                    if (dM != 0)
                                    {
                                        if (speciesXcomponent[jj, iii2] != "0")
                                        {
                                            bol2 = true;
                                        }

                                    }
                                }

                                if (!bol2)
                                {
                                    k++;
                                }
                            }
                        }
                        if (ij > 1 || k > 1)
                        {
                            if (ij == k)
                            {
                                for (jj2 = 0; jj2 < listcomponent_ID.Count; jj2++)
                                {
                                    if (listcomponent_ID[jj2] != "H(+)" && listcomponent_ID[jj2] != "OH(-)" && listcomponent_ID[jj2] != "H2O(0)" && listcomponent_ID[jj2] != "e(-)" && speciesXcomponent[iii, jj2] != speciesXcomponent[jj, jj2])
                                    {
                                        bol1 = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    for (iii2 = 0; iii2 < (listspecies_isomers[jj] as List<int>).Count && bol1 == true; iii2++)
                    {
                        iii3 = (listspecies_isomers[jj] as List<int>)[iii2];
                        if (iii3 == iii)
                        {
                            bol1 = false;
                        }
                    }

                    if (bol1 == true)
                    {
                        (listspecies_semiIsomers[listspecies_semiIsomers.Count - 1] as List<int>).Add(jj);
                    }
                }
            }

            // A component is present in infinite reduced form when any component in its REDUCED
            // list is present in infinite solids, and likewise for oxidized form. Empty partner
            // lists leave both flags as they were.
            for (iii = 0; iii < listcomponent_ID.Count; iii++)
            {
                for (j = 0; j < (listcomponent_listofREDUCEDspecies[iii] as List<int>).Count; j++)
                {
                    jj = (listcomponent_listofREDUCEDspecies[iii] as List<int>)[j];
                    if (jj < listcomponent_ID.Count)
                    {
                        if (listcomponent_presentInInfiniteSolids[jj] == true)
                        {
                            listcomponent_presentInInfiniteReduced[iii] = true;
                            break;
                        }
                    }
                }

                for (j = 0; j < (listcomponent_listofOXIDIZEDspecies[iii] as List<int>).Count; j++)
                {
                    jj = (listcomponent_listofOXIDIZEDspecies[iii] as List<int>)[j];
                    if (jj < listcomponent_ID.Count)
                    {
                        if (listcomponent_presentInInfiniteSolids[jj] == true)
                        {
                            listcomponent_presentInInfiniteOxidized[iii] = true;
                            break;
                        }
                    }
                }
            }

            // Stores the starting equilibrium concentrations as the previous values, after every
            // solid, redox and alias adjustment above has been applied.
            for (iii = 0; iii < listspecies_ID.Count; iii++)
            {
                listspecies_equilconcOld.Add(listspecies_equilconc[iii]);
            }

            // Each component starts with both frozen flags false, one pair per component.
            listcomponent_equilconcisFrozenS.Clear();
            listcomponent_equilconcisFrozenG.Clear();

            for (iii = 0; iii < listcomponent_ID.Count; iii++)
            {
                listcomponent_equilconcisFrozenS.Add(false);
                listcomponent_equilconcisFrozenG.Add(false);
            }
        }
    }
}
