/*
 * Rebuilds the working reaction list `masterdb` from the user-defined database and refreshes the
 * control center's step buttons and summary labels for the current data set. `UpdateMasterdb`
 * keeps a database row only if its species are among the entered ions (with some exceptions), it
 * is not blocked, and the solid, gas and redox-couple settings allow it. It then revises pK
 * values, calls `Determinewhichbtnisactive` to recolor and enable the buttons, groups linked redox
 * components, and appends the `masterRedoxdb` rows. `BtnReviewDatabase_Click` opens the review
 * dialog modally and reruns `UpdateMasterdb` when `fileWasModified` is set once the dialog closes.
 * Button colors follow one scheme: gray means disabled, light blue (220, 232, 255) means available
 * but not done, and LightGreen means done.
 */
#region Imports

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

#endregion Imports

namespace SyroZo
{
    public partial class ControlCenter : Form
    {
        #region Private Methods

        /// <summary>
        /// Writes database facts to the right label and a data-set summary to the left label, then
        /// sets each step button's color and Enabled state from `concDataListAll`,
        /// `adsDataListAll`, `ionExchangeModel` and the current settings. `numberofZeroConcs` is
        /// reused as a general counter for several different counts in turn. It relies on
        /// `masterdb` and `numberofBlockedAqueousRxns` already being set, so `UpdateMasterdb` calls
        /// it after filtering.
        /// </summary>
        private void Determinewhichbtnisactive()
        {
            string info;
            string txt1 = "";
            int numberofZeroConcs;
            bool is_titrantPresent_Acid = false;
            bool is_titrantPresent_Base = false;

            // Defaults to aqueous-only speciation. Only the ion-exchange branch near the end
            // clears this flag. `runAqueousSpeciation` is set false and not changed anywhere else
            // in this method.
            runAqueousSpeciationOnly[currentSetNumber] = true;
            runAqueousSpeciation[currentSetNumber] = false;
            string ion;
            string ionDescription;
            double ionInitialConc;
            double ionInitialConc_tot;
            int ionInitialConc_tot_units;
            bool ionInitialConc_tot_isfixed;
            bool concWasCalculatedFromEquilibrium;
            bool solidPhasesAreEntered = false;
            bool gasPhasesAreEntered = false;
            bool solidOrGasStepWasCompleted = false;

            ReviseFileSavedOn(SelectFile.databasefileSavedOn, SelectFile.databasefileSaveOnMonth_m, 2);
            txt1 += "Database:";
            txt1 = txt1 + "\r\n" + "     Last edited: " + viewDatabaseEditedOn + ".";
            txt1 = txt1 + "\r\n" + "     Size of database = " + SelectFile.databasefileSize.ToString() + ".";

            // `UpdateMasterdb` counts blocked rows in `numberofBlockedAqueousRxns` but leaves them
            // out of `masterdb`, so the relevant total adds both counts back together. For
            // example, 40 kept rows and 3 blocked rows give 43. With no ions entered, 0 is
            // reported instead.
            numberofZeroConcs = numberofBlockedAqueousRxns + masterdb.Count;
            if (((ArrayList)concDataListAll[currentSetNumber]).Count == 0)
            {
                numberofZeroConcs = 0;
            }
            txt1 = txt1 + "\r\n" + "\r\n     Number of relevant aqueous reactions in the database = " + numberofZeroConcs.ToString() + ".";
            txt1 = txt1 + "\r\n" + "     Number of blocked relevant reactions in the database = " + numberofBlockedAqueousRxns.ToString() + ".";
            if (numberofBlockedAqueousRxns > 0)
            {
                txt1 += "\r\n" + "     .....Open database to see details about the blocked reactions,";
                txt1 += "\r\n" + "           and to unblock them if so desired.";
            }
            lblFileSummaryRight.Text = txt1;

            // Resets the counter so it can count ions whose initial concentration counts as zero.
            numberofZeroConcs = 0;
            // Treats the file as empty when fewer than 3 ion rows exist and titration is off. So 2
            // ions with no titration still shows "Step 1". The titrant info holds lists of
            // strings, and the first entry of its first list is the "True"/"False" titration flag.
            if (((ArrayList)concDataListAll[currentSetNumber]).Count < 3 && ((List<string>)((ArrayList)currentsettings_titrantInfo[currentSetNumber])[0])[0] == "False")
            {
                btnEnterIonConcPresent.BackColor = Color.Gray;
                btnEnterIonAdsData.BackColor = Color.Gray;
                btnEnterIonExchangeModel.BackColor = Color.Gray;
                btnRunModelFitOptimization.BackColor = Color.Gray;
                btnReviewDatabase.BackColor = Color.Gray;

                // The solid and gas buttons only get recolored here; their Enabled state is not
                // changed in either branch.
                btnSolidPhases.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
                btnGasPhases.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);

                btnEnterIonConcPresent.Enabled = false;
                btnEnterIonAdsData.Enabled = false;
                btnEnterIonExchangeModel.Enabled = false;
                btnRunModelFitOptimization.Enabled = false;
                btnReviewDatabase.Enabled = false;

                btnEnterIonsPresent.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
                info = "File is empty. Start with Step 1.";
                lblFileSummaryLeft.Text = info;
                btnEnterIonsPresent.Focus();

                btnRunModelFitOptimization.Text = "Run Aqueous Speciation...";
            }
            else
            {
                btnEnterIonsPresent.BackColor = System.Drawing.Color.LightGreen;

                btnReviewDatabase.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
                btnReviewDatabase.Enabled = true;
                // Each ion row is a List<string>. Index 0 is the ion name, 2 the description, 3
                // the fixed-total flag, 4 the total concentration, 5 the units code, 6 the
                // calculated-from-equilibrium flag, and 8 the initial concentration. The Convert
                // calls throw a FormatException if a row holds text they cannot parse.
                for (int i = 0; i < ((ArrayList)concDataListAll[currentSetNumber]).Count; i++)
                {
                    ion = Convert.ToString(((List<string>)((ArrayList)concDataListAll[currentSetNumber])[i])[0]);
                    ionDescription = Convert.ToString(((List<string>)((ArrayList)concDataListAll[currentSetNumber])[i])[2]);
                    ionInitialConc_tot_isfixed = Convert.ToBoolean(((List<string>)((ArrayList)concDataListAll[currentSetNumber])[i])[3]);
                    ionInitialConc_tot = Convert.ToDouble(((List<string>)((ArrayList)concDataListAll[currentSetNumber])[i])[4]);
                    ionInitialConc = Convert.ToDouble(((List<string>)((ArrayList)concDataListAll[currentSetNumber])[i])[8]);
                    ionInitialConc_tot_units = Convert.ToInt16(((List<string>)((ArrayList)concDataListAll[currentSetNumber])[i])[5]);
                    concWasCalculatedFromEquilibrium = Convert.ToBoolean(((List<string>)((ArrayList)concDataListAll[currentSetNumber])[i])[6]);

                    // If solid or gas species are present in the system then a connection must be made between the
                    // ionic descriptions and the gases present and solid phases present
                    if (ionDescription.ToString().Contains("gas") || ionDescription.ToString().Contains("solid"))
                    {
                        if (ionDescription.ToString().Contains("solid"))
                        {
                            solidPhasesAreEntered = true;
                        }
                        if (ionDescription.ToString().Contains("gas"))
                        {
                            gasPhasesAreEntered = true;
                        }
                    }

                    // A row with a non-fixed total counts as entered if either concentration is
                    // above zero. A row with a fixed total counts as entered only if it was
                    // calculated from equilibrium with a units code above 0. Anything else adds to
                    // the zero count.
                    if (!ionInitialConc_tot_isfixed)
                    {
                        if (ionInitialConc_tot > 0 || ionInitialConc > 0)
                        {
                            solidOrGasStepWasCompleted = true;
                        }
                        else
                        {
                            numberofZeroConcs++;
                        }
                    }
                    // Conc of H(+) or OH(-) is calculated from pH or pmH; therefore, H(+) and OH(-) are not included in the zero analysis
                    else if (ion != "H(+)" && ion != "OH(-)")
                    {
                        if (concWasCalculatedFromEquilibrium && ionInitialConc_tot_units > 0)
                        {
                            solidOrGasStepWasCompleted = true;
                        }
                        else
                        {
                            numberofZeroConcs++;
                        }
                    }
                }

                // Titration on marks Step 2 as done whatever the ion concentrations are. Acid is
                // detected by more than 7 entries in the acid list or a "True" first entry. Base
                // is detected only by more than 7 entries in the base list.
                if (((List<string>)((ArrayList)currentsettings_titrantInfo[currentSetNumber])[0])[0] == "True")
                {
                    solidOrGasStepWasCompleted = true;
                    if (((List<string>)((ArrayList)currentsettings_titrantInfo[currentSetNumber])[1]).Count > 7)
                    {
                        is_titrantPresent_Acid = true;
                    }
                    if (((List<string>)((ArrayList)currentsettings_titrantInfo[currentSetNumber])[2]).Count > 7)
                    {
                        is_titrantPresent_Base = true;
                    }
                    if (((List<string>)((ArrayList)currentsettings_titrantInfo[currentSetNumber])[1])[0] == "True")
                    {
                        is_titrantPresent_Acid = true;
                    }
                }

                // This header is thrown away if the all-zero branch below runs, because that
                // branch assigns `info` afresh.
                info = "Temperature = " + temperature[currentSetNumber] + " " + Convert.ToString('°') + "C" + "; Ionic Strength ";
                if (!ionicStrengthFixed[currentSetNumber])
                {
                    // A variable ionic strength shows only the units. The fixed case also prints
                    // the stored value.
                    info = info + "= variable (units = ";
                    info = info + concDataUnits + ")." + "\r\n" + "\r\n";
                }
                else
                {
                    info = info + "(fixed) = " + ionicStrengthFixedValue[currentSetNumber] + " ";
                    info = info + concDataUnits + " ." + "\r\n" + "\r\n";
                }

                btnEnterIonConcPresent.Enabled = true;
                if (solidOrGasStepWasCompleted)
                {
                    btnEnterIonConcPresent.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    btnEnterIonConcPresent.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
                }

                if (gasPhasesAreEntered)
                {
                    btnGasPhases.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    btnGasPhases.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
                }

                // Solids count as entered when a description mentions "solid", when precipitation
                // option 0 is on, or when any solid is listed as present.
                if (solidPhasesAreEntered || ((List<bool>)currentsettings_solidspptoptions[currentSetNumber])[0]
                    || ((ArrayList)currentsettings_solidsPresent[currentSetNumber]).Count > 0)
                {
                    btnSolidPhases.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    btnSolidPhases.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
                }

                if (((List<string>)currentsettings_redoxCouplePresent[currentSetNumber]).Count > 0)
                {
                    btnRedoxCouples.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    btnRedoxCouples.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
                }

                // All three flags are false only when no description names a gas or solid,
                // titration is off, and no ion passed the concentration test. In that case every
                // downstream step is grayed out and the user is sent back to Step 2.
                if (gasPhasesAreEntered == false && solidPhasesAreEntered == false && solidOrGasStepWasCompleted == false)
                {
                    btnEnterIonAdsData.BackColor = Color.Gray;
                    btnEnterIonExchangeModel.BackColor = Color.Gray;
                    btnRunModelFitOptimization.BackColor = Color.Gray;
                    btnEnterIonAdsData.Enabled = false;
                    btnEnterIonExchangeModel.Enabled = false;
                    btnRunModelFitOptimization.Enabled = false;
                    info = "Number of ions entered = " + ((ArrayList)concDataListAll[currentSetNumber]).Count.ToString() + ".";
                    info += "\r\n" + ".....All initial aqueous concentration values are zero. Go to Step 2 to complete this information.";
                    lblFileSummaryLeft.Text = info;
                    btnEnterIonConcPresent.Focus();

                    btnRunModelFitOptimization.Text = "Run Aqueous Speciation...";
                }
                else
                {
                    info = info + "Number of ions entered = " + ((ArrayList)concDataListAll[currentSetNumber]).Count.ToString() + ".";
                    // Produces one titration line for acid and base, acid only, or base only. When
                    // neither is present, no line is added.
                    if (is_titrantPresent_Acid && is_titrantPresent_Base != false)
                    {
                        info += "\r\n" + ".....Acid && Base titration in use.";
                    }
                    else if (is_titrantPresent_Acid && is_titrantPresent_Base == false)
                    {
                        info += "\r\n" + ".....Acid (not Base) titration in use.";
                    }
                    else if (!is_titrantPresent_Acid)
                    {
                        if (is_titrantPresent_Base)
                        {
                            info += "\r\n" + ".....Base (not Acid) titration in use.";
                        }
                    }
                    // The counter still holds the zero-concentration count from the ion loop
                    // above.
                    if (numberofZeroConcs > 0)
                    {
                        info += "\r\n" + ".....Caution: Some aqueous ions have initial concentration = zero (see Step 2 for more information).";
                        info += "\r\n" + ".....Note: Concentration values may also come from SOLIDS or GASES inputs.";
                    }

                    btnRunModelFitOptimization.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
                    btnRunModelFitOptimization.Enabled = true;
                    btnRunModelFitOptimization.Focus();

                    numberofZeroConcs = 0;
                    // Counts adsorption rows whose field 1 (adsorbent present) and field 3 are
                    // both "True". Only this count decides whether the adsorption step turns
                    // green.
                    for (int j = 0; j < ((ArrayList)adsDataListAll[currentSetNumber]).Count; j++)
                    {
                        bool is_adsorbentPresent = Convert.ToBoolean(((List<string>)((ArrayList)adsDataListAll[currentSetNumber])[j])[1]);
                        concWasCalculatedFromEquilibrium = Convert.ToBoolean(((List<string>)((ArrayList)adsDataListAll[currentSetNumber])[j])[3]);
                        if (is_adsorbentPresent)
                        {
                            if (concWasCalculatedFromEquilibrium)
                            {
                                numberofZeroConcs++;
                            }
                        }
                    }
                    btnEnterIonAdsData.Enabled = true;

                    if (numberofZeroConcs > 0)
                    {
                        btnEnterIonAdsData.BackColor = System.Drawing.Color.LightGreen;
                    }
                    else
                    {
                        btnEnterIonAdsData.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
                    }

                    info = info + "\r\n" + "\r\n" + "Number of ions with adsorption data = " + numberofZeroConcs.ToString();
                    if (numberofZeroConcs > 0)
                    {
                        info = info + " (units = " + adsDataUnits + ").";
                    }
                    else if (numberofZeroConcs == 0)
                    {
                        info += ".\r\n" + ".....If desired, click \"Add Ion Adsorption Data\" for adsorption modeling optimization.";
                    }

                    string adsorbent;
                    bool duplicateItem;
                    numberofZeroConcs = 0;
                    // Counts distinct adsorbent names by comparing each row's name with every
                    // earlier row. For example, surfaces A, B, A give 2 surfaces and 3 reactions.
                    for (int i = 0; i < ((ArrayList)ionExchangeModel[currentSetNumber]).Count; i++)
                    {
                        adsorbent = ((List<string>)((ArrayList)ionExchangeModel[currentSetNumber])[i])[0];
                        duplicateItem = false;
                        for (int j = 0; j < i; j++)
                        {
                            if (adsorbent == ((List<string>)((ArrayList)ionExchangeModel[currentSetNumber])[j])[0])
                            {
                                duplicateItem = true;
                                break;
                            }
                        }
                        if (!duplicateItem)
                        {
                            numberofZeroConcs++;
                        }
                    }
                    if (numberofZeroConcs > 0)
                    {
                        info = info + "\r\n" + "\r\n" + "Number of adsorbing solid surfaces present = " + numberofZeroConcs.ToString() + ".";
                        numberofZeroConcs = ((ArrayList)ionExchangeModel[currentSetNumber]).Count;
                        info = info + "\r\n" + "Number of adsorbing solid reactions present = " + numberofZeroConcs.ToString() + ".";
                        if (numberofZeroConcs == 0)
                        {
                            info += "\r\n" + ".....To create an adsorption model, click on \"Add Ion-Exchange Model\".";
                        }
                    }
                    else
                    {
                        info += "\r\n" + "\r\n" + "No ion-exchange model entered.";
                        info += "\r\n" + ".....To create a model, click on \"Add Ion-Exchange Model\".";
                    }

                    // This is the number of all ion-exchange rows, duplicates included. Any row at
                    // all turns the button green.
                    numberofZeroConcs = ((ArrayList)ionExchangeModel[currentSetNumber]).Count;
                    btnEnterIonExchangeModel.Enabled = true;

                    if (numberofZeroConcs > 0)
                    {
                        btnEnterIonExchangeModel.BackColor = System.Drawing.Color.LightGreen;
                    }
                    else
                    {
                        btnEnterIonExchangeModel.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
                    }

                    // No ion-exchange rows means aqueous-only speciation stays on. Any row
                    // switches the run button to model fitting and clears
                    // `runAqueousSpeciationOnly` for this set.
                    if (((ArrayList)ionExchangeModel[currentSetNumber]).Count == 0)
                    {
                        btnRunModelFitOptimization.Text = "Run Aqueous Speciation";
                    }
                    else
                    {
                        btnRunModelFitOptimization.BackColor = System.Drawing.Color.FromArgb(220, 232, 255);
                        btnRunModelFitOptimization.Enabled = true;
                        runAqueousSpeciationOnly[currentSetNumber] = false;
                        btnRunModelFitOptimization.Focus();
                        btnRunModelFitOptimization.Text = "Run Model Fit Optimization";
                    }
                }
                // Runs on both non-empty paths, so the label always shows the summary built for
                // the path taken.
                lblFileSummaryLeft.Text = info;
            }
        }

