/*
 * Creates the default parameter entry for a new data set across ControlCenter's many parallel
 * per-set lists, where each list holds one element per set and the element at index
 * currentSetNumber describes that set. When no sets exist yet, AddArrayListParametersToNewSet
 * first empties the current and saved lists. It then appends fresh defaults: the set label, flags,
 * concentration rows for H(+) and OH(-), titrant rows, and gas, surface, redox, adsorption, plot
 * symbol and curve settings. Appending happens only when totalNumberOfSets is no greater than
 * currentSetNumber, and the saved copies are extended only while saveFirstRead is true. Most
 * values are stored as strings, with booleans written as "True"/"False" text and some numbers
 * spelled to match Program.decimalSeparationStr.
 */
#region using directives

using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using WinForms = System.Windows.Forms;

#endregion

namespace SyroZo
{
    public partial class ControlCenter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing; it works entirely through the static
        /// ControlCenter lists and this form's savedsettings fields. It reads currentSetNumber,
        /// totalNumberOfSets, saveFirstRead, concDataUnits, Program.decimalSeparationStr and
        /// Program.lastUsingpeForRedoxUnits. Each Add below puts the new set at the end of its list
        /// and then reads it back at index currentSetNumber. The method therefore requires every
        /// list it touches to hold exactly currentSetNumber entries beforehand; otherwise the
        /// indexed reads land on another set's entry or throw ArgumentOutOfRangeException.
        /// </summary>
        private void AddArrayListParametersToNewSet()
        {
            // The label is one-based while currentSetNumber is zero-based: currentSetNumber 0
            // gives "Set #1", and currentSetNumber 4 gives "Set #5". The same string goes into
            // infoForSet and, when saved settings are built, into savedsettings_infoForSet.
            string newSet = "Set #" + (currentSetNumber + 1).ToString();

            // Emptying here is what lets the append step below put the new set at index 0. With
            // totalNumberOfSets 0 and currentSetNumber 0, each Add produces a one-element list
            // whose only element is then read back at [0]. When totalNumberOfSets is above zero
            // nothing is cleared and existing sets keep their data.
            if (totalNumberOfSets == 0)
            {
                // this is the very first set of the very first session
                // no set information to clear yet
                // so clear those parameter variables
                ControlCenter.infoForSet.Clear();
                // displayUsingH2CO3star and ionicStrengthFixed hold one bool per set, while
                // ionicStrengthFixedValue and temperature hold their numbers as strings, so these
                // four are flat per-set lists with no nesting.
                ControlCenter.displayUsingH2CO3star.Clear();
                ControlCenter.ionicStrengthFixed.Clear();
                ControlCenter.ionicStrengthFixedValue.Clear();
                ControlCenter.temperature.Clear();
                ControlCenter.listofOthersAddedCC.Clear();
                // Clear on the outer list drops every set's nested ArrayList of rows at once; the
                // inner row lists are not cleared one by one.
                ControlCenter.concDataListAll.Clear();
                // Titrant info and the solids lists that follow are nested per set in the same
                // way, so a single Clear on each outer list is enough to drop every set.
                ControlCenter.currentsettings_titrantInfo.Clear();
                ControlCenter.currentsettings_solidsPptAfterAdsorption.Clear();
                ControlCenter.currentsettings_solidsPresent.Clear();
                ControlCenter.currentsettings_solidspptoptions.Clear();
                ControlCenter.currentsettings_solidspptlist.Clear();
                ControlCenter.currentsettings_initialGasParameters.Clear();
                ControlCenter.currentsettings_KHcurvedsurfaceParameters.Clear();
                ControlCenter.currentsettings_gasesPresent.Clear();
                ControlCenter.currentsettings_initialRelativeHumidity.Clear();
                ControlCenter.currentsettings_redoxCouplePresent.Clear();
                ControlCenter.currentsettings_redoxConditions.Clear();
                ControlCenter.adsDataListAll.Clear();
                ControlCenter.mineral_conc.Clear();
                ControlCenter.mineral_SSA.Clear();
                ControlCenter.modelType.Clear();
                ControlCenter.ionExchangeModelList.Clear();
                ControlCenter.ionExchangeModel.Clear();
                // All the current-settings lists in this block are reached through the class name,
                // so they are static and shared by every ControlCenter instance in the process.
                ControlCenter.currentsettings_EditSymbols.Clear();
                ControlCenter.currentsettings_EditCurves.Clear();
                ControlCenter.currentsettings_ModelReactionGrid_Use.Clear();
                ControlCenter.currentsettings_ModelReactionGrid_Gmax.Clear();
                ControlCenter.currentsettings_ModelReactionGrid_fitpK.Clear();
                ControlCenter.currentsettings_showdata.Clear();
                ControlCenter.currentsettings_showcurve.Clear();
                ControlCenter.currentsettings_fitdata.Clear();

                // also clear the saved set information
                this.savedsettings_infoForSet.Clear();
                // The saved lists are a mix. Those reached through this are instance fields of the
                // form, while those reached through ControlCenter (titrantInfo,
                // solidsPptAfterAdsorption, the mineral, model and ion exchange lists, and the
                // plot and grid lists) are static. Both kinds are emptied here regardless of
                // saveFirstRead.
                this.savedsettings_displayUsingH2CO3star.Clear();
                this.savedsettings_ionicStrengthFixed.Clear();
                this.savedsettings_ionicStrengthFixedValue.Clear();
                this.savedsettings_temperature.Clear();
                this.savedsettings_listofOthersAddedCC.Clear();
                this.savedsettings_concDataListAll.Clear();
                // savedsettings_titrantInfo sits among instance lists here but is static, so this
                // Clear empties the class-wide list rather than one owned by this form.
                ControlCenter.savedsettings_titrantInfo.Clear();
                this.savedsettings_solidsPresent.Clear();
                ControlCenter.savedsettings_solidsPptAfterAdsorption.Clear();
                this.savedsettings_solidspptoptions.Clear();
                this.savedsettings_solidspptlist.Clear();
                this.savedsettings_initialGasParameters.Clear();
                this.savedsettings_KHcurvedsurfaceParameters.Clear();
                this.savedsettings_gasesPresent.Clear();
                this.savedsettings_initialRelativeHumidity.Clear();
                this.savedsettings_redoxCouplePresent.Clear();
                this.savedsettings_redoxConditions.Clear();
                this.savedsettings_adsDataListAll.Clear();                
                ControlCenter.savedsettings_mineral_conc.Clear();
                ControlCenter.savedsettings_mineral_SSA.Clear();
                ControlCenter.savedsettings_modelType.Clear();
                ControlCenter.savedsettings_ionExchangeModelList.Clear();
                ControlCenter.savedsettings_ionExchangeModel.Clear();
                ControlCenter.savedsettings_EditSymbols.Clear();
                ControlCenter.savedsettings_EditCurves.Clear();
                ControlCenter.savedsettings_ModelReactionGrid_Use.Clear();
                ControlCenter.savedsettings_ModelReactionGrid_Gmax.Clear();
                ControlCenter.savedsettings_ModelReactionGrid_fitpK.Clear();
                ControlCenter.savedsettings_showdata.Clear();
                ControlCenter.savedsettings_showcurve.Clear();
                ControlCenter.savedsettings_fitdata.Clear();
            }

            // Appends only when the current set is new. totalNumberOfSets 2 with currentSetNumber
            // 2 adds "Set #3", while totalNumberOfSets 3 with currentSetNumber 1 skips everything,
            // so set 2's existing entries are not duplicated. After the reset above,
            // totalNumberOfSets 0 with currentSetNumber 0 passes this check.
            if (totalNumberOfSets <= ControlCenter.currentSetNumber)
            {
                // infoForSet receives the set label, and its index is the set number used for
                // every other list in this block.
                ControlCenter.infoForSet.Add(newSet);
                // The default is on; the bool is stored directly, unlike the "True"/"False" text
                // used inside the nested rows below.
                ControlCenter.displayUsingH2CO3star.Add(true);
                ControlCenter.ionicStrengthFixed.Add(true);
                // Both this value and the temperature default of "25" are kept as text, so any
                // reader converts them from string form.
                ControlCenter.ionicStrengthFixedValue.Add("0");
                ControlCenter.temperature.Add("25");
                // Starts as an empty ArrayList for this set; nothing is seeded into it here.
                ControlCenter.listofOthersAddedCC.Add(new ArrayList());
                // Builds a two-row concentration table for the set, one List<string> per species:
                // row 0 is H(+) with charge "1" and row 1 is OH(-) with charge "-1". Each row has
                // nine fields in the order marked by the trailing comments. The as-casts return
                // null if the element at currentSetNumber, or at row 0 or 1, is not of the
                // expected type, and the chained Add then throws NullReferenceException.
                ControlCenter.concDataListAll.Add(new ArrayList());
                (concDataListAll[currentSetNumber] as ArrayList).Add(new List<string>());
                (((concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("H(+)");
                (((concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("1"); // charge
                (((concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("inorg"); // category
                (((concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("True"); // enter conc
                (((concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("0"); // value
                (((concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("0"); // delta value
                (((concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("True"); // react
                (((concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add(" "); // comments
                (((concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("0"); // other number

                (concDataListAll[currentSetNumber] as ArrayList).Add(new List<string>());
                (((concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("OH(-)");
                (((concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("-1"); // charge
                (((concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("inorg"); // category
                (((concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("True"); // enter conc
                (((concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("0"); // value
                (((concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("0"); // delta value
                (((concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("True"); // react
                (((concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add(" "); // comments
                (((concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("0"); // other number
                // Titrant info for a set is an ArrayList of three string rows: row 0 holds six
                // general fields (acid and base switches, volume "30" with unit "mL" and so on),
                // row 1 describes the acid titrant and row 2 the base titrant, with seven fields
                // each. The unit field in rows 1 and 2 copies whatever concDataUnits holds at the
                // time of the call. Because strings are immutable, a later reassignment of
                // concDataUnits does not change sets already created.
                ControlCenter.currentsettings_titrantInfo.Add(new ArrayList());
                (currentsettings_titrantInfo[currentSetNumber] as ArrayList).Add(new List<string>());
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[0] as List<string>).Add("False"); // add acid
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[0] as List<string>).Add("30"); // acid value
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[0] as List<string>).Add("mL"); // acid unit
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[0] as List<string>).Add("False"); // add base
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[0] as List<string>).Add("30"); // basevalue
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[0] as List<string>).Add("True"); // initial aqueous speciation before titrant addition
                (currentsettings_titrantInfo[currentSetNumber] as ArrayList).Add(new List<string>());
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add("acid"); // total  conc
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add("acid"); // species
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add(""); // Do "assuming finite volume"
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add("10"); // molal visible
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add(concDataUnits); // molal units
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add(""); // conc in titrant previously defined (as opposed to typing in)
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add("");

                (currentsettings_titrantInfo[currentSetNumber] as ArrayList).Add(new List<string>());
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add("base"); // total  conc
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add("base"); // species
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add(""); // Do "assuming finite volume"
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add("10"); // molal visible
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add(concDataUnits); // molal units
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add(""); // conc in titrant previously defined (as opposed to typing in)
                (((currentsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add("");
                // One bool per set, defaulting to false.
                ControlCenter.currentsettings_solidsPptAfterAdsorption.Add(false);
                // solidsPresent starts empty for the set; the precipitate options and list below
                // are separate per-set entries.
                ControlCenter.currentsettings_solidsPresent.Add(new ArrayList());
                // Exactly four bool options are seeded, in the order given by the trailing
                // comments, and only the third defaults to true. The list holds bare bools with no
                // names, so each flag is identified only by its position.
                ControlCenter.currentsettings_solidspptoptions.Add(new List<bool>());
                (ControlCenter.currentsettings_solidspptoptions[currentSetNumber] as List<bool>).Add(false); //'Generate an Sl vs. pe + pH plot'
                (ControlCenter.currentsettings_solidspptoptions[currentSetNumber] as List<bool>).Add(false); //'Track total moles of H and O
                (ControlCenter.currentsettings_solidspptoptions[currentSetNumber] as List<bool>).Add(true); //'Force all acids only to react with test solution'
                (ControlCenter.currentsettings_solidspptoptions[currentSetNumber] as List<bool>).Add(false); //'Adjust pH along a buffered pe'
                // Starts with no precipitate species for the set.
                ControlCenter.currentsettings_solidspptlist.Add(new List<string>());
                // Initial gas settings are one flat List<string> of ten positional fields, from
                // the add-gas switch "False" through to "concave". Booleans are stored as
                // "True"/"False" text, the form bool.ToString produces and bool.Parse accepts.
                ControlCenter.currentsettings_initialGasParameters.Add(new List<string>());
                (ControlCenter.currentsettings_initialGasParameters[currentSetNumber] as List<string>).Add("False"); // add an initial gas
                (ControlCenter.currentsettings_initialGasParameters[currentSetNumber] as List<string>).Add("True"); // set to 1 atm
                (ControlCenter.currentsettings_initialGasParameters[currentSetNumber] as List<string>).Add("100"); // initial volume of air
                (ControlCenter.currentsettings_initialGasParameters[currentSetNumber] as List<string>).Add("mL"); // initial volume of air units
                (ControlCenter.currentsettings_initialGasParameters[currentSetNumber] as List<string>).Add("1"); // gas amount logvalue
                (ControlCenter.currentsettings_initialGasParameters[currentSetNumber] as List<string>).Add("True"); // Do not limit gas dissolution
                (ControlCenter.currentsettings_initialGasParameters[currentSetNumber] as List<string>).Add("False"); // Track gas volume
                (ControlCenter.currentsettings_initialGasParameters[currentSetNumber] as List<string>).Add("1"); // K nano value
                (ControlCenter.currentsettings_initialGasParameters[currentSetNumber] as List<string>).Add("µm"); // ithe k of the radius units for K_Henry prime
                (ControlCenter.currentsettings_initialGasParameters[currentSetNumber] as List<string>).Add("concave"); // whether to deerase or increase the KHscalefactor at the nanoscale during sds

                // Five string fields per set: four chosen by the decimal separator test below,
                // then a trailing "0" appended whichever branch runs.
                ControlCenter.currentsettings_KHcurvedsurfaceParameters.Add(new List<string>());
                // The separator test picks between period-marked and comma-marked number text so
                // the stored strings match Program.decimalSeparationStr. The "True" flag in
                // position 1 and the trailing "0" are the same in both branches.
                if (Program.decimalSeparationStr == ".")
                {
                    (ControlCenter.currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("1.00104996006774"); // surface the xshift - default to setting that KH gives 1 at 200 nm
                    (ControlCenter.currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("True"); // whether to use an xhift            
                    (ControlCenter.currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("71.99"); // surface energy
                    (ControlCenter.currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("18.068067"); // surface site density
                }
                else
                {
                    (ControlCenter.currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("1,00104996006774"); // surface the xshift - default to setting that KH gives 1 at 200 nm
                    (ControlCenter.currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("True"); // whether to use an xhift            
                    (ControlCenter.currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("71,99"); // surface energy
                    (ControlCenter.currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("18,06867"); // surface site density
                }                
                (ControlCenter.currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("0");
                // No gases present yet for the new set.
                ControlCenter.currentsettings_gasesPresent.Add(new List<string>());
                // The relative humidity default is the text "0", one string per set.
                ControlCenter.currentsettings_initialRelativeHumidity.Add("0");
                // redoxCouplePresent starts empty for the set.
                ControlCenter.currentsettings_redoxCouplePresent.Add(new List<string>());
                // Two fields per set: the unit keyword, "pe" when Program.lastUsingpeForRedoxUnits
                // is true and "Eh" otherwise, followed by a "0" value.
                ControlCenter.currentsettings_redoxConditions.Add(new List<string>());
                // pe or Eh setting
                if (Program.lastUsingpeForRedoxUnits == true)
                {
                    (ControlCenter.currentsettings_redoxConditions[currentSetNumber] as List<string>).Add("pe");
                }
                else
                {
                    (ControlCenter.currentsettings_redoxConditions[currentSetNumber] as List<string>).Add("Eh");
                }
                (ControlCenter.currentsettings_redoxConditions[currentSetNumber] as List<string>).Add("0"); // pe or Eh log value
                // Five run flags, all false for the new set; this method appends them only to the
                // current lists, with no savedsettings counterpart.
                ControlCenter.runAqueousSpeciationOnly.Add(false);
                ControlCenter.runAqueousSpeciation.Add(false);
                ControlCenter.runSolidSpeciation.Add(false);
                ControlCenter.runGasSpeciation.Add(false);
                ControlCenter.runRedoxSpeciation.Add(false);
                // Adsorption data follows the concentration table with one row each for H(+) and
                // OH(-), but each row has six fields and the use flag is set to "False".
                ControlCenter.adsDataListAll.Add(new ArrayList());
                (adsDataListAll[currentSetNumber] as ArrayList).Add(new List<string>());
                (((adsDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("H(+)"); // species
                (((adsDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("False"); // use
                (((adsDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("0"); // value
                (((adsDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("True"); // scale fixed=True, free=False
                (((adsDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add(""); // site type
                (((adsDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("0"); // other setting

                (adsDataListAll[currentSetNumber] as ArrayList).Add(new List<string>());
                (((adsDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("OH(-)"); // species
                (((adsDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("False"); // use
                (((adsDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("0"); // value
                (((adsDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("True"); // scale fixed=True, free=False
                (((adsDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add(""); // site type
                (((adsDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("0"); // other setting
                // mineral_conc and mineral_SSA both start as the text "0", one string per set.
                ControlCenter.mineral_conc.Add("0");
                ControlCenter.mineral_SSA.Add("0");
                // The model type for a new set is the literal "IEx"; the two ion exchange lists
                // that follow start empty.
                ControlCenter.modelType.Add("IEx");
                ControlCenter.ionExchangeModelList.Add(new List<string>());
                ControlCenter.ionExchangeModel.Add(new ArrayList());
                // Plot symbol rows, one per species in the same H(+) then OH(-) order as the
                // concentration table. Each row has five fields, with the symbol and color fields
                // left blank and a size of "6".
                ControlCenter.currentsettings_EditSymbols.Add(new ArrayList());
                (currentsettings_EditSymbols[currentSetNumber] as ArrayList).Add(new List<string>());
                (((currentsettings_EditSymbols[currentSetNumber]) as ArrayList)[0] as List<string>).Add("H(+)"); // species
                (((currentsettings_EditSymbols[currentSetNumber]) as ArrayList)[0] as List<string>).Add(""); // plot symbol
                (((currentsettings_EditSymbols[currentSetNumber]) as ArrayList)[0] as List<string>).Add(""); // pds color
                (((currentsettings_EditSymbols[currentSetNumber]) as ArrayList)[0] as List<string>).Add("False"); // use different ref ionic activity coefficient
                (((currentsettings_EditSymbols[currentSetNumber]) as ArrayList)[0] as List<string>).Add("6"); // plottable total size

                (currentsettings_EditSymbols[currentSetNumber] as ArrayList).Add(new List<string>());
                (((currentsettings_EditSymbols[currentSetNumber]) as ArrayList)[1] as List<string>).Add("OH(-)"); // species
                (((currentsettings_EditSymbols[currentSetNumber]) as ArrayList)[1] as List<string>).Add(""); // plot symbol
                (((currentsettings_EditSymbols[currentSetNumber]) as ArrayList)[1] as List<string>).Add(""); // pds color
                (((currentsettings_EditSymbols[currentSetNumber]) as ArrayList)[1] as List<string>).Add("False"); // use different ref ionic activity coefficient
                (((currentsettings_EditSymbols[currentSetNumber]) as ArrayList)[1] as List<string>).Add("6"); // plottable total size
                // Curve style rows for the same two species: H(+) is drawn "Black" and OH(-)
                // "Blue", both with thickness "3" and type "Solid".
                ControlCenter.currentsettings_EditCurves.Add(new ArrayList());
                (currentsettings_EditCurves[currentSetNumber] as ArrayList).Add(new List<string>());
                (((currentsettings_EditCurves[currentSetNumber]) as ArrayList)[0] as List<string>).Add("H(+)"); // species
                (((currentsettings_EditCurves[currentSetNumber]) as ArrayList)[0] as List<string>).Add("Black"); // curve color
                (((currentsettings_EditCurves[currentSetNumber]) as ArrayList)[0] as List<string>).Add("3"); // curve thickness
                (((currentsettings_EditCurves[currentSetNumber]) as ArrayList)[0] as List<string>).Add("Solid"); // curve type

                (currentsettings_EditCurves[currentSetNumber] as ArrayList).Add(new List<string>());
                (((currentsettings_EditCurves[currentSetNumber]) as ArrayList)[1] as List<string>).Add("OH(-)"); // species
                (((currentsettings_EditCurves[currentSetNumber]) as ArrayList)[1] as List<string>).Add("Blue"); // curve color
                (((currentsettings_EditCurves[currentSetNumber]) as ArrayList)[1] as List<string>).Add("3"); // curve thickness
                (((currentsettings_EditCurves[currentSetNumber]) as ArrayList)[1] as List<string>).Add("Solid"); // curve type
                // The grid and display lists get an empty List<bool> for the set, so they hold a
                // slot at index currentSetNumber but no per-row flags yet.
                ControlCenter.currentsettings_ModelReactionGrid_Use.Add(new List<bool>());
                ControlCenter.currentsettings_ModelReactionGrid_Gmax.Add(new List<bool>());
                ControlCenter.currentsettings_ModelReactionGrid_fitpK.Add(new List<bool>());
                ControlCenter.currentsettings_showdata.Add(new List<bool>());
                ControlCenter.currentsettings_showcurve.Add(new List<bool>());
                ControlCenter.currentsettings_fitdata.Add(new List<bool>());
                // The saved lists receive a matching default only while saveFirstRead is true.
                // When it is false they are left untouched, so after this method the current lists
                // can hold one more set than the saved ones. The saved rows are built as new
                // objects, not shared with the current lists, so editing one copy does not change
                // the other.
                if (saveFirstRead == true)
                {
                    // if it's the first set, then saved settings are at the blank (new session) default, so create new default here
                    this.savedsettings_infoForSet.Add(newSet);
                    // Same label, flags, ionic strength and temperature defaults as the current
                    // lists, appended so the saved entry also sits at index currentSetNumber.
                    this.savedsettings_displayUsingH2CO3star.Add(true);
                    this.savedsettings_ionicStrengthFixed.Add(true);
                    this.savedsettings_ionicStrengthFixedValue.Add("0");
                    this.savedsettings_temperature.Add("25");
                    this.savedsettings_listofOthersAddedCC.Add(new ArrayList());
                    // Saved concentration table, built field by field with the same nine-field
                    // H(+) and OH(-) rows as the current one.
                    this.savedsettings_concDataListAll.Add(new ArrayList());
                    (savedsettings_concDataListAll[currentSetNumber] as ArrayList).Add(new List<string>());
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("H(+)");
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("1"); // charge
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("inorg"); // category
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("True"); // enter conc
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("0"); // value
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("0"); // delta value
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("True"); // react
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add(" "); // comments
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("0"); // other number

                    (savedsettings_concDataListAll[currentSetNumber] as ArrayList).Add(new List<string>());
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("OH(-)");
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("-1"); // charge
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("inorg"); // category
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("True"); // enter conc
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("0"); // value
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("0"); // delta value
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("True"); // react
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add(" "); // comments
                    (((savedsettings_concDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("0"); // other number
                    // Saved titrant rows repeat the three-row layout and read concDataUnits again
                    // at this point.
                    ControlCenter.savedsettings_titrantInfo.Add(new ArrayList());
                    (savedsettings_titrantInfo[currentSetNumber] as ArrayList).Add(new List<string>());
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[0] as List<string>).Add("False"); // add acid
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[0] as List<string>).Add("30"); // acid value
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[0] as List<string>).Add("mL"); // acid unit
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[0] as List<string>).Add("False"); // add base
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[0] as List<string>).Add("30"); // basevalue
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[0] as List<string>).Add("True"); // initial aqueous speciation before titrant addition
                    (savedsettings_titrantInfo[currentSetNumber] as ArrayList).Add(new List<string>());
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add("acid"); // total  conc
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add("acid"); // species
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add(""); // Do "assuming finite volume"
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add("10"); // molal visible
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add(concDataUnits); // molal units
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add(""); // conc in titrant previously defined (as opposed to typing in)
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[1] as List<string>).Add("");

                    (savedsettings_titrantInfo[currentSetNumber] as ArrayList).Add(new List<string>());
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add("base"); // total  conc
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add("base"); // species
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add(""); // Do "assuming finite volume"
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add("10"); // molal visible
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add(concDataUnits); // molal units
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add(""); // conc in titrant previously defined (as opposed to typing in)
                    (((savedsettings_titrantInfo[currentSetNumber]) as ArrayList)[2] as List<string>).Add("");
                    // The order of appends across different lists does not matter here; only the
                    // order of fields within a single list does.
                    this.savedsettings_solidsPresent.Add(new ArrayList());
                    ControlCenter.savedsettings_solidsPptAfterAdsorption.Add(false);
                    // Same four positional bools as the current options, with only the third set
                    // to true.
                    this.savedsettings_solidspptoptions.Add(new List<bool>());
                    (this.savedsettings_solidspptoptions[currentSetNumber] as List<bool>).Add(false); //'Generate an Sl vs. pe + pH plot'
                    (this.savedsettings_solidspptoptions[currentSetNumber] as List<bool>).Add(false); //'Track total moles of H and O
                    (this.savedsettings_solidspptoptions[currentSetNumber] as List<bool>).Add(true); //'Force all acids only to react with test solution'
                    (this.savedsettings_solidspptoptions[currentSetNumber] as List<bool>).Add(false); //'Adjust pH along a buffered pe'
                    this.savedsettings_solidspptlist.Add(new List<string>());
                    // Saved gas parameters carry the same ten values as the current list, in the
                    // same positions.
                    this.savedsettings_initialGasParameters.Add(new List<string>());
                    (this.savedsettings_initialGasParameters[currentSetNumber] as List<string>).Add("False"); // add an initial gas
                    (this.savedsettings_initialGasParameters[currentSetNumber] as List<string>).Add("True"); // set to 1 atm
                    (this.savedsettings_initialGasParameters[currentSetNumber] as List<string>).Add("100"); // initial volume of air
                    (this.savedsettings_initialGasParameters[currentSetNumber] as List<string>).Add("mL"); // initial volume of air units
                    (this.savedsettings_initialGasParameters[currentSetNumber] as List<string>).Add("1"); // gas amount logvalue
                    (this.savedsettings_initialGasParameters[currentSetNumber] as List<string>).Add("True");
                    (this.savedsettings_initialGasParameters[currentSetNumber] as List<string>).Add("False");
                    (this.savedsettings_initialGasParameters[currentSetNumber] as List<string>).Add("1");
                    (this.savedsettings_initialGasParameters[currentSetNumber] as List<string>).Add("µm");
                    (this.savedsettings_initialGasParameters[currentSetNumber] as List<string>).Add("concave");
                    // Saved surface parameters again take their number text from the decimal
                    // separator test, followed by a trailing "0", giving five fields.
                    this.savedsettings_KHcurvedsurfaceParameters.Add(new List<string>());
                    if (Program.decimalSeparationStr == ".")
                    {
                        (this.savedsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("1.00104996006774");
                        (this.savedsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("True");
                        (this.savedsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("71.99");
                        (this.savedsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("18.068067");
                    }
                    else
                    {
                        (this.savedsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("1,00104996006774");
                        (this.savedsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("True");
                        (this.savedsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("71,99");
                        (this.savedsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("18,068");
                    }                    
                    (this.savedsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>).Add("0");
                    // Empty gas list, "0" humidity and an empty redox couple list, matching the
                    // current defaults.
                    this.savedsettings_gasesPresent.Add(new List<string>());
                    this.savedsettings_initialRelativeHumidity.Add("0");
                    this.savedsettings_redoxCouplePresent.Add(new List<string>());
                    // The redox unit keyword uses the same Program.lastUsingpeForRedoxUnits test
                    // as the current settings, so both copies agree unless the flag changes
                    // between the two checks.
                    this.savedsettings_redoxConditions.Add(new List<string>());
                    // pe or Eh setting
                    if (Program.lastUsingpeForRedoxUnits == true)
                    {
                        (this.savedsettings_redoxConditions[currentSetNumber] as List<string>).Add("pe");
                    }
                    else
                    {
                        (this.savedsettings_redoxConditions[currentSetNumber] as List<string>).Add("Eh");
                    }
                    (this.savedsettings_redoxConditions[currentSetNumber] as List<string>).Add("0"); // pe or Eh log value
                    // Saved adsorption table with the same two six-field rows as the current one.
                    this.savedsettings_adsDataListAll.Add(new ArrayList());
                    (savedsettings_adsDataListAll[currentSetNumber] as ArrayList).Add(new List<string>());
                    (((savedsettings_adsDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("H(+)"); // species
                    (((savedsettings_adsDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("False"); // use
                    (((savedsettings_adsDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("0"); // value
                    (((savedsettings_adsDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("True"); // scale fixed=True, free=False
                    (((savedsettings_adsDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add(""); // site type
                    (((savedsettings_adsDataListAll[currentSetNumber]) as ArrayList)[0] as List<string>).Add("0"); // other setting

                    (savedsettings_adsDataListAll[currentSetNumber] as ArrayList).Add(new List<string>());
                    (((savedsettings_adsDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("OH(-)");
                    (((savedsettings_adsDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("False"); // use
                    (((savedsettings_adsDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("0"); // value
                    (((savedsettings_adsDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("True"); // scale fixed=True, free=False
                    (((savedsettings_adsDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add(""); // site type
                    (((savedsettings_adsDataListAll[currentSetNumber]) as ArrayList)[1] as List<string>).Add("0"); // other setting
                    // Saved mineral, model type and ion exchange defaults; all of these are static
                    // lists.
                    ControlCenter.savedsettings_mineral_conc.Add("0");
                    ControlCenter.savedsettings_mineral_SSA.Add("0");
                    ControlCenter.savedsettings_modelType.Add("IEx");
                    ControlCenter.savedsettings_ionExchangeModelList.Add(new List<string>());
                    ControlCenter.savedsettings_ionExchangeModel.Add(new ArrayList());
                    // Saved plot symbol rows with the same five-field layout and species order.
                    ControlCenter.savedsettings_EditSymbols.Add(new ArrayList());
                    (savedsettings_EditSymbols[currentSetNumber] as ArrayList).Add(new List<string>());
                    (((savedsettings_EditSymbols[currentSetNumber]) as ArrayList)[0] as List<string>).Add("H(+)"); // species
                    (((savedsettings_EditSymbols[currentSetNumber]) as ArrayList)[0] as List<string>).Add(""); // plot symbol
                    (((savedsettings_EditSymbols[currentSetNumber]) as ArrayList)[0] as List<string>).Add(""); // pds color
                    (((savedsettings_EditSymbols[currentSetNumber]) as ArrayList)[0] as List<string>).Add("False"); // use different ref ionic activity coefficient
                    (((savedsettings_EditSymbols[currentSetNumber]) as ArrayList)[0] as List<string>).Add("6"); // plottable total size

                    (savedsettings_EditSymbols[currentSetNumber] as ArrayList).Add(new List<string>());
                    (((savedsettings_EditSymbols[currentSetNumber]) as ArrayList)[1] as List<string>).Add("OH(-)"); // species
                    (((savedsettings_EditSymbols[currentSetNumber]) as ArrayList)[1] as List<string>).Add(""); // plot symbol
                    (((savedsettings_EditSymbols[currentSetNumber]) as ArrayList)[1] as List<string>).Add(""); // pds color
                    (((savedsettings_EditSymbols[currentSetNumber]) as ArrayList)[1] as List<string>).Add("False"); // use different ref ionic activity coefficient
                    (((savedsettings_EditSymbols[currentSetNumber]) as ArrayList)[1] as List<string>).Add("6"); // plottable total size
                    // Saved curve rows with the same colors, thickness and line type.
                    ControlCenter.savedsettings_EditCurves.Add(new ArrayList());
                    (savedsettings_EditCurves[currentSetNumber] as ArrayList).Add(new List<string>());
                    (((savedsettings_EditCurves[currentSetNumber]) as ArrayList)[0] as List<string>).Add("H(+)"); // species
                    (((savedsettings_EditCurves[currentSetNumber]) as ArrayList)[0] as List<string>).Add("Black"); // curve color
                    (((savedsettings_EditCurves[currentSetNumber]) as ArrayList)[0] as List<string>).Add("3"); // curve thickness
                    (((savedsettings_EditCurves[currentSetNumber]) as ArrayList)[0] as List<string>).Add("Solid"); // curve type

                    (savedsettings_EditCurves[currentSetNumber] as ArrayList).Add(new List<string>());
                    (((savedsettings_EditCurves[currentSetNumber]) as ArrayList)[1] as List<string>).Add("OH(-)"); // species
                    (((savedsettings_EditCurves[currentSetNumber]) as ArrayList)[1] as List<string>).Add("Blue"); // curve color
                    (((savedsettings_EditCurves[currentSetNumber]) as ArrayList)[1] as List<string>).Add("3"); // curve thickness
                    (((savedsettings_EditCurves[currentSetNumber]) as ArrayList)[1] as List<string>).Add("Solid"); // curve type
                    // Last of the saved appends: empty bool lists for the grid and display
                    // settings, so each saved list built in this branch also has an entry at index
                    // currentSetNumber.
                    ControlCenter.savedsettings_ModelReactionGrid_Use.Add(new List<bool>());
                    ControlCenter.savedsettings_ModelReactionGrid_Gmax.Add(new List<bool>());
                    ControlCenter.savedsettings_ModelReactionGrid_fitpK.Add(new List<bool>());
                    ControlCenter.savedsettings_showdata.Add(new List<bool>());
                    ControlCenter.savedsettings_showcurve.Add(new List<bool>());
                    ControlCenter.savedsettings_fitdata.Add(new List<bool>());
                }
            }
        }
    }
}
