/*
 * Folds redox couples into the working reaction table masterdb for the set chosen by
 * currentSetNumber, and rescales its logK values for that set's temperature and KH correction. It
 * also handles the form events that switch, add or remove sets and open the editing dialogs.
 * CleanupMasterRedoxdb takes each pK:= couple out of masterRedoxdb, rewrites every masterdb
 * reaction that uses the species being eliminated, and removes that species from the set's
 * concentration and adsorption lists. ReviseTemperatureAndKHeditOfmasterdbpKvalues reads base logK
 * values from SelectFile.dbuserdefined and writes corrected values into masterdb. The dialog
 * buttons and set links share the fileWasModified and doneOnExit flags with the dialogs and call
 * UpdateMasterdb after a change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyroZo
{
    public partial class ControlCenter : Form
    {
        /// <summary>
        /// Rows in masterdb and masterRedoxdb are List&lt;string&gt; laid out as [0] "+"-joined
        /// entry numbers, [1] an operation label such as "pK:=", [2] logK, then name/coefficient
        /// pairs from [3] until a label ending in ":=" (T:=, dH:= and the like) followed by its
        /// value. For each pK:= couple the method picks one of its two species to eliminate and one
        /// to keep. It rewrites reactions so they no longer use the eliminated species, moves the
        /// couple into masterdb, and then removes the eliminated species as a component.
        /// </summary>
        private void CleanupMasterRedoxdb()
        {
            int seriesButFirstNum = 0;
            int newEntryIndex;
            string species, secondredoxeForRedox, redoxe, redoxcouplename;
            string value = "";
            string value2 = "";
            string currentfirstredoxe = "";
            string currentsecondredoxe = "";
            string operation;
            bool firstexist, secondexist;

            bool first_redoxe_found;
            bool second_redoxe_found;
            double logKredox1, logKredox2, logKcombined;
            // Collects the eliminated species, one per pK:= couple, for the second phase starting
            // at the loop over references_for_redox_formation.
            List<string> references_for_redox_formation = new List<string>();
            // Working copy of the combined reaction being built from a couple and one masterdb
            // reaction; it is later appended to masterdb as a new row.
            List<string> redoxdb_aqrow = new List<string>();
            List<int> redoxdb_aqrow_for_sorting = new List<int>();
            references_for_redox_formation.Clear();

            int counterw, counterj;
            string counterValue, counterValue2, counterValue3, counterValue4;
            decimal coefvalue, coefpart, coefint;
            // Factor applied to the masterdb reaction so that the eliminated species cancels:
            // minus its coefficient in the couple divided by its coefficient in the reaction.
            decimal coefmultp = 0;
            bool matched, endOfBlock, hInRedox, hInMasterdb, ohInRedox, ohInMasterdb;

            // counterRedoxCoupleList is decremented when a processed couple is removed, so the
            // next entry is not skipped; entries whose operation is not pK:= are left in
            // masterRedoxdb untouched.
            for (int counterRedoxCoupleList = 0; counterRedoxCoupleList < masterRedoxdb.Count; counterRedoxCoupleList++)
            {
                operation = (masterRedoxdb[counterRedoxCoupleList] as List<string>)[1];
                species = (masterRedoxdb[counterRedoxCoupleList] as List<string>)[3];
                secondredoxeForRedox = "";

                if (operation == "pK:=")
                {
                    logKredox1 = Convert.ToDouble((masterRedoxdb[counterRedoxCoupleList] as List<string>)[2]);
                    // Keeps the last name with a non-zero coefficient that is not e(-), H(+),
                    // OH(-), H2O(0) or the couple's first species; the scan starts at the
                    // operation/logK pair and may only stop at a label after index 2.
                    for (int tempInd = 1; tempInd < (masterRedoxdb[counterRedoxCoupleList] as List<string>).Count; tempInd += 2)
                    {
                        value = (masterRedoxdb[counterRedoxCoupleList] as List<string>)[tempInd];
                        value2 = (masterRedoxdb[counterRedoxCoupleList] as List<string>)[tempInd + 1];
                        if (tempInd > 2 && value.Contains(":="))
                            break; // last item in block
                        if (value2 != "0" && value != "H(+)" && value != "OH(-)" && value != "H2O(0)" && value != "e(-)" &&
                            value != species)
                            secondredoxeForRedox = value; // get name of second redox species
                    }

                    // check to see if the redox species are part of the current set
                    firstexist = true;
                    // From here on a flag set to false means the species was found by the current
                    // test. A species whose flag ends true is the one eliminated, and each later
                    // test runs only when both species were found by the previous one.
                    secondexist = true;
                    for (int indexYOper = 0;
                        indexYOper < (concDataListAll[currentSetNumber] as ArrayList).Count;
                        indexYOper++)
                    {
                        value = ((concDataListAll[currentSetNumber] as ArrayList)[indexYOper] as List<string>)[0];
                        // Column [0] of each concentration row is the species name; the first test
                        // asks whether each species appears in the current set at all.
                        if (value == species)
                            firstexist = false;
                        if (value == secondredoxeForRedox)
                            secondexist = false;
                    }

                    if (!firstexist && !secondexist)
                    {
                        firstexist = true;
                        secondexist = true;
                        // The loop breaks after the first pKH row in which either name appears, so
                        // both flags stay false only when both species sit in that same row.
                        // Starting at index 5 skips the row's first species at [3].
                        for (int j = 0; j < masterdb.Count; j++) // check to see if they appear in a pKH reaction
                        {
                            if ((masterdb[j] as List<string>)[1] == "pKH:=")
                                for (int i = 5; i < (masterdb[j] as List<string>).Count; i += 2)
                                {
                                    value = (masterdb[j] as List<string>)[i].Trim();
                                    if (value == species)
                                        firstexist = false;
                                    if (value == secondredoxeForRedox)
                                        secondexist = false;
                                    if (value.EndsWith(":="))
                                        break;
                                }
                            if (!firstexist || !secondexist)
                                break;
                        }
                    }

                    if (!firstexist && !secondexist)
                    {
                        firstexist = true;
                        secondexist = true;
                        // Third test: a species counts as fixed when column [3] of its
                        // concentration row parses as true, or column [4] or [8] is not "0".
                        for (int indexYOper2 = 0;
                             indexYOper2 < (concDataListAll[currentSetNumber] as ArrayList).Count;
                             indexYOper2++)
                            // check to see if they are fixed by a phase boundary, a solid or adsorption in the current set
                        {
                            value = ((concDataListAll[currentSetNumber] as ArrayList)[indexYOper2] as List<string>)[0];
                            if (value == species)
                                if (
                                    Convert.ToBoolean(((concDataListAll[currentSetNumber] as ArrayList)[indexYOper2] as List<string>)[3])
                                    || ((concDataListAll[currentSetNumber] as ArrayList)[indexYOper2] as List<string>)[4] != "0"
                                    || ((concDataListAll[currentSetNumber] as ArrayList)[indexYOper2] as List<string>)[8] != "0"
                                    )
                                    firstexist = false;
                            if (value == secondredoxeForRedox)
                                if (
                                    Convert.ToBoolean(((concDataListAll[currentSetNumber] as ArrayList)[indexYOper2] as List<string>)[3])
                                    || ((concDataListAll[currentSetNumber] as ArrayList)[indexYOper2] as List<string>)[4] != "0"
                                    || ((concDataListAll[currentSetNumber] as ArrayList)[indexYOper2] as List<string>)[8] != "0"
                                    )
                                    secondexist = false;
                        }
                    }


                    // Last resort: count how often each name appears in pK, pKso and pKH blocks,
                    // and eliminate the rarer one. For example, counterw 3 and counterj 1 set
                    // secondexist, so the second species is eliminated; a tie eliminates the first
                    // species.
                    if (!firstexist && !secondexist)
                    {
                        counterw = 0;
                        counterj = 0;

                        for (int i = 0; i < masterdb.Count; i++)
                        {
                            value = (masterdb[i] as List<string>)[1];
                            if (value == "pK:=" || value == "pKso:=" || value == "pKH:=")
                                for (int b = 3;
                                    b < (masterdb[i] as List<string>).Count;
                                    b += 2)
                                {
                                    value = (masterdb[i] as List<string>)[b];
                                    if (value.EndsWith(":="))
                                        break; // end of block 
                                    if (value == species)
                                        counterw++;
                                    else if (value == secondredoxeForRedox)
                                        counterj++;
                                }
                        }

                        if (counterw > counterj)
                            secondexist = true;
                        else
                            firstexist = true;
                    }

                    // firstexist is tested first, so when both flags are true the couple's first
                    // species is eliminated. Afterwards currentfirstredoxe always names the
                    // eliminated species and currentsecondredoxe the kept one.
                    if (firstexist)
                    {
                        references_for_redox_formation.Add(species);
                        currentsecondredoxe = secondredoxeForRedox;
                        currentfirstredoxe = species;
                    }
                    else if (secondexist)
                    {
                        references_for_redox_formation.Add(secondredoxeForRedox);
                        currentsecondredoxe = species;
                        currentfirstredoxe = secondredoxeForRedox;
                    }

                    // Rows removed here use RemoveAt(i--) so the loop index stays aligned; rows
                    // appended at the end during this loop are visited by it later.
                    for (int i = 0; i < masterdb.Count; i++)
                    {

                        operation = (masterdb[i] as List<string>)[1];
                        if (operation == "pK:=" ||
                            operation == "pKso:=" ||
                            operation == "pKH:=")
                        {
                            first_redoxe_found = false;
                            second_redoxe_found = false;
                            // Only names with a non-zero coefficient count as present; the scan
                            // stops at the first label ending in ":=".
                            for (int j = 3; j < (masterdb[i] as List<string>).Count; j += 2)
                            {
                                value = (masterdb[i] as List<string>)[j];
                                value2 = (masterdb[i] as List<string>)[j + 1];
                                if (value.EndsWith(":="))
                                    break; // End of block
                                if (value2 != "0" && value == currentfirstredoxe)
                                {
                                    first_redoxe_found = true;
                                }
                                else if (value2 != "0" && value == currentsecondredoxe)
                                    second_redoxe_found = true;
                            }
                            // A reaction containing both species of the couple is deleted
                            // outright, while a reaction containing only the eliminated species is
                            // rewritten below.
                            if (second_redoxe_found)
                                if (first_redoxe_found)
                                    masterdb.RemoveAt(i--);
                            if (first_redoxe_found && !second_redoxe_found)
                            {
                                // combine the reaction with the redox couple
                                redoxdb_aqrow_for_sorting.Clear();
                                // Builds the combined key from both rows' entry numbers, sorted
                                // numerically. For example "12" and "3+7" give "12+3+7+", then [3,
                                // 7, 12], then "3+7+12". Convert.ToInt16 throws on a part that is
                                // not a number within Int16 range.
                                redoxe = (masterdb[i] as List<string>)[0] + "+" +
                                         (masterRedoxdb[counterRedoxCoupleList] as List<string>)[0] + "+";
                                while (redoxe.Contains("+"))
                                {
                                    counterValue = redoxe.Substring(0, redoxe.IndexOf("+"));
                                    redoxe = redoxe.Substring(redoxe.IndexOf("+") + 1);
                                    redoxdb_aqrow_for_sorting.Add(Convert.ToInt16(counterValue));
                                }
                                redoxdb_aqrow_for_sorting.Sort();
                                redoxe = "";
                                for (int counterinsideIndex = 0; counterinsideIndex < redoxdb_aqrow_for_sorting.Count; counterinsideIndex++)
                                    redoxe += redoxdb_aqrow_for_sorting[counterinsideIndex].ToString().Trim() + "+";
                                redoxe = redoxe.Substring(0, redoxe.Length - 1);
                                redoxdb_aqrow.Clear();
                                redoxdb_aqrow.Add(redoxe);
                                // Copies the couple's operation, logK and pairs up to its first
                                // label; labels such as T:= and dH:= come from the masterdb row
                                // later instead.
                                for (int indexofnamexwithlogK = 1;
                                    indexofnamexwithlogK < (masterRedoxdb[counterRedoxCoupleList] as List<string>).Count;
                                    indexofnamexwithlogK += 2)
                                {
                                    value = (masterRedoxdb[counterRedoxCoupleList] as List<string>)[indexofnamexwithlogK];
                                    value2 = (masterRedoxdb[counterRedoxCoupleList] as List<string>)[indexofnamexwithlogK + 1];
                                    if (indexofnamexwithlogK > 2 && value.Contains(":="))
                                        break; // last item in block
                                    redoxdb_aqrow.Add(value);
                                    redoxdb_aqrow.Add(value2);
                                }
                                // The combined row takes the operation of the masterdb reaction,
                                // so a pKso or pKH reaction keeps its type.
                                redoxdb_aqrow[1] = operation;
                                logKredox2 = Convert.ToDouble((masterdb[i] as List<string>)[2]);
                                endOfBlock = false;
                                // Scans one element at a time, so the match is found by name and
                                // the next element is read as its coefficient.
                                for (int counter2aqrowextra = 3; counter2aqrowextra < redoxdb_aqrow.Count; counter2aqrowextra++)
                                {
                                    if (redoxdb_aqrow[counter2aqrowextra] == currentfirstredoxe)
                                    {
                                        coefmultp = Convert.ToDecimal(redoxdb_aqrow[counter2aqrowextra + 1]);
                                        break;
                                    }
                                }
                                for (int counter2masterdb = 3;
                                    counter2masterdb < (masterdb[i] as List<string>).Count;
                                    counter2masterdb++)
                                {
                                    if ((masterdb[i] as List<string>)[counter2masterdb] == currentfirstredoxe)
                                    {
                                        // Example: the eliminated species has coefficient 1 in the
                                        // couple and 2 in the reaction, so coefmultp is -1/2 =
                                        // -0.5. Adding -0.5 times each reaction coefficient leaves
                                        // 1 + 2 × (-0.5) = 0 for that species.
                                        coefmultp = -coefmultp/
                                                    Convert.ToDecimal(
                                                        (masterdb[i] as List<string>)[counter2masterdb + 1]);
                                        break;
                                    }
                                }

                                // The original reaction's logK is scaled by the same factor as its
                                // stoichiometry.
                                logKcombined = logKredox1 + Convert.ToDouble(coefmultp)*logKredox2;
                                // Example: couple logK 3, reaction logK 8 and coefmultp -0.5 give
                                // 3 + (-0.5 × 8) = -1.
                                redoxdb_aqrow[2] = logKcombined.ToString();

                                hInRedox = false;
                                hInMasterdb = false;
                                ohInRedox = false;
                                ohInMasterdb = false;

                                // Each scan stops at whichever of H(+) or OH(-) it meets first, so
                                // a row holding both reports only the earlier one.
                                for (int counter2aqrowext = 3;
                                    counter2aqrowext < redoxdb_aqrow.Count;
                                    counter2aqrowext += 2)
                                {
                                    if (redoxdb_aqrow[counter2aqrowext].EndsWith(":="))
                                        break; // last item in block
                                    if (redoxdb_aqrow[counter2aqrowext] == "H(+)")
                                    {
                                        hInRedox = true;
                                        break;
                                    }
                                    if (redoxdb_aqrow[counter2aqrowext] == "OH(-)")
                                    {
                                        ohInRedox = true;
                                        break;
                                    }
                                }
                                for (int counter2masterdb = 3;
                                    counter2masterdb < (masterdb[i] as List<string>).Count;
                                    counter2masterdb += 2)
                                {
                                    if ((masterdb[i] as List<string>)[counter2masterdb].EndsWith(":="))
                                        break; // last item in block
                                    if ((masterdb[i] as List<string>)[counter2masterdb] == "H(+)")
                                    {
                                        hInMasterdb = true;
                                        break;
                                    }
                                    if ((masterdb[i] as List<string>)[counter2masterdb] == "OH(-)")
                                    {
                                        ohInMasterdb = true;
                                        break;
                                    }
                                }

                                // Example: if only the couple uses H(+) with coefficient 2 and
                                // logK 10, the pair becomes OH(-) with coefficient -2 and logK 24.
                                // Only the sign of the coefficient, not its size, sets the 14 that
                                // is added.
                                if ((hInRedox != hInMasterdb) || (ohInRedox != ohInMasterdb))
                                {
                                    // fix H+ and OH- when one is in but the other is not
                                    for (int counterinreplabel = 3;
                                        counterinreplabel < redoxdb_aqrow.Count;
                                        counterinreplabel += 2)
                                    {
                                        if (redoxdb_aqrow[counterinreplabel] == "H(+)")
                                        {
                                            logKcombined = Convert.ToDouble(redoxdb_aqrow[2]) +
                                                     14*Math.Sign(Convert.ToDouble(redoxdb_aqrow[counterinreplabel + 1]));
                                            redoxdb_aqrow[counterinreplabel] = "OH(-)";
                                            redoxdb_aqrow[counterinreplabel + 1] =
                                                Convert.ToString(
                                                    -Convert.ToDouble(redoxdb_aqrow[counterinreplabel + 1]));
                                            redoxdb_aqrow[2] = logKcombined.ToString();
                                            break;
                                        }
                                        if (redoxdb_aqrow[counterinreplabel] == "OH(-)")
                                        {
                                            logKcombined = Convert.ToDouble(redoxdb_aqrow[2]) +
                                                     14*Math.Sign(Convert.ToDouble(redoxdb_aqrow[counterinreplabel + 1]));
                                            redoxdb_aqrow[counterinreplabel] = "H(+)";
                                            redoxdb_aqrow[counterinreplabel + 1] =
                                                Convert.ToString(
                                                    -Convert.ToDouble(redoxdb_aqrow[counterinreplabel + 1]));
                                            redoxdb_aqrow[2] = logKcombined.ToString();
                                            break;
                                        }
                                    }
                                }


                                // Adds coefmultp times each masterdb coefficient into the combined
                                // row, merging into a matching name or appending a new pair.
                                for (int counter2masterdb = 3;
                                    counter2masterdb < (masterdb[i] as List<string>).Count;
                                    counter2masterdb += 2)
                                {
                                    counterValue = (masterdb[i] as List<string>)[counter2masterdb];
                                    counterValue4 = (masterdb[i] as List<string>)[counter2masterdb + 1];
                                    // endOfBlock never resets, so after the first label every
                                    // remaining pair, such as T:= and dH:= with their values, is
                                    // appended unscaled.
                                    if (counterValue.Contains(":="))
                                        endOfBlock = true;
                                    // Pairs with coefficient "0" before the label are skipped
                                    // entirely.
                                    if (counterValue4 != "0" && !endOfBlock)
                                    {
                                        coefpart = Convert.ToDecimal(counterValue4)*coefmultp;
                                        matched = false;
                                        for (int counterinside = 3;
                                             (counterinside < redoxdb_aqrow.Count - 1 && !matched);
                                            counterinside += 2)
                                        {
                                            counterValue3 = redoxdb_aqrow[counterinside];
                                            counterValue2 = redoxdb_aqrow[counterinside + 1];
                                            if (counterValue3 == counterValue)
                                            {
                                                matched = true;
                                                coefvalue = Convert.ToDecimal(counterValue2) + coefpart;
                                                if (coefvalue == 0)
                                                {
                                                    // A coefficient that cancels to exactly zero drops
                                                    // the pair; this is how the eliminated species
                                                    // leaves the combined row.
                                                    redoxdb_aqrow.RemoveAt(counterinside);
                                                    redoxdb_aqrow.RemoveAt(counterinside);
                                                    counterinside -= 2;
                                                }
                                                else
                                                    redoxdb_aqrow[counterinside + 1] = coefvalue.ToString();
                                            }
                                        }
                                        // The name is new to the combined row, so it is appended
                                        // with the scaled coefficient.
                                        if (!matched)
                                        {
                                            coefpart = Convert.ToDecimal(counterValue4)*coefmultp;
                                            redoxdb_aqrow.Add(counterValue);
                                            redoxdb_aqrow.Add(coefpart.ToString());
                                        }
                                    }

                                    else if (endOfBlock)
                                    {
                                        redoxdb_aqrow.Add(counterValue);
                                        redoxdb_aqrow.Add(counterValue4);
                                    }
                                }

                                // Tidies decimal noise in coefficients. The loop starts at the
                                // operation/logK pair, so logK passes through the same rules.
                                // Example: -2.99999999999 has coefint -2 and coefpart
                                // 0.99999999999, so it becomes -3. A value whose fractional part
                                // shows a long run of 9s or 0s is rounded with Math.Round to 20
                                // places.
                                for (int counterCleanup = 1; counterCleanup < redoxdb_aqrow.Count; counterCleanup += 2)
                                {
                                    value = redoxdb_aqrow[counterCleanup];
                                    value2 = redoxdb_aqrow[counterCleanup + 1];
                                    if (value.EndsWith(":=") && counterCleanup > 1)
                                        break; // end of block
                                    coefvalue = Convert.ToDecimal(value2);
                                    coefpart = Math.Abs(coefvalue%1);
                                    coefint = Math.Truncate(coefvalue);
                                    // A magnitude below 1e-15 counts as zero and the pair is
                                    // removed; counterCleanup steps back by 2 so the shifted pair
                                    // is checked next.
                                    if (Math.Abs(coefvalue) < Convert.ToDecimal(1e-15))
                                    {
                                        redoxdb_aqrow.RemoveAt(counterCleanup + 1);
                                        redoxdb_aqrow.RemoveAt(counterCleanup);
                                        counterCleanup -= 2;
                                    }
                                    else if ((coefint != 0) && (coefpart != 0) && (coefpart < Convert.ToDecimal(1e-15)))
                                        redoxdb_aqrow[counterCleanup + 1] = coefint.ToString();
                                    else if ((coefint > 0) && (coefpart > Convert.ToDecimal(0.9999999999)))
                                        redoxdb_aqrow[counterCleanup + 1] = (coefint + 1).ToString();
                                    else if ((coefint < 0) && (coefpart > Convert.ToDecimal(0.9999999999)))
                                        redoxdb_aqrow[counterCleanup + 1] = (coefint - 1).ToString();

                                    else if (coefpart.ToString().Contains("99999999999"))
                                        redoxdb_aqrow[counterCleanup + 1] = Convert.ToString(Math.Round(coefvalue, 20));
                                    else if (coefpart.ToString().Contains("000000000000"))
                                        redoxdb_aqrow[counterCleanup + 1] = Convert.ToString(Math.Round(coefvalue, 20));
                                }

                                // move the base species of the original reaction to the first position
                                counterValue4 = (masterdb[i] as List<string>)[3];
                                // Searches from index 5 because index 3 already holds the first
                                // name; when found, the masterdb reaction's first species is moved
                                // into pair position 3/4.
                                for (int counter2aqrowextra2 = 5; counter2aqrowextra2 < redoxdb_aqrow.Count; counter2aqrowextra2 += 2)
                                {
                                    counterValue2 = redoxdb_aqrow[counter2aqrowextra2];
                                    counterValue3 = redoxdb_aqrow[counter2aqrowextra2 + 1];
                                    if (counterValue2 == counterValue4)
                                    {
                                        redoxdb_aqrow.RemoveAt(counter2aqrowextra2);
                                        redoxdb_aqrow.RemoveAt(counter2aqrowextra2);
                                        redoxdb_aqrow.Insert(3, counterValue2);
                                        redoxdb_aqrow.Insert(4, counterValue3);
                                        break;
                                    }
                                }

                                // if the base species has a negative stoichiometry, reverse the signs of logK and all stoichiometric coefficients (dH included)
                                if (redoxdb_aqrow[4].Contains("-"))
                                {
                                    // Negates logK and every coefficient, stepping through even
                                    // indices, and stops at the first label other than dH:=. A
                                    // dH:= placed before T:= is therefore negated, while the T:=
                                    // value itself is not.
                                    for (int counter2aqrowextra3 = 2; counter2aqrowextra3 < redoxdb_aqrow.Count; counter2aqrowextra3 += 2)
                                    {
                                        if (redoxdb_aqrow[counter2aqrowextra3 - 1].EndsWith(":=") && redoxdb_aqrow[counter2aqrowextra3 - 1] != "dH:=" && counter2aqrowextra3 > 2)
                                            break;
                                        redoxdb_aqrow[counter2aqrowextra3] = Convert.ToString(-Convert.ToDouble(redoxdb_aqrow[counter2aqrowextra3]));
                                    }
                                }

                                // The rewritten reaction becomes a new masterdb row; the original
                                // row is removed next with i-- so the loop stays aligned.
                                masterdb.Add(new List<string>());
                                newEntryIndex = masterdb.Count - 1;
                                for (int counter2aqrowextra4 = 0; counter2aqrowextra4 < redoxdb_aqrow.Count; counter2aqrowextra4++)
                                    (masterdb[newEntryIndex] as List<string>).Add(redoxdb_aqrow[counter2aqrowextra4]);

                                masterdb.RemoveAt(i--); // Removes original logK formation constant data block
                            }
                        }
                    }

                    // The couple itself moves into masterdb with its key and every item, labels
                    // included, and is then removed from masterRedoxdb.
                    masterdb.Add(new List<string>());
                    newEntryIndex = masterdb.Count - 1;
                    redoxcouplename = (masterRedoxdb[counterRedoxCoupleList] as List<string>)[0];

                    (masterdb[newEntryIndex] as List<string>).Add(redoxcouplename);
                    for (int counter2aqrowextra = 1;
                        counter2aqrowextra < (masterRedoxdb[counterRedoxCoupleList] as List<string>).Count;
                        counter2aqrowextra += 2)
                    {
                        value = (masterRedoxdb[counterRedoxCoupleList] as List<string>)[counter2aqrowextra];
                        value2 =
                            (masterRedoxdb[counterRedoxCoupleList] as List<string>)[counter2aqrowextra + 1];
                        (masterdb[newEntryIndex] as List<string>).Add(value);
                        (masterdb[newEntryIndex] as List<string>).Add(value2);
                    }
                    masterRedoxdb.RemoveAt(counterRedoxCoupleList--);
                }
            }

            // Second phase, run once for each eliminated species gathered above.
            for (int counterCurrentNumberOfSpecies = 0;
                counterCurrentNumberOfSpecies < references_for_redox_formation.Count;
                counterCurrentNumberOfSpecies++)
            {
                species = references_for_redox_formation[counterCurrentNumberOfSpecies];
                for (int j = 0; j < masterdb.Count; j++)
                {
                    matched = false;
                    if ((masterdb[j] as List<string>)[1] == "pK:=")
                        for (int i = 5; i < (masterdb[j] as List<string>).Count && !matched; i += 2)
                        {
                            value = (masterdb[j] as List<string>)[i];
                            if (value.EndsWith(":="))
                                break; // end of block
                            if (value == species)
                            {
                                value2 = (masterdb[j] as List<string>)[i + 1];
                                seriesButFirstNum = i;
                                matched = true;
                            }
                        }
                    // Moves the species pair to index 3/4; Insert(3, value2) followed by Insert(3,
                    // value) puts the name before its coefficient.
                    if (matched)
                    {
                        (masterdb[j] as List<string>).RemoveAt(seriesButFirstNum + 1);
                        (masterdb[j] as List<string>).RemoveAt(seriesButFirstNum);
                        (masterdb[j] as List<string>).Insert(3, value2);
                        (masterdb[j] as List<string>).Insert(3, value);
                        // A negative coefficient on the moved species flips logK and every
                        // coefficient up to the first label other than dH:=; the index > 3
                        // condition keeps the pK:= label at [1] from ending the loop.
                        if (value2.Contains("-")) // check for positive or negative stoichiometry
                            for (int counter4masterdb = 2;
                                 counter4masterdb < (masterdb[j] as List<string>).Count;
                                 counter4masterdb += 2)
                            {
                                value = (masterdb[j] as List<string>)[counter4masterdb - 1];
                                counterValue4 = (masterdb[j] as List<string>)[counter4masterdb];
                                if (counter4masterdb > 3 && value != "dH:=" &&
                                    value.EndsWith(":="))
                                    break; // end of block, deltaH is reversed as well
                                counterValue4 = Convert.ToString(-Convert.ToDouble(counterValue4));
                                (masterdb[j] as List<string>)[counter4masterdb] = counterValue4;
                            }
                    }
                }
                // Drops any remaining pe° couple in masterRedoxdb that names the eliminated
                // species; j-- keeps the index aligned after removal.
                for (int j = 0; j < masterRedoxdb.Count; j++)
                {
                    matched = false;
                    if ((masterRedoxdb[j] as List<string>)[1] == "pe°:=")
                        for (int i = 3; i < (masterRedoxdb[j] as List<string>).Count && !matched; i += 2)
                        {
                            value = (masterRedoxdb[j] as List<string>)[i];
                            if (value.EndsWith(":="))
                                break; // end of block
                            if (value == species)
                                matched = true;
                        }
                    if (matched)
                    {
                        masterRedoxdb.RemoveAt(j--);
                    }
                }
                // Drops pe° and Eh° rows in masterdb that name the eliminated species.
                for (int j = 0; j < masterdb.Count; j++)
                {
                    matched = false;
                    if ((masterdb[j] as List<string>)[1] == "pe°:=" ||
                        (masterdb[j] as List<string>)[1] == "Eh°:=")
                        for (int i = 3; i < (masterdb[j] as List<string>).Count && !matched; i += 2)
                        {
                            value = (masterdb[j] as List<string>)[i];
                            if (value.EndsWith(":="))
                                break; // end of block
                            if (value == species)
                                matched = true;
                        }
                    if (matched)
                    {
                        masterdb.RemoveAt(j--);
                    }
                }
                // Removes only the first concentration row for the species from the current set,
                // then the first adsorption row below.
                for (int j = 0;
                    j < (concDataListAll[currentSetNumber] as ArrayList).Count;
                    j++)
                {
                    value = ((concDataListAll[currentSetNumber] as ArrayList)[j] as List<string>)[0];
                    if (value == species)
                    {
                        (concDataListAll[currentSetNumber] as ArrayList).RemoveAt(j);
                        break;
                    }
                }
                for (int j = 0; j < (adsDataListAll[currentSetNumber] as ArrayList).Count; j++)
                {
                    value = ((adsDataListAll[currentSetNumber] as ArrayList)[j] as List<string>)[0];
                    if (value == species)
                    {
                        (adsDataListAll[currentSetNumber] as ArrayList).RemoveAt(j);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes masterdb logK values for the temperature of the current set from their
        /// enthalpy, and then applies the KH beta adjustment to pKH rows when the set's gas option
        /// is on. Both steps read the base logK from SelectFile.dbuserdefined.
        /// </summary>
        private void ReviseTemperatureAndKHeditOfmasterdbpKvalues()
        {
            double kelvinOffset = 273.15;  // kelvin offset
            // Ts is the set temperature in kelvin; temperature[currentSetNumber] is a string in
            // degrees Celsius.
            double Ts = Convert.ToDouble(temperature[currentSetNumber]) + kelvinOffset;
            int indexmultTfactor = 0;
            double T = 0;
            double valueH1 = 0;
            string value = "0";
            double valueD = 0;
            double valueD0 = 0;
            double logKH = 0;
            double R = 8.314462175;
            double logKsub_f_aq_M_ionic_strengthcorrection = 0;
            double Far = 96484.6;
            double log10e = Math.Log10(Math.E);
            string line = "";
            bool flagT, flagH;
            flagT = false;
            flagH = false;
            int dbentrynum = 0;
            bool flag1 = false;
            bool flag2 = false;
            double logKsub_fe = 0;

            for (int counter = 0; counter < masterdb.Count; counter++) // convert database values to the temperature of the current set
            {
                flagT = false;
                flagH = false;
                T = 0;
                valueH1 = 0;
                logKsub_fe = 0;
                line = (masterdb[counter] as List<string>)[0];
                // Only rows keyed by a single entry number are corrected; combined rows with "+"
                // in the key keep their computed logK.
                if (!line.Contains("+"))
                {
                    flag1 = false;
                    flag2 = false;
                    // Entry numbers are one-based, while dbuserdefined is indexed from zero.
                    dbentrynum = Convert.ToInt16(line) - 1;
                    // valueD0 always comes from the database and not from masterdb, so calling the
                    // method again does not stack corrections.
                    valueD0 = Convert.ToDouble((SelectFile.dbuserdefined[dbentrynum] as List<string>)[2]);

                    line = (masterdb[counter] as List<string>)[1].Trim();
                    if (line == "pe°:=")
                        flag1 = true;
                    else if (line == "Eh°:=")
                        flag2 = true;
                    value = (masterdb[counter] as List<string>)[2].Trim();
                    valueD = Convert.ToDouble(value);
                    // T, valueH1 and logKsub_fe are reset for each row, so a row without T:= or
                    // dH:= is left uncorrected.
                    for (int counter2 = 0; counter2 < (masterdb[counter] as List<string>).Count; counter2++)
                    {
                        line = (masterdb[counter] as List<string>)[counter2].Trim();
                        if (line == "T:=")
                        {
                            flagT = true;
                            T = Convert.ToDouble((masterdb[counter] as List<string>)[counter2 + 1].Trim()) + kelvinOffset;
                            indexmultTfactor = counter2 + 1;
                        }
                        else if (line == "dH:=")
                        {
                            flagH = true;
                            valueH1 = Convert.ToDouble((masterdb[counter] as List<string>)[counter2 + 1].Trim());
                        }
                        else if (line == "e(-)")
                            logKsub_fe = Convert.ToDouble((masterdb[counter] as List<string>)[counter2 + 1].Trim());
                        // The scan stops once both T:= and dH:= are found; e(-) is recorded only
                        // if it appears before that point.
                        if (flagT)
                            if (flagH)
                                break;
                    }

                    // Needs a known positive source T that differs from Ts and a non-zero dH.
                    // Example: dH -10000, T 298.15 K and Ts 308.15 K give a correction of about
                    // -0.1309, so logK 5 becomes about 5.057.
                    if (T != Ts && Ts > 0 && T > 0 && valueH1 != 0)
                    {
                        logKsub_f_aq_M_ionic_strengthcorrection = -(valueH1/R)*((1/Ts) - (1/T));
                        // pe° and Eh° values are first converted to logK using the e(-)
                        // coefficient, then converted back after the shift. Eh uses F·log10(e)/(R·T),
                        // taken at the source T on the way in and at the set temperature Ts on the
                        // way out.
                        if (flag1)
                            valueD0 = -logKsub_fe*valueD0;
                        else
                        {
                            if (flag2)
                                valueD0 = -valueD0*logKsub_fe*Far*log10e/R/T;
                        }
                        // Math.Log10(Math.Exp(x)) equals x times log10(e), turning the natural-log
                        // correction into base 10.
                        valueD = valueD0 - Math.Log10(Math.Exp(logKsub_f_aq_M_ionic_strengthcorrection));
                        if (flag1)
                            valueD = -valueD/logKsub_fe;
                        else
                        {
                            if (flag2)
                                valueD = -valueD*R*Ts/Far/log10e/logKsub_fe;
                        }
                        // The new logK is written back, and the row's T:= value is replaced by the
                        // set temperature string.
                        value = valueD.ToString();
                        (masterdb[counter] as List<string>)[2] = value;
                        (masterdb[counter] as List<string>)[indexmultTfactor] = temperature[currentSetNumber];
                    }
                }
            }

            // Column [6] of the set's gas parameters switches on the KH beta adjustment.
            if (
                Convert.ToBoolean(
                    (currentsettings_initialGasParameters[currentSetNumber] as List<string>)[6]))
            {
                // CalculateKHbetaDefaultValues is called before reading
                // currentsettings_KHcurvedsurfaceParameters for the set.
                CalculateKHbetaDefaultValues();
                for (int counterj = 0; counterj < masterdb.Count; counterj++)
                    if ((masterdb[counterj] as List<string>)[1].Trim() == "pKH:=" &&
                        !(masterdb[counterj] as List<string>)[0].Contains("+"))
                    {
                        dbentrynum = Convert.ToInt16((masterdb[counterj] as List<string>)[0]) - 1;
                        logKH = 0;
                        logKH = Convert.ToDouble((SelectFile.dbuserdefined[dbentrynum] as List<string>)[2]); // logKH
                        // Equals logKH minus log10(beta). Example: logKH 1.5 with beta 2 gives 1.5
                        // - 0.301 = 1.199. The value starts again from the database logKH, not
                        // from the one the temperature loop above may have written.
                        logKH = -Math.Log10(Math.Pow(10, -logKH)*Convert.ToDouble((currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>)[0])); // subtractln(beta) from logKH for each set
                        (masterdb[counterj] as List<string>)[2] = logKH.ToString();
                    }
            }
        }

        /// <summary>
        /// Opens the special definitions dialog modally with fileWasModified and doneOnExit
        /// cleared, so only edits confirmed in that dialog count; the earlier modified state is
        /// saved first so it can be restored. A gray btnSolidPhases also blocks this dialog.
        /// </summary>
        private void BtnAddSpecialDefinitions_Click(object sender, EventArgs e)
        {
            bool filewasmodifiedANDnotcomputed = fileWasModified;
            doneOnExit = false;
            fileWasModified = false;


            if (btnSolidPhases.BackColor == Color.Gray)
            {
                fileWasModified = filewasmodifiedANDnotcomputed;
                return;
            }

            // The form is hidden while the modal dialog is open and shown again once ShowDialog
            // returns.
            Visible = false;
            new SpecialDefinitions().ShowDialog();
            Visible = true;
            // masterdb is rebuilt and the saved-file comparison is refreshed only when the dialog
            // set both flags; otherwise the previous modified state is put back so a cancelled
            // dialog does not clear it.
            if (doneOnExit && fileWasModified)
            {
                UpdateMasterdb();
                CompareSavedFileWithCurrentFile();
            }
            else
                fileWasModified = filewasmodifiedANDnotcomputed;
            doneOnExit = false;
        }

        /// <summary>
        /// Same flag handling as the special definitions button, opening the solid phases dialog.
        /// </summary>
        private void BtnSolidPhases_Click(object sender, EventArgs e)
        {
            bool filewasmodifiedANDnotcomputed = fileWasModified;
            doneOnExit = false;
            fileWasModified = false;


            if (btnSolidPhases.BackColor == Color.Gray)
            {
                fileWasModified = filewasmodifiedANDnotcomputed;
                return;
            }

            Visible = false;
            new SolidPhases().ShowDialog();
            Visible = true;
            if (doneOnExit && fileWasModified)
            {
                // the edits in solid phases do not influence species. but the edits can contain a reactant or product of...
                //..the reaction that was defined in special definitions. in that case the species (reactant) would be redefined when updating the masterdb
                UpdateMasterdb();
                CompareSavedFileWithCurrentFile();
            }
            else
                fileWasModified = filewasmodifiedANDnotcomputed;
            doneOnExit = false;
        }

        /// <summary>
        /// Same flag handling, opening the gas phases dialog; a gray btnGasPhases blocks it.
        /// </summary>
        private void BtnGasPhases_Click(object sender, EventArgs e)
        {
            bool filewasmodifiedANDnotcomputed = fileWasModified;
            doneOnExit = false;
            fileWasModified = false;


            if (btnGasPhases.BackColor == Color.Gray)
            {
                fileWasModified = filewasmodifiedANDnotcomputed;
                return;
            }

            Visible = false;
            new GasPhases().ShowDialog();
            Visible = true;
            if (doneOnExit && fileWasModified)
            {
                UpdateMasterdb();
                CompareSavedFileWithCurrentFile();
            }
            else
                fileWasModified = filewasmodifiedANDnotcomputed;
            doneOnExit = false;
        }

        /// <summary>
        /// Same flag handling, opening the redox couples dialog; a gray btnRedoxCouples blocks it.
        /// </summary>
        private void BtnRedoxCouples_Click(object sender, EventArgs e)
        {
            bool filewasmodifiedANDnotcomputed = fileWasModified;
            doneOnExit = false;
            fileWasModified = false;

            if (btnRedoxCouples.BackColor == Color.Gray)
            {
                fileWasModified = filewasmodifiedANDnotcomputed;
                return;
            }

            Visible = false;
            new RedoxCouples().ShowDialog();
            Visible = true;
            if (doneOnExit && fileWasModified)
            {
                UpdateMasterdb();
                CompareSavedFileWithCurrentFile();
            }
            else
                fileWasModified = filewasmodifiedANDnotcomputed;
            doneOnExit = false;
        }

        /// <summary>
        /// Stores in Program.lastWindowSize[0] a maximized flag at [0], and width and height at [1]
        /// and [2] only when the window is not maximized.
        /// </summary>
        private void ControlCenter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WindowState.ToString() == "Maximized")
                (Program.lastWindowSize[0] as List<int>)[0] = 1;
            else
            {
                (Program.lastWindowSize[0] as List<int>)[0] = 0;
                (Program.lastWindowSize[0] as List<int>)[1] = Width;
                (Program.lastWindowSize[0] as List<int>)[2] = Height;
            }
        }

        /// <summary>
        /// Switches to the set shown in the selector and recomputes the KH beta values, masterdb
        /// and the initial charge balance for it.
        /// </summary>
        private void NumericUpDown_Click(object sender, EventArgs e)
        {
            string number = numericSetUpDown.Value.ToString();
            lblShortCommentOnSet.Text = "Description of Set #" + number + ":";
            // The selector is one-based and currentSetNumber is zero-based; the label written just
            // before is rewritten from it.
            currentSetNumber = Convert.ToInt16(numericSetUpDown.Value) - 1;
            lblShortCommentOnSet.Text = "Description of Set #" + (currentSetNumber + 1) + ":";
            labelTotalNumberOfSets.Text = "Total number of sets = " + totalNumberOfSets.ToString();
            txtbxBriefCommentOnSet.Text = infoForSet[currentSetNumber];
            CalculateKHbetaDefaultValues();
            UpdateMasterdb();

            CalculateInitialInputChargeBalance();
        }

        /// <summary>
        /// Inserts a copy of the current set directly after it and makes the copy current. When the
        /// new index equals totalNumberOfSets the set is appended at the end; otherwise a blank set
        /// is inserted and then filled from the set before it.
        /// </summary>
        private void LinkLabelAddSetCopy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            currentSetNumber++;
            if (currentSetNumber == totalNumberOfSets)
                AddArrayListParametersToNewSet();
            else
                InsertArrayListParametersForNewBlankSet(currentSetNumber);
            totalNumberOfSets++;

            CopyArrayListParametersToNewSet(currentSetNumber - 1, currentSetNumber);


            // Mode "c" shifts the cross-linked pK and GammaMax parameters for the inserted copy,
            // starting from the source set's index.
            ShiftpKandGammaMaxCrossLinkedParameters(currentSetNumber - 1, 1, "c");

            lblShortCommentOnSet.Text = "Description of Set #" + (currentSetNumber + 1) + ":";
            labelTotalNumberOfSets.Text = "Total number of sets = " + totalNumberOfSets.ToString();
            // currentSetNumber now equals the one-based number of the source set; copying set 2
            // (index 1) creates index 2 with "[copy of set 2] " before the copied description.
            infoForSet[currentSetNumber] = "[copy of set " + currentSetNumber + "] " + infoForSet[currentSetNumber - 1];
            txtbxBriefCommentOnSet.Text = infoForSet[currentSetNumber];
            CalculateKHbetaDefaultValues();
            UpdateMasterdb();

            CalculateInitialInputChargeBalance();

            numericSetUpDown.Show();
            labelSet.Text = "Set:";
            // Maximum is raised before Value++, because NumericUpDown rejects a Value above its
            // Maximum.
            numericSetUpDown.Maximum = totalNumberOfSets;
            numericSetUpDown.Value++;
            linkLabelRemoveSet.Show();

            CompareSavedFileWithCurrentFile();
        }

        /// <summary>
        /// Inserts an empty set after the current one and makes it current; unlike the copy link,
        /// no parameters are copied and the shift uses mode "a" from the new set's own index.
        /// </summary>
        private void LinkLabelAddSetBlank_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            currentSetNumber++;
            if (currentSetNumber == totalNumberOfSets)
                AddArrayListParametersToNewSet();
            else
                InsertArrayListParametersForNewBlankSet(currentSetNumber);
            totalNumberOfSets++;

            ShiftpKandGammaMaxCrossLinkedParameters(currentSetNumber, 1, "a");

            lblShortCommentOnSet.Text = "Description of Set #" + (currentSetNumber + 1) + ":";
            labelTotalNumberOfSets.Text = "Total number of sets = " + totalNumberOfSets.ToString();
            infoForSet[currentSetNumber] = "[empty set]";
            txtbxBriefCommentOnSet.Text = infoForSet[currentSetNumber];
            CalculateKHbetaDefaultValues();
            UpdateMasterdb();

            CalculateInitialInputChargeBalance();


            numericSetUpDown.Show();
            labelSet.Text = "Set:";
            numericSetUpDown.Maximum = totalNumberOfSets;
            numericSetUpDown.Value++;
            linkLabelRemoveSet.Show();
            CompareSavedFileWithCurrentFile();
        }

        /// <summary>
        /// Deletes the current set and moves to a valid neighbour before recomputing.
        /// </summary>
        private void LinkLabelAddSetRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RemoveSetParameters(currentSetNumber);
            totalNumberOfSets--;
            // The cross-linked parameters are shifted back by one for every set that followed the
            // removed one.
            ShiftpKandGammaMaxCrossLinkedParameters(currentSetNumber + 1, -1, "r");


            // At one remaining set the selector and remove link are hidden and the label shows the
            // set number directly.
            if (numericSetUpDown.Maximum > 1)
                numericSetUpDown.Maximum--;
            if (numericSetUpDown.Maximum == 1)
            {
                linkLabelRemoveSet.Hide();
                numericSetUpDown.Hide();
                labelSet.Text = "Set:   1";
                labelSet.Focus();
            }
            // Removing the last set moves to the new last one; for example, with 3 sets and index
            // 2 removed, totalNumberOfSets becomes 2 and the index becomes 1.
            if (currentSetNumber == totalNumberOfSets)
                currentSetNumber--;
            txtbxBriefCommentOnSet.Text = infoForSet[currentSetNumber];
            CalculateKHbetaDefaultValues();
            UpdateMasterdb();

            CalculateInitialInputChargeBalance();

            lblShortCommentOnSet.Text = "Description of Set #" + (currentSetNumber + 1) + ":";
            labelTotalNumberOfSets.Text = "Total number of sets = " + totalNumberOfSets.ToString();
            CompareSavedFileWithCurrentFile();
        }
    }
}
