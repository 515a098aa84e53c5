/*
 * Computes one precipitation or dissolution step for the solid species in row e of
 * speciesXcomponent, then applies it in place to the shared species and component concentration
 * lists. The step `value` comes either from a closed form, when the solid has one free component,
 * or from bisecting between a lower bound maxincrement and an upper bound maxconc until a log
 * saturation sum newAQL reaches zero. The raw step is then clamped against the solid's history
 * rows in listsolids_concHistory and listsolids_LCxConc and against the running extremes
 * listspecies_concValueMax/Min. After that, the solid's concentration, its components' aqueous,
 * adsorbed and solid totals, and any redox-linked components are rescaled. Component frozen flags
 * are set or cleared for later calls, and the return value tells the caller whether a usable step
 * was taken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        /// <summary>
        /// Returns true when a step was applied to listspecies_equilconc[altSpeciesID[e]]. The step
        /// is positive (precipitation) when pptthisSpecies is set and negative (dissolution)
        /// otherwise. fullpptdiss skips the search and keeps the initial value. tempallowNpercent
        /// turns on the percentage and history caps. Returns false when a needed component has zero
        /// total, no free component is left, the closed-form step has the wrong sign, Esc stops the
        /// run, or the final step is zero after a limit replaced it.
        /// </summary>
        private bool SolveAmountSolids_ppt(int e, bool pptthisSpecies, bool tempallowNpercent, bool fullpptdiss)
        {
            bool goodvalue = false;
            // issueloopcounter counts bisection passes in this call only. crossListing keeps the
            // value from the last solid visited in the level loop, and the bracket-edge exits use
            // it to decide whether to clear improveincrement.
            int issueloopcounter = 0, crossListing = 0;
            double value, limitvalue, maxincrement = 0;

            bool concIsInfinite = listspecies_concIsInfinite[altSpeciesID[e]];
            // Converts the percent criterion into a relative bracket width and caps it at 0.01;
            // for example, percentDCcriteria = 5 gives 5 / 100 / 1000 = 5e-5.
            double targetincrement = percentDCcriteria / 100 / 1000;
            if (targetincrement > 0.01)
            {
                targetincrement = 0.01;
            }
            // The same scaling for the log SI tolerance, capped at 1e-4; logSIcriteria = 1 gives
            // 1e-5, which is the largest |newAQL| the bisection accepts.
            double targetincrementsi = logSIcriteria / 100 / 1000;
            if (targetincrementsi > 0.0001)
            {
                targetincrementsi = 0.0001;
            }
            // Starts true and is cleared whenever a limit or fallback replaces the computed step.
            // It gates the component freezing near the end and, when value is 0, turns the return
            // into false.
            bool improveincrement = true;
            // The column just past the last component holds the solid's pK, scaled per species by
            // pKmultiplier.
            double pKvalue = Convert.ToDouble(speciesXcomponent[e, listcomponent_ID.Count]) * pKmultiplier[e];
            double maxincrement_preDISjump = 0;
            double maxincrement_supersat = 0;
            double maxincrement_Js;
            int speciesIDPerm;
            int level = 1;
            double localsearchedAnsImproveValue, totalatmost_solid, component_maxconc, AQL, maxconc = 0, minconc, newAQL, solidconc, suggestion;
            bool valueAlteredToImproveSearchMethod = false;
            // Lxpreconc holds the coupled totals and drives all the remaining-fraction arithmetic.
            // Lxpreconc_actual holds the uncoupled totals, which are used to rebuild
            // listcomponent_aqueousTotalconc at the end. Both must be captured before the update
            // loop, because that loop rewrites the lists they are read from.
            List<double> Lxpreconc = new List<double>();
            List<double> Lxpreconc_actual = new List<double>();
            Lxpreconc.Clear(); Lxpreconc_actual.Clear();

            for (int a = 0; a < listcomponent_aqueousTotalconcCoupled.Count; a++)
            {
                // While adsorption is active, the adsorbed amount counts as available to the
                // solid, so it is added to the aqueous total.
                if (!surfaceAdsorptionInterrupted)
                {
                    AQL = listcomponent_aqueousTotalconcCoupled[a] + listcomponent_adsorbedTotalconcCoupled[a];
                    Lxpreconc.Add(AQL);
                    AQL = listcomponent_aqueousTotalconc[a] + listcomponent_adsorbedTotalconc[a];
                    Lxpreconc_actual.Add(AQL);
                }
                else
                {
                    AQL = listcomponent_aqueousTotalconcCoupled[a];
                    Lxpreconc.Add(AQL);
                    AQL = listcomponent_aqueousTotalconc[a];
                    Lxpreconc_actual.Add(AQL);
                }
            }

            speciesIDPerm = altSpeciesID[e];
            // level starts at 1 and rises once for each non-barred solid sharing a component whose
            // history entry [5] exceeds a positive [4], or whose logSI is positive. level > 1
            // therefore means at least one competing solid is active, which tightens several caps
            // below.
            foreach (int aa in listspecies_solidswithsharedcomponents[speciesIDPerm] as List<int>)
            {
                if (!listspecies_barredFromPpt[aa])
                {
                    crossListing = listsolids_allCrosslistingNotRedox[aa];
                    maxincrement_Js = (listsolids_concHistory[crossListing] as List<double>)[4];
                    newAQL = (listsolids_concHistory[crossListing] as List<double>)[5];
                    if (maxincrement_Js > 0 && newAQL > maxincrement_Js || listlogSIvalues[crossListing] > 0)
                    {
                        level++;
                    }
                }
            }

            // A finite solid can dissolve at most what it currently holds, so the lower bound is
            // minus its concentration.
            if (!pptthisSpecies && !concIsInfinite)
            {
                maxincrement = -listspecies_equilconc[speciesIDPerm];
            }
            else if (!pptthisSpecies && concIsInfinite != false && listspecies_equilconc[speciesIDPerm] < 10)
            {
                listspecies_equilconc[speciesIDPerm] = listspecies_equilconc[speciesIDPerm] + 100;
                maxincrement = -listspecies_equilconc[speciesIDPerm];
            }
            else if (!pptthisSpecies && concIsInfinite != false && maxincrement == maxconc)
            {
                maxincrement = -listspecies_equilconc[speciesIDPerm];
            }
            else if (pptthisSpecies)
            {
                // Finds the most limiting component. Each non-water, non-proton, non-electron
                // component allows at most its total divided by its stoichiometry, and maxconc
                // keeps the smallest such ratio.
                for (int b = 0; b < listcomponent_ID.Count; b++)
                {
                    if (listcomponent_ID[b] != "H(+)" && listcomponent_ID[b] != "OH(-)" && listcomponent_ID[b] != "H2O(0)" && listcomponent_ID[b] != "e(-)")
                    {
                        if (!listcomponent_equilconcisFrozenG[b] || !gasVolumeIsInfinite)
                        {
                            totalatmost_solid = 0;
                            // With redox, the stoichiometries are summed over every component that
                            // has a nonzero multiplier in this component's list, so linked redox
                            // forms share one budget.
                            if (redoxCanExist)
                            {
                                for (int c = 0; c < (listcomponent_listofSpeciesMultiplier[b] as List<double>).Count; c++)
                                {
                                    AQL = (listcomponent_listofSpeciesMultiplier[b] as List<double>)[c];
                                    if (AQL != 0)
                                    {
                                        totalatmost_solid += Convert.ToDouble(speciesXcomponent[e, c]);
                                    }
                                }
                            }
                            else
                            {
                                totalatmost_solid = Convert.ToDouble(speciesXcomponent[e, b]);
                            }

                            // A component the solid needs has no total left, so nothing can
                            // precipitate.
                            if (totalatmost_solid > 0 && Lxpreconc[b] == 0)
                            {
                                return false;
                            }
                            else if (totalatmost_solid > 0)
                            {
                                // For example, a component total of 0.01 with stoichiometry 2
                                // allows 0.005. A smaller ratio from another component replaces
                                // it.
                                AQL = Lxpreconc[b] / totalatmost_solid;
                                if (AQL < maxconc || maxconc == 0)
                                {
                                    maxconc = AQL;
                                }
                            }

                        }
                    }
                }

                // maxconc is still 0 when no component constrained the solid, and then no step can
                // be sized.
                if (maxconc == 0)
                {
                    return false;
                }

                // Before any maximum has been recorded, the step is capped at the gap to the
                // predicted value in listsolids_predict123, provided that gap is positive and
                // smaller.
                if (listspecies_concValueMax[speciesIDPerm] == 0 && maxconc > listsolids_predict123[listsolids_allCrosslistingNotRedox[speciesIDPerm]] - listspecies_equilconc[speciesIDPerm] && (listsolids_predict123[listsolids_allCrosslistingNotRedox[speciesIDPerm]] - listspecies_equilconc[speciesIDPerm]) > 0)
                {
                    maxconc = (listsolids_predict123[listsolids_allCrosslistingNotRedox[speciesIDPerm]] - listspecies_equilconc[speciesIDPerm]);
                }

                // After 10 iterations past the offset, with competing solids active, growth is
                // capped at 100 times the current amount; a solid at 1e-6 can add at most 1e-4.
                if (maxconc > listspecies_equilconc[speciesIDPerm] * 100 && level > 1 && listspecies_equilconc[speciesIDPerm] > 0 && loopcounter - loopcounterOffset > 10)
                {
                    maxconc = listspecies_equilconc[speciesIDPerm] * 100;
                }

                // The cap is scaled below the full component budget: 0.85 in the first 5
                // iterations when no max is recorded and other solids compete, 0.9 later under the
                // same conditions, and otherwise 0.9999. For example, 0.005 becomes 0.0049995.
                // This keeps every component total slightly positive, which the log10 of the
                // remaining fraction needs.
                if (loopcounter - loopcounterOffset < 5 && listspecies_concValueMax[speciesIDPerm] == 0 && level > 1)
                {
                    maxconc = 0.85 * maxconc;
                }
                else if (listspecies_concValueMax[speciesIDPerm] == 0 && level > 1)
                {
                    maxconc = 0.9 * maxconc;
                }
                else
                {
                    maxconc = 0.9999 * maxconc;
                }
            }

            // Keeps the precipitation cap for the later clamps. It is 0 for dissolution, because
            // maxconc is untouched on that path.
            component_maxconc = maxconc;
            // The initial guess. Infinite dissolution and fullpptdiss take the full bound. Finite
            // dissolution takes 0 - (0 - maxincrement) * 0.1, so a solid at 1e-3 starts at -1e-4.
            // Precipitation starts at the cap.
            if (!pptthisSpecies && concIsInfinite != false)
            {
                value = maxincrement;
            }
            else if (!pptthisSpecies && fullpptdiss != false)
            {
                value = maxincrement;
            }
            else if (!pptthisSpecies && !concIsInfinite)
            {
                value = maxconc - (maxconc - maxincrement) * 0.1;
            }
            else
            {
                value = maxconc;
            }
            // suggestion starts at -pK and gains each component's stoichiometry times log10 of its
            // activity-corrected free concentration. Zero means the solid is at saturation for the
            // current concentrations.
            suggestion = -pKvalue;
            List<int> numSpeciesPerComponent = new List<int>();
            List<double> speciesMultSharedComponents = new List<double>();
            numSpeciesPerComponent.Clear(); speciesMultSharedComponents.Clear();
            List<int> perhapsnumSpeciesPerComponent = new List<int>();
            List<double> perhapsspeciesMultSharedComponents = new List<double>();
            perhapsnumSpeciesPerComponent.Clear(); perhapsspeciesMultSharedComponents.Clear();
            List<int> numSpeciesPerComponentRevised = new List<int>();
            List<double> speciesMultSharedComponentsRevised = new List<double>();
            numSpeciesPerComponentRevised.Clear(); speciesMultSharedComponentsRevised.Clear();

            // True when at least one component of the solid (H(+), OH(-) and H2O(0) excluded) is
            // frozen neither by solids nor by gas. It decides below whether solid-frozen
            // components leave the search.
            bool atleast1infinite = false;
            string componentname;
            for (int o = 0; o < listcomponent_ID.Count; o++)
            {
                AQL = Convert.ToDouble(speciesXcomponent[e, o]);
                componentname = listcomponent_ID[o];
                if (AQL != 0 &&
                    componentname != "H(+)" &&
                    componentname != "OH(-)" &&
                    componentname != "H2O(0)" &&
                    !listcomponent_equilconcisFrozenS[o] &&
                    !listcomponent_equilconcisFrozenG[o])
                {
                    atleast1infinite = true;
                    break;
                }
            }

            int speciesIDPerm2;
            for (int p = 0; p < listcomponent_ID.Count; p++)
            { //list each component from the 'other' side
                AQL = Convert.ToDouble(speciesXcomponent[e, p]);
                if (AQL != 0)
                {
                    // The free concentration of component p is read through its species index.
                    // Activity coefficients are applied to every component except H(+), OH(-),
                    // H2O(0) and e(-).
                    solidconc = listspecies_equilconc[altSpeciesID[p]];
                    componentname = listcomponent_ID[p];
                    if (componentname != "H(+)" && componentname != "OH(-)" && componentname != "H2O(0)" && componentname != "e(-)")
                    {
                        solidconc = solidconc * listActivityCoefficient[p];
                    }
                    // Only positive concentrations contribute, because log10 of zero or a negative
                    // value is not finite.
                    if (solidconc > 0)
                    {
                        suggestion = suggestion + (AQL * Math.Log10(solidconc));
                    }
                    if (componentname != "H(+)" && componentname != "OH(-)" && componentname != "H2O(0)" && componentname != "e(-)")
                    {
                        perhapsnumSpeciesPerComponent.Add(p); perhapsspeciesMultSharedComponents.Add(AQL);
                        // All real components go into the "perhaps" lists, which drive the final
                        // update. Gas-frozen components, and solid-frozen ones when a free
                        // component exists, go into the Revised lists and are unfrozen later. The
                        // rest are the free components that the search varies.
                        if ((atleast1infinite && listcomponent_equilconcisFrozenS[p]) || listcomponent_equilconcisFrozenG[p])
                        {
                            numSpeciesPerComponentRevised.Add(p); speciesMultSharedComponentsRevised.Add(AQL);
                        }
                        else
                        {
                            numSpeciesPerComponent.Add(p); speciesMultSharedComponents.Add(AQL);
                        }
                    }
                }
            }
            // limitvalue starts as the full bound on each side and is then tightened by history
            // before use in the loop exit tests.
            if (pptthisSpecies == false)
            {
                limitvalue = maxincrement;
            }
            else
            {
                limitvalue = maxconc;
            }
            // Dissolution of a finite solid with two or more free components: limitvalue is
            // narrowed so a single call cannot dissolve too much.
            if (!pptthisSpecies && !fullpptdiss && numSpeciesPerComponent.Count > 1 && !concIsInfinite)
            {
                localsearchedAnsImproveValue = listspecies_equilconc[speciesIDPerm];
                if (tempallowNpercent)
                {
                    // AQL is the number of iterations since the iteration stored in LCxConc[11],
                    // and solidconc is LCxConc[12].
                    AQL = loopcounter - (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[11];
                    solidconc = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[12];
                    // maxincrement_supersat is still 0 on this path. The step is limited to 20%,
                    // 10%, 5% or 2% of the current amount, depending on these tests and on whether
                    // 400 iterations have passed.
                    if (AQL > 30 && maxincrement_supersat <= solidconc)
                    {
                        limitvalue = -localsearchedAnsImproveValue * 0.2;
                    }
                    else if (maxincrement_supersat < AQL && loopcounter - loopcounterOffset < 400)
                    {
                        limitvalue = -localsearchedAnsImproveValue * 0.1;
                    }
                    else if (loopcounter - loopcounterOffset < 400)
                    {
                        limitvalue = -localsearchedAnsImproveValue * 0.05;
                    }
                    else
                    {
                        limitvalue = -localsearchedAnsImproveValue * 0.02;
                    }
                    // The starting guess is 9.9% of the limit; for a solid at 1e-3 under the 5%
                    // rule, limitvalue = -5e-5 and value = -4.95e-6.
                    value = limitvalue * 0.099;
                }
                else
                {
                    // The six history entries of this solid are read; slot 5 is the upper
                    // reference, and the others are earlier recorded amounts.
                    maxincrement_preDISjump = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[0];
                    AQL = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[1];
                    solidconc = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[2];
                    newAQL = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[3];
                    maxincrement_Js = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[4];
                    maxincrement_supersat = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[5];
                    // Walks the even LCxConc slots 2 to 12. If the limit would take the amount
                    // below a recorded value that lies under history slot 5 and differs from the
                    // current amount, the limit is raised to stop at that value.
                    for (int f = 2; f < 13; f = f + 2)
                    {
                        localsearchedAnsImproveValue = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[f];
                        if ((limitvalue + listspecies_equilconc[speciesIDPerm] < localsearchedAnsImproveValue) && (maxincrement_supersat > localsearchedAnsImproveValue) && localsearchedAnsImproveValue != listspecies_equilconc[speciesIDPerm])
                        {
                            limitvalue = localsearchedAnsImproveValue - listspecies_equilconc[speciesIDPerm];
                        }
                        // Scans the later even slots for an exact positive repeat of the current
                        // slot's value. A repeat sets valueAlteredToImproveSearchMethod.
                        for (int g = f; g < 13 && valueAlteredToImproveSearchMethod == false; g = g + 2)
                        {
                            totalatmost_solid = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[g];
                            if (g != f && localsearchedAnsImproveValue == totalatmost_solid && localsearchedAnsImproveValue > 0)
                            {
                                valueAlteredToImproveSearchMethod = true;
                            }
                        }
                    }
                    localsearchedAnsImproveValue = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[7];
                    totalatmost_solid = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[11];
                    // A repeated entry, or slot 7 above 50 with (slot 11 - slot 7) / 2 below 15,
                    // shrinks the limit to 70% and marks the step as limited.
                    if (valueAlteredToImproveSearchMethod || ((totalatmost_solid - localsearchedAnsImproveValue) / 2 < 15 && localsearchedAnsImproveValue > 50))
                    {
                        limitvalue = limitvalue * 0.7;
                        improveincrement = false;
                    }
                    // When all six history values are positive, the limit is kept no more negative
                    // than the first applicable distance from slot 5. Slots 4, 3, 2 and 1 use ten
                    // times the gap; slot 0 uses the gap itself. Only the first matching test
                    // applies.
                    if (maxincrement_preDISjump > 0 && AQL > 0 && solidconc > 0 && newAQL > 0 && maxincrement_Js > 0 && maxincrement_supersat > 0)
                    {
                        if (limitvalue < -10 * Math.Abs(maxincrement_supersat - maxincrement_Js) && maxincrement_supersat != maxincrement_Js)
                        {
                            limitvalue = -10 * Math.Abs(maxincrement_supersat - maxincrement_Js);
                        }
                        else if (limitvalue < -10 * Math.Abs(maxincrement_supersat - newAQL) && maxincrement_supersat != newAQL)
                        {
                            limitvalue = -10 * Math.Abs(maxincrement_supersat - newAQL);
                        }
                        else if (limitvalue < -10 * Math.Abs(maxincrement_supersat - solidconc) && maxincrement_supersat != solidconc)
                        {
                            limitvalue = -10 * Math.Abs(maxincrement_supersat - solidconc);
                        }
                        else if (limitvalue < -10 * Math.Abs(maxincrement_supersat - AQL) && maxincrement_supersat != AQL)
                        {
                            limitvalue = -10 * Math.Abs(maxincrement_supersat - AQL);
                        }
                        else if (limitvalue < -Math.Abs(maxincrement_supersat - maxincrement_preDISjump) && maxincrement_supersat != maxincrement_preDISjump)
                        {
                            limitvalue = -Math.Abs(maxincrement_supersat - maxincrement_preDISjump);
                        }
                    }
                }
                // The flag is reset here because the dissolution clamp further down reuses it.
                valueAlteredToImproveSearchMethod = false;
            }
            else if (pptthisSpecies && tempallowNpercent != false && numSpeciesPerComponent.Count > 1 && !concIsInfinite)
            {
                localsearchedAnsImproveValue = listspecies_equilconc[speciesIDPerm];
                maxincrement_preDISjump = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[0];
                AQL = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[1];
                solidconc = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[2];
                newAQL = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[3];
                maxincrement_Js = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[4];
                maxincrement_supersat = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[5];
                if ((limitvalue + localsearchedAnsImproveValue > maxincrement_preDISjump) && maxincrement_preDISjump > localsearchedAnsImproveValue && maxincrement_preDISjump > 0)
                {
                    limitvalue = maxincrement_preDISjump - localsearchedAnsImproveValue;
                }
                else if ((limitvalue + localsearchedAnsImproveValue > AQL) && AQL > localsearchedAnsImproveValue && AQL > 0)
                {
                    limitvalue = AQL - localsearchedAnsImproveValue;
                }
                else if ((limitvalue + localsearchedAnsImproveValue > solidconc) && solidconc > localsearchedAnsImproveValue && solidconc > 0)
                {
                    limitvalue = solidconc - localsearchedAnsImproveValue;
                }
                else if ((limitvalue + localsearchedAnsImproveValue > newAQL) && newAQL > localsearchedAnsImproveValue && newAQL > 0)
                {
                    limitvalue = newAQL - localsearchedAnsImproveValue;
                }
                else if ((limitvalue + localsearchedAnsImproveValue > maxincrement_Js) && maxincrement_Js > localsearchedAnsImproveValue && maxincrement_Js > 0)
                {
                    limitvalue = maxincrement_Js - localsearchedAnsImproveValue;
                }
                // The recorded maxima listspecies_concValueMax and listspecies_concValueMaxAlt
                // also cap the limit when slot 5 is positive and below them and the current amount
                // is still under them.
                if (limitvalue + localsearchedAnsImproveValue > listspecies_concValueMax[speciesIDPerm] && maxincrement_supersat < listspecies_concValueMax[speciesIDPerm] && localsearchedAnsImproveValue < listspecies_concValueMax[speciesIDPerm] && maxincrement_supersat > 0)
                {
                    limitvalue = listspecies_concValueMax[speciesIDPerm] - localsearchedAnsImproveValue;
                }
                if (limitvalue + localsearchedAnsImproveValue > listspecies_concValueMaxAlt[speciesIDPerm] && maxincrement_supersat < listspecies_concValueMaxAlt[speciesIDPerm] && localsearchedAnsImproveValue < listspecies_concValueMaxAlt[speciesIDPerm] && maxincrement_supersat > 0)
                {
                    limitvalue = listspecies_concValueMaxAlt[speciesIDPerm] - localsearchedAnsImproveValue;
                }
                // Each even LCxConc slot above slot 5 and at or above the current amount that the
                // limit reaches pulls the limit back to end exactly there. Later slots can
                // override earlier ones.
                for (int h = 2; h < 13; h = h + 2)
                {
                    localsearchedAnsImproveValue = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[h];
                    if ((limitvalue + listspecies_equilconc[speciesIDPerm] >= localsearchedAnsImproveValue) && (maxincrement_supersat < localsearchedAnsImproveValue) && listspecies_equilconc[speciesIDPerm] <= localsearchedAnsImproveValue && maxincrement_supersat > 0)
                    {
                        limitvalue = localsearchedAnsImproveValue - listspecies_equilconc[speciesIDPerm];
                    }
                }
                localsearchedAnsImproveValue = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[7];
                totalatmost_solid = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[11];
                // The same slot 7 / slot 11 test as on the dissolution side, but it shrinks to
                // 60%, and only when the limit exceeds twice the gap between history slots 5 and
                // 0.
                if (((totalatmost_solid - localsearchedAnsImproveValue) / 2) < 15 && localsearchedAnsImproveValue > 50 && limitvalue > (2 * Math.Abs(maxincrement_supersat - maxincrement_preDISjump)) && numSpeciesPerComponent.Count > 1)
                {
                    limitvalue = limitvalue * 0.6;
                    improveincrement = false;
                }
            }
            else if (pptthisSpecies)
            {
                if (limitvalue > listspecies_equilconc[speciesIDPerm] / 5 && listspecies_equilconc[speciesIDPerm] > 0 && listspecies_equilconc[speciesIDPerm] < 0.001 && loopcounter - loopcounterOffset > 10)
                {
                    limitvalue = listspecies_equilconc[speciesIDPerm] / 5;
                }
                if (component_maxconc < limitvalue)
                {
                    limitvalue = component_maxconc;
                }
            }

            solidconc = 0;
            // With no free component and no full dissolution requested, there is nothing to vary,
            // so the call fails.
            if (numSpeciesPerComponent.Count == 0 && !fullpptdiss)
            {
                return false;
            }
            // With one free component, saturation can be solved directly: the remaining fraction
            // is 10^(-suggestion/ν). The step is the component total times (1 - fraction), divided
            // by ν.
            if (numSpeciesPerComponent.Count == 1 && !fullpptdiss)
            {
                newAQL = value;
                // For example, ν = 1, suggestion = 0.3 and a total of 0.01 give a fraction of
                // 10^-0.3 ≈ 0.501. The step is then 0.00499, and newAQL = 0.3 + log10(0.501) ≈ 0.
                // A negative suggestion gives a fraction above 1 and a negative step.
                solidconc = -suggestion / speciesMultSharedComponents[0];
                solidconc = Math.Pow(10, solidconc);
                solidconc = Lxpreconc[numSpeciesPerComponent[0]] * (1 - solidconc);
                value = solidconc / speciesMultSharedComponents[0];
                // A zero result for an infinite solid falls back to the initial guess kept in
                // newAQL.
                if (value == 0)
                {
                    if (concIsInfinite)
                    {
                        value = newAQL;
                    }
                }
                // The closed form must agree with the requested direction; otherwise the call
                // reports failure.
                if (pptthisSpecies && value <= 0)
                {
                    return false;
                }
                else if (!pptthisSpecies && value >= 0)
                {
                    return false;
                }
                // Dissolution beyond the full amount is clamped for a finite solid. For an
                // infinite solid, the bound is instead moved to 1 below the step.
                if (!pptthisSpecies && value < maxincrement && !concIsInfinite)
                {
                    value = maxincrement;
                }
                else if (!pptthisSpecies && value < maxincrement)
                {
                    if (concIsInfinite)
                    {
                        maxincrement = value - 1;
                    }
                }
                // For dissolution, component_maxconc is 0, so any negative step passes. A
                // precipitation step above the cap is cut to it and marked as limited.
                if (value <= component_maxconc)
                {
                    issueloopcounter++;
                    loopcounterSolids++;
                    goodvalue = true;
                }
                else if (pptthisSpecies)
                {
                    value = component_maxconc;
                    issueloopcounter++;
                    loopcounterSolids++;
                    goodvalue = true;
                    improveincrement = false;
                }
                else
                {
                    value = newAQL;
                }
            }
            // minconc holds the last accepted bisection point, which precipitation falls back to
            // when the bracket collapses.
            minconc = value;
            // Bisection on value between maxincrement (lower) and maxconc (upper). newAQL falls as
            // value rises, so a negative newAQL means the step is too large.
            while (goodvalue == false && !fullpptdiss)
            {
                newAQL = suggestion;
                for (int k = 0; k < numSpeciesPerComponent.Count; k++)
                {
                    // The remaining fraction of each free component after moving value × ν of it
                    // into the solid. Its log10, weighted by ν, is added to suggestion.
                    solidconc = (Lxpreconc[numSpeciesPerComponent[k]] - (value * speciesMultSharedComponents[k])) / Lxpreconc[numSpeciesPerComponent[k]];
                    if (solidconc > 0)
                    {
                        newAQL = newAQL + (speciesMultSharedComponents[k] * Math.Log10(solidconc));
                    }
                }
                // Only the last component's fraction is tested here. An exact zero, a collapsed
                // bracket, or a non-positive fraction ends the search; the step counts as limited
                // unless newAQL is exactly 0.
                if (newAQL == 0 || maxconc == maxincrement || solidconc <= 0)
                {
                    goodvalue = true;
                    if (newAQL != 0)
                    {
                        improveincrement = false;
                    }
                }
                else if (Math.Abs(newAQL) <= targetincrementsi && maxconc - maxincrement <= targetincrement * Math.Abs(value))
                {
                    goodvalue = true;
                }
                else if (value == maxincrement && newAQL < 0 && concIsInfinite == false && !pptthisSpecies)
                {
                    goodvalue = true;
                    improveincrement = false;
                }
                else if (value == maxincrement && newAQL < 0 && concIsInfinite != false && !pptthisSpecies)
                {
                    // For an infinite solid, the bracket is pushed outward tenfold instead, for
                    // example from -100 to -1000, with the old lower bound becoming the upper
                    // bound.
                    maxconc = value;
                    maxincrement = maxincrement * 10;
                    value = maxincrement;
                }
                else if (value == maxconc && newAQL > 0 && pptthisSpecies != false)
                {
                    goodvalue = true;
                    improveincrement = false;
                }
                else
                {
                    // The side that newAQL's sign shows to be wrong moves to value, and the next
                    // trial is the midpoint.
                    if ((newAQL < 0) && (value < maxconc))
                    {
                        maxconc = value;
                    }
                    else if ((newAQL > 0) && (value > maxincrement))
                    {
                        maxincrement = value;
                    }
                    value = (maxincrement + maxconc) / 2;
                    // When the midpoint reaches a bracket end, the search has collapsed.
                    // Precipitation then returns to the last accepted point, and dissolution takes
                    // the reached end.
                    if (pptthisSpecies && value >= maxconc)
                    {
                        value = minconc;
                        goodvalue = true;
                        if (crossListing > 0)
                        {
                            improveincrement = false;
                        }
                    }
                    else if (pptthisSpecies && value <= maxincrement)
                    {
                        value = minconc;
                        goodvalue = true;
                        if (crossListing > 0)
                        {
                            improveincrement = false;
                        }
                    }
                    else if (!pptthisSpecies && value >= maxconc)
                    {
                        value = maxconc;
                        goodvalue = true;
                        if (crossListing > 0)
                        {
                            improveincrement = false;
                        }
                    }
                    else if (!pptthisSpecies && value <= maxincrement)
                    {
                        value = maxincrement;
                        goodvalue = true;
                        if (crossListing > 0)
                        {
                            improveincrement = false;
                        }
                    }
                    minconc = value;
                }

                // After the first outer iteration past the offset, dissolution stops once the
                // upper end has fallen below the negative limit. Precipitation under
                // tempallowNpercent stops once the lower end lies above the limit and the trial
                // exceeds it.
                if (!pptthisSpecies && limitvalue > maxconc && loopcounter - loopcounterOffset > 1)
                {
                    goodvalue = true;
                    improveincrement = false;
                }
                else if (pptthisSpecies)
                {
                    if (tempallowNpercent && value > limitvalue && limitvalue < maxincrement)
                    {
                        goodvalue = true;
                        improveincrement = false;
                    }
                }

                issueloopcounter++;
                loopcounterSolids++;

                // The search is capped at 500 passes per call, and the current value is then kept
                // as a limited step.
                if (issueloopcounter > 500)
                {
                    improveincrement = false;
                    break;
                }

                // Every 100 solid passes across calls, the Esc key is polled. A stop request
                // returns before the species and component totals below are updated.
                if (loopcounterSolids % 100 == 0)
                {
                    CheckForEscKey();
                    if (_shouldStop)
                    {
                        return false;
                    }
                }
            } //value output from solids loop

            // An infinite solid asked to dissolve more than it holds is topped up first, so the
            // result stays non-negative. For example, an amount of 50 with value -80 becomes 130,
            // ending at 50.
            if (concIsInfinite && pptthisSpecies == false && -value > listspecies_equilconc[speciesIDPerm])
            {
                listspecies_equilconc[speciesIDPerm] = listspecies_equilconc[speciesIDPerm] - value;
            }

            // Keeps the amount before the step. maxincrement now records the search result, so
            // later clamps can be detected by comparing against it.
            localsearchedAnsImproveValue = listspecies_equilconc[speciesIDPerm];
            totalatmost_solid = localsearchedAnsImproveValue + value;
            maxincrement = value;
            // Net dissolution: the search result is now clamped by the same history rules that
            // narrowed limitvalue on the dissolution side.
            if (!pptthisSpecies && totalatmost_solid < localsearchedAnsImproveValue && !fullpptdiss)
            {
                maxincrement_supersat = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[5];
                minconc = 0;
                // minconc holds the 20%, 10%, 5% or 2% bound as a negative step, or 0 when
                // tempallowNpercent is off.
                if (tempallowNpercent)
                {
                    AQL = loopcounter - (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[11];
                    solidconc = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[12];
                    if (AQL > 30 && maxincrement_supersat <= solidconc)
                    {
                        minconc = -listspecies_equilconc[speciesIDPerm] * 0.2;
                    }
                    else if (maxincrement_supersat < AQL && loopcounter - loopcounterOffset < 400)
                    {
                        minconc = -listspecies_equilconc[speciesIDPerm] * 0.1;
                    }
                    else if (loopcounter - loopcounterOffset < 400)
                    {
                        minconc = -listspecies_equilconc[speciesIDPerm] * 0.05;
                    }
                    else
                    {
                        minconc = -listspecies_equilconc[speciesIDPerm] * 0.02;
                    }
                }

                maxincrement_preDISjump = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[0];
                AQL = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[1];
                solidconc = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[2];
                newAQL = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[3];
                maxincrement_Js = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[4];
                maxincrement_supersat = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[5];
                // value takes minconc whenever minconc is the more negative of the two. The
                // pre-step amount is then stored in listspecies_concValueMaxAlt.
                if (minconc < value)
                {
                    value = minconc;
                    improveincrement = false;
                    listspecies_concValueMaxAlt[speciesIDPerm] = localsearchedAnsImproveValue;
                }
                // After 300 iterations, the dissolution of an infinite solid is cut so that no
                // free component gains more than its current total.
                if (listspecies_concIsInfinite[speciesIDPerm] && loopcounter - loopcounterOffset > 300)
                {
                    if (tempallowNpercent)
                    {
                        for (int i = 0; i < numSpeciesPerComponent.Count; i++)
                        {
                            if (-value * speciesMultSharedComponents[i] > Lxpreconc[numSpeciesPerComponent[i]])
                            {
                                value = -Lxpreconc[numSpeciesPerComponent[i]];
                                improveincrement = false;
                            }
                        }
                    }
                }
                // As above, an even LCxConc slot lying below history slot 5 stops the amount from
                // falling past it. Here there is no check that the slot differs from the current
                // amount.
                for (int j = 2; j < 13; j = j + 2)
                {
                    localsearchedAnsImproveValue = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[j];
                    if (value + listspecies_equilconc[speciesIDPerm] < localsearchedAnsImproveValue && maxincrement_supersat > localsearchedAnsImproveValue)
                    {
                        value = localsearchedAnsImproveValue - listspecies_equilconc[speciesIDPerm];
                        improveincrement = false;
                    }
                    for (int n = j; n < 13 && valueAlteredToImproveSearchMethod == false; n = n + 2)
                    {
                        totalatmost_solid = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[n];
                        if (n != j && localsearchedAnsImproveValue == totalatmost_solid && localsearchedAnsImproveValue > 0)
                        {
                            valueAlteredToImproveSearchMethod = true;
                        }
                    }
                }
                localsearchedAnsImproveValue = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[7];
                totalatmost_solid = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[11];
                // A repeated slot, or the slot 7 / slot 11 test, shrinks the dissolution to 70%.
                if (valueAlteredToImproveSearchMethod || ((totalatmost_solid - localsearchedAnsImproveValue) / 2 < 15 && localsearchedAnsImproveValue > 50))
                {
                    value = value * 0.7;
                    improveincrement = false;
                }
                // The history-distance clamp runs only when no repeat was found. Any change it
                // makes marks the step as limited.
                if (maxincrement_preDISjump > 0 && AQL > 0 && solidconc > 0 && newAQL > 0 && maxincrement_Js > 0 && maxincrement_supersat > 0 && !valueAlteredToImproveSearchMethod)
                {
                    localsearchedAnsImproveValue = value;
                    if (value < -10 * Math.Abs(maxincrement_supersat - maxincrement_Js) && maxincrement_supersat != maxincrement_Js)
                    {
                        value = -10 * Math.Abs(maxincrement_supersat - maxincrement_Js);
                    }
                    else if (value < -10 * Math.Abs(maxincrement_supersat - newAQL) && maxincrement_supersat != newAQL)
                    {
                        value = -10 * Math.Abs(maxincrement_supersat - newAQL);
                    }
                    else if (value < -10 * Math.Abs(maxincrement_supersat - solidconc) && maxincrement_supersat != solidconc)
                    {
                        value = -10 * Math.Abs(maxincrement_supersat - solidconc);
                    }
                    else if (value < -10 * Math.Abs(maxincrement_supersat - AQL) && maxincrement_supersat != AQL)
                    {
                        value = -10 * Math.Abs(maxincrement_supersat - AQL);
                    }
                    else if (value < -Math.Abs(maxincrement_supersat - maxincrement_preDISjump) && maxincrement_supersat != maxincrement_preDISjump)
                    {
                        value = -Math.Abs(maxincrement_supersat - maxincrement_preDISjump);
                    }
                    if (value != localsearchedAnsImproveValue)
                    {
                        improveincrement = false;
                    }
                }
                // After 20 iterations, if the new amount lands exactly on both history slots 4 and
                // 2, the step is replaced by half the gap between slots 4 and 3.
                totalatmost_solid = listspecies_equilconc[speciesIDPerm] + value;
                if (totalatmost_solid == maxincrement_Js && totalatmost_solid == solidconc && loopcounter - loopcounterOffset > 20)
                {
                    value = -Math.Abs(maxincrement_Js - newAQL) / 2;
                }
                // Any clamp that moved the step away from the search result is recorded, together
                // with the iteration at which it happened.
                if (value != maxincrement)
                {
                    listspecies_solidDISjumpOccurredOnce[speciesIDPerm] = true;
                    listspecies_solidDISjumpOccurredOnceAt[speciesIDPerm] = loopcounter;
                }
                // A finite solid ending below 1e-20, or any solid ending below zero, is dissolved
                // exactly to zero.
                if (listspecies_equilconc[speciesIDPerm] + value < 0.00000000000000000001 && !concIsInfinite || listspecies_equilconc[speciesIDPerm] + value < 0)
                {
                    value = -listspecies_equilconc[speciesIDPerm];
                    improveincrement = false;
                }
            } //limit supersat OR Js
            else if (pptthisSpecies)
            {
                // Precipitation under tempallowNpercent applies to value the same caps that
                // narrowed limitvalue: history slots in order, the recorded maxima, and the
                // LCxConc slots. Here each cap also marks the step as limited.
                if (tempallowNpercent)
                {
                    maxincrement_preDISjump = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[0];
                    AQL = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[1];
                    solidconc = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[2];
                    newAQL = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[3];
                    maxincrement_Js = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[4];
                    maxincrement_supersat = (listsolids_concHistory[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[5];
                    // localsearchedAnsImproveValue still holds the pre-step amount set above, so
                    // each test asks whether the new amount would pass that history value.
                    if ((value + localsearchedAnsImproveValue > maxincrement_preDISjump) && maxincrement_preDISjump > localsearchedAnsImproveValue && maxincrement_preDISjump > 0)
                    {
                        value = maxincrement_preDISjump - localsearchedAnsImproveValue;
                        improveincrement = false;
                    }
                    else if ((value + localsearchedAnsImproveValue > AQL) && AQL > localsearchedAnsImproveValue && AQL > 0)
                    {
                        value = AQL - localsearchedAnsImproveValue;
                        improveincrement = false;
                    }
                    else if ((value + localsearchedAnsImproveValue > solidconc) && solidconc > localsearchedAnsImproveValue && solidconc > 0)
                    {
                        value = solidconc - localsearchedAnsImproveValue;
                        improveincrement = false;
                    }
                    else if ((value + localsearchedAnsImproveValue > newAQL) && newAQL > localsearchedAnsImproveValue && newAQL > 0)
                    {
                        value = newAQL - localsearchedAnsImproveValue;
                        improveincrement = false;
                    }
                    else if ((value + localsearchedAnsImproveValue > maxincrement_Js) && maxincrement_Js > localsearchedAnsImproveValue && maxincrement_Js > 0)
                    {
                        value = maxincrement_Js - localsearchedAnsImproveValue;
                        improveincrement = false;
                    }
                    if (value + localsearchedAnsImproveValue > listspecies_concValueMax[speciesIDPerm] && maxincrement_supersat < listspecies_concValueMax[speciesIDPerm] && localsearchedAnsImproveValue < listspecies_concValueMax[speciesIDPerm] && maxincrement_supersat > 0)
                    {
                        value = listspecies_concValueMax[speciesIDPerm] - localsearchedAnsImproveValue;
                        improveincrement = false;
                    }
                    if (value + localsearchedAnsImproveValue > listspecies_concValueMaxAlt[speciesIDPerm] && maxincrement_supersat < listspecies_concValueMaxAlt[speciesIDPerm] && localsearchedAnsImproveValue < listspecies_concValueMaxAlt[speciesIDPerm] && maxincrement_supersat > 0)
                    {
                        value = listspecies_concValueMaxAlt[speciesIDPerm] - localsearchedAnsImproveValue;
                        improveincrement = false;
                    }
                    for (int l = 2; l < 13; l = l + 2)
                    {
                        localsearchedAnsImproveValue = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[l];
                        if ((value + listspecies_equilconc[speciesIDPerm] >= localsearchedAnsImproveValue) && (maxincrement_supersat < localsearchedAnsImproveValue) && listspecies_equilconc[speciesIDPerm] <= localsearchedAnsImproveValue && maxincrement_supersat > 0)
                        {
                            value = localsearchedAnsImproveValue - listspecies_equilconc[speciesIDPerm];
                            improveincrement = false;
                        }
                    }
                    // After 20 iterations with competing solids, a step is at most 3% of the
                    // component cap; for a cap of 0.0049995, that is about 1.5e-4. Otherwise it is
                    // at most the cap itself.
                    if (value > component_maxconc * 0.03 && loopcounter - loopcounterOffset > 20 && level > 1)
                    {
                        value = component_maxconc * 0.03;
                    }
                    else if (component_maxconc < value)
                    {
                        value = component_maxconc;
                    }
                    localsearchedAnsImproveValue = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[7];
                    totalatmost_solid = (listsolids_LCxConc[listsolids_allCrosslistingNotRedox[speciesIDPerm]] as List<double>)[11];
                    if (((totalatmost_solid - localsearchedAnsImproveValue) / 2 < 15) && localsearchedAnsImproveValue > 50 && value > (2 * Math.Abs(maxincrement_supersat - maxincrement_preDISjump)) && numSpeciesPerComponent.Count > 1)
                    {
                        value = value * 0.6;
                        improveincrement = false;
                    }
                }
            } //limit supersat and Js for ppt of solids -- that is, do not allow ppt above these values
            // For any precipitation, a positive amount below 0.001 may grow by at most one fifth
            // per call after 10 iterations; an amount of 1e-4 allows at most 2e-5.
            if (pptthisSpecies &&
                value > listspecies_equilconc[speciesIDPerm] / 5 &&
                listspecies_equilconc[speciesIDPerm] > 0 &&
                listspecies_equilconc[speciesIDPerm] < 0.001 &&
                loopcounter - loopcounterOffset > 10)
            {
                value = listspecies_equilconc[speciesIDPerm] / 5;
                improveincrement = false;
            }

            // The highest amount reached while precipitating and the lowest reached while
            // dissolving are kept. Later calls use the maximum as a cap.
            totalatmost_solid = listspecies_equilconc[speciesIDPerm] + value;
            if (pptthisSpecies && totalatmost_solid > listspecies_concValueMax[speciesIDPerm])
            {
                listspecies_concValueMax[speciesIDPerm] = totalatmost_solid;
            }
            else if (!pptthisSpecies && totalatmost_solid < listspecies_concValueMin[speciesIDPerm])
            {
                listspecies_concValueMin[speciesIDPerm] = totalatmost_solid;
            }

            listspecies_equilconc[speciesIDPerm] = listspecies_equilconc[speciesIDPerm] + value;
            // Results below 1e-20 are set to zero, and value is reduced by the same amount, so it
            // equals the actual change applied to the components.
            if (listspecies_equilconc[speciesIDPerm] < 0.00000000000000000001)
            {
                value = value - listspecies_equilconc[speciesIDPerm];
                listspecies_equilconc[speciesIDPerm] = 0;
                improveincrement = false;
            }

            // Moves ν × value of each component of the solid out of solution, including gas- or
            // solid-frozen ones. speciesIDPerm2 indexes both the species lists and the component
            // lists here.
            for (int o = 0; o < perhapsnumSpeciesPerComponent.Count; o++)
            { //adjust components
                speciesIDPerm2 = altSpeciesID[perhapsnumSpeciesPerComponent[o]];
                solidconc = perhapsspeciesMultSharedComponents[o]; //multiplier for species in component
                newAQL = (solidconc * value);
                // Concentrations are rescaled only for components that have a positive total and
                // are not gas-frozen. Solid-frozen components are also rescaled unless they are
                // present in infinite solids.
                if (Lxpreconc[speciesIDPerm2] > 0 && listcomponent_equilconcisFrozenG[speciesIDPerm2] == false && (listcomponent_equilconcisFrozenS[speciesIDPerm2] == false || listcomponent_presentInInfiniteSolids[speciesIDPerm2] == false))
                {
                    totalatmost_solid = Lxpreconc[speciesIDPerm2] - newAQL;
                    totalatmost_solid = totalatmost_solid / Lxpreconc[speciesIDPerm2];
                    // AQL is the adsorbed share of the component's total. The removal is split in
                    // that ratio: with 0.008 aqueous and 0.002 adsorbed, removing 0.001 takes
                    // 0.0008 and 0.0002.
                    AQL = listcomponent_adsorbedTotalconc[speciesIDPerm2] / (listcomponent_aqueousTotalconc[speciesIDPerm2] + listcomponent_adsorbedTotalconc[speciesIDPerm2]);
                    // The free concentration scales with the remaining fraction. When an infinite
                    // solid meets a zero concentration, the fraction itself is used as the new
                    // value.
                    if (concIsInfinite && listspecies_equilconc[speciesIDPerm2] == 0)
                    {
                        listspecies_equilconc[speciesIDPerm2] = totalatmost_solid;
                    }
                    else
                    {
                        listspecies_equilconc[speciesIDPerm2] = listspecies_equilconc[speciesIDPerm2] * totalatmost_solid;
                    }
                    // The coupled aqueous total drops by the aqueous part of the step. The
                    // uncoupled total is rebuilt from the snapshot, and the adsorbed coupled total
                    // is kept equal to the adsorbed total.
                    if (surfaceAdsorptionInterrupted == false)
                    {
                        listcomponent_aqueousTotalconcCoupled[speciesIDPerm2] -= newAQL * (1 - AQL);
                        listcomponent_aqueousTotalconc[speciesIDPerm2] = Lxpreconc_actual[speciesIDPerm2] * (1 - AQL) * totalatmost_solid;
                        listcomponent_adsorbedTotalconc[speciesIDPerm2] -= newAQL * AQL;
                        listcomponent_adsorbedTotalconcCoupled[speciesIDPerm2] = listcomponent_adsorbedTotalconc[speciesIDPerm2];
                    }
                    else
                    {
                        listcomponent_aqueousTotalconcCoupled[speciesIDPerm2] -= newAQL;
                        listcomponent_aqueousTotalconc[speciesIDPerm2] = Lxpreconc_actual[speciesIDPerm2] * totalatmost_solid;
                    }
                    // Redox partners listed with a nonzero multiplier are rescaled by
                    // fraction^multiplier. On the first partner, the adsorbed total is folded into
                    // this component's aqueous total.
                    if (redoxCanExist)
                    {
                        bool adsorbedAddedToAqueous = false;
                        for (int p = 0; p < (listcomponent_listofSpeciesMultiplier[speciesIDPerm2] as List<double>).Count; p++)
                        {
                            AQL = (listcomponent_listofSpeciesMultiplier[speciesIDPerm2] as List<double>)[p];
                            if (AQL != 0 && p != speciesIDPerm2)
                            {
                                solidconc = Math.Pow(totalatmost_solid, (listcomponent_listofSpeciesMultiplier[speciesIDPerm2] as List<double>)[p]);
                                listspecies_equilconc[p] = listspecies_equilconc[p] * solidconc;
                                listcomponent_aqueousTotalconc[p] = Lxpreconc_actual[p] * solidconc;
                                if (!adsorbedAddedToAqueous)
                                {
                                    listcomponent_aqueousTotalconc[speciesIDPerm2] = listcomponent_aqueousTotalconc[speciesIDPerm2] + listcomponent_adsorbedTotalconc[speciesIDPerm2];
                                    adsorbedAddedToAqueous = true;
                                }
                            }
                        }
                    }
                }
                // Only finite solids add their amount to the component's solid total.
                if (concIsInfinite == false)
                {
                    listcomponent_solidsTotalconc[speciesIDPerm2] = listcomponent_solidsTotalconc[speciesIDPerm2] + newAQL;
                }
                // Coupled totals of redox partners with a positive multiplier are reset to this
                // component's coupled total times that multiplier.
                if (redoxCanExist)
                {
                    for (int q = 0; q < (listcomponent_listofSpeciesMultiplier[speciesIDPerm2] as List<double>).Count; q++)
                    {
                        AQL = (listcomponent_listofSpeciesMultiplier[speciesIDPerm2] as List<double>)[q];
                        if (AQL > 0 && q != speciesIDPerm2)
                        {
                            listcomponent_aqueousTotalconcCoupled[q] = listcomponent_aqueousTotalconcCoupled[speciesIDPerm2] * AQL;
                        }
                    }
                }
                // For an infinite solid, the aqueous total is recorded as dissolved from infinite
                // solids, with a floor of 1.
                if (concIsInfinite == true && listcomponent_aqueousTotalconc[speciesIDPerm2] > 1)
                {
                    listcomponent_totaldissolvedconcFromInfiniteSolids[speciesIDPerm2] = listcomponent_aqueousTotalconc[speciesIDPerm2];
                }
                else if (concIsInfinite == true)
                {
                    listcomponent_totaldissolvedconcFromInfiniteSolids[speciesIDPerm2] = 1;
                }
            }
            // After 10 iterations, a single free component is frozen when the step needed no limit
            // and the solid is present or infinite. Components set aside as frozen are released
            // again.
            if (loopcounter - loopcounterOffset > 10)
            {
                if (numSpeciesPerComponent.Count == 1 && improveincrement)
                {
                    if (listspecies_equilconc[speciesIDPerm] > 0 || concIsInfinite)
                    {
                        listcomponent_equilconcisFrozenS[numSpeciesPerComponent[0]] = true;
                    }
                }
                for (int i = 0; i < numSpeciesPerComponentRevised.Count; i++)
                {
                    listcomponent_equilconcisFrozenS[numSpeciesPerComponentRevised[i]] = false;
                }
            }
            // false only when no change was made and a limit or fallback decided it. A zero step
            // from clean convergence still counts as success.
            if (value == 0 && improveincrement == false)
            {
                goodvalue = false;
            }
            else
            {
                goodvalue = true;
            }
            return goodvalue;
        }
    }
}
