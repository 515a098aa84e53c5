/*
 * Decides whether the settings now on the form differ from the ones last saved or loaded, by
 * comparing each current field or collection with its savedsettings_ counterpart, and shows or
 * hides the fileNotSavedMemo label to match. The checks run in a fixed order: trimmed text boxes
 * and single values first, then flat lists, then lists of List<string> or List<bool> rows, and
 * lists of ArrayLists that hold such rows. Flat checks set fileWasModified, show the label and
 * return at the first mismatch. Nested checks only set the flag and break, and a flag test after
 * each block shows the label and returns. Any exception during the comparisons counts as a
 * modification, and an unchanged file saved by a version below 3.4 gets resave advice on the same
 * label instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    public partial class ControlCenter : Form
    {
        #region "Compare Saved File With Current File"
        /// <summary>
        /// Compare saved settings with current settings 
        /// </summary>
        private void CompareSavedFileWithCurrentFile()
        {
            // Every call starts from the unmodified state, so a result from an earlier run does
            // not linger. Each path below that finds a difference sets this back to true before
            // the label is shown.
            fileWasModified = false;
            // The label starts hidden and is shown again only when a difference, an exception or
            // an old file version is found.
            fileNotSavedMemo.Hide();
            // The text is reset on each call because the old-version branch at the end overwrites
            // it with resave advice. Without this reset, a real modification found on a later call
            // would be shown with that stale advice text.
            fileNotSavedMemo.Text = "Modified file has not been saved.";
            // The tooltip is cleared for the same reason. Only the old-version branch sets one,
            // and it must not stay attached once the label reports an unsaved modification.
            toolTipModifiedFileMemo.SetToolTip(fileNotSavedMemo, "");
            #region "compare date"
            // Each check in this block compares one current value with its saved twin, and the
            // first mismatch ends the method. Later checks therefore run only when everything
            // before them matched. The order decides which difference is found first, but any
            // single difference gives the same result: the flag is true and the label is visible.
            try
            {
                // The text box is trimmed before the comparison, so surrounding whitespace alone
                // is not a change. For example, a box holding "  run1 " matches a saved name of
                // "run1". The string comparison is ordinal, so a change in letter case does count.
                if (txtboxFileName.Text.Trim() != savedsettings_fileName)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // The author box uses the same trimmed, ordinal comparison as the file name.
                if (txtboxBy.Text.Trim() != savedsettings_savedBy)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // Trim removes only leading and trailing whitespace, so line breaks inside the
                // description must match the saved text exactly.
                if (txtboxDescription.Text.Trim() != savedsettings_description)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // The set count is a single value, so comparing it before the per-set lists gives
                // a cheap early exit when sets were added or removed.
                if (totalNumberOfSets != savedsettings_totalNumberOfSets)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // The lengths are compared first so the element loop can index the saved list with
                // the same i without running past its end. A length mismatch on its own marks the
                // file as modified.
                if (infoForSet.Count == savedsettings_infoForSet.Count)
                {
                    for (int i = 0; i < infoForSet.Count; i++)
                    {
                        // The first unequal element ends the whole method, so no later setting is
                        // examined.
                        if (infoForSet[i] != savedsettings_infoForSet[i])
                        {
                            fileWasModified = true;
                            fileNotSavedMemo.Show();
                            return;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // solidsPptAfterAdsorption uses the same length-then-elements pattern. When both
                // lists are empty, the loop runs zero times and the check passes.
                if (currentsettings_solidsPptAfterAdsorption.Count == savedsettings_solidsPptAfterAdsorption.Count)
                {
                    for (int i = 0; i < currentsettings_solidsPptAfterAdsorption.Count; i++)
                    {
                        if (currentsettings_solidsPptAfterAdsorption[i] != savedsettings_solidsPptAfterAdsorption[i])
                        {
                            fileWasModified = true;
                            fileNotSavedMemo.Show();
                            return;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // The unit choice and the pH-on-x-axis choice for the conc graph are single
                // values, compared directly one after the other.
                if (concDataUnits != savedsettings_concDataUnits)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                if (concpHonXaxis != savedsettings_concpHonXaxis)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // adsDataUnits and adspHonXaxis repeat the same pair of single-value checks for
                // the ads graph.
                if (adsDataUnits != savedsettings_adsDataUnits)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                if (adspHonXaxis != savedsettings_adspHonXaxis)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // The crosslink use setting is compared as one value, ahead of its two lists.
                if (currentsettings_crosslinkUse != savedsettings_crosslinkUse)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // The crosslink pK list and the Gmax list that follows both compare lengths first
                // and then each index in turn. Equal-length lists that differ at any single index
                // count as modified.
                if (currentsettings_crosslinkpK.Count == savedsettings_crosslinkpK.Count)
                {
                    for (int i = 0; i < currentsettings_crosslinkpK.Count; i++)
                    {
                        if (currentsettings_crosslinkpK[i] != savedsettings_crosslinkpK[i])
                        {
                            fileWasModified = true;
                            fileNotSavedMemo.Show();
                            return;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // The Gmax list is handled exactly like the pK list above, so a mismatch in either
                // returns before any graph setting is examined.
                if (currentsettings_crosslinkGmax.Count == savedsettings_crosslinkGmax.Count)
                {
                    for (int i = 0; i < currentsettings_crosslinkGmax.Count; i++)
                    {
                        if (currentsettings_crosslinkGmax[i] != savedsettings_crosslinkGmax[i])
                        {
                            fileWasModified = true;
                            fileNotSavedMemo.Show();
                            return;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // From here on, flat lists are written as an early return on a length mismatch
                // followed by a separate element loop. The effect is the same as the if/else form
                // above, since the loop only runs once the lengths agree.
                if (currentsettings_ModelGraphRange.Count != savedsettings_ModelGraphRange.Count)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // The loop is bounded by the current list's Count, which at this point equals the
                // saved list's Count, so both indexes stay in range.
                for (int i = 0; i < currentsettings_ModelGraphRange.Count; i++)
                {
                    if (currentsettings_ModelGraphRange[i] != savedsettings_ModelGraphRange[i])
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                }
                // The graph grid setting is a single value, compared between the model graph range
                // and the ads graph limits.
                if (currentsettings_showGraphGrid != savedsettings_showGraphGrid)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // The ads graph min/max list is read as pairs: an entry at an even index, followed
                // by the value it governs at the next index. The lengths must agree before the
                // pairs are walked.
                if (currentsettings_AdsGraphMinMax.Count != savedsettings_AdsGraphMinMax.Count)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                // The loop steps by two, so i lands on the first entry of each pair. For example,
                // current {"False","5","True","10"} against saved {"False","7","True","10"}
                // passes. The first pair's flags match and its value is skipped, and the second
                // pair's flags and values both match.
                for (int i = 0; i < currentsettings_AdsGraphMinMax.Count; i=i+2)
                {
                    // The even-index entry of each pair must match exactly. A difference there is
                    // a modification whatever the paired value holds.
                    if (currentsettings_AdsGraphMinMax[i] != savedsettings_AdsGraphMinMax[i]
                        && i % 2 == 0)
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                    // The value at i+1 counts only when the current entry is "True". For any other
                    // entry, a differing value is ignored, so editing a value whose entry is off
                    // does not mark the file as modified.
                    if (currentsettings_AdsGraphMinMax[i] == "True"
                        && currentsettings_AdsGraphMinMax[i+1] != savedsettings_AdsGraphMinMax[i+1])
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                }
                // The stop conditions are a flat list, compared by length and then element by
                // element, with an immediate return on the first difference.
                if (currentsettings_stopconditions.Count != savedsettings_stopconditions.Count)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                for (int i = 0; i < currentsettings_stopconditions.Count; i++)
                {
                    if (currentsettings_stopconditions[i] != savedsettings_stopconditions[i])
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                }
                if (infoForSet.Count != savedsettings_infoForSet.Count)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                for (int i = 0; i < infoForSet.Count; i++)
                {
                    if (infoForSet[i] != savedsettings_infoForSet[i])
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                }
                // displayUsingH2CO3star is checked with the same flat pattern, one element per
                // index.
                if (displayUsingH2CO3star.Count != savedsettings_displayUsingH2CO3star.Count)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                for (int i = 0; i < displayUsingH2CO3star.Count; i++)
                {
                    if (displayUsingH2CO3star[i] != savedsettings_displayUsingH2CO3star[i])
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                }
                // ionicStrengthFixed follows the same pattern. Its values are compared directly,
                // with no trimming or conversion.
                if (ionicStrengthFixed.Count != savedsettings_ionicStrengthFixed.Count)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                for (int i = 0; i < ionicStrengthFixed.Count; i++)
                {
                    if (ionicStrengthFixed[i] != savedsettings_ionicStrengthFixed[i])
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                }
                // ionicStrengthFixedValue is compared separately from ionicStrengthFixed. A value
                // change is caught even when the matching fixed setting is unchanged.
                if (ionicStrengthFixedValue.Count != savedsettings_ionicStrengthFixedValue.Count)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                for (int i = 0; i < ionicStrengthFixedValue.Count; i++)
                {
                    if (ionicStrengthFixedValue[i] != savedsettings_ionicStrengthFixedValue[i])
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                }
                // The temperature list is the last flat list before the nested structures begin.
                if (temperature.Count != savedsettings_temperature.Count)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                for (int i = 0; i < temperature.Count; i++)
                {
                    if (temperature[i] != savedsettings_temperature[i])
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                }
                // listofOthersAddedCC is three levels deep: an outer list of ArrayLists, each
                // holding List<string> rows. Counts are compared at every depth before any strings
                // are compared, so the indexes into the saved side stay in range.
                if (listofOthersAddedCC.Count == savedsettings_listofOthersAddedCC.Count)
                {
                    for (int i = 0; i < listofOthersAddedCC.Count; i++)
                    {
                        // The as cast yields null when an item is not an ArrayList, and reading
                        // Count on null throws. The catch block turns that into a modification.
                        if ((listofOthersAddedCC[i] as ArrayList).Count == (savedsettings_listofOthersAddedCC[i] as ArrayList).Count)
                        {
                            for (int k = 0; k < (listofOthersAddedCC[i] as ArrayList).Count; k++)
                            {
                                // The row count of each List<string> must match before its strings
                                // are compared. Here too, an item of another type ends up in the
                                // catch block.
                                if (((listofOthersAddedCC[i] as ArrayList)[k] as List<string>).Count == ((savedsettings_listofOthersAddedCC[i] as ArrayList)[k] as List<string>).Count)
                                {
                                    for (int j = 0; j < ((listofOthersAddedCC[i] as ArrayList)[k] as List<string>).Count; j++)
                                    {
                                        // Both operands are typed string here, so != compares the
                                        // contents rather than the references.
                                        if (((listofOthersAddedCC[i] as ArrayList)[k] as List<string>)[j] != ((savedsettings_listofOthersAddedCC[i] as ArrayList)[k] as List<string>)[j])
                                        {
                                            fileWasModified = true;
                                            // This break leaves only the innermost loop. The outer
                                            // loops keep running, but the flag stays true, and the
                                            // test after the block returns once they finish.
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // An ArrayList with a different number of rows breaks out of the outer
                            // loop directly, since nothing further can change the outcome.
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    // On an outer count mismatch the flag is set without a return, and the shared
                    // test below shows the label.
                    fileWasModified = true;
                }
                // The nested blocks only set the flag, so this is where their result becomes
                // visible. Without this test, a difference found above would leave the label
                // hidden unless a later check also failed.
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // concDataListAll has the same three-level shape as listofOthersAddedCC and is
                // compared the same way: outer count, then ArrayList counts, then row counts, then
                // strings.
                if (concDataListAll.Count == savedsettings_concDataListAll.Count)
                {
                    for (int i = 0; i < concDataListAll.Count; i++)
                    {
                        // Each ArrayList's count is compared before its rows are walked, so the j
                        // index into the saved ArrayList stays in range.
                        if ((concDataListAll[i] as ArrayList).Count == (savedsettings_concDataListAll[i] as ArrayList).Count)
                        {
                            for (int j = 0; j < (concDataListAll[i] as ArrayList).Count; j++)
                            {
                                if (((concDataListAll[i] as ArrayList)[j] as List<string>).Count == ((savedsettings_concDataListAll[i] as ArrayList)[j] as List<string>).Count)
                                {
                                    for (int k = 0; k < ((concDataListAll[i] as ArrayList)[j] as List<string>).Count; k++)
                                    {
                                        if (((concDataListAll[i] as ArrayList)[j] as List<string>)[k] != ((savedsettings_concDataListAll[i] as ArrayList)[j] as List<string>)[k])
                                        {
                                            fileWasModified = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                // A difference anywhere in the conc data is reported here, before the titrant
                // settings are examined.
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // Titrant entries are compared conditionally. The first row of each entry starts
                // with a flag, and the remaining rows are compared only when that flag is "True"
                // on both sides.
                if (currentsettings_titrantInfo.Count == savedsettings_titrantInfo.Count)
                {
                    for (int i = 0; i < currentsettings_titrantInfo.Count; i++)
                    {
                        // The row counts must agree even when the flag is not "True", so adding or
                        // removing a row is always caught.
                        if ((currentsettings_titrantInfo[i] as ArrayList).Count == (savedsettings_titrantInfo[i] as ArrayList).Count)
                        {
                            // Example with equal row counts: if both flags are "False", different
                            // values in later rows match neither branch, and the entry counts as
                            // unchanged. If both flags are "True", every row is compared. If one
                            // flag is "True" and the other "False", the else-if branch marks the
                            // file as modified.
                            if (((currentsettings_titrantInfo[i] as ArrayList)[0] as List<string>)[0] == ((savedsettings_titrantInfo[i] as ArrayList)[0] as List<string>)[0] && ((currentsettings_titrantInfo[i] as ArrayList)[0] as List<string>)[0] == "True")
                            {
                                // When both flags are "True", every row is compared, including row
                                // 0, whose first string was already checked.
                                for (int j = 0; j < (currentsettings_titrantInfo[i] as ArrayList).Count; j++)
                                {
                                    if (((currentsettings_titrantInfo[i] as ArrayList)[j] as List<string>).Count == ((savedsettings_titrantInfo[i] as ArrayList)[j] as List<string>).Count)
                                    {
                                        for (int k = 0; k < ((currentsettings_titrantInfo[i] as ArrayList)[j] as List<string>).Count; k++)
                                        {
                                            if (((currentsettings_titrantInfo[i] as ArrayList)[j] as List<string>)[k] != ((savedsettings_titrantInfo[i] as ArrayList)[j] as List<string>)[k])
                                            {
                                                fileWasModified = true;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        fileWasModified = true;
                                        break;
                                    }
                                }
                            }
                            else if (((currentsettings_titrantInfo[i] as ArrayList)[0] as List<string>)[0] != ((savedsettings_titrantInfo[i] as ArrayList)[0] as List<string>)[0])
                            {
                                // Differing flags alone count as a change, and this break ends the
                                // loop over titrant entries.
                                fileWasModified = true;
                                break;
                            }
                        }
                        else
                        {
                            // A difference in an entry's row count stops the loop over entries
                            // right away.
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    // A different number of titrant entries sets the flag, and the test below
                    // reports it.
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // solidsPresent uses the full three-level comparison, with no flag-based skipping.
                if (currentsettings_solidsPresent.Count == savedsettings_solidsPresent.Count)
                {
                    for (int i = 0; i < currentsettings_solidsPresent.Count; i++)
                    {
                        if ((currentsettings_solidsPresent[i] as ArrayList).Count == (savedsettings_solidsPresent[i] as ArrayList).Count)
                        {
                            for (int j = 0; j < (currentsettings_solidsPresent[i] as ArrayList).Count; j++)
                            {
                                if (((currentsettings_solidsPresent[i] as ArrayList)[j] as List<string>).Count == ((savedsettings_solidsPresent[i] as ArrayList)[j] as List<string>).Count)
                                {
                                    for (int k = 0; k < ((currentsettings_solidsPresent[i] as ArrayList)[j] as List<string>).Count; k++)
                                    {
                                        if (((currentsettings_solidsPresent[i] as ArrayList)[j] as List<string>)[k] != ((savedsettings_solidsPresent[i] as ArrayList)[j] as List<string>)[k])
                                        {
                                            fileWasModified = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // solidspptoptions holds List<bool> items, so this comparison is two levels deep:
                // the outer count, then each inner list's count and bool values.
                if (currentsettings_solidspptoptions.Count == savedsettings_solidspptoptions.Count)
                {
                    for (int i = 0; i < currentsettings_solidspptoptions.Count; i++)
                    {
                        if ((currentsettings_solidspptoptions[i] as List<bool>).Count == (savedsettings_solidspptoptions[i] as List<bool>).Count)
                        {
                            for (int j = 0; j < (currentsettings_solidspptoptions[i] as List<bool>).Count; j++)
                            {
                                // bool values compare by value, so a single flipped option in any
                                // inner list is detected.
                                if ((currentsettings_solidspptoptions[i] as List<bool>)[j] != (savedsettings_solidspptoptions[i] as List<bool>)[j])
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // solidspptlist is a list of List<string> rows, compared by outer count, row count
                // and then string by string.
                if (currentsettings_solidspptlist.Count == savedsettings_solidspptlist.Count)
                {
                    for (int i = 0; i < currentsettings_solidspptlist.Count; i++)
                    {
                        if ((currentsettings_solidspptlist[i] as List<string>).Count == (savedsettings_solidspptlist[i] as List<string>).Count)
                        {
                            for (int j = 0; j < (currentsettings_solidspptlist[i] as List<string>).Count; j++)
                            {
                                if ((currentsettings_solidspptlist[i] as List<string>)[j] != (savedsettings_solidspptlist[i] as List<string>)[j])
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // initialGasParameters, KHcurvedsurfaceParameters and gasesPresent each use this
                // two-level List<string> comparison, and each has its own flag test right after
                // it.
                if (currentsettings_initialGasParameters.Count == savedsettings_initialGasParameters.Count)
                {
                    for (int i = 0; i < currentsettings_initialGasParameters.Count; i++)
                    {
                        if ((currentsettings_initialGasParameters[i] as List<string>).Count == (savedsettings_initialGasParameters[i] as List<string>).Count)
                        {
                            for (int j = 0; j < (currentsettings_initialGasParameters[i] as List<string>).Count; j++)
                            {
                                if ((currentsettings_initialGasParameters[i] as List<string>)[j] != (savedsettings_initialGasParameters[i] as List<string>)[j])
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // The KH curved surface parameters are compared row by row in the same way as the
                // gas parameters above.
                if (currentsettings_KHcurvedsurfaceParameters.Count == savedsettings_KHcurvedsurfaceParameters.Count)
                {
                    for (int i = 0; i < currentsettings_KHcurvedsurfaceParameters.Count; i++)
                    {
                        if ((currentsettings_KHcurvedsurfaceParameters[i] as List<string>).Count == (savedsettings_KHcurvedsurfaceParameters[i] as List<string>).Count)
                        {
                            for (int j = 0; j < (currentsettings_KHcurvedsurfaceParameters[i] as List<string>).Count; j++)
                            {
                                if ((currentsettings_KHcurvedsurfaceParameters[i] as List<string>)[j] != (savedsettings_KHcurvedsurfaceParameters[i] as List<string>)[j])
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // gasesPresent is compared with the same two-level pattern. Its flag test returns
                // before the humidity list is read.
                if (currentsettings_gasesPresent.Count == savedsettings_gasesPresent.Count)
                {
                    for (int i = 0; i < currentsettings_gasesPresent.Count; i++)
                    {
                        if ((currentsettings_gasesPresent[i] as List<string>).Count == (savedsettings_gasesPresent[i] as List<string>).Count)
                        {
                            for (int j = 0; j < (currentsettings_gasesPresent[i] as List<string>).Count; j++)
                            {
                                if ((currentsettings_gasesPresent[i] as List<string>)[j] != (savedsettings_gasesPresent[i] as List<string>)[j])
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // initialRelativeHumidity is flat and returns at once on a mismatch, like the
                // earlier single-level lists.
                if (currentsettings_initialRelativeHumidity.Count != savedsettings_initialRelativeHumidity.Count)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                for (int i = 0; i < currentsettings_initialRelativeHumidity.Count; i++)
                {
                    if (currentsettings_initialRelativeHumidity[i] != savedsettings_initialRelativeHumidity[i])
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                }
                // redoxCouplePresent uses the two-level List<string> comparison followed by its
                // own flag test.
                if (currentsettings_redoxCouplePresent.Count == savedsettings_redoxCouplePresent.Count)
                {
                    for (int i = 0; i < currentsettings_redoxCouplePresent.Count; i++)
                    {
                        if ((currentsettings_redoxCouplePresent[i] as List<string>).Count == (savedsettings_redoxCouplePresent[i] as List<string>).Count)
                        {
                            for (int j = 0; j < (currentsettings_redoxCouplePresent[i] as List<string>).Count; j++)
                            {
                                if ((currentsettings_redoxCouplePresent[i] as List<string>)[j] != (savedsettings_redoxCouplePresent[i] as List<string>)[j])
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // The number of redox condition entries must match before entries are read by
                // index.
                if (currentsettings_redoxConditions.Count != savedsettings_redoxConditions.Count)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                for (int i = 0; i < ionicStrengthFixedValue.Count; i++)
                {
                    // Only the first two strings of each condition entry are compared, so further
                    // strings in an entry do not affect the result. An entry with fewer than two
                    // strings, or one that is not a List<string>, throws into the catch block.
                    if ((currentsettings_redoxConditions[i] as List<string>)[0] != (savedsettings_redoxConditions[i] as List<string>)[0]
                        || (currentsettings_redoxConditions[i] as List<string>)[1] != (savedsettings_redoxConditions[i] as List<string>)[1])
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                }
                // adsDataListAll is compared with the same three-level pattern as concDataListAll.
                if (adsDataListAll.Count == savedsettings_adsDataListAll.Count)
                {
                    for (int i = 0; i < adsDataListAll.Count; i++)
                    {
                        if ((adsDataListAll[i] as ArrayList).Count == (savedsettings_adsDataListAll[i] as ArrayList).Count)
                        {
                            for (int j = 0; j < (adsDataListAll[i] as ArrayList).Count; j++)
                            {
                                if (((adsDataListAll[i] as ArrayList)[j] as List<string>).Count == ((savedsettings_adsDataListAll[i] as ArrayList)[j] as List<string>).Count)
                                {
                                    for (int k = 0; k < ((adsDataListAll[i] as ArrayList)[j] as List<string>).Count; k++)
                                    {
                                        if (((adsDataListAll[i] as ArrayList)[j] as List<string>)[k] != ((savedsettings_adsDataListAll[i] as ArrayList)[j] as List<string>)[k])
                                        {
                                            fileWasModified = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // mineral_conc, mineral_SSA and modelType are flat lists, each compared by length
                // and then by element, with an immediate return.
                if (mineral_conc.Count != savedsettings_mineral_conc.Count)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                for (int i = 0; i < mineral_conc.Count; i++)
                {
                    if (mineral_conc[i] != savedsettings_mineral_conc[i])
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                }
                // The mineral SSA list gets its own length test, so a list that grew or shrank is
                // caught even when its leading values match.
                if (mineral_SSA.Count != savedsettings_mineral_SSA.Count)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                for (int i = 0; i < mineral_SSA.Count; i++)
                {
                    if (mineral_SSA[i] != savedsettings_mineral_SSA[i])
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                }
                // modelType is the last flat list. Everything after it is nested.
                if (modelType.Count != savedsettings_modelType.Count)
                {
                    fileWasModified = true;
                    fileNotSavedMemo.Show();
                    return;
                }
                for (int i = 0; i < modelType.Count; i++)
                {
                    if (modelType[i] != savedsettings_modelType[i])
                    {
                        fileWasModified = true;
                        fileNotSavedMemo.Show();
                        return;
                    }
                }
                // ionExchangeModelList is a list of List<string> rows, compared two levels deep.
                if (ionExchangeModelList.Count == savedsettings_ionExchangeModelList.Count)
                {
                    for (int i = 0; i < ionExchangeModelList.Count; i++)
                    {
                        if ((ionExchangeModelList[i] as List<string>).Count == (savedsettings_ionExchangeModelList[i] as List<string>).Count)
                        {
                            for (int j = 0; j < (ionExchangeModelList[i] as List<string>).Count; j++)
                            {
                                if ((ionExchangeModelList[i] as List<string>)[j] != (savedsettings_ionExchangeModelList[i] as List<string>)[j])
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // ionExchangeModel is three levels deep, with ArrayLists of List<string> rows, and
                // is compared like the data lists above.
                if (ionExchangeModel.Count == savedsettings_ionExchangeModel.Count)
                {
                    for (int i = 0; i < ionExchangeModel.Count; i++)
                    {
                        if ((ionExchangeModel[i] as ArrayList).Count == (savedsettings_ionExchangeModel[i] as ArrayList).Count)
                        {
                            for (int j = 0; j < (ionExchangeModel[i] as ArrayList).Count; j++)
                            {
                                if (((ionExchangeModel[i] as ArrayList)[j] as List<string>).Count == ((savedsettings_ionExchangeModel[i] as ArrayList)[j] as List<string>).Count)
                                {
                                    for (int k = 0; k < ((ionExchangeModel[i] as ArrayList)[j] as List<string>).Count; k++)
                                    {
                                        if (((ionExchangeModel[i] as ArrayList)[j] as List<string>)[k] != ((savedsettings_ionExchangeModel[i] as ArrayList)[j] as List<string>)[k])
                                        {
                                            fileWasModified = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // EditSymbols and EditCurves are both lists of ArrayLists of List<string> rows,
                // compared level by level.
                if (currentsettings_EditSymbols.Count == savedsettings_EditSymbols.Count)
                {
                    for (int i = 0; i < currentsettings_EditSymbols.Count; i++)
                    {
                        if ((currentsettings_EditSymbols[i] as ArrayList).Count == (savedsettings_EditSymbols[i] as ArrayList).Count)
                        {
                            for (int j = 0; j < (currentsettings_EditSymbols[i] as ArrayList).Count; j++)
                            {
                                if (((currentsettings_EditSymbols[i] as ArrayList)[j] as List<string>).Count == ((savedsettings_EditSymbols[i] as ArrayList)[j] as List<string>).Count)
                                {
                                    for (int k = 0; k < ((currentsettings_EditSymbols[i] as ArrayList)[j] as List<string>).Count; k++)
                                    {
                                        if (((currentsettings_EditSymbols[i] as ArrayList)[j] as List<string>)[k] != ((savedsettings_EditSymbols[i] as ArrayList)[j] as List<string>)[k])
                                        {
                                            fileWasModified = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // EditCurves follows the same three-level comparison, and its flag test returns
                // before the reaction grid settings are read.
                if (currentsettings_EditCurves.Count == savedsettings_EditCurves.Count)
                {
                    for (int i = 0; i < currentsettings_EditCurves.Count; i++)
                    {
                        if ((currentsettings_EditCurves[i] as ArrayList).Count == (savedsettings_EditCurves[i] as ArrayList).Count)
                        {
                            for (int j = 0; j < (currentsettings_EditCurves[i] as ArrayList).Count; j++)
                            {
                                if (((currentsettings_EditCurves[i] as ArrayList)[j] as List<string>).Count == ((savedsettings_EditCurves[i] as ArrayList)[j] as List<string>).Count)
                                {
                                    for (int k = 0; k < ((currentsettings_EditCurves[i] as ArrayList)[j] as List<string>).Count; k++)
                                    {
                                        if (((currentsettings_EditCurves[i] as ArrayList)[j] as List<string>)[k] != ((savedsettings_EditCurves[i] as ArrayList)[j] as List<string>)[k])
                                        {
                                            fileWasModified = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // ModelReactionGrid_Use, _Gmax and _fitpK are each lists of List<bool> rows,
                // compared two levels deep with a flag test after each block.
                if (currentsettings_ModelReactionGrid_Use.Count == savedsettings_ModelReactionGrid_Use.Count)
                {
                    for (int i = 0; i < currentsettings_ModelReactionGrid_Use.Count; i++)
                    {
                        if ((currentsettings_ModelReactionGrid_Use[i] as List<bool>).Count == (savedsettings_ModelReactionGrid_Use[i] as List<bool>).Count)
                        {
                            for (int j = 0; j < (currentsettings_ModelReactionGrid_Use[i] as List<bool>).Count; j++)
                            {
                                if ((currentsettings_ModelReactionGrid_Use[i] as List<bool>)[j] != (savedsettings_ModelReactionGrid_Use[i] as List<bool>)[j])
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // The Gmax grid is compared separately from the Use grid, so a change in either
                // one is reported on its own.
                if (currentsettings_ModelReactionGrid_Gmax.Count == savedsettings_ModelReactionGrid_Gmax.Count)
                {
                    for (int i = 0; i < currentsettings_ModelReactionGrid_Gmax.Count; i++)
                    {
                        if ((currentsettings_ModelReactionGrid_Gmax[i] as List<bool>).Count == (savedsettings_ModelReactionGrid_Gmax[i] as List<bool>).Count)
                        {
                            for (int j = 0; j < (currentsettings_ModelReactionGrid_Gmax[i] as List<bool>).Count; j++)
                            {
                                if ((currentsettings_ModelReactionGrid_Gmax[i] as List<bool>)[j] != (savedsettings_ModelReactionGrid_Gmax[i] as List<bool>)[j])
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // The fitpK grid is the last of the three reaction grid lists.
                if (currentsettings_ModelReactionGrid_fitpK.Count == savedsettings_ModelReactionGrid_fitpK.Count)
                {
                    for (int i = 0; i < currentsettings_ModelReactionGrid_fitpK.Count; i++)
                    {
                        if ((currentsettings_ModelReactionGrid_fitpK[i] as List<bool>).Count == (savedsettings_ModelReactionGrid_fitpK[i] as List<bool>).Count)
                        {
                            for (int j = 0; j < (currentsettings_ModelReactionGrid_fitpK[i] as List<bool>).Count; j++)
                            {
                                if ((currentsettings_ModelReactionGrid_fitpK[i] as List<bool>)[j] != (savedsettings_ModelReactionGrid_fitpK[i] as List<bool>)[j])
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // showdata, showcurve and fitdata follow the same List<bool> pattern and are the
                // last comparisons in the block.
                if (currentsettings_showdata.Count == savedsettings_showdata.Count)
                {
                    for (int i = 0; i < currentsettings_showdata.Count; i++)
                    {
                        if ((currentsettings_showdata[i] as List<bool>).Count == (savedsettings_showdata[i] as List<bool>).Count)
                        {
                            for (int j = 0; j < (currentsettings_showdata[i] as List<bool>).Count; j++)
                            {
                                if ((currentsettings_showdata[i] as List<bool>)[j] != (savedsettings_showdata[i] as List<bool>)[j])
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // showcurve is compared with the same two-level bool comparison as showdata.
                if (currentsettings_showcurve.Count == savedsettings_showcurve.Count)
                {
                    for (int i = 0; i < currentsettings_showcurve.Count; i++)
                    {
                        if ((currentsettings_showcurve[i] as List<bool>).Count == (savedsettings_showcurve[i] as List<bool>).Count)
                        {
                            for (int j = 0; j < (currentsettings_showcurve[i] as List<bool>).Count; j++)
                            {
                                if ((currentsettings_showcurve[i] as List<bool>)[j] != (savedsettings_showcurve[i] as List<bool>)[j])
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                // fitdata is the final comparison. If it matches, control leaves the try block
                // with the flag still false.
                if (currentsettings_fitdata.Count == savedsettings_fitdata.Count)
                {
                    for (int i = 0; i < currentsettings_fitdata.Count; i++)
                    {
                        if ((currentsettings_fitdata[i] as List<bool>).Count == (savedsettings_fitdata[i] as List<bool>).Count)
                        {
                            for (int j = 0; j < (currentsettings_fitdata[i] as List<bool>).Count; j++)
                            {
                                if ((currentsettings_fitdata[i] as List<bool>)[j] != (savedsettings_fitdata[i] as List<bool>)[j])
                                {
                                    fileWasModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            fileWasModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    fileWasModified = true;
                }
                // This is the last place a difference found inside the try block is reported.
                // Leaving the try block with the flag false means every check matched.
                if (fileWasModified == true)
                {
                    fileNotSavedMemo.Show();
                    return;
                }
                #endregion
            }
            catch
            {
                // Any exception during the comparisons counts as a modification instead of being
                // surfaced. This includes an as cast yielding null, or an index past the end of a
                // saved list. The label keeps the unsaved-modification text set at the start.
                fileWasModified = true;
                fileNotSavedMemo.Show();
            }
            // This point is reached only when no check returned early: either every comparison
            // matched, or the catch block ran and set the flag. Version advice is therefore shown
            // only for an unchanged file. For example, a saved version of 3.2 with no changes
            // shows the resave text, and a saved version of 3.4 does not.
            if (fileWasModified == false && savedsettings_fileVersionNumber < 3.4)
            {
                // The same label carries the advice, which is why its text and tooltip are reset
                // at the start of each call.
                fileNotSavedMemo.Text = "Recommend resaving old file.";
                fileNotSavedMemo.Show();
                // The version is formatted with ToString, so a saved version of 3.2 appears as
                // 3.2, using the current culture's number format.
                string tt = "Uploaded file is based on SyroZo version " + savedsettings_fileVersionNumber.ToString() + ".";
                // The \r\n puts the resave recommendation on a second tooltip line, under the line
                // naming the file's version.
                tt = tt + "\r\nRecommend resaving file using current SyroZo version 3.4.";
                // The tooltip is attached only in this branch, so it stays empty whenever the
                // label reports a modification.
                toolTipModifiedFileMemo.SetToolTip(fileNotSavedMemo, tt);
            }
            // When no modification was found and the file version needs no advice, the label
            // ends up hidden here.
            if (fileWasModified == false && !(savedsettings_fileVersionNumber < 3.4))
            {
                // The version test here is the exact opposite of the one above, so when no change
                // was found exactly one of the two branches runs.
                fileNotSavedMemo.Hide();
            }
        }//CompareSavedFileWithCurrentFile
        #endregion
    }
}
