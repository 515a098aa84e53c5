/*
 * Solves one pH step of the speciation model by running a fixed sequence of solver calls over and
 * over. It stops when species concentrations stop changing and every component's mass balance
 * holds, or when an iteration cap, a stop request or a titration limit ends it.
 * Getbestequilibriumconcentrationvalues first clears the per-step solid, redox, adsorption and
 * frozen-component state. Each pass then solves solids, adsorption and coupled aqueous components,
 * recomputes ionic strength, checks percent change and charge balance, adjusts titrant volumes and
 * corrects coupled totals toward the mass balance. Once a pass converges, it reviews saturation
 * indices to dissolve or precipitate solids. All data lives in the form's shared lists, indexed by
 * species or component number, often through altSpeciesID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        /// <summary>
        /// Runs the iterative solve for the pH value ppH and leaves its results in
        /// listspecies_equilconc and the related shared lists. pHincrementcounter is the position
        /// of this step among listpHincrements; it feeds the overall progress percentage and the
        /// loop-analysis display. The method returns early, with titrationVolumeAbort set, when no
        /// titrant volume can be found or the added volume exceeds titrationVolumeMax. In that case
        /// no row is appended to speciationgrid_maxPercentdc.
        /// </summary>
        private void Getbestequilibriumconcentrationvalues(double ppH, int pHincrementcounter)
        {
            // Counts calls across pH steps; it is not reset here.
            eventCounter++;
            // Cleared on every call so an abort from an earlier pH step does not carry into this
            // one; it is set only just before one of the early returns below.
            titrationVolumeAbort = false;
            string idName;
            string speciesID;
            int altid;
            bool dialoguegone = false;
            bool loopisover = false;
            // The working volume restarts from the initial volume times
            // titrationVolumeUnitConversion. titrationVolumeAddedAcid, titrationVolumeAddedBase
            // and titrationVolumeAddedTotal are not reset here, so they carry forward from earlier
            // calls and re-enter the volume when a titrant change is applied inside the loop.
            titrationVolumeTotal = titrationVolumeInitial * titrationVolumeUnitConversion;
            double changeTitrationVolume_Acid = 0;
            double changeTitrationVolume_Base = 0;
            double changeincomponentconcentration = 0;
            double percentMBprecisionIntProcLoc = 0;
            double percentDCcriteriaIntProcLoc = 0;
            List<double> listspecies_equilconcPrior = new List<double>();
            double percentdcvalue = 0;
            double tempD01;
            double tempD02;
            double tempD03;
            double tempD04;
            double PCpercentdone = 0;
            double PCpercentdone2 = 0;
            double PCproratedpercentdone = 0;
            double PCproratedpercentdone2 = 0;
            listspecies_equilconcPrior.Clear();
            for (int i = 0; i < listspecies_equilconc.Count; i++)
            {
                listspecies_equilconcPrior.Add(listspecies_equilconc[i]);
            }
            loopcounter = 0;
            // Both tolerances are entered as percentages and used as fractions. A
            // percentMBprecision of 0.1 becomes 0.001, so a component passes the mass-balance test
            // when its computed total lies within 0.1 percent of the expected total.
            percentMBprecisionIntProcLoc = percentMBprecision / 100;
            // The change criterion as a fraction. It bounds the allowed relative change of each
            // species between passes and also sets the smallest titrant volume change worth
            // applying.
            percentDCcriteriaIntProcLoc = percentDCcriteria / 100;
            // These counters restart per pH step. loopcounterOffset stays zero until the solids
            // phase is switched on, and then records the pass at which that happened.
            loopcounterGeneric = 0;
            loopcounterSolids = 0;
            loopcounterOffset = 0;
            // Rebuilt at each saturation review with one entry per database solid: the number of
            // other solids that share its components and currently have a positive concentration.
            List<int> solidsAllowedToPpt_ListofNumberoftimesvalueisBigger = new List<int>();
            // When the current settings set asks for solids only after adsorption, the solids pass
            // starts disabled. It is switched on at the first full convergence, and adsorption
            // solving is switched off at the same moment.
            solidsAllowedInterrupted = ControlCenter.currentsettings_solidsPptAfterAdsorption[ControlCenter.currentSetNumber];
            surfaceAdsorptionInterrupted = false;
            // Adsorbed totals start from zero on every pH step, so amounts from the previous step
            // do not enter this step's mass balance.
            for (int i = 0; i < listcomponent_adsorbedTotalconc.Count; i++)
            {
                listcomponent_adsorbedTotalconc[i] = 0;
                listcomponent_adsorbedTotalconcCoupled[i] = 0;
            }
            // Components frozen by the solids or gas logic of the previous pH step are released so
            // every component may move again. These lists are touched only when solids or gases
            // are enabled.
            if (solidSpeciesAllowedtoPpt == true)
            {
                for (int i = 0; i < listcomponent_ID.Count; i++)
                {
                    listcomponent_equilconcisFrozenS[i] = false;
                }
            }
            if (gasesCanExist == true)
            {
                for (int i = 0; i < listcomponent_ID.Count; i++)
                {
                    listcomponent_equilconcisFrozenG[i] = false;
                }
            }
            // Per-species bounds, event counters and the precipitation and dissolution jump flags
            // go back to their starting values. Each pH step therefore begins its solid handling
            // with jumps allowed again and marked as not yet occurred.
            for (int i = 0; i < listspecies_ID.Count; i++)
            {
                listspecies_concValueMin[i] = 0;
                listspecies_concValueMax[i] = 0;
                listspecies_concValueMaxAlt[i] = 0;
                listspecies_eventCounterNoChange[i] = 0;
                listspecies_eventCounterDissolution[i] = 0;
                listspecies_eventCounterPpt[i] = 0;
                listspecies_barredFromPpt[i] = false;
                listspecies_redoxSolidsBlocked[i] = false;
                listspecies_solidPPTjumpAllowed[i] = true;
                listspecies_solidPPTjumpOccurredOnce[i] = false;
                listspecies_solidPPTjumpCounter[i] = 0;
                listspecies_solidDISjumpAllowed[i] = true;
                listspecies_solidDISjumpOccurredOnce[i] = false;
                listspecies_solidDISjumpOccurredOnceAt[i] = 0;
                listspecies_solidDISjumpCounter[i] = 0;
            }
            // Saturation indices, flip-flop and fast-dissolution flags, and each solid's
            // concentration history are zeroed. In listsolids_LCxConc the inner loop starts at
            // index 1, so entry 0 of each list keeps its value.
            for (int i = 0; i < listsolids_allowed.Count; i++)
            {
                listlogSIvalues[i] = 0;
                listsolids_isflipflopping[i] = false;
                listsolids_fastDissBlocked[i] = false;
                for (int j = 1; j < (listsolids_LCxConc[i] as List<double>).Count; j++)
                {
                    (listsolids_LCxConc[i] as List<double>)[j] = 0;
                }
                for (int j = 0; j < (listsolids_concHistory[i] as List<double>).Count; j++)
                {
                    (listsolids_concHistory[i] as List<double>)[j] = 0;
                }
            }
            // Redox-solid histories are cleared too. Inside the loop they act as sliding windows
            // whose last slot receives the newest concentration.
            for (int i = 0; i < listRedoxsolids_allowed.Count; i++)
            {
                for (int j = 0; j < (listRedoxsolids_concHistory[i] as List<double>).Count; j++)
                {
                    (listRedoxsolids_concHistory[i] as List<double>)[j] = 0;
                }
            }
            // Control.Refresh repaints the label immediately instead of waiting for the next paint
            // message, so the pH value shows before the long loop starts.
            if (showpHprogresstext == true)
            {

                counterlabel.Text = @"Calculating for pH = " + Convert.ToString(ppH);
                counterlabel.Refresh();
            }
            // A NaN left from an earlier step is replaced by the aqueous total. The test uses
            // double.IsNaN. Indexing goes through
            // altSpeciesID, so index i and the stored slot can differ.
            for (int i = 0; i < listspecies_equilconc.Count; i++)
            {
                double mostrecentconc = listspecies_equilconc[altSpeciesID[i]];
                if (double.IsNaN(mostrecentconc))
                {
                    listspecies_equilconc[altSpeciesID[i]] = listspecies_aqueousTotalconc[altSpeciesID[i]];
                }
            }
            // Ionic strength is computed once from the starting concentrations before any solver
            // call. Inside the loop it is computed again after each solving stage unless the
            // current settings set fixes it.
            GetIonicStrengthValue();
            // The infinite-volume gas solve runs once per pH step, before the loop, not on every
            // pass.
            if (gasesCanExist == true && gasVolumeIsInfinite == true)
            {
                Solvedatagrid_gasesInfiniteVolume();
            }
            // Starting snapshot of every species, solids included. Inside the loop only aqueous
            // species are snapshotted again each pass, so a solid's old value stays at this one
            // unless the redox-solid pass replaces it.
            for (int i = 0; i < listspecies_equilconcOld.Count; i++)
            {
                listspecies_equilconcOld[altSpeciesID[i]] = listspecies_equilconc[altSpeciesID[i]];
            }

            // With per-loop analysis on, the starting state is reported once before the first
            // pass, with both convergence flags false.
            if (chkBxAnalyzeEachLoop.Checked == true && ignoreAnalyzeLoopRequest == false)
            {
                UpdateLoopAnalysisResults(false, false, ppH, pHincrementcounter);
            }
            // dialoguegone marks that concentrations and solids settled, and loopisover marks that
            // every mass balance holds; the loop repeats until both are true. The iteration cap
            // and the stop flag set both true to force an exit.
            while ((loopisover == false || dialoguegone == false))
            {

                // With per-loop analysis on, the generic and solids counters are zeroed at the
                // start of every pass, so any value they hold refers to the current pass only.
                if (chkBxAnalyzeEachLoop.Checked == true && ignoreAnalyzeLoopRequest == false)
                {
                    loopcounterGeneric = 0;
                    loopcounterSolids = 0;
                }
                // Progress is prorated on two scales. The first 50000 passes map to 0 to 100
                // percent; after that, the passes since a recorded baseline are measured against
                // 250000. Pass 25000 shows 50 percent, and pass 100000 with the baseline at 50000
                // shows (100000 - 50000) / 250000 * 100 = 20 percent.
                if (showprogress == true)
                {
                    // At exactly pass 50000 the baseline becomes this count, so the longer scale
                    // starts from zero.
                    if (Convert.ToDouble(loopcounter) == 50000)
                    {
                        PCproratedpercentdone2 = Convert.ToDouble(loopcounter);
                        PCpercentdone = 0;
                    }
                    if (loopcounter < 50000)
                    {
                        PCproratedpercentdone = Convert.ToDouble(loopcounter) / 50000 * 100;
                    }
                    else
                    {
                        PCproratedpercentdone = (Convert.ToDouble(loopcounter) - PCproratedpercentdone2) / 250000 * 100;
                    }


                    // The panel is redrawn only when the prorated value has gained more than 10
                    // points since the last update and at least one second has passed since
                    // PCtimeMark1. DateTime ticks are 100 nanoseconds, so 10000000 ticks make one
                    // second.
                    if (PCproratedpercentdone > PCpercentdone + 10)
                    {


                        PCtimeMark2 = DateTime.Now.Ticks;

                        if ((Convert.ToDouble(PCtimeMark2 - PCtimeMark1) / 10000000 >= 1))
                        {

                            // Overall progress is the share of pH increments reached; increment 3
                            // of 12 gives 25 percent.
                            PCpercentdone2 = Convert.ToDouble(pHincrementcounter) / listpHincrements.Count * 100;

                            ProgressPanelupdate(PCpercentdone2, PCproratedpercentdone, ppH);
                            progressPanel.Refresh();


                            // The stored value sets the threshold for the next redraw. Above 90 it
                            // is lowered by 5: a shown 92 is stored as 87, so the next redraw
                            // comes above 97 instead of above 102. Past 99 the baseline moves to
                            // the current pass and the bar starts again from zero, so it cycles
                            // instead of sticking at the top.
                            PCpercentdone = PCproratedpercentdone;

                            if (PCpercentdone >= 90)
                            {
                                PCpercentdone -= 5;
                            }
                            if (PCproratedpercentdone > 99)
                            {
                                PCproratedpercentdone2 = Convert.ToDouble(loopcounter);
                                PCpercentdone = 0;
                            }
                        }
                    }
                }
                // Only aqueous species are snapshotted here. Names ending in (s) or (ℓ) mark
                // solids and liquids, whose old values come from the starting snapshot or from the
                // redox-solid pass below.
                for (int i = 0; i < listspecies_equilconcOld.Count; i++)
                {
                    if ((listspecies_ID[i]).EndsWith("(s)") == false && (listspecies_ID[i]).EndsWith("(ℓ)") == false)
                    {
                        listspecies_equilconcOld[altSpeciesID[i]] = listspecies_equilconc[altSpeciesID[i]];
                    }
                }


                // Both flags start each pass as true, and most checks below can only clear them,
                // so one failed test is enough to force another pass.
                dialoguegone = true;
                loopisover = true;
                // Solids are solved from the second pass on, and not while the solids phase is
                // held back for adsorption.
                if (solidSpeciesAllowedtoPpt == true && loopcounter > 0 && solidsAllowedInterrupted == false)
                {
                    if (redoxCanExist == true)
                    {
                        // Each redox solid's history shifts one slot toward index 0, dropping the
                        // oldest value, and the current concentration goes into the last slot. A
                        // window holding 1, 2, 3 becomes 2, 3 and the new value.
                        for (int i = 0; i < listRedoxsolids_allowed.Count; i++)
                        {
                            for (int j = 0; j < (listRedoxsolids_concHistory[i] as List<double>).Count - 1; j++)
                            {
                                (listRedoxsolids_concHistory[i] as List<double>)[j] = (listRedoxsolids_concHistory[i] as List<double>)[j + 1];
                            }
                            (listRedoxsolids_concHistory[i] as List<double>)[(listRedoxsolids_concHistory[i] as List<double>).Count - 1] = listspecies_equilconc[listRedoxsolids_allowed[i]];
                        }
                        // Blocked redox solids are skipped. For each other redox solid the old
                        // value is set first, so the change test later measures only what
                        // Solvedatagrid_solids_withredox changed in this pass.
                        for (int i = 0; i < listRedoxsolids_allowed.Count; i++)
                        {
                            int modelElementCounter = listRedoxsolids_allowed[i];
                            if (listspecies_redoxSolidsBlocked[modelElementCounter] == false)
                            {

                                listspecies_equilconcOld[modelElementCounter] = listspecies_equilconc[modelElementCounter];
                                Solvedatagrid_solids_withredox(modelElementCounter);
                            }
                        }
                    }
                    // The non-redox solids are solved in a single call, after the redox solids.
                    if (listsolids_allowed.Count > 0)
                    {
                        Solvedatagrid_solids();
                    }
                }
                // Unless the settings set fixes ionic strength, it is recomputed here after the
                // solids stage. It is recomputed again after each adsorption solve and after the
                // coupled solves.
                if (ControlCenter.ionicStrengthFixed[ControlCenter.currentSetNumber] == false)
                {
                    GetIonicStrengthValue();
                }


                // surfaceAdsorptionInterrupted starts false and becomes true only at the solids
                // phase switch below; after that these solves stop for the rest of this pH step.
                // Each coupled group is represented by its first member. A group is solved here
                // when that member uses adsorption and has listcomponent_usedb false, excluding
                // H(+), OH(-), H2O(0) and e(-).
                if (surfaceAdsorptionInterrupted == false)
                {
                    for (int i = 0; i < componentlist_coupleditems.Count; i++)
                    {
                        int modelElementCounter = (componentlist_coupleditems[i] as List<int>)[0];
                        idName = listspecies_ID[modelElementCounter];
                        if (listcomponent_useAds[modelElementCounter] == true && listcomponent_usedb[modelElementCounter] == false && idName != "H(+)" && idName != "OH(-)" && idName != "H2O(0)" && idName != "e(-)")
                        {
                            // The argument is the group index i, not a species index. Ionic
                            // strength is recomputed after every group rather than once at the
                            // end.
                            Solvedatagrid_aqueousGasesCoupled(i);

                            if (ControlCenter.ionicStrengthFixed[ControlCenter.currentSetNumber] == false)
                            {
                                GetIonicStrengthValue();
                            }
                        }
                    }
                }
               
                // The order of the coupled solves alternates in blocks of 100 passes. When
                // loopcounter modulo 200 is below 100, groups whose representative has positive
                // charge go first; otherwise groups with zero or negative charge go first. Pass
                // 230 gives 30 and solves positive groups first, while pass 150 gives 150 and
                // solves the others first. Surface species and H(+), OH(-), H2O(0) and e(-) are
                // not solved here.
                if (loopcounter % 200 < 100)
                {


                    for (int i = 0; i < componentlist_coupleditems.Count; i++)
                    {
                        int modelElementCounter = (componentlist_coupleditems[i] as List<int>)[0];
                        idName = listspecies_ID[modelElementCounter];
                        if (listspecies_zValueD[modelElementCounter] > 0 && listcomponent_usedb[modelElementCounter] == true && idName != "H(+)" && idName != "OH(-)" && idName != "H2O(0)" && idName != "e(-)" && listspecies_surfaceSpecies[modelElementCounter] == false)
                        {
                            Solvedatagrid_aqueousGasesCoupled(i);
                        }
                    }
                    // Second half of the first ordering: groups with zero or negative charge,
                    // after the positive ones.
                    for (int i = 0; i < componentlist_coupleditems.Count; i++)
                    {
                        int modelElementCounter = (componentlist_coupleditems[i] as List<int>)[0];
                        idName = listspecies_ID[modelElementCounter];
                        if (listspecies_zValueD[modelElementCounter] <= 0 && listcomponent_usedb[modelElementCounter] == true && idName != "H(+)" && idName != "OH(-)" && idName != "H2O(0)" && idName != "e(-)" && listspecies_surfaceSpecies[modelElementCounter] == false)
                        {
                            Solvedatagrid_aqueousGasesCoupled(i);
                        }
                    }
                }
                else
                {
                    // Reverse ordering for the other 100 passes of each 200-pass cycle.
                    for (int i = 0; i < componentlist_coupleditems.Count; i++)
                    {
                        int modelElementCounter = (componentlist_coupleditems[i] as List<int>)[0];
                        idName = listspecies_ID[modelElementCounter];
                        if (listspecies_zValueD[modelElementCounter] <= 0 && listcomponent_usedb[modelElementCounter] == true && idName != "H(+)" && idName != "OH(-)" && idName != "H2O(0)" && idName != "e(-)" && listspecies_surfaceSpecies[modelElementCounter] == false)
                        {
                            Solvedatagrid_aqueousGasesCoupled(i);
                        }
                    }
                    for (int i = 0; i < componentlist_coupleditems.Count; i++)
                    {
                        int modelElementCounter = (componentlist_coupleditems[i] as List<int>)[0];
                        idName = listspecies_ID[modelElementCounter];
                        if (listspecies_zValueD[modelElementCounter] > 0 && listcomponent_usedb[modelElementCounter] == true && idName != "H(+)" && idName != "OH(-)" && idName != "H2O(0)" && idName != "e(-)" && listspecies_surfaceSpecies[modelElementCounter] == false)
                        {
                            Solvedatagrid_aqueousGasesCoupled(i);
                        }
                    }
                }
 
                // Last ionic strength update of the pass. The charge sum below reads
                // listActivityCoefficient after this call.
                if (ControlCenter.ionicStrengthFixed[ControlCenter.currentSetNumber] == false)
                {
                    GetIonicStrengthValue();
                }

                // Net charge in mol per liter is summed only from the second pass on. The first
                // pass always counts as not converged, so at least two passes run.
                double charge_balance_moleperliter_total = 0;
                if (loopcounter > 0)
                {
                    for (int i = 0; i < listspecies_ID.Count; i++)
                    {
                        idName = listspecies_ID[i];
                        // The change test covers only species stored at their own slot (i equal to
                        // altSpeciesID[i]) and skips H(+), OH(-), e(-) and H2O(0). With a
                        // criterion of 0.01 and an old value of 1.0e-3, the new value must stay
                        // between 0.99e-3 and 1.01e-3. An old value of exactly zero gives a
                        // zero-width band, so any positive new value fails.
                        if (i == altSpeciesID[i] && idName != "H(+)" && idName != "OH(-)" && idName != "e(-)" && idName != "H2O(0)")
                        {
                            tempD02 = listspecies_equilconcOld[altSpeciesID[i]];
                            tempD03 = listspecies_equilconc[altSpeciesID[i]];
                            tempD04 = (1 + percentDCcriteriaIntProcLoc) * tempD02;
                            double tempD05 = (1 - percentDCcriteriaIntProcLoc) * tempD02;
                            if (tempD03 > tempD04 || tempD03 < tempD05)
                            {
                                // Breaking out also stops the charge sum part way. The sum is used
                                // only when dialoguegone stays true, which means no break
                                // happened.
                                dialoguegone = false;
                                break;
                            }
                        }
                        // Other species count as charge times concentration. H(+) and OH(-) are
                        // divided by their activity coefficient before the charge is applied. e(-)
                        // and H2O(0) are left out of the sum.
                        if (idName != "H(+)" && idName != "OH(-)" && idName != "e(-)" && idName != "H2O(0)")
                        {
                            charge_balance_moleperliter_total += listspecies_zValueD[i] * listspecies_equilconc[i];
                        }
                        else if (idName == "H(+)" || idName == "OH(-)")
                        {
                            charge_balance_moleperliter_total += listspecies_zValueD[i] * listspecies_equilconc[i] / listActivityCoefficient[i];
                        }
                    }
                }
                else
                {
                    dialoguegone = false;
                }
                // Titrant is adjusted only after a pass that met the change test. Any applied
                // change clears dialoguegone again, so the new composition is solved before the
                // next adjustment.
                if (titrationCurveDesired == true)
                {
                    if (dialoguegone == true)
                    {
                        changeTitrationVolume_Acid = 0;
                        changeTitrationVolume_Base = 0;
                        double titrationVolumeoriginal = titrationVolumeTotal;
                        double titrationVolumelocal = 0;
                        // A positive net charge is matched with acid titrant and a negative one
                        // with base, each only if its charge equivalency is nonzero. A nonzero
                        // charge with no usable titrant aborts the step. A charge of exactly zero
                        // leaves both changes at zero.
                        if (titrationChargeEquivalencyOfAcid != 0 && charge_balance_moleperliter_total > 0)
                        {
                            // With a changing volume, the dilution by the added titrant is part of
                            // the formula dV = V * cb / (eq * c * conversion + cb). For V = 0.1,
                            // cb = 0.001 and eq * c * conversion = 0.1, dV = 0.0001 / 0.101, about
                            // 0.00099. A denominator of zero or below gives no usable volume and
                            // aborts the step.
                            if (titrationVolumeIsConstant == false)
                            {
                                changeTitrationVolume_Acid = titrationChargeEquivalencyOfAcid * titrationConcAcid * rawConcUnitConversionToMolperLiter + charge_balance_moleperliter_total;
                                if (changeTitrationVolume_Acid > 0)
                                {
                                    changeTitrationVolume_Acid = (titrationVolumeTotal * charge_balance_moleperliter_total) / changeTitrationVolume_Acid;
                                }
                                else
                                {
                                    titrationVolumeAbort = true;
                                    return;
                                }
                            }
                            else
                            {
                                // At constant volume the titrant adds no dilution, so dV = cb * V
                                // / (eq * c * conversion). The same numbers give 0.1 * 0.001 / 0.1
                                // = 0.001.
                                changeTitrationVolume_Acid = charge_balance_moleperliter_total * titrationVolumeTotal / (titrationChargeEquivalencyOfAcid * titrationConcAcid * rawConcUnitConversionToMolperLiter);
                            }
                        }
                        else if (titrationChargeEquivalencyOfBase != 0 && charge_balance_moleperliter_total < 0)
                        {
                            // Mirror of the acid case with cb negative. Subtracting cb adds its
                            // size to the denominator, and -V * cb gives a positive volume.
                            if (titrationVolumeIsConstant == false)
                            {
                                changeTitrationVolume_Base = titrationChargeEquivalencyOfBase * titrationConcBase * rawConcUnitConversionToMolperLiter - charge_balance_moleperliter_total;
                                if (changeTitrationVolume_Base > 0)
                                {
                                    changeTitrationVolume_Base = (-titrationVolumeTotal * charge_balance_moleperliter_total) / changeTitrationVolume_Base;
                                }
                                else
                                {
                                    titrationVolumeAbort = true;
                                    return;
                                }
                            }
                            else
                            {
                                changeTitrationVolume_Base = (-charge_balance_moleperliter_total) * titrationVolumeTotal / (titrationChargeEquivalencyOfBase * titrationConcBase * rawConcUnitConversionToMolperLiter);
                            }
                        }
                        else if (charge_balance_moleperliter_total != 0)
                        {
                            titrationVolumeAbort = true;
                            return;
                        }
                        // Before new acid is added, base already added is taken back, converted
                        // through titrationConcAcidtoBaseVolumeEquivalencyMultiplier. With an acid
                        // need of 2, a multiplier of 2 and base added of 0.5, 2 / 2 = 1 exceeds
                        // 0.5, so all 0.5 of base is withdrawn. In both branches the acid change
                        // becomes zero, so any acid still needed waits for a later pass, when no
                        // base is left to withdraw.
                        if (changeTitrationVolume_Acid > 0 && titrationVolumeAddedBase > 0)
                        {
                            if (changeTitrationVolume_Acid / titrationConcAcidtoBaseVolumeEquivalencyMultiplier > titrationVolumeAddedBase)
                            {
                                changeTitrationVolume_Base = -titrationVolumeAddedBase;
                                changeTitrationVolume_Acid = 0;
                            }
                            else
                            {
                                changeTitrationVolume_Base = -changeTitrationVolume_Acid / titrationConcAcidtoBaseVolumeEquivalencyMultiplier;
                                changeTitrationVolume_Acid = 0;
                            }
                        }
                        else if (changeTitrationVolume_Base > 0 && titrationVolumeAddedAcid > 0)
                        {
                            if (changeTitrationVolume_Base > titrationVolumeAddedAcid / titrationConcAcidtoBaseVolumeEquivalencyMultiplier)
                            {
                                changeTitrationVolume_Acid = -titrationVolumeAddedAcid;
                                changeTitrationVolume_Base = 0;
                            }
                            else
                            {
                                changeTitrationVolume_Acid = -changeTitrationVolume_Base * titrationConcAcidtoBaseVolumeEquivalencyMultiplier;
                                changeTitrationVolume_Base = 0;
                            }
                        }
                        // Changes smaller than the change criterion relative to the current volume
                        // are dropped. With a volume of 0.1 and a criterion of 0.001, a change of
                        // 0.00005 is ignored but 0.0002 is applied.
                        if (Math.Abs(changeTitrationVolume_Acid + changeTitrationVolume_Base) / titrationVolumeTotal >= percentDCcriteriaIntProcLoc)
                        {
                            titrationVolumeAddedAcid += changeTitrationVolume_Acid;
                            titrationVolumeAddedBase += changeTitrationVolume_Base;
                            titrationVolumeAddedTotal = titrationVolumeAddedAcid + titrationVolumeAddedBase;
                            // Only a changing volume is recomputed, from the initial volume plus
                            // everything added so far. At constant volume titrationVolumeTotal
                            // keeps the value set at the start of the call.
                            if (titrationVolumeIsConstant == false)
                            {
                                titrationVolumeTotal = titrationVolumeInitial * titrationVolumeUnitConversion + titrationVolumeAddedTotal;
                            }
                            // Collects markers such as (4) for components that received titrant,
                            // so the dilution step below can skip them. The parentheses keep (1)
                            // from matching inside (11).
                            string addedToSpecies = "";
                            if (changeTitrationVolume_Acid != 0)
                            {
                                for (int i = 0; i < titrationListSpeciesIDnumbersAcid.Count; i++)
                                {
                                    int modelElementCounter = titrationListSpeciesIDnumbersAcid[i];
                                    idName = listcomponent_ID[modelElementCounter];
                                    // Concentration of this component in the acid titrant, from
                                    // its stoichiometry, the titrant concentration and the
                                    // conversion to mol per liter. H(+), OH(-), e(-) and H2O(0)
                                    // receive nothing here.
                                    changeincomponentconcentration = titrationListSpeciesStoichiometryAcid[i] * titrationConcAcid * rawConcUnitConversionToMolperLiter;
                                    if (idName != "e(-)" && idName != "H(+)" && idName != "OH(-)" && idName != "H2O(0)")
                                    {
                                        // At constant volume the increment is the titrant
                                        // concentration times dV over the volume, added both to
                                        // the species and to its running titrant total. A titrant
                                        // at 0.1 mol/L with dV 0.001 and volume 0.1 adds 0.001
                                        // mol/L.
                                        if (titrationVolumeIsConstant == true)
                                        {
                                            titrationVolumelocal = changeincomponentconcentration * changeTitrationVolume_Acid / titrationVolumeTotal;
                                            listspecies_equilconc[modelElementCounter] += titrationVolumelocal;
                                            listcomponent_titrantAdded[modelElementCounter] += titrationVolumelocal;
                                        }
                                        else
                                        {
                                            // With a changing volume the titrant total is rebuilt
                                            // from cumulative amounts rather than accumulated. The
                                            // original total is the last string in entry
                                            // modelElementCounter + 1 of
                                            // listcomponent_totalconcOriginal. The new total is
                                            // (titrant conc * acid added + original * initial
                                            // volume) / current volume, and titrantAdded holds its
                                            // difference from the original, which is negative when
                                            // dilution outweighs addition.
                                            tempD02 = Convert.ToDouble((listcomponent_totalconcOriginal[modelElementCounter + 1] as List<string>)[(listcomponent_totalconcOriginal[modelElementCounter + 1] as List<string>).Count - 1]);
                                            tempD03 = (changeincomponentconcentration * titrationVolumeAddedAcid + tempD02 * titrationVolumeInitial * titrationVolumeUnitConversion) / titrationVolumeTotal;
                                            listcomponent_titrantAdded[modelElementCounter] = tempD03 - tempD02;
                                            addedToSpecies += "(" + modelElementCounter.ToString() + ")";
                                            // The species concentration receives only this pass's
                                            // increment, divided by the volume already updated
                                            // above.
                                            titrationVolumelocal = changeincomponentconcentration * changeTitrationVolume_Acid / titrationVolumeTotal;
                                            listspecies_equilconc[modelElementCounter] += titrationVolumelocal;
                                        }
                                    }
                                }
                            }
                            else if (changeTitrationVolume_Base != 0)
                            {
                                // Base titrant follows the same two rules as the acid loop, using
                                // titrationVolumeAddedBase for the cumulative total.
                                for (int i = 0; i < titrationListSpeciesIDnumbersBase.Count; i++)
                                {
                                    int modelElementCounter = titrationListSpeciesIDnumbersBase[i];
                                    idName = listcomponent_ID[modelElementCounter];
                                    changeincomponentconcentration = titrationListSpeciesStoichiometryBase[i] * titrationConcBase * rawConcUnitConversionToMolperLiter;
                                    if (idName != "e(-)" && idName != "H(+)" && idName != "OH(-)" && idName != "H2O(0)")
                                    {
                                        if (titrationVolumeIsConstant == true)
                                        {
                                            titrationVolumelocal = changeincomponentconcentration * changeTitrationVolume_Base / titrationVolumeTotal;
                                            listspecies_equilconc[modelElementCounter] += titrationVolumelocal;
                                            listcomponent_titrantAdded[modelElementCounter] += titrationVolumelocal;
                                        }
                                        else
                                        {
                                            tempD02 = Convert.ToDouble((listcomponent_totalconcOriginal[modelElementCounter + 1] as List<string>)[(listcomponent_totalconcOriginal[modelElementCounter + 1] as List<string>).Count - 1]);
                                            tempD03 = (changeincomponentconcentration * titrationVolumeAddedBase + tempD02 * titrationVolumeInitial * titrationVolumeUnitConversion) / titrationVolumeTotal;
                                            listcomponent_titrantAdded[modelElementCounter] = tempD03 - tempD02;
                                            addedToSpecies += "(" + modelElementCounter.ToString() + ")";
                                            titrationVolumelocal = 0;
                                            titrationVolumelocal += changeincomponentconcentration * changeTitrationVolume_Base / titrationVolumeTotal;
                                            listspecies_equilconc[modelElementCounter] += titrationVolumelocal;
                                        }
                                    }
                                }
                            }
                            if (titrationVolumeIsConstant == false)
                            {
                                // Dilution is applied only at changing volume and only when
                                // titrant was added, not when it was withdrawn.
                                if (changeTitrationVolume_Base > 0 || changeTitrationVolume_Acid > 0)
                                {
                                    // For each used component that got no titrant and is not held
                                    // by an infinite solid, gas, oxidized or reduced reservoir,
                                    // titrantAdded becomes the pure dilution of its original
                                    // total: original * initial volume / current volume -
                                    // original. With an original of 1e-3, an initial volume of 0.1
                                    // and a current volume of 0.101, that is about -9.9e-6.
                                    // Components whose listcomponent_totalconc entry is empty are
                                    // skipped.
                                    for (int i = 0; i < componentlist_coupleditems.Count; i++)
                                    {
                                        for (int j = 0; j < (componentlist_coupleditems[i] as List<int>).Count; j++)
                                        {
                                            int modelElementCounter = (componentlist_coupleditems[i] as List<int>)[j];
                                            idName = listcomponent_ID[modelElementCounter];
                                            string newString = "(" + modelElementCounter.ToString() + ")";
                                            if (!addedToSpecies.Contains(newString) && idName != "e(-)" && idName != "H(+)" && idName != "OH(-)" && idName != "H2O(0)")
                                            {
                                                if (listcomponent_useAds[modelElementCounter] == true || listcomponent_usedb[modelElementCounter] == true)
                                                {
                                                    if ((listcomponent_totalconc[modelElementCounter + 1] as List<string>).Count > 0 && listcomponent_presentInInfiniteSolids[modelElementCounter] == false && listcomponent_presentInInfiniteGases[modelElementCounter] == false && listcomponent_presentInInfiniteOxidized[modelElementCounter] == false && listcomponent_presentInInfiniteReduced[modelElementCounter] == false)
                                                    {
                                                        tempD02 = Convert.ToDouble((listcomponent_totalconcOriginal[modelElementCounter + 1] as List<string>)[(listcomponent_totalconcOriginal[modelElementCounter + 1] as List<string>).Count - 1]);
                                                        tempD03 = tempD02 * titrationVolumeInitial * titrationVolumeUnitConversion / titrationVolumeTotal;
                                                        listcomponent_titrantAdded[modelElementCounter] = tempD03 - tempD02;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Every species without a marker is scaled by old volume over
                                    // new volume, e.g. 0.1 / 0.101, about 0.990. The loop runs
                                    // over listspeciescurve_ID but writes listspecies_equilconc at
                                    // the same index i, so both lists need the same order.
                                    for (int i = 0; i < listspeciescurve_ID.Count; i++)
                                    {
                                        idName = listspeciescurve_ID[i];
                                        string newString = "(" + i.ToString() + ")";
                                        if (!addedToSpecies.Contains(newString) && idName != "e(-)" && idName != "H(+)" && idName != "OH(-)" && idName != "H2O(0)")
                                        {
                                            listspecies_equilconc[i] = listspecies_equilconc[i] * titrationVolumeoriginal / titrationVolumeTotal;
                                        }
                                    }
                                }
                            }
                            // An applied titrant change counts as not converged, so the loop
                            // solves the new composition before titrating again.
                            dialoguegone = false;
                        }
                        // From the second pass on, the step aborts once the total added volume
                        // exceeds titrationVolumeMax in the same converted units.
                        if (loopcounter > 0 && titrationVolumeAddedTotal > titrationVolumeMax * titrationVolumeUnitConversion)
                        {
                            titrationVolumeAbort = true;
                            return;
                        }
                    }
                }

                // Called after all solving and titration of the pass and before the mass-balance
                // test below reads the component totals.
                RefreshMassBalanceValues();
                loopcounter++;
                // Past maxNoOfIterations both flags are forced true, which ends the loop unless
                // the solids phase switch below clears dialoguegone on this same pass. The
                // mass-balance test and the saturation review are skipped on that pass.
                if (loopcounter > maxNoOfIterations)
                {
                    loopisover = true;
                    dialoguegone = true;
                }
                else if (dialoguegone == true || (solidSpeciesAllowedtoPpt == true && solidsAllowedInterrupted == false))
                {
                    for (int i = 0; i < componentlist_coupleditems.Count; i++)
                    {
                        for (int j = 0; j < (componentlist_coupleditems[i] as List<int>).Count; j++)
                        {
                            int modelElementCounter = (componentlist_coupleditems[i] as List<int>)[j];
                            idName = listcomponent_ID[modelElementCounter];
                            if (idName != "e(-)" && idName != "H(+)" && idName != "OH(-)" && idName != "H2O(0)")
                            {
                                if (listcomponent_useAds[modelElementCounter] == true || listcomponent_usedb[modelElementCounter] == true)
                                {
                                    if ((listcomponent_totalconc[modelElementCounter + 1] as List<string>).Count > 0 && listcomponent_presentInInfiniteSolids[modelElementCounter] == false && listcomponent_presentInInfiniteGases[modelElementCounter] == false && listcomponent_presentInInfiniteOxidized[modelElementCounter] == false && listcomponent_presentInInfiniteReduced[modelElementCounter] == false)
                                    {
                                        // The expected total is the original total, plus
                                        // titrantAdded when titrating.
                                        tempD02 = Convert.ToDouble((listcomponent_totalconcOriginal[modelElementCounter + 1] as List<string>)[(listcomponent_totalconcOriginal[modelElementCounter + 1] as List<string>).Count - 1]);
                                        if (titrationCurveDesired == true)
                                        {
                                            tempD02 += listcomponent_titrantAdded[modelElementCounter];
                                        }
                                        // The computed total sums the aqueous, solid, gas, other
                                        // reduced, other oxidized and adsorbed amounts.
                                        // listcomponent_redoxSolidsConcEdit is subtracted only
                                        // where that list reaches this index.
                                        tempD03 = listcomponent_aqueousTotalconc[modelElementCounter] + listcomponent_solidsTotalconc[modelElementCounter] + listcomponent_gasesTotalconc[modelElementCounter] + listcomponent_concInOtherReducedSpecies[modelElementCounter] + listcomponent_concInOtherOxidizedSpecies[modelElementCounter] + listcomponent_adsorbedTotalconc[modelElementCounter];
                                        if (listcomponent_redoxSolidsConcEdit.Count > modelElementCounter)
                                        {
                                            tempD03 -= listcomponent_redoxSolidsConcEdit[modelElementCounter];
                                        }
                                        // A computed total outside the precision band around the
                                        // expected total clears loopisover. With an expected total
                                        // of 1.0e-3 and a precision of 0.001, values from 0.999e-3
                                        // to 1.001e-3 pass.
                                        tempD04 = (1 + percentMBprecisionIntProcLoc) * tempD02;
                                        double tempD05 = (1 - percentMBprecisionIntProcLoc) * tempD02;
                                        double tempD06 = tempD02 - tempD03;
                                        if ((tempD03 > tempD04 || tempD03 < tempD05))
                                        {
                                            loopisover = false;
                                        }
                                        // By operator precedence this reads (solids present and
                                        // not converged and more than 20 passes since
                                        // loopcounterOffset) or titrating. During a titration the
                                        // correction is therefore applied on every tested pass.
                                        if (listcomponent_solidsTotalconc[modelElementCounter] > 0 && ((loopisover == false || dialoguegone == false) && loopcounter - loopcounterOffset > 20) || titrationCurveDesired == true)
                                        {
                                            // The correction starts from the deficit tempD06 =
                                            // expected - computed. An excess is removed in full
                                            // only if the coupled aqueous total is larger than it;
                                            // otherwise the step is half that total. With expected
                                            // 1.0e-3 and computed 1.2e-3, a coupled total of
                                            // 0.5e-3 gives a step of -0.2e-3, and a coupled total
                                            // of 0.1e-3 gives -0.05e-3.
                                            if (tempD06 < 0)
                                            {
                                                if (listcomponent_aqueousTotalconcCoupled[modelElementCounter] > (-tempD06))
                                                {
                                                    tempD05 = tempD06;
                                                }
                                                else
                                                {
                                                    tempD05 = -listcomponent_aqueousTotalconcCoupled[modelElementCounter] / 2;
                                                }
                                            }
                                            else
                                            {
                                                tempD05 = tempD06;
                                            }

                                            // The step is spread over every member of the group,
                                            // each weighted by its entry in this component's
                                            // listcomponent_listofSpeciesMultiplier list. A zero
                                            // step skips the loop.
                                            for (int k = 0; k < (componentlist_coupleditems[i] as List<int>).Count && tempD05 != 0; k++)
                                            {
                                                int tempI02 = (componentlist_coupleditems[i] as List<int>)[k];
                                                listcomponent_aqueousTotalconcCoupled[tempI02] += tempD05 * (listcomponent_listofSpeciesMultiplier[modelElementCounter] as List<double>)[tempI02];
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The Esc key is polled only on passes that will repeat.
                if (loopisover == false || dialoguegone == false)
                {
                    CheckForEscKey();
                }

                // A stop request sets both flags true, and the saturation review below is skipped
                // while _shouldStop is true.
                if (_shouldStop == true)
                {
                    dialoguegone = true;
                    loopisover = true;
                }
                // After the first pass with solids allowed, another pass is forced, because solids
                // are first solved on the second pass.
                if (loopcounter == 1 && solidSpeciesAllowedtoPpt == true)
                {
                    dialoguegone = false;
                }
                // Phase switch, done at most once since loopcounterOffset is zero only until it
                // runs. When adsorption-first mode reaches full convergence, solids are enabled
                // and adsorption solving stops. The pass number is kept, so the 20-pass delay of
                // the mass-balance correction counts from here.
                if (dialoguegone == true)
                {
                    if (loopisover == true && solidsAllowedInterrupted == true && loopcounterOffset == 0)
                    {
                        solidsAllowedInterrupted = false;
                        surfaceAdsorptionInterrupted = true;
                        dialoguegone = false;
                        loopcounterOffset = loopcounter;
                    }
                }
                // The saturation review runs only after a fully converged pass with solids
                // allowed, within the iteration cap and without a stop request. Each change it
                // makes clears dialoguegone, so the loop continues.
                if (dialoguegone == true)
                {
                    if (loopisover == true && solidSpeciesAllowedtoPpt == true && loopcounter <= maxNoOfIterations && _shouldStop == false)
                    {
                        solidsAllowedToPpt_ListofNumberoftimesvalueisBigger.Clear();
                        // For each database solid, the log saturation index is the summed
                        // stoichiometry times log10 activity, minus a reference value: the last
                        // column of speciesXcomponent (index listcomponent_ID.Count) times
                        // pKmultiplier. Stoichiometries 1 and 2 with activities 1e-3 and 1e-4 give
                        // -3 + 2 * (-4) = -11; with a reference of -10 the index is -1.
                        foreach (int i in listsolids_allowed)
                        {
                            int countnegativeCoupledSolids = 0;
                            double logSolubilityIndex = 0;
                            double logSolubilityIndexMin = 0;
                            if (listspecies_usedb[i] == true)
                            {
                                logSolubilityIndexMin = Convert.ToDouble(speciesXcomponent[i, listcomponent_ID.Count]) * pKmultiplier[i];
                                for (int j = 0; j < listcomponent_ID.Count; j++)
                                {
                                    if (listcomponent_useAds[j] == true || listcomponent_usedb[j] == true)
                                    {
                                        idName = listcomponent_ID[j];
                                        speciesID = speciesXcomponent[i, j];
                                        // Components with a "0" entry in this solid's row, and the
                                        // entry at the solid's own index, are skipped.
                                        // Concentrations are read through altSpeciesID and
                                        // multiplied by the activity coefficient, except H(+),
                                        // OH(-), H2O(0) and e(-), which are used as stored.
                                        if (speciesID != "0" && j != i)
                                        {
                                            tempD02 = Convert.ToDouble(speciesID);
                                            altid = altSpeciesID[j];
                                            tempD03 = listspecies_equilconc[altid];
                                            if (idName != "H(+)" && idName != "OH(-)" && idName != "H2O(0)" && idName != "e(-)")
                                            {
                                                tempD03 *= listActivityCoefficient[j];
                                            }
                                            // A zero or negative activity has no logarithm. If the
                                            // solid's concentration is flagged infinite, the
                                            // activity is taken as 1 and adds nothing to the sum.
                                            // Otherwise both parts are zeroed and the loop stops,
                                            // giving an index of 0.
                                            if (tempD03 <= 0 && listspecies_concIsInfinite[altSpeciesID[i]] == true)
                                            {
                                                tempD03 = 1;
                                                altid = 1;
                                            }
                                            else if (tempD03 <= 0)
                                            {
                                                logSolubilityIndex = 0;
                                                logSolubilityIndexMin = 0;
                                                break;
                                            }
                                            logSolubilityIndex += tempD02 * Math.Log10(tempD03);
                                        }
                                    }
                                }
                                // The index is stored at the solid's position from
                                // listsolids_allCrosslistingNotRedox, not at its species number.
                                listlogSIvalues[listsolids_allCrosslistingNotRedox[i]] = logSolubilityIndex - logSolubilityIndexMin;
                                // Counts the other solids sharing a component with this one whose
                                // concentration is positive. An entry is added only for database
                                // solids, in the order of listsolids_allowed.
                                for (int j = 0; j < (listspecies_solidswithsharedcomponents[i] as List<int>).Count; j++)
                                {
                                    altid = (listspecies_solidswithsharedcomponents[i] as List<int>)[j];
                                    if (altid != i)
                                    {
                                        tempD03 = listspecies_equilconc[altid];
                                        if (tempD03 > 0)
                                        {
                                            countnegativeCoupledSolids += 1;
                                        }
                                    }
                                }
         



                                solidsAllowedToPpt_ListofNumberoftimesvalueisBigger.Add(countnegativeCoupledSolids);

                            }
                        }
                      
                        // Dissolution pass for present solids whose index is below -logSIcriteria.
                        // The components in the solid's row are unfrozen, except those held by an
                        // infinite solid. The solid is then either passed to SolveAmountSolids_ppt
                        // or has its lower bound relaxed.
                        foreach (int i in listsolids_allowed)
                        {
                          
                            tempD01 = listlogSIvalues[listsolids_allCrosslistingNotRedox[i]];
                            altid = altSpeciesID[i];

                            if (listspecies_usedb[i] == true && listspecies_equilconc[altid] > 0 && tempD01 < -logSIcriteria)
                            {
                            
                                for (int j = 0; j < listcomponent_ID.Count; j++)
                                {
                                    idName = listcomponent_ID[j];
                                    speciesID = speciesXcomponent[i, j];
                                    if (speciesID != "0" && listcomponent_presentInInfiniteSolids[j] == false)
                                    {
                                        listcomponent_equilconcisFrozenS[j] = false;
                                    }
                                }

                                // The first six history entries are read, so each history list
                                // needs at least six. When they strictly decrease from index 0 to
                                // index 5, as in 6, 5, 4, 3, 2, 1, SolveAmountSolids_ppt is called
                                // with its last flag true and another pass is forced.
                                tempD02 = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[i]] as List<double>)[0];
                                tempD03 = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[i]] as List<double>)[1];
                                tempD04 = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[i]] as List<double>)[2];
                                double tempD7 = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[i]] as List<double>)[3];
                                double tempD8 = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[i]] as List<double>)[4];
                                double tempD9 = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[i]] as List<double>)[5];
                                
                                if (tempD9 < tempD8 && tempD8 < tempD7 && tempD7 < tempD04 && tempD04 < tempD03 && tempD03 < tempD02)
                                {

                                    SolveAmountSolids_ppt(i, false, false, true);
                                    dialoguegone = false;
                                }
                                else
                                {
                                  

                                    // Otherwise the lower bound shrinks by 5 percent per review:
                                    // 1e-4 becomes 9.5e-5 and then 9.025e-5. The outer test
                                    // already required an index below -logSIcriteria, so every
                                    // solid reaching here takes this branch. The count list is
                                    // read at the solid's cross-listed position.
                                    if (solidsAllowedToPpt_ListofNumberoftimesvalueisBigger[listsolids_allCrosslistingNotRedox[i]] > -1 || tempD01 < -logSIcriteria)
                                    {
                                        listspecies_concValueMin[i] = listspecies_concValueMin[i] * 0.95;
                                        dialoguegone = false;
                                    }
                                }
                            }
                        }
                        // Redox solid review, reached only if nothing above cleared dialoguegone.
                        // Its main work runs only when at least one species that is not a redox
                        // reaction is blocked.
                        if (dialoguegone == true && listRedoxsolids_allowed.Count > 0)
                        {
                            bool thereIsBlocked = false;

                            for (int i = 0; i < listspecies_ID.Count; i++)
                            {
                                if (listspecies_redoxSolidsBlocked[i] == true && listspecies_redoxRxn[i] == false)
                                {
                                    thereIsBlocked = true;
                                    break;
                                }
                            }
                            if (thereIsBlocked == true)
                            {
                                string tempS01 = "; ";
                                int modEl01;
                                int modEl02;
                                int tempI03;
                                // For each solid or liquid species that is not a redox reaction,
                                // its position in listsolids_allowed is found by linear search,
                                // and it goes on only if the index stored at that position is
                                // positive. Among its redox-coupled partners, the one with the
                                // highest index at its own position is chosen, starting from the
                                // species itself.
                                for (int i = 0; i < listspecies_redoxSolidsCoupled.Count; i++)
                                {
                                    string newString = " " + Convert.ToString(i) + " ; ";
                                    if (listspecies_ID[i].EndsWith("(s)") || listspecies_ID[i].EndsWith("(ℓ)"))
                                    {
                                        if (listspecies_redoxRxn[i] == false && tempS01.Contains(newString) == false)
                                        {
                                            modEl01 = -1;
                                            for (int j = 0; j < listsolids_allowed.Count; j++)
                                            {
                                                if (listsolids_allowed[j] == i)
                                                {
                                                    modEl01 = j;
                                                    break;
                                                }
                                            }
                                            if (modEl01 > -1)
                                            {
                                                tempD02 = listlogSIvalues[modEl01];
                                                if (tempD02 > 0)
                                                {
                                                    tempI03 = i;
                                                    for (int j = 0; j < (listspecies_redoxSolidsCoupled[i] as List<int>).Count; j++)
                                                    {
                                                        modEl02 = (listspecies_redoxSolidsCoupled[i] as List<int>)[j];
                                                        modEl01 = -1;
                                                        for (int k = 0; k < listsolids_allowed.Count; k++)
                                                        {
                                                            if (listsolids_allowed[k] == modEl02)
                                                            {
                                                                modEl01 = k;
                                                                break;
                                                            }
                                                        }
                                                        if (modEl01 > -1 && listlogSIvalues[modEl01] > tempD02)
                                                        {
                                                            tempD02 = listlogSIvalues[modEl01];
                                                            tempI03 = modEl02;
                                                        }
                                                    }
                                                    // If the chosen solid's index, read at its
                                                    // cross-listed position, is positive, the solid is
                                                    // unblocked and allowed to precipitate. dialoguegone
                                                    // is cleared only when its blocked state actually
                                                    // changes.
                                                    if (listlogSIvalues[listsolids_allCrosslistingNotRedox[tempI03]] > 0)
                                                    {
                                                        if (listspecies_redoxSolidsBlocked[tempI03] == true)
                                                        {
                                                            dialoguegone = false;
                                                        }

                                                        listspecies_redoxSolidsBlocked[tempI03] = false;
                                                        listspecies_barredFromPpt[tempI03] = false;

                                                        // A partner that is a redox reaction hands infinite
                                                        // status to the chosen solid when either holds it;
                                                        // the partner's concentration is zeroed and it is
                                                        // blocked. Other partners are unblocked. Each
                                                        // blocked flag that actually changes forces another
                                                        // pass; a flag already in place does not.
                                                        for (int j = 0; j < (listspecies_redoxSolidsCoupled[i] as List<int>).Count; j++)
                                                        {
                                                            modEl02 = (listspecies_redoxSolidsCoupled[i] as List<int>)[j];
                                                            if (listspecies_redoxRxn[modEl02] == true)
                                                            {
                                                                if (listspecies_concIsInfinite[modEl02] == true || listspecies_concIsInfinite[tempI03] == true)
                                                                {
                                                                    listspecies_concIsInfinite[modEl02] = false;
                                                                    listspecies_concIsInfinite[tempI03] = true;
                                                                    listspecies_equilconc[modEl02] = 0;
                                                                    if (listspecies_redoxSolidsBlocked[modEl02] == false)
                                                                    {
                                                                        dialoguegone = false;
                                                                    }
                                                                    listspecies_redoxSolidsBlocked[modEl02] = true;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (listspecies_redoxSolidsBlocked[modEl02] == true)
                                                                {
                                                                    dialoguegone = false;
                                                                }
                                                                listspecies_redoxSolidsBlocked[modEl02] = false;
                                                            }
                                                        }


    
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }


                        // Precipitation pass, reached only while nothing above cleared
                        // dialoguegone. Once SolveAmountSolids_ppt has been called for a present
                        // solid sharing components, thereAreTooManyNegativeSupersaturations ends
                        // the loop over solids at the next solid.
                        if (dialoguegone == true)
                        {
                            int tempI03;
                            bool thereAreTooManyNegativeSupersaturations = false;
                            foreach (int i in listsolids_allowed)
                            {
                                tempD01 = listlogSIvalues[listsolids_allCrosslistingNotRedox[i]];
                                altid = altSpeciesID[i];

                                if (thereAreTooManyNegativeSupersaturations == true)
                                {
                                    break;
                                }
                                // A solid whose index exceeds logSIcriteria loses its
                                // fast-dissolution block and precipitation bar. Its semi-isomer
                                // list is then searched for a present member with a lower index;
                                // if one is found, the solid is left for the exchange pass below.
                                if (listspecies_usedb[i] == true && tempD01 > logSIcriteria)
                                {
                                    listsolids_fastDissBlocked[listsolids_allCrosslistingNotRedox[i]] = false;
                                    listspecies_barredFromPpt[i] = false;
                                    tempI03 = -1;
                                    for (int j = 0; j < (listspecies_semiIsomers[i] as List<int>).Count && tempI03 == -1; j++)
                                    {
                                        altid = (listspecies_semiIsomers[i] as List<int>)[j];
                                        if (listspecies_equilconc[altid] > 0 && listlogSIvalues[listsolids_allCrosslistingNotRedox[altid]] < listlogSIvalues[listsolids_allCrosslistingNotRedox[i]])
                                        {
                                            tempI03 = (listspecies_semiIsomers[i] as List<int>)[j];
                                            break;
                                        }
                                    }

                                    // Without such a semi-isomer, each present solid that shares
                                    // components and is not in the semi-isomer list goes through
                                    // SolveAmountSolids_ppt with all flags false and is unbarred.
                                    // The -1 set inside the inner search drops shared solids that
                                    // are semi-isomers. SolveAmountSolids_ppt is then called for
                                    // the supersaturated solid with its first flag true.
                                    if (tempI03 == -1)
                                    {
                                        thereAreTooManyNegativeSupersaturations = false;
                                        for (int j = 0; j < (listspecies_solidswithsharedcomponents[i] as List<int>).Count; j++)
                                        {
                                            tempI03 = (listspecies_solidswithsharedcomponents[i] as List<int>)[j];
                                            for (int k = 0; k < (listspecies_semiIsomers[i] as List<int>).Count; k++)
                                            {
                                                altid = (listspecies_semiIsomers[i] as List<int>)[k];
                                                if (altid == tempI03)
                                                {
                                                    tempI03 = -1;
                                                    break;
                                                }
                                            }
                                            if (tempI03 > -1 && listspecies_equilconc[tempI03] > 0)
                                            {
                                                SolveAmountSolids_ppt(tempI03, false, false, false);
                                                listspecies_barredFromPpt[tempI03] = false;
                                                thereAreTooManyNegativeSupersaturations = true;
                                                dialoguegone = false;
                                            }
                                        }
                                        listspecies_barredFromPpt[i] = false;
                                        SolveAmountSolids_ppt(i, true, false, false);
                                        dialoguegone = false;
                                    }
                                }
                            }
                            // Exchange pass, run only when the pass above made no shared-solid
                            // call. For the first supersaturated solid with a present, lower-index
                            // semi-isomer, the isomer is barred and the components in the solid's
                            // row are unfrozen. The isomer then goes through SolveAmountSolids_ppt
                            // with its last flag true, and the solid with its first flag true.
                            // Setting the flag stops any further exchange in this review.
                            if (thereAreTooManyNegativeSupersaturations == false)
                            {
                                foreach (int i in listsolids_allowed)
                                {
                                    tempD01 = listlogSIvalues[listsolids_allCrosslistingNotRedox[i]];
                                    altid = altSpeciesID[i];

                                    if (thereAreTooManyNegativeSupersaturations == false)
                                    {
                                        if (listspecies_usedb[i] == true && tempD01 > logSIcriteria)
                                        {
                                            listsolids_fastDissBlocked[listsolids_allCrosslistingNotRedox[i]] = false;
                                            listspecies_barredFromPpt[i] = false;
                                            tempI03 = -1;
                                            for (int j = 0; j < (listspecies_semiIsomers[i] as List<int>).Count && tempI03 == -1; j++)
                                            {
                                                altid = (listspecies_semiIsomers[i] as List<int>)[j];
                                                if (listspecies_equilconc[altid] > 0 && listlogSIvalues[listsolids_allCrosslistingNotRedox[altid]] < listlogSIvalues[listsolids_allCrosslistingNotRedox[i]])
                                                {
                                                    tempI03 = (listspecies_semiIsomers[i] as List<int>)[j];
                                                    break;
                                                }
                                            }
                                            if (tempI03 > -1)
                                            {
                                                listspecies_barredFromPpt[tempI03] = true;
                                                for (int j = 0; j < listcomponent_ID.Count; j++)
                                                {
                                                    idName = listcomponent_ID[j];
                                                    speciesID = speciesXcomponent[i, j];
                                                    if (speciesID != "0")
                                                    {
                                                        listcomponent_equilconcisFrozenS[j] = false;
                                                    }
                                                }
                                                SolveAmountSolids_ppt(tempI03, false, false, true);
                                                SolveAmountSolids_ppt(i, true, false, false);
                                                dialoguegone = false;
                                                thereAreTooManyNegativeSupersaturations = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
              
                // With per-loop analysis on, each pass ends by reporting both flags as they stand,
                // so a pass that will repeat shows at least one false.
                if (chkBxAnalyzeEachLoop.Checked == true && ignoreAnalyzeLoopRequest == false)
                {
                    UpdateLoopAnalysisResults(dialoguegone, loopisover, ppH, pHincrementcounter);
                }
            }
            // Finds the largest absolute percent change between the last snapshot and the final
            // values, skipping H(+), OH(-), H2O(0) and e(-). An old value of 2e-4 and a new one of
            // 2.1e-4 give 5 percent; an old value of zero counts as 0 percent. Starting tempd at
            // -1 lets the first eligible species win even at 0 percent.
            if (titrationVolumeAbort == false)
            {
                int tempId = -1;
                double tempd = -1;

                for (int i = 0; i < listspecies_ID.Count; i++)
                {
                    tempD02 = listspecies_equilconcOld[altSpeciesID[i]];
                    tempD03 = listspecies_equilconc[altSpeciesID[i]];
                    idName = listspecies_ID[i];

                    if (idName != "H(+)" && idName != "OH(-)" && idName != "H2O(0)" && idName != "e(-)")
                    {
                        if (tempD02 != 0)
                        {
                            percentdcvalue = Math.Abs(100 * (tempD03 - tempD02) / tempD02);
                        }
                        else
                        {
                            percentdcvalue = 0;
                        }
                        if (percentdcvalue > tempd)
                        {
                            tempd = percentdcvalue;
                            tempId = i;
                        }
                    }
                }
                // One row is appended per completed pH step, holding the species ID and the
                // percentage as text. The row stays empty when no eligible species exists.
                speciationgrid_maxPercentdc.Add(new List<string>());
                if (tempId > -1)
                {
                    (speciationgrid_maxPercentdc[speciationgrid_maxPercentdc.Count - 1] as List<string>).Add(listspecies_ID[tempId]);
                    (speciationgrid_maxPercentdc[speciationgrid_maxPercentdc.Count - 1] as List<string>).Add((tempd).ToString());
                }

            }


        }
    }
}
