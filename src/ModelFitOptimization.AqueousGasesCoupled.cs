using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        /// <summary>
        /// Solves one coupled component group, componentlist_coupleditems[coupledIndex], for this
        /// pass. The free concentration of the leading component (element 0) is found by bisection
        /// so that every species holding the group (aqueous complexes by mass action, gases of a
        /// finite headspace, surface species while adsorption runs) adds up to the group's target
        /// total. Redox partners of the group follow from the leading component through their pe°
        /// rows. A member held by a solid or by an infinite gas is not moved by the mass balance:
        /// the group is then rebuilt from that member. The dependent species and the aqueous, gas
        /// and adsorbed totals of the members are written back at the end.
        /// </summary>
        private void Solvedatagrid_aqueousGasesCoupled(int coupledIndex)
        {
            List<int> members = componentlist_coupleditems[coupledIndex] as List<int>;
            int leading = members[0];
            int anchor = -1;
            bool anchorFromGas = false;
            List<int> groupSpecies = new List<int>();
            List<double> groupWeight = new List<double>();
            double[] logActivity = new double[listcomponent_ID.Count];
            double anchorLogActivity;
            double target;
            double lowerBound;
            double upperBound;
            double value;
            double coefficient;
            double weight;
            string speciesID;
            int iterations = 0;
            // Relative width at which the bisection stops, taken from the percent criterion and
            // capped at 0.01 as in SolveAmountSolids_ppt. For example, 0.01 percent gives 1E-07.
            double targetincrement = percentDCcriteria / 100 / 1000;
            if (targetincrement > 0.01)
            {
                targetincrement = 0.01;
            }

            // Water vapour is brought into a finite headspace before its gases are solved. An
            // infinite gas volume returns at once.
            if (gasesCanExist == true)
            {
                Solvedatagrid_H2Ogas();
            }

            // Log activities of all components as they stand. H(+), OH(-), H2O(0) and e(-) are
            // held as activities, every other component as a concentration times its activity
            // coefficient. A zero concentration gives negative infinity.
            for (int j = 0; j < listcomponent_ID.Count; j++)
            {
                value = listspecies_equilconc[altSpeciesID[j]];
                if (value > 0)
                {
                    logActivity[j] = LogActivityOf(j, value);
                }
                else
                {
                    logActivity[j] = double.NegativeInfinity;
                }
            }

            // A member fixed by an infinite gas takes its activity from that gas at the set
            // partial pressure, so the activity follows the other activities on every pass. A
            // member frozen by a solid keeps its activity. Either one anchors the group.
            for (int k = 0; k < members.Count && anchor == -1; k++)
            {
                int member = members[k];
                if (listcomponent_equilconcisFrozenG[member] == true && gasesCanExist == true && gasVolumeIsInfinite == true && listcomponent_useGas[member] > -1)
                {
                    anchor = member;
                    anchorFromGas = true;
                }
                else if (listcomponent_equilconcisFrozenS[member] == true || listcomponent_equilconcisFrozenG[member] == true)
                {
                    anchor = member;
                }
            }

            // The species of the group: every representative species other than solids and
            // H2O(g) with a positive share of a member. The share is counted in units of the
            // leading component through the couple factors. Gases count only when a finite gas
            // phase can exist, and surface species only while adsorption is solved. Species of a
            // reaction that is not in use are left out.
            for (int i = 0; i < listspecies_ID.Count; i++)
            {
                speciesID = listspecies_ID[i];
                if (i != altSpeciesID[i] || speciesID.EndsWith("(s)") || speciesID.EndsWith("(ℓ)") || speciesID == "H2O(g)")
                {
                    continue;
                }
                if (speciesID.EndsWith("(g)") && (gasesCanExist == false || gasVolumeIsInfinite == true))
                {
                    continue;
                }
                if (listspecies_surfaceSpecies[i] == true && surfaceAdsorptionInterrupted == true)
                {
                    continue;
                }
                if (i >= listcomponent_ID.Count && listspecies_usedb[i] == false && listspecies_useAds[i] == false)
                {
                    continue;
                }
                weight = 0;
                for (int k = 0; k < members.Count; k++)
                {
                    coefficient = Convert.ToDouble(speciesXcomponent[i, members[k]]);
                    if (coefficient > 0)
                    {
                        weight += coefficient * (listcomponent_listofSpeciesMultiplier[members[k]] as List<double>)[leading];
                    }
                }
                if (weight > 0)
                {
                    groupSpecies.Add(i);
                    groupWeight.Add(weight);
                }
            }

            // The target is what the group holds outside solids, in units of the leading
            // component. With a mass balance to close, it is the total for this pH (plus titrant)
            // less the solids of the component and of its redox partners, and less the frozen
            // adsorbed amount once adsorption has stopped. A component held by an infinite phase
            // has no such balance, and its kept aqueous, gas and adsorbed totals are used instead.
            if (listcomponent_presentInInfiniteSolids[leading] == false && listcomponent_presentInInfiniteGases[leading] == false && listcomponent_presentInInfiniteOxidized[leading] == false && listcomponent_presentInInfiniteReduced[leading] == false)
            {
                target = listcomponent_aqueousTotalconcCoupledOriginal[leading];
                if (titrationCurveDesired == true)
                {
                    target += listcomponent_titrantAdded[leading];
                }
                target -= listcomponent_solidsTotalconc[leading];
                if (listcomponent_redoxSolidsConcEdit.Count > leading)
                {
                    target += listcomponent_redoxSolidsConcEdit[leading];
                }
                for (int side = 0; side < 2; side++)
                {
                    List<int> partners = (side == 0 ? listcomponent_listofREDUCEDspecies[leading] : listcomponent_listofOXIDIZEDspecies[leading]) as List<int>;
                    List<double> multipliers = (side == 0 ? listcomponent_listofREDUCEDspeciesMultiplier[leading] : listcomponent_listofOXIDIZEDspeciesMultiplier[leading]) as List<double>;
                    for (int k = 0; k < partners.Count && k < multipliers.Count; k++)
                    {
                        speciesID = listspecies_ID[partners[k]];
                        if ((speciesID.EndsWith("(s)") || speciesID.EndsWith("(ℓ)")) && listspecies_concIsInfinite[partners[k]] == false)
                        {
                            target -= multipliers[k] * listspecies_equilconc[partners[k]];
                        }
                    }
                }
                if (surfaceAdsorptionInterrupted == true)
                {
                    target -= listcomponent_adsorbedTotalconcCoupled[leading];
                }
            }
            else
            {
                target = listcomponent_aqueousTotalconcCoupled[leading] + listcomponent_gasesTotalconcCoupled[leading];
                if (surfaceAdsorptionInterrupted == false)
                {
                    target += listcomponent_adsorbedTotalconcCoupled[leading];
                }
            }

            if (anchor > -1)
            {
                anchorLogActivity = logActivity[anchor];
                if (anchorFromGas == true)
                {
                    // log P = Σ ν·log a − logK·multiplier over the gas row, solved for this member.
                    int gasSpecies = listcomponent_useGas[anchor];
                    value = listspecies_gasPartialPressure[gasSpecies];
                    anchorLogActivity = double.NegativeInfinity;
                    if (value > 0)
                    {
                        anchorLogActivity = Math.Log10(value) + Convert.ToDouble(speciesXcomponent[gasSpecies, listcomponent_ID.Count]) * pKmultiplier[gasSpecies];
                        for (int j = 0; j < listcomponent_ID.Count; j++)
                        {
                            if (j != anchor && speciesXcomponent[gasSpecies, j] != "0" && logActivity[j] != double.NegativeInfinity)
                            {
                                anchorLogActivity -= Convert.ToDouble(speciesXcomponent[gasSpecies, j]) * logActivity[j];
                            }
                        }
                        anchorLogActivity /= Convert.ToDouble(speciesXcomponent[gasSpecies, anchor]);
                    }
                }
            }
            else if (target <= 0)
            {
                // Nothing to distribute: the group and all its species are zero.
                anchor = leading;
                anchorLogActivity = double.NegativeInfinity;
            }
            else
            {
                anchor = leading;
                // The free concentration can never exceed the target, since the free component
                // itself counts in full. The bounds left by the previous pass at this pH are
                // reused; bounds that are unset or past the ceiling start again from the current
                // free concentration.
                lowerBound = listspecies_concValueMin[leading];
                upperBound = listspecies_concValueMax[leading];
                if (lowerBound <= 0 || upperBound <= lowerBound || upperBound > target)
                {
                    upperBound = listspecies_equilconc[altSpeciesID[leading]];
                    if (upperBound <= 0 || upperBound > target)
                    {
                        upperBound = target;
                    }
                    lowerBound = upperBound;
                }
                // The bracket is widened tenfold at a time until the group total at the upper
                // bound reaches the target and at the lower bound falls short of it.
                while (upperBound < target && GetCoupledGroupTotal(members, leading, LogActivityOf(leading, upperBound), logActivity, groupSpecies, groupWeight, false) < target && iterations < 500)
                {
                    lowerBound = upperBound;
                    upperBound = Math.Min(upperBound * 10, target);
                    iterations++;
                }
                while (lowerBound > 1E-300 && GetCoupledGroupTotal(members, leading, LogActivityOf(leading, lowerBound), logActivity, groupSpecies, groupWeight, false) > target && iterations < 500)
                {
                    upperBound = lowerBound;
                    lowerBound = lowerBound / 10;
                    iterations++;
                }
                // Bisection on the geometric midpoint, for at most 500 steps in all.
                while (upperBound / lowerBound - 1 > targetincrement && iterations < 500)
                {
                    value = Math.Sqrt(lowerBound * upperBound);
                    if (GetCoupledGroupTotal(members, leading, LogActivityOf(leading, value), logActivity, groupSpecies, groupWeight, false) > target)
                    {
                        upperBound = value;
                    }
                    else
                    {
                        lowerBound = value;
                    }
                    iterations++;
                }
                listspecies_concValueMin[leading] = lowerBound;
                listspecies_concValueMax[leading] = upperBound;
                anchorLogActivity = LogActivityOf(leading, Math.Sqrt(lowerBound * upperBound));
            }
            loopcounterGeneric = loopcounterGeneric + iterations;

            GetCoupledGroupTotal(members, anchor, anchorLogActivity, logActivity, groupSpecies, groupWeight, true);

            // Rise, fall or no change of the anchor since the start of the pass, counted as the
            // solids count theirs.
            if (listspecies_equilconc[altSpeciesID[anchor]] > listspecies_equilconcOld[altSpeciesID[anchor]])
            {
                listspecies_eventCounterPpt[anchor]++;
            }
            else if (listspecies_equilconc[altSpeciesID[anchor]] < listspecies_equilconcOld[altSpeciesID[anchor]])
            {
                listspecies_eventCounterDissolution[anchor]++;
            }
            else
            {
                listspecies_eventCounterNoChange[anchor]++;
            }

            // The totals kept for each member, summed as RefreshMassBalanceValues sums them:
            // gases of a finite headspace, surface species and the remaining aqueous species.
            // The coupled totals add the partners through the couple factors.
            List<double> aqueousTotal = new List<double>();
            List<double> gasesTotal = new List<double>();
            List<double> adsorbedTotal = new List<double>();
            for (int k = 0; k < members.Count; k++)
            {
                aqueousTotal.Add(0);
                gasesTotal.Add(0);
                adsorbedTotal.Add(0);
                for (int i = 0; i < listspecies_ID.Count; i++)
                {
                    speciesID = listspecies_ID[i];
                    coefficient = Convert.ToDouble(speciesXcomponent[i, members[k]]);
                    if (i != altSpeciesID[i] || coefficient <= 0 || listspecies_redoxRxn[i] == true || speciesID.EndsWith("(s)") || speciesID.EndsWith("(ℓ)"))
                    {
                        continue;
                    }
                    if (speciesID.EndsWith("(g)"))
                    {
                        if (gasVolumeIsInfinite == false)
                        {
                            gasesTotal[k] += coefficient * listspecies_equilconc[i];
                        }
                    }
                    else if (listspecies_surfaceSpecies[i] == true)
                    {
                        adsorbedTotal[k] += coefficient * listspecies_equilconc[i];
                    }
                    else
                    {
                        aqueousTotal[k] += coefficient * listspecies_equilconc[i];
                    }
                }
            }
            for (int k = 0; k < members.Count; k++)
            {
                int member = members[k];
                listcomponent_aqueousTotalconc[member] = aqueousTotal[k];
                listcomponent_gasesTotalconc[member] = gasesTotal[k];
                listcomponent_adsorbedTotalconc[member] = adsorbedTotal[k];
                listcomponent_aqueousTotalconcCoupled[member] = 0;
                listcomponent_gasesTotalconcCoupled[member] = 0;
                listcomponent_adsorbedTotalconcCoupled[member] = 0;
                for (int n = 0; n < members.Count; n++)
                {
                    weight = (listcomponent_listofSpeciesMultiplier[members[n]] as List<double>)[member];
                    listcomponent_aqueousTotalconcCoupled[member] += aqueousTotal[n] * weight;
                    listcomponent_gasesTotalconcCoupled[member] += gasesTotal[n] * weight;
                    listcomponent_adsorbedTotalconcCoupled[member] += adsorbedTotal[n] * weight;
                }
            }
        }

        /// <summary>
        /// Log activity of component j at free concentration conc. H(+), OH(-), H2O(0) and e(-)
        /// carry no activity coefficient.
        /// </summary>
        private double LogActivityOf(int j, double conc)
        {
            string componentID = listcomponent_ID[j];
            if (componentID != "H(+)" && componentID != "OH(-)" && componentID != "H2O(0)" && componentID != "e(-)")
            {
                conc *= listActivityCoefficient[j];
            }
            return Math.Log10(conc);
        }

        /// <summary>
        /// Sets the anchor member to anchorLogActivity, derives the other members of the group
        /// from it through their pe° rows, and computes every species of the group by mass action
        /// from the log activities in logActivity. Returns the group total in units of the leading
        /// component. With keepValues the member and species concentrations, and the partial
        /// pressures of gases, are written back.
        /// </summary>
        private double GetCoupledGroupTotal(List<int> members, int anchor, double anchorLogActivity, double[] logActivity, List<int> groupSpecies, List<double> groupWeight, bool keepValues)
        {
            double total = 0;
            double logValue;
            double value;
            double coefficient;
            int unknown;
            int unknownCount;
            int own;
            int electronIndex = listcomponent_ID.IndexOf("e(-)");
            string speciesID;
            List<int> known = new List<int>();
            logActivity[anchor] = anchorLogActivity;
            known.Add(anchor);

            // A pe° row ties its own member to the other members in it. Each sweep settles every
            // row that has exactly one member left unknown, so a chain of couples is followed one
            // link per sweep.
            for (int sweep = 0; sweep < members.Count && known.Count < members.Count; sweep++)
            {
                for (int r = listcomponent_ID.Count; r < listspecies_ID.Count; r++)
                {
                    own = altSpeciesID[r];
                    if (listspecies_redoxRxn[r] == false || members.Contains(own) == false)
                    {
                        continue;
                    }
                    unknown = -1;
                    unknownCount = 0;
                    if (known.Contains(own) == false)
                    {
                        unknown = own;
                        unknownCount++;
                    }
                    for (int k = 0; k < members.Count; k++)
                    {
                        if (members[k] != own && speciesXcomponent[r, members[k]] != "0" && known.Contains(members[k]) == false)
                        {
                            unknown = members[k];
                            unknownCount++;
                        }
                    }
                    if (unknownCount != 1)
                    {
                        continue;
                    }
                    // log a(own) = Σ ν·log a − (logK − pe)·multiplier·ν(e), the form SolvesolidlogSI
                    // uses for redox rows. The sum leaves out e(-) and the unknown member.
                    logValue = -(Convert.ToDouble(speciesXcomponent[r, listcomponent_ID.Count]) * pKmultiplier[r] - redoxValue_pe * pKmultiplier[r]) * Convert.ToDouble(speciesXcomponent[r, electronIndex]);
                    for (int j = 0; j < listcomponent_ID.Count; j++)
                    {
                        if (j != electronIndex && j != unknown && j != own && speciesXcomponent[r, j] != "0")
                        {
                            logValue += Convert.ToDouble(speciesXcomponent[r, j]) * logActivity[j];
                        }
                    }
                    if (unknown == own)
                    {
                        logActivity[own] = logValue;
                    }
                    else
                    {
                        logActivity[unknown] = (logActivity[own] - logValue) / Convert.ToDouble(speciesXcomponent[r, unknown]);
                    }
                    known.Add(unknown);
                }
            }

            for (int n = 0; n < groupSpecies.Count; n++)
            {
                int i = groupSpecies[n];
                speciesID = listspecies_ID[i];
                if (i < listcomponent_ID.Count)
                {
                    logValue = logActivity[i];
                }
                else
                {
                    // log a = Σ ν·log a − logK·multiplier. Redox rows fold the pe into logK and
                    // leave e(-) out of the sum. A reactant at zero activity makes the species
                    // zero; a zero on the other side of the reaction is skipped.
                    logValue = -Convert.ToDouble(speciesXcomponent[i, listcomponent_ID.Count]) * pKmultiplier[i];
                    if (listspecies_redoxRxn[i] == true)
                    {
                        logValue = -(Convert.ToDouble(speciesXcomponent[i, listcomponent_ID.Count]) * pKmultiplier[i] - redoxValue_pe * pKmultiplier[i]) * Convert.ToDouble(speciesXcomponent[i, electronIndex]);
                    }
                    for (int j = 0; j < listcomponent_ID.Count; j++)
                    {
                        if (speciesXcomponent[i, j] == "0" || (listspecies_redoxRxn[i] == true && j == electronIndex))
                        {
                            continue;
                        }
                        coefficient = Convert.ToDouble(speciesXcomponent[i, j]);
                        if (logActivity[j] == double.NegativeInfinity)
                        {
                            if (coefficient > 0)
                            {
                                logValue = double.NegativeInfinity;
                                break;
                            }
                            continue;
                        }
                        logValue += coefficient * logActivity[j];
                    }
                }
                value = Math.Pow(10, logValue);
                if (speciesID.EndsWith("(g)"))
                {
                    // A gas activity is its partial pressure; the moles in the headspace follow
                    // from n = P·V/RT.
                    if (keepValues == true)
                    {
                        listspecies_gasPartialPressure[i] = value;
                    }
                    value = value * gasVolumevalue / gasRTvalue;
                }
                else if (speciesID != "H(+)" && speciesID != "OH(-)" && speciesID != "H2O(0)" && speciesID != "e(-)")
                {
                    value = value / listActivityCoefficient[i];
                }
                total += groupWeight[n] * value;
                if (keepValues == true)
                {
                    listspecies_equilconc[i] = value;
                }
            }
            return total;
        }
    }
}
