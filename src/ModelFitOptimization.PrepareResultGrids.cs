/*
 * Builds the header rows for each result table of the fit, refilling the form's shared lists from
 * the current set's species, components, ionic-strength settings and ion-exchange reactions. Each
 * table is a pair of string lists: row 0 holds column labels and row 1 holds units. Every table
 * ends with an "LC" column. The method also works out which activity-coefficient column each
 * species reads, by grouping species on distinct positive z² values. It also works out which
 * species and ratios feed each component's adsorption analysis. All of this reads the species and
 * component lists, so they must be filled before the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyroZo {
    public partial class ModelFitOptimization : Form {
        private void PreparealloftheODdatagrids() {
            // Each grid starts as two empty rows, one for labels and one for the matching units,
            // so both rows must grow in step.
            speciationgridConcentration.Clear();
            speciationgridConcentration.Add(new List<string>());
            speciationgridConcentration.Add(new List<string>());
            speciationgridpHIf.Clear();
            speciationgridpHIf.Add(new List<string>());
            speciationgridpHIf.Add(new List<string>());
            // The max % ∆c grid has only fixed columns: the percentage and the species it belongs
            // to.
            speciationgrid_maxPercentdc.Clear();
            speciationgrid_maxPercentdc.Add(new List<string>());
            speciationgrid_maxPercentdc.Add(new List<string>());
            (speciationgrid_maxPercentdc[0] as List<string>).Add("max % ∆c");
            (speciationgrid_maxPercentdc[1] as List<string>).Add("%");
            (speciationgrid_maxPercentdc[0] as List<string>).Add("by species");
            (speciationgrid_maxPercentdc[1] as List<string>).Add(" ");
            (speciationgridpHIf[0] as List<string>).Add("pH");
            (speciationgridpHIf[1] as List<string>).Add(" ");
            // Only the label changes with the fixed flag; column 1 is ionic strength either way,
            // which the f-column lookup below relies on by starting at column 2.
            if (ControlCenter.ionicStrengthFixed[ControlCenter.currentSetNumber] == false) {
                (speciationgridpHIf[0] as List<string>).Add("Ionic Strength");
            }
            else {
                (speciationgridpHIf[0] as List<string>).Add("Ionic Strength, fixed");
            }

            (speciationgridpHIf[1] as List<string>).Add("mol/L");
            // Both lists are rebuilt together: entry n of the headers is a species index stored as
            // text, and entry n of the f-values is that column's starting value.
            listcomponent_fvalueHeaders.Clear();
            listcomponent_fvalues.Clear();
            // f columns are made when ionic strength is computed, or when it is fixed at a
            // positive value; with a fixed value of zero or less none are added, and every species
            // later gets -1 as its f column.
            if (ControlCenter.ionicStrengthFixed[ControlCenter.currentSetNumber] == false || (ControlCenter.ionicStrengthFixed[ControlCenter.currentSetNumber] == true && Convert.ToDouble(ControlCenter.ionicStrengthFixedValue[ControlCenter.currentSetNumber]) > 0)) {
                List<double> fvaluesingridheaders = new List<double>();
                fvaluesingridheaders.Clear();
                double z2 = 0;
                double z2value = 0;
                double maxz2value = 0;
                // Finds the largest z² so that one more than it can serve as an upper bound that
                // no value reaches.
                for (int k = 0; k < listspecies_z2Value.Count; k++) {
                    double dk = listspecies_z2Value[k];
                    if (dk > maxz2value) {
                        maxz2value = dk;
                    }
                }
                maxz2value = maxz2value + 1;
                // Selection by repeated scan: each pass picks the smallest z² strictly above the
                // last one taken, giving distinct positive z² values in ascending order. Because
                // z2 starts at 0, neutral species never get a column. Example: z² = [1, 4, 0, 1]
                // gives bound 5; pass one picks 1 at index 0, pass two picks 4 at index 1, and
                // later passes find nothing new.
                for (int i = 0; i < listspecies_z2Value.Count; i++) {
                    double currentvalue = maxz2value;
                    int indx = 0;
                    for (int j = 0; j < listspecies_z2Value.Count; j++) {
                        double dj = listspecies_z2Value[j];
                        // The comparisons are strict, so among equal values the first index is
                        // kept, and the header points to the first species with that z².
                        if (dj > z2 && dj < currentvalue) {
                            z2value = dj;
                            currentvalue = dj;
                            indx = j;
                        }
                    }
                    // When a pass finds nothing above z2, z2value still holds the previous pick,
                    // so this check stops it being added twice.
                    bool alreadydefined = false;
                    for (int g = 0; g < fvaluesingridheaders.Count; g++) {
                        if (z2value == fvaluesingridheaders[g]) {
                            alreadydefined = true;
                        }
                    }
                    if (!alreadydefined) {
                        fvaluesingridheaders.Add(z2value);
                        // The species index is kept as text and read back with Convert.ToInt16
                        // below.
                        listcomponent_fvalueHeaders.Add(indx.ToString());
                        z2 = z2value;
                    }
                }
                // Each stored index becomes a label built from that species' charge string,
                // dropping the first character when it contains a minus, so a charge string "-2"
                // gives "f, for z = ±2".
                for (int i = 0; i < listcomponent_fvalueHeaders.Count; i++) {
                    int indx = Convert.ToInt16(listcomponent_fvalueHeaders[i]);
                    string speciesstring = listspecies_zValue[indx].ToString();
                    if (speciesstring.Contains("-")) {
                        speciesstring = speciesstring.Substring(1);
                    }
                    speciesstring = "±" + speciesstring;
                    speciesstring = "f, for z = " + speciesstring;
                    (speciationgridpHIf[0] as List<string>).Add(speciesstring);
                    (speciationgridpHIf[1] as List<string>).Add(" ");
                    // Every f value starts at "1" here.
                    listcomponent_fvalues.Add("1");
                }
            }
            // This runs after the f headers and before "LC" is appended, so every column from
            // index 2 on is an f header. Each species gets the grid column of its charge, or -1
            // when no header matches, appended one per species in species order.
            for (int i = 0; i < listspecies_ID.Count; i++) {
                string speciesstring = listspecies_zValue[i];
                bool foundithere = false;
                if (speciesstring.Contains("-")) {
                    speciesstring = speciesstring.Substring(1);
                }
                for (int j = 2; j < (speciationgridpHIf[0] as List<string>).Count; j++) {
                    string headerstring = (speciationgridpHIf[0] as List<string>)[j];
                    // The prefix "f, for z = ±" is 12 characters, so this leaves only the charge
                    // magnitude, which is compared with the species' charge stripped the same way.
                    headerstring = headerstring.Substring(12);
                    if (speciesstring == headerstring) {
                        listspecies_fcolumnreference.Add(j);
                        foundithere = true;
                        break;
                    }
                }
                if (!foundithere) {
                    listspecies_fcolumnreference.Add(-1);
                }
            }
            // Concentration labels: H(+) and OH(-) go in parentheses. A solid or liquid goes in
            // braces when its index is past the number of concentration-data entries for the
            // current set. Every other species goes in square brackets.
            for (int j = 0; j < listspecies_ID.Count; j++) {
                string speciesoneID = "[" + listspecies_ID[j] + "]";
                string speciesoneIDone = "(" + listspecies_ID[j] + ")";
                string speciesoneIDonec = "{" + listspecies_ID[j] + "}";
                bool itisasolid = false;
                // Species IDs ending in "(s)" or "(ℓ)" count as solids here.
                if (listspecies_ID[j].EndsWith("(s)") || listspecies_ID[j].EndsWith("(ℓ)")) {
                    itisasolid = true;
                }
                if (listspecies_ID[j] == "H(+)" || listspecies_ID[j] == "OH(-)") {
                    (speciationgridConcentration[0] as List<string>).Add(speciesoneIDone);
                }
                else if (j > (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count - 1 && itisasolid != false) {
                    (speciationgridConcentration[0] as List<string>).Add(speciesoneIDonec);
                }
                else {
                    (speciationgridConcentration[0] as List<string>).Add(speciesoneID);
                }
            }
            (speciationgridConcentration[0] as List<string>).Add("LC");
            (speciationgridpHIf[0] as List<string>).Add("LC");
            (speciationgridpHIf[1] as List<string>).Add(" ");//serve as ID for saying there is no more to fill
            // Per-component tables: one two-row analysis header and one raw-data entry per
            // component, plus parallel adsorption lists holding species indices and their rates.
            dataanalysisArrayList.Clear();
            listRawDataInOriginalUnits.Clear();
            listadsorptionlist_dataanalysis.Clear();
            listadsorptionrate_dataanalysis.Clear();
            // Both positions default to 0, so if neither H(+) nor OH(-) is a component they stay
            // equal, and the H-to-OH copy after the loop does nothing.
            int hposition = 0;
            int oposition = 0;
            for (int j = 0; j < listcomponent_ID.Count; j++) {
                if (listcomponent_ID[j] == "H(+)") {
                    hposition = j;
                }
                else if (listcomponent_ID[j] == "OH(-)") {
                    oposition = j;
                }
                // Index j of these lists is component j, so they are appended in the same order as
                // listcomponent_ID.
                dataanalysisArrayList.Add(new ArrayList());
                // Unlike the analysis header, the raw-data entry is a flat list of label then
                // unit, using adsDataUnits rather than mol/L.
                listRawDataInOriginalUnits.Add(new ArrayList());
                (dataanalysisArrayList[j] as ArrayList).Add(new List<string>());
                (dataanalysisArrayList[j] as ArrayList).Add(new List<string>());
                ((dataanalysisArrayList[j] as ArrayList)[0] as List<string>).Add("pH");
                ((dataanalysisArrayList[j] as ArrayList)[1] as List<string>).Add("");
                ((dataanalysisArrayList[j] as ArrayList)[0] as List<string>).Add("Data");
                ((dataanalysisArrayList[j] as ArrayList)[1] as List<string>).Add("mol/L");
                (listRawDataInOriginalUnits[j] as ArrayList).Add("Data");
                (listRawDataInOriginalUnits[j] as ArrayList).Add(adsDataUnits);
                ((dataanalysisArrayList[j] as ArrayList)[0] as List<string>).Add("Model Values");
                ((dataanalysisArrayList[j] as ArrayList)[1] as List<string>).Add("mol/L");
                ((dataanalysisArrayList[j] as ArrayList)[0] as List<string>).Add("Model Error");
                ((dataanalysisArrayList[j] as ArrayList)[1] as List<string>).Add("mol/L");
                ((dataanalysisArrayList[j] as ArrayList)[0] as List<string>).Add("Model Error²");
                ((dataanalysisArrayList[j] as ArrayList)[1] as List<string>).Add("(mol/L)²");
                ((dataanalysisArrayList[j] as ArrayList)[0] as List<string>).Add("LC");
                ((dataanalysisArrayList[j] as ArrayList)[1] as List<string>).Add("");
                // Each component gets an empty species-index list and a matching rate list;
                // entries at the same position belong together.
                listadsorptionlist_dataanalysis.Add(new List<int>());
                listadsorptionrate_dataanalysis.Add(new List<double>());
                // Only ion-exchange reactions whose row is checked in column 1 of the parameter
                // grid add to the adsorption lists.
                for (int i = 0; i < (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count; i++) {
                    if (Convert.ToBoolean(dataGridIonAdsModelParameters[1, i].Value) == true) {
                        // Entry 3 of a reaction holds a number, either plain or as a fraction
                        // "a/b" split at the first slash, so "1/2" parses as 0.5; entry 2 names
                        // the species looked up in the species list below.
                        string valuestring = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[3];
                        double overallz;
                        string upperportion, lowerportion;
                        if (valuestring.Contains("/")) {
                            upperportion = valuestring.Substring(0, valuestring.IndexOf("/"));
                            lowerportion = valuestring.Substring(valuestring.IndexOf("/") + 1);
                            overallz = Convert.ToDouble(upperportion) / Convert.ToDouble(lowerportion);
                        }
                        else {
                            overallz = Convert.ToDouble(valuestring);
                        }
                        string firstspecies = (((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>))[2];
                        // Checks name/value pairs: first the pair at 0 and 1, then pairs at 8 and
                        // 9, 10 and 11, and so on, because g jumps to 6 and then steps by 2,
                        // skipping entries 2 to 7. The loop stops at the first pair naming this
                        // component.
                        for (int g = 0; g < ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Count - 1; g = g + 2) {
                            string secondspecies = (((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>))[g];
                            if (listcomponent_ID[j] == secondspecies) {
                                valuestring = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[g + 1];
                                double currentz;
                                if (valuestring.Contains("/")) {
                                    upperportion = valuestring.Substring(0, valuestring.IndexOf("/"));
                                    lowerportion = valuestring.Substring(valuestring.IndexOf("/") + 1);
                                    currentz = Convert.ToDouble(upperportion) / Convert.ToDouble(lowerportion);
                                }
                                else {
                                    currentz = Convert.ToDouble(valuestring);
                                }
                                // The rate is minus this pair's value over entry 3; for example,
                                // entry 3 "1" and a pair value "2" give -2. overallz is reused for
                                // the result, and the break after this match means it is not
                                // divided again.
                                overallz = -currentz / overallz;
                                for (int k = 0; k < listspecies_ID.Count; k++) {
                                    // An OH(-) component's share is recorded under H(+) with its
                                    // sign flipped; if that species is already listed for H(+),
                                    // its existing rate is set to 0 instead.
                                    if (listspecies_ID[k] == firstspecies && j == oposition && j != hposition) {
                                        bool exists = false;
                                        for (int q = 0; q < (listadsorptionlist_dataanalysis[hposition] as List<int>).Count; q++) {
                                            if ((listadsorptionlist_dataanalysis[hposition] as List<int>)[q] == k) {
                                                (listadsorptionrate_dataanalysis[hposition] as List<double>)[q] = 0;
                                                exists = true;
                                                break;
                                            }
                                        }
                                        if (!exists) {
                                            (listadsorptionlist_dataanalysis[hposition] as List<int>).Add(k);
                                            (listadsorptionrate_dataanalysis[hposition] as List<double>).Add(-overallz);
                                        }
                                        // Only the first species with a matching ID is used.
                                        break;
                                    }
                                    else if (listspecies_ID[k] == firstspecies) {
                                        (listadsorptionlist_dataanalysis[j] as List<int>).Add(k);
                                        (listadsorptionrate_dataanalysis[j] as List<double>).Add(overallz);
                                        break;
                                    }
                                }
                                break;
                            }
                            if (g == 0) {
                                g = 6;
                            }
                        }
                    }
                }
            }
            // Every H(+) adsorption entry is mirrored onto OH(-) with the opposite sign; the
            // hposition != oposition test skips this when the two positions coincide. Example: an
            // H(+) rate of 2 is added to OH(-) as -2.
            for (int k = 0; hposition != oposition && k < (listadsorptionlist_dataanalysis[hposition] as List<int>).Count; k++) {
                double currentz = -(listadsorptionrate_dataanalysis[hposition] as List<double>)[k];
                (listadsorptionlist_dataanalysis[oposition] as List<int>).Add((listadsorptionlist_dataanalysis[hposition] as List<int>)[k]);
                (listadsorptionrate_dataanalysis[oposition] as List<double>).Add(currentz);
            }
            // Total-solids header: pH, then one mol/L column per component in component order,
            // then LC.
            listcomponent_fpH_totalsolidsconc.Clear();
            listcomponent_fpH_totalsolidsconc.Add(new List<string>());
            listcomponent_fpH_totalsolidsconc.Add(new List<string>());
            (listcomponent_fpH_totalsolidsconc[0] as List<string>).Add("pH");
            (listcomponent_fpH_totalsolidsconc[1] as List<string>).Add("");
            for (int i = 0; i < listcomponent_ID.Count; i++) {
                string speciesstring = listcomponent_ID[i];
                (listcomponent_fpH_totalsolidsconc[0] as List<string>).Add(speciesstring);
                (listcomponent_fpH_totalsolidsconc[1] as List<string>).Add("mol/L");
            }
            (listcomponent_fpH_totalsolidsconc[0] as List<string>).Add("LC");
            (listcomponent_fpH_totalsolidsconc[1] as List<string>).Add("");
            // Gas tables are rebuilt only when gases can exist; otherwise their previous contents
            // are left as they are.
            if (gasesCanExist) {
                listcomponent_fpH_totalgasesconc.Clear();
                listcomponent_fpH_totalgasesconc.Add(new List<string>());
                listcomponent_fpH_totalgasesconc.Add(new List<string>());
                (listcomponent_fpH_totalgasesconc[0] as List<string>).Add("pH");
                (listcomponent_fpH_totalgasesconc[1] as List<string>).Add("");
                for (int i = 0; i < listcomponent_ID.Count; i++) {
                    string speciesstring = listcomponent_ID[i];
                    (listcomponent_fpH_totalgasesconc[0] as List<string>).Add(speciesstring);
                    (listcomponent_fpH_totalgasesconc[1] as List<string>).Add("mol/L");
                }
                (listcomponent_fpH_totalgasesconc[0] as List<string>).Add("LC");
                (listcomponent_fpH_totalgasesconc[1] as List<string>).Add("");
                speciationgridGases.Clear();
                speciationgridGases.Add(new List<string>());
                speciationgridGases.Add(new List<string>());
                (speciationgridGases[0] as List<string>).Add("pH");
                (speciationgridGases[1] as List<string>).Add("");
                // Each gas species, found by its "(g)" suffix, gets two columns under the same
                // label, one in mol/L and one in atm. These are followed by the inert gas pair and
                // the total pressure and volume columns.
                for (int i = 0; i < listspecies_ID.Count; i++) {
                    string speciesstring = listspecies_ID[i];
                    if (speciesstring.EndsWith("(g)")) {
                        (speciationgridGases[0] as List<string>).Add(speciesstring);
                        (speciationgridGases[1] as List<string>).Add("mol/L");
                        (speciationgridGases[0] as List<string>).Add(speciesstring);
                        (speciationgridGases[1] as List<string>).Add("atm.");
                    }
                }
                (speciationgridGases[0] as List<string>).Add("inert");
                (speciationgridGases[1] as List<string>).Add("mol/L");
                (speciationgridGases[0] as List<string>).Add("inert");
                (speciationgridGases[1] as List<string>).Add("atm.");
                (speciationgridGases[0] as List<string>).Add("total P");
                (speciationgridGases[1] as List<string>).Add("atm.");
                (speciationgridGases[0] as List<string>).Add("total V");
                (speciationgridGases[1] as List<string>).Add("Liters");

                (speciationgridGases[0] as List<string>).Add("LC");
                (speciationgridGases[1] as List<string>).Add("");
            }
            // The reduced and oxidized total headers share one component loop, so both get
            // identical component columns.
            listcomponent_fpH_totalreducedconc.Clear();
            listcomponent_fpH_totalreducedconc.Add(new List<string>());
            listcomponent_fpH_totalreducedconc.Add(new List<string>());
            (listcomponent_fpH_totalreducedconc[0] as List<string>).Add("pH");
            (listcomponent_fpH_totalreducedconc[1] as List<string>).Add("");
            listcomponent_fpH_totaloxidizedconc.Clear();
            listcomponent_fpH_totaloxidizedconc.Add(new List<string>());
            listcomponent_fpH_totaloxidizedconc.Add(new List<string>());
            (listcomponent_fpH_totaloxidizedconc[0] as List<string>).Add("pH");
            (listcomponent_fpH_totaloxidizedconc[1] as List<string>).Add("");
            for (int i = 0; i < listcomponent_ID.Count; i++) {
                string speciesstring = listcomponent_ID[i];
                (listcomponent_fpH_totalreducedconc[0] as List<string>).Add(speciesstring);
                (listcomponent_fpH_totalreducedconc[1] as List<string>).Add("mol/L");
                (listcomponent_fpH_totaloxidizedconc[0] as List<string>).Add(speciesstring);
                (listcomponent_fpH_totaloxidizedconc[1] as List<string>).Add("mol/L");
            }
            (listcomponent_fpH_totalreducedconc[0] as List<string>).Add("LC");
            (listcomponent_fpH_totalreducedconc[1] as List<string>).Add("");
            (listcomponent_fpH_totaloxidizedconc[0] as List<string>).Add("LC");
            (listcomponent_fpH_totaloxidizedconc[1] as List<string>).Add("");

            // Unlike the other grids, row 1 here holds each species' solid-use mode as text rather
            // than a unit, taken from its code in listspecies_labelHowIsSolidUsed. Codes 8 and 9
            // both read "redox only", and any code outside 1 to 10 gives an empty label.
            listspecies_logSI.Clear();
            listspecies_logSI.Add(new List<string>());
            listspecies_logSI.Add(new List<string>());
            for (int i = 0; i < listspecies_ID.Count; i++) {
                string speciesstring = listspecies_ID[i];
                (listspecies_logSI[0] as List<string>).Add(speciesstring);
                if (listspecies_labelHowIsSolidUsed[i] == 1) {
                    (listspecies_logSI[1] as List<string>).Add("added infinite");
                }
                else if (listspecies_labelHowIsSolidUsed[i] == 2) {
                    (listspecies_logSI[1] as List<string>).Add("added");
                }
                else if (listspecies_labelHowIsSolidUsed[i] == 3) {
                    (listspecies_logSI[1] as List<string>).Add("allowed");
                }
                else if (listspecies_labelHowIsSolidUsed[i] == 4) {
                    (listspecies_logSI[1] as List<string>).Add("not allowed");
                }
                else if (listspecies_labelHowIsSolidUsed[i] == 5) {
                    (listspecies_logSI[1] as List<string>).Add("added infinite+redox");
                }
                else if (listspecies_labelHowIsSolidUsed[i] == 6) {
                    (listspecies_logSI[1] as List<string>).Add("added + redox");
                }
                else if (listspecies_labelHowIsSolidUsed[i] == 7) {
                    (listspecies_logSI[1] as List<string>).Add("allowed + redox");
                }
                else if (listspecies_labelHowIsSolidUsed[i] == 8) {
                    (listspecies_logSI[1] as List<string>).Add("redox only");
                }
                else if (listspecies_labelHowIsSolidUsed[i] == 9) {
                    (listspecies_logSI[1] as List<string>).Add("redox only");
                }
                else if (listspecies_labelHowIsSolidUsed[i] == 10) {
                    (listspecies_logSI[1] as List<string>).Add("redox added infinite");
                }
                else {
                    (listspecies_logSI[1] as List<string>).Add("");
                }
            }
            (listspecies_logSI[0] as List<string>).Add("LC");
            (listspecies_logSI[1] as List<string>).Add("");
        }
    }
}