        /// <summary>
        /// Hides the control center while the review dialog is open modally. The flag is cleared
        /// before the dialog opens and again afterwards, so `masterdb` is rebuilt only when
        /// `fileWasModified` is true as the dialog closes.
        /// </summary>
        private void BtnReviewDatabase_Click(object sender, EventArgs e)
        {
            fileWasModified = false;
            this.Visible = false;
            DatabaseReview frmReviewDatabase = new DatabaseReview();
            frmReviewDatabase.ShowDialog();
            this.Visible = true;

            if (fileWasModified)
            {
                UpdateMasterdb();
            }
            fileWasModified = false;
        }

        /// <summary>
        /// Method to check for blocked reactions, selected solids and gases, and showing only selected redox reactions
        /// </summary>
        private void UpdateMasterdb()
        {
            // Used to update the "masterdb" to only include redox couples selected to use in this control center cycle.
            // First check if there is eh or pe vaule enabled for each reaction in "dbuserdefined", then check if the couple
            // of that eh or pe belong to the "currentsettings_redoxCouplePresent".


            string mineral, info;
            int indexToChoose;
            bool isThisRxnBlocked = false;
            bool addThisItem, is_thismineralSelected, is_thisgasSelectedtoincluderxn, is_thisredoxcoupleSelectedtoincluderxn;
            bool itemFound = false;
            bool solidsarepresentindatabase = false;

            // Every run flag and counter starts cleared. Each is set again only when a row that is
            // kept or counted qualifies, so the results reflect only this rebuild.
            runRedoxSpeciation[currentSetNumber] = false;
            // Clearing first means each call rebuilds `masterdb` from `dbuserdefined`, including
            // the redox rows appended at the end of the previous call.
            masterdb.Clear();
            numberofBlockedAqueousRxns = 0;
            runSolidSpeciation[currentSetNumber] = false;
            runGasSpeciation[currentSetNumber] = false;

            // Ensure that Redox coupled items are correctlly determined, and fix if they are not
            ReviseComponentsListFromRedoxCouples();

            // Row layout in `dbuserdefined`: entry 0 starts with "-" when the reaction is blocked.
            // Entry 1 holds a type label before ":=". Positions 3, 5, 7 and so on hold species
            // names, each followed by its coefficient, up to the first entry that ends in ":=".
            for (int i = 0; i < SelectFile.dbuserdefined.Count; i++)
            {
                addThisItem = true;
                isThisRxnBlocked = false;
                is_thisredoxcoupleSelectedtoincluderxn = false;
                info = ((List<string>)SelectFile.dbuserdefined[i])[1];
                // The text before ":=" is the reaction type, such as "Eh°" or "pe°". `Substring`
                // throws if entry 1 has no ":=".
                info = info.Substring(0, info.IndexOf(":=")).Trim();
                // Every species from position 5 onward must be an entered ion, H2O(0) or e(-). For
                // example, a row with Ca(2+) and CO3(2-) where only Ca(2+) is entered stops at
                // CO3(2-) and is dropped. If position 5 already ends in ":=", no check runs and
                // `itemFound` keeps its earlier value.
                for (int j = 5; j < ((List<string>)SelectFile.dbuserdefined[i]).Count; j += 2)
                {
                    mineral = ((List<string>)SelectFile.dbuserdefined[i])[j].Trim();
                    if (mineral.EndsWith(":="))
                    {
                        break;
                    }
                    itemFound = false;
                    for (int k = 0; k < ((ArrayList)concDataListAll[currentSetNumber]).Count; k++)
                    {
                        // H2O(0) and e(-) are accepted only inside this loop. So when no ions are
                        // entered, even those species are not found.
                        if (((List<string>)((ArrayList)concDataListAll[currentSetNumber])[k])[0].Trim() == mineral ||
                            mineral == "H2O(0)" || (mineral == "e(-)"))
                        {
                            itemFound = true;
                            break;
                        }
                    }
                    if (!itemFound)
                    {
                        break;
                    }
                }
                if (!itemFound)
                {
                    addThisItem = false;
                }
                // A blocked row is counted only if its species all passed the check, so the count
                // covers relevant reactions only.
                if (addThisItem && ((List<string>)SelectFile.dbuserdefined[i])[0].Trim().StartsWith("-"))
                {
                    isThisRxnBlocked = true;
                    numberofBlockedAqueousRxns++;
                }

                // Position 3 holds the product species. A suffix of "(s)" or "(ℓ)" marks a solid
                // or liquid phase, and "(g)" marks a gas.
                mineral = ((List<string>)SelectFile.dbuserdefined[i])[3].Trim();
                if (!isThisRxnBlocked)
                {
                    // This section checks only the blocked state, not `addThisItem`. Any unblocked
                    // solid row therefore marks solids as present in the database, even if its
                    // species were not entered.
                    if ((mineral.EndsWith("(s)")) || (mineral.EndsWith("(ℓ)")))
                    {
                        solidsarepresentindatabase = true;
                        is_thismineralSelected = false;
                        // Rows in the solids-present list have the solid name in entry 0.
                        for (int j = 0; j < ((ArrayList)currentsettings_solidsPresent[currentSetNumber]).Count; j++)
                        {
                            if (((List<string>)((ArrayList)currentsettings_solidsPresent[currentSetNumber])[j])[0] == mineral)
                            {
                                is_thismineralSelected = true;
                                break;
                            }
                        }
                        // Solids listed in currentsettings_solidsPresent are always included.
                        if (is_thismineralSelected)
                        {
                            is_thisredoxcoupleSelectedtoincluderxn = false;
                        }
                        // Precipitation of solids is not enabled.
                        else if (!((List<bool>)currentsettings_solidspptoptions[currentSetNumber])[0])
                        {
                            is_thisredoxcoupleSelectedtoincluderxn = true;
                        }
                        // All solids are allowed to ppt.
                        else if (((List<bool>)currentsettings_solidspptoptions[currentSetNumber])[1])
                        {
                            is_thisredoxcoupleSelectedtoincluderxn = false;
                        }
                        // Allow only listed solids to ppt. 
                        else if (((List<bool>)currentsettings_solidspptoptions[currentSetNumber])[2])
                        {
                            itemFound = false;
                            for (int j = 0; j < ((List<string>)currentsettings_solidspptlist[currentSetNumber]).Count; j++)
                            {
                                if (((List<string>)currentsettings_solidspptlist[currentSetNumber])[j] == mineral)
                                {
                                    itemFound = true;
                                    break;
                                }
                            }
                            if (!itemFound)
                            {
                                is_thisredoxcoupleSelectedtoincluderxn = true;
                            }
                        }
                        // Do not ppt solids in list. 
                        else if (((List<bool>)currentsettings_solidspptoptions[currentSetNumber])[3])
                        {
                            itemFound = false;
                            for (int j = 0; j < ((List<string>)currentsettings_solidspptlist[currentSetNumber]).Count; j++)
                            {
                                if (((List<string>)currentsettings_solidspptlist[currentSetNumber])[j] == mineral)
                                {
                                    itemFound = true;
                                    break;
                                }
                            }
                            if (itemFound)
                            {
                                is_thisredoxcoupleSelectedtoincluderxn = true;
                            }
                        }
                    }
                }

                // Gas reactions are only included for the gases that are present.
                mineral = ((List<string>)SelectFile.dbuserdefined[i])[3].Trim();
                if ((addThisItem) && (!isThisRxnBlocked) && (mineral.EndsWith("(g)")))
                {
                    is_thisgasSelectedtoincluderxn = false;
                    // The gases-present list alternates names and values, hence the step of 2. If
                    // the first initial gas parameter is "False", every gas row is flagged.
                    // Otherwise only gases missing from the list are flagged.
                    for (int j = 0; j < ((List<string>)currentsettings_gasesPresent[currentSetNumber]).Count; j += 2)
                    {
                        if (((List<string>)currentsettings_gasesPresent[currentSetNumber])[j] == mineral)
                        {
                            is_thisgasSelectedtoincluderxn = true;
                            break;
                        }
                    }
                    if (!Convert.ToBoolean(((List<string>)currentsettings_initialGasParameters[currentSetNumber])[0]))
                    {
                        is_thisredoxcoupleSelectedtoincluderxn = true;
                    }
                    else if (is_thisgasSelectedtoincluderxn)
                    {
                        is_thisredoxcoupleSelectedtoincluderxn = false;
                    }
                    else if (!is_thisgasSelectedtoincluderxn)
                    {
                        is_thisredoxcoupleSelectedtoincluderxn = true;
                    }
                }

                // If redox couple is NOT associated with this, remove it from master db.
                if (!isThisRxnBlocked)
                {
                    // `info` still holds the type label from entry 1. Only Eh° and pe° rows are
                    // tied to redox couples.
                    if ((info == "Eh°") || (info == "pe°"))
                    {
                        info = "";
                        for (int j = 0; j < ((List<string>)SelectFile.dbuserdefined[i]).Count; j++)
                        {
                            if (((List<string>)SelectFile.dbuserdefined[i])[j] == "coupleName:=")
                            {
                                // The couple name is the entry right after "coupleName:=", so that
                                // marker must not be the last entry.
                                info = ((List<string>)SelectFile.dbuserdefined[i])[j + 1].Trim();
                                break;
                            }
                        }

                        bool redoxCoupleFound = false;
                        for (int j = 0; j < ((List<string>)currentsettings_redoxCouplePresent[currentSetNumber]).Count; j++)
                        {
                            if (((List<string>)currentsettings_redoxCouplePresent[currentSetNumber])[j] == info)
                            {
                                redoxCoupleFound = true;
                                runRedoxSpeciation[currentSetNumber] = true;
                                break;
                            }
                        }
                        // A listed couple sets `addThisItem` true even when the species check
                        // above cleared it. Any match also turns on redox speciation.
                        if (!redoxCoupleFound)
                        {
                            addThisItem = false;
                        }
                        else
                        {
                            addThisItem = true;
                        }
                    }
                }

                // Copies every entry into a new list, so later changes to a `masterdb` row do not
                // alter the list held in `dbuserdefined`.
                if (addThisItem && !isThisRxnBlocked && !is_thisredoxcoupleSelectedtoincluderxn)
                {
                    masterdb.Add(new List<string>());
                    for (int j = 0; j < ((List<string>)SelectFile.dbuserdefined[i]).Count; j++)
                    {
                        mineral = ((List<string>)SelectFile.dbuserdefined[i])[j];
                        ((List<string>)masterdb[masterdb.Count - 1]).Add(mineral);
                    }
                    if ((((List<string>)SelectFile.dbuserdefined[i])[3].EndsWith("(s)")) || (((List<string>)SelectFile.dbuserdefined[i])[3].EndsWith("(ℓ)")))
                    {
                        runSolidSpeciation[currentSetNumber] = true;
                    }
                    if (((List<string>)SelectFile.dbuserdefined[i])[3].EndsWith("(g)"))
                    {
                        runGasSpeciation[currentSetNumber] = true;
                    }
                }
                else if ((addThisItem) && (!isThisRxnBlocked) && (is_thisredoxcoupleSelectedtoincluderxn))
                {
                    if ((mineral.EndsWith("(s)")) || (mineral.EndsWith("(ℓ)")))
                    {
                        masterdb.Add(new List<string>());
                        for (int j = 0; j < ((List<string>)SelectFile.dbuserdefined[i]).Count; j++)
                        {
                            mineral = ((List<string>)SelectFile.dbuserdefined[i])[j];
                            ((List<string>)masterdb[masterdb.Count - 1]).Add(mineral);
                        }
                        runSolidSpeciation[currentSetNumber] = true;
                    }
                }
            }

            // Runs once filtering is done, so the pK revision and the button summary see the new
            // `masterdb`. The summary's reaction count is taken before the crosslinked redox rows
            // are appended below.
            ReviseTemperatureAndKHeditOfmasterdbpKvalues();
            Determinewhichbtnisactive();

            // Overrides the color `Determinewhichbtnisactive` just gave the solid button and
            // attaches an explanatory tooltip. The Enabled state is left as it was.
            if (!solidsarepresentindatabase)
            {
                btnSolidPhases.BackColor = Color.Gray;
                info = "No solids are found in the database.";
                info += "\r\n" + "\r\n" + "You can add solid precipitation and dissolution reactions to the database as needed.";
                info += "\r\n" + "After adding these needed solubility reactions to the database, " + "\r\n" + "you can then click here to select which solids are present and which solids are allowed to precipitate.";
                info += "\r\n" + "\r\n" + "This \"Solid Phases\" button is disabled.";
                toolTip18SecondsDirectory.SetToolTip(this.btnSolidPhases, info);
            }
            else
            {
                toolTip18SecondsDirectory.SetToolTip(this.btnSolidPhases, "");
            }
            // Include in masterdb special redox reactions
            List<int> uncoupledRedoxRxns = new List<int>();
            List<string> uncoupledRedoxComponents = new List<string>();

            componentlist_coupledItems.Clear();

            // Add Eh° and pe° in masterdb to the uncoupledRedoxRxns list
            for (int i = 0; i < masterdb.Count; i++)
            {
                info = ((List<string>)masterdb[i])[1];
                info = info.Substring(0, info.IndexOf(":=")).Trim();
                if ((info == "Eh°") || (info == "pe°"))
                {
                    uncoupledRedoxRxns.Add(i);
                }
            }

            // If there are no redox couples associated with masterdb, skip the next while loop
            while (uncoupledRedoxRxns.Count > 0)
            {
                // Collect the components of the redox reactions that are linked through shared components
                isThisRxnBlocked = true;
                uncoupledRedoxComponents.Clear();
                addThisItem = true;
                while (isThisRxnBlocked)
                {
                    isThisRxnBlocked = false;
                    for (int i = 0; i < uncoupledRedoxRxns.Count; i++)
                    {
                        indexToChoose = uncoupledRedoxRxns[i];
                        // Look for items in the masterdb redox reactions that are not coupled with each other and create a list of them
                        is_thismineralSelected = false;
                        // The sharing test stops at entries ending in ":=", "(s)" or "(ℓ)", while
                        // the collection loop below stops only at ":=". Each species is read
                        // together with the entry after it, so every species needs a following
                        // coefficient.
                        for (int j = 3; j < ((List<string>)masterdb[indexToChoose]).Count && !is_thismineralSelected; j += 2)
                        {
                            info = ((List<string>)masterdb[indexToChoose])[j].Trim();
                            mineral = ((List<string>)masterdb[indexToChoose])[j + 1].Trim();
                            if ((info.EndsWith(":=")) || (info.EndsWith("(s)")) || (info.EndsWith("(ℓ)")))
                            {
                                break;
                            }
                            if ((mineral != "0") && (info != "H2O(0)") && (info != "H(+)") && (info != "OH(-)") && (info != "e(-)"))
                            {
                                for (int k = 0; k < uncoupledRedoxComponents.Count; k++)
                                {
                                    if (uncoupledRedoxComponents[k] == info)
                                    {
                                        is_thismineralSelected = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (is_thismineralSelected || addThisItem)
                        {
                            addThisItem = false;
                            for (int j = 3; j < ((List<string>)masterdb[indexToChoose]).Count; j += 2)
                            {
                                info = ((List<string>)masterdb[indexToChoose])[j].Trim();
                                mineral = ((List<string>)masterdb[indexToChoose])[j + 1].Trim();
                                if (info.EndsWith(":="))
                                {
                                    break;
                                }
                                if ((mineral != "0") && (info != "H2O(0)") && (info != "H(+)") && (info != "OH(-)") && (info != "e(-)"))
                                {
                                    is_thismineralSelected = false;
                                    for (int k = 0; k < uncoupledRedoxComponents.Count; k++)
                                    {
                                        if (uncoupledRedoxComponents[k] == info)
                                        {
                                            is_thismineralSelected = true;
                                            break;
                                        }
                                    }
                                    if (!is_thismineralSelected)
                                    {
                                        uncoupledRedoxComponents.Add(info);
                                        isThisRxnBlocked = true;
                                    }
                                }
                            }
                            // Removing the absorbed reaction and stepping `i` back keeps the scan
                            // on the next index. Each outer iteration removes at least its seed
                            // reaction, so the outer loop ends.
                            uncoupledRedoxRxns.RemoveAt(i);
                            i--;
                        }
                    }
                }
                componentlist_coupledItems.Add(new List<string>());
                indexToChoose = componentlist_coupledItems.Count - 1;
                for (int i = 0; i < uncoupledRedoxComponents.Count; i++)
                {
                    ((List<string>)componentlist_coupledItems[indexToChoose]).Add(uncoupledRedoxComponents[i]);
                }
            }
            // When `masterdb` has more than one row, the rows of `masterRedoxdb`, as left by the
            // two calls, are copied to its end as independent lists.
            if (masterdb.Count > 1)
            {
                AddCrosslinkedRedoxReactions();
                CleanupMasterRedoxdb();
                for (int k = 0; k < masterRedoxdb.Count; k++)
                {
                    masterdb.Add(new List<string>());
                    indexToChoose = masterdb.Count - 1;
                    for (int i = 0; i < ((List<string>)masterRedoxdb[k]).Count; i++)
                    {
                        ((List<string>)masterdb[indexToChoose]).Add(((List<string>)masterRedoxdb[k])[i]);
                    }
                }
            }

            // Runs last, so it sees `masterdb` with the appended redox rows included.
            RecheckComponentsAdsorptionLists();
        }

        #endregion Private Methods
    }
}
