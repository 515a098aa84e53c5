/*
 * Drives the periodic-table panel of the ion selection form. Hovering an element tints its tile,
 * clicking it fills two checked lists with that element's cations and anions, and ticking a box
 * flips the matching flag in the per-ion lists. Those lists are parallel and share one index i,
 * holding the element ID, charge, display name and the aqueous, solid, gas and redox selection
 * flags. After every change ConstructIonsSelectedList rewrites the summary text box, rebuilds the
 * per-element involvement flags that UpdatePeriodicTableColors reads, and repaints the table.
 * elementIDold holds the clicked element, and loadingBoxes mutes the check handlers while the
 * lists are being filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace SyroZo
{
    public partial class ListOfIonsPresent : Form
    {
        //list of species added manually by user

        // 'OK' button
        private void BtnEnterIonsSelected_Click(object sender, EventArgs e)
        {
            // Closing the selection hides both checked lists and clears elementIDold, so the next
            // click on any tile passes the early-return test in SelectFromListOfIonsInvolved and
            // reloads the boxes, even for the element that was just shown.
            ckdListBoxCationsSelected.Hide();
            ckdListBoxAnionsSelected.Hide();
            elementIDold = "";
            // "0" never equals an element ID in the repaint, because the tile index there is atNum
            // - 1 and needs atNum to be at least 1. This call therefore drops both the hover and
            // the clicked highlight.
            UpdatePeriodicTableColors("0");
            nameOfElement.Text = "click on table below";
            // The label text is reset first, then its visibility flips: a visible label is hidden,
            // and a hidden one is shown with the prompt text.
            if (nameOfElement.Visible == true)
            {
                nameOfElement.Hide();
            }
            else
            {
                nameOfElement.Show();
            }
            // Focus moves to the first tile of the table.
            Element_1.Focus();
        }

        /// <summary>
        /// Rebuilds the two checked lists for the clicked element from the parallel ion lists,
        /// adding items in list order. The ItemCheck handlers depend on that order to map a box
        /// index back to a list index, so the filters and their order must stay in step with those
        /// handlers.
        /// </summary>
        private void SelectFromListOfIonsInvolved(string elementID)
        {
            // Clicking the element already shown does nothing, so the boxes keep what the user has
            // ticked. The OK button clears elementIDold to lift this.
            if (elementID == elementIDold)
            {
                return;
            }
            else
            {
                elementIDold = elementID;
                // Raised while items are added, so the ItemCheck handlers return at once and do
                // not write into listOfIons_selected during the rebuild.
                loadingBoxes = true;
                nameOfElement.Show();
                // elementIDold was just set to this same ID, so the tile takes the clicked colour,
                // which the repaint checks ahead of the hover colour.
                UpdatePeriodicTableColors(elementID);
                ckdListBoxCationsSelected.Items.Clear();
                ckdListBoxAnionsSelected.Items.Clear();
                for (int i = 0; i < listOfIons_elementsInvolved.Count; i++)
                {
                    // Only rows whose element ID text equals the clicked ID are listed. For
                    // example, clicking "8" with rows for IDs 8, 1 and 8 lists rows 0 and 2, in
                    // that order.
                    if (listOfIons_elementsInvolved[i].ToString() == elementID)
                    {
                        // Zero charge counts as a cation here, so neutral species of the element
                        // appear in the cation box. The summary text files them under neutral
                        // species instead.
                        if (Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) >= 0.0)
                        {
                            // The checked state of each box mirrors listOfIons_selected for that
                            // row.
                            if (Convert.ToBoolean(listOfIons_selected[i]) == true)
                            {
                                ckdListBoxCationsSelected.Items.Add(listOfIons_toselect[i], true);
                            }
                            else
                            {
                                ckdListBoxCationsSelected.Items.Add(listOfIons_toselect[i], false);
                            }
                        }
                        else if (Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) < 0.0)
                        {
                            if (Convert.ToBoolean(listOfIons_selected[i]) == true)
                            {
                                ckdListBoxAnionsSelected.Items.Add(listOfIons_toselect[i], true);
                            }
                            else
                            {
                                ckdListBoxAnionsSelected.Items.Add(listOfIons_toselect[i], false);
                            }
                        }
                    }
                }
                // A box with no rows of its sign stays hidden. With no rows at all, both boxes are
                // hidden, but the name label stays shown.
                if (ckdListBoxCationsSelected.Items.Count > 0)
                {
                    ckdListBoxCationsSelected.Show();
                }
                else
                {
                    ckdListBoxCationsSelected.Hide();
                }
                if (ckdListBoxAnionsSelected.Items.Count > 0)
                {
                    ckdListBoxAnionsSelected.Show();
                }
                else
                {
                    ckdListBoxAnionsSelected.Hide();
                }
                // The enabled state is set on every load, so clicking any element after hydrogen
                // makes both boxes usable again.
                if (elementID == "1")
                {
                    //cannot remove H+
                    ckdListBoxCationsSelected.Enabled = false;
                    ckdListBoxAnionsSelected.Enabled = false;
                }
                else
                {
                    ckdListBoxCationsSelected.Enabled = true;
                    ckdListBoxAnionsSelected.Enabled = true;
                }
                // Cleared only after both boxes are filled and enabled, so the user's later clicks
                // reach the handlers.
                loadingBoxes = false;
            }
        }

        /// <summary>
        /// Maps a click in the cation box back to its row. It counts, in list order, the rows of
        /// the shown element with charge zero or above, which is the same filter
        /// SelectFromListOfIonsInvolved used to fill this box.
        /// </summary>
        private void CkdListBoxCationsSelected_ItemCheck(Object sender, ItemCheckEventArgs e)
        {
            // Ignored while the boxes are being filled.
            if (loadingBoxes == true)
            {
                return;
            }
            else
            {
                // CurrentValue is the state before the click. "Checked" here means the box is
                // being unticked, so the row is flagged false; any other state sets the row true.
                string status = e.CurrentValue.ToString();
                int index = e.Index;
                int positioncount = 0;
                //reach index of the check box that was prior checked
                for (int i = 0; i < listOfIons_elementsInvolved.Count; i++)
                {
                    if (listOfIons_elementsInvolved[i].ToString() == elementIDold && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) >= 0.0)
                    {
                        // Example: the shown element has cation rows at list indices 3 and 7, and
                        // the user clicks box index 1. At i = 3 positioncount moves from 0 to 1,
                        // and at i = 7 it matches, so row 7 flips.
                        if (positioncount == index)
                        {
                            if (status == "Checked")
                            {
                                listOfIons_selected[i] = false;
                            }
                            else
                            {
                                listOfIons_selected[i] = true;
                            }
                            break;
                        }
                        else
                        {
                            positioncount++;
                        }
                    }
                }
                // The summary and the element flags are rebuilt on every single toggle.
                ConstructIonsSelectedList();
            }
        }

        /// <summary>
        /// Same mapping as the cation handler, but it counts only rows with negative charge,
        /// matching how the anion box was filled.
        /// </summary>
        private void CkdListBoxAnionsSelected_ItemCheck(Object sender, ItemCheckEventArgs e)
        {
            if (loadingBoxes == true)
            {
                return;
            }
            else
            {
                string status = e.CurrentValue.ToString();
                int index = e.Index;
                int positioncount = 0;
                //reach index of the check box that was prior checked
                for (int i = 0; i < listOfIons_elementsInvolved.Count; i++)
                {
                    // elementIDold names the element whose rows fill the boxes, so it selects
                    // which rows are counted.
                    if (listOfIons_elementsInvolved[i].ToString() == elementIDold && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) < 0.0)
                    {
                        if (positioncount == index)
                        {
                            if (status == "Checked")
                            {
                                listOfIons_selected[i] = false;
                            }
                            else
                            {
                                listOfIons_selected[i] = true;
                            }
                            break;
                        }
                        else
                        {
                            positioncount++;
                        }
                    }
                }
                // The rebuild also repaints the table, which picks up any change in the element's
                // aqueous flag.
                ConstructIonsSelectedList();
            }
        }

        /// <summary>
        /// Turns the selection flags into the summary text, then recomputes the per-element
        /// involvement flags and repaints the table. Each of the four groups (aqueous, solid, gas,
        /// redox) is split by charge sign and counted separately. Only the aqueous count, which
        /// includes the user-added species, appears in the header line.
        /// </summary>
        private void ConstructIonsSelectedList()
        {
            string aqPosIons = "";
            string aqNegIons = "";
            string aqNeutIons = "";
            int totalIonsSelected = 0;

            string solidPosIons = "";
            string solidNegIons = "";
            string solidNeutIons = "";
            int totalIonsSelectedasSolids = 0;

            string gasPosIons = "";
            string gasNegIons = "";
            string gasNeutIons = "";
            string gasonlyIons = "";
            int totalIonsSelectedasGases = 0;

            string redoxPosIons = "";
            string redoxNegIons = "";
            string redoxNeutIons = "";
            string redoxonlyIons = "";
            int totalIonsSelectedasRedox = 0;

            for (int i = 0; i < listOfIons_elementsInvolved.Count; i++)
            {
                // Aqueous rows are split three ways on exact charge: above zero, below zero, or
                // exactly zero. Each name is followed by CRLF.
                if (Convert.ToBoolean(listOfIons_selected[i]) == true && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) > 0.0)
                {
                    aqPosIons = aqPosIons + listOfIons_toselect[i].ToString() + "\r\n";
                    totalIonsSelected++;
                }
                else if (Convert.ToBoolean(listOfIons_selected[i]) == true && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) < 0.0)
                {
                    aqNegIons = aqNegIons + listOfIons_toselect[i].ToString() + "\r\n";
                    totalIonsSelected++;
                }
                else if (Convert.ToBoolean(listOfIons_selected[i]) == true && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) == 0.0)
                {
                    aqNeutIons = aqNeutIons + listOfIons_toselect[i].ToString() + "\r\n";
                    totalIonsSelected++;
                }
            }

            // add in user-selected others
            for (int i = 0; i < listofOthersAddedLOIP.Count; i++)
            {
                // Each user-added entry is a string list with the name at [0] and the charge text
                // at [1]. "+" is tested first, so text holding both signs counts as a cation, and
                // text holding neither counts as neutral. Every entry raises the aqueous count.
                if ((listofOthersAddedLOIP[i] as List<string>)[1].Contains("+"))
                {
                    aqPosIons = aqPosIons + (listofOthersAddedLOIP[i] as List<string>)[0].ToString() + "\r\n";
                    totalIonsSelected++;
                }
                else if ((listofOthersAddedLOIP[i] as List<string>)[1].Contains("-"))
                {
                    aqNegIons = aqNegIons + (listofOthersAddedLOIP[i] as List<string>)[0].ToString() + "\r\n";
                    totalIonsSelected++;
                }
                else
                {
                    aqNeutIons = aqNeutIons + (listofOthersAddedLOIP[i] as List<string>)[0].ToString() + "\r\n";
                    totalIonsSelected++;
                }
            }

            for (int i = 0; i < listOfIons_elementsInvolved.Count; i++)
            {
                // Solid rows use their own flag, not listOfIons_selected, so one row can appear in
                // both the aqueous and the solid group. Each group is counted separately.
                if (Convert.ToBoolean(listOfIons_asSolidsSelected[i]) == true && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) > 0.0)
                {
                    solidPosIons = solidPosIons + listOfIons_toselect[i].ToString() + "\r\n";
                    totalIonsSelectedasSolids++;
                }
                else if (Convert.ToBoolean(listOfIons_asSolidsSelected[i]) == true && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) < 0.0)
                {
                    solidNegIons = solidNegIons + listOfIons_toselect[i].ToString() + "\r\n";
                    totalIonsSelectedasSolids++;
                }
                else if (Convert.ToBoolean(listOfIons_asSolidsSelected[i]) == true && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) == 0.0)
                {
                    solidNeutIons = solidNeutIons + listOfIons_toselect[i].ToString() + "\r\n";
                    totalIonsSelectedasSolids++;
                }
            }

            for (int i = 0; i < listOfIons_elementsInvolved.Count; i++)
            {
                // Gas rows follow the same three-way split by charge, read from the gas flag.
                if (Convert.ToBoolean(listOfIons_asGasesSelected[i]) == true && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) > 0.0)
                {
                    gasPosIons = gasPosIons + listOfIons_toselect[i].ToString() + "\r\n";
                    totalIonsSelectedasGases++;
                }
                else if (Convert.ToBoolean(listOfIons_asGasesSelected[i]) == true && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) < 0.0)
                {
                    gasNegIons = gasNegIons + listOfIons_toselect[i].ToString() + "\r\n";
                    totalIonsSelectedasGases++;
                }
                else if (Convert.ToBoolean(listOfIons_asGasesSelected[i]) == true && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) == 0.0)
                {
                    gasNeutIons = gasNeutIons + listOfIons_toselect[i].ToString() + "\r\n";
                    totalIonsSelectedasGases++;
                }
            }
            // Names in the gas notfound list carry no charge. They go into their own string, and
            // the gas count rises by the list length.
            for (int i = 0; i < listOfIons_asGasesSelectednotfound.Count; i++)
            {
                gasonlyIons = gasonlyIons + listOfIons_asGasesSelectednotfound[i] + "\r\n";
            }
            totalIonsSelectedasGases = totalIonsSelectedasGases + listOfIons_asGasesSelectednotfound.Count;

            for (int i = 0; i < listOfIons_elementsInvolved.Count; i++)
            {
                // Redox rows follow the same three-way split, read from the redox flag.
                if (Convert.ToBoolean(listOfIons_asRedoxSelected[i]) == true && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) > 0.0)
                {
                    redoxPosIons = redoxPosIons + listOfIons_toselect[i].ToString() + "\r\n";
                    totalIonsSelectedasRedox++;
                }
                else if (Convert.ToBoolean(listOfIons_asRedoxSelected[i]) == true && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) < 0.0)
                {
                    redoxNegIons = redoxNegIons + listOfIons_toselect[i].ToString() + "\r\n";
                    totalIonsSelectedasRedox++;
                }
                else if (Convert.ToBoolean(listOfIons_asRedoxSelected[i]) == true && Convert.ToDouble(listOfIons_toselectCharge[i].ToString()) == 0.0)
                {
                    redoxNeutIons = redoxNeutIons + listOfIons_toselect[i].ToString() + "\r\n";
                    totalIonsSelectedasRedox++;
                }

            }
            // Names in the redox notfound list are appended after the charged redox rows and
            // counted the same way as the gas notfound names.
            for (int i = 0; i < listOfIons_asRedoxSelectednotfound.Count; i++)
            {
                redoxonlyIons = redoxonlyIons + listOfIons_asRedoxSelectednotfound[i] + "\r\n";
            }
            totalIonsSelectedasRedox = totalIonsSelectedasRedox + listOfIons_asRedoxSelectednotfound.Count;

            // compose the selected ions list
            if (aqPosIons.Length > 0)
            {
                // Drops the final CRLF (two characters) from the cation and anion blocks only. The
                // neutral block keeps its trailing line break.
                aqPosIons = aqPosIons.Substring(0, (aqPosIons.Length - 2));
            }
            if (aqNegIons.Length > 0)
            {
                aqNegIons = aqNegIons.Substring(0, (aqNegIons.Length - 2));
            }
            // Headers are added after trimming, so a non-zero length here still means the block
            // held at least one name.
            if (aqPosIons.Length > 0)
            {
                aqPosIons = "Cations: " + "\r\n" + "\r\n" + aqPosIons;
            }
            // A separator goes before the Anions header only when a cation block precedes it.
            if (aqNegIons.Length > 0 && aqPosIons.Length > 0)
            {
                aqNegIons = "\r\n" + "\r\n" + "==========" + "\r\n" + "\r\n" + "Anions: " + "\r\n" + "\r\n" + aqNegIons;
            }
            else if (aqNegIons.Length > 0)
            {
                aqNegIons = "Anions: " + "\r\n" + "\r\n" + aqNegIons;
            }
            if (aqNeutIons.Length > 0)
            {
                // The neutral header gets a separator when either charged block is present.
                if (aqNegIons.Length > 0 || aqPosIons.Length > 0)
                {
                    aqNeutIons = "\r\n" + "\r\n" + "==========" + "\r\n" + "\r\n" + "Neutral Species: " + "\r\n" + "\r\n" + aqNeutIons;
                }
                else
                {
                    aqNeutIons = "Neutral Species: " + "\r\n" + "\r\n" + aqNeutIons;
                }
            }
            // The whole solid section (header, count and all three sign blocks) is stored back in
            // solidPosIons, the only solid string used in the final text. Two solid rows give
            // "Also present are" and "2 Species Added"; one row gives "is". With none, the string
            // stays empty.
            if (solidPosIons.Length + solidNegIons.Length + solidNeutIons.Length > 0 && totalIonsSelectedasSolids > 1)
            {
                solidPosIons = "\r\n" + "==========" + "\r\n" + "\r\n" + "Also present are" + "\r\n" + totalIonsSelectedasSolids.ToString() + " Species Added" + "\r\n" + "with Solids: " + "\r\n" + "\r\n" + solidPosIons + solidNegIons + solidNeutIons;
            }
            else if (solidPosIons.Length + solidNegIons.Length + solidNeutIons.Length > 0 && totalIonsSelectedasSolids == 1)
            {
                solidPosIons = "\r\n" + "==========" + "\r\n" + "\r\n" + "Also present is" + "\r\n" + totalIonsSelectedasSolids.ToString() + " Species Added" + "\r\n" + "with Solids: " + "\r\n" + "\r\n" + solidPosIons + solidNegIons + solidNeutIons;
            }

            // The gas section is built the same way but stored in gasonlyIons, with the notfound
            // names last.
            if (gasPosIons.Length + gasNegIons.Length + gasNeutIons.Length + gasonlyIons.Length > 0 && totalIonsSelectedasGases > 1)
            {
                gasonlyIons = "\r\n" + "==========" + "\r\n" + "\r\n" + "Also present are" + "\r\n" + totalIonsSelectedasGases.ToString() + " Species Added" + "\r\n" + "with Gases: " + "\r\n" + "\r\n" + gasPosIons + gasNegIons + gasNeutIons + gasonlyIons;
            }
            else if (gasPosIons.Length + gasNegIons.Length + gasNeutIons.Length + gasonlyIons.Length > 0 && totalIonsSelectedasGases == 1)
            {
                gasonlyIons = "\r\n" + "==========" + "\r\n" + "\r\n" + "Also present is" + "\r\n" + totalIonsSelectedasGases.ToString() + " Species Added" + "\r\n" + "with Gases: " + "\r\n" + "\r\n" + gasPosIons + gasNegIons + gasNeutIons + gasonlyIons;
            }

            // The redox section is stored in redoxonlyIons in the same way, so the final text
            // needs only one variable per section.
            if (redoxPosIons.Length + redoxNegIons.Length + redoxNeutIons.Length + redoxonlyIons.Length > 0 && totalIonsSelectedasRedox > 1)
            {
                redoxonlyIons = "\r\n" + "==========" + "\r\n" + "\r\n" + "Also present are" + "\r\n" + totalIonsSelectedasRedox.ToString() + " Species Added" + "\r\n" + "with Redox Rxns: " + "\r\n" + "\r\n" + redoxPosIons + redoxNegIons + redoxNeutIons + redoxonlyIons;
            }
            else if (redoxPosIons.Length + redoxNegIons.Length + redoxNeutIons.Length + redoxonlyIons.Length > 0 && totalIonsSelectedasRedox == 1)
            {
                redoxonlyIons = "\r\n" + "==========" + "\r\n" + "\r\n" + "Also present is" + "\r\n" + totalIonsSelectedasRedox.ToString() + " Species Added" + "\r\n" + "with Redox Rxns: " + "\r\n" + "\r\n" + redoxPosIons + redoxNegIons + redoxNeutIons + redoxonlyIons;
            }

            // The header counts only aqueous and user-added species. For example, 3 cations and 2
            // anions give "5 Ions Selected", whatever solids or gases are present.
            textBoxIonsSelected.Text = totalIonsSelected.ToString() + " Ions Selected" + "\r\n" + "==========" + "\r\n" + "\r\n";
            // The final order is cations, anions, neutrals, then the solid, gas and redox
            // sections.
            textBoxIonsSelected.Text = textBoxIonsSelected.Text + aqPosIons + aqNegIons + aqNeutIons + solidPosIons + gasonlyIons + redoxonlyIons;

            //Recheck LOIs that are included
            listOfElementsInvolved.Clear();
            // The four element flag lists are rebuilt from scratch, one false per ion row, and
            // then indexed by the atomic number in listOfIons_elementsInvolved. They must
            // therefore hold more entries than the largest atomic number listed there;
            // UpdatePeriodicTableColors reads them at the same index.
            listOfElements_asSolidsInvolved.Clear();
            listOfElements_asGasesInvolved.Clear();
            listOfElements_asRedoxInvolved.Clear();

            for (int i = 0; i < listOfIons_elementsInvolved.Count; i++)
            {
                listOfElementsInvolved.Add(false);
                listOfElements_asSolidsInvolved.Add(false);
                listOfElements_asGasesInvolved.Add(false);
                listOfElements_asRedoxInvolved.Add(false);
            }
            for (int i = 0; i < listOfIons_elementsInvolved.Count; i++)
            {
                // Flags are only ever set to true in this loop, so one selected row is enough to
                // mark its element. For example, two rows for element 17 with selected false and
                // true leave listOfElementsInvolved[17] true.
                if (Convert.ToBoolean(listOfIons_selected[i]) == true)
                { int index = Convert.ToInt16(listOfIons_elementsInvolved[i]); listOfElementsInvolved[index] = true; }
                if (listOfIons_asSolidsSelected[i] == true)
                { int index = Convert.ToInt16(listOfIons_elementsInvolved[i]); listOfElements_asSolidsInvolved[index] = true; }
                if (listOfIons_asGasesSelected[i] == true)
                { int index = Convert.ToInt16(listOfIons_elementsInvolved[i]); listOfElements_asGasesInvolved[index] = true; }
                if (listOfIons_asRedoxSelected[i] == true)
                { int index = Convert.ToInt16(listOfIons_elementsInvolved[i]); listOfElements_asRedoxInvolved[index] = true; }
            }

            //==== limits exceeded for free mode?
            if (Program.FreeMode == true)
            {
                // In free mode, more than four aqueous species only raises a warning here; the
                // selection itself is kept.
                if (totalIonsSelected > 4)
                {
                    System.Windows.Forms.MessageBox.Show("WARNING:" + "\r\n" + "\r\n" + "Using SyroZo Basic (Free) Edition." + "\r\n" + "\r\n" + "The current number (" + totalIonsSelected.ToString() + ") of ions present in this model exceeds the maximum number of ions allowed for this edition." + "\r\n" + "\r\n" + "The model optimization window will not open in this Basic Edition if this limit is exceeded.", "Basic Edition Limitation Exceeded", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Repaints with no hover so the table shows the new flags.
            UpdatePeriodicTableColors("0");
            Element_1.Focus();
        }

        /// <summary>
        /// Recolours every tile in listofokAtomicNumbers. The flag lists are indexed by atomic
        /// number, while the label lists are zero-based, hence index = atNum - 1. On the element
        /// label, the clicked element (Salmon) wins over the hovered one (LemonChiffon). Otherwise
        /// LightGreen marks an element with a selected aqueous row and White one without. The
        /// number label turns LightBlue when a solid, gas or redox flag is set.
        /// </summary>
        private void UpdatePeriodicTableColors(string currentMouseOnElementID)
        {
            string elementID;
            int index;

            foreach (int atNum in listofokAtomicNumbers)
            {
                elementID = atNum.ToString();
                index = atNum - 1;
                //element is involved
                if (listOfElementsInvolved[atNum] == true && listOfElements_asSolidsInvolved[atNum] == false && listOfElements_asGasesInvolved[atNum] == false && listOfElements_asRedoxInvolved[atNum] == false)
                {
                    // Case with only the aqueous flag set: the element label follows the clicked,
                    // hover and green order, and the number label is green.
                    if (elementIDold == elementID)
                    {
                        listofElementLabels[index].BackColor = System.Drawing.Color.Salmon;
                    }
                    else if (currentMouseOnElementID == elementID)
                    {
                        listofElementLabels[index].BackColor = System.Drawing.Color.LemonChiffon;
                    }
                    else
                    {
                        listofElementLabels[index].BackColor = System.Drawing.Color.LightGreen;
                    }
                    if (listOfElements_asSolidsInvolved[atNum] == false || listOfElements_asGasesInvolved[atNum] == false) //these dont apply to element involved as redox
                    {
                        listofAtNumberLabels[index].BackColor = System.Drawing.Color.LightGreen;
                    }
                    else
                    {
                        listofAtNumberLabels[index].BackColor = System.Drawing.Color.LightBlue;
                    }
                }
                else
                {
                    // Case with the aqueous flag plus at least one solid, gas or redox flag. For
                    // example, chlorine with a selected aqueous row and a solid row, neither
                    // clicked nor hovered, gets a LightGreen element label and a LightBlue number
                    // label.
                    if (listOfElementsInvolved[atNum] == true && (listOfElements_asSolidsInvolved[atNum] == true || listOfElements_asGasesInvolved[atNum] == true || listOfElements_asRedoxInvolved[atNum] == true))
                    {
                        if (elementIDold == elementID)
                        {
                            listofElementLabels[index].BackColor = System.Drawing.Color.Salmon;
                        }
                        else if (currentMouseOnElementID == elementID)
                        {
                            listofElementLabels[index].BackColor = System.Drawing.Color.LemonChiffon;
                        }
                        else
                        {
                            listofElementLabels[index].BackColor = System.Drawing.Color.LightGreen;
                        }
                        listofAtNumberLabels[index].BackColor = System.Drawing.Color.LightBlue;
                    }
                    else
                    {
                        // Case with no aqueous flag but another group set: White element label
                        // unless clicked or hovered, and a LightBlue number label.
                        if (listOfElements_asSolidsInvolved[atNum] == true || listOfElements_asGasesInvolved[atNum] == true || listOfElements_asRedoxInvolved[atNum] == true)
                        {
                            if (elementIDold == elementID)
                            {
                                listofElementLabels[index].BackColor = System.Drawing.Color.Salmon;
                            }
                            else if (currentMouseOnElementID == elementID)
                            {
                                listofElementLabels[index].BackColor = System.Drawing.Color.LemonChiffon;
                            }
                            else
                            {
                                listofElementLabels[index].BackColor = System.Drawing.Color.White;
                            }
                            listofAtNumberLabels[index].BackColor = System.Drawing.Color.LightBlue;
                        }
                        else
                        {
                            // Case with no flags at all: both labels take the same colour, so a
                            // clicked or hovered element tints its whole tile.
                            if (elementIDold == elementID)
                            {
                                listofElementLabels[index].BackColor = System.Drawing.Color.Salmon;
                                listofAtNumberLabels[index].BackColor = System.Drawing.Color.Salmon;
                            }
                            else if (currentMouseOnElementID == elementID)
                            {
                                listofElementLabels[index].BackColor = System.Drawing.Color.LemonChiffon;
                                listofAtNumberLabels[index].BackColor = System.Drawing.Color.LemonChiffon;
                            }
                            else
                            {
                                listofElementLabels[index].BackColor = System.Drawing.Color.White;
                                listofAtNumberLabels[index].BackColor = System.Drawing.Color.White;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hover handlers pass the tile's atomic number as text so it can be compared with the
        /// string element IDs. Leaving a tile repaints with "0", which clears the hover colour.
        /// </summary>
        private void Elem_AtNum_1_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("1");
        }

        /// <summary>
        /// Each click handler writes the name, atomic weight and electron configuration into
        /// nameOfElement, choosing "." or "," as the decimal mark from
        /// Program.usingPeriod_DecimalSeparation. It then loads that element's ions.
        /// </summary>
        private void Elem_AtNum_1_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "hydrogen " + "\r\n" + "at. wgt. = 1.00797" + "\r\n" + "\r\n" + "1s1";
            }
            else
            {
                nameOfElement.Text = "hydrogen " + "\r\n" + "at. wgt. = 1,00797" + "\r\n" + "\r\n" + "1s1";
            }
            // For hydrogen this loads both boxes in a disabled state.
            SelectFromListOfIonsInvolved("1");
        }

        private void Elem_AtNum_1_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_3_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("3");
        }

        private void Elem_AtNum_3_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "lithium " + "\r\n" + "at. wgt. = 6.939" + "\r\n" + "\r\n" + "[He] 2s1";
            }
            else
            {
                nameOfElement.Text = "lithium " + "\r\n" + "at. wgt. = 6,939" + "\r\n" + "\r\n" + "[He] 2s1";
            }
            // The label text is set even when the element is already shown, although the selection
            // call then returns early.
            SelectFromListOfIonsInvolved("3");
        }

        private void Elem_AtNum_3_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_4_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("4");
        }

        private void Elem_AtNum_4_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "berylium " + "\r\n" + "at. wgt. = 9.0122" + "\r\n" + "\r\n" + "[He] 2s2";
            }
            else
            {
                nameOfElement.Text = "berylium " + "\r\n" + "at. wgt. = 9,0122" + "\r\n" + "\r\n" + "[He] 2s2";
            }
            SelectFromListOfIonsInvolved("4");
        }

        private void Elem_AtNum_4_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_5_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("5");
        }

        private void Elem_AtNum_5_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "boron " + "\r\n" + "at. wgt. = 10.811" + "\r\n" + "\r\n" + "[He] 2s2 2p1";
            }
            else
            {
                nameOfElement.Text = "boron " + "\r\n" + "at. wgt. = 10,811" + "\r\n" + "\r\n" + "[He] 2s2 2p1";
            }
            SelectFromListOfIonsInvolved("5");
        }

        private void Elem_AtNum_5_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_6_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("6");
        }

        private void Elem_AtNum_6_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "carbon " + "\r\n" + "at. wgt. = 12.01115" + "\r\n" + "\r\n" + "[He] 2s2 2p2";
            }
            else
            {
                nameOfElement.Text = "carbon " + "\r\n" + "at. wgt. = 12,01115" + "\r\n" + "\r\n" + "[He] 2s2 2p2";
            }
            // The ID string must equal listOfIons_elementsInvolved[i].ToString() exactly for
            // carbon's rows to be listed.
            SelectFromListOfIonsInvolved("6");
        }

        private void Elem_AtNum_6_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_7_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("7");
        }

        private void Elem_AtNum_7_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "nitrogen " + "\r\n" + "at. wgt. = 14.0067" + "\r\n" + "\r\n" + "[He] 2s2 2p3";
            }
            else
            {
                nameOfElement.Text = "nitrogen " + "\r\n" + "at. wgt. = 14,0067" + "\r\n" + "\r\n" + "[He] 2s2 2p3";
            }
            SelectFromListOfIonsInvolved("7");
        }

        private void Elem_AtNum_7_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_8_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("8");
        }

        private void Elem_AtNum_8_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "oxygen " + "\r\n" + "at. wgt. = 15.9994" + "\r\n" + "\r\n" + "[He] 2s2 2p4";
            }
            else
            {
                nameOfElement.Text = "oxygen " + "\r\n" + "at. wgt. = 15,9994" + "\r\n" + "\r\n" + "[He] 2s2 2p4";
            }
            SelectFromListOfIonsInvolved("8");
        }

        private void Elem_AtNum_8_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_9_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("9");
        }

        private void Elem_AtNum_9_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "fluorine " + "\r\n" + "at. wgt. = 18.9984" + "\r\n" + "\r\n" + "[He] 2s2 2p5";
            }
            else
            {
                nameOfElement.Text = "fluorine " + "\r\n" + "at. wgt. = 18,9984" + "\r\n" + "\r\n" + "[He] 2s2 2p5";
            }
            SelectFromListOfIonsInvolved("9");
        }

        private void Elem_AtNum_9_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_11_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("11");
        }

        private void Elem_AtNum_11_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "sodium " + "\r\n" + "at. wgt. = 22.9898" + "\r\n" + "\r\n" + "[Ne] 3s1";
            }
            else
            {
                nameOfElement.Text = "sodium " + "\r\n" + "at. wgt. = 22,9898" + "\r\n" + "\r\n" + "[Ne] 3s1";
            }
            // Each tile pairs this click handler with enter and leave handlers. Entering tints the
            // tile LemonChiffon unless it is the clicked element, and leaving removes the tint.
            SelectFromListOfIonsInvolved("11");
        }

        private void Elem_AtNum_11_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_12_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("12");
        }

        private void Elem_AtNum_12_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "magnesium " + "\r\n" + "at. wgt. = 24.312" + "\r\n" + "\r\n" + "[Ne] 3s2";
            }
            else
            {
                nameOfElement.Text = "magnesium " + "\r\n" + "at. wgt. = 24,312" + "\r\n" + "\r\n" + "[Ne] 3s2";
            }
            SelectFromListOfIonsInvolved("12");
        }

        private void Elem_AtNum_12_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_13_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("13");
        }

        private void Elem_AtNum_13_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "aluminum " + "\r\n" + "at. wgt. = 26.9815" + "\r\n" + "\r\n" + "[Ne] 3s2 3p1";
            }
            else
            {
                nameOfElement.Text = "aluminum " + "\r\n" + "at. wgt. = 26,9815" + "\r\n" + "\r\n" + "[Ne] 3s2 3p1";
            }
            SelectFromListOfIonsInvolved("13");
        }

        private void Elem_AtNum_13_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_14_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("14");
        }

        private void Elem_AtNum_14_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "silicon " + "\r\n" + "at. wgt. = 28.086" + "\r\n" + "\r\n" + "[Ne] 3s2 3p2";
            }
            else
            {
                nameOfElement.Text = "silicon " + "\r\n" + "at. wgt. = 28,086" + "\r\n" + "\r\n" + "[Ne] 3s2 3p2";
            }
            SelectFromListOfIonsInvolved("14");
        }

        private void Elem_AtNum_14_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_15_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("15");
        }

        private void Elem_AtNum_15_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "phosphorus " + "\r\n" + "at. wgt. = 30.9738" + "\r\n" + "\r\n" + "[Ne] 3s2 3p3";
            }
            else
            {
                nameOfElement.Text = "phosphorus " + "\r\n" + "at. wgt. = 30,9738" + "\r\n" + "\r\n" + "[Ne] 3s2 3p3";
            }
            SelectFromListOfIonsInvolved("15");
        }

        private void Elem_AtNum_15_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_16_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("16");
        }

        private void Elem_AtNum_16_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "sulfur " + "\r\n" + "at. wgt. = 32.064" + "\r\n" + "\r\n" + "[Ne] 3s2 3p4";
            }
            else
            {
                nameOfElement.Text = "sulfur " + "\r\n" + "at. wgt. = 32,064" + "\r\n" + "\r\n" + "[Ne] 3s2 3p4";
            }
            SelectFromListOfIonsInvolved("16");
        }

        private void Elem_AtNum_16_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_17_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("17");
        }

        private void Elem_AtNum_17_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "chlorine " + "\r\n" + "at. wgt. = 35.453" + "\r\n" + "\r\n" + "[Ne] 3s2 3p5";
            }
            else
            {
                nameOfElement.Text = "chlorine " + "\r\n" + "at. wgt. = 35,453" + "\r\n" + "\r\n" + "[Ne] 3s2 3p5";
            }
            SelectFromListOfIonsInvolved("17");
        }

        private void Elem_AtNum_17_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_19_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("19");
        }

        private void Elem_AtNum_19_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "potassium " + "\r\n" + "at. wgt. = 39.102" + "\r\n" + "\r\n" + "[Ar] 4s1";
            }
            else
            {
                nameOfElement.Text = "potassium " + "\r\n" + "at. wgt. = 39,102" + "\r\n" + "\r\n" + "[Ar] 4s1";
            }
            SelectFromListOfIonsInvolved("19");
        }

        private void Elem_AtNum_19_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_20_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("20");
        }

        private void Elem_AtNum_20_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "calcium " + "\r\n" + "at. wgt. = 40.08" + "\r\n" + "\r\n" + "[Ar] 4s2";
            }
            else
            {
                nameOfElement.Text = "calcium " + "\r\n" + "at. wgt. = 40,08" + "\r\n" + "\r\n" + "[Ar] 4s2";
            }
            // Only the weight string differs between the two branches; the name and configuration
            // text are the same.
            SelectFromListOfIonsInvolved("20");
        }

        private void Elem_AtNum_20_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_21_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("21");
        }

        private void Elem_AtNum_21_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "scandium " + "\r\n" + "at. wgt. = 44.956" + "\r\n" + "\r\n" + "[Ar] 3d1 4s2";
            }
            else
            {
                nameOfElement.Text = "scandium " + "\r\n" + "at. wgt. = 44,956" + "\r\n" + "\r\n" + "[Ar] 3d1 4s2";
            }
            SelectFromListOfIonsInvolved("21");
        }

        private void Elem_AtNum_21_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_22_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("22");
        }

        private void Elem_AtNum_22_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "titanium " + "\r\n" + "at. wgt. = 47.90" + "\r\n" + "\r\n" + "[Ar] 3d2 4s2";
            }
            else
            {
                nameOfElement.Text = "titanium " + "\r\n" + "at. wgt. = 47,90" + "\r\n" + "\r\n" + "[Ar] 3d2 4s2";
            }
            SelectFromListOfIonsInvolved("22");
        }

        private void Elem_AtNum_22_MouseLeave(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_23_MouseEnter(object sender, EventArgs e)
        {
            UpdatePeriodicTableColors("23");
        }

        private void Elem_AtNum_23_Click(object sender, EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation == true)
            {
                nameOfElement.Text = "vanadium " + "\r\n" + "at. wgt. = 50.942" + "\r\n" + "\r\n" + "[Ar] 3d3 4s2";
            }
            else
            {
                nameOfElement.Text = "vanadium " + "\r\n" + "at. wgt. = 50,942" + "\r\n" + "\r\n" + "[Ar] 3d3 4s2";
            }
            // Clicking vanadium after another element clears both boxes and refills them with its
            // rows. Clicking it twice in a row leaves the boxes as they are.
            SelectFromListOfIonsInvolved("23");
        }
    }
}
