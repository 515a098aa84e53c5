/*
 * Keeps a group of parallel per-set lists on ControlCenter in step, where one index across all of
 * them describes one data set, and derives the saturated water vapour pressure for the current
 * set. InsertArrayListParametersForNewBlankSet puts a default entry at the same index in every
 * list, and RemoveSetParameters takes that index out of the same lists again.
 * CopyArrayListParametersToNewSet overwrites an existing set's entries with copies of another
 * set's, so the target set must already exist, for example from a blank insert.
 * CalculateSaturatedH2OPpRHvalues reads the temperature text of ControlCenter.currentSetNumber and
 * writes ControlCenter.saturatedH2OPartialPressure in atm.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SyroZo
{
    public partial class ControlCenter : Form
    {
        /// <summary>
        /// Inserts a default blank set at index setNew in each per-set list, so sets at setNew and
        /// above move up by one. setNew must lie between 0 and each list's Count, or the first list
        /// it fails on throws ArgumentOutOfRangeException and the lists before it keep their extra
        /// entry. Most values are kept as text, such as "True", "0" or "25", and the two decimal
        /// defaults follow Program.decimalSeparationStr. Each nested list is created fresh here, so
        /// no two sets share one.
        /// </summary>
        private void InsertArrayListParametersForNewBlankSet(int setNew)
        {
            // The label "[empty set]" is what a later copy turns into "copy of: [empty set]".
            infoForSet.Insert(setNew, "[empty set]");
            // Both flags start true, and the fixed ionic strength value starts as the text "0"
            // rather than a number.
            displayUsingH2CO3star.Insert(setNew, true);
            ionicStrengthFixed.Insert(setNew, true);
            ionicStrengthFixedValue.Insert(setNew, "0");
            // Temperature is kept as text; CalculateSaturatedH2OPpRHvalues parses it, and with
            // this default of "25" it stores 0.0314.
            ControlCenter.temperature.Insert(setNew, "25");
            // Starts empty. The copy method treats each item of this ArrayList as a List<string>,
            // so anything added to it later has to have that type.
            ControlCenter.listofOthersAddedCC.Insert(setNew, new ArrayList());
            // The concentration table is an ArrayList of rows, each a List<string>. It starts with
            // an H(+) row and an OH(-) row of nine fields each, which differ only in the second
            // field, "1" against "-1".
            ControlCenter.concDataListAll.Insert(setNew, new ArrayList());
            (ControlCenter.concDataListAll[setNew] as ArrayList).Add(new List<string>());
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[0] as List<string>).Add("H(+)");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[0] as List<string>).Add("1");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[0] as List<string>).Add("inorg");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[0] as List<string>).Add("True");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[0] as List<string>).Add("0");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[0] as List<string>).Add("0");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[0] as List<string>).Add("True");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[0] as List<string>).Add(" ");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[0] as List<string>).Add("0");

            (ControlCenter.concDataListAll[setNew] as ArrayList).Add(new List<string>());
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[1] as List<string>).Add("OH(-)");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[1] as List<string>).Add("-1");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[1] as List<string>).Add("inorg");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[1] as List<string>).Add("True");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[1] as List<string>).Add("0");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[1] as List<string>).Add("0");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[1] as List<string>).Add("True");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[1] as List<string>).Add(" ");
            ((ControlCenter.concDataListAll[setNew] as ArrayList)[1] as List<string>).Add("0");
            
            // Three titrant rows: a first row of six fields, then an "acid" and a "base" row of
            // seven fields each. The acid and base rows take ControlCenter.concDataUnits as it is
            // at insert time, so a later change of that field leaves existing sets' rows as they
            // are.
            ControlCenter.currentsettings_titrantInfo.Insert(setNew, new ArrayList());
            (ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList).Add(new List<string>());
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[0] as List<string>).Add("False");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[0] as List<string>).Add("30");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[0] as List<string>).Add("mL");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[0] as List<string>).Add("False");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[0] as List<string>).Add("30");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[0] as List<string>).Add("True");

            (ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList).Add(new List<string>());
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[1] as List<string>).Add("acid");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[1] as List<string>).Add("acid");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[1] as List<string>).Add("");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[1] as List<string>).Add("10");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[1] as List<string>).Add(ControlCenter.concDataUnits);
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[1] as List<string>).Add("");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[1] as List<string>).Add("");

            (ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList).Add(new List<string>());
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[2] as List<string>).Add("base");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[2] as List<string>).Add("base");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[2] as List<string>).Add("");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[2] as List<string>).Add("10");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[2] as List<string>).Add(ControlCenter.concDataUnits);
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[2] as List<string>).Add("");
            ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[2] as List<string>).Add("");
            
            // Stored as a bool here, unlike most other per-set values, so the copy method assigns
            // it directly.
            ControlCenter.currentsettings_solidsPptAfterAdsorption.Insert(setNew, false);
            // Starts as an empty ArrayList; the copy method expects each item in it to be a
            // List<string>.
            ControlCenter.currentsettings_solidsPresent.Insert(setNew, new ArrayList()); 
            
            // Four flags in a fixed order, of which only the third starts true; the copy method
            // carries over however many the source set has.
            ControlCenter.currentsettings_solidspptoptions.Insert(setNew, new List<bool>()); 
            (ControlCenter.currentsettings_solidspptoptions[setNew] as List<bool>).Add(false);  
            (ControlCenter.currentsettings_solidspptoptions[setNew] as List<bool>).Add(false);
            (ControlCenter.currentsettings_solidspptoptions[setNew] as List<bool>).Add(true);  
            (ControlCenter.currentsettings_solidspptoptions[setNew] as List<bool>).Add(false);
            
            // Starts with no solids listed.
            ControlCenter.currentsettings_solidspptlist.Insert(setNew, new List<string>()); 
            
            //initialize
            //gas-related (1)
            ControlCenter.currentsettings_initialGasParameters.Insert(setNew, new List<string>());
            (ControlCenter.currentsettings_initialGasParameters[setNew] as List<string>).Add("False");
            (ControlCenter.currentsettings_initialGasParameters[setNew] as List<string>).Add("True");

            (ControlCenter.currentsettings_initialGasParameters[setNew] as List<string>).Add("100");
            (ControlCenter.currentsettings_initialGasParameters[setNew] as List<string>).Add("mL");
            (ControlCenter.currentsettings_initialGasParameters[setNew] as List<string>).Add("1");
            (ControlCenter.currentsettings_initialGasParameters[setNew] as List<string>).Add("True");

            (ControlCenter.currentsettings_initialGasParameters[setNew] as List<string>).Add("False");
            (ControlCenter.currentsettings_initialGasParameters[setNew] as List<string>).Add("1");
            (ControlCenter.currentsettings_initialGasParameters[setNew] as List<string>).Add("µm");
            (ControlCenter.currentsettings_initialGasParameters[setNew] as List<string>).Add("concave");
            
            //gas-related (2)
            ControlCenter.currentsettings_KHcurvedsurfaceParameters.Insert(setNew, new List<string>()); 
            (ControlCenter.currentsettings_KHcurvedsurfaceParameters[setNew] as List<string>).Add("1");
            (ControlCenter.currentsettings_KHcurvedsurfaceParameters[setNew] as List<string>).Add("True"); 
            // Both number texts are written with the separator in Program.decimalSeparationStr,
            // "." or else ",", so the list ends up with five entries either way: "1", "True", the
            // two numbers, then "0".
            if (Program.decimalSeparationStr == ".")
            {
                (ControlCenter.currentsettings_KHcurvedsurfaceParameters[setNew] as List<string>).Add("71.99");
                (ControlCenter.currentsettings_KHcurvedsurfaceParameters[setNew] as List<string>).Add("18.068");//18.015 g/mol, density of H2O 0.998 g/cm3: V =m/p
            }
            else
            {
                (ControlCenter.currentsettings_KHcurvedsurfaceParameters[setNew] as List<string>).Add("71,99");
                (ControlCenter.currentsettings_KHcurvedsurfaceParameters[setNew] as List<string>).Add("18,068");//18.015 g/mol, density of H2O 0.998 g/cm3: V =m/p
            }
            (ControlCenter.currentsettings_KHcurvedsurfaceParameters[setNew] as List<string>).Add("0");
                     
            // No gases present at first, and the relative humidity starts as the text "0".
            ControlCenter.currentsettings_gasesPresent.Insert(setNew, new List<string>());
            ControlCenter.currentsettings_initialRelativeHumidity.Insert(setNew, "0");
            
            ControlCenter.currentsettings_redoxCouplePresent.Insert(setNew, new List<string>());
            // The redox list always gets exactly two entries: the unit, "pe" when
            // Program.lastUsingpeForRedoxUnits is true and "Eh" otherwise, then the value "0". The
            // copy method overwrites indices 0 and 1 in place, so it relies on this length.
            ControlCenter.currentsettings_redoxConditions.Insert(setNew, new List<string>());
            //default
            if (Program.lastUsingpeForRedoxUnits == true)
            {
                (ControlCenter.currentsettings_redoxConditions[setNew] as List<string>).Add("pe");
            }
            else
            {
                (ControlCenter.currentsettings_redoxConditions[setNew] as List<string>).Add("Eh");
            }
            (ControlCenter.currentsettings_redoxConditions[setNew] as List<string>).Add("0");
            
            //data speciation options
            ControlCenter.runAqueousSpeciationOnly.Insert(setNew, false);
            // All five speciation flags start false, and the copy method leaves them alone, so a
            // copied set keeps the flags it had before.
            ControlCenter.runAqueousSpeciation.Insert(setNew, false);
            ControlCenter.runSolidSpeciation.Insert(setNew, false);
            ControlCenter.runGasSpeciation.Insert(setNew, false);
            ControlCenter.runRedoxSpeciation.Insert(setNew, false);
            
            //adsorption
            ControlCenter.adsDataListAll.Insert(setNew, new ArrayList());
                
            (ControlCenter.adsDataListAll[setNew] as ArrayList).Add(new List<string>());
            ((ControlCenter.adsDataListAll[setNew] as ArrayList)[0] as List<string>).Add("H(+)");
            ((ControlCenter.adsDataListAll[setNew] as ArrayList)[0] as List<string>).Add("False");
            ((ControlCenter.adsDataListAll[setNew] as ArrayList)[0] as List<string>).Add("0");
            ((ControlCenter.adsDataListAll[setNew] as ArrayList)[0] as List<string>).Add("True");
            ((ControlCenter.adsDataListAll[setNew] as ArrayList)[0] as List<string>).Add("");
            ((ControlCenter.adsDataListAll[setNew] as ArrayList)[0] as List<string>).Add("0");

            (ControlCenter.adsDataListAll[setNew] as ArrayList).Add(new List<string>());
            ((ControlCenter.adsDataListAll[setNew] as ArrayList)[1] as List<string>).Add("OH(-)");
            ((ControlCenter.adsDataListAll[setNew] as ArrayList)[1] as List<string>).Add("False");
            ((ControlCenter.adsDataListAll[setNew] as ArrayList)[1] as List<string>).Add("0");
            ((ControlCenter.adsDataListAll[setNew] as ArrayList)[1] as List<string>).Add("True");
            ((ControlCenter.adsDataListAll[setNew] as ArrayList)[1] as List<string>).Add("");
            ((ControlCenter.adsDataListAll[setNew] as ArrayList)[1] as List<string>).Add("0");                

            // The adsorption table above starts with the same two species as the concentration
            // table, six fields each. The mineral concentration and specific surface area start as
            // the text "0", the model type as "IEx", and both ion exchange collections empty.
            ControlCenter.mineral_conc.Insert(setNew, "0");
            ControlCenter.mineral_SSA.Insert(setNew, "0");
            ControlCenter.modelType.Insert(setNew, "IEx");
            ControlCenter.ionExchangeModelList.Insert(setNew, new List<string>());
            ControlCenter.ionExchangeModel.Insert(setNew, new ArrayList());
                 
            // Symbol settings hold one five-field row per species, named in the first field as in
            // the concentration table, with "False" and "6" as the last two defaults.
            ControlCenter.currentsettings_EditSymbols.Insert(setNew, new ArrayList());
            (ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList).Add(new List<string>());
            ((ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList)[0] as List<string>).Add("H(+)");
            ((ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList)[0] as List<string>).Add("");
            ((ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList)[0] as List<string>).Add("");
            ((ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList)[0] as List<string>).Add("False");
            ((ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList)[0] as List<string>).Add("6");

            (ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList).Add(new List<string>());
            ((ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList)[1] as List<string>).Add("OH(-)");
            ((ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList)[1] as List<string>).Add("");
            ((ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList)[1] as List<string>).Add("");
            ((ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList)[1] as List<string>).Add("False");
            ((ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList)[1] as List<string>).Add("6");
                
            // Curve settings hold one row per species: name, colour name ("Black" or "Blue"), "3"
            // and "Solid".
            ControlCenter.currentsettings_EditCurves.Insert(setNew, new ArrayList());
            (ControlCenter.currentsettings_EditCurves[setNew] as ArrayList).Add(new List<string>());
            ((ControlCenter.currentsettings_EditCurves[setNew] as ArrayList)[0] as List<string>).Add("H(+)");
            ((ControlCenter.currentsettings_EditCurves[setNew] as ArrayList)[0] as List<string>).Add("Black");
            ((ControlCenter.currentsettings_EditCurves[setNew] as ArrayList)[0] as List<string>).Add("3");
            ((ControlCenter.currentsettings_EditCurves[setNew] as ArrayList)[0] as List<string>).Add("Solid");

            (ControlCenter.currentsettings_EditCurves[setNew] as ArrayList).Add(new List<string>());
            ((ControlCenter.currentsettings_EditCurves[setNew] as ArrayList)[1] as List<string>).Add("OH(-)");
            ((ControlCenter.currentsettings_EditCurves[setNew] as ArrayList)[1] as List<string>).Add("Blue");
            ((ControlCenter.currentsettings_EditCurves[setNew] as ArrayList)[1] as List<string>).Add("3");
            ((ControlCenter.currentsettings_EditCurves[setNew] as ArrayList)[1] as List<string>).Add("Solid");
                 
            // These six bool lists start empty; the copy method replaces them with new lists
            // rather than clearing them.
            ControlCenter.currentsettings_ModelReactionGrid_Use.Insert(setNew, new List<bool>());
            ControlCenter.currentsettings_ModelReactionGrid_Gmax.Insert(setNew, new List<bool>());
            ControlCenter.currentsettings_ModelReactionGrid_fitpK.Insert(setNew, new List<bool>());
            ControlCenter.currentsettings_showdata.Insert(setNew, new List<bool>());
            ControlCenter.currentsettings_showcurve.Insert(setNew, new List<bool>());
            ControlCenter.currentsettings_fitdata.Insert(setNew, new List<bool>());
        }

        /// <summary>
        /// Removes index setOld from the same lists that the blank-set insert fills, so sets above
        /// setOld move down by one; after removing set 2 of five, old set 3 becomes set 2. Nothing
        /// here changes ControlCenter.currentSetNumber or any other index held elsewhere.
        /// </summary>
        private void RemoveSetParameters(int setOld)
        {
            // setOld must be below each list's Count. An exception partway down would leave the
            // earlier lists one entry shorter than the later ones, so the lists would no longer
            // line up by index.
            ControlCenter.infoForSet.RemoveAt(setOld);
            ControlCenter.displayUsingH2CO3star.RemoveAt(setOld);
            ControlCenter.ionicStrengthFixed.RemoveAt(setOld);
            ControlCenter.ionicStrengthFixedValue.RemoveAt(setOld);
            ControlCenter.temperature.RemoveAt(setOld);
            ControlCenter.listofOthersAddedCC.RemoveAt(setOld);
            ControlCenter.currentsettings_solidsPptAfterAdsorption.RemoveAt(setOld);
            ControlCenter.concDataListAll.RemoveAt(setOld);
            ControlCenter.currentsettings_titrantInfo.RemoveAt(setOld);
            ControlCenter.currentsettings_solidsPresent.RemoveAt(setOld);  
            ControlCenter.currentsettings_solidspptoptions.RemoveAt(setOld); 
            ControlCenter.currentsettings_solidspptlist.RemoveAt(setOld);
            ControlCenter.currentsettings_initialGasParameters.RemoveAt(setOld); 
            ControlCenter.currentsettings_KHcurvedsurfaceParameters.RemoveAt(setOld);
            ControlCenter.currentsettings_gasesPresent.RemoveAt(setOld);
            ControlCenter.currentsettings_initialRelativeHumidity.RemoveAt(setOld);
            ControlCenter.currentsettings_redoxCouplePresent.RemoveAt(setOld);
            ControlCenter.currentsettings_redoxConditions.RemoveAt(setOld);
            ControlCenter.runAqueousSpeciationOnly.RemoveAt(setOld);
            ControlCenter.runAqueousSpeciation.RemoveAt(setOld);
            ControlCenter.runSolidSpeciation.RemoveAt(setOld);
            ControlCenter.runGasSpeciation.RemoveAt(setOld);
            ControlCenter.runRedoxSpeciation.RemoveAt(setOld);
            ControlCenter.adsDataListAll.RemoveAt(setOld);
            ControlCenter.mineral_conc.RemoveAt(setOld);
            ControlCenter.mineral_SSA.RemoveAt(setOld);
            ControlCenter.modelType.RemoveAt(setOld);
            ControlCenter.ionExchangeModelList.RemoveAt(setOld);
            ControlCenter.ionExchangeModel.RemoveAt(setOld);
            ControlCenter.currentsettings_EditSymbols.RemoveAt(setOld);
            ControlCenter.currentsettings_EditCurves.RemoveAt(setOld);
            ControlCenter.currentsettings_ModelReactionGrid_Use.RemoveAt(setOld);
            ControlCenter.currentsettings_ModelReactionGrid_Gmax.RemoveAt(setOld);
            ControlCenter.currentsettings_ModelReactionGrid_fitpK.RemoveAt(setOld);
            ControlCenter.currentsettings_showdata.RemoveAt(setOld);
            ControlCenter.currentsettings_showcurve.RemoveAt(setOld);
            ControlCenter.currentsettings_fitdata.RemoveAt(setOld);
        }

        /// <summary>
        /// Makes set setNew a copy of set setOld. For each nested collection it clears setNew's
        /// container and refills it from setOld, building a new List&lt;string&gt; for every row,
        /// so the two sets don't share rows afterwards; the strings themselves are shared, which is
        /// harmless since strings can't be changed. setNew must already exist with containers of
        /// the right type, or the as-casts give null and Clear throws. If setOld equals setNew,
        /// each Clear empties the source as well, so those collections come out empty.
        /// </summary>
        private void CopyArrayListParametersToNewSet(int setOld, int setNew)
        {
            
            // The label is the only value changed on copy: "Run A" becomes "copy of: Run A".
            ControlCenter.infoForSet[setNew] = "copy of: " + ControlCenter.infoForSet[setOld];
            ControlCenter.displayUsingH2CO3star[setNew] = ControlCenter.displayUsingH2CO3star[setOld];
            ControlCenter.ionicStrengthFixed[setNew] = ControlCenter.ionicStrengthFixed[setOld];
            ControlCenter.ionicStrengthFixedValue[setNew] = ControlCenter.ionicStrengthFixedValue[setOld];
            // The scalar values above are plain assignments, since they are strings or bools.
            ControlCenter.temperature[setNew] = ControlCenter.temperature[setOld];
            
            (ControlCenter.listofOthersAddedCC[setNew] as ArrayList).Clear();
            // The loop bound is read from setOld on each pass, so it is not affected by the Clear
            // just done on setNew as long as the two indices differ.
            for (int i = 0; i < (ControlCenter.listofOthersAddedCC[setOld] as ArrayList).Count; i++)
            {
                (ControlCenter.listofOthersAddedCC[setNew] as ArrayList).Add(new List<string>());
                for (int j = 0; j < ((ControlCenter.listofOthersAddedCC[setOld] as ArrayList)[i] as List<string>).Count; j++)
                {
                    ((ControlCenter.listofOthersAddedCC[setNew] as ArrayList)[i] as List<string>).Add(((ControlCenter.listofOthersAddedCC[setOld] as ArrayList)[i] as List<string>)[j]);
                }
            }
            
            (ControlCenter.concDataListAll[setNew] as ArrayList).Clear();
            // Copies the concentration table row by row, so any row length is kept: a source with
            // three rows of nine fields gives three new nine-field rows.
            for (int i = 0; i < (ControlCenter.concDataListAll[setOld] as ArrayList).Count; i++)
            {
                (ControlCenter.concDataListAll[setNew] as ArrayList).Add(new List<string>());
                for (int j = 0; j < ((ControlCenter.concDataListAll[setOld] as ArrayList)[i] as List<string>).Count; j++)
                {
                    ((ControlCenter.concDataListAll[setNew] as ArrayList)[i] as List<string>).Add(((ControlCenter.concDataListAll[setOld] as ArrayList)[i] as List<string>)[j]);
                }
            }
            
            (ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList).Clear();
            for (int i = 0; i < (ControlCenter.currentsettings_titrantInfo[setOld] as ArrayList).Count; i++)
            {
                (ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList).Add(new List<string>());
                for (int j = 0; j < ((ControlCenter.currentsettings_titrantInfo[setOld] as ArrayList)[i] as List<string>).Count; j++)
                {
                    ((ControlCenter.currentsettings_titrantInfo[setNew] as ArrayList)[i] as List<string>).Add(((ControlCenter.currentsettings_titrantInfo[setOld] as ArrayList)[i] as List<string>)[j]);
                }
            }
            
            // This flag is assigned directly; the solids list after it is copied row by row like
            // the tables above.
            ControlCenter.currentsettings_solidsPptAfterAdsorption[setNew] = ControlCenter.currentsettings_solidsPptAfterAdsorption[setOld];
            (ControlCenter.currentsettings_solidsPresent[setNew] as ArrayList).Clear();
            for (int i = 0; i < (ControlCenter.currentsettings_solidsPresent[setOld] as ArrayList).Count; i++)
            {
                (ControlCenter.currentsettings_solidsPresent[setNew] as ArrayList).Add(new List<string>());
                for (int j = 0; j < ((ControlCenter.currentsettings_solidsPresent[setOld] as ArrayList)[i] as List<string>).Count; j++)
                {
                    ((ControlCenter.currentsettings_solidsPresent[setNew] as ArrayList)[i] as List<string>).Add(((ControlCenter.currentsettings_solidsPresent[setOld] as ArrayList)[i] as List<string>)[j]);
                }
            }
            
            (ControlCenter.currentsettings_solidspptoptions[setNew] as List<bool>).Clear();
            // The flag list is copied element by element into setNew's existing List<bool>, so it
            // keeps the source's length and order.
            for (int i = 0; i < (ControlCenter.currentsettings_solidspptoptions[setOld] as List<bool>).Count; i++)
            {
                (ControlCenter.currentsettings_solidspptoptions[setNew] as List<bool>).Add((ControlCenter.currentsettings_solidspptoptions[setOld] as List<bool>)[i]);
            }
            
            (ControlCenter.currentsettings_solidspptlist[setNew] as List<string>).Clear();
            for (int i = 0; i < (ControlCenter.currentsettings_solidspptlist[setOld] as List<string>).Count; i++)
            {
                (ControlCenter.currentsettings_solidspptlist[setNew] as List<string>).Add((ControlCenter.currentsettings_solidspptlist[setOld] as List<string>)[i]);
            }

            (ControlCenter.currentsettings_initialGasParameters[setNew] as List<string>).Clear();
            // The gas and Henry's-law parameter lists are flat List<string> collections, so one
            // loop each is enough.
            for (int i = 0; i < (ControlCenter.currentsettings_initialGasParameters[setOld] as List<string>).Count; i++)
            {
                (ControlCenter.currentsettings_initialGasParameters[setNew] as List<string>).Add((ControlCenter.currentsettings_initialGasParameters[setOld] as List<string>)[i]);
            }

            (ControlCenter.currentsettings_KHcurvedsurfaceParameters[setNew] as List<string>).Clear();
            for (int i = 0; i < (ControlCenter.currentsettings_KHcurvedsurfaceParameters[setOld] as List<string>).Count; i++)
            {
                (ControlCenter.currentsettings_KHcurvedsurfaceParameters[setNew] as List<string>).Add((ControlCenter.currentsettings_KHcurvedsurfaceParameters[setOld] as List<string>)[i]);
            }

            (ControlCenter.currentsettings_gasesPresent[setNew] as List<string>).Clear();
            for (int i = 0; i < (ControlCenter.currentsettings_gasesPresent[setOld] as List<string>).Count; i++)
            {
                (ControlCenter.currentsettings_gasesPresent[setNew] as List<string>).Add((ControlCenter.currentsettings_gasesPresent[setOld] as List<string>)[i]);
            }
            // Humidity is a single text value, so it is assigned rather than rebuilt.
            ControlCenter.currentsettings_initialRelativeHumidity[setNew] = ControlCenter.currentsettings_initialRelativeHumidity[setOld];
            
            (ControlCenter.currentsettings_redoxCouplePresent[setNew] as List<string>).Clear();
            // After the redox couples, only indices 0 and 1 of the redox conditions are
            // overwritten, so setNew's list needs at least two entries, which the blank-set insert
            // gives it; any entries past index 1 are not copied.
            for (int i = 0; i < (ControlCenter.currentsettings_redoxCouplePresent[setOld] as List<string>).Count; i++)
            {
                (ControlCenter.currentsettings_redoxCouplePresent[setNew] as List<string>).Add((ControlCenter.currentsettings_redoxCouplePresent[setOld] as List<string>)[i]);
            }

            (ControlCenter.currentsettings_redoxConditions[setNew] as List<string>)[0] = (ControlCenter.currentsettings_redoxConditions[setOld] as List<string>)[0];
            (ControlCenter.currentsettings_redoxConditions[setNew] as List<string>)[1] = (ControlCenter.currentsettings_redoxConditions[setOld] as List<string>)[1];
            
            (ControlCenter.adsDataListAll[setNew] as ArrayList).Clear();
            // The adsorption table is copied the same way as the concentration table: clear, then
            // one new row per source row.
            for (int i = 0; i < (ControlCenter.adsDataListAll[setOld] as ArrayList).Count; i++)
            {
                (ControlCenter.adsDataListAll[setNew] as ArrayList).Add(new List<string>());
                for (int j = 0; j < ((ControlCenter.adsDataListAll[setOld] as ArrayList)[i] as List<string>).Count; j++)
                {
                    ((ControlCenter.adsDataListAll[setNew] as ArrayList)[i] as List<string>).Add(((ControlCenter.adsDataListAll[setOld] as ArrayList)[i] as List<string>)[j]);
                }
            }

            // Mineral concentration, surface area and model type are single values per set, so
            // plain assignment copies them.
            ControlCenter.mineral_conc[setNew] = ControlCenter.mineral_conc[setOld];
            ControlCenter.mineral_SSA[setNew] = ControlCenter.mineral_SSA[setOld];
            ControlCenter.modelType[setNew] = ControlCenter.modelType[setOld];
            
            (ControlCenter.ionExchangeModelList[setNew] as List<string>).Clear();
            // A flat string list, copied item by item after clearing.
            for (int i = 0; i < (ControlCenter.ionExchangeModelList[setOld] as List<string>).Count; i++)
            {
                (ControlCenter.ionExchangeModelList[setNew] as List<string>).Add((ControlCenter.ionExchangeModelList[setOld] as List<string>)[i]);
            }

            (ControlCenter.ionExchangeModel[setNew] as ArrayList).Clear();
            // The ion exchange model is an ArrayList of List<string> rows, so it needs the nested
            // loop.
            for (int i = 0; i < (ControlCenter.ionExchangeModel[setOld] as ArrayList).Count; i++)
            {
                (ControlCenter.ionExchangeModel[setNew] as ArrayList).Add(new List<string>());
                for (int j = 0; j < ((ControlCenter.ionExchangeModel[setOld] as ArrayList)[i] as List<string>).Count; j++)
                {
                    ((ControlCenter.ionExchangeModel[setNew] as ArrayList)[i] as List<string>).Add(((ControlCenter.ionExchangeModel[setOld] as ArrayList)[i] as List<string>)[j]);
                }
            }
            
            (ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList).Clear();
            // Symbol and curve settings are rebuilt row by row, so setNew keeps its own rows even
            // when the source later changes.
            for (int i = 0; i < (ControlCenter.currentsettings_EditSymbols[setOld] as ArrayList).Count; i++)
            {
                (ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList).Add(new List<string>());
                for (int j = 0; j < ((ControlCenter.currentsettings_EditSymbols[setOld] as ArrayList)[i] as List<string>).Count; j++)
                {
                    ((ControlCenter.currentsettings_EditSymbols[setNew] as ArrayList)[i] as List<string>).Add(((ControlCenter.currentsettings_EditSymbols[setOld] as ArrayList)[i] as List<string>)[j]);
                }
            }
            
            (ControlCenter.currentsettings_EditCurves[setNew] as ArrayList).Clear();
            for (int i = 0; i < (ControlCenter.currentsettings_EditCurves[setOld] as ArrayList).Count; i++)
            {
                (ControlCenter.currentsettings_EditCurves[setNew] as ArrayList).Add(new List<string>());
                for (int j = 0; j < ((ControlCenter.currentsettings_EditCurves[setOld] as ArrayList)[i] as List<string>).Count; j++)
                {
                    ((ControlCenter.currentsettings_EditCurves[setNew] as ArrayList)[i] as List<string>).Add(((ControlCenter.currentsettings_EditCurves[setOld] as ArrayList)[i] as List<string>)[j]);
                }
            }
            // These assignments give each set its own List<bool> copy, like the element-by-element
            // copies above, so a change to one set's grid or display flags stays in that set.
            ControlCenter.currentsettings_ModelReactionGrid_Use[setNew] = new List<bool>(ControlCenter.currentsettings_ModelReactionGrid_Use[setOld] as List<bool>);
            ControlCenter.currentsettings_ModelReactionGrid_Gmax[setNew] = new List<bool>(ControlCenter.currentsettings_ModelReactionGrid_Gmax[setOld] as List<bool>);
            ControlCenter.currentsettings_ModelReactionGrid_fitpK[setNew] = new List<bool>(ControlCenter.currentsettings_ModelReactionGrid_fitpK[setOld] as List<bool>);
            ControlCenter.currentsettings_showdata[setNew] = new List<bool>(ControlCenter.currentsettings_showdata[setOld] as List<bool>);
            ControlCenter.currentsettings_showcurve[setNew] = new List<bool>(ControlCenter.currentsettings_showcurve[setOld] as List<bool>);
            ControlCenter.currentsettings_fitdata[setNew] = new List<bool>(ControlCenter.currentsettings_fitdata[setOld] as List<bool>);
        }

        /// <summary>
        /// Works only on the current set: it reads ControlCenter.temperature at
        /// ControlCenter.currentSetNumber and writes one shared static,
        /// ControlCenter.saturatedH2OPartialPressure, which is overwritten on each call.
        /// </summary>
        private void CalculateSaturatedH2OPpRHvalues()
        {
            double celsius = System.Convert.ToDouble(ControlCenter.temperature[ControlCenter.currentSetNumber]);
            // psat stays 0 for temperatures below 0 °C, because neither branch runs, and the
            // stored pressure then comes out as 0.
            double psat = 0;

            if (celsius >= 0 && celsius <= 40)
            {
                // Cubic fit in Celsius for 0 to 40 °C. At 25 °C: 5.018 + 8.080 + 5.115 + 4.882 =
                // 23.095. The other fit holds above 40 °C, and gives about 46.57 at 40 °C, while
                // this one gives about 51.04.
                psat = 5.018 + 0.32321 * celsius + 0.0081847 * celsius * celsius + 0.00031243 * celsius * celsius * celsius;
            }
            else if (celsius > 40)
            {
                // The fit above 40 °C; at 50 °C it gives 6.335 + 33.59 − 52.2175 + 91.36875 ≈
                // 79.08, which the lines below turn into about 11790 Pa and a stored value of
                // 0.1164.
                psat = 6.335 + 0.6718 * celsius - 0.020887 * celsius * celsius + 0.00073095 * celsius * celsius * celsius;
            }

            double R = 8.314462175;//J/mol/K
            // The same temperature text is parsed a second time and shifted to kelvin, so 25 °C
            // gives 298.15 K.
            double Kelvin = System.Convert.ToDouble(ControlCenter.temperature[ControlCenter.currentSetNumber]) + 273.15;
            double mw_H2O = 18.0152;//g/mol

            // Worked example at 25 °C: 23.095 × 8.314462 × 298.15 / 18.0152 ≈ 3178 Pa, and 3178 /
            // 101325 ≈ 0.0314 atm.
            ControlCenter.saturatedH2OPartialPressure = psat * R * Kelvin / mw_H2O / 101325;
            // The result is rounded to four decimals, so at 25 °C the stored value is 0.0314.
            ControlCenter.saturatedH2OPartialPressure = Math.Round(ControlCenter.saturatedH2OPartialPressure, 4);
            
        }
    }
}
