/*
 * Updates state during an iterative equilibrium fit, and all of it is shared through fields on
 * this form. UpdateLoopAnalysisResults appends the ppH value to a history, carries each
 * component's last total forward, and records the species with the largest percentage change while
 * the run is unconverged. RefreshMassBalanceValues re-sums each component across aqueous, solid,
 * gas and adsorbed species from current equilibrium concentrations, then adds coupled redox
 * contributions. GetIonicStrengthValue sets ionic strength and then always calls
 * GetActivityCoefValue, so coefficients track the newest value. CheckForEscKey polls key code 27
 * and sets a sticky stop flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    /// <summary>
    /// Provides a <see cref="Form"/> in which <see cref="SyroZo"/> interacts with the user.
    /// </summary>
    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appends one step to two histories. Component totals are always extended, but the
        /// speciation grid and max-change rows are added only when either convergence flag is
        /// false.
        /// </summary>
        private void UpdateLoopAnalysisResults(bool convergenceDone, bool convergenceMassBalanceDone, double ppH, int pHincrementcounter)
        {
            (listcomponent_totalconcOriginal[0] as List<string>).Add(ppH.ToString());
            for (int c = 0; c < listcomponent_ID.Count; c++) //repeat the last stored concentration of each component
            {
                if (listcomponent_ID[c] != "H(+)" && listcomponent_ID[c] != "OH(-)" && listcomponent_ID[c] != "e(-)")
                {
                    // A component with an empty history is not padded, so its row can end up
                    // shorter than the ppH row.
                    int lastLocation = (listcomponent_totalconcOriginal[c + 1] as List<string>).Count;
                    if (lastLocation > 0)
                    {
                        string priorValue = (listcomponent_totalconcOriginal[c + 1] as List<string>)[lastLocation - 1];
                        (listcomponent_totalconcOriginal[c + 1] as List<string>).Add(priorValue);
                    }                    
                }
            }

            // When both flags are true nothing more is recorded for this step.
            if (!convergenceDone || !convergenceMassBalanceDone)
            {
                AddtotheSpeciationDataGrid(ppH, true, pHincrementcounter, false, true);
                int index = -1;
                // Starting at -1 means the first eligible species, whose percentage is always at
                // least 0, is taken at once; the strict > keeps the earliest species among ties.
                // index stays -1 only when every species is excluded by the filter.
                double maxValue = -1;
                for (int i = 0; i < listspecies_ID.Count; i++)
                {
                    if (listspecies_ID[i] != "H(+)" && listspecies_ID[i] != "OH(-)" && listspecies_ID[i] != "H2O(0)" && listspecies_ID[i] != "e(-)")
                    {
                        // Both concentrations are read through altSpeciesID, so the comparison
                        // uses the mapped index rather than i itself.
                        double originalVal = listspecies_equilconcOld[altSpeciesID[i]];
                        double optValue = listspecies_equilconc[altSpeciesID[i]];
                        double percentDC;
                        // Example: old 2.0 and new 2.5 give |100 × 0.5 / 2.0| = 25. An old value
                        // of zero reports 0 instead of dividing by zero.
                        if (originalVal != 0)
                        {
                            percentDC = Math.Abs(100 * (optValue - originalVal) / originalVal);
                        }
                        else
                        {
                            percentDC = 0;
                        }
                        if (percentDC > maxValue)
                        {
                            maxValue = percentDC;
                            index = i;
                        }
                    }
                }
                // A row is added on every unconverged call, left empty when no species qualified,
                // so the row count matches the number of such calls.
                speciationgrid_maxPercentdc.Add(new List<string>());
                if (index > -1)
                {
                    (speciationgrid_maxPercentdc[speciationgrid_maxPercentdc.Count - 1] as List<string>).Add(listspecies_ID[index]);
                    (speciationgrid_maxPercentdc[speciationgrid_maxPercentdc.Count - 1] as List<string>).Add(maxValue.ToString());
                }
            }
        }

        /// <summary>
        /// Rebuilds per-component totals by phase from listspecies_equilconc in two passes. The
        /// first pass sums non-redox species and redox solids per component; the second adds
        /// contributions from each component's reduced and oxidized species lists into the Coupled
        /// totals, which read the first-pass values.
        /// </summary>
        private void RefreshMassBalanceValues()
        {
            double aqueousConc;
            double solutionConc;
            double gasConc;
            double reducedSpeciesConc;
            double adsorbedConc;
            string currentSpecies;
            string currentComponent;
            double quantityOfComponent;
            int reducedOrOxidizedSpeciesNumber;
            //adjust total concentration values due to species distribution changes.
            for (int h = 0; h < listcomponent_ID.Count; h++)  //component
            {
                aqueousConc = 0;
                solutionConc = 0;
                gasConc = 0;
                reducedSpeciesConc = 0;
                adsorbedConc = 0;

                currentComponent = listcomponent_ID[h];

                // Components that are filtered out or have listcomponent_usedb false are not
                // written, so they keep whatever totals they held before.
                if (currentComponent != "H(+)" && currentComponent != "OH(-)" && currentComponent != "e(-)" && currentComponent != "H2O(0)" && listcomponent_usedb[h])
                {

                    for (int j = 0; j < listspecies_ID.Count; j++) //individual chemical specie.
                    {
                        // Only species whose altSpeciesID entry points back to themselves are
                        // summed.
                        if (j == altSpeciesID[j])
                        {
                            currentSpecies = listspecies_ID[j];
                            // The stoichiometric count weights each concentration; zero or
                            // negative entries are skipped. Example: a count of 2 with equilconc
                            // 0.001 adds 0.002.
                            quantityOfComponent = Convert.ToDouble(speciesXcomponent[j, h]);
                            if (quantityOfComponent > 0)
                            {
                                if (!listspecies_redoxRxn[j])  //skip redox
                                {
                                    if (currentSpecies.EndsWith("(g)") && gasVolumeIsInfinite)  //we should already know what is in an infinite gas off the start, but need to update some lists
                                    {
                                        // An infinite gas only sets the flag and adds nothing to
                                        // gasConc.
                                        listcomponent_presentInInfiniteGases[h] = true;
                                    }
                                    else if (currentSpecies.EndsWith("(g)"))
                                    {
                                        gasConc = gasConc + listspecies_equilconc[j] * quantityOfComponent;                                        
                                    }
                                    else
                                    {
                                        //check for infinite solids (excluding those that can equilibrate in a redox reaction).
                                        if (currentSpecies.EndsWith("(s)") || currentSpecies.EndsWith("(ℓ)"))
                                        {
                                            if (listspecies_concIsInfinite[j]) //if it is an infinite species then skip it.
                                            {
                                                listcomponent_presentInInfiniteSolids[h] = true;
                                                // continue moves to the next species, so an infinite
                                                // solid or liquid is kept out of solutionConc.
                                                continue;
                                            }
                                        }
                                        // Non-infinite solids and liquids go to solutionConc; what
                                        // remains is split between surface species and aqueous
                                        // species.
                                        if (currentSpecies.EndsWith("(s)") || currentSpecies.EndsWith("(ℓ)"))
                                        {
                                            solutionConc = solutionConc + listspecies_equilconc[j] * quantityOfComponent;
                                        }
                                        else
                                            if (listspecies_surfaceSpecies[j])
                                            {
                                                // careful when using adsorbed in verbose output, temporary decision to add to separate adsorbed count.
                                                adsorbedConc = adsorbedConc + listspecies_equilconc[j] * quantityOfComponent;
                                            }
                                            else
                                            {
                                                aqueousConc = aqueousConc + listspecies_equilconc[j] * quantityOfComponent;
                                            }
                                    }
                                }
                                else
                                {
                                    // Redox species are counted here only when solid or liquid,
                                    // and infinite ones are included; their aqueous, gas and
                                    // surface shares are handled in the second pass.
                                    if (currentSpecies.EndsWith("(s)") || currentSpecies.EndsWith("(ℓ)"))
                                    {
                                        //we DO NOT CHECK FOR INFINITE CONCENTRATION HERE, some infinite species need to be evaluated as equilibrium values to calc mass balance
                                        reducedSpeciesConc = reducedSpeciesConc + listspecies_equilconc[j] * quantityOfComponent;
                                    }
                                }
                            }
                        }
                    }
                    //update the current value of the component in mass balance table.
                    listcomponent_aqueousTotalconc[h] = aqueousConc;
                    // The solids total includes redox solids, while the next line keeps the redox
                    // part on its own as well.
                    listcomponent_solidsTotalconc[h] = solutionConc + reducedSpeciesConc; //non-redox inputted solids
                    listcomponent_redoxSolidsConcEdit[h] = reducedSpeciesConc; //extra parts not in ControlCenter.gridWData
                    listcomponent_gasesTotalconc[h] = gasConc;
                    listcomponent_adsorbedTotalconc[h] = adsorbedConc;
                }
            }

            //second half of the above loop, with update of coupled species concentrations
            if (redoxCanExist)
            {
                // Loops over the entries of listcomponent_listofREDUCEDspecies, and the filter
                // below tests listspecies_ID at the same index h.
                for (int h = 0; h < listcomponent_listofREDUCEDspecies.Count; h++) //redox species into master
                {
                    aqueousConc = 0;
                    gasConc = 0;
                    adsorbedConc = 0;
                    currentSpecies = listspecies_ID[h];
                    if (currentSpecies != "H(+)" && currentSpecies != "OH(-)" && currentSpecies != "e(-)" && currentSpecies != "H2O(0)")
                    {
                        // Each listed species index at position i is weighted by the multiplier at
                        // position i of the matching multiplier list, so the two lists must agree
                        // in length and order.
                        double totalConcReduced = 0;
                        for (int i = 0; i < (listcomponent_listofREDUCEDspecies[h] as List<int>).Count; i++)  //reduced species add up
                        {
                            reducedOrOxidizedSpeciesNumber = (listcomponent_listofREDUCEDspecies[h] as List<int>)[i];
                            currentSpecies = listspecies_ID[reducedOrOxidizedSpeciesNumber];
                            //check to see if distribution of redox is infinite, and flag the redox site as infinitely available.
                            if (currentSpecies.EndsWith("(g)") && gasVolumeIsInfinite)
                            {
                                // An infinite gas is flagged but not summed, since all summing
                                // sits in the else branch.
                                listcomponent_presentInInfiniteReduced[h] = true;
                            }
                            else
                            {
                                if (currentSpecies.EndsWith("(s)") || currentSpecies.EndsWith("(ℓ)"))
                                {
                                    if (listspecies_concIsInfinite[reducedOrOxidizedSpeciesNumber]) //if it is an infinite species then skip it.
                                    {
                                        listcomponent_presentInInfiniteReduced[h] = true;
                                        continue;
                                    }
                                }
                                double multiplier =
                                    (listcomponent_listofREDUCEDspeciesMultiplier[h] as List<double>)[i];
                                double multipliedVal = multiplier * listspecies_equilconc[reducedOrOxidizedSpeciesNumber];
                                // totalConcReduced includes solids and liquids, while the phase
                                // sums below leave them out, so it can exceed the aqueous, gas and
                                // adsorbed increments combined.
                                totalConcReduced = totalConcReduced + multipliedVal;
                                if (listspecies_surfaceSpecies[reducedOrOxidizedSpeciesNumber])
                                {
                                    //sum reduced species concentration
                                    adsorbedConc = adsorbedConc + multipliedVal;
                                }
                                else
                                    if (currentSpecies.EndsWith("(g)"))
                                    {
                                        gasConc = gasConc + multipliedVal;
                                    }
                                    else
                                        if (!currentSpecies.EndsWith("(s)") && !currentSpecies.EndsWith("(ℓ)"))
                                        {
                                            aqueousConc = aqueousConc + multipliedVal;
                                        }
                            }
                        }
                        listcomponent_concInOtherReducedSpecies[h] = totalConcReduced;

                        // Mirrors the reduced loop using the oxidized species lists, multipliers
                        // and infinite flag.
                        double totalConcOxidized = 0;
                        for (int i = 0; i < (listcomponent_listofOXIDIZEDspecies[h] as List<int>).Count; i++)  //oxidized species add up
                        {
                            reducedOrOxidizedSpeciesNumber = (listcomponent_listofOXIDIZEDspecies[h] as List<int>)[i];
                            currentSpecies = listspecies_ID[reducedOrOxidizedSpeciesNumber];
                            //check to see if distribution of redox is infinite, and flag the redox site as infinitely available.
                            if (currentSpecies.EndsWith("(g)") && gasVolumeIsInfinite)
                            {
                                listcomponent_presentInInfiniteOxidized[h] = true;
                            }
                            else
                            {
                                if (currentSpecies.EndsWith("(s)") || currentSpecies.EndsWith("(ℓ)"))
                                {
                                    if (listspecies_concIsInfinite[reducedOrOxidizedSpeciesNumber]) //if it is an infinite species then skip it.
                                    {
                                        listcomponent_presentInInfiniteOxidized[h] = true;
                                        continue;
                                    }
                                }
                                double multiplier =
                                    (listcomponent_listofOXIDIZEDspeciesMultiplier[h] as List<double>)[i];
                                double multipliedVal = multiplier * listspecies_equilconc[reducedOrOxidizedSpeciesNumber];
                                totalConcOxidized = totalConcOxidized + multipliedVal;
                                if (listspecies_surfaceSpecies[reducedOrOxidizedSpeciesNumber])
                                {
                                    adsorbedConc = adsorbedConc + multipliedVal;
                                }
                                else
                                    if (currentSpecies.EndsWith("(g)"))
                                    {
                                        gasConc = gasConc + multipliedVal;
                                    }
                                    else
                                        if (!currentSpecies.EndsWith("(s)") && !currentSpecies.EndsWith("(ℓ)"))
                                        {
                                            aqueousConc = aqueousConc + multipliedVal;
                                        }

                            }

                        }
                        listcomponent_concInOtherOxidizedSpecies[h] = totalConcOxidized;

                        // Coupled totals are the first-pass totals for index h plus these redox
                        // increments; solids get no coupled total here.
                        listcomponent_aqueousTotalconcCoupled[h] = aqueousConc + listcomponent_aqueousTotalconc[h];
                        listcomponent_gasesTotalconcCoupled[h] = gasConc + listcomponent_gasesTotalconc[h];
                        listcomponent_adsorbedTotalconcCoupled[h] = adsorbedConc + listcomponent_adsorbedTotalconc[h];
                    }
                }
            }
            else
            {
                // Without redox the Coupled totals are plain copies, so later code can read the
                // Coupled fields in either case.
                for (int h = 0; h < listcomponent_ID.Count; h++)  //component
                {
                    listcomponent_aqueousTotalconcCoupled[h] = listcomponent_aqueousTotalconc[h];
                    listcomponent_gasesTotalconcCoupled[h] = listcomponent_gasesTotalconc[h];
                    listcomponent_adsorbedTotalconcCoupled[h] = listcomponent_adsorbedTotalconc[h];
                }
            }
        }

        /// <summary>
        /// Requests a stop when key code 27 reports one of two exact states. Once _shouldStop is
        /// true the condition keeps it true and rewrites the redraw entry on each call; the else
        /// branch runs only when the flag is already false.
        /// </summary>
        private void CheckForEscKey()
        {
            var keyState = GetAsyncKeyState(27);
            // Only the exact values 1 (bit 0 alone) and -32767 (bits 15 and 0 of a 16-bit value)
            // match; any other nonzero state, such as -32768 with bit 15 alone, does not.
            if (keyState == 1 || keyState == -32767 || _shouldStop)
            {
                _shouldStop = true;
                // Entry 8 of listeditRefreshToRedraw is set as the string "True", not a bool.
                listeditRefreshToRedraw[8] = "True";
            }
            else
            {
                _shouldStop = false;
            }
        }

        private void GetIonicStrengthValue()  //computes the ionic strength, then the activity coefficients
        {
            ionicStrength = 0;  //initialize value
            // A fixed value for the current set is scaled by rawConcUnitConversionToMolperLiter
            // and replaces the sum below; the early return skips that sum.
            if (ControlCenter.ionicStrengthFixed[ControlCenter.currentSetNumber]) //instruction to fix
            {
                ionicStrength = Convert.ToDouble(ControlCenter.ionicStrengthFixedValue[ControlCenter.currentSetNumber]) * rawConcUnitConversionToMolperLiter;
                GetActivityCoefValue();
                return;
            }
            for (var i = 0; i < listspecies_z2Value.Count; i++) //listspecies_z2Value.Count should be the same as total number of species (incl complexed)
            {
                ionicStrength += listspecies_equilconc[i] * listspecies_z2Value[i]; //this is the z^2 values
            }
            // I = ½ Σ c z². Example: 0.01 of a +1 species and 0.01 of a -1 species give (0.01 +
            // 0.01) / 2 = 0.01.
            ionicStrength = ionicStrength / 2;
            GetActivityCoefValue();
        }

        //activity coefficient
        /// <summary>
        /// Computes the activity coefficients of the species and the f values of the components from the current ionic strength.
        /// </summary>
        private void GetActivityCoefValue()
        {
            double coefValue;
            double calculated;
            // Capping acts on a copy, so the stored ionicStrength keeps its uncapped value.
            var tempIonicStrength = ionicStrength;
            // Above 1 the growth is slowed tenfold, so 6 becomes 1.5; from 11 on it is held at 2,
            // where both rules meet (1 + 10 / 10 = 2).
            if (tempIonicStrength >= 11)
            {
                tempIonicStrength = 2;
            }
            else
            {
                if (tempIonicStrength > 1)
                {
                    tempIonicStrength = 1 + (tempIonicStrength - 1) / 10.0;
                }
            }
            // Despite the name this holds √I / (1 + √I); for I = 0.01 that is 0.1 / 1.1 ≈ 0.0909.
            double sqrtIonicStrength = Math.Sqrt(tempIonicStrength) / (1 + Math.Sqrt(tempIonicStrength));
            for (var i = 0; i < listspecies_ID.Count; i++)
            {
                // Neutrality is tested by the exact string "0". Charged species at or beyond the
                // end of listspecies_z2Value are not assigned and keep their previous coefficient.
                if (listspecies_zValue[i] == "0")
                {
                    listActivityCoefficient[i] = 1; //no effect of ionic strength as charge is zero. 
                }
                else if (i < listspecies_z2Value.Count)
                {
                    // Davies form with A = 0.5: log10 γ = -0.5 z² (√I / (1 + √I) - 0.2 I). For I =
                    // 0.01 and z² = 1: -0.5 × (0.0909 - 0.002) ≈ -0.0445, γ ≈ 0.903; with z² = 4,
                    // γ ≈ 0.664.
                    coefValue = -0.5 * listspecies_z2Value[i] * (sqrtIonicStrength - 0.2 * tempIonicStrength);
                    calculated = Math.Pow(10, coefValue);
                    listActivityCoefficient[i] = calculated;
                }
            }
            for (var i = 0; i < listcomponent_fvalues.Count; i++)
            {
                // Each header is parsed as a species index into listspecies_z2Value and must fit a
                // 16-bit integer; the f value is computed with the same formula and stored as a
                // string.
                int indexNumber = Convert.ToInt16(listcomponent_fvalueHeaders[i]);
                coefValue = -0.5 * listspecies_z2Value[indexNumber] * (sqrtIonicStrength - 0.2 * tempIonicStrength);
                calculated = Math.Pow(10, coefValue);
                listcomponent_fvalues[i] = calculated.ToString();
            }
        }

    }

}
