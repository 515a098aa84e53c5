/*
 * Applies or discards the species choices made in this form, writing them into the per-set lists
 * held statically on ControlCenter for the set at currentSetNumber. Done builds three parallel
 * final lists in a fixed order, removes unselected species from the concentration, adsorption and
 * edit-symbol lists along with watched solids that use them, and appends rows for species that are
 * new. It then copies the added-others list into ControlCenter, prunes ion-exchange models that
 * refer to missing species and may add solids to the watch list, before setting doneOnExit and
 * closing. Cancel clears the modified and done flags, the Other button opens a modal dialog and
 * rebuilds the list, and closing the form records its window size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyroZo
{
    public partial class ListOfIonsPresent : System.Windows.Forms.Form
    {
        //needed - for others count

        private void BtnDone_Click(object sender, EventArgs e)
        {
            string est;
            string str1;
            string val1;
            string val;
            string cat;
            bool foundonlist, foundit;
            int count, existnum;
            string existele;
            string existcharge;
            string existCat;
            // existcatList keeps each row's category exactly as it was before the tags are
            // stripped below, one entry per row position, so the re-tagging loop can tell whether
            // a species' category really changed.
            List<string> existcatList = new List<string>();
            bool isChanged;
            //check the current cat
            existcatList.Clear();
            // Each concentration row is a List<string> with the species name at index 0, its
            // charge at index 1 and its category at index 2. This loop strips the inorg and other
            // tags from index 2 so that only other tags remain, for example 'inorg/xyz' becomes
            // 'xyz' and a plain 'other' becomes ''.
            for (int i = 0; i < ((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]).Count; i++)
            {
                existCat = ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[i])[2];
                existcatList.Add(existCat);
                // The form with the slash is removed first so no separator is left behind:
                // 'inorg/xyz' gives 'xyz' rather than '/xyz'.
                if (existCat.Contains("inorg/"))
                {
                    existCat = existCat.Replace("inorg/", "");
                }
                else
                {
                    if (existCat.Contains("inorg"))
                        existCat = existCat.Replace("inorg", "");
                }

                if (existCat.Contains("other/"))
                {
                    existCat = existCat.Replace("other/", "");
                }
                else
                {
                    if (existCat.Contains("other"))
                        existCat = existCat.Replace("other", "");
                }
                ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[i])[2] = existCat;
            }

            // Clear old results
            this.finallistofions_selected.Clear();
            // The three final lists are parallel: entry p of each gives the name, charge text and
            // category tag of the same species.
            this.finallistofions_charge.Clear();
            this.finallistofions_category.Clear();

            //      1. Inorg cation
            for (int i = 0; i < listOfIons_elementsInvolved.Count; i++)
            {
                // listOfIons_selected, listOfIons_toselect and listOfIons_toselectCharge are read
                // at the same index i, bounded by listOfIons_elementsInvolved.Count. The six
                // passes put cations first, then anions, then neutrals, with inorganic species
                // ahead of added others within each group. This pass takes selected species whose
                // charge parses above zero.
                if (Convert.ToBoolean(listOfIons_selected[i]) && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) > 0)
                {
                    est = listOfIons_toselect[i].ToString();
                    str1 = listOfIons_toselectCharge[i].ToString();
                    this.finallistofions_selected.Add(est);
                    this.finallistofions_charge.Add(str1);
                    cat = "inorg";
                    this.finallistofions_category.Add(cat);
                }
            }

            //      2. Others cation added 
            for (int i = 0; i < listofOthersAddedLOIP.Count; i++)
            {
                // Each added-other row holds the name at index 0 and a charge text at index 1. A
                // bare '+' becomes '1', and otherwise the trailing sign is cut, so '2+' gives '2'.
                if (((List<string>)listofOthersAddedLOIP[i])[1].Contains("+"))
                {
                    est = ((List<string>)listofOthersAddedLOIP[i])[0].ToString();
                    str1 = ((List<string>)listofOthersAddedLOIP[i])[1].ToString();
                    if (str1 == "+")
                        str1 = "1";
                    else
                        str1 = str1.Remove(str1.Length - 1); // Remove "+"
                    this.finallistofions_selected.Add(est);
                    this.finallistofions_charge.Add(str1);
                    cat = "other";
                    this.finallistofions_category.Add(cat);
                }
            }

            //      3. Inorg anion
            for (int i = 0; i < listOfIons_elementsInvolved.Count; i++)
            {
                if (Convert.ToBoolean(listOfIons_selected[i]) && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) < 0)
                {
                    est = listOfIons_toselect[i].ToString();
                    str1 = listOfIons_toselectCharge[i].ToString();
                    this.finallistofions_selected.Add(est);
                    this.finallistofions_charge.Add(str1);
                    cat = "inorg";
                    this.finallistofions_category.Add(cat);
                }
            }

            //      4. Others anion added 
            for (int i = 0; i < listofOthersAddedLOIP.Count; i++)
            {
                if (((List<string>)listofOthersAddedLOIP[i])[1].Contains("-"))
                {
                    est = ((List<string>)listofOthersAddedLOIP[i])[0].ToString();
                    str1 = ((List<string>)listofOthersAddedLOIP[i])[1].ToString();
                    // The sign is moved to the front and the trailing sign is then cut by the
                    // shared Remove below: '-' becomes '-1-' and then '-1', while '3-' becomes
                    // '-3-' and then '-3'.
                    if (str1 == "-")
                        str1 = "-1-"; // -1 must come first!
                    else
                        str1 = "-" + str1;
                    str1 = str1.Remove(str1.Length - 1); // Remove "-"
                    this.finallistofions_selected.Add(est);
                    this.finallistofions_charge.Add(str1);
                    cat = "other";
                    this.finallistofions_category.Add(cat);
                }
            }

            //      5. Inorg neutrals
            for (int i = 0; i < listOfIons_elementsInvolved.Count; i++)
            {
                if (Convert.ToBoolean(listOfIons_selected[i]) && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) == 0)
                {
                    est = listOfIons_toselect[i].ToString();
                    str1 = listOfIons_toselectCharge[i].ToString();
                    this.finallistofions_selected.Add(est);
                    this.finallistofions_charge.Add(str1);
                    cat = "inorg";
                    this.finallistofions_category.Add(cat);
                }
            }

            //      6. Others neutrals added 
            for (int i = 0; i < listofOthersAddedLOIP.Count; i++)
            {
                // Added-other neutrals match only the exact text '0', so a charge text with no
                // sign that is written differently, such as '0.0', is picked up by none of the
                // three passes.
                if (((List<string>)listofOthersAddedLOIP[i])[1].ToString() == "0")
                {
                    est = ((List<string>)listofOthersAddedLOIP[i])[0].ToString();
                    str1 = ((List<string>)listofOthersAddedLOIP[i])[1].ToString();
                    this.finallistofions_selected.Add(est);
                    this.finallistofions_charge.Add(str1);
                    cat = "other";
                    this.finallistofions_category.Add(cat);
                }
            }

            // Removes rows whose species is not in the final list, but only when the stripped
            // category is empty, so a row that still carries another tag is kept.
            for (int j = 0; j < ((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]).Count; j++)
            {
                existele = ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[j])[0];
                // The category is trimmed so that one made only of spaces counts as empty here.
                existCat = ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[j])[2].Trim();
                foundit = false;
                for (int p = 0; p < this.finallistofions_selected.Count; p++)
                {
                    // Names are compared with exact string equality, so case or spacing
                    // differences count as different species.
                    if (this.finallistofions_selected[p] == existele)
                    {
                        foundit = true;
                        break;
                    }
                }
                if (!foundit && existCat == "")
                {
                    ((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]).RemoveAt(j);
                    // RemoveAt shifts the following rows down, so j is stepped back to test the
                    // row that moved into this index.
                    j--;
                    //need to remove corresponding Ads model
                    for (int k = 0; k < ((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber]).Count; k++)
                    {
                        // Only the first adsorption row with the same name is removed; the
                        // edit-symbol search below does the same.
                        est = ((List<string>)((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber])[k])[0];
                        if (existele == est)
                        {
                            ((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber]).RemoveAt(k);
                            break;
                        }
                    }
                    //need to remove corresponding edit symbol 
                    for (int k = 0; k < ((ArrayList)ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber]).Count; k++)
                    {
                        est = ((List<string>)((ArrayList)ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber])[k])[0];
                        if (existele == est)
                        {
                            ((ArrayList)ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber]).RemoveAt(k);
                            break;
                        }
                    }
                    
                    /***************start of incorporating watch file for solid spp whenever users delete an ion - July 2019*****************/
                    if (((List<bool>)ControlCenter.currentsettings_solidspptoptions[ControlCenter.currentSetNumber])[0])
                    {
                        // Each watched solid is looked up in masterdb by its name at index 3. Its
                        // reactant names sit at indexes 5, 7, 9 and so on, up to the first entry
                        // ending in ':='. If the removed species is among them, the solid leaves
                        // the watch list, i is stepped back to test the entry that moved into its
                        // place, and the masterdb search for that solid stops.
                        for (int i=0; i < ((List<string>)ControlCenter.currentsettings_solidspptlist[ControlCenter.currentSetNumber]).Count; i++)
                        {
                            est = ((List<string>)ControlCenter.currentsettings_solidspptlist[ControlCenter.currentSetNumber])[i];
                            foundit = false;
                            for (int m=0; m<ControlCenter.masterdb.Count; m++)
                            {
                                str1 = ((List<string>)ControlCenter.masterdb[m])[3];
                                if (str1 == est)
                                {
                                    for (int k=5; k<((List<string>)ControlCenter.masterdb[m]).Count; k+=2)
                                    {
                                        str1 = ((List<string>)ControlCenter.masterdb[m])[k];
                                        if (str1.EndsWith(":="))
                                            break;
                                        else
                                        {
                                            if (str1 == existele)
                                            {
                                                foundit = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (foundit)
                                    {
                                        ((List<string>)ControlCenter.currentsettings_solidspptlist[ControlCenter.currentSetNumber]).RemoveAt(i);
                                        i--;
                                        break;
                                    }
                                    
                                }
                            }
                        }
                    }

                    /***************end of incorporating watch file for solid spp whenever users delete an ion - July 2019***************/

                    ControlCenter.fileWasModified = true;
                }
            }

            // count is read once after the removals, so rows appended in this loop are not
            // searched; a name that appears twice in the final list would therefore be appended
            // twice.
            count = ((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]).Count;
            isChanged = false;
            for (int i = 0; i < this.finallistofions_selected.Count; i++)
            {
                est = this.finallistofions_selected[i];
                existnum = -1;
                for (int j = 0; j < count; j++)
                {
                    if (((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[j])[0] == est)
                    {
                        existnum = j;
                        break;
                    }
                }
                if (existnum > -1)
                {
                    // Update category
                    existCat = ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[existnum])[2];
                    // For an existing row the new tag goes in front of any remaining tag, so a
                    // remainder of 'xyz' with tag 'inorg' gives 'inorg/xyz', and an empty
                    // remainder gives just 'inorg'.
                    if (existCat.Length > 0)
                        existCat = this.finallistofions_category[i] + "/" + ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[existnum])[2];
                    else
                        existCat = this.finallistofions_category[i];
                    ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[existnum])[2] = existCat;
                    // isChanged is set when the category saved before stripping did not already
                    // contain this tag, for example when a species moves from other to inorg.
                    if (!existcatList[existnum].Contains(this.finallistofions_category[i]))
                        isChanged = true;
                }
                else
                {
                    // A new species gets a nine-field concentration row: name, charge, category, a
                    // flag that is 'True' only for H(+) and OH(-), two '0' role fields, 'True' for
                    // act, ' ' for the solid surface and '0' for the solid symbol length.
                    val1 = this.finallistofions_charge[i];
                    cat = this.finallistofions_category[i];
                    ((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]).Add(new List<string>());
                    existnum = ((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]).Count - 1;
                    ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[existnum]).Add(est);
                    ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[existnum]).Add(val1);
                    ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[existnum]).Add(cat);

                    if (est == "H(+)" || est == "OH(-)")
                        ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[existnum]).Add("True");
                    else
                        ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[existnum]).Add("False");

                    ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[existnum]).Add("0");//roles
                    ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[existnum]).Add("0"); //elctric role
                   
                    ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[existnum]).Add("True"); //act
                    ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[existnum]).Add(" "); // solid surface
                    ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[existnum]).Add("0"); // solid symbol length

                    ((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber]).Add(new List<string>());
                    ((List<string>)((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber])[existnum]).Add(est);
                    ((List<string>)((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber])[existnum]).Add("False"); //ads
                    ((List<string>)((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber])[existnum]).Add("0"); //surf value
                    ((List<string>)((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber])[existnum]).Add("True"); // act
                    ((List<string>)((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber])[existnum]).Add(" ");
                    ((List<string>)((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber])[existnum]).Add("0");

                    // The adsorption row (name, 'False', '0', 'True', ' ', '0') is appended and
                    // then addressed through existnum, the index of the new concentration row, so
                    // this relies on the two lists having equal length. The loop then pads the
                    // edit-symbol list until it is as long as the adsorption list.
                    while (((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber]).Count > ((ArrayList)ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber]).Count)
                    {
                        ((ArrayList)ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber]).Add(new List<string>());
                        // Each padded edit-symbol row takes its name from the adsorption row at
                        // the same index, followed by two empty strings, 'False' and '6'.
                        existnum = ((ArrayList)ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber]).Count - 1;
                        existele = ((List<string>)((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber])[existnum])[0];
                        ((List<string>)((ArrayList)ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber])[existnum]).Add(existele);
                        ((List<string>)((ArrayList)ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber])[existnum]).Add("");
                        ((List<string>)((ArrayList)ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber])[existnum]).Add("");
                        ((List<string>)((ArrayList)ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber])[existnum]).Add("False");
                        ((List<string>)((ArrayList)ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber])[existnum]).Add("6");
                    }

                    isChanged = true;
                }
            }

            // The form's added-others list is compared with the stored copy for this set. It
            // counts as changed when nothing is stored yet but the form has rows, when the row
            // counts differ, or when any of the five fields differs at the same position, so a
            // mere reordering also counts as a change.
            bool OtherelementChanged = false;
            if (ControlCenter.listofOthersAddedCC.Count == 0 && listofOthersAddedLOIP.Count > 0)
                OtherelementChanged = true;
            else
                if (ControlCenter.listofOthersAddedCC.Count > 0 && ((ArrayList)ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber]).Count != listofOthersAddedLOIP.Count)
                OtherelementChanged = true;
            else
            {
                for (int i = 0; i < listofOthersAddedLOIP.Count; i++)
                {
                    str1 = ((List<string>)listofOthersAddedLOIP[i])[0];
                    est = ((List<string>)listofOthersAddedLOIP[i])[1];
                    val1 = ((List<string>)listofOthersAddedLOIP[i])[2];
                    existele = ((List<string>)listofOthersAddedLOIP[i])[3];
                    existcharge = ((List<string>)listofOthersAddedLOIP[i])[4];

                    if (((List<string>)((ArrayList)ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber])[i])[0].ToString() != str1 || ((List<string>)((ArrayList)ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber])[i])[1].ToString() != est || ((List<string>)((ArrayList)ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber])[i])[2].ToString() != val1 || ((List<string>)((ArrayList)ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber])[i])[3].ToString() != existele || ((List<string>)((ArrayList)ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber])[i])[4].ToString() != existcharge)
                    {
                        OtherelementChanged = true;
                        break;
                    }
                }
            }

            if (OtherelementChanged)
            {
                ControlCenter.fileWasModified = true;
                ((ArrayList)ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber]).Clear();
                // The stored copy is rebuilt as new row lists holding the five string fields, so
                // it does not share row objects with the form's list.
                for (int i = 0; i < listofOthersAddedLOIP.Count; i++)
                {
                    ((ArrayList)ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber]).Add(new List<string>());
                    str1 = ((List<string>)listofOthersAddedLOIP[i])[0];
                    est = ((List<string>)listofOthersAddedLOIP[i])[1];
                    val1 = ((List<string>)listofOthersAddedLOIP[i])[2];
                    existele = ((List<string>)listofOthersAddedLOIP[i])[3];
                    existcharge = ((List<string>)listofOthersAddedLOIP[i])[4];

                    ((List<string>)((ArrayList)ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber])[i]).Add(str1);
                    ((List<string>)((ArrayList)ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber])[i]).Add(est);
                    ((List<string>)((ArrayList)ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber])[i]).Add(val1);
                    ((List<string>)((ArrayList)ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber])[i]).Add(existele);
                    ((List<string>)((ArrayList)ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber])[i]).Add(existcharge);
                }
            }

            //along with the ion exchange model
            for (int j = 0; j < ((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber]).Count; j++)
            {
                // An ion-exchange model row lists species at indexes 8, 10, 12 and so on, and it
                // is kept only if every one of them names a concentration row. A row with fewer
                // than nine entries never sets foundit and is removed as well.
                foundit = false;
                for (int k = 8; k < ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[j]).Count; k += 2)
                {
                    foundit = false;
                    val = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[j])[k];
                    for (int i = 0; i < ((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]).Count && !foundit; i++)
                    {
                        est = ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[i])[0];
                        if (val == est)
                        {
                            foundit = true;
                        }
                    }
                    if (!foundit)
                        break;
                }
                if (!foundit)
                {
                    ((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber]).RemoveAt(j);
                    ((List<string>)ControlCenter.ionExchangeModelList[ControlCenter.currentSetNumber]).RemoveAt(j);

                    // The three reaction-grid lists are trimmed at the same index. If one of them
                    // is shorter than j+1, the exception is swallowed and any list after it in
                    // this block is left untrimmed.
                    try
                    {
                        ((List<bool>)ControlCenter.currentsettings_ModelReactionGrid_Use[ControlCenter.currentSetNumber]).RemoveAt(j);
                        ((List<bool>)ControlCenter.currentsettings_ModelReactionGrid_Gmax[ControlCenter.currentSetNumber]).RemoveAt(j);
                        ((List<bool>)ControlCenter.currentsettings_ModelReactionGrid_fitpK[ControlCenter.currentSetNumber]).RemoveAt(j);
                    }
                    catch
                    {
                    }
                    // Steps back so the model that shifted into index j is tested next.
                    j--;
                }
            }
            // Species that were added or re-tagged, and a changed others list, also mark the file
            // as modified here.
            if (isChanged || OtherelementChanged)
            {
                ControlCenter.fileWasModified = true;
            }

            // Check solubility options
            if (((List<bool>)ControlCenter.currentsettings_solidspptoptions[ControlCenter.currentSetNumber])[0] && ((List<bool>)ControlCenter.currentsettings_solidspptoptions[ControlCenter.currentSetNumber])[1])
            {
                // When both solid options are on, each species other than H(+), OH(-) and H2O(0)
                // is checked against the user database rows of type 'pKso:='. A solid is watched
                // when the species is one of its reactants and every other reactant except H(+),
                // OH(-), H2O(0) and e(-) is in the concentration list.
                for (int i = 0; i < ((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]).Count; i++)
                {
                    est = ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[i])[0];
                    if (est != "H(+)" && est != "OH(-)" && est != "H2O(0)")
                    {
                        for (int p = 0; p < SelectFile.dbuserdefined.Count; p++)
                        {
                            if (((List<string>)SelectFile.dbuserdefined[p])[1] == "pKso:=")
                            {
                                foundit = false; 
                                foundonlist = true;
                                // Reactants are read at 5, 7, 9 and so on, up to an entry ending
                                // in ':='. foundonlist starts true and turns false only when a
                                // reactant is missing, which also ends the scan. For reactants
                                // H(+), A and B with est equal to A, both flags end true if B is
                                // present; if B is absent, nothing is added.
                                for (int k = 5; k < ((List<string>)SelectFile.dbuserdefined[p]).Count; k += 2)
                                {
                                    str1 = ((List<string>)SelectFile.dbuserdefined[p])[k];
                                    if (str1.EndsWith(":="))
                                        break;

                                    if (foundonlist)
                                    {
                                        if (str1 != "H(+)" && str1 != "OH(-)" && str1 != "H2O(0)" && str1 != "e(-)")
                                        {
                                            foundonlist = false;

                                            for (int j = 0; j < ((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]).Count; j++)
                                            {
                                                if (str1 == ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[j])[0])
                                                {
                                                    foundonlist = true;
                                                    break;
                                                }
                                            }
                                            if (!foundonlist)
                                                break;
                                        }
                                    }

                                    //check reactant use to the watchfile
                                    if (str1 == est)
                                    {
                                        foundit = true;
                                    }
                                }

                                if (foundit && foundonlist)
                                {
                                    foundit = false;
                                    // The watch list is searched first, so a solid named at index
                                    // 3 is added at most once.
                                    for (int j = 0; j < ((List<string>)ControlCenter.currentsettings_solidspptlist[ControlCenter.currentSetNumber]).Count; j++)
                                    {
                                        if (((List<string>)ControlCenter.currentsettings_solidspptlist[ControlCenter.currentSetNumber])[j] == ((List<string>)SelectFile.dbuserdefined[p])[3]) // Compare Solids Phase with database on list
                                        {
                                            foundit = true;
                                            break;
                                        }
                                    }
                                    if (!foundit) //need to add to watch solids list
                                    {
                                        ((List<string>)ControlCenter.currentsettings_solidspptlist[ControlCenter.currentSetNumber]).Add(((List<string>)SelectFile.dbuserdefined[p])[3]);
                                        ControlCenter.fileWasModified = true;
                                    }
                                }
                            }
                        }
                    }
                    
                }
            }

            //if nothing is in the listindex for solid spp, things will not work.
            if (((List<bool>)ControlCenter.currentsettings_solidspptoptions[ControlCenter.currentSetNumber]).Count == 0)
                ((List<bool>)ControlCenter.currentsettings_solidspptoptions[ControlCenter.currentSetNumber])[0] = false;
            //control
            ControlCenter.doneOnExit = true;
            // Close raises FormClosing, which stores the window size before the dialog goes away.
            this.Close();
            
        }

        /// <summary>
        /// This clears the modified flag and the done flag. The Control Center restores the flag it
        /// held before the dialog opened.
        /// </summary>
        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            ControlCenter.fileWasModified = false;
            ControlCenter.doneOnExit = false;
            this.Close();
        }

        private void BtnOther_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the modal dialog, so the rebuild below runs only when the
            // flag is set again while AddOtherComponents is open.
            otheritemsadded_done = false;
            // The button stays pink while the dialog is open. Afterwards it turns green when added
            // others exist, or takes the RGB 220,232,255 color when there are none.
            btnOther.BackColor = System.Drawing.Color.LightPink;
            // The label is hidden only while it still shows its prompt text, but Show after the
            // dialog makes it visible again in every case.
            if (nameOfElement.Text == "click on table below")
                nameOfElement.Hide();

           AddOtherComponents other = new AddOtherComponents();
           other.ShowDialog();
           nameOfElement.Show();

           if (otheritemsadded_done)
           {
               // ConstructIonsSelectedList is called only when the flag came back true, and the
               // flag is reset afterwards.
               ConstructIonsSelectedList();
               otheritemsadded_done = false;
           }

           if (listofOthersAddedLOIP.Count > 0)
               btnOther.BackColor = System.Drawing.Color.LightGreen;
           else
               btnOther.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
        }


        // Store window size if it gets closed
        private void ListOfIonsPresent_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Program.lastWindowSize[1] is an int list for this form: index 0 is 1 when the form
            // is maximized and 0 otherwise, and indexes 1 and 2 hold the width and height. The
            // size is stored only when the form is not maximized, so closing while maximized keeps
            // the last stored size.
            if (WindowState.ToString() == "Maximized")
                ((List<int>)Program.lastWindowSize[1])[0] = 1;
            else
            {
                ((List<int>)Program.lastWindowSize[1])[0] = 0;
                ((List<int>)Program.lastWindowSize[1])[1] = this.Width;
                ((List<int>)Program.lastWindowSize[1])[2] = this.Height;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not from a
            // finalizer, and only when it exists; the Form base then releases everything else.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
