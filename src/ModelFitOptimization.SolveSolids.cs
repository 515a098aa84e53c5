/*
 * Runs one pass of solid-phase selection for the speciation solver behind a Windows Forms window.
 * It reads and rewrites the form's shared per-species lists (current and previous concentrations,
 * infinite-amount flags, precipitation bars, redox blocks, concentration histories and turning
 * points) and passes each dissolution or precipitation to SolveAmountSolids_ppt. The steps run in
 * a fixed order: saturation indices first, then coupled redox solids and semi-isomers are
 * reconciled, then precipitability flags and trend statistics are derived, and only then are the
 * previous concentrations overwritten. The closing loop makes one adjustment per iteration and
 * recomputes saturation indices each time, because every call changes the concentrations it reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SyroZo
{
    // This is a partial class of ModelFitOptimization, which is part of the
    // larger definition of the ModelFitOptimization class.

    public partial class ModelFitOptimization : Form
    {
        #region SolveDataGrid_solidsRefined

        /// <summary>
        /// 
        /// The ModelFitOptimization.solvedatagrid_solids() subroutine.
        /// 
        /// Decides which solids precipitate or dissolve in the current pass.  It computes the saturation
        /// indices of the allowed solids, keeps only the most supersaturated solid of each group of coupled
        /// redox solids, records each solid's concentration history and trend, and then repeatedly dissolves
        /// the most undersaturated present solid or precipitates the most supersaturated one (through
        /// SolveAmountSolids_ppt()) until no further adjustment is made.
        ///
        /// </summary>
        private void Solvedatagrid_solids()
        {
            // logKsp is read from the column just past the last component in speciesXcomponent and
            // scaled by pKmultiplier. logIAP sums stoichiometry times log10 activity, so logSI =
            // logIAP − logKsp is positive for a supersaturated solid.
            double logIAP, logKsp;

            // Solids whose concentration is below this threshold are held to a zero logSI tolerance.
            double mindc = this.percentDCcriteria / 100d;
            // The tolerance threshold is percentDCcriteria as a fraction, capped at 0.001. A value
            // of 0.5 gives 0.005, which is capped to 0.001; a value of 0.05 gives 0.0005, which is
            // kept.
            if (mindc > 0.001d)
            {
                mindc = 0.001d;
            }

            double dissolutionThreshold, precipitationThreshold;
            // logSIcriteria is read as a percentage of one logSI unit, so 5 gives 0.05. This
            // tolerance later sets how far below zero a solid's logSI must fall before it
            // dissolves, and how far above zero it must rise before it precipitates.
            double logSIcriteria_fraction_spr = this.logSIcriteria / 100d;
            string componentName, stoichText;
            double tempA, tempB, pptWeight, dissWeight, valueA, valueB;
            double valueC = 0d;
            double valueD = 0d;
            double concOld, concNew;
            int presentSharedCount;
            int indexA = 0;
            int indexB, indexC;
            int indexD = 0;
            int indexE, indexF;
            bool trendDown, trendUp;
            double logSI, highValue, lowValue;
            int pptSpecies, dissSpecies, dissSolid, pptSolid;
            double limitingConc;
            double pptLimitingConc = 0d;
            double dissConc = 0d;
            string handledSolids;
            // jumpedSolids, precipitatedSolids and handledSolids act as string sets. Each starts
            // as "; " and each entry is appended as the index followed by " ; ", so member n is
            // found by searching for " n ;". The leading space keeps 2 from matching inside 12.
            // jumpedSolids is only ever appended to in this method.
            string jumpedSolids = "; ";
            string precipitatedSolids = "; ";
            string solidKey;
            int counter = 0;
            int workInt, noChangeCount, pptCount, dissCount;
            bool stopLoop = false;
            bool coupledAlreadyPrecipitated;
            int partnerSolid;
            bool flag;
            int resetCount = 0;
            int adjustCount = 0;
            int lastAdjustCount = 0;
            double sumAbsStoich;
            int speciesIndex;
            bool pickLowestSI = true;

            // After 19 passes the lowest-logSI rule is turned off on three passes out of four.
            // With n = loopcounter − loopcounterOffset, sin(πn/2) rounds to 0, 1, 0 and −1 for n
            // mod 4 = 0, 1, 2 and 3. So n = 20, 21 and 22 clear pickLowestSI, while n = 23 keeps
            // it.
            if (this.loopcounter - loopcounterOffset > 19 && Math.Round(Math.Sin((Math.PI * (this.loopcounter - loopcounterOffset)) / 2d), 4) >= 0d)
            {
                pickLowestSI = false;
            }

            List<double> componentCountBySpecies, stoichSumBySpecies;
            List<bool> canPrecipitate;

            // Count the solids currently present; with only one, always pick the lowest logSI.
            foreach (int solid in listsolids_allowed)
            {
                // A solid counts as present when its concentration, reached through altSpeciesID,
                // is positive.
                if (listspecies_equilconc[altSpeciesID[solid]] > 0d)
                {
                    counter++;
                }
            }
            // With exactly one present solid, the lowest-logSI rule is forced back on, whatever
            // the alternation above chose.
            if (counter == 1)
            {
                pickLowestSI = true;
            }

            // The index of OH(-) may be -1 when that component is absent, and it is later mapped to
            // a species index for infinite solids.
            int hydroxideIndex = listcomponent_ID.IndexOf("OH(-)");

            // These two lists are indexed by species. Per solid, they hold the sum of rounded-up
            // stoichiometries and the sum of absolute stoichiometries over components other than
            // H(+), OH(-) and H2O(0). Both serve as weights in the adjustment loop. canPrecipitate
            // is filled later with one entry per allowed solid, in listsolids_allowed order.
            componentCountBySpecies = new List<double>();
            stoichSumBySpecies = new List<double>();
            canPrecipitate = new List<bool>();
            for (int i = 0; i < listspecies_ID.Count; i++)
            {
                componentCountBySpecies.Add(0d);
                stoichSumBySpecies.Add(0d);
            }

            // Saturation indices of all allowed solids at the start of this pass.
            counter = -1;
            foreach (int solid in listsolids_allowed)
            {
                counter++;
                logIAP = 0d;
                highValue = 0d;
                logSI = 0d;
                workInt = 0;
                // A solid not flagged in listspecies_usedb keeps logSI 0 and zero weights.
                if (listspecies_usedb[solid])
                {
                    logKsp = Convert.ToDouble(speciesXcomponent[solid, listcomponent_ID.Count]) * pKmultiplier[solid];
                    for (int comp = 0; comp < listcomponent_ID.Count; comp++)
                    {
                        if (listcomponent_useAds[comp] || listcomponent_usedb[comp])
                        {
                            componentName = listcomponent_ID[comp];
                            stoichText = speciesXcomponent[solid, comp];
                            // The solid's own column is skipped. Only components marked for
                            // adsorption or database use contribute.
                            if (stoichText != "0" && comp != solid)
                            {
                                // valueB holds the stoichiometry, valueC the activity.
                                valueB = Convert.ToDouble(stoichText);
                                speciesIndex = altSpeciesID[comp];
                                valueC = listspecies_equilconc[speciesIndex];
                                // H(+), OH(-) and H2O(0) enter the product with their raw
                                // concentrations. Every other component is scaled by its activity
                                // coefficient and adds to both weights. For example,
                                // stoichiometries 1 and 0.5 give weights 2 (1 + ceiling of 0.5)
                                // and 1.5.
                                if (componentName != "H(+)" && componentName != "OH(-)" && componentName != "H2O(0)")
                                {
                                    valueC *= listActivityCoefficient[comp];
                                    highValue += Math.Abs(valueB);
                                    workInt += Convert.ToInt16(Math.Ceiling(valueB));
                                }
                                // A missing component does not stop an infinite solid: it gets
                                // activity 1, which adds nothing to logIAP. For any other solid, a
                                // missing component zeroes both logs and ends the sum, leaving
                                // logSI exactly 0.
                                if (valueC <= 0d && listspecies_concIsInfinite[solid])
                                {
                                    valueC = 1d;
                                }
                                else if (valueC <= 0d)
                                {
                                    logIAP = 0d;
                                    logKsp = 0d;
                                    break;
                                }
                                logIAP += valueB * Math.Log10(valueC);
                            }
                        }
                    }
                    // Example: activities 1e-3 and 1e-5, each with stoichiometry 1, give logIAP =
                    // −8. With logKsp = −8.5 the logSI is 0.5.
                    logSI = logIAP - logKsp;
                    // If the sum ended early at a missing component, the stored weights cover only
                    // the components read before that point.
                    componentCountBySpecies[solid] = workInt;
                    stoichSumBySpecies[solid] = highValue;
                }
                // listlogSIvalues is indexed by position in listsolids_allowed, not by species
                // index. Elsewhere this method converts a species index to that position through
                // listsolids_allCrosslistingNotRedox.
                listlogSIvalues[counter] = logSI;
            }

            // Among supersaturated coupled redox solids keep only the one with the highest logSI and
            // move the amounts of the others over to it.
            if (loopcounter - loopcounterOffset > 1)
            {
                // In this block, handledSolids collects the solids already merged into a winner,
                // so each coupled group is resolved once.
                handledSolids = "; ";
                for (int sp = 0; sp < listspecies_redoxSolidsCoupled.Count; sp++)
                {
                    // This builds the key in the " n ; " form that handledSolids is searched with.
                    stoichText = " " + sp.ToString() + " ; ";
                    // A group is started only by a species whose name ends in (s) or (ℓ), that is
                    // not a redox reaction, that is not yet handled, and that is present or
                    // infinite.
                    if (listspecies_ID[sp].EndsWith("(s)") || listspecies_ID[sp].EndsWith("(ℓ)"))
                    {
                        if (!listspecies_redoxRxn[sp] && !handledSolids.Contains(stoichText))
                        {
                            if (listspecies_concIsInfinite[sp] || listspecies_equilconc[sp] > 0d)
                            {
                                // indexA is found by linear search as the position of sp in
                                // listsolids_allowed, so its logSI from the first step can be
                                // read.
                                indexA = -1;
                                for (int k = 0; k < listsolids_allowed.Count; k++)
                                {
                                    if (listsolids_allowed[k] == sp)
                                    {
                                        indexA = k;
                                        break;
                                    }
                                }
                                valueA = listlogSIvalues[indexA];
                                // The group is resolved only when the starting solid is
                                // supersaturated. indexD becomes the member with the strictly
                                // highest logSI, either the starting solid or a coupled partner in
                                // the allowed list; on a tie the earlier member wins.
                                if (valueA > 0d)
                                {
                                    indexD = sp;
                                    for (int k = 0; k < (listspecies_redoxSolidsCoupled[sp] as List<int>).Count; k++)
                                    {
                                        indexB = (listspecies_redoxSolidsCoupled[sp] as List<int>)[k];
                                        indexC = -1;
                                        for (int m = 0; m < listsolids_allowed.Count; m++)
                                        {
                                            if (listsolids_allowed[m] == indexB)
                                            {
                                                indexC = m;
                                                break;
                                            }
                                        }
                                        if (indexC > -1 && listlogSIvalues[indexC] > valueA)
                                        {
                                            valueA = listlogSIvalues[indexC];
                                            indexD = indexB;
                                        }
                                    }
                                    // The winner is unbarred. The loop below starts k at −1 so
                                    // that the starting solid is treated like each coupled
                                    // partner.
                                    listspecies_barredFromPpt[indexD] = false;
                                    for (int k = -1; k < (listspecies_redoxSolidsCoupled[sp] as List<int>).Count; k++)
                                    {
                                        if (k == -1)
                                        {
                                            indexB = sp;
                                        }
                                        else
                                        {
                                            indexB = (listspecies_redoxSolidsCoupled[sp] as List<int>)[k];
                                        }
                                        // Every other non-redox member is barred and its amount
                                        // moves to the winner. An infinite amount makes the winner
                                        // infinite, seeded with 100 if it held nothing. If the
                                        // winner is already infinite, the member is zeroed. A
                                        // finite amount is added to the winner after scaling.
                                        if (indexB != indexD && !listspecies_redoxRxn[indexB])
                                        {
                                            listspecies_barredFromPpt[indexB] = true;
                                            if (listspecies_concIsInfinite[indexB])
                                            {
                                                listspecies_equilconc[indexB] = 0d;
                                                listspecies_concIsInfinite[indexB] = false;
                                                listspecies_concIsInfinite[indexD] = true;
                                                if (listspecies_equilconc[indexD] == 0d)
                                                {
                                                    listspecies_equilconc[indexD] = 100d;
                                                }
                                            }
                                            else if (listspecies_concIsInfinite[indexD])
                                            {
                                                listspecies_equilconc[indexB] = 0d;
                                                if (listspecies_equilconc[indexD] == 0d)
                                                {
                                                    listspecies_equilconc[indexD] = 100d;
                                                }
                                            }
                                            else if (listspecies_equilconc[indexB] > 0d)
                                            {
                                                if (k > -1)
                                                {
                                                    indexC = -1;
                                                    for (int m = 0; m < (listspecies_redoxSolidsCoupled[indexB] as List<int>).Count; m++)
                                                    {
                                                        if ((listspecies_redoxSolidsCoupled[indexB] as List<int>)[m] == indexD)
                                                        {
                                                            indexC = m;
                                                            break;
                                                        }
                                                    }
                                                    if (indexC > -1)
                                                    {
                                                        // The scale factor is the multiplier stored for
                                                        // indexD in indexB's own coupled list. If indexD is
                                                        // not in that list, nothing is added, but indexB is
                                                        // still zeroed. Example: 0.002 with multiplier 0.5
                                                        // adds 0.001 to the winner.
                                                        listspecies_equilconc[indexD] += listspecies_equilconc[indexB] * (listspecies_redoxSolidsCoupledMultiplier[indexB] as List<double>)[indexC];
                                                    }
                                                }
                                                else
                                                {
                                                    indexC = -1;
                                                    for (int m = 0; m < (listspecies_redoxSolidsCoupled[indexB] as List<int>).Count; m++)
                                                    {
                                                        if ((listspecies_redoxSolidsCoupled[indexB] as List<int>)[m] == indexD)
                                                        {
                                                            indexC = m;
                                                            break;
                                                        }
                                                    }
                                                    if (indexC > -1)
                                                    {
                                                        listspecies_equilconc[indexD] += listspecies_equilconc[indexB] * (listspecies_redoxSolidsCoupledMultiplier[indexB] as List<double>)[indexC];
                                                    }
                                                }
                                                listspecies_equilconc[indexB] = 0d;
                                            }
                                            // Members are recorded here so that later starting
                                            // solids from the same group are skipped.
                                            stoichText = indexB.ToString() + " ; ";
                                            handledSolids += stoichText;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Bar solids that have just dissolved completely, and let a growing solid displace its semi-isomers.
            handledSolids = "; ";
            for (int k = 0; k < listsolids_allowed.Count; k++)
            {
                workInt = listsolids_allowed[k];
                // A finite solid that was present last pass and is now zero is barred from
                // precipitating again. listspecies_equilconcOld still holds last pass's values at
                // this point, because it is only overwritten after the bookkeeping below.
                if (listspecies_equilconcOld[workInt] > 0d && listspecies_equilconc[workInt] == 0d && !listspecies_concIsInfinite[workInt])
                {
                    listspecies_barredFromPpt[workInt] = true;
                }
                // valueA is the oldest entry in this solid's concentration history, reached
                // through listsolids_allCrosslistingNotRedox.
                valueA = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[workInt]] as List<double>)[0];
                concOld = listspecies_equilconcOld[workInt];
                concNew = listspecies_equilconc[workInt];
                // A solid displaces its semi-isomers only if it is present, has a positive oldest
                // history entry, is unbarred, and has either grown since last pass or exceeds its
                // oldest entry.
                if (concNew > 0d && valueA > 0d)
                {
                    if (concOld < concNew || valueA < concNew)
                    {
                        if (!listspecies_barredFromPpt[workInt])
                        {
                            for (int m = 0; m < (listspecies_semiIsomers[workInt] as List<int>).Count; m++)
                            {
                                counter = (listspecies_semiIsomers[workInt] as List<int>)[m];
                                valueA = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[counter]] as List<double>)[0];
                                concOld = listspecies_equilconcOld[counter];
                                concNew = listspecies_equilconc[counter];
                                // By operator precedence this test has two alternatives. The first
                                // is an unbarred semi-isomer that is present and either fell since
                                // last pass or sits below its oldest entry. The second is an
                                // infinite semi-isomer that is present and did not grow, whether
                                // barred or not.
                                if (!listspecies_barredFromPpt[counter] && ((concOld > concNew || valueA > concNew) && concNew > 0d) || concOld >= concNew && concNew > 0d && listspecies_concIsInfinite[counter])
                                {
                                    // A finite semi-isomer is passed to SolveAmountSolids_ppt with
                                    // only the last flag set, and is then barred. An infinite one
                                    // gives up its infinite status to the growing solid, whose
                                    // concentration is set to 10.
                                    if (!listspecies_concIsInfinite[counter])
                                    {
                                        SolveAmountSolids_ppt(counter, false, false, true);
                                        listspecies_barredFromPpt[counter] = true;
                                    }
                                    else
                                    {
                                        listspecies_concIsInfinite[counter] = false;
                                        listspecies_barredFromPpt[counter] = true;
                                        listspecies_equilconc[counter] = 0d;
                                        listspecies_concIsInfinite[workInt] = true;
                                        listspecies_equilconc[workInt] = 10d;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            for (int k = 0; k < listsolids_allowed.Count; k++)
            {
                workInt = listsolids_allowed[k];
                // canPrecipitate matches listsolids_allowed position by position. Barred or
                // redox-blocked solids start this pass unable to precipitate.
                if (listspecies_barredFromPpt[workInt] || listspecies_redoxSolidsBlocked[workInt])
                {
                    canPrecipitate.Add(false);
                }
                else
                {
                    canPrecipitate.Add(true);
                }
            }

            // A present solid keeps its absent semi-isomers from precipitating.
            for (int k = 0; k < listsolids_allowed.Count; k++)
            {
                workInt = listsolids_allowed[k];
                concNew = listspecies_equilconc[workInt];
                // Only present solids that can still precipitate apply this block. A semi-isomer
                // is blocked only if its previous-pass concentration was exactly zero.
                if (concNew > 0d && canPrecipitate[k])
                {
                    for (int m = 0; m < (listspecies_semiIsomers[workInt] as List<int>).Count; m++)
                    {
                        counter = (listspecies_semiIsomers[workInt] as List<int>)[m];
                        concOld = listspecies_equilconcOld[counter];
                        if (concOld == 0d)
                        {
                            canPrecipitate[listsolids_allCrosslistingNotRedox[counter]] = false;
                        }
                    }
                }
            }

            // Track the turning points of each solid's concentration and its recent history.
            counter = -1;
            foreach (int solid in listsolids_allowed)
            {
                counter++;
                listsolids_isflipflopping[counter] = false;
                // Each listsolids_LCxConc entry holds six turning points as (loop number,
                // concentration) pairs in slots 1 to 12, oldest first. Slots 11 and 12 hold the
                // latest point.
                indexA = Convert.ToInt32((listsolids_LCxConc[counter] as List<double>)[1]);
                valueA = (listsolids_LCxConc[counter] as List<double>)[2];
                indexB = Convert.ToInt32((listsolids_LCxConc[counter] as List<double>)[3]);
                valueB = (listsolids_LCxConc[counter] as List<double>)[4];
                indexC = Convert.ToInt32((listsolids_LCxConc[counter] as List<double>)[5]);
                valueC = (listsolids_LCxConc[counter] as List<double>)[6];
                indexD = Convert.ToInt32((listsolids_LCxConc[counter] as List<double>)[7]);
                valueD = (listsolids_LCxConc[counter] as List<double>)[8];
                indexE = Convert.ToInt32((listsolids_LCxConc[counter] as List<double>)[9]);
                concOld = (listsolids_LCxConc[counter] as List<double>)[10];
                indexF = Convert.ToInt32((listsolids_LCxConc[counter] as List<double>)[11]);
                concNew = (listsolids_LCxConc[counter] as List<double>)[12];
                trendDown = false;
                trendUp = false;
                // The direction comes from the last two turning points. When both are equal and
                // zero, the solid is treated as rising, so its first appearance extends the trend.
                if (concNew > concOld)
                {
                    trendUp = true;
                }
                else if (concNew < concOld)
                {
                    trendDown = true;
                }
                else if (concNew == 0d)
                {
                    trendUp = true;
                }
                // Example: with turning points 0.01 then 0.03 (rising), a current value of 0.04
                // replaces the latest point. A current value of 0.02 starts a new point and drops
                // the oldest pair. A value equal to the latest point changes nothing.
                if (listspecies_equilconc[solid] > concNew && trendUp != false || listspecies_equilconc[solid] < concNew && trendDown != false)
                {
                    // Same trend: move the latest extreme.
                    (listsolids_LCxConc[counter] as List<double>)[11] = Convert.ToDouble(loopcounter);
                    (listsolids_LCxConc[counter] as List<double>)[12] = listspecies_equilconc[solid];
                    indexF = loopcounter;
                    concNew = listspecies_equilconc[solid];
                }
                else if (listspecies_equilconc[solid] > concNew && trendDown != false || listspecies_equilconc[solid] < concNew && trendUp != false)
                {
                    // Trend reversed: shift the recorded extremes by one.
                    (listsolids_LCxConc[counter] as List<double>)[1] = Convert.ToDouble(indexB);
                    (listsolids_LCxConc[counter] as List<double>)[2] = valueB;
                    // The local copies shift in step with the stored slots, so the trend tests
                    // below see the updated points.
                    indexA = indexB;
                    valueA = valueB;
                    (listsolids_LCxConc[counter] as List<double>)[3] = Convert.ToDouble(indexC);
                    (listsolids_LCxConc[counter] as List<double>)[4] = valueC;
                    indexB = indexC;
                    valueB = valueC;
                    (listsolids_LCxConc[counter] as List<double>)[5] = Convert.ToDouble(indexD);
                    (listsolids_LCxConc[counter] as List<double>)[6] = valueD;
                    indexC = indexD;
                    valueC = valueD;
                    (listsolids_LCxConc[counter] as List<double>)[7] = Convert.ToDouble(indexE);
                    (listsolids_LCxConc[counter] as List<double>)[8] = concOld;
                    indexD = indexE;
                    valueD = concOld;
                    (listsolids_LCxConc[counter] as List<double>)[9] = Convert.ToDouble(indexF);
                    (listsolids_LCxConc[counter] as List<double>)[10] = concNew;
                    indexE = indexF;
                    concOld = concNew;
                    indexF = loopcounter;
                    concNew = listspecies_equilconc[solid];
                    (listsolids_LCxConc[counter] as List<double>)[11] = Convert.ToDouble(indexF);
                    (listsolids_LCxConc[counter] as List<double>)[12] = concNew;
                }

                // Shift the concentration history and append the current value.
                for (int k = 0; k < (listsolids_concHistory[counter] as List<double>).Count - 1; k++)
                {
                    (listsolids_concHistory[counter] as List<double>)[k] = (listsolids_concHistory[counter] as List<double>)[k + 1];
                }
                (listsolids_concHistory[counter] as List<double>)[(listsolids_concHistory[counter] as List<double>).Count - 1] = listspecies_equilconc[solid];
                // The shifted history is scanned pairwise to count rises, falls and unchanged
                // steps. For 0, 0.01, 0.02, 0.02, 0.015, 0.03 that gives 3 rises, 1 fall and 1
                // unchanged step.
                dissCount = 0;
                pptCount = 0;
                noChangeCount = 0;
                for (int k = 0; k < (listsolids_concHistory[counter] as List<double>).Count - 1; k++)
                {
                    tempA = (listsolids_concHistory[counter] as List<double>)[k];
                    tempB = (listsolids_concHistory[counter] as List<double>)[k + 1];
                    if (tempB > tempA)
                    {
                        pptCount++;
                    }
                    else if (tempB < tempA)
                    {
                        dissCount++;
                    }
                    else
                    {
                        noChangeCount++;
                    }
                }
                // These counts are stored per species and reused by the partner search in the
                // adjustment loop.
                listspecies_eventCounterNoChange[solid] = noChangeCount;
                listspecies_eventCounterPpt[solid] = pptCount;
                listspecies_eventCounterDissolution[solid] = dissCount;
                // tempA and tempB are history entries 5 and 0. They are compared below to see
                // whether the history ended lower than it started.
                tempA = (listsolids_concHistory[counter] as List<double>)[5];
                tempB = (listsolids_concHistory[counter] as List<double>)[0];
                trendDown = false;
                // A solid counts as falling when its latest turning point is below the previous
                // one. After nine passes, a history that ended lower can also qualify if the
                // recent turning points show a decline.
                if (concNew < concOld)
                {
                    trendDown = true;
                }
                else if (loopcounter - loopcounterOffset > 9 && tempA < tempB)
                {
                    if (indexE > 9 && indexF - indexE > 6 && concNew < concOld)
                    {
                        trendDown = true;
                    }
                    else if (indexF - indexE < 6 && valueA > 0d)
                    {
                        // These tests check whether the sum of the latest two turning points is
                        // below every earlier adjacent pair; the last comparison reduces to
                        // concNew < valueD. Example: points 0.05, 0.04, 0.045, 0.035, 0.01, 0.02
                        // give a latest sum of 0.03. That is below 0.09, 0.085, 0.08 and 0.045, so
                        // the trend is down.
                        if (concNew + concOld < valueA + valueB && concNew + concOld < valueB + valueC && concNew + concOld < valueC + valueD && concNew + concOld < valueD + concOld)
                        {
                            trendDown = true;
                        }
                    }
                    else if (indexF - indexE < 6 && listspecies_eventCounterDissolution[solid] > listspecies_eventCounterPpt[solid] && valueA > 0d && concNew + concOld < valueA + valueB && concNew + concOld < valueB + valueC && concNew + concOld < valueC + valueD && concNew + concOld < valueD + concOld)
                    {
                        trendDown = true;
                    }
                }
                // A falling solid may take the fast dissolution path later; any other solid has
                // that path blocked for this pass.
                if (trendDown)
                {
                    listsolids_fastDissBlocked[counter] = false;
                }
                else
                {
                    listsolids_fastDissBlocked[counter] = true;
                }
                // A solid is flagged as flip-flopping after nine passes if its latest two turning
                // points are under ten loops apart and its oldest turning point is positive.
                if (indexF - indexE < 10 && loopcounter - loopcounterOffset > 9 && valueA > 0d)
                {
                    listsolids_isflipflopping[counter] = true;
                }
                // After five passes, growth clears the flag that records a dissolution jump for
                // this solid.
                if (listspecies_equilconc[solid] > listspecies_equilconcOld[solid] && loopcounter - loopcounterOffset > 5 && listspecies_solidDISjumpOccurredOnce[solid])
                {
                    listspecies_solidDISjumpOccurredOnce[solid] = false;
                }
            }

            // Update the dissolution-jump bookkeeping and the concentration bounds of the solids.
            for (int sp = 0; sp < listspecies_ID.Count; sp++)
            {
                // Only non-redox solids update the jump permission and the running bounds. A fall
                // records the previous value as the maximum, and a rise records it as the minimum.
                if (listspecies_ID[sp].EndsWith("(s)") || listspecies_ID[sp].EndsWith("(ℓ)"))
                {
                    if (!listspecies_redoxRxn[sp])
                    {
                        // A solid that grows back to supersaturation after a jump loses permission
                        // for another jump.
                        if (listspecies_equilconc[sp] > listspecies_equilconcOld[sp] && listspecies_solidDISjumpAllowed[sp] && listspecies_solidDISjumpOccurredOnce[sp] && listlogSIvalues[listsolids_allCrosslistingNotRedox[sp]] > 0d)
                        {
                            listspecies_solidDISjumpAllowed[sp] = false;
                        }
                        if (listspecies_equilconc[sp] < listspecies_equilconcOld[sp])
                        {
                            listspecies_concValueMax[sp] = listspecies_equilconcOld[sp];
                        }
                        if (listspecies_equilconc[sp] > listspecies_equilconcOld[sp])
                        {
                            listspecies_concValueMin[sp] = listspecies_equilconcOld[sp];
                        }
                    }
                }
                // The counter sets the re-enable delay. On the pass where permission is first seen
                // revoked, it is set to 2 and then lowered to 1. On the next pass it drops to 0,
                // which restores permission and clears the jump flag.
                if (!listspecies_solidDISjumpAllowed[sp] && listspecies_solidDISjumpCounter[sp] == 0)
                {
                    listspecies_solidDISjumpCounter[sp] = 2;
                }
                if (listspecies_solidDISjumpCounter[sp] > 0)
                {
                    listspecies_solidDISjumpCounter[sp]--;
                }
                if (!listspecies_solidDISjumpAllowed[sp] && listspecies_solidDISjumpCounter[sp] == 0)
                {
                    listspecies_solidDISjumpAllowed[sp] = true;
                    listspecies_solidDISjumpOccurredOnce[sp] = false;
                }
                // indexA counts the present solids that share components with this species. It is
                // used as the number of passes a recorded jump stays in effect.
                indexA = 0;
                for (int k = 0; k < (listspecies_solidswithsharedcomponents[sp] as List<int>).Count; k++)
                {
                    if (listspecies_equilconc[(listspecies_solidswithsharedcomponents[sp] as List<int>)[k]] > 0d)
                    {
                        indexA++;
                    }
                }
                concOld = listspecies_equilconcOld[sp];
                concNew = listspecies_equilconc[sp];
                // Example: with three present sharers and a jump recorded at pass 4, pass 8 gives
                // 8 − 4 = 4 > 3, which clears the jump. Any rise in concentration clears it at
                // once.
                if (concNew > concOld || loopcounter - loopcounterOffset - listspecies_solidDISjumpOccurredOnceAt[sp] > indexA)
                {
                    listspecies_solidDISjumpOccurredOnce[sp] = false;
                    listspecies_solidDISjumpOccurredOnceAt[sp] = 0;
                }
                // A fall resets the precipitation jump counter to zero.
                if (concNew < concOld)
                {
                    listspecies_solidPPTjumpCounter[sp] = 0;
                }
            }

            // On the first loop, extrapolate each solid's logSI from two earlier grid rows to the current pH
            // and bar the solids that would not be saturated.
            if (loopcounter - loopcounterOffset == 1)
            {
                // Two grid rows are chosen. Without per-loop analysis, these are the last row and
                // the one before it. With it, they are the nearest rows below the current pH.
                if (!chkBxAnalyzeEachLoop.Checked || ignoreAnalyzeLoopRequest)
                {
                    indexA = speciationgridConcentration.Count - 1;
                    indexD = indexA - 1;
                }
                else if (chkBxAnalyzeEachLoop.Checked && !ignoreAnalyzeLoopRequest)
                {
                    // indexA is the first row below the current pH, scanning from the last row
                    // down to row 4. If none is found, indexA stays the last row and valueC stays
                    // the current pH. indexD is the next row further down with a still lower pH,
                    // or 1 if there is none.
                    valueC = currentValue_pH;
                    indexA = speciationgridConcentration.Count - 1;
                    for (int row = speciationgridpHIf.Count - 1; row > 3; row--)
                    {
                        valueA = Convert.ToDouble((speciationgridpHIf[row] as List<string>)[0]);
                        if (valueA < valueC)
                        {
                            valueC = valueA;
                            indexA = row;
                            break;
                        }
                    }
                    indexD = 1;
                    for (int row = indexA - 1; row > 1; row--)
                    {
                        valueA = Convert.ToDouble((speciationgridpHIf[row] as List<string>)[0]);
                        if (valueA < valueC)
                        {
                            indexD = row;
                            break;
                        }
                    }
                }
                // The extrapolation is skipped when indexD is 1 or indexA is 2 or less, since
                // there are then too few rows.
                if (indexA > 2 && indexD > 1)
                {
                    foreach (int solid in listsolids_allowed)
                    {
                        // Only unbarred solids that share components with others, and that have a
                        // column in the chosen concentration row, are tested.
                        if ((listspecies_solidswithsharedcomponents[solid] as List<int>).Count > 0 && !listspecies_barredFromPpt[solid])
                        {
                            indexB = (speciationgridConcentration[indexA] as List<string>).Count - 1;
                            if (indexB >= solid)
                            {
                                flag = true;
                                concNew = Convert.ToDouble((speciationgridpHIf[indexA] as List<string>)[0]);
                                // In a row where the solid is present, its logSI counts as 0.
                                // Otherwise the row's stored logSI is used, and a stored
                                // "-infinity" removes the solid from the test.
                                if ((speciationgridConcentration[indexA] as List<string>)[solid] != "0")
                                {
                                    valueD = 0d;
                                }
                                else
                                {
                                    stoichText = (listspecies_logSI[indexA] as List<string>)[solid];
                                    if (stoichText == "-infinity")
                                    {
                                        flag = false;
                                    }
                                    else
                                    {
                                        valueD = Convert.ToDouble(stoichText);
                                    }
                                }
                                concOld = Convert.ToDouble((speciationgridpHIf[indexD] as List<string>)[0]);
                                if ((speciationgridConcentration[indexD] as List<string>)[solid] != "0")
                                {
                                    valueC = 0d;
                                }
                                else
                                {
                                    stoichText = (listspecies_logSI[indexD] as List<string>)[solid];
                                    if (stoichText == "-infinity")
                                    {
                                        flag = false;
                                    }
                                    else
                                    {
                                        valueC = Convert.ToDouble(stoichText);
                                    }
                                }
                                if (flag)
                                {
                                    // Slope and intercept of logSI versus pH.
                                    tempB = (valueD - valueC) / (concNew - concOld);
                                    tempA = valueD - tempB * concNew;
                                    if (tempB > 0d)
                                    {
                                        // Example: logSI −2 at pH 6 and −1 at pH 7 give slope 1
                                        // and intercept −7. At pH 7.5 the estimate is −0.5 and the
                                        // solid is barred; at pH 8 it is 1.
                                        valueB = currentValue_pH * tempB + tempA;
                                        if (valueB >= 0d)
                                        {
                                            // A nonnegative estimate leaves the solid free. It
                                            // also bars each iso-component partner whose own
                                            // coupled list names this solid in return.
                                            for (int k = 0; k < (listspecies_isoComponentsCoupled[solid] as List<int>).Count; k++)
                                            {
                                                indexC = (listspecies_isoComponentsCoupled[solid] as List<int>)[k];
                                                for (int m = 0; m < (listspecies_isoComponentsCoupled[indexC] as List<int>).Count; m++)
                                                {
                                                    indexF = (listspecies_isoComponentsCoupled[indexC] as List<int>)[m];
                                                    if (indexF == solid)
                                                    {
                                                        listspecies_barredFromPpt[indexC] = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            listspecies_barredFromPpt[solid] = true;
                                        }
                                    }
                                    else if (tempB < 0d)
                                    {
                                        // A logSI that falls with pH bars the solid, as does a
                                        // flat, negative one.
                                        listspecies_barredFromPpt[solid] = true;
                                    }
                                    else if (tempB == 0d && tempA < 0d)
                                    {
                                        listspecies_barredFromPpt[solid] = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Previous concentrations are replaced only now, after every comparison above has used
            // last pass's values. Redox solids keep their old entries.
            foreach (int solid in listsolids_allowed)
            {
                if (!listspecies_redoxRxn[solid])
                {
                    listspecies_equilconcOld[solid] = listspecies_equilconc[solid];
                }
            }
            for (int comp = 0; comp < listcomponent_ID.Count; comp++)
            {
                listcomponent_equilconcisFrozenS[comp] = false;
            }

            // Repeatedly dissolve the most undersaturated present solid or precipitate the most
            // supersaturated one until no further adjustment is made.
            while (!stopLoop)
            {
                // Each iteration rescans all allowed solids, because the previous adjustment
                // changed the concentrations. highValue and lowValue track the best weighted
                // candidates and start at 0.
                highValue = 0d;
                lowValue = 0d;
                counter = -1;
                dissSolid = -1;
                pptSolid = -1;
                pptSpecies = -1;
                dissSpecies = -1;
                foreach (int solid in listsolids_allowed)
                {
                    counter++;
                    logIAP = 0d;
                    limitingConc = 0d;
                    // The key " n ;" matches handledSolids entries written as " n ; ". Solids that
                    // were already adjusted this round, barred or unused are skipped.
                    solidKey = " " + solid.ToString() + " ;";
                    sumAbsStoich = 0d;
                    workInt = 0;
                    if (!handledSolids.Contains(solidKey) && !listspecies_barredFromPpt[solid] && listspecies_usedb[solid])
                    {
                        logKsp = Convert.ToDouble(speciesXcomponent[solid, listcomponent_ID.Count]) * pKmultiplier[solid];
                        for (int comp = 0; comp < listcomponent_ID.Count; comp++)
                        {
                            if (listcomponent_useAds[comp] || listcomponent_usedb[comp])
                            {
                                componentName = listcomponent_ID[comp];
                                stoichText = speciesXcomponent[solid, comp];
                                if (stoichText != "0" && comp != solid)
                                {
                                    valueB = Convert.ToDouble(stoichText);
                                    speciesIndex = altSpeciesID[comp];
                                    valueC = listspecies_equilconc[speciesIndex];
                                    if (componentName != "H(+)" && componentName != "OH(-)" && componentName != "H2O(0)")
                                    {
                                        valueC *= listActivityCoefficient[comp];
                                        sumAbsStoich += Math.Abs(valueB);
                                        workInt++;
                                        if (redoxCanExist)
                                        {
                                            for (int prev = 0; prev < comp; prev++)
                                            {
                                                if (speciesXcomponent[solid, prev] != "0" && (listcomponent_listofSpeciesMultiplier[comp] as List<double>)[prev] != 0d)
                                                {
                                                    workInt--;
                                                }
                                            }
                                        }
                                    }
                                    // For an infinite solid, a missing component gets activity 1.
                                    // When OH(-) exists, the limiting amount below is then
                                    // measured from the OH(-) species rather than the missing one.
                                    if (valueC <= 0d && listspecies_concIsInfinite[solid])
                                    {
                                        valueC = 1d;
                                        if (hydroxideIndex > -1)
                                        {
                                            speciesIndex = altSpeciesID[hydroxideIndex];
                                        }
                                    }
                                    else if (valueC <= 0d)
                                    {
                                        logIAP = 0d;
                                        logKsp = 0d;
                                        break;
                                    }
                                    logIAP += valueB * Math.Log10(valueC);
                                    // limitingConc is the smallest ratio of concentration to
                                    // stoichiometry over components with positive stoichiometry,
                                    // excluding H(+) and OH(-). For example, 0.002 at
                                    // stoichiometry 1 and 0.002 at stoichiometry 2 give 0.001. A
                                    // result of zero makes the solid ineligible for precipitation.
                                    if (valueB > 0d && componentName != "H(+)" && componentName != "OH(-)")
                                    {
                                        if (listspecies_equilconc[speciesIndex] / valueB < limitingConc || limitingConc == 0d)
                                        {
                                            limitingConc = listspecies_equilconc[speciesIndex] / valueB;
                                        }
                                    }
                                }
                            }
                        }
                        // The refreshed logSI overwrites the stored value at the solid's position,
                        // so the thresholds after the scan use it.
                        logSI = logIAP - logKsp;
                        listlogSIvalues[counter] = logSI;

                        // Weights that put the logSI values of semi-isomers on a comparable footing.
                        if (pptSpecies > -1)
                        {
                            // tempA and tempB are the weights of the current best precipitation
                            // and dissolution candidates, or 1 when none has been found yet.
                            tempA = componentCountBySpecies[pptSpecies];
                        }
                        else
                        {
                            tempA = 1d;
                        }
                        if (dissSpecies > -1)
                        {
                            tempB = componentCountBySpecies[dissSpecies];
                        }
                        else
                        {
                            tempB = 1d;
                        }
                        pptWeight = componentCountBySpecies[solid];
                        dissWeight = componentCountBySpecies[solid];
                        // When the current candidate is a semi-isomer of this solid, both sides
                        // switch to absolute stoichiometry sums. Isomers with different component
                        // counts then compare on total stoichiometry.
                        for (int k = 0; k < (listspecies_semiIsomers[solid] as List<int>).Count; k++)
                        {
                            if ((listspecies_semiIsomers[solid] as List<int>)[k] == pptSpecies)
                            {
                                tempA = stoichSumBySpecies[pptSpecies];
                                pptWeight = stoichSumBySpecies[solid];
                            }
                            if ((listspecies_semiIsomers[solid] as List<int>)[k] == dissSpecies)
                            {
                                tempB = stoichSumBySpecies[dissSpecies];
                                dissWeight = stoichSumBySpecies[solid];
                            }
                        }
                        // A solid replaces the precipitation candidate when its weighted logSI
                        // beats the candidate's. Example: a candidate with logSI 0.6 and weight 3
                        // scores 0.2; a solid with logSI 0.5 and weight 2 scores 0.25 and takes
                        // over. Since highValue starts at 0, only a positive weighted logSI can be
                        // picked. Jumped solids, solids that cannot precipitate and solids without
                        // a limiting amount are skipped.
                        if (!jumpedSolids.Contains(solidKey) && canPrecipitate[counter] && listlogSIvalues[counter] / pptWeight > highValue / tempA && sumAbsStoich > 0d && limitingConc > 0d)
                        {
                            highValue = listlogSIvalues[counter];
                            pptSpecies = solid;
                            pptSolid = counter;
                            pptLimitingConc = limitingConc;
                        }
                        else
                        {
                            // Solids not picked for precipitation are considered for dissolution
                            // only if present or infinite. With the lowest-logSI rule off, a solid
                            // must be below minus the tolerance and pass a greater-than test
                            // against the current weighted value. A match ends this solid's turn
                            // through continue.
                            if (!pickLowestSI && listlogSIvalues[counter] < -logSIcriteria_fraction_spr && listlogSIvalues[counter] / dissWeight > lowValue / tempB && sumAbsStoich > 0d)
                            {
                                if (listspecies_equilconc[solid] > 0d || listspecies_concIsInfinite[solid])
                                {
                                    lowValue = listlogSIvalues[counter];
                                    if (listspecies_concIsInfinite[solid])
                                    {
                                        // An infinite solid is given a nominal amount of 10, so
                                        // the positive-amount checks after the scan pass.
                                        dissConc = 10d;
                                    }
                                    else
                                    {
                                        dissConc = listspecies_equilconc[solid];
                                    }
                                    dissSpecies = solid;
                                    dissSolid = counter;
                                    continue;
                                }
                            }
                            // With the rule on, the present solid with the lowest weighted logSI
                            // is kept, whatever its sign. The tolerance is applied after the scan.
                            if (pickLowestSI && listlogSIvalues[counter] / dissWeight < lowValue / tempB && sumAbsStoich > 0d)
                            {
                                if (listspecies_equilconc[solid] > 0d || listspecies_concIsInfinite[solid])
                                {
                                    lowValue = listlogSIvalues[counter];
                                    if (listspecies_concIsInfinite[solid])
                                    {
                                        dissConc = 10d;
                                    }
                                    else
                                    {
                                        dissConc = listspecies_equilconc[solid];
                                    }
                                    dissSpecies = solid;
                                    dissSolid = counter;
                                }
                            }
                        }
                    }
                }

                // Nearly absent solids get a zero tolerance. With tolerance 0.05 and mindc 0.001,
                // a solid at 0.0004 dissolves at any negative logSI, while one at 0.01 must fall
                // below −0.05. The same rule applies to precipitation below.
                if (dissSolid > -1 && dissConc > 0d && listspecies_equilconc[dissSpecies] < mindc)
                {
                    dissolutionThreshold = 0d;
                }
                else
                {
                    dissolutionThreshold = logSIcriteria_fraction_spr;
                }
                if (pptSolid > -1 && pptLimitingConc > 0d && listspecies_equilconc[pptSpecies] < mindc)
                {
                    precipitationThreshold = 0d;
                }
                else
                {
                    precipitationThreshold = logSIcriteria_fraction_spr;
                }

                // Dissolution is tried first. Precipitation is considered only when no dissolution
                // candidate passes its threshold.
                if (dissSolid > -1 && listlogSIvalues[dissSolid] < -dissolutionThreshold && dissConc > 0d)
                {
                    // Dissolve: first look for a supersaturated partner solid that has been growing steadily.
                    partnerSolid = -1;
                    highValue = 0d;
                    // The partner must be a supersaturated, unbarred solid that shares components
                    // with the dissolving one. It is scored by relative growth, (newest − oldest)
                    // / newest, so oldest 0.001 and newest 0.004 score 0.75. This first tier also
                    // requires history entries 0 to 5 to be non-decreasing.
                    for (int k = 0; k < (listspecies_solidswithsharedcomponents[dissSpecies] as List<int>).Count; k++)
                    {
                        counter = (listspecies_solidswithsharedcomponents[dissSpecies] as List<int>)[k];
                        valueA = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[counter]] as List<double>)[0];
                        valueB = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[counter]] as List<double>)[1];
                        valueC = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[counter]] as List<double>)[2];
                        valueD = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[counter]] as List<double>)[3];
                        concOld = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[counter]] as List<double>)[4];
                        concNew = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[counter]] as List<double>)[5];
                        if (concNew > 0d && concNew >= concOld && concOld >= valueD && valueD >= valueC && valueC >= valueB && valueB >= valueA && listlogSIvalues[listsolids_allCrosslistingNotRedox[counter]] > 0d)
                        {
                            valueB = (concNew - valueA) / concNew;
                            if (valueB > highValue && !listspecies_barredFromPpt[counter])
                            {
                                highValue = valueB;
                                partnerSolid = counter;
                            }
                        }
                    }
                    highValue = 0d;
                    // The second tier runs only if the first found nothing. It needs growth over
                    // the history and fewer falls than rises plus unchanged steps, with no logSI
                    // check.
                    if (partnerSolid == -1)
                    {
                        for (int k = 0; k < (listspecies_solidswithsharedcomponents[dissSpecies] as List<int>).Count; k++)
                        {
                            counter = (listspecies_solidswithsharedcomponents[dissSpecies] as List<int>)[k];
                            valueA = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[counter]] as List<double>)[0];
                            concNew = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[counter]] as List<double>)[5];
                            if (concNew > 0d && concNew > valueA && listspecies_eventCounterDissolution[counter] < listspecies_eventCounterPpt[counter] + listspecies_eventCounterNoChange[counter])
                            {
                                valueB = (concNew - valueA) / concNew;
                                if (valueB > highValue && !listspecies_barredFromPpt[counter])
                                {
                                    highValue = valueB;
                                    partnerSolid = counter;
                                }
                            }
                        }
                    }
                    highValue = 0d;
                    // The third tier needs the solid present at both ends of the history, grown,
                    // and supersaturated.
                    if (partnerSolid == -1)
                    {
                        for (int k = 0; k < (listspecies_solidswithsharedcomponents[dissSpecies] as List<int>).Count; k++)
                        {
                            counter = (listspecies_solidswithsharedcomponents[dissSpecies] as List<int>)[k];
                            valueA = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[counter]] as List<double>)[0];
                            concNew = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[counter]] as List<double>)[5];
                            if (valueA > 0d && concNew > 0d && concNew > valueA && listlogSIvalues[listsolids_allCrosslistingNotRedox[counter]] > 0d)
                            {
                                valueB = (concNew - valueA) / concNew;
                                if (valueB > highValue && !listspecies_barredFromPpt[counter])
                                {
                                    highValue = valueB;
                                    partnerSolid = counter;
                                }
                            }
                        }
                    }
                    // A partner from the second tier may be undersaturated, and such a partner is
                    // discarded here.
                    if (partnerSolid > -1 && listlogSIvalues[listsolids_allCrosslistingNotRedox[partnerSolid]] < 0d)
                    {
                        partnerSolid = -1;
                    }
                    // The history here is read by the allowed-list position dissSolid, like the
                    // other history reads.
                    valueA = (listsolids_concHistory[dissSolid] as List<double>)[0];
                    concNew = (listsolids_concHistory[dissSolid] as List<double>)[5];
                    // On the fast path, a solid that is not flip-flopping, whose history fell and
                    // that has not yet jumped is dissolved. Under the lowest-logSI rule, its
                    // partner is also precipitated. Otherwise the solid is dissolved alone with
                    // the same flags. A blocked fast path passes all three flags false. In this
                    // method the first flag is false on every dissolution call and true on every
                    // precipitation call.
                    if (!listsolids_fastDissBlocked[dissSolid])
                    {
                        if (!listsolids_isflipflopping[dissSolid] && concNew < valueA && !listspecies_solidDISjumpOccurredOnce[dissSpecies])
                        {
                            SolveAmountSolids_ppt(dissSpecies, false, true, false);
                            if (partnerSolid > -1)
                            {
                                if (pickLowestSI)
                                {
                                    SolveAmountSolids_ppt(partnerSolid, true, false, false);
                                    // The partner is marked handled so it is not adjusted again in
                                    // this round.
                                    if (!handledSolids.Contains(" " + partnerSolid.ToString() + " ; "))
                                    {
                                        handledSolids = handledSolids + partnerSolid.ToString() + " ; ";
                                    }
                                }
                            }
                        }
                        else
                        {
                            SolveAmountSolids_ppt(dissSpecies, false, true, false);
                        }
                        // Once a jump is recorded for the solid, it joins jumpedSolids and cannot
                        // be chosen for precipitation for the rest of this call.
                        if (listspecies_solidDISjumpOccurredOnce[dissSpecies] && !jumpedSolids.Contains(" " + dissSpecies.ToString() + " ; "))
                        {
                            jumpedSolids = jumpedSolids + dissSpecies.ToString() + " ; ";
                        }
                    }
                    else
                    {
                        SolveAmountSolids_ppt(dissSpecies, false, false, false);
                    }
                    // Marking the solid handled removes it from later scans in the round. A round
                    // therefore ends after at most as many adjustments as there are allowed
                    // solids.
                    handledSolids = handledSolids + dissSpecies.ToString() + " ; ";
                    adjustCount++;
                    if (_shouldStop)
                    {
                        stopLoop = true;
                    }
                }
                else if (pptSolid > -1 && listlogSIvalues[pptSolid] > precipitationThreshold && pptLimitingConc > 0d)
                {
                    // Precipitate: present iso-component solids are set aside for this pass.
                    coupledAlreadyPrecipitated = false;
                    // An iso-component partner already precipitated this round with a
                    // listspecies_labelHowIsSolidUsed value of 1 to 3 prevents a second
                    // precipitation. Present partners cannot be picked for precipitation for the
                    // rest of this call and are skipped for this round.
                    for (int k = 0; k < (listspecies_isoComponentsCoupled[pptSpecies] as List<int>).Count; k++)
                    {
                        counter = (listspecies_isoComponentsCoupled[pptSpecies] as List<int>)[k];
                        solidKey = " " + counter.ToString() + " ;";
                        if (precipitatedSolids.Contains(solidKey) && listspecies_labelHowIsSolidUsed[counter] < 4 && listspecies_labelHowIsSolidUsed[counter] > 0)
                        {
                            coupledAlreadyPrecipitated = true;
                        }
                        if (listspecies_equilconc[counter] > 0d)
                        {
                            canPrecipitate[listsolids_allCrosslistingNotRedox[counter]] = false;
                            if (!handledSolids.Contains(solidKey))
                            {
                                handledSolids = handledSolids + solidKey + " ";
                            }
                        }
                    }

                    // Hand an infinite amount held by a coupled redox solid over to this solid.
                    for (int k = 0; k < (listspecies_redoxSolidsCoupled[pptSpecies] as List<int>).Count; k++)
                    {
                        // Only the first infinite, non-redox coupled solid is converted.
                        // pptSpecies becomes infinite, unbarred and unblocked, but its
                        // concentration is not changed here.
                        counter = (listspecies_redoxSolidsCoupled[pptSpecies] as List<int>)[k];
                        if (listspecies_concIsInfinite[counter] && !listspecies_redoxRxn[counter])
                        {
                            listspecies_equilconc[counter] = 0d;
                            listspecies_concIsInfinite[counter] = false;
                            listspecies_concIsInfinite[pptSpecies] = true;
                            listspecies_barredFromPpt[counter] = true;
                            listspecies_barredFromPpt[pptSpecies] = false;
                            listspecies_redoxSolidsBlocked[counter] = true;
                            listspecies_redoxSolidsBlocked[pptSpecies] = false;
                            solidKey = " " + counter.ToString() + " ;";
                            handledSolids = handledSolids + solidKey + " ";
                            break;
                        }
                    }
                    if (!coupledAlreadyPrecipitated)
                    {
                        // presentSharedCount counts present sharing solids not listed in
                        // jumpedSolids. It decides whether the call below passes true as its
                        // second flag.
                        presentSharedCount = 0;
                        flag = false;
                        for (int k = 0; k < (listspecies_solidswithsharedcomponents[pptSpecies] as List<int>).Count; k++)
                        {
                            indexA = (listspecies_solidswithsharedcomponents[pptSpecies] as List<int>)[k];
                            if (listspecies_equilconc[indexA] > 0d && !jumpedSolids.Contains(indexA.ToString() + " "))
                            {
                                presentSharedCount++;
                            }
                            // During passes 1 to 5, precipitation is skipped in two cases. One is
                            // when a sharing solid has a positive listsolids_predict123 but is
                            // absent while this solid is present. The other is when this solid,
                            // with present sharers, already exceeds its own positive
                            // listsolids_predict123.
                            if (listsolids_predict123[listsolids_allCrosslistingNotRedox[indexA]] > 0d && listspecies_equilconc[indexA] == 0d && loopcounter - loopcounterOffset < 6 && listspecies_equilconc[pptSpecies] > 0d)
                            {
                                flag = true;
                            }
                        }
                        if (presentSharedCount > 0 && loopcounter - loopcounterOffset < 6 && listsolids_predict123[listsolids_allCrosslistingNotRedox[pptSpecies]] > 0d && listsolids_predict123[listsolids_allCrosslistingNotRedox[pptSpecies]] < listspecies_equilconc[pptSpecies])
                        {
                            flag = true;
                        }
                        // The second flag is true only when sharers are present.
                        if (!flag)
                        {
                            if (presentSharedCount > 0)
                            {
                                SolveAmountSolids_ppt(pptSpecies, true, true, false);
                            }
                            else
                            {
                                SolveAmountSolids_ppt(pptSpecies, true, false, false);
                            }
                        }
                        // The solid is recorded as precipitated even when the call was skipped, so
                        // coupled partners in this round see it.
                        solidKey = " " + pptSpecies.ToString() + " ;";
                        if (!precipitatedSolids.Contains(solidKey))
                        {
                            precipitatedSolids = precipitatedSolids + solidKey + " ";
                        }
                        if (_shouldStop)
                        {
                            stopLoop = true;
                        }
                    }
                    // handledSolids and adjustCount are updated even when precipitation was
                    // skipped, which still ends this solid's turn in the round.
                    handledSolids = handledSolids + pptSpecies.ToString() + " ; ";
                    adjustCount++;
                }
                else if (adjustCount == lastAdjustCount || adjustCount < 2 || resetCount == 10)
                {
                    // With no qualifying candidate, the loop ends in three cases: the last round
                    // made no adjustment, fewer than two adjustments were made in total, or ten
                    // resets have happened.
                    stopLoop = true;
                }
                else
                {
                    // Start another round over all solids.
                    resetCount++;
                    // Otherwise a new round starts with the handled and precipitated lists
                    // cleared, while jumpedSolids persists. Example: a first round with 3
                    // adjustments resets with lastAdjustCount 3, and a following round with none
                    // stops the loop. At most eleven rounds run.
                    handledSolids = "; ";
                    precipitatedSolids = "; ";
                    lastAdjustCount = adjustCount;
                }
                // The escape key is checked after every iteration, so a stop request ends the loop
                // without waiting for the round to finish.
                CheckForEscKey();
                if (_shouldStop)
                {
                    stopLoop = true;
                }
            }
        }

        #endregion
    }
}
