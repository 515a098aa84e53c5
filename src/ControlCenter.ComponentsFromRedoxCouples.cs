/*
 * Merges the species of the current set's redox couples into that set's component tables. For each
 * couple name in currentsettings_redoxCouplePresent, the method finds the matching pe°/Eh° record
 * in SelectFile.dbuserdefined and walks that record's species tokens. For each species it either
 * tags an existing concentration row as "redox" or appends new rows. Dissolved species go to
 * concDataListAll and adsDataListAll at the same index, and currentsettings_EditSymbols is padded
 * to match. Solids and liquids go to currentsettings_solidsPresent, and H(+) and OH(-) are
 * inserted together as a pair. Every table is read and written at currentSetNumber, so each
 * per-set list must already exist for that set.
 */
namespace SyroZo
{
    public partial class ControlCenter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Works in place on shared form state and returns nothing. A repeated call for the same
        /// couples appends no new rows, because every species is first looked up by name in the
        /// concentration or solids list. A repeated call only rewrites tags that already contain
        /// "redox" and solid flags that are already raised.
        /// </summary>
        private void ReviseComponentsListFromRedoxCouples()
        {
            // The outer Count test short-circuits first, so currentSetNumber is never used to
            // index an empty list. An empty couple list for the set also leaves nothing to merge.
            if ((currentsettings_redoxCouplePresent.Count == 0) || ((currentsettings_redoxCouplePresent[currentSetNumber] as System.Collections.Generic.List<string>).Count == 0)) return;

            string coupleName;
            int userdefinedIndex;
            string testStr;
            // Index of the first species token in the matched record. It is 3 or 5, chosen from
            // element 4 of the record.
            int concTotalLength;
            string componentName;
            int csListInitLength;
            int adsListInitLength;
            // Holds the concentration tag being rebuilt, and later holds the flag read from a
            // solids row.
            string ionString = "";
            // Starts as the solids count. It ends as the index of the matching solids row or, when
            // none matches, as the index the appended row will occupy.
            int ionSolidsLength;
            // Set once the H(+)/OH(-) pair has been added for the current couple, and reset for
            // each couple.
            bool inConcFlag ;
            // Reused with two meanings: first that the species already has a concentration row,
            // later that a solids row was found.
            bool alreadyIHFlag = false;
            
            // Each couple name is resolved independently. A name with no matching user-defined
            // record is skipped silently.
            for (int i = 0; i < (currentsettings_redoxCouplePresent[currentSetNumber] as System.Collections.Generic.List<string>).Count; i++)
            {
                coupleName = (currentsettings_redoxCouplePresent[currentSetNumber] as System.Collections.Generic.List<string>)[i];
                userdefinedIndex = -1;
                // Linear search that keeps the first record matching both the redox marker and the
                // couple name.
                for (int j = 0; j < SelectFile.dbuserdefined.Count; j++)
                {
                    // Only records whose element 1 is the pe°:= or Eh°:= marker describe redox
                    // couples; all other user-defined records are ignored.
                    if ((((SelectFile.dbuserdefined[j] as System.Collections.Generic.List<string>)[1]).Trim() == "pe°:=") || (((SelectFile.dbuserdefined[j] as System.Collections.Generic.List<string>)[1]).Trim() == "Eh°:="))
                    {
                        testStr = "";
                        // Scans backwards, so the last coupleName:= marker in a record wins. The
                        // marker is expected not to be the record's final element, since the next
                        // token is read without a bounds check.
                        for (int k = (SelectFile.dbuserdefined[j] as System.Collections.Generic.List<string>).Count - 1; k > -1; k--)
                        {
                            if ((((SelectFile.dbuserdefined[j] as System.Collections.Generic.List<string>)[k]).Trim() == "coupleName:="))
                            {
                                // The token right after the marker is the couple's name. Only this
                                // side of the comparison is trimmed; coupleName is compared
                                // exactly as stored.
                                testStr = ((SelectFile.dbuserdefined[j] as System.Collections.Generic.List<string>)[k + 1]).Trim();
                                break;
                            }
                        }
                        if (testStr == coupleName)
                        {
                            userdefinedIndex = j;
                            break;
                        }
                    }
                }

                // A value of -1 means no record matched, and the couple contributes nothing.
                if (userdefinedIndex > -1)
                {
                    // Reset per couple, so each couple triggers the pair insertion at most once. A
                    // pair added by an earlier couple is still caught by the name lookup below.
                    inConcFlag = false;
                    testStr = (SelectFile.dbuserdefined[userdefinedIndex] as System.Collections.Generic.List<string>)[4];
                    // Species start at index 5 when element 4 is "0" and at index 3 otherwise. For
                    // example, a record with element 4 = "0" yields species from elements 5, 7, 9
                    // and so on.
                    concTotalLength = ((testStr == "0") ? 5 : 3);

                    // Stepping by 2 reads every other token as a species name. The walk ends at
                    // the end of the record or at the first token ending in ":=".
                    for (int j = concTotalLength; j < (SelectFile.dbuserdefined[userdefinedIndex] as System.Collections.Generic.List<string>).Count; j = j + 2)
                    {
                        testStr = ((SelectFile.dbuserdefined[userdefinedIndex] as System.Collections.Generic.List<string>)[j]).Trim();
                        // A token ending in ":=" starts another field of the record, so the
                        // species list is finished.
                        if (testStr.EndsWith(":=")) break;
                        alreadyIHFlag = false;

                        // Solids, liquids, gases, the electron e(-) and water H2O(0) are never
                        // looked up among the dissolved components.
                        if (!testStr.EndsWith("(s)") && !testStr.EndsWith("(ℓ)") && !testStr.EndsWith("(g)") && (testStr != "e(-)") && (testStr != "H2O(0)"))
                        {
                            // Lookup is an exact string match on column 0 of each concentration
                            // row. The break below stops at the first match, so only that row is
                            // tagged.
                            for (int k = 0; k < (concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count; k++)
                            {
                                if (((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[k] as System.Collections.Generic.List<string>)[0] == testStr)
                                {
                                    alreadyIHFlag = true;
                                    // Column 2 is the row's tag string.
                                    ionString = ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[k] as System.Collections.Generic.List<string>)[2];
                                    // An empty tag becomes "redox" and "inorg" becomes
                                    // "inorg/redox". A tag already containing "redox" is written
                                    // back unchanged, so repeated calls never append it twice.
                                    if (!ionString.Contains("redox") && (ionString.Length > 0))
                                    {
                                        ionString += "/redox";
                                    }
                                    else if (!ionString.Contains("redox"))
                                    {
                                        ionString = "redox";
                                    }
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[k] as System.Collections.Generic.List<string>)[2] = ionString;
                                    break;
                                }
                            }
                        }

                        // Only species with no existing concentration row get new rows from here
                        // on.
                        if (!alreadyIHFlag)
                        {
                            // H(+) and OH(-) are created together, so a couple naming either one
                            // leaves both in the dissolved component lists.
                            if ((testStr == "H(+)") || (testStr == "OH(-)"))
                            {
                                // After the pair is added, a later H(+) or OH(-) token in the same
                                // couple finds its row through the lookup above and never reaches
                                // this point.
                                if (!inConcFlag)
                                {
                                    (concDataListAll[currentSetNumber] as System.Collections.ArrayList).Add(new System.Collections.Generic.List<string>());
                                    // Concentration row layout: name, charge, tag, then "True",
                                    // "0", "0", "True", " ", "0". Here H(+) carries charge "1".
                                    csListInitLength = (concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count - 1;
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("H(+)");
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("1");
                                    // The ion actually named in the couple is tagged "redox", and
                                    // its partner gets "inorg".
                                    if (testStr == "H(+)")
                                    {
                                        ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("redox");
                                    }
                                    else
                                    {
                                        ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("inorg");
                                    }
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("True");
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("True");
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add(" ");
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");

                                    (concDataListAll[currentSetNumber] as System.Collections.ArrayList).Add(new System.Collections.Generic.List<string>());
                                    // OH(-) follows the same layout with charge "-1", and its tag
                                    // is chosen the same way.
                                    csListInitLength = (concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count - 1;
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("OH(-)");
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("-1");
                                    if (testStr == "OH(-)")
                                    {
                                        ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("redox");
                                    }
                                    else
                                    {
                                        ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("inorg");
                                    }
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("True");
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("True");
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add(" ");
                                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");

                                    (adsDataListAll[currentSetNumber] as System.Collections.ArrayList).Add(new System.Collections.Generic.List<string>());
                                    // Two matching adsorption rows are appended in the same order.
                                    // This keeps adsDataListAll index-aligned with
                                    // concDataListAll, which the aqueous branch below relies on.
                                    csListInitLength = (adsDataListAll[currentSetNumber] as System.Collections.ArrayList).Count - 1;
                                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("H(+)");
                                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("False");
                                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");
                                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("True");
                                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("");
                                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");
                                    (adsDataListAll[currentSetNumber] as System.Collections.ArrayList).Add(new System.Collections.Generic.List<string>());
                                    csListInitLength = (adsDataListAll[currentSetNumber] as System.Collections.ArrayList).Count - 1;
                                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("OH(-)");
                                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("False");
                                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");
                                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("True");
                                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("");
                                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");

                                    // Sauvegarde dans le champ currentsettings_EditSymbols
                                    // Save in the currentsettings_EditSymbols field
                                    (currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList).Add(new System.Collections.Generic.List<string>());
                                    // Each of the pair also gets a symbol row holding the name,
                                    // two empty strings, "False" and "6". These rows are appended
                                    // directly, not through the padding loop used below.
                                    csListInitLength = (currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList).Count - 1;
                                    ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("H(+)");
                                    ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("");
                                    ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("");
                                    ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("False");
                                    ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("6");
                                    
                                    (currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList).Add(new System.Collections.Generic.List<string>());
                                    csListInitLength = (currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList).Count - 1;
                                    ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("OH(-)");
                                    ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("");
                                    ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("");
                                    ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("False");
                                    ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("6");
                                    
                                    // Marks the pair as done for this couple. The continue skips
                                    // the generic aqueous handling, which would otherwise append a
                                    // second H(+) or OH(-) row.
                                    inConcFlag = true;
                                    continue;
                                }
                            }
                        }

                        // Reached for a dissolved species with no row, other than H2O(0) and e(-);
                        // species with a phase suffix go to the else branch. The adsorption row
                        // below is filled through csListInitLength, the new concentration index.
                        // That index addresses the freshly appended adsorption row only while both
                        // lists have the same length.
                        if (!alreadyIHFlag && (testStr != "H2O(0)") && (testStr != "e(-)") && !(testStr.EndsWith("(s)") || testStr.EndsWith("(ℓ)") || testStr.EndsWith("(g)")))
                        {
                            (concDataListAll[currentSetNumber] as System.Collections.ArrayList).Add(new System.Collections.Generic.List<string>());
                            csListInitLength = (concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count - 1;
                            ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add(testStr);
                            // Charge comes from the last parenthesised group: Fe(2+) gives "2+"
                            // and then "2", and SO4(2-) gives "2-" and then "-2". A name lacking
                            // "(" or ")" makes the Substring calls throw.
                            componentName = testStr.Substring(testStr.LastIndexOf("(") + 1);
                            componentName = componentName.Substring(0, componentName.LastIndexOf(")"));
                            // A bare sign leaves an empty digit string: Na(+) gives "" and becomes
                            // "1", and Cl(-) gives "-" and becomes "-1". A neutral X(0) keeps "0".
                            if (componentName.Contains("+"))
                            {
                                componentName = componentName.Substring(0, componentName.IndexOf("+"));
                            }
                            else if (componentName.Contains("-"))
                            {
                                componentName = componentName.Substring(0, componentName.IndexOf("-"));
                                componentName = "-" + componentName;
                            }
                            if (componentName == "") componentName = "1";
                            else if (componentName == "-") componentName = "-1";

                            ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add(componentName);
                            ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("redox");
                            // Column 3 is "True" only for H(+) and OH(-); every other new
                            // component gets "False".
                            if ((testStr == "H(+)") || (testStr == "OH(-)"))
                            {
                                ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("True");
                            }
                            else
                            {
                                ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("False");
                            }
                            ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");
                            ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");
                            ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("True");
                            ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add(" ");
                            ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");

                            (adsDataListAll[currentSetNumber] as System.Collections.ArrayList).Add(new System.Collections.Generic.List<string>());
                            ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add(testStr);
                            ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("False");
                            ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");
                            ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("True");
                            ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("");
                            ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[csListInitLength] as System.Collections.Generic.List<string>).Add("0");

                            // Pads currentsettings_EditSymbols until it has a row at the new
                            // component's index, copying each name from the aligned adsorption
                            // row. With 5 symbol rows and a new component at index 5, exactly one
                            // row is added. If the symbols already reach that index, nothing is
                            // added.
                            while (csListInitLength > (currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList).Count - 1)
                            {
                                (currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList).Add(new System.Collections.Generic.List<string>());
                                // Reused here as a symbol-list index, which also addresses the
                                // aligned adsorption row.
                                adsListInitLength = (currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList).Count - 1;
                                testStr = ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[adsListInitLength] as System.Collections.Generic.List<string>)[0];
                                ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[adsListInitLength] as System.Collections.Generic.List<string>).Add(testStr);
                                ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[adsListInitLength] as System.Collections.Generic.List<string>).Add("");
                                ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[adsListInitLength] as System.Collections.Generic.List<string>).Add("");
                                ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[adsListInitLength] as System.Collections.Generic.List<string>).Add("False");
                                ((currentsettings_EditSymbols[currentSetNumber] as System.Collections.ArrayList)[adsListInitLength] as System.Collections.Generic.List<string>).Add("6");
                            }
                        }
                        else if (!alreadyIHFlag && (testStr != "H2O(0)") && (testStr != "e(-)"))
                        {
                            // Only solids and liquids are recorded; a gas species passes through
                            // with no change to any table.
                            if (testStr.EndsWith("(s)") || testStr.EndsWith("(ℓ)"))
                            {
                                alreadyIHFlag = false;
                                ionString = "";
                                // If no row matches, the loop leaves this at the original count,
                                // which is the index of the row appended below.
                                ionSolidsLength = (currentsettings_solidsPresent[currentSetNumber] as System.Collections.ArrayList).Count;
                                for (int k = 0; k < ionSolidsLength; k++)
                                {
                                    if (((currentsettings_solidsPresent[currentSetNumber] as System.Collections.ArrayList)[k] as System.Collections.Generic.List<string>)[0] == testStr)
                                    {
                                        alreadyIHFlag = true;
                                        // Column 4 of a solids row is a flag string. New rows get
                                        // "2", and a found row's flag is read so it can be raised.
                                        ionString = ((currentsettings_solidsPresent[currentSetNumber] as System.Collections.ArrayList)[k] as System.Collections.Generic.List<string>)[4];
                                        // Remembers the matching row so its flag can be rewritten
                                        // after the loop.
                                        ionSolidsLength = k;
                                        break;
                                    }
                                }
                                if (alreadyIHFlag)
                                {
                                    // A solid already listed with flag "1" becomes "3". Rows with
                                    // any other flag, such as "2" or "3", are left unchanged.
                                    if (ionString == "1")
                                    {
                                        ((currentsettings_solidsPresent[currentSetNumber] as System.Collections.ArrayList)[ionSolidsLength] as System.Collections.Generic.List<string>)[4] = "3";
                                    }
                                }
                                else
                                {
                                    (currentsettings_solidsPresent[currentSetNumber] as System.Collections.ArrayList).Add(new System.Collections.Generic.List<string>());
                                    ((currentsettings_solidsPresent[currentSetNumber] as System.Collections.ArrayList)[ionSolidsLength] as System.Collections.Generic.List<string>).Add(testStr);
                                    ((currentsettings_solidsPresent[currentSetNumber] as System.Collections.ArrayList)[ionSolidsLength] as System.Collections.Generic.List<string>).Add("0");
                                    ((currentsettings_solidsPresent[currentSetNumber] as System.Collections.ArrayList)[ionSolidsLength] as System.Collections.Generic.List<string>).Add("0");
                                    ((currentsettings_solidsPresent[currentSetNumber] as System.Collections.ArrayList)[ionSolidsLength] as System.Collections.Generic.List<string>).Add("False");
                                    ((currentsettings_solidsPresent[currentSetNumber] as System.Collections.ArrayList)[ionSolidsLength] as System.Collections.Generic.List<string>).Add("2");
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
