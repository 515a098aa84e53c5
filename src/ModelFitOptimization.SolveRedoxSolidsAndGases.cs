/*
 * Carries out solubility and gas-phase steps for a speciation solver whose state lives in fields
 * of the form: a closed-form or bisection step that grows or shrinks one solid whose reaction row
 * may hold an e(-) coefficient, a water-vapour update of the gas phase, a re-pinning of aqueous
 * concentrations to gas partial pressures, and a new row of saturation indices. The methods share
 * parallel lists indexed by species or component, and altSpeciesID maps an index to the
 * listspecies_equilconc entry that holds its concentration. SolvesolidlogSI appends one row per
 * call to listspecies_logSI, and on the first loop the redox solid step reads those rows back to
 * decide whether to block the solid. Component totals, frozen flags and linked coupled totals are
 * edited in place, so every step changes what later solver passes see.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        /// <summary>
        /// Finds a concentration step delta for the solid speciesIndex and applies it. A positive
        /// delta adds to the solid and subtracts delta times each stoichiometry from the component
        /// aqueous totals; a negative delta does the reverse. The step comes from a closed form
        /// when the reaction has one component plus the solid with equal coefficients, and
        /// otherwise from a bisection on the log residual of the reaction, bracketed by the
        /// scarcest member on the searched side.
        /// </summary>
        private void Solvedatagrid_solids_withredox(int speciesIndex)
        {
            int altIndex = 0;
            // Stays at 1 when the reaction row has no e(-) entry, so the later divisions by this
            // value leave the coefficients unchanged.
            double electronCoefficient = 1d;
            List<int> memberIndices = new List<int>();
            List<string> memberIDs = new List<string>();
            List<double> memberCoefficients = new List<double>();
            List<double> memberConcs = new List<double>();
            List<double> memberActivityRatios = new List<double>();
            List<double> memberScaledCoefficients = new List<double>();
            List<double> memberStoichiometry = new List<double>();
            List<bool> memberIsOxidized = new List<bool>();
            List<bool> memberIsSolid = new List<bool>();
            int solidCount = 0;
            List<int> protonIndices = new List<int>();
            List<string> protonIDs = new List<string>();
            List<double> protonCoefficients = new List<double>();
            List<double> protonConcs = new List<double>();
            List<double> protonScaledCoefficients = new List<double>();
            List<bool> protonIsOxidized = new List<bool>();
            memberIndices.Clear();
            memberIDs.Clear();
            memberCoefficients.Clear();
            memberConcs.Clear();
            memberScaledCoefficients.Clear();
            memberStoichiometry.Clear();
            memberIsOxidized.Clear();
            double logK;
            string coefficientText;
            bool searchPositive = false;
            int iterations = 1;
            double residual = 0d;
            double delta = 0d;
            // The value -1 means no bound has been found yet; the bound loop replaces it with the
            // first candidate on each side.
            double positiveUpper = -1d;
            double negativeUpper = -1d;
            double positiveLower = 0d;
            double negativeLower = 0d;
            double maxLimit;
            bool hasReduced = false;
            bool hasOxidized = false;
            double minReducedAvailable = 0d;
            double minOxidizedAvailable = 0d;
            int minReducedIndex = -1;
            int minOxidizedIndex = -1;
            double available;
            double change;
            bool boundaryCase;
            double valueA;
            double valueB;
            double valueC = 0d;
            double valueD = 0d;
            double valueE;
            double valueF;
            // Cleared by every clamp, fallback or unconverged search below; only a step that stays
            // true to the end may mark the touched components as frozen.
            bool canFreeze = true;
            int lastRow = 0;
            int previousRow = 0;

            // The blocking screen runs only on the first loop after loopcounterOffset; from the
            // second loop on, the solid is always stepped.
            if (loopcounter - loopcounterOffset == 1)
            {
                if (!chkBxAnalyzeEachLoop.Checked || ignoreAnalyzeLoopRequest)
                {
                    // Without per-loop analysis, the last two stored rows are compared.
                    lastRow = speciationgridConcentration.Count - 1;
                    previousRow = lastRow - 1;
                }
                else if (chkBxAnalyzeEachLoop.Checked && !ignoreAnalyzeLoopRequest)
                {
                    valueC = currentValue_pH;
                    lastRow = speciationgridConcentration.Count - 1;
                    // Walks back from the newest row and stops at the first row whose first column
                    // is below the current pH. Rows 3 and lower are never picked here, and if none
                    // qualifies, lastRow stays at the newest row.
                    for (int row = speciationgridpHIf.Count - 1; row > 3; row--)
                    {
                        valueA = Convert.ToDouble(((List<string>)speciationgridpHIf[row])[0]);
                        if (valueA < valueC)
                        {
                            valueC = valueA;
                            lastRow = row;
                            break;
                        }
                    }
                    // Searches below lastRow for an earlier row with a smaller value than the one
                    // just found; it falls back to row 1, which then fails the previousRow > 1
                    // test below.
                    previousRow = 1;
                    for (int row = lastRow - 1; row > 1; row--)
                    {
                        valueA = Convert.ToDouble(((List<string>)speciationgridpHIf[row])[0]);
                        if (valueA < valueC)
                        {
                            previousRow = row;
                            break;
                        }
                    }
                }

                // The row must hold an entry for this species. Otherwise the fit is skipped and
                // only an existing block flag can stop the step.
                if (lastRow > 2 && previousRow > 1 && ((List<string>)speciationgridConcentration[lastRow]).Count - 1 >= speciesIndex)
                {
                    bool logSIValid = true;
                    valueF = Convert.ToDouble(((List<string>)speciationgridpHIf[lastRow])[0]);
                    // A nonzero stored concentration means the solid was present in that row, so
                    // its logSI is taken as 0, i.e. saturated.
                    if (((List<string>)speciationgridConcentration[lastRow])[speciesIndex] != "0")
                    {
                        valueD = 0d;
                    }
                    else
                    {
                        // This reads the string written by SolvesolidlogSI; a "-infinity" entry
                        // cancels the fit, since no line can pass through it.
                        string logSIText = ((List<string>)listspecies_logSI[lastRow])[speciesIndex];
                        if (logSIText == "-infinity")
                        {
                            logSIValid = false;
                        }
                        else
                        {
                            valueD = Convert.ToDouble(logSIText);
                        }
                    }
                    valueE = Convert.ToDouble(((List<string>)speciationgridpHIf[previousRow])[0]);
                    if (((List<string>)speciationgridConcentration[previousRow])[speciesIndex] != "0")
                    {
                        valueC = 0d;
                    }
                    else
                    {
                        string logSIText = ((List<string>)listspecies_logSI[previousRow])[speciesIndex];
                        if (logSIText == "-infinity")
                        {
                            logSIValid = false;
                        }
                        else
                        {
                            valueC = Convert.ToDouble(logSIText);
                        }
                    }
                    if (logSIValid)
                    {
                        // Fits logSI against pH through the two rows. For example, logSI -1 at pH
                        // 6 and -0.5 at pH 7 give slope 0.5 and intercept -4, which predicts -0.5
                        // at pH 7 and 0.5 at pH 8.
                        double slope = (valueD - valueC) / (valueF - valueE);
                        double intercept = valueD - slope * valueF;
                        // The solid is blocked if the line falls with pH, if it is flat and below
                        // zero, or if it rises but is still below zero at the current pH. A NaN
                        // prediction also fails the >= 0 test.
                        if (slope > 0d)
                        {
                            valueB = currentValue_pH * slope + intercept;
                            if (!(valueB >= 0d))
                            {
                                listspecies_redoxSolidsBlocked[speciesIndex] = true;
                            }
                        }
                        else if (slope < 0d)
                        {
                            listspecies_redoxSolidsBlocked[speciesIndex] = true;
                        }
                        else if (slope == 0d && intercept < 0d)
                        {
                            listspecies_redoxSolidsBlocked[speciesIndex] = true;
                        }
                    }
                }

                // A block set here or on an earlier call ends this call before any concentration
                // changes.
                if (listspecies_redoxSolidsBlocked[speciesIndex])
                {
                    return;
                }
            }

            altIndex = altSpeciesID[speciesIndex];
            // The last column of speciesXcomponent holds the reaction constant, scaled by the
            // species' pKmultiplier.
            logK = Convert.ToDouble(speciesXcomponent[speciesIndex, listcomponent_ID.Count]) * pKmultiplier[speciesIndex];
            for (int component = 0; component < listcomponent_ID.Count; component++)
            {
                coefficientText = speciesXcomponent[speciesIndex, component];
                if (coefficientText != "0")
                {
                    // The e(-) coefficient becomes the divisor that turns every other coefficient
                    // into a per-electron value.
                    if (listcomponent_ID[component] == "e(-)")
                    {
                        electronCoefficient = Convert.ToDouble(coefficientText);
                    }
                    else if (listcomponent_ID[component] == "H(+)" || listcomponent_ID[component] == "OH(-)")
                    {
                        protonIDs.Add(listcomponent_ID[component]);
                        protonIndices.Add(component);
                        protonConcs.Add(listcomponent_aqueousTotalconc[component]);
                        protonCoefficients.Add(Convert.ToDouble(coefficientText));
                        protonScaledCoefficients.Add(Convert.ToDouble(coefficientText));
                        protonIsOxidized.Add(false);
                    }
                    else
                    {
                        memberIDs.Add(listcomponent_ID[component]);
                        // Solid and liquid components are flagged so that their concentration is
                        // zeroed before the residual is computed, which gives them unit activity.
                        if (listcomponent_ID[component].EndsWith("(s)") || listcomponent_ID[component].EndsWith("(ℓ)"))
                        {
                            memberIsSolid.Add(true);
                        }
                        else
                        {
                            memberIsSolid.Add(false);
                        }
                        memberIndices.Add(component);
                        // While surface adsorption is active, adsorbed totals count toward the
                        // amount a member can give.
                        if (!surfaceAdsorptionInterrupted)
                        {
                            memberConcs.Add(listcomponent_aqueousTotalconcCoupled[component] + listcomponent_adsorbedTotalconcCoupled[component]);
                        }
                        else
                        {
                            memberConcs.Add(listcomponent_aqueousTotalconcCoupled[component]);
                        }
                        memberCoefficients.Add(Convert.ToDouble(coefficientText));
                        memberScaledCoefficients.Add(Convert.ToDouble(coefficientText));
                        memberStoichiometry.Add(Convert.ToDouble(coefficientText));
                        memberIsOxidized.Add(false);
                        // The ratio turns a later total into the free species concentration; a
                        // total of zero or below falls back to 1 so that nothing is divided by
                        // zero.
                        if (listcomponent_aqueousTotalconcCoupled[component] > 0d)
                        {
                            memberActivityRatios.Add(listspecies_equilconc[altSpeciesID[component]] / listcomponent_aqueousTotalconcCoupled[component]);
                        }
                        else
                        {
                            memberActivityRatios.Add(1d);
                        }
                    }
                }
            }

            // The solid itself is added as the last member with stoichiometry 1. It is why the
            // two-member shortcut below means one component plus the solid.
            memberIDs.Add(listspecies_ID[speciesIndex]);
            memberIsSolid.Add(true);
            memberIndices.Add(altIndex);
            memberConcs.Add(listspecies_equilconc[altSpeciesID[altIndex]]);
            memberActivityRatios.Add(1d);
            memberCoefficients.Add(Math.Sign(electronCoefficient));
            memberScaledCoefficients.Add(1d);
            memberStoichiometry.Add(1d);
            // A negative e(-) coefficient puts the solid on the reduced side. Otherwise it goes on
            // the oxidized side and logK changes sign so that the reaction reads in the opposite
            // direction.
            if (electronCoefficient < 0d)
            {
                memberIsOxidized.Add(false);
                hasReduced = true;
            }
            else
            {
                logK = -logK;
                memberIsOxidized.Add(true);
                hasOxidized = true;
            }
            // Each component member whose coefficient has the same sign as the e(-) coefficient is
            // on the reduced side; a zero or opposite sign puts it on the oxidized side. The last
            // member, the solid, keeps the side chosen above.
            for (int i = 0; i < memberCoefficients.Count - 1; i++)
            {
                if (memberScaledCoefficients[i] * electronCoefficient > 0d)
                {
                    memberIsOxidized[i] = false;
                    hasReduced = true;
                }
                else
                {
                    memberIsOxidized[i] = true;
                    hasOxidized = true;
                }
            }
            for (int i = 0; i < protonCoefficients.Count; i++)
            {
                if (protonScaledCoefficients[i] * electronCoefficient > 0d)
                {
                    protonIsOxidized[i] = false;
                }
                else
                {
                    protonIsOxidized[i] = true;
                }
            }
            // pe minus logK is the starting point; the proton terms are then added to it.
            logK = redoxValue_pe - logK;
            // Dividing by the e(-) coefficient expresses the balance per electron. With -2 e(-)
            // and a coefficient of 1, the per-electron value becomes -0.5.
            for (int i = 0; i < memberCoefficients.Count; i++)
            {
                memberCoefficients[i] = memberCoefficients[i] / electronCoefficient;
                memberScaledCoefficients[i] = memberScaledCoefficients[i] / electronCoefficient;
            }
            for (int i = 0; i < protonCoefficients.Count; i++)
            {
                protonCoefficients[i] = protonCoefficients[i] / electronCoefficient;
                // Proton coefficients become magnitudes, since their side is already held in
                // protonIsOxidized.
                protonScaledCoefficients[i] = Math.Abs(protonScaledCoefficients[i] / electronCoefficient);
            }
            for (int i = 0; i < memberIDs.Count; i++)
            {
                memberScaledCoefficients[i] = Math.Abs(memberScaledCoefficients[i]);
                memberStoichiometry[i] = Math.Abs(memberStoichiometry[i]);
            }
            for (int i = 0; i < protonIDs.Count; i++)
            {
                // The guard uses the proton's own concentration, so the logarithm stays defined.
                if (protonIsOxidized[i] && protonConcs[i] > 0d)
                {
                    // An oxidized-side proton raises logK by its per-electron coefficient times
                    // log10 of its aqueous total, and a reduced-side proton lowers it by the same
                    // amount.
                    logK = logK + protonScaledCoefficients[i] * Math.Log10(protonConcs[i]);
                }
                else if (!protonIsOxidized[i] && protonConcs[i] > 0d)
                {
                    logK = logK - protonScaledCoefficients[i] * Math.Log10(protonConcs[i]);
                }
            }
            // positiveUpper becomes the smallest concentration-to-stoichiometry ratio among
            // reduced members, and negativeUpper the same among oxidized members. The solid counts
            // with its current concentration, because solids are not zeroed until after this loop.
            for (int i = 0; i < memberIDs.Count; i++)
            {
                if ((memberConcs[i] / memberStoichiometry[i] < positiveUpper || positiveUpper == -1d) && !memberIsOxidized[i])
                {
                    positiveUpper = memberConcs[i] / memberStoichiometry[i];
                }
                else if ((memberConcs[i] / memberStoichiometry[i] < negativeUpper || negativeUpper == -1d) && memberIsOxidized[i])
                {
                    negativeUpper = memberConcs[i] / memberStoichiometry[i];
                }
                if (memberIndices[i] < listcomponent_ID.Count)
                {
                    if (!surfaceAdsorptionInterrupted)
                    {
                        available = listcomponent_aqueousTotalconcCoupled[memberIndices[i]] + listcomponent_adsorbedTotalconcCoupled[memberIndices[i]];
                    }
                    else
                    {
                        available = listcomponent_aqueousTotalconcCoupled[memberIndices[i]];
                    }
                    available /= Math.Abs(memberStoichiometry[i]);
                }
                else
                {
                    available = memberConcs[i] / Math.Abs(memberStoichiometry[i]);
                }
                if (memberIsOxidized[i])
                {
                    if (available < minOxidizedAvailable || minOxidizedIndex == -1)
                    {
                        minOxidizedIndex = i;
                        minOxidizedAvailable = available;
                        continue;
                    }
                }
                if (!memberIsOxidized[i])
                {
                    if (available < minReducedAvailable || minReducedIndex == -1)
                    {
                        minReducedIndex = i;
                        minReducedAvailable = available;
                    }
                }
            }
            // If both sides have a member with nothing available, no step is possible and nothing
            // is changed.
            if (positiveUpper == 0d && negativeUpper == 0d)
            {
                return;
            }
            // maxLimit is the larger side bound; it later caps the step at one third of that
            // value.
            if (positiveUpper > negativeUpper)
            {
                maxLimit = positiveUpper;
            }
            else
            {
                maxLimit = negativeUpper;
            }
            // Zeroed solid concentrations fail the > 0 tests below, so solids add no log term to
            // the residual.
            for (int i = 0; i < memberIsSolid.Count; i++)
            {
                if (memberIsSolid[i])
                {
                    memberConcs[i] = 0d;
                    solidCount++;
                }
            }
            for (int i = 0; i < memberIDs.Count; i++)
            {
                if (memberIsOxidized[i] && memberConcs[i] > 0d)
                {
                    // Activity coefficients apply to every species other than H(+), OH(-), H2O(0)
                    // and e(-); those four enter with concentration times the activity ratio
                    // alone.
                    if (listspecies_ID[memberIndices[i]] != "H(+)" && listspecies_ID[memberIndices[i]] != "OH(-)" && listspecies_ID[memberIndices[i]] != "H2O(0)" && listspecies_ID[memberIndices[i]] != "e(-)")
                    {
                        residual = residual + memberScaledCoefficients[i] * Math.Log10(memberConcs[i] * memberActivityRatios[i] * listActivityCoefficient[memberIndices[i]]);
                    }
                    else
                    {
                        residual = residual + memberScaledCoefficients[i] * Math.Log10(memberConcs[i] * memberActivityRatios[i]);
                    }
                }
                else if (!memberIsOxidized[i] && memberConcs[i] > 0d)
                {
                    if (listspecies_ID[memberIndices[i]] != "H(+)" && listspecies_ID[memberIndices[i]] != "OH(-)" && listspecies_ID[memberIndices[i]] != "H2O(0)" && listspecies_ID[memberIndices[i]] != "e(-)")
                    {
                        residual = residual - memberScaledCoefficients[i] * Math.Log10(memberConcs[i] * memberActivityRatios[i] * listActivityCoefficient[memberIndices[i]]);
                    }
                    else
                    {
                        residual = residual - memberScaledCoefficients[i] * Math.Log10(memberConcs[i] * memberActivityRatios[i]);
                    }
                }
            }
            // The sign of residual picks the search direction: positive searches negative steps,
            // bounded by negativeUpper, and negative searches positive steps, bounded by
            // positiveUpper. An exact zero leaves delta at 0.
            residual = residual + logK;
            boundaryCase = false;
            // In the two boundary branches, delta is half the bound on the open side and no search
            // follows.
            if (positiveUpper == 0d && !hasReduced)
            {
                delta = -negativeUpper / 2d;
                searchPositive = false;
                boundaryCase = true;
            }
            else if (negativeUpper == 0d && !hasOxidized)
            {
                delta = positiveUpper / 2d;
                searchPositive = true;
                boundaryCase = true;
            }
            else if (residual > 0d)
            {
                delta = -negativeUpper / 2d;
                searchPositive = false;
            }
            else if (residual < 0d)
            {
                delta = positiveUpper / 2d;
                searchPositive = true;
            }
            // With one component plus the solid and equal coefficients, the balance can be solved
            // directly, so no bisection is run.
            if (memberIDs.Count == 2 && memberScaledCoefficients[0] == memberScaledCoefficients[1] && !boundaryCase)
            {
                // residual is reused as a ratio of activities. With per-electron coefficients of 1
                // and logK 2, it is 10^-2 = 0.01.
                residual = Math.Pow(10d, -logK / memberScaledCoefficients[0]);
                // This branch is taken when the component is not a solid. Because the last member
                // is always flagged as a solid, the other branches are reached only when the
                // component itself is a solid or liquid.
                if (memberIsSolid[1] && !memberIsSolid[0])
                {
                    if (memberIsOxidized[0])
                    {
                        residual = residual * memberActivityRatios[1] / memberActivityRatios[0];
                        if (listspecies_ID[memberIndices[0]] != "H(+)" && listspecies_ID[memberIndices[0]] != "OH(-)" && listspecies_ID[memberIndices[0]] != "H2O(0)" && listspecies_ID[memberIndices[0]] != "e(-)")
                        {
                            // The step brings the component's activity to the target ratio. With
                            // ratio 0.01, activity ratios of 1, a concentration of 0.05, an
                            // activity coefficient of 1 and stoichiometry 1, delta is (0.01 -
                            // 0.05) / 1 = -0.04.
                            delta = (residual - memberConcs[0] * listActivityCoefficient[memberIndices[0]]) / memberStoichiometry[0];
                        }
                        else
                        {
                            delta = (residual - memberConcs[0]) / memberStoichiometry[0];
                        }
                    }
                    else
                    {
                        residual = residual * memberActivityRatios[0] / memberActivityRatios[1];
                        if (listspecies_ID[memberIndices[0]] != "H(+)" && listspecies_ID[memberIndices[0]] != "OH(-)" && listspecies_ID[memberIndices[0]] != "H2O(0)" && listspecies_ID[memberIndices[0]] != "e(-)")
                        {
                            // With the component on the reduced side, the target ratio is
                            // inverted, which gives (ratio × activity − 1) / (ratio ×
                            // stoichiometry).
                            delta = (residual * memberConcs[0] * listActivityCoefficient[memberIndices[0]] - 1d) / (residual * memberStoichiometry[0]);
                        }
                        else
                        {
                            delta = (residual * memberConcs[0] - 1d) / (residual * memberStoichiometry[0]);
                        }
                    }
                }
                else if (memberIsOxidized[0])
                {
                    residual = residual * memberActivityRatios[1] / memberActivityRatios[0];
                    if (listspecies_ID[memberIndices[1]] != "H(+)" && listspecies_ID[memberIndices[1]] != "OH(-)" && listspecies_ID[memberIndices[1]] != "H2O(0)" && listspecies_ID[memberIndices[1]] != "e(-)")
                    {
                        delta = (residual * memberConcs[1] * listActivityCoefficient[memberIndices[1]] - memberConcs[0] * listActivityCoefficient[memberIndices[0]]) / (memberStoichiometry[0] + residual * memberStoichiometry[1]);
                    }
                    else
                    {
                        delta = (residual * memberConcs[1] - memberConcs[0]) / (memberStoichiometry[0] + residual * memberStoichiometry[1]);
                    }
                }
                else
                {
                    residual = residual * memberActivityRatios[0] / memberActivityRatios[1];
                    if (listspecies_ID[memberIndices[1]] != "H(+)" && listspecies_ID[memberIndices[1]] != "OH(-)" && listspecies_ID[memberIndices[1]] != "H2O(0)" && listspecies_ID[memberIndices[1]] != "e(-)")
                    {
                        delta = (residual * memberConcs[0] * listActivityCoefficient[memberIndices[0]] - memberConcs[1] * listActivityCoefficient[memberIndices[1]]) / (memberStoichiometry[1] + residual * memberStoichiometry[0]);
                    }
                    else
                    {
                        delta = (residual * memberConcs[0] - memberConcs[1]) / (memberStoichiometry[1] + residual * memberStoichiometry[0]);
                    }
                }
                // A direct step that reaches the bound on its side is cut to 99% of that bound, so
                // no member is driven to zero or below.
                if (searchPositive && positiveUpper > 0d)
                {
                    if (Math.Abs(delta) >= positiveUpper)
                    {
                        delta = 0.99 * positiveUpper;
                        canFreeze = false;
                    }
                }
                else if (!searchPositive && negativeUpper > 0d && Math.Abs(delta) >= negativeUpper)
                {
                    delta = -0.99 * negativeUpper;
                    canFreeze = false;
                }
            }
            else if (!boundaryCase)
            {
                iterations = 1;
                // Bisection runs at most 500 times on the absolute residual. The first test uses
                // the starting residual, so an exact zero skips the loop.
                while (Math.Abs(residual) > 1E-09 && iterations < 500)
                {
                    residual = logK;
                    for (int i = 0; i < memberIDs.Count; i++)
                    {
                        if (listspecies_ID[memberIndices[i]] != "H(+)" && listspecies_ID[memberIndices[i]] != "OH(-)" && listspecies_ID[memberIndices[i]] != "H2O(0)" && listspecies_ID[memberIndices[i]] != "e(-)")
                        {
                            // A member is left out when its adjusted amount would not be positive,
                            // which keeps each logarithm defined while the bracket is still wide.
                            if (memberIsOxidized[i] && memberConcs[i] * listActivityCoefficient[memberIndices[i]] + delta * memberStoichiometry[i] > 0d && !memberIsSolid[i])
                            {
                                residual = residual + memberScaledCoefficients[i] * Math.Log10((memberConcs[i] * listActivityCoefficient[memberIndices[i]] + delta * memberStoichiometry[i]) * memberActivityRatios[i]);
                            }
                            else if (!memberIsOxidized[i] && memberConcs[i] * listActivityCoefficient[memberIndices[i]] - delta * memberStoichiometry[i] > 0d && !memberIsSolid[i])
                            {
                                residual = residual - memberScaledCoefficients[i] * Math.Log10((memberConcs[i] * listActivityCoefficient[memberIndices[i]] - delta * memberStoichiometry[i]) * memberActivityRatios[i]);
                            }
                        }
                        else if (memberIsOxidized[i] && memberConcs[i] + delta * memberStoichiometry[i] > 0d && !memberIsSolid[i])
                        {
                            residual = residual + memberScaledCoefficients[i] * Math.Log10((memberConcs[i] + delta * memberStoichiometry[i]) * memberActivityRatios[i]);
                        }
                        else if (!memberIsOxidized[i] && memberConcs[i] - delta * memberStoichiometry[i] > 0d && !memberIsSolid[i])
                        {
                            residual = residual - memberScaledCoefficients[i] * Math.Log10((memberConcs[i] - delta * memberStoichiometry[i]) * memberActivityRatios[i]);
                        }
                    }
                    // When a bracket has closed to a single point, the result is not trusted
                    // enough to freeze components.
                    if (positiveUpper == positiveLower && searchPositive != false || negativeUpper == negativeLower && !searchPositive)
                    {
                        canFreeze = false;
                    }
                    // In a positive search, a positive residual shrinks the upper end of the
                    // bracket and a negative one raises the lower end. For example, an upper end
                    // of 0.1 and a lower end of 0 give a step of 0.05, and a positive residual
                    // there moves the next step to 0.025.
                    if (residual > 0d && searchPositive != false)
                    {
                        positiveUpper = Math.Abs(delta);
                        delta = (positiveUpper + positiveLower) / 2d;
                    }
                    else if (residual < 0d && searchPositive != false)
                    {
                        positiveLower = Math.Abs(delta);
                        delta = (positiveUpper + positiveLower) / 2d;
                    }
                    else if (residual < 0d && !searchPositive)
                    {
                        // A negative search mirrors this on magnitudes and keeps delta negative.
                        negativeUpper = Math.Abs(delta);
                        delta = -(negativeUpper + negativeLower) / 2d;
                    }
                    else if (residual > 0d && !searchPositive)
                    {
                        negativeLower = Math.Abs(delta);
                        delta = -(negativeUpper + negativeLower) / 2d;
                    }
                    iterations++;
                }
                // A search that stops at the iteration cap or short of the 1E-09 tolerance still
                // applies its last midpoint, but it cannot freeze components.
                if (Math.Abs(residual) > 1E-09 || iterations >= 500)
                {
                    canFreeze = false;
                }
            }
            // Iterations are added to the solids loop counter, which SolvesolidlogSI writes into
            // each logSI row.
            loopcounterSolids = loopcounterSolids + iterations;
            // A finite solid moves by at most a third of maxLimit per call. With maxLimit 0.03, a
            // step of 0.02 is cut to 0.01.
            if (Math.Abs(delta) > maxLimit / 3d && !listspecies_concIsInfinite[speciesIndex])
            {
                delta = Math.Sign(delta) * maxLimit / 3d;
                canFreeze = false;
            }
            // A step that would leave the solid at almost nothing is replaced by removing its
            // whole stored concentration.
            if (delta < 0d && listspecies_equilconc[altSpeciesID[speciesIndex]] + delta < 1E-20 && !listspecies_concIsInfinite[speciesIndex])
            {
                delta = -listspecies_equilconc[speciesIndex];
                canFreeze = false;
            }
            else if (!listspecies_concIsInfinite[speciesIndex])
            {
                // These six values are the last entries of the solid's concentration history,
                // reached through its crosslisting index.
                valueA = ((List<double>)listRedoxsolids_concHistory[listsolids_allCrosslistingRedox[speciesIndex]])[0];
                valueB = ((List<double>)listRedoxsolids_concHistory[listsolids_allCrosslistingRedox[speciesIndex]])[1];
                valueC = ((List<double>)listRedoxsolids_concHistory[listsolids_allCrosslistingRedox[speciesIndex]])[2];
                valueD = ((List<double>)listRedoxsolids_concHistory[listsolids_allCrosslistingRedox[speciesIndex]])[3];
                valueE = ((List<double>)listRedoxsolids_concHistory[listsolids_allCrosslistingRedox[speciesIndex]])[4];
                valueF = ((List<double>)listRedoxsolids_concHistory[listsolids_allCrosslistingRedox[speciesIndex]])[5];
                // If the history falls strictly at every entry and delta is still negative, half
                // of the solid is removed at once instead of taking another small step.
                if (delta < 0d && valueF < valueE && valueE < valueD && valueD < valueC && valueC < valueB && valueB < valueA)
                {
                    delta = -listspecies_equilconc[speciesIndex] / 2d;
                    canFreeze = false;
                }
            }
            if (delta != 0d)
            {
                // Coupled redox solids are settled first. If either solid is flagged infinite, the
                // infinite flag moves to the solid that is growing and the loop stops.
                for (int i = 0; i < ((List<int>)listspecies_redoxSolidsCoupled[speciesIndex]).Count; i++)
                {
                    altIndex = ((List<int>)listspecies_redoxSolidsCoupled[speciesIndex])[i];
                    valueF = listspecies_equilconc[altIndex];
                    if (valueF > 0d || listspecies_concIsInfinite[altIndex])
                    {
                        if (delta < 0d)
                        {
                            // When dissolving against an infinite partner, this solid is emptied
                            // and the partner is unblocked and made infinite.
                            if (listspecies_concIsInfinite[speciesIndex] || listspecies_concIsInfinite[altIndex])
                            {
                                delta = -listspecies_equilconc[speciesIndex];
                                listspecies_concIsInfinite[speciesIndex] = false;
                                listspecies_equilconc[speciesIndex] = 0d;
                                listspecies_concIsInfinite[altIndex] = true;
                                listspecies_barredFromPpt[altIndex] = false;
                                listspecies_redoxSolidsBlocked[altIndex] = false;
                                break;
                            }
                            else
                            {
                                // Otherwise the whole solid dissolves and its partner is
                                // unblocked. After more than 10 loops, this solid is also blocked
                                // and zeroed, including its old concentration.
                                delta = -listspecies_equilconc[speciesIndex];
                                listspecies_barredFromPpt[altIndex] = false;
                                listspecies_redoxSolidsBlocked[altIndex] = false;
                                if (loopcounter - loopcounterOffset > 10)
                                {
                                    listspecies_redoxSolidsBlocked[speciesIndex] = true;
                                    listspecies_equilconc[speciesIndex] = 0d;
                                    listspecies_equilconcOld[speciesIndex] = 0d;
                                }
                            }
                        }
                        else if (delta > 0d)
                        {
                            // A growing solid takes over the infinite flag from a present partner.
                            // The partner is then zeroed, barred from precipitating and blocked.
                            if (listspecies_concIsInfinite[speciesIndex] || listspecies_concIsInfinite[altIndex])
                            {
                                listspecies_concIsInfinite[altIndex] = false;
                                listspecies_concIsInfinite[speciesIndex] = true;
                                listspecies_equilconc[altIndex] = 0d;
                                listspecies_barredFromPpt[altIndex] = true;
                                listspecies_redoxSolidsBlocked[altIndex] = true;
                                break;
                            }
                            else
                            {
                                // With finite amounts, the partner's concentration, divided by its
                                // coupling multiplier, is moved into this solid.
                                listspecies_equilconc[speciesIndex] = listspecies_equilconc[speciesIndex] + listspecies_equilconc[altIndex] / ((List<double>)listspecies_redoxSolidsCoupledMultiplier[speciesIndex])[i];
                                listspecies_equilconc[altIndex] = 0d;
                                listspecies_barredFromPpt[altIndex] = true;
                                listspecies_redoxSolidsBlocked[altIndex] = true;
                            }
                        }
                        canFreeze = false;
                    }
                }
                // Each member is shifted by delta times its absolute stoichiometry, whichever side
                // it is on.
                for (int i = 0; i < memberIDs.Count; i++)
                {
                    change = delta * memberStoichiometry[i];
                    // Solid-phase totals and the redox edit record change only while the solid is
                    // finite.
                    if (memberIndices[i] < listcomponent_ID.Count && !listspecies_concIsInfinite[speciesIndex])
                    {
                        listcomponent_solidsTotalconc[memberIndices[i]] += change;
                        listcomponent_redoxSolidsConcEdit[memberIndices[i]] += change;
                    }
                    if (memberIndices[i] < listcomponent_ID.Count)
                    {
                        // Aqueous totals fall by the same amount, and the side-specific tally
                        // records where the amount went.
                        listcomponent_aqueousTotalconc[memberIndices[i]] -= change;
                        listcomponent_aqueousTotalconcCoupled[memberIndices[i]] -= change;
                        if (!memberIsOxidized[i])
                        {
                            listcomponent_concInOtherReducedSpecies[memberIndices[i]] += change;
                        }
                        else
                        {
                            listcomponent_concInOtherOxidizedSpecies[memberIndices[i]] += change;
                        }
                        // The free concentration is reduced only if it stays positive; otherwise
                        // it is left as it was.
                        if (listspecies_equilconc[altSpeciesID[memberIndices[i]]] - change > 0d)
                        {
                            listspecies_equilconc[altSpeciesID[memberIndices[i]]] -= change;
                        }
                        // If the component was already frozen by a solid, every component linked
                        // to it by a nonzero multiplier is unfrozen, so that it can respond to
                        // this change.
                        if (listcomponent_equilconcisFrozenS[memberIndices[i]])
                        {
                            for (int j = 0; j < ((List<double>)listcomponent_listofSpeciesMultiplier[memberIndices[i]]).Count; j++)
                            {
                                valueA = ((List<double>)listcomponent_listofSpeciesMultiplier[memberIndices[i]])[j];
                                if (valueA != 0d)
                                {
                                    listcomponent_equilconcisFrozenS[j] = false;
                                }
                            }
                        }
                        // The frozen flag is set only after a step that passed every check above.
                        if (canFreeze)
                        {
                            listcomponent_equilconcisFrozenS[memberIndices[i]] = true;
                        }
                        // Linked components with a positive multiplier get this component's new
                        // coupled total times that multiplier.
                        for (int j = 0; j < ((List<double>)listcomponent_listofSpeciesMultiplier[memberIndices[i]]).Count; j++)
                        {
                            valueA = ((List<double>)listcomponent_listofSpeciesMultiplier[memberIndices[i]])[j];
                            if (valueA > 0d && j != memberIndices[i])
                            {
                                listcomponent_aqueousTotalconcCoupled[j] = listcomponent_aqueousTotalconcCoupled[memberIndices[i]] * valueA;
                            }
                        }
                    }
                    else if (memberIsSolid[i] && !listspecies_concIsInfinite[speciesIndex])
                    {
                        if (listspecies_equilconc[altSpeciesID[memberIndices[i]]] + change >= 0d)
                        {
                            listspecies_equilconc[altSpeciesID[memberIndices[i]]] = listspecies_equilconc[altSpeciesID[memberIndices[i]]] + change;
                        }
                        else
                        {
                            listspecies_equilconc[altSpeciesID[memberIndices[i]]] = 0d;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Brings the gas phase to saturated water vapour. With a free total pressure, the pressure
        /// is recomputed from the gas amounts; with a fixed total pressure, the volume is rescaled
        /// instead.
        /// </summary>
        private void Solvedatagrid_H2Ogas()
        {
            // An infinite gas volume leaves water vapour to Solvedatagrid_gasesInfiniteVolume.
            if (gasVolumeIsInfinite)
            {
                return;
            }
            if (!gastotalPressureIsFixed)
            {
                // The exact equality test means that a second call after saturation returns with
                // nothing changed.
                if (listspecies_gasPartialPressure[H2OspeciesIDnum] == ControlCenter.saturatedH2OPartialPressure)
                {
                    return;
                }
                double totalGasConc = 0d;
                // A gas volume of zero or less holds no vapour, so the pressure is set to zero.
                if (gasVolumevalue > 0d)
                {
                    listspecies_gasPartialPressure[H2OspeciesIDnum] = ControlCenter.saturatedH2OPartialPressure;
                }
                else
                {
                    listspecies_gasPartialPressure[H2OspeciesIDnum] = 0d;
                }
                totalGasConc = 0d;
                // Total moles of gas are all component gas totals plus the inert gas.
                for (int i = 0; i < listcomponent_ID.Count; i++)
                {
                    totalGasConc = totalGasConc + listcomponent_gasesTotalconc[i];
                }
                totalGasConc = totalGasConc + gasInertConc;
                if (gasVolumevalue > 0d)
                {
                    // The ideal-gas pressure of the dry gas, plus the saturated vapour pressure,
                    // gives the new total pressure.
                    gastotalPressure = totalGasConc * gasRTvalue / gasVolumevalue + ControlCenter.saturatedH2OPartialPressure;
                }
                else
                {
                    gastotalPressure = 0d;
                }
                // Water vapour amount is its partial pressure times the volume divided by RT.
                listspecies_equilconc[altSpeciesID[H2OspeciesIDnum]] = listspecies_gasPartialPressure[H2OspeciesIDnum] * gasVolumevalue / gasRTvalue;
                return;
            }
            else if (gastotalPressureIsFixed)
            {
                double oldVolume = gasVolumevalue;
                double newVolume = gasVolumevalue;
                // The dry gas keeps its moles at fixed total pressure, so the volume scales with
                // the ratio of old to new dry pressure.
                double oldDryPressure = gastotalPressure - listspecies_gasPartialPressure[H2OspeciesIDnum];
                listspecies_gasPartialPressure[H2OspeciesIDnum] = ControlCenter.saturatedH2OPartialPressure;
                double newDryPressure = gastotalPressure - listspecies_gasPartialPressure[H2OspeciesIDnum];
                // A dry pressure of zero or below on either side collapses the volume to zero.
                if (newDryPressure <= 0d)
                {
                    newVolume = 0d;
                }
                else if (oldDryPressure <= 0d)
                {
                    newVolume = 0d;
                }
                else
                {
                    // For example, a total pressure of 1, an old water pressure of 0, a saturated
                    // pressure of 0.03 and a volume of 10 give dry pressures of 1 and 0.97, so the
                    // new volume is about 10.31.
                    newVolume = oldVolume * oldDryPressure / newDryPressure;
                }
                gasVolumevalue = newVolume;
                listspecies_equilconc[altSpeciesID[H2OspeciesIDnum]] = listspecies_gasPartialPressure[H2OspeciesIDnum] * gasVolumevalue / gasRTvalue;
                // Every other partial pressure scales by old volume over new volume; in the
                // example above, 0.5 becomes about 0.485. Each of them drops to zero if either
                // volume is zero.
                for (int i = 0; i < listspecies_gasPartialPressure.Count; i++)
                {
                    if (i != H2OspeciesIDnum)
                    {
                        if (newVolume == 0d || oldVolume == 0d)
                        {
                            listspecies_gasPartialPressure[i] = 0d;
                        }
                        else
                        {
                            listspecies_gasPartialPressure[i] = listspecies_gasPartialPressure[i] * oldVolume / newVolume;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each component linked to a gas species, fixes the component's free concentration at
        /// the value set by the gas partial pressure and the gas reaction constant, and rescales
        /// its coupled totals to match.
        /// </summary>
        private void Solvedatagrid_gasesInfiniteVolume()
        {
            // The previous water concentration is saved before any changes, so the solver can
            // compare old and new values.
            listspecies_equilconcOld[altSpeciesID[H2OspeciesIDnum]] = listspecies_equilconc[altSpeciesID[H2OspeciesIDnum]];
            string coefficientText;
            double aqueousActivity;
            double factor;
            double multiplier;
            double ratio;
            string componentID;
            double coefficient;
            double activity;
            int component = 0;
            for (; component < listcomponent_ID.Count; component++)
            {
                componentID = listcomponent_ID[component];
                // H(+), OH(-), H2O(0) and e(-) are skipped as gas-linked components.
                if (componentID != "H(+)" && componentID != "OH(-)" && componentID != "H2O(0)" && componentID != "e(-)")
                {
                    if (listcomponent_useAds[component] || listcomponent_usedb[component])
                    {
                        // A value of -1 in listcomponent_useGas means that no gas species is
                        // linked to the component.
                        if (listcomponent_useGas[component] > -1)
                        {
                            int gasSpecies = listcomponent_useGas[component];
                            listspecies_equilconcOld[altSpeciesID[gasSpecies]] = listspecies_equilconc[altSpeciesID[gasSpecies]];
                            coefficientText = speciesXcomponent[gasSpecies, listcomponent_ID.Count];
                            // factor becomes 10 raised to the scaled constant. A stored -1.5 with
                            // multiplier 1 gives 10^-1.5, about 0.0316.
                            factor = -Convert.ToDouble(coefficientText) * pKmultiplier[gasSpecies];
                            factor = Math.Pow(10d, -factor);
                            // Every other used component in the gas reaction divides factor by its
                            // activity raised to its coefficient, which leaves only this
                            // component's activity to solve for.
                            for (int other = 0; other < listcomponent_ID.Count; other++)
                            {
                                if (listcomponent_useAds[other] || listcomponent_usedb[other])
                                {
                                    coefficientText = speciesXcomponent[gasSpecies, other];
                                    if (coefficientText != "0" && other != component)
                                    {
                                        coefficient = Convert.ToDouble(coefficientText);
                                        if (listspecies_ID[other] != "H(+)" && listspecies_ID[other] != "OH(-)" && listspecies_ID[other] != "H2O(0)" && listspecies_ID[other] != "e(-)")
                                        {
                                            activity = listspecies_equilconc[altSpeciesID[other]] * listActivityCoefficient[other];
                                        }
                                        else
                                        {
                                            activity = listspecies_equilconc[altSpeciesID[other]];
                                        }
                                        // Coefficients written as "1" or "-1" take a plain divide
                                        // or multiply instead of a power.
                                        if (coefficientText == "1")
                                        {
                                            factor = factor / activity;
                                        }
                                        else if (coefficientText == "-1")
                                        {
                                            factor = factor * activity;
                                        }
                                        else
                                        {
                                            factor = factor * Math.Pow(activity, -coefficient);
                                        }
                                    }
                                }
                            }
                            // With factor 0.0316 and a partial pressure of 0.01, the pinned value
                            // is about 3.16E-4.
                            aqueousActivity = factor * listspecies_gasPartialPressure[gasSpecies];
                            // If the component had a positive concentration, its coupled total is
                            // scaled by the same ratio as the concentration; otherwise the pinned
                            // value is written directly.
                            if (listspecies_equilconc[altSpeciesID[component]] > 0d)
                            {
                                ratio = aqueousActivity / listspecies_equilconc[altSpeciesID[component]];
                                listcomponent_aqueousTotalconcCoupled[component] = listcomponent_aqueousTotalconcCoupled[component] * ratio;
                            }
                            else if (listcomponent_aqueousTotalconcCoupled[component] != aqueousActivity)
                            {
                                listcomponent_aqueousTotalconcCoupled[component] = aqueousActivity;
                            }
                            listspecies_equilconc[altSpeciesID[component]] = aqueousActivity;
                            // The gas-frozen flag is set at the component's concentration index,
                            // so other solver steps can see that the gas holds it.
                            listcomponent_equilconcisFrozenG[altSpeciesID[component]] = true;
                            // With redox possible, linked components receive this coupled total
                            // times their positive multipliers.
                            if (redoxCanExist)
                            {
                                for (int j = 0; j < ((List<double>)listcomponent_listofSpeciesMultiplier[component]).Count; j++)
                                {
                                    multiplier = ((List<double>)listcomponent_listofSpeciesMultiplier[component])[j];
                                    if (multiplier > 0d && j != component)
                                    {
                                        listcomponent_aqueousTotalconcCoupled[j] = listcomponent_aqueousTotalconcCoupled[component] * multiplier;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row to listspecies_logSI holding a saturation index string for each species,
        /// in species order, followed by a loop-counter stamp. Entries are "0" for anything that is
        /// not a used solid or liquid, and "-infinity" when a needed activity is zero or below.
        /// </summary>
        private void SolvesolidlogSI()
        {
            double logIAP;
            string componentID;
            string coefficientText;
            double coefficient;
            double activity = 0d;
            double logSI;
            int electronIndex = 0;
            double electronCoefficient;
            int row;
            string counterText;
            // The e(-) column is found once; if redox cannot exist, or no e(-) column is found,
            // index 0 is used.
            if (redoxCanExist)
            {
                for (int i = 0; i < listcomponent_ID.Count; i++)
                {
                    if (listcomponent_ID[i] == "e(-)")
                    {
                        electronIndex = i;
                        break;
                    }
                }
            }
            // Each call adds one row, and its index is the one written to below.
            listspecies_logSI.Add(new List<string>());
            row = listspecies_logSI.Count - 1;
            for (int species = 0; species < listspecies_ID.Count; species++)
            {
                logIAP = 0d;
                // Only species named as solids or liquids in use get a computed index; the others
                // fall through to "0".
                if (listspecies_ID[species].EndsWith("(s)") || listspecies_ID[species].EndsWith("(ℓ)"))
                {
                    if (listspecies_usedb[species])
                    {
                        double logK = Convert.ToDouble(speciesXcomponent[species, listcomponent_ID.Count]) * pKmultiplier[species];
                        if (listspecies_redoxRxn[species])
                        {
                            electronCoefficient = Convert.ToDouble(speciesXcomponent[species, electronIndex]);
                            logK = (logK - redoxValue_pe * pKmultiplier[species]) * electronCoefficient;
                        }
                        for (int component = 0; component < listcomponent_ID.Count; component++)
                        {
                            if (listcomponent_useAds[component] || listcomponent_usedb[component])
                            {
                                componentID = listcomponent_ID[component];
                                coefficientText = speciesXcomponent[species, component];
                                // The species' own column and the e(-) column are left out of the
                                // ion activity product.
                                if (coefficientText != "0" && component != species && componentID != "e(-)")
                                {
                                    coefficient = Convert.ToDouble(coefficientText);
                                    activity = listspecies_equilconc[altSpeciesID[component]];
                                    // Activity coefficients apply to every component except H(+),
                                    // OH(-) and H2O(0).
                                    if (componentID != "H(+)" && componentID != "OH(-)" && componentID != "H2O(0)" && componentID != "e(-)")
                                    {
                                        activity = activity * listActivityCoefficient[component];
                                    }
                                    // For a solid flagged infinite, a missing activity with a
                                    // positive coefficient is seeded with the coefficient's value,
                                    // and that value is also written back as the component's
                                    // concentration.
                                    if (activity <= 0d && listspecies_concIsInfinite[altSpeciesID[species]])
                                    {
                                        if (coefficient > 0d)
                                        {
                                            activity = coefficient;
                                            listspecies_equilconc[altSpeciesID[component]] = coefficient;
                                        }
                                    }
                                    else if (activity <= 0d)
                                    {
                                        break;
                                    }
                                    logIAP = logIAP + coefficient * Math.Log10(activity);
                                }
                            }
                        }
                        // logSI is log10 of the ion activity product minus the constant.
                        logSI = logIAP - logK;
                        if (activity <= 0d)
                        {
                            ((List<string>)listspecies_logSI[row]).Add("-infinity");
                        }
                        else
                        {
                            ((List<string>)listspecies_logSI[row]).Add(logSI.ToString());
                        }
                        continue;
                    }
                }
                ((List<string>)listspecies_logSI[row]).Add("0");
            }
            // The last entry stamps the row with the main, generic and solids loop counters,
            // joined by dots.
            counterText = loopcounter.ToString() + "." + loopcounterGeneric.ToString() + "." + loopcounterSolids.ToString();
            ((List<string>)listspecies_logSI[row]).Add(counterText);
        }

        /// <summary>
        /// Replots the mass-balance chart when the auto-zoom box changes, unless ignoreedits is
        /// set.
        /// </summary>
        private void CkBxChargeBalance_autoZoomIn_CheckedChanged(object sender, EventArgs e)
        {
            if (!ignoreedits)
            {
                PlotODMassBalancegrid();
            }
        }
    }
}
