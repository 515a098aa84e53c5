using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        // this function retrieves diagram data for making the pepH dropdown menu for the pepH diagram
        private void PrepThepHpeDiagramMenu()
        {
            // Builds the pH diagram element menu and, in step with it,
            // listpepHmenuItems_crosslist: entry k of the crosslist holds the species indices for
            // menu item k. Order matters: leading components first, then the gas entry, then the
            // solid entry, then an empty list for "user defined", matching the order items are
            // added to cmbBxpepHElement.
            List<int> temp = new List<int>();
            temp.Clear();
            listpepHmenuItems_crosslist.Clear();

            string componentname;
            string speciesname;
            int nmenus = 0;
            int y;
            int crosslistindex;
            bool insertthis;

            bool usegas = false;
            bool usesolid = false;

            // go through all components that cross-link with the exchange reaction to find H+ or other element
            for (int index1 = 0; index1 < componentlist_coupleditems.Count; index1++)
            {
                // if any components cross-link with the exchange reaction, list the first (leading) one.
                if (((List<int>)componentlist_coupleditems[index1]).Count > 0)
                {
                    componentname = listspecies_ID[((List<int>)componentlist_coupleditems[index1])[0]];

                    //you don't reset cross-link pK values for H+/e-, they are always shown
                    if (componentname != "H(+)" && componentname != "OH(-)" && componentname != "H2O(0)" && componentname != "e(-)")
                    {
                        cmbBxpepHElement.Items.Add(componentname);
                        // temp keeps the componentlist_coupleditems index behind each added menu
                        // item, so the crosslist built below lines up with the menu entries for
                        // leading components.
                        temp.Add(index1);
                    }
                }
            }

            // check to see if there are more than 1 gas, if so then add gas option for pH diagram
            for (int index1 = 0; index1 < listspecies_ID.Count; index1++)
            {
                if (listspecies_ID[index1].EndsWith("(g)"))
                {
                    nmenus++;
                }
            }
            // The gas option is offered only when two or more species end in "(g)"; a single gas
            // gets no menu entry.
            if (nmenus > 1)
            {
                cmbBxpepHElement.Items.Add("show only gases");
                usegas = true;
            }

            //check to see if there are solids, if so then add solids option for pH diagram
            // species MUST be used somewhere in the model for the species to be considered
            nmenus = 0;
            for (int index1 = 0; index1 < listspecies_ID.Count; index1++)
            {
                //get species name
                speciesname = listspecies_ID[index1];

                // if this species is a solid or liquid
                if (speciesname.EndsWith("(s)") || speciesname.EndsWith("(ℓ)"))
                {
                    // and if the species is used in the model
                    if (listspecies_useAds[index1] || listspecies_usedb[index1])
                    {
                        //10-16-2013 labelHowSolidIsUsedInModel = 4 is the "do not use" option in the compute screen
                        if (listspecies_labelHowIsSolidUsed[index1] != 4)
                        {
                            // A solid or liquid counts only if it is used for adsorption or in the
                            // database and its how-used label is not 4; the later crosslist pass
                            // applies the same test, so the menu entry is never paired with an
                            // empty list just because of these filters.
                            nmenus++;
                        }
                    }
                }
            }

            //  if there are solids in there, then check the boxes in the menus
            if (nmenus > 0)
            {
                cmbBxpepHElement.Items.Add("show only solids");
                usesolid = true;
            }

            //add user-defined option to this menu
            cmbBxpepHElement.Items.Add("user defined");
            // Index 0 is the first leading component, or "show only gases", "show only solids" or
            // "user defined" if no component was listed, because at least "user defined" is always
            // present.
            cmbBxpepHElement.SelectedIndex = 0;

            // find shared components for each cross-link
            nmenus = -1;
            for (int index1 = 0; index1 < temp.Count; index1++)
            {
                int index2 = ((List<int>)temp)[index1];

                // add new list item to store any component potentially cross-linked at this pH given the listed components
                listpepHmenuItems_crosslist.Add(new List<int>());
                nmenus++;

                // go through all components cross-linked at this pH
                for (int index3 = 0; index3 < ((List<int>)componentlist_coupleditems[index2]).Count; index3++)
                {
                    // this species is a component that cross-links on listed element
                    int index4 = ((List<int>)componentlist_coupleditems[index2])[index3];

                    //get species name
                    speciesname = listspecies_ID[altSpeciesID[index4]];

                    // if this species is a solid or liquid and not used in model
                    //10-16-2013 labelHowSolidIsUsedInModel = 4 is the "do not use" option in the compute screen
                    if ((speciesname.EndsWith("(s)") || speciesname.EndsWith("(ℓ)")) && listspecies_labelHowIsSolidUsed[altSpeciesID[index4]] == 4)
                    {
                        // don't add this solid to the list
                        insertthis = false;
                    }
                    // if this species is a gas and we want to see system at constant composition
                    else if (speciesname.EndsWith("(g)") && gasVolumeIsInfinite)
                    {
                        // don't add this gas to the list
                        insertthis = false;
                    }
                    else
                    {
                        // species should be shown
                        insertthis = true;
                    }

                    // after meausing if this component should be inserted, insert it
                    if (insertthis == true)
                    {
                        // Indices below the component count are components, so every species with
                        // a nonzero stoichiometric coefficient for that component is gathered;
                        // higher indices are added directly as a species.
                        if (index4 < listcomponent_ID.Count)
                        {
                            // go through all species
                            for (int index5 = 0; index5 < listspecies_ID.Count; index5++)
                            {
                                // returns the stoichiometric coefficient of species and component respectively
                                string stoichcoeff = speciesXcomponent[index5, index4];

                                //get species name
                                speciesname = listspecies_ID[altSpeciesID[index5]];

                                // if this species is a solid or liquid and not used in model
                                //10-16-2013 labelHowSolidIsUsedInModel = 4 is the "do not use" option in the compute screen
                                if ((speciesname.EndsWith("(s)") || speciesname.EndsWith("(ℓ)")) && listspecies_labelHowIsSolidUsed[altSpeciesID[index5]] == 4)
                                {
                                    // don't add this solid to the list
                                    insertthis = false;
                                }
                                // if this species is a gas and we want to see system at constant composition
                                else if (speciesname.EndsWith("(g)") && gasVolumeIsInfinite)
                                {
                                    // don't add this gas to the list
                                    insertthis = false;
                                }
                                // as long as h2co3 isn't requested
                                else if (ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber] && listspecies_ID[altSpeciesID[index5]] == "H2CO3(0)")
                                {
                                    // When the set is displayed with the H2CO3* convention,
                                    // H2CO3(0) itself is left off the list.
                                    insertthis = false;
                                }
                                else
                                {
                                    // species should be shown
                                    insertthis = true;
                                }

                                // if the matrix has anything other than a zero for its stoich coeff
                                if (stoichcoeff != "0")
                                {
                                    // and the species should be included
                                    if (insertthis == true)
                                    {
                                        // add the component's species with an active stoich coeff 
                                        ((List<int>)listpepHmenuItems_crosslist[nmenus]).Add(altSpeciesID[index5]);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // otherwise, if this is actually a species of the component to start with
                            // add the component's species with an active stoich coeff 
                            ((List<int>)listpepHmenuItems_crosslist[nmenus]).Add(altSpeciesID[index4]);
                        }
                    }
                }

                // make sure there are no repeat species in this cross-link list
                for (int index3 = 0; index3 < ((List<int>)listpepHmenuItems_crosslist[nmenus]).Count; index3++)
                {
                    // Removes later duplicates and keeps first occurrences in order, e.g. [3, 5,
                    // 3, 7, 5] becomes [3, 5, 7]; index4 is stepped back after RemoveAt so the
                    // element shifted into that slot is still checked.
                    y = ((List<int>)listpepHmenuItems_crosslist[nmenus])[index3];
                    for (int index4 = index3 + 1; index4 < ((List<int>)listpepHmenuItems_crosslist[nmenus]).Count; index4++)
                    {
                        crosslistindex = ((List<int>)listpepHmenuItems_crosslist[nmenus])[index4];
                        if (y == crosslistindex)
                        {
                            ((List<int>)listpepHmenuItems_crosslist[nmenus]).RemoveAt(index4);
                            index4--;
                        }
                    }
                }
            }

            // add gases to pH diagram menu items
            if (usegas == true)
            {
                // add new list item to store any gas or all gases potentially cross-linked
                listpepHmenuItems_crosslist.Add(new List<int>());
                // The gas list is appended after all component lists, so its position matches
                // "show only gases" in the menu.
                nmenus = listpepHmenuItems_crosslist.Count - 1;

                // go through all species
                for (int index1 = 0; index1 < listspecies_ID.Count; index1++)
                {
                    // if the species is a gas
                    if (listspecies_ID[index1].EndsWith("(g)") == true && altSpeciesID[index1] == index1)
                    {
                        // Only gases whose altSpeciesID maps to themselves are taken, and H2O(g)
                        // is always left out.
                        if (listspecies_ID[index1] != "H2O(g)")
                        {
                            // add the species to the cross-list
                            ((List<int>)listpepHmenuItems_crosslist[nmenus]).Add(index1);
                        }
                    }
                }
            }

            // add solids to pH diagram menu items
            if (usesolid == true)
            {
                // add new list item to store any solid or all solids used in the model
                listpepHmenuItems_crosslist.Add(new List<int>());
                // The solid list follows the gas list, matching the order of "show only solids" in
                // the menu.
                nmenus = listpepHmenuItems_crosslist.Count - 1;

                // go through all species
                for (int index1 = 0; index1 < listspecies_ID.Count; index1++)
                {
                    // if the species is a solid
                    if (listspecies_ID[index1].EndsWith("(s)") || listspecies_ID[index1].EndsWith("(ℓ)"))
                    {
                        // AND IS USED IN CREATING THE MODEL
                        //10-16-2013 labelHowSolidIsUsedInModel = 4 is the "do not use" option in the compute screen
                        if (listspecies_labelHowIsSolidUsed[index1] != 4 && altSpeciesID[index1] == index1)
                        {
                            if (listspecies_useAds[index1] == true || listspecies_usedb[index1] == true)
                            {
                                // add the species to the cross-list
                                ((List<int>)listpepHmenuItems_crosslist[nmenus]).Add(index1);
                            }
                        }
                    }
                }
            }

            // add a user-defined option to this list at the end
            listpepHmenuItems_crosslist.Add(new List<int>());
        }

        // makes the cross-nk parameters used for compute, calcs, and pH diagram
        private void MakecrosslinkParameters()
        {
            // Rebuilds the pK and Gmax cross-link index lists for the current set from the stored
            // setting strings; both lists are emptied first so repeated calls do not stack links.
            crosslinkpK.Clear();
            crosslinkGmax.Clear();

            List<int> temp = new List<int>();
            List<string> temp1 = new List<string>();

            bool errorOccurred = false;
            int crosslinkcounter = 0;

            int nlistedspecies = (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count;
            // With fewer than two listed species no cross-link is possible; the lists stay empty
            // and the checkbox text and state are left unchanged.
            if (nlistedspecies < 2)
            {
                return;
            }

            string scs;
            string sce;
            int sindex = 0;

            for (int index1 = 0; index1 < nlistedspecies; index1++)
            {
                // One list per listed species, so crosslinkpK[k] and crosslinkGmax[k] can be
                // filled by species position.
                crosslinkpK.Add(new List<int>());
                crosslinkGmax.Add(new List<int>());
            }

            // create pK cross-links
            for (int index2 = 0; index2 < ControlCenter.currentsettings_crosslinkpK.Count; index2++)
            {
                temp.Clear();
                scs = (string)ControlCenter.currentsettings_crosslinkpK[index2];

                // Each setting string starts with a one-based set number before the first '.';
                // only strings for the current set (currentSetNumber + 1) are used. A string with
                // no '.' makes Substring throw.
                if (Convert.ToInt16(scs.Substring(0, scs.IndexOf("."))) == ControlCenter.currentSetNumber + 1)
                {
                    // get all of the species
                    while (scs.Contains("="))
                    {
                        // get next species in string
                        sce = scs.Substring(0, scs.IndexOf("=")).Trim();
                        // Each "set.species" term before '=' keeps only the part after '.', here
                        // read as a one-based species number.
                        sce = sce.Substring(sce.IndexOf(".") + 1).Trim();

                        // trim input session
                        scs = scs.Substring(scs.IndexOf("=") + 1);

                        // interpret species number
                        sindex = Convert.ToInt16(sce);

                        // if the number is = to or lower than the number of specie sin dataset
                        if (sindex < nlistedspecies + 1)
                        {
                            // return the zero-based index
                            temp.Add(sindex);
                        }
                        else
                        {
                            // A species number above the species count marks the whole cross-link
                            // setup as invalid; it is cleared after both loops.
                            errorOccurred = true;
                        }
                    }

                    // get last species
                    scs = scs.Substring(scs.IndexOf(".") + 1).Trim();

                    // interpret last species and return the index
                    sindex = Convert.ToInt16(scs);

                    // if the number is = to or lower than the number of specie sin dataset
                    if (sindex < nlistedspecies + 1)
                    {
                        // return the zero-based index
                        temp.Add(sindex);
                    }
                    else
                    {
                        // The last term follows the final '=' and also has no trailing '='.
                        errorOccurred = true;
                    }


                    // create a list of all reactions for each component
                    for (int index1 = 0; index1 < temp.Count; index1++)
                    {
                        // for this species
                        sindex = ((List<int>)temp)[index1];

                        // for all species in this reaction
                        for (int index3 = 0; index3 < temp.Count; index3++)
                        {
                            // do not add species to its own crosslinking rxn and don't get any species index > # species in dataset
                            if (sindex != ((List<int>)temp)[index3] && sindex < nlistedspecies + 1)
                            {
                                // add this crosslinking species to this species' crosslinking list
                                ((List<int>)crosslinkpK[sindex - 1]).Add(temp[index3] - 1);
                            }
                        }
                    }


                    crosslinkcounter++;
                }
            }

            // create gmax cross-links
            for (int index2 = 0; index2 < ControlCenter.currentsettings_crosslinkGmax.Count; index2++)
            {
                temp.Clear();
                temp1.Clear();
                scs = (string)ControlCenter.currentsettings_crosslinkGmax[index2];

                // if this cross-link is for this set
                if (Convert.ToInt16(scs.Substring(0, scs.IndexOf("."))) == ControlCenter.currentSetNumber + 1)
                {
                    // get all of the species
                    while (scs.Contains("="))
                    {
                        // get next species in string
                        sce = scs.Substring(0, scs.IndexOf("=")).Trim();
                        // Gmax terms are matched by component name against the first entry of each
                        // listed species, not by number.
                        sce = sce.Substring(sce.IndexOf(".") + 1).Trim();

                        // trim session 
                        scs = scs.Substring(scs.IndexOf("=") + 1);

                        // interpret species number
                        // now find this component in the set's component list
                        //human index already includeds this component
                        // for listed species, determine if the species is in this set's 
                        // available components
                        sindex = nlistedspecies + 1;
                        for (int index3 = 0; index3 < (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count; index3++)
                        {
                            if (((List<string>)(ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[index3])[0] == sce)
                            {
                                sindex = index3;
                                // If no name matches, sindex stays above the species count, so an
                                // unknown name is flagged below.
                                break;
                            }
                        }

                        // if the number is = to or lower than the number of species in dataset
                        if (sindex < nlistedspecies + 1)
                        {
                            // return the zero-based index
                            temp.Add(sindex);
                            // temp1 keeps the names, in step with the zero-based positions in
                            // temp.
                            temp1.Add(sce);
                        }
                        else
                        {
                            errorOccurred = true;
                        }
                    }

                    // get last species
                    sce = scs.Substring(scs.IndexOf(".") + 1).Trim();
                    sindex = nlistedspecies + 1;

                    // now find this component in the set's component list
                    // for listed species, determine if the species is in this set's 
                    // available components
                    for (int index3 = 0; index3 < (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count; index3++)
                    {
                        if (((List<string>)(ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[index3])[0] == sce)
                        {
                            sindex = index3;
                            break;
                        }
                    }

                    // if the number is = to or lower than the number of species in dataset
                    if (sindex < nlistedspecies + 1)
                    {
                        // return the zero-based index
                        temp.Add(sindex);
                        temp1.Add(sce);
                    }
                    else
                    {
                        errorOccurred = true;
                    }

                    // create a list of all reactions for each component
                    for (int index1 = 0; index1 < temp1.Count; index1++)
                    {
                        // for this species
                        sce = (string)temp1[index1];

                        // go through all cross-linked species
                        // for all species in this reaction
                        for (int index3 = 0; index3 < (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count; index3++)
                        {
                            string componentname = ((List<string>)(ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[index3])[0];
                            if (componentname == sce)
                            {
                                // Gmax links are stored zero-based by model position, unlike the
                                // pK parsing above which converts from one-based.
                                for (int index5 = 0; index5 < temp.Count; index5++)
                                {
                                    // get the component name
                                    componentname = ((List<string>)(ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[temp[index5]])[0];

                                    // do not add species to its own crosslinking rxn
                                    if (componentname != sce)
                                    {
                                        // add this crosslinking species to this species' crosslinking list
                                        ((List<int>)crosslinkGmax[index3]).Add((int)temp[index5]);
                                    }
                                }
                            }
                        }
                    }

                    crosslinkcounter++;
                }
            }

            // if there is a problem trim all cross-links - they can be reentered
            if (errorOccurred == true)
            {
                // Any out-of-range term throws away every cross-link, including the stored
                // settings for all sets, and unchecks the box so the user re-enters them.
                crosslinkpK.Clear();
                crosslinkGmax.Clear();
                crosslinkcounter = 0;
                ControlCenter.currentsettings_crosslinkGmax.Clear();
                ControlCenter.currentsettings_crosslinkpK.Clear();
                ckbxCrossLink.Checked = false;
            }

            // The checkbox caption shows how many cross-link strings applied to the current set.
            ckbxCrossLink.Text = "Cross-Link Rxns. (" + crosslinkcounter.ToString() + ")";

            // make sure the box is unchecked if a dataset doesn't exist
            if (crosslinkcounter == 0)
            {
                ckbxCrossLink.Checked = false;
                // When no cross-link applies, the box is unchecked and ignoreedits is reset before
                // leaving.
                ignoreedits = false;
                return;
            }
        }

        // reads the adsorption data, subtracts blank if selected, and plots the data
        private void ReadandinsertAdsorptiondatapoints()
        {
            string hbdo1;
            string hbdo2;
            string symbolid;

            double x;
            double y;

            int i;

            // Min X starts at 14 and max X at 0 so the first pH read replaces them; Y bounds start
            // at 0, so the Y range always includes zero.
            double graphMinimumX = 14;
            double graphMaximumX = 0;
            double graphMinimumY = 0;
            double graphMaximumY = 0;

            listadsorbedcomponent_symbol.Clear();
            listadsorbedcomponent_symbolname.Clear();
            listadsorbedcomponent_symbolsolidfill.Clear();
            listadsorbedcomponent_color.Clear();
            listadsorbedcomponent_symbolsize.Clear();
            listadsorbedcomponent_linewidth.Clear();
            listadsorbedcomponent_linedash.Clear();
            listadsorbedcomponent_averagevalue.Clear();
            listadsorbedcomponent_Ndatapoints.Clear();
            listadsorbedcomponent_Used.Clear();

            // tr counts hidden rows so far; the fit grid lists only shown rows, so grid row =
            // index1 - tr.
            int tr = 0;
            int j;

            adsorptionDataExists = false;
            for (int index1 = 0; index1 < listadsorbedcomponent_showFitRow.Count; index1++)
            {
                symbolid = listadsorbedcomponent_ID[index1];

                // it is possible that no edits have ever been made to the symbols
                if ((ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList).Count - 1 < index1)
                {
                    (ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList).Add(new List<string>());
                    ((ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList)[index1] as List<string>).Add(listcomponent_ID[index1]);
                    ((ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList)[index1] as List<string>).Add("○");
                    ((ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList)[index1] as List<string>).Add("Circle");
                    ((ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList)[index1] as List<string>).Add("False");
                    ((ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList)[index1] as List<string>).Add("6");
                }

                if (listadsorbedcomponent_showFitRow[index1] == true)
                {
                    // One curve is added per component, shown or hidden, so pointSetAdsorption[j]
                    // with j = index1 stays aligned with the component lists.
                    j = index1;
                    listadsorbedcomponent_Used.Add(true);

                    // add unplotted data set for points
                    pointSetAdsorptionData.Add(new PointPairList());
                    // The curve's connecting line is hidden so only the points appear.
                    pointSetAdsorption.Add(zgModelFit.AddCurve("", (PointPairList)pointSetAdsorptionData[pointSetAdsorptionData.Count - 1], Color.Black, SymbolType.Circle));
                    ((pointSetAdsorption[j] as LineItem).Line).IsVisible = false;

                    // if this is a real symbol or not
                    hbdo1 = ((List<string>)(ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList)[index1])[1].Trim();
                    hbdo2 = ((List<string>)(ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList)[index1])[2].Trim();

                    // A missing symbol character or name falls back to an open circle.
                    if ((hbdo1 == "") || (hbdo2 == ""))
                    {

                        listadsorbedcomponent_symbol.Add("○");
                        listadsorbedcomponent_symbolname.Add("Circle");
                    }
                    else
                    {
                        listadsorbedcomponent_symbol.Add(((List<string>)(ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList)[index1])[1]);
                        listadsorbedcomponent_symbolname.Add(((List<string>)(ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList)[index1])[2]);
                    }

                    listadsorbedcomponent_symbolsolidfill.Add(Convert.ToBoolean(((List<string>)(ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList)[index1])[3]));
                    listadsorbedcomponent_symbolsize.Add(((List<string>)(ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList)[index1])[4]);

                    listadsorbedcomponent_averagevalue.Add(0);
                    listadsorbedcomponent_Ndatapoints.Add(0);

                    // read in the data
                    i = 0;
                    double sumY = 0;
                    // Points are read only when the grid's fourth column is checked and the stored
                    // point count is positive.
                    if (Convert.ToBoolean(dataGridAdsorptionDataToShowFit[3, index1 - tr].Value) &&
                        Convert.ToInt32(((List<string>)(ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[index1])[2]) > 0)
                    {
                        // Item 5 of the data row is the blank, added to every measured value
                        // before unit conversion.
                        double inputBlank = Convert.ToDouble(((List<string>)(ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[index1])[5]);

                        // From item 6 the row holds (pH, value) pairs; stopping at Count - 1 keeps
                        // index + 1 in range if an odd item is left over.
                        for (int index = 6; index < ((List<string>)(ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[index1]).Count - 1; index += 2)
                        {
                            hbdo1 = ((List<string>)(ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[index1])[index].Trim();
                            hbdo2 = ((List<string>)(ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[index1])[index + 1].Trim();

                            // Pairs with either half blank are skipped and do not count toward the
                            // average.
                            if (hbdo1 != "" && hbdo2 != "")
                            {
                                // pH
                                x = Convert.ToDouble(hbdo1);

                                // mass concentration in mol/L
                                y = adsRawDataConversionTomolperLiter * (Convert.ToDouble(hbdo2) + inputBlank);
                                // y = conversion × (value + blank); e.g. value 2.0, blank 0.5 and
                                // factor 0.001 give 0.0025 mol/L.
                                sumY += y;
                                i += 1;
                                ((CurveItem)(pointSetAdsorption[j] as LineItem)).AddPoint(x, y);

                                // min and max pH values
                                if (x < graphMinimumX)
                                {
                                    graphMinimumX = x;
                                }

                                if (x > graphMaximumX)
                                {
                                    graphMaximumX = x;
                                }

                                // min and max conc values
                                if (y < graphMinimumY)
                                {
                                    graphMinimumY = y;
                                }

                                if (y > graphMaximumY)
                                {
                                    graphMaximumY = y;
                                }
                            }
                        }

                        // The average is set only when at least one point was read, so there is
                        // never a division by zero; otherwise it stays 0.
                        if (i > 0)
                        {
                            // this is used to calc average conc
                            listadsorbedcomponent_averagevalue[index1] = sumY / i;
                            // The count passes through Int16, so more than 32767 points would
                            // overflow.
                            listadsorbedcomponent_Ndatapoints[index1] = (int)Convert.ToInt16(i);
                            adsorptionDataExists = true;
                        }
                    }
                }
                else
                {
                    // Hidden components still get placeholder entries in every list so indices
                    // keep matching the component order.
                    tr++;

                    // points dataset
                    pointSetAdsorptionData.Add(new PointPairList());
                    pointSetAdsorption.Add(zgModelFit.AddCurve("", (PointPairList)pointSetAdsorptionData[pointSetAdsorptionData.Count - 1], Color.Black, SymbolType.Circle));

                    listadsorbedcomponent_symbol.Add("");
                    listadsorbedcomponent_symbolname.Add("");
                    listadsorbedcomponent_symbolsolidfill.Add(false);
                    listadsorbedcomponent_symbolsize.Add("");
                    listadsorbedcomponent_linewidth.Add("3");
                    listadsorbedcomponent_linedash.Add(DashStyle.Solid);

                    listadsorbedcomponent_averagevalue.Add(0);
                    listadsorbedcomponent_Ndatapoints.Add(0);
                    listadsorbedcomponent_Used.Add(false);

                    // make the color for the static add data
                    hbdo2 = listadsorbedcomponent_ID[index1];

                    // for listed species, determine if the species is in this set's 
                    // available components
                    i = listadsorbedcomponent_color.Count;
                    // H(+), H2O(0) and e(-) are always black and OH(-) always dark red, whatever
                    // their position.
                    if (hbdo2 != "H(+)" && hbdo2 != "OH(-)" && hbdo2 != "H2O(0)" && hbdo2 != "e(-)")
                    {
                        if (i % 10 == 0)
                        {
                            listadsorbedcomponent_color.Add(Color.CadetBlue);
                        }
                        else if (i % 10 == 1)
                        {
                            listadsorbedcomponent_color.Add(Color.Brown);
                        }
                        else if (i % 10 == 2)
                        {
                            listadsorbedcomponent_color.Add(Color.Blue);
                        }
                        else if (i % 10 == 3)
                        {
                            listadsorbedcomponent_color.Add(Color.DarkRed);
                        }
                        else if (i % 10 == 4)
                        {
                            listadsorbedcomponent_color.Add(Color.Green);
                        }
                        else if (i % 10 == 5)
                        {
                            listadsorbedcomponent_color.Add(Color.DarkOrange);
                        }
                        else if (i % 10 == 6)
                        {
                            listadsorbedcomponent_color.Add(Color.DarkSeaGreen);
                        }
                        else if (i % 10 == 7)
                        {
                            listadsorbedcomponent_color.Add(Color.SeaGreen);
                        }
                        else if (i % 10 == 8)
                        {
                            listadsorbedcomponent_color.Add(Color.Olive);
                        }
                        else if (i % 10 == 9)
                        {
                            listadsorbedcomponent_color.Add(Color.Gray);
                        }
                    }
                    else if (hbdo2 == "OH(-)")
                    {
                        listadsorbedcomponent_color.Add(Color.DarkRed);
                    }
                    else
                    {
                        listadsorbedcomponent_color.Add(Color.Black);
                    }
                }
            }

            // Symbol styles and axis ranges are applied only after every curve has been added.
            SymbolEdit();
            EditAdsorptionGraphXYaxis();
        }
    }
}
