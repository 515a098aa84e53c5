/*
 * Builds the adsorbed-ion tables of the model-fit form for the current data set and handles edits
 * to the ion-exchange parameter grid. MaketheAdsorbedIonGrid reads the ion-exchange model and the
 * reaction database into a string matrix of species-by-component coefficients. It then decides
 * which components get a row and fills dataGridAdsorptionDataToShowFit. UpdatetheAdsorbedIonGrid
 * reuses that matrix and the row-visibility list to recompute which components are used and to
 * recolor and lock those rows, so it relies on an earlier call to MaketheAdsorbedIonGrid. The
 * handlers on dataGridIonAdsModelParameters share lastiRowclicked1, lastiColclicked1 and
 * lastCellvalue1: CellEnter records the row and the old text, CellContentClick toggles checkbox
 * columns, and CellLeave validates typed numbers and writes them into
 * ControlCenter.ionExchangeModel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        /// <summary>
        /// Recomputes the Used flags of components and species from the user's adsorption choices
        /// and the coefficient matrix, then restyles the visible rows of
        /// dataGridAdsorptionDataToShowFit. Index i of listcomponent_useAds and listspecies_useAds
        /// must line up with the adsorbed lists built by MaketheAdsorbedIonGrid, and
        /// speciesXproductmultiplier and listadsorbedcomponent_showFitRow must already exist.
        /// </summary>
        private void UpdatetheAdsorbedIonGrid()
        {
            int j, k, count1;
            bool b1, b2;
            string s1;

            // update the columns "Used" in both listadsorbedcomponent_ID and listadsorbedspecies_ID lists

            for (int i = 0; i < listadsorbedcomponent_Used.Count; i++)
            {
                // Seeds the component and species flags from the user's adsorption selections,
                // index for index.
                listadsorbedcomponent_Used[i] = listcomponent_useAds[i];
            }
            for (int i = 0; i < listadsorbedspecies_Used.Count; i++)
            {
                listadsorbedspecies_Used[i] = listspecies_useAds[i];
            }
            // Component i counts as used only when some used species at an index of at least the
            // component count has a coefficient other than "0" in column i+1 of
            // speciesXproductmultiplier. The matrix has a header row and a header column, hence
            // the +1 offsets. The result is written to both the component flag and the species
            // flag at index i.
            for (int i = 0; i < listadsorbedcomponent_Used.Count; i++)
            {
                b1 = false;
                for (int k1 = listadsorbedcomponent_Used.Count; k1 < listadsorbedspecies_Used.Count; k1++)
                {
                    s1 = listadsorbedspecies_ID[k1];
                    s1 = speciesXproductmultiplier[k1 + 1, i + 1].ToString();
                    b2 = listadsorbedspecies_Used[k1];
                    // Coefficients are compared as text, so any stored string other than "0"
                    // counts as a contribution; for example, a used species row holding "-4" in
                    // column 1 makes component 0 used.
                    if (b2 && s1 != "0")
                    {
                        b1 = true;
                        break;
                    }
                }
                listadsorbedcomponent_Used[i] = b1;
                listadsorbedspecies_Used[i] = b1;
            }

            // required that H(+) and OH(-) both be checked or both unchecked
            j = 0;
            // H(+) and OH(-) must end up with the same Used state. If either ID is absent, its
            // index stays 0 and the check compares against the first component instead.
            k = 0;
            for (int i = 0; i < listadsorbedcomponent_ID.Count; i++)
            {
                s1 = listadsorbedcomponent_ID[i];
                if (s1 == "H(+)")
                {
                    j = i;
                }
                if (s1 == "OH(-)")
                {
                    k = i;
                }
            }
            b1 = listadsorbedcomponent_Used[j];
            b2 = listadsorbedcomponent_Used[k];
            // When the two disagree, both are switched on, never off, in the working list and in
            // listcomponent_useAds, so the user's selection changes as well.
            if (b1 != b2)
            {
                listadsorbedcomponent_Used[j] = true;
                listadsorbedcomponent_Used[k] = true;
                listcomponent_useAds[j] = true;
                listcomponent_useAds[k] = true;
            }

            // update the adsorbed ions grid to be only those that get used in Used, or if they have a solution or sol products

            count1 = 0;

            // count1 counts the hidden components seen so far. Because MaketheAdsorbedIonGrid adds
            // a grid row only where showFitRow is true, component j1 sits in grid row j1 - count1.
            // For example, flags true, false, true place component 2 in grid row 1.
            for (int j1 = 0; j1 < listadsorbedcomponent_Used.Count; j1++)
            {
                if (listadsorbedcomponent_showFitRow[j1])
                {
                    k = j1;
                    s1 = listadsorbedcomponent_ID[j1];
                    b1 = listadsorbedcomponent_Used[j1];
                    if (b1)
                    {
                        // Used rows turn white and reopen column 5. Column 6 stays locked if
                        // MaketheAdsorbedIonGrid grayed it because the row lacked adsorption data.
                        dataGridAdsorptionDataToShowFit.Rows[k - count1].DefaultCellStyle.BackColor = Color.White;
                        dataGridAdsorptionDataToShowFit[5, k - count1].ReadOnly = false;
                        if (dataGridAdsorptionDataToShowFit[6, k - count1].Style.BackColor != Color.Gray)
                        {
                            dataGridAdsorptionDataToShowFit[6, k - count1].ReadOnly = false;
                        }
                    }
                    else
                    {
                        // Unused rows are grayed, and columns 5 and 6 are unchecked and locked so
                        // they cannot be set for a component that takes no part.
                        dataGridAdsorptionDataToShowFit.Rows[k - count1].DefaultCellStyle.BackColor = Color.Gray;
                        dataGridAdsorptionDataToShowFit[5, k - count1].Value = false;
                        dataGridAdsorptionDataToShowFit[5, k - count1].ReadOnly = true;
                        dataGridAdsorptionDataToShowFit[6, k - count1].Value = false;
                        dataGridAdsorptionDataToShowFit[6, k - count1].ReadOnly = true;
                    }
                }
                else
                {
                    count1++;
                }
            }
        }



        /// <summary>
        /// Rebuilds, for the current data set, the coefficient matrix, the adsorbed component and
        /// species lists, the row-visibility list and the rows of dataGridAdsorptionDataToShowFit.
        /// It also sets entries of listspecies_useAds to true, and UpdatetheAdsorbedIonGrid later
        /// reads those flags.
        /// </summary>
        private void MaketheAdsorbedIonGrid()
        {
            // count1 is the number of ion-exchange entries in the current set. Each entry is a
            // List<string> whose fields are read by fixed positions below.
            int count1 = ((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber]).Count;
            listadsorbedcomponent_ID.Clear();
            listadsorbedcomponent_Used.Clear();
            listadsorbedspecies_ID.Clear();
            listadsorbedspecies_Used.Clear();
            listadsorbedcomponent_error2.Clear();
            listadsorbedcomponent_error2Solid.Clear();


            // Row 0 holds component IDs and column 0 holds species IDs as headers, so coefficient
            // cells are offset by one in both directions. The size is therefore (species + 1) by
            // (components + 1).
            speciesXproductmultiplier = new string[listspecies_ID.Count + 1, listcomponent_ID.Count + 1];
            double pmultTo_millimoleperliter, medmax, aC;
            string s1, pID, ID4, s3, s4;
            int k1, l1;
            bool b2, b3;
            int e1;


            for (int i4 = 0; i4 < listspecies_ID.Count; i4++)
            {
                listadsorbedspecies_ID.Add(listspecies_ID[i4]);
                listadsorbedspecies_Used.Add(false);

                for (int i5 = 0; i5 < listcomponent_ID.Count; i5++)
                {
                    // Every coefficient starts as "0", with "1" where the species index equals the
                    // component index. The header row is filled once, while the first species is
                    // handled.
                    speciesXproductmultiplier[i4 + 1, i5 + 1] = "0";

                    if (i4 == i5)
                    {
                        speciesXproductmultiplier[i4 + 1, i5 + 1] = "1";
                    }

                    if (i4 == 0)
                    {
                        speciesXproductmultiplier[0, i5 + 1] = listcomponent_ID[i5];
                    }
                }
                speciesXproductmultiplier[i4 + 1, 0] = listspecies_ID[i4];
            }
            // Sets the corner cell, which belongs to neither header list, to "0".
            speciesXproductmultiplier[0, 0] = "0";

            k1 = 0;
            for (int i = 0; i < count1; i++)
            {
                // Position 2 of an entry names the adsorbed species, matched against the row
                // headers, and position 3 holds the maximum that divides every coefficient of that
                // entry.
                s1 = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[i])[2];
                s4 = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[i])[3];
                if (s4.Contains("/"))
                {
                    s3 = s4.Substring(0, s4.IndexOf("/"));
                    ID4 = s4.Substring(s4.IndexOf("/") + 1);
                    medmax = Convert.ToDouble(s3) / Convert.ToDouble(ID4);
                }
                else
                {
                    medmax = Convert.ToDouble(s4);    //mol/L at adsorption sites on the media, maximum possible concentration (total or estimated limit)
                }

                for (int j1 = 0; j1 < listspecies_ID.Count + 1; j1++)
                {
                    if (speciesXproductmultiplier[j1, 0] == s1)
                    {
                        k1 = j1;    // this is k1 row# where s1 is from species_ID
                        break;
                    }
                }

                // Entries are read as ID/value pairs. The first pair sits at positions 0 and 1;
                // after that k jumps to 6 and the step adds 2, so the following pairs come from
                // position 8 onward and positions 2 to 7 are skipped here.
                for (int k = 0; k < ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[i]).Count; k += 2)
                {
                    pID = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[i])[k];
                    s4 = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[i])[k + 1];
                    if (s4.Contains("/"))
                    {
                        s3 = s4.Substring(0, s4.IndexOf("/"));
                        ID4 = s4.Substring(s4.IndexOf("/") + 1);
                        pmultTo_millimoleperliter = Convert.ToDouble(s3) / Convert.ToDouble(ID4);
                    }
                    else
                    {
                        pmultTo_millimoleperliter = Convert.ToDouble(s4);    //value of -d[sol_j] / d[ads_i]
                    }

                    // Each coefficient is the negated pair value divided by the maximum. For
                    // example, value 2 with maximum 0.5 gives aC = -4, stored as the text "-4".
                    aC = -pmultTo_millimoleperliter / medmax;
                    // The search starts at column 1, so the header column is never written. On a
                    // match the cell is set and the species at row index minus one is flagged used
                    // in both listadsorbedspecies_Used and listspecies_useAds.
                    for (int i1 = 1; i1 < listcomponent_ID.Count + 1; i1++)
                    {
                        if (speciesXproductmultiplier[0, i1] == pID)
                        {
                            l1 = i1;    // this is l1 column # where pID is from species_ID
                            speciesXproductmultiplier[k1, l1] = aC.ToString();
                            listadsorbedspecies_Used[k1 - 1] = true;
                            listspecies_useAds[k1 - 1] = true;
                            break;
                        }
                    }
                    if (k == 0)   // just did "ID of adsorbed species", now skip "maximum amount", "reaction vector list"
                    {
                        k = 6;
                    }
                }
            }


            // Scans masterdb entries whose position 1 is neither "Eh°:=" nor "pe°:=". For those,
            // position 3 names the product species and position 4 gives its divisor, parsed the
            // same way as above.
            for (int i = 0; i < ControlCenter.masterdb.Count; i++)    // if the reaction is an acid-base reaction, remove the product coefficient from the production vector
            {
                if (((List<string>)ControlCenter.masterdb[i])[1].ToString() != "Eh°:=" && ((List<string>)ControlCenter.masterdb[i])[1].ToString() != "pe°:=")
                {
                    pID = ((List<string>)ControlCenter.masterdb[i])[3].ToString();
                    s4 = ((List<string>)ControlCenter.masterdb[i])[4].ToString();
                    if (s4.Contains("/"))
                    {
                        s3 = s4.Substring(0, s4.IndexOf("/"));
                        ID4 = s4.Substring(s4.IndexOf("/") + 1);
                        medmax = Convert.ToDouble(s3) / Convert.ToDouble(ID4);
                    }
                    else
                    {
                        medmax = Convert.ToDouble(s4);    //mol/L at adsorption sites on the media, maximum possible concentration (total or estimated limit)
                    }

                    // k1 stays -1 when the product species has no matrix row, and the loop
                    // condition below then skips that entry entirely.
                    k1 = -1;
                    for (int j1 = 0; j1 < listspecies_ID.Count + 1; j1++)
                    {
                        if (speciesXproductmultiplier[j1, 0] == pID)
                        {
                            k1 = j1;    // this is k1 row# where pID is from species_ID
                            break;
                        }
                    }

                    // Component/value pairs start at position 5. They end at the last element or
                    // at the first ID ending in ":=", which marks a field rather than a component.
                    for (int k = 5; k < ((List<string>)ControlCenter.masterdb[i]).Count && k1 > -1; k += 2)
                    {
                        s1 = ((List<string>)ControlCenter.masterdb[i])[k].ToString();
                        if (s1.EndsWith(":="))
                        {
                            break;
                        }
                        s4 = ((List<string>)ControlCenter.masterdb[i])[k + 1].ToString();
                        if (s4.Contains("/"))
                        {
                            s3 = s4.Substring(0, s4.IndexOf("/"));
                            ID4 = s4.Substring(s4.IndexOf("/") + 1);
                            pmultTo_millimoleperliter = Convert.ToDouble(s3) / Convert.ToDouble(ID4);
                        }
                        else
                        {
                            pmultTo_millimoleperliter = Convert.ToDouble(s4);    //value of -d[sol_j] / d[ads_i]
                        }
                        // Uses the same formula as for ion-exchange entries. For example, value
                        // "1/2" with divisor 2 gives 0.5 / 2, stored as -0.25.
                        aC = -pmultTo_millimoleperliter / medmax;
                        for (int i1 = 0; i1 < listcomponent_ID.Count + 1; i1++)
                        {
                            if (speciesXproductmultiplier[0, i1] == s1)
                            {
                                l1 = i1;    // this is l1 column # where s1 is from component_ID
                                speciesXproductmultiplier[k1, l1] = aC.ToString();
                                listadsorbedspecies_Used[k1 - 1] = true;
                                listspecies_useAds[k1 - 1] = true;
                                break;
                            }
                        }
                        if (k == 0)   // just did "ID of adsorbed species", now skip "maximum amount", "reaction vector list"
                        {
                            k = 6;
                        }
                    }
                }
            }


            // b2 becomes true if H(+) or OH(-) appears as an ID at position 8 or later in any
            // ion-exchange entry of the current set. The three nested breaks stop at the first
            // hit.
            b2 = false;
            for (int i = 0; i < listcomponent_ID.Count; i++)
            {
                if (listcomponent_ID[i] == "H(+)" || listcomponent_ID[i] == "OH(-)")
                {
                    for (int j = 0; j < count1; j++)
                    {
                        for (int k = 8; k < ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[j]).Count; k += 2)
                        {
                            pID = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[j])[k];
                            if (pID == listcomponent_ID[i])
                            {
                                b2 = true;
                                break;
                            }
                        }
                        if (b2)
                        {
                            break;
                        }
                    }
                }
                if (b2)
                {
                    break;
                }
            }

            // listadsorbedcomponent_showFitRow list is to show rows in the adsorbed ion table

            listadsorbedcomponent_showFitRow.Clear();
            // listadsorbedcomponent_ID is refilled here in component order, one entry per
            // component, so its indices match listcomponent_ID and
            // listadsorbedcomponent_showFitRow.
            for (int j = 0; j < listcomponent_ID.Count; j++)
            {
                b3 = false;
                listadsorbedcomponent_ID.Add(listcomponent_ID[j]);
                // H(+) and OH(-) are shown together: if either one appears in an exchange
                // reaction, both rows are shown.
                if (listcomponent_ID[j] == "H(+)" || listcomponent_ID[j] == "OH(-)")
                {
                    if (b2)
                    {
                        b3 = true;
                    }
                }
                // Any other component is shown only if it appears as an ID at position 8 or later
                // in some entry of the current set.
                for (int j1 = 0; j1 < count1 && !b3; j1++)
                {
                    for (int k2 = 8; k2 < ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[j1]).Count; k2 += 2)
                    {
                        pID = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[j1])[k2];
                        if (pID == listcomponent_ID[j])
                        {
                            b3 = true;
                            break;
                        }
                    }
                    if (b3)
                    {
                        break;
                    }
                }

                if (b3)
                {
                    listadsorbedcomponent_showFitRow.Add(true);
                }
                else
                {
                    listadsorbedcomponent_showFitRow.Add(false);
                }
            }

            // now make the adsorbed ions grid

            dataGridAdsorptionDataToShowFit.Rows.Clear();
            // e1 counts the hidden components so far, so component j goes into grid row j - e1,
            // the same offset UpdatetheAdsorbedIonGrid uses. Column 0 shows the 1-based grid row
            // number.
            e1 = 0;

            if (listadsorbedcomponent_ID.Count > 0)
            {
                int NUMrowstodo = 0;
                for (int i = 0; i < listadsorbedcomponent_showFitRow.Count; i++)
                {
                    if (listadsorbedcomponent_showFitRow[i])
                    {
                        NUMrowstodo++;
                    }
                }

                // NUMrowstodo only keeps the loop from running when no component is shown.
                for (int j = 0; j < listadsorbedcomponent_ID.Count && NUMrowstodo > 0; j++)
                {
                    if (listadsorbedcomponent_showFitRow[j])
                    {
                        dataGridAdsorptionDataToShowFit.Rows.Add();

                        dataGridAdsorptionDataToShowFit[0, j - e1].Value = (j - e1 + 1).ToString();
                        dataGridAdsorptionDataToShowFit[1, j - e1].Value = listadsorbedcomponent_ID[j];

                        // The component index j also indexes the current set's adsDataListAll
                        // entries. Positions 1 and 3 must both convert to true for the row's
                        // checkboxes to be active, and Convert.ToBoolean accepts only "True" or
                        // "False" text.
                        if (Convert.ToBoolean(((List<string>)((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber])[j])[1]) && Convert.ToBoolean(((List<string>)((ArrayList)ControlCenter.adsDataListAll[ControlCenter.currentSetNumber])[j])[3]))
                        {
                            dataGridAdsorptionDataToShowFit[3, j - e1].Value = true;
                            dataGridAdsorptionDataToShowFit[5, j - e1].Value = true;
                            dataGridAdsorptionDataToShowFit[6, j - e1].Value = false;
                        }
                        else
                        {
                            // Otherwise columns 2, 3, 6 and 7 are grayed and columns 3 and 6 are
                            // locked. The gray on column 6 is what UpdatetheAdsorbedIonGrid checks
                            // to keep that cell locked later.
                            dataGridAdsorptionDataToShowFit[2, j - e1].Style.BackColor = Color.Gray;
                            dataGridAdsorptionDataToShowFit[3, j - e1].Value = false;
                            dataGridAdsorptionDataToShowFit[3, j - e1].ReadOnly = true;
                            dataGridAdsorptionDataToShowFit[3, j - e1].Style.BackColor = Color.Gray;
                            dataGridAdsorptionDataToShowFit[5, j - e1].Value = false;
                            dataGridAdsorptionDataToShowFit[6, j - e1].Style.BackColor = Color.Gray;
                            dataGridAdsorptionDataToShowFit[6, j - e1].Value = false;
                            dataGridAdsorptionDataToShowFit[6, j - e1].ReadOnly = true;
                            dataGridAdsorptionDataToShowFit[7, j - e1].Style.BackColor = Color.Gray;
                        }
                    }
                    else
                    {
                        e1++;
                    }
                }
            }
        }



        /// <summary>
        /// Clears the highlighted cells when focus leaves the parameter grid.
        /// </summary>
        private void DataGridIonAdsModelParameters_Leave(object sender, EventArgs e)
        {
            dataGridIonAdsModelParameters.ClearSelection();
        }


        /// <summary>
        /// Handles checkbox clicks in columns 1 ("Used"), 4 ("Override") and 6 ("cross-link"). A
        /// click can land on one row, or on a header, where it toggles the whole column. Grid rows
        /// correspond one to one to the current set's ion-exchange entries, whose position 0 serves
        /// as a group ID.
        /// </summary>
        private void DataGridIonAdsModelParameters_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int mr1 = e.RowIndex;
            int rmc = e.ColumnIndex;
            bool b1;
            string s1;
            string s2 = "";

            // Commits any pending edit so that EditedFormattedValue below reflects the latest
            // checkbox state.
            dataGridIonAdsModelParameters.EndEdit();
            // If the clicked column is read-only at the last clicked row, the reference row moves
            // to the first editable row in that column. If the whole column is read-only, the
            // click is ignored. lastiRowclicked1 must already be a valid row index here.
            b1 = dataGridIonAdsModelParameters[rmc, lastiRowclicked1].ReadOnly;
            if (b1)
            {
                for (int j1 = 0; j1 < dataGridIonAdsModelParameters.RowCount; j1++)
                {
                    if (!dataGridIonAdsModelParameters[rmc, j1].ReadOnly)
                    {
                        b1 = false;
                        lastiRowclicked1 = j1;
                        break;
                    }
                }
                if (b1)
                {
                    return;
                }
            }

            if (mr1 < 0)	// has the column header been clicked?
            {
                if (rmc == 1)	//  if "Used" header is clicked
                {
                    // Clicking the header of the column that was clicked last cancels its pending
                    // edit, so the toggle below reads the committed value.
                    if (lastiColclicked1 == rmc) // end editing if already editing
                    {
                        dataGridIonAdsModelParameters.CancelEdit();
                    }

					// Sets the whole column to the opposite of the reference row's state. If that
					// row is unchecked, all rows are checked and columns 4 and 6 reopen with the
					// colors of columns 3 and 5. Otherwise all rows are unchecked, and columns 4
					// and 6 are cleared, locked and grayed.
					b1 = Convert.ToBoolean(dataGridIonAdsModelParameters[1, lastiRowclicked1].EditedFormattedValue);
                    for (int j = 0; j < dataGridIonAdsModelParameters.RowCount; j++)
                    {
                        if (!b1)
                        {
                            dataGridIonAdsModelParameters[1, j].Value = true;
                            dataGridIonAdsModelParameters[4, j].ReadOnly = false;
                            dataGridIonAdsModelParameters[4, j].Style.BackColor = dataGridIonAdsModelParameters[3, j].Style.BackColor;
                            dataGridIonAdsModelParameters[6, j].ReadOnly = false;
                            dataGridIonAdsModelParameters[6, j].Style.BackColor = dataGridIonAdsModelParameters[5, j].Style.BackColor;

                        }
                        else
                        {
                            dataGridIonAdsModelParameters[1, j].Value = false;
                            dataGridIonAdsModelParameters[4, j].Value = false;
                            dataGridIonAdsModelParameters[4, j].ReadOnly = true;
                            dataGridIonAdsModelParameters[4, j].Style.BackColor = Color.Gray;
                            dataGridIonAdsModelParameters[6, j].Value = false;
                            dataGridIonAdsModelParameters[6, j].ReadOnly = true;
                            dataGridIonAdsModelParameters[6, j].Style.BackColor = Color.Gray;
                        }
                    }
                    dataGridIonAdsModelParameters[0, lastiRowclicked1].Selected = true;
                    dataGridIonAdsModelParameters[1, lastiRowclicked1].Selected = true;
                    // Used changes alter which entries take part, so the total concentrations are
                    // recomputed.
                    RevisetheTotalConcValues();
                }
                else if (rmc == 4)	//  if "Override" header is clicked, what to change the selection to
                {
                    if (lastiColclicked1 == rmc) // end editing if already editing
                    {
                        dataGridIonAdsModelParameters.CancelEdit();
                    }
                    // Turning Override on checks only the first editable row of each run of
                    // consecutive rows sharing a group ID, keeping one checked row per group. For
                    // example, editable rows in groups A, A, B become true, false, true. s2 holds
                    // the previous editable row's group and starts empty. Turning it off clears
                    // every row, locked or not.
                    b1 = Convert.ToBoolean(dataGridIonAdsModelParameters[4, lastiRowclicked1].EditedFormattedValue);
                    for (int j = 0; j < dataGridIonAdsModelParameters.RowCount; j++)
                    {
                        if (!b1)
                        {
                            if (!dataGridIonAdsModelParameters[4, j].ReadOnly)
                            {
                                s1 = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[j])[0];
                                if (s1 != s2)
                                {
                                    dataGridIonAdsModelParameters[4, j].Value = true;
                                }
                                else
                                {
                                    dataGridIonAdsModelParameters[4, j].Value = false;
                                }
                                s2 = s1;
                            }
                        }
                        else
                        {
                            dataGridIonAdsModelParameters[4, j].Value = false;
                        }
                    }
                    dataGridIonAdsModelParameters[3, lastiRowclicked1].Selected = true;
                    dataGridIonAdsModelParameters[4, lastiRowclicked1].Selected = true;
                }
                else if (rmc == 6)	//  if "cross-link" header is clicked
                {
                    if (lastiColclicked1 == rmc) // end editing if already editing
                    {
                        dataGridIonAdsModelParameters.CancelEdit();
                    }
                    // For the cross-link header, checking sets every editable row and unchecking
                    // clears all rows.
                    b1 = Convert.ToBoolean(dataGridIonAdsModelParameters[6, lastiRowclicked1].EditedFormattedValue);
                    for (int j = 0; j < dataGridIonAdsModelParameters.RowCount; j++)
                    {
                        if (!b1)
                        {
                            if (!dataGridIonAdsModelParameters[6, j].ReadOnly)
                            {
                                dataGridIonAdsModelParameters[6, j].Value = true;
                            }
                        }
                        else
                        {
                            dataGridIonAdsModelParameters[6, j].Value = false;
                        }
                    }
                    dataGridIonAdsModelParameters[5, lastiRowclicked1].Selected = true;
                    dataGridIonAdsModelParameters[6, lastiRowclicked1].Selected = true;
                }
            }

            if (mr1 >= 0)	// has the checkbox in a non-header row cell been clicked?
            {
                // A single Used checkbox reopens, or clears and locks, that row's Override and
                // cross-link cells, as the header does for all rows; totals are then recomputed.
                if (rmc == 1)	//  if "Used" checkbox is clicked
                {
					b1 = Convert.ToBoolean(dataGridIonAdsModelParameters[1, mr1].EditedFormattedValue);
                    if (b1)
                    {
                        dataGridIonAdsModelParameters[4, mr1].ReadOnly = false;
                        dataGridIonAdsModelParameters[4, mr1].Style.BackColor = dataGridIonAdsModelParameters[3, mr1].Style.BackColor;
                        dataGridIonAdsModelParameters[6, mr1].ReadOnly = false;
                        dataGridIonAdsModelParameters[6, mr1].Style.BackColor = dataGridIonAdsModelParameters[5, mr1].Style.BackColor;
                    }
                    else
                    {
                        dataGridIonAdsModelParameters[4, mr1].Value = false;
                        dataGridIonAdsModelParameters[4, mr1].ReadOnly = true;
                        dataGridIonAdsModelParameters[4, mr1].Style.BackColor = Color.Gray;
                        dataGridIonAdsModelParameters[6, mr1].Value = false;
                        dataGridIonAdsModelParameters[6, mr1].ReadOnly = true;
                        dataGridIonAdsModelParameters[6, mr1].Style.BackColor = Color.Gray;
                    }
                    RevisetheTotalConcValues();
                }
                else if (rmc == 4)	//  if "Override" checkbox is clicked
                {
                    // Checking Override on one row unchecks it on every other row of the same
                    // group, so each group keeps at most one override. Unchecking affects only
                    // this row.
                    s1 = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[mr1])[0];
					b1 = Convert.ToBoolean(dataGridIonAdsModelParameters[4, mr1].EditedFormattedValue);
                    if (b1)
                    {
                        for (int j = 0; j < dataGridIonAdsModelParameters.RowCount; j++)
                        {
                            if (j != mr1)
                            {
                                s2 = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[j])[0];
                                if (s1 == s2)
                                {
                                    dataGridIonAdsModelParameters[4, j].Value = false;
                                }
                            }
                        }
                    }
                }
            }
            // The row is remembered only for cell clicks, since header clicks carry row index -1.
            // The column is always remembered so the next header click can tell whether to cancel
            // an edit.
            if (mr1 >= 0)
            {
                lastiRowclicked1 = mr1;
            }
            lastiColclicked1 = rmc;
            if (mr1 < 0)
            {
                dataGridIonAdsModelParameters.ClearSelection();
            }
        }



        /// <summary>
        /// Records the entered row. For the value columns 3 and 5, it saves the displayed text in
        /// lastCellvalue1 so that CellLeave can tell whether the value changed. The cell is tinted
        /// pink while edited unless ignoreoptimizationedits is set.
        /// </summary>
        private void DataGridIonAdsModelParameters_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int mr1 = e.RowIndex;
            int rmc = e.ColumnIndex;

            if (mr1 >= 0)
            {
                lastiRowclicked1 = mr1;
            }
            if (mr1 < 0)
            {
                return;
            }

            if (rmc == 3 || rmc == 5)
            {
                lastCellvalue1 = dataGridIonAdsModelParameters[rmc, mr1].FormattedValue.ToString();
                if (!ignoreoptimizationedits)
                {
                    dataGridIonAdsModelParameters[rmc, mr1].Style.BackColor = Color.Pink;
                }
            }
        }



        /// <summary>
        /// Validates and stores a value typed into column 3 (adsorption maximum) or column 5 (pK).
        /// ignoreedits blocks re-entry while this handler writes cells, and it is cleared again on
        /// every path that gets past the early returns.
        /// </summary>
        private void DataGridIonAdsModelParameters_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (ignoreedits)
            {
                return;
            }

            int mr1, rmc;

            mr1 = e.RowIndex;
            rmc = e.ColumnIndex;
            if (mr1 < 0)
            {
                return;
            }
            switch (rmc)
            {
                case 3:
                case 5:
                    break;
                default:
                    return;
            }

            // Set before any cell is written below.
            ignoreedits = true;

            string mytext, s1;
            double yvalue, medmax;
            bool b1;
            string pID;

            mytext = "";
            b1 = false;
            s1 = "";
            if (rmc == 3 || rmc == 5)
            {
                try
                {
                    mytext = dataGridIonAdsModelParameters[rmc, mr1].EditedFormattedValue.ToString();

                    // An unchanged value only restores the row color, light green if
                    // reactionmodelRowcolors says so and white otherwise, and then leaves.
                    if (mytext == lastCellvalue1 && !ignoreoptimizationedits)
                    {
                        if (reactionmodelRowcolors[mr1] == "LightGreen")
                        {
                            dataGridIonAdsModelParameters[rmc, mr1].Style.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            dataGridIonAdsModelParameters[rmc, mr1].Style.BackColor = Color.White;
                        }
                        ignoreedits = false;
                        return;
                    }
                    // Normalizes the text and sets b1 when the cell must be rewritten. A leading
                    // "+" is dropped, a leading "-" is set aside and put back later, extra leading
                    // zeros are cut and a bare leading decimal mark gets a "0". Examples: "-007"
                    // becomes "07", then "7", then "-7"; "+.5" becomes ".5", then "0.5".
                    if (mytext.StartsWith("+"))
                    {
                        mytext = mytext.Substring(1);
                        b1 = true;
                    }
                    if (mytext.StartsWith("-"))
                    {
                        s1 = "-";
                        mytext = mytext.Substring(1);
                        b1 = true;
                    }
                    while (mytext.StartsWith("00"))
                    {
                        mytext = mytext.Substring(1);
                        b1 = true;
                    }
                    if (mytext.StartsWith("0") && mytext.Length > 1)
                    {
                        if (mytext.Substring(1, 1) != "," || mytext.Substring(1, 1) != ".")
                        {
                            mytext = mytext.Substring(1);
                            b1 = true;
                        }
                    }
                    if (mytext.StartsWith(",") || mytext.StartsWith("."))
                    {
                        mytext = "0" + mytext;
                        b1 = true;
                    }

                    if (s1 == "-")
                    {
                        mytext = "-" + mytext;
                    }
                    if (b1)
                    {
                        dataGridIonAdsModelParameters[rmc, mr1].Value = mytext;
                        dataGridIonAdsModelParameters.RefreshEdit();
                    }

                    // Switches the decimal separator to the one in Program.decimalSeparationStr
                    // and tells the user. This happens before parsing, so the conversion below
                    // sees the local separator.
                    if (Program.decimalSeparationStr == "," && mytext.Contains("."))
                    {
                        mytext = mytext.Replace(".", ",");
                        dataGridIonAdsModelParameters[rmc, mr1].Value = mytext;
                        dataGridIonAdsModelParameters.RefreshEdit();
                        MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (Program.decimalSeparationStr == "." && mytext.Contains(","))
                    {
                        mytext = mytext.Replace(",", ".");
                        dataGridIonAdsModelParameters[rmc, mr1].Value = mytext;
                        dataGridIonAdsModelParameters.RefreshEdit();
                        MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    // Acts as validation: text that is not a number throws, and control passes to
                    // the catch block, which puts back the old value.
                    yvalue = Convert.ToDouble(mytext); // test to see if the value entered is a double

                    medmax = Convert.ToDouble(mytext);  //this is mol/L at adsorption sites on the media, maximum possible concentration (estimated limit)
                    medmax = listExchangeModelMaxMultiplierTo_molperLiter[mr1];

                    // The model is written only when the normalized text differs from what the
                    // cell held on entry.
                    if (lastCellvalue1 != mytext)
                    {
                        pID = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[mr1])[2];
                        // A pK goes into entry position 4 and into the last column of
                        // speciesXcomponent, in the row offset from mr1 by the component count.
                        if (rmc == 5)
                        {
                            ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[mr1])[4] = mytext;
                            int jr1 = listcomponent_ID.Count + mr1;
                            speciesXcomponent[jr1, listcomponent_ID.Count] = mytext;
                        }
                        // An adsorption maximum is shared by every entry with the same group ID at
                        // position 0. All such entries get the value at position 5, the other grid
                        // rows are updated to match, and totals are recomputed.
                        if (rmc == 3)
                        {
                            pID = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[mr1])[0];
                            for (int i = 0; i < ((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber]).Count; i++)
                            {
                                if (((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[i])[0] == pID)
                                {
                                    ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[i])[5] = mytext;
                                    if (i != mr1)
                                    {
                                        dataGridIonAdsModelParameters[rmc, i].Value = mytext;
                                    }
                                }
                            }
                            RevisetheTotalConcValues();
                        }
                    }
                }
                catch
                {
                    // Rejected input shows the field and the 1-based row, then the edit is
                    // cancelled and lastCellvalue1 is put back.
                    if (rmc == 3)
                    {
                        MessageBox.Show("Ignoring adsorption max value entered for row " + (mr1 + 1).ToString() + ".\r\n\r\nThe value [ " + mytext + " ] is not a valid number.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    if (rmc == 5)
                    {
                        MessageBox.Show("Ignoring pK value entered for row " + (mr1 + 1).ToString() + ".\r\n\r\nThe value [ " + mytext + " ] is not a valid number.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    dataGridIonAdsModelParameters.CancelEdit();
                    dataGridIonAdsModelParameters[rmc, mr1].Value = lastCellvalue1;
                }
                // should be edited and within acceptable scope
                if (!ignoreoptimizationedits)
                {
                    // Whatever the outcome, the pink tint from CellEnter is replaced by the row
                    // color.
                    if (reactionmodelRowcolors[mr1] == "LightGreen")
                    {
                        dataGridIonAdsModelParameters[rmc, mr1].Style.BackColor = Color.LightGreen;
                    }
                    else
                    {
                        dataGridIonAdsModelParameters[rmc, mr1].Style.BackColor = Color.White;
                    }
                }
 
                // automatically update cross-linked values in the crosslinks lists

                if (rmc == 5 && ckbxCrossLink.Checked && !autocrosslinkON && crosslinkpK.Count > mr1 && ((List<int>)crosslinkpK[mr1]).Count > 0)
                {
                    // With cross-linking checked and automatic cross-linking off, the row's stored
                    // pK is copied to each row listed in crosslinkpK[mr1], in the model, the grid
                    // and speciesXcomponent. The pK is read from position 4 of the model, not from
                    // the typed text.
                    int mr2;
                    pID = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[mr1])[4];
                    for (int i = 0; i < ((List<int>)crosslinkpK[mr1]).Count; i++)
                    {
                        mr2 = ((List<int>)crosslinkpK[mr1])[i];
                        ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[mr2])[4] = pID;
                        dataGridIonAdsModelParameters[5, mr2].Value = pID;
                        int jr1 = listcomponent_ID.Count + mr2;
                        speciesXcomponent[jr1, listcomponent_ID.Count] = pID;
                    }
                }
                // Likewise, the stored maximum at position 5 goes to each row in
                // crosslinkGmax[mr1] and to every entry that shares that linked row's group ID,
                // keeping the per-group rule above. Totals are then recomputed once.
                if (rmc == 3 && ckbxCrossLink.Checked && !autocrosslinkON && crosslinkGmax.Count > mr1 && ((List<int>)crosslinkGmax[mr1]).Count > 0)
                {
                    int mr2;
                    pID = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[mr1])[5];
                    for (int i = 0; i < ((List<int>)crosslinkGmax[mr1]).Count; i++)
                    {
                        mr2 = ((List<int>)crosslinkGmax[mr1])[i];
                        ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[mr2])[5] = pID;
                        dataGridIonAdsModelParameters[3, mr2].Value = pID;
                        s1 = ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[mr2])[0];
                        for (int i1 = 0; i1 < ((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber]).Count; i1++)
                        {
                            if (((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[i1])[0] == s1)
                            {
                                ((List<string>)((ArrayList)ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber])[i1])[5] = pID;
                                if (i1 != mr1)
                                {
                                    dataGridIonAdsModelParameters[3, i1].Value = pID;
                                }
                            }
                        }
                    }
                    RevisetheTotalConcValues();
                }
            }
            // close of if rmc == 3 or 5
            ignoreedits = false;
        }
    }
}
