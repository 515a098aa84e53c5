/*
 * Keeps an editable two-column grid of pH values and matching concentrations in step with the
 * selected entry of concDataListAllpresent, a string list whose pairs start at index 9. Index 5
 * holds the pair count, and index 8 is added to each concentration when a point is plotted. Key,
 * cell-enter and mouse-enter handlers write edits and pasted clipboard text into that list, and
 * highlight the current row's point on the zedGraphfpH chart. On Leave, the list is trimmed to the
 * grid's row count and checked for numeric pairs, the parent row's columns 2 and 3 and list
 * indices 3 and 6 are updated, and the pairs are then sorted by pH. The flag ignoreAllOnRowInsert
 * is set while rows are rebuilt so that DataGridIonsConc_fpH_CellEnter returns at once during that
 * time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    public partial class ConcOfIonsPresent : Form
    {
        /// <summary>
        /// Orders the pH/concentration pairs of the current entry by ascending pH with a repeated
        /// selection of the next larger value. Pairs with a blank pH but a concentration go first,
        /// then the smallest pH and its numeric ties, then each next larger pH and its ties. The
        /// result is written back into the list and into a rebuilt grid. For example, pH 7, blank,
        /// 5, 5.0, 6 with concentrations a, b, c, d, e comes out as blank/b, 5/c, 5.0/d, 6/e, 7/a.
        /// </summary>
        private void DataGridIonsConc_fpH_sortAscending()
        {
            //Reset the look up lists
            sortpHingrid.Clear();
            // Both lists are fields that are filled in sorted order here and read back when the
            // list and grid are rewritten at the end.
            sortConcingrid.Clear();

            //Check if sorting is needed
            bool sortingIsNeeded = false;
            bool isMinData = false;
            string pHGridValue;
            string concGridValueAdded;
            double pHValue;
            // Starting at 0 means a negative first pH already counts as out of order.
            double pHValueHolder = 0;
            double pHValueMinHolder = 0;
            string curMinpH;
            string curMinConc;
            int curMinIndex = 0;
            double curpHValue;
            List<int> sortIndex = new List<int>();
            // The loops below step through pairs from index 9: pH at 9, 11, 13 and so on, with its
            // concentration at the next index. The bound Count - 1 makes sure index i + 1 exists
            // for every pair visited.
            sortIndex.Clear();

            //Check Sorting
            for (int i = 9; i < (concDataListAllpresent[dataRowID] as List<string>).Count - 1; i += 2)
            {
                pHGridValue = (concDataListAllpresent[dataRowID] as List<string>)[i].Trim();
                if (pHGridValue != "")
                {
                    pHValue = Convert.ToDouble(pHGridValue);
                    // Any drop below the previous non-blank pH means the pairs are not in
                    // ascending order.
                    if (pHValue < pHValueHolder) { sortingIsNeeded = true; }
                    pHValueHolder = pHValue;
                    // The strict comparison keeps the first of several equal minima, so later
                    // equal values are picked up by the tie pass.
                    if ((isMinData == false) | (pHValue < pHValueMinHolder))
                    {
                        pHValueMinHolder = pHValue;
                        curMinIndex = i;
                        isMinData = true;
                    }
                }
            }
            // Nothing is reordered when the values already ascend or the grid has fewer than two
            // rows; the sort button is hidden in both cases.
            if ((!sortingIsNeeded) | dataGridIonsConc_fpH.RowCount < 2)
            {
                btnSortData.Visible = false;
                return;
            }

            //Look for empty pH values with added concentration in the Conc column
            for (int i = 9; i < (concDataListAllpresent[dataRowID] as List<string>).Count - 1; i += 2)
            {
                pHGridValue = (concDataListAllpresent[dataRowID] as List<string>)[i].Trim();
                if (i + 1 < (concDataListAllpresent[dataRowID] as List<string>).Count)
                {
                    concGridValueAdded = (concDataListAllpresent[dataRowID] as List<string>)[(i + 1)].Trim();
                }
                else
                {
                    concGridValueAdded = "";
                }
                // A pair with a blank pH but a concentration is kept at the top with " " as its
                // pH. A pair that is blank in both fields is collected nowhere, so the write-back
                // below drops it from the list.
                if ((pHGridValue == "") & (concGridValueAdded != ""))
                {
                    sortpHingrid.Add(" ");
                    sortConcingrid.Add(concGridValueAdded);
                    sortIndex.Add(i);
                }
            }

            // The minimum pair follows the blank-pH pairs; its index goes into sortIndex so the
            // selection passes skip it.
            curMinpH = (concDataListAllpresent[dataRowID] as List<string>)[curMinIndex].Trim();
            if ((curMinIndex + 1) < (concDataListAllpresent[dataRowID] as List<string>).Count)
            {
                curMinConc = (concDataListAllpresent[dataRowID] as List<string>)[(curMinIndex + 1)].Trim();
            }
            else { curMinConc = " "; }

            // Blank concentrations are stored as " ", which the grid rebuild below shows in pink.
            if (curMinConc == "") { curMinConc = " "; }
            sortpHingrid.Add(curMinpH);
            sortConcingrid.Add(curMinConc);
            sortIndex.Add(curMinIndex);

            // This pass appends every other pair whose pH equals the minimum numerically, in list
            // order.
            curpHValue = pHValueMinHolder;
            for (int i = 9; i < (concDataListAllpresent[dataRowID] as List<string>).Count - 1; i += 2)
            {
                pHGridValue = (concDataListAllpresent[dataRowID] as List<string>)[i].Trim();
                // Equal pH values match by number, so "5" and "5.0" both follow the minimum.
                if ((pHGridValue != "") && (Convert.ToDouble(pHGridValue) == curpHValue) && (i != curMinIndex))
                {
                    curMinpH = (concDataListAllpresent[dataRowID] as List<string>)[i].Trim();
                    if ((i + 1) < (concDataListAllpresent[dataRowID] as List<string>).Count)
                    {
                        curMinConc = (concDataListAllpresent[dataRowID] as List<string>)[(i + 1)].Trim();
                    }
                    else
                    { curMinConc = " "; }
                    if (curMinConc == "") { curMinConc = " "; }
                    if (curMinpH.Trim() == "")
                    {
                        sortpHingrid.Add(" ");
                    }
                    else
                    {
                        sortpHingrid.Add(curMinpH);
                    }
                    if (curMinConc.Trim() == "")
                    {
                        sortConcingrid.Add(" ");
                    }
                    else
                    {
                        sortConcingrid.Add(curMinConc);
                    }
                    sortIndex.Add(i);
                    // curpHValue becomes the last value taken, so the next selection looks for a
                    // pH strictly above it.
                    if (curMinpH.Trim() != "") { curpHValue = Convert.ToDouble(curMinpH); }
                }
            }

            // One selection pass runs per pair, which is enough passes to take every distinct
            // value. Each pass finds the smallest pH strictly greater than curpHValue among the
            // indices not yet in sortIndex.
            for (int j = 9; j < (concDataListAllpresent[dataRowID] as List<string>).Count - 1; j += 2)
            {
                // Resetting to 0 lets the check below tell whether this pass found a candidate,
                // because real pH indices start at 9.
                curMinIndex = 0;
                isMinData = false;

                for (int i = 9; i < (concDataListAllpresent[dataRowID] as List<string>).Count - 1; i += 2)
                {
                    pHGridValue = (concDataListAllpresent[dataRowID] as List<string>)[i].Trim();
                    bool isInside = false;
                    foreach (var q in sortIndex)
                    {
                        if (q == i) { isInside = true; }
                    }
                    if ((pHGridValue != "") & (!isInside))
                    {
                        pHValue = Convert.ToDouble(pHGridValue);
                        // The first larger value seen becomes the candidate; after that only a
                        // value between curpHValue and the candidate replaces it.
                        if ((!isMinData) & (pHValue > curpHValue))
                        {
                            pHValueHolder = pHValue;
                            curMinIndex = i;
                            isMinData = true;
                        }
                        else if ((pHValue > curpHValue) & (pHValue < pHValueHolder))
                        {
                            pHValueHolder = pHValue;
                            curMinIndex = i;
                        }
                    }
                }

                // When no larger pH is left, curMinIndex stays 0 and the remaining passes add
                // nothing.
                if (curMinIndex > 8)
                {
                    curMinpH = (concDataListAllpresent[dataRowID] as List<string>)[curMinIndex].Trim();
                    if ((curMinIndex + 1) < (concDataListAllpresent[dataRowID] as List<string>).Count)
                    {
                        curMinConc = (concDataListAllpresent[dataRowID] as List<string>)[(curMinIndex + 1)].Trim();
                    }
                    else { curMinConc = " "; }
                    if (curMinConc == "") { curMinConc = " "; }
                    if (curMinpH.Trim() == "")
                    {
                        sortpHingrid.Add(" ");
                    }
                    else
                    {
                        sortpHingrid.Add(curMinpH);
                    }
                    if (curMinConc.Trim() == "")
                    {
                        sortConcingrid.Add(" ");
                    }
                    else
                    {
                        sortConcingrid.Add(curMinConc);
                    }
                    sortIndex.Add(curMinIndex);
                    if (curMinpH.Trim() != "") { curpHValue = Convert.ToDouble(curMinpH); }

                    // After each new value is taken, the pairs that share it numerically follow it
                    // directly.
                    for (int i = 9; i < (concDataListAllpresent[dataRowID] as List<string>).Count - 1; i += 2)
                    {
                        pHGridValue = (concDataListAllpresent[dataRowID] as List<string>)[i].Trim();
                        bool isInside = false;
                        foreach (var q in sortIndex)
                        {
                            if (q == i) { isInside = true; }
                        }
                        if ((pHGridValue != "") && (Convert.ToDouble(pHGridValue) == curpHValue) && (i != curMinIndex) && !isInside)
                        {
                            curMinpH = (concDataListAllpresent[dataRowID] as List<string>)[i].Trim();
                            if ((i + 1) < (concDataListAllpresent[dataRowID] as List<string>).Count)
                            {
                                curMinConc = (concDataListAllpresent[dataRowID] as List<string>)[i + 1].Trim();
                            }
                            else { curMinConc = " "; }
                            if (curMinConc == "") { curMinConc = " "; }
                            if (curMinpH.Trim() == "")
                            {
                                sortpHingrid.Add(" ");
                            }
                            else
                            {
                                sortpHingrid.Add(curMinpH);
                            }
                            if (curMinConc.Trim() == "")
                            {
                                sortConcingrid.Add(" ");
                            }
                            else
                            {
                                sortConcingrid.Add(curMinConc);
                            }
                            sortIndex.Add(curMinIndex);
                            if (curMinpH.Trim() != "") { curpHValue = Convert.ToDouble(curMinpH); }
                        }
                    }
                }
            }

            //Add the sorted data to the grid
            int gridoffset = 0;
            // The rows are written back in sorted order. Pairs beyond the collected count are
            // removed from the list.
            for (int i = 9; i < (concDataListAllpresent[dataRowID] as List<string>).Count - 1; i += 2)
            {
                // Maps the list index to a sorted position. For example, i = 13 gives (13 - 9) / 2
                // = 2, the third sorted pair.
                gridoffset = (int)(i - 9) / 2;
                if (gridoffset < sortpHingrid.Count)
                {
                    (concDataListAllpresent[dataRowID] as List<string>)[i] = sortpHingrid[gridoffset];
                    (concDataListAllpresent[dataRowID] as List<string>)[i + 1] = sortConcingrid[gridoffset];
                }
                else
                {
                    (concDataListAllpresent[dataRowID] as List<string>).RemoveAt(i);
                    if (i < (concDataListAllpresent[dataRowID] as List<string>).Count)
                    {
                        (concDataListAllpresent[dataRowID] as List<string>).RemoveAt(i);
                    }
                    // Both entries of the pair were removed. Stepping back 2 lets the loop's i +=
                    // 2 revisit the same index, and the shrinking Count ends the loop.
                    i -= 2;
                }
            }
            (concDataListAllpresent[dataRowID] as List<string>)[5] = sortpHingrid.Count.ToString();

            // The flag makes DataGridIonsConc_fpH_CellEnter return early while rows are cleared
            // and refilled.
            ignoreAllOnRowInsert = true;
            dataGridIonsConc_fpH.Rows.Clear();
            // Inserts exactly one grid row per sorted pair at the top, ahead of any rows the grid
            // keeps after clearing.
            dataGridIonsConc_fpH.Rows.Insert(0, sortpHingrid.Count);

            for (int i = 0; i < sortpHingrid.Count; i++)
            {
                // Column 0 holds the 1-based row number, column 1 the pH and column 2 the
                // concentration.
                dataGridIonsConc_fpH[0, i].Value = (i + 1).ToString();
                dataGridIonsConc_fpH[1, i].Value = sortpHingrid[i];
                dataGridIonsConc_fpH[2, i].Value = sortConcingrid[i];
                // Blank cells are marked pink and filled cells are reset to white, so colours left
                // from earlier edits are cleared.
                if (sortpHingrid[i].Trim() == "")
                {
                    dataGridIonsConc_fpH[1, i].Style.BackColor = Color.Pink;
                }
                else
                {
                    dataGridIonsConc_fpH[1, i].Style.BackColor = Color.White;
                }
                if (sortConcingrid[i].Trim() == "")
                {
                    dataGridIonsConc_fpH[2, i].Style.BackColor = Color.Pink;
                }
                else
                {
                    dataGridIonsConc_fpH[2, i].Style.BackColor = Color.White;
                }
            }

            btnSortData.Visible = false;
            ignoreAllOnRowInsert = false;
            // The chart is rebuilt from the reordered data after the grid is refilled.
            ReviseZedGraphfpH();
            // Display the sorted data
        }

        /// <summary>
        /// Handles three kinds of key release on the pH grid: deletes that blank a cell, row moves
        /// that highlight the row's point on the chart, and V, which pastes clipboard lines into
        /// the grid and the list starting at the current cell.
        /// </summary>
        private void DataGridIonsConc_fpH_KeyUp(object sender, KeyEventArgs e)
        {
            // Key codes are compared as decimal strings of e.KeyValue.
            string eventKeyValue = e.KeyValue.ToString();
            fpHRowID = dataGridIonsConc_fpH.CurrentRow.Index;
            fpHCellID = dataGridIonsConc_fpH.CurrentCell.ColumnIndex;
            int clipboardLineCount = 0;

            // The starting column is kept so the cursor can be put back in that column after a
            // paste.
            int clipboardRowStartOffset = fpHCellID;
            if (((eventKeyValue == "8") || (eventKeyValue == "46"))         // 8: backspace key, 46: delete key
                && (fpHRowID > -1) && (fpHCellID > 0))
            {
                dataGridIonsConc_fpH[fpHCellID, fpHRowID].Value = " ";              // 8: backspace key, 46: delete key
                // Column 1 maps to the pH index and column 2 to the concentration index. For
                // example, row 3 column 2 gives 9 + 6 + 1 = 16.
                int gridoffset = 9 + fpHRowID * 2 + (fpHCellID - 1);
                if (gridoffset < (concDataListAllpresent[dataRowID] as List<string>).Count)
                {
                    (concDataListAllpresent[dataRowID] as List<string>)[gridoffset] = " ";
                }
            }

            if (((eventKeyValue == "38") || (eventKeyValue == "40") || // up & down arrow keys
                 (eventKeyValue == "33") || (eventKeyValue == "34")) && // page up & page down keys
                 (fpHRowID >= 0))
            {
                // Display the individual pH value of the current row
                zgHighlightCurve.Clear();
                // fpHRowID has already moved to the new row when the key is released, so this is
                // the pH index of the row now selected.
                int index = fpHRowID * 2 + 9;
                if ((index + 1) < (concDataListAllpresent[dataRowID] as List<string>).Count)
                {
                    string cellpHValue = (concDataListAllpresent[dataRowID] as List<string>)[index];
                    string cellconcIonPresent = (concDataListAllpresent[dataRowID] as List<string>)[index + 1];
                    string addedConc = (concDataListAllpresent[dataRowID] as List<string>)[8];

                    if ((cellconcIonPresent.Trim() != "") && (cellpHValue.Trim() != ""))
                    {
                        // The plotted concentration is the row's value plus list index 8. For
                        // example, 0.5 in the row and 2 at index 8 give 2.5.
                        double totalIonConc = Convert.ToDouble(cellconcIonPresent) + Convert.ToDouble(addedConc);
                        double pHValue = Convert.ToDouble(cellpHValue);
                        // When the checkbox is ticked the axes swap, so pH becomes X and the total
                        // concentration becomes Y.
                        if (!chkBxShowpHonXaxis.Checked)
                        {
                            zgHighlightCurve.AddPoint(totalIonConc, pHValue);
                        }
                        else
                        {
                            zgHighlightCurve.AddPoint(pHValue, totalIonConc);
                        }
                    }
                }
                zedGraphfpH.Refresh();

            }
            // Only the key value 86 is tested, so any release of V with text on the clipboard
            // starts the paste.
            if ((eventKeyValue == "86") // 86: 'V'
                && Clipboard.ContainsText() // has text in the clipboard
                && (fpHRowID > -1)) // starting row 
            {
                string clipboardString;
                string clipboardStringCut;
                string pHValueClip = "";
                string concOfIonPresentClip = "";
                int numberofColumns = 1;
                bool flagDataAlreadyExists = false;
                bool flagOverwriteData = false;

                clipboardString = Clipboard.GetText().ToString().Trim();
                // Adding a trailing CRLF gives the last line a terminator, so the line loop below
                // can split on CRLF throughout. Text separated only by LF stays one line.
                clipboardStringCut = clipboardString + "\r\n";
                if (clipboardString.Trim() != "")
                {
                    int ii = 0;
                    // The tabs in the first line alone decide the format: one or more tabs means
                    // two columns for the whole paste.
                    string lineFromClipboard = clipboardStringCut.Substring(0, clipboardStringCut.IndexOf("\r\n")).Trim();
                    while (lineFromClipboard.Contains("\t"))
                    {
                        lineFromClipboard = lineFromClipboard.Substring(lineFromClipboard.IndexOf("\t") + 1).Trim();
                        ii++;
                    }

                    if (ii > 0) // there are two columns of data
                    {
                        numberofColumns = 2;
                    }
                    clipboardStringCut = clipboardString + "\r\n";
                    // Each pass cuts off one CRLF-terminated line and counts it in
                    // clipboardLineCount, even if the line is skipped later.
                    while (clipboardStringCut.Contains("\r\n"))
                    {
                        clipboardLineCount = clipboardLineCount + 1;

                        lineFromClipboard = clipboardStringCut.Substring(0, clipboardStringCut.IndexOf("\r\n")).Trim();
                        clipboardStringCut = clipboardStringCut.Substring(clipboardStringCut.IndexOf("\r\n") + 2);

                        // In two-column mode a line without a tab is skipped and fpHRowID does not
                        // advance for it.
                        if ((lineFromClipboard.Contains("\t") && numberofColumns > 1) ||
                            (numberofColumns == 1))
                        {

                            if (lineFromClipboard.Contains("\t"))
                            {
                                pHValueClip = lineFromClipboard.Substring(0, lineFromClipboard.IndexOf("\t")).Trim();
                                concOfIonPresentClip = lineFromClipboard.Substring(lineFromClipboard.IndexOf("\t") + 1).Trim();
                                // With three or more fields the second and third are used instead.
                                // For example, "1\t7.0\t0.25" gives pH 7.0 and concentration 0.25.
                                if (concOfIonPresentClip.Contains("\t"))
                                {
                                    pHValueClip = concOfIonPresentClip.Substring(0, concOfIonPresentClip.IndexOf("\t")).Trim();
                                    concOfIonPresentClip = concOfIonPresentClip.Substring(concOfIonPresentClip.IndexOf("\t")).Trim();
                                    if (concOfIonPresentClip.Contains("\t"))
                                    {
                                        concOfIonPresentClip = concOfIonPresentClip.Substring(0, concOfIonPresentClip.IndexOf("\t")).Trim();
                                    }
                                }
                            }
                            else if (fpHCellID == 1)
                            {
                                // A single-column value goes to the column of the current cell;
                                // the other field becomes " ".
                                pHValueClip = lineFromClipboard;
                                concOfIonPresentClip = " ";
                            }
                            else if (fpHCellID == 2)
                            {
                                pHValueClip = " ";
                                concOfIonPresentClip = lineFromClipboard;
                            }

                            // A pH that does not convert is replaced by " ". Negative pH values
                            // are accepted, while negative concentrations are rejected below.
                            if (pHValueClip.Trim() != "")
                            {
                                try
                                {
                                    Convert.ToDouble(pHValueClip);
                                }
                                catch { pHValueClip = " "; }
                            }

                            if (concOfIonPresentClip.Trim() != "")
                            {
                                try
                                {
                                    double concConv = Convert.ToDouble(concOfIonPresentClip);
                                    if (concConv < 0) { concOfIonPresentClip = " "; }
                                }
                                catch { concOfIonPresentClip = " "; }
                            }

                            // Empty fields are stored as " ", the blank marker used throughout the
                            // list and grid.
                            if (pHValueClip.Trim() == "") { pHValueClip = " "; }
                            if (concOfIonPresentClip.Trim() == "") { concOfIonPresentClip = " "; }


                            // This is the list index of this row's pH; its concentration is at the
                            // next index.
                            int gridoffset = fpHRowID * 2 + 9;
                            // The running pair count is read from index 5 so inserts can raise it.
                            int gridRowcount = Convert.ToInt16((concDataListAllpresent[dataRowID] as List<string>)[5]);
                            ignoreAllOnRowInsert = true;

                            //Now test if there is data to the right of the starting cell
                            if (dataGridIonsConc_fpH[1, fpHRowID].Value == null) { dataGridIonsConc_fpH[1, fpHRowID].Value = " "; }
                            // Null cells are filled with " " so the .Value.ToString() calls in the
                            // collision checks below do not fail on them.
                            if (dataGridIonsConc_fpH[2, fpHRowID].Value == null) { dataGridIonsConc_fpH[2, fpHRowID].Value = " "; }

                            // When the target row is the grid's last row, a new row is inserted
                            // before it. Inserting the concentration and then the pH at the same
                            // offset leaves the pair in pH, concentration order.
                            if (fpHRowID > dataGridIonsConc_fpH.RowCount - 2)
                            {
                                dataGridIonsConc_fpH.Rows.Insert(fpHRowID, 1);
                                dataGridIonsConc_fpH[1, fpHRowID].Value = pHValueClip;
                                dataGridIonsConc_fpH[2, fpHRowID].Value = concOfIonPresentClip;
                                (concDataListAllpresent[dataRowID] as List<string>).Insert(gridoffset, concOfIonPresentClip);
                                (concDataListAllpresent[dataRowID] as List<string>).Insert(gridoffset, pHValueClip);
                                gridRowcount = gridRowcount + 1;
                                (concDataListAllpresent[dataRowID] as List<string>)[5] = gridRowcount.ToString();
                            }

                            else if (numberofColumns == 1)
                            {
                                // A collision exists only when the pasted column is non-blank and
                                // the target cell in that same column already holds data.
                                if (((pHValueClip.Trim() != "") && (dataGridIonsConc_fpH[1, fpHRowID].Value.ToString().Trim() != ""))
                                    || ((concOfIonPresentClip.Trim() != "") && (dataGridIonsConc_fpH[2, fpHRowID].Value.ToString().Trim() != "")))
                                {
                                    // The question is asked once per paste, and the answer applies
                                    // to every later line that collides.
                                    if (!flagDataAlreadyExists)
                                    {
                                        DialogResult dialogResult = MessageBox.Show("Data already exists. Do you wish to overwrite the data? \r\n\r\n"
                                                                     + " YES = overwrite the data. \r\n"
                                                                     + " NO = insert new data in new rows.\r\n"
                                                                     + " CANCEL = stop here.",
                                                                     "Data Overwrite?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                        if (dialogResult == DialogResult.Cancel)
                                        {
                                            ignoreAllOnRowInsert = false;
                                            return;
                                        }
                                        // Yes leaves flagOverwriteData false, which overwrites in
                                        // place; No sets it to true, which inserts new rows.
                                        if (dialogResult == DialogResult.Yes)
                                        {
                                            flagOverwriteData = false;
                                        }
                                        if (dialogResult == DialogResult.No)
                                        {
                                            flagOverwriteData = true;
                                        }
                                        flagDataAlreadyExists = true;
                                    }

                                    // A new row and pair are inserted at the target, pushing the
                                    // existing data down one row.
                                    if (flagOverwriteData)
                                    {
                                        dataGridIonsConc_fpH.Rows.Insert(fpHRowID, 1);
                                        dataGridIonsConc_fpH[1, fpHRowID].Value = pHValueClip;
                                        dataGridIonsConc_fpH[2, fpHRowID].Value = concOfIonPresentClip;
                                        (concDataListAllpresent[dataRowID] as List<string>).Insert(gridoffset, concOfIonPresentClip);
                                        (concDataListAllpresent[dataRowID] as List<string>).Insert(gridoffset, pHValueClip);
                                        gridRowcount = gridRowcount + 1;
                                        (concDataListAllpresent[dataRowID] as List<string>)[5] = gridRowcount.ToString();
                                    }

                                    else if (fpHCellID == 1)
                                    {
                                        // Only the column the paste started in is overwritten; the
                                        // other field of the row is left as it was.
                                        dataGridIonsConc_fpH[1, fpHRowID].Value = pHValueClip;
                                        (concDataListAllpresent[dataRowID] as List<string>)[gridoffset] = pHValueClip;
                                    }
                                    else if (fpHCellID == 2)
                                    {
                                        dataGridIonsConc_fpH[2, fpHRowID].Value = concOfIonPresentClip;
                                        // The concentration index can lie past the end of the
                                        // list, in which case the value is appended.
                                        if ((gridoffset + 1) < (concDataListAllpresent[dataRowID] as List<string>).Count)
                                        {
                                            (concDataListAllpresent[dataRowID] as List<string>)[gridoffset + 1] = concOfIonPresentClip;
                                        }
                                        else
                                        {
                                            (concDataListAllpresent[dataRowID] as List<string>).Add(concOfIonPresentClip);
                                        }
                                    }

                                }
                                else
                                {
                                    if (fpHCellID == 1)
                                    {
                                        dataGridIonsConc_fpH[1, fpHRowID].Value = pHValueClip;
                                        (concDataListAllpresent[dataRowID] as List<string>)[gridoffset] = pHValueClip;
                                    }
                                    else if (fpHCellID == 2)
                                    {
                                        dataGridIonsConc_fpH[2, fpHRowID].Value = concOfIonPresentClip;
                                        if ((gridoffset + 1) < (concDataListAllpresent[dataRowID] as List<string>).Count)
                                        {
                                            (concDataListAllpresent[dataRowID] as List<string>)[gridoffset + 1] = concOfIonPresentClip;
                                        }
                                        else
                                        {
                                            (concDataListAllpresent[dataRowID] as List<string>).Add(concOfIonPresentClip);
                                        }
                                    }
                                }
                            }

                            else if (numberofColumns == 2)
                            {
                                // In two-column mode, data in either cell of the target row counts
                                // as a collision.
                                if ((dataGridIonsConc_fpH[1, fpHRowID].Value.ToString().Trim() != "") ||
                                   ((dataGridIonsConc_fpH[2, fpHRowID].Value.ToString().Trim() != "")))
                                {
                                    if (!flagDataAlreadyExists)
                                    {
                                        DialogResult dialogResult = MessageBox.Show("Data already exists. Do you wish to overwrite the data? \r\n\r\n"
                                                                     + " YES = overwrite the data. \r\n"
                                                                     + " NO = insert new data in new rows.\r\n"
                                                                     + " CANCEL = stop here.",
                                                                     "Data Overwrite?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                        if (dialogResult == DialogResult.Cancel)
                                        {
                                            ignoreAllOnRowInsert = false;
                                            return;
                                        }
                                        if (dialogResult == DialogResult.Yes)
                                        {
                                            flagOverwriteData = false;
                                        }
                                        if (dialogResult == DialogResult.No)
                                        {
                                            flagOverwriteData = true;
                                        }
                                        flagDataAlreadyExists = true;
                                    }

                                    if (flagOverwriteData)
                                    {
                                        dataGridIonsConc_fpH.Rows.Insert(fpHRowID, 1);
                                        dataGridIonsConc_fpH[1, fpHRowID].Value = pHValueClip;
                                        dataGridIonsConc_fpH[2, fpHRowID].Value = concOfIonPresentClip;
                                        (concDataListAllpresent[dataRowID] as List<string>).Insert(gridoffset, concOfIonPresentClip);
                                        (concDataListAllpresent[dataRowID] as List<string>).Insert(gridoffset, pHValueClip);
                                        gridRowcount = gridRowcount + 1;
                                        (concDataListAllpresent[dataRowID] as List<string>)[5] = gridRowcount.ToString();
                                    }
                                    else
                                    {
                                        // Both fields of the existing row are replaced with the
                                        // pasted pair.
                                        dataGridIonsConc_fpH[1, fpHRowID].Value = pHValueClip;
                                        dataGridIonsConc_fpH[2, fpHRowID].Value = concOfIonPresentClip;
                                        (concDataListAllpresent[dataRowID] as List<string>)[gridoffset] = pHValueClip;
                                        if ((gridoffset + 1) < (concDataListAllpresent[dataRowID] as List<string>).Count) { (concDataListAllpresent[dataRowID] as List<string>)[gridoffset + 1] = concOfIonPresentClip; }
                                        else { (concDataListAllpresent[dataRowID] as List<string>).Add(concOfIonPresentClip); }
                                    }
                                }
                                else
                                {
                                    dataGridIonsConc_fpH[1, fpHRowID].Value = pHValueClip;
                                    dataGridIonsConc_fpH[2, fpHRowID].Value = concOfIonPresentClip;
                                    (concDataListAllpresent[dataRowID] as List<string>)[gridoffset] = pHValueClip;
                                    if ((gridoffset + 1) < (concDataListAllpresent[dataRowID] as List<string>).Count) { (concDataListAllpresent[dataRowID] as List<string>)[gridoffset + 1] = concOfIonPresentClip; }
                                    else { (concDataListAllpresent[dataRowID] as List<string>).Add(concOfIonPresentClip); }
                                }
                            }
                            // EndEdit commits the cell values; the next line then targets the row
                            // below.
                            dataGridIonsConc_fpH.EndEdit();
                            fpHRowID = fpHRowID + 1;
                        }
                    }
                    // Go thru the rows and and report emply value errors (using color Pink)
                    for (int i = 0; i < dataGridIonsConc_fpH.RowCount - 1; i++)
                    {
                        // Convert.ToString turns a null cell into "", which is then stored as " ".
                        pHValueClip = Convert.ToString(dataGridIonsConc_fpH[1, i].Value);
                        concOfIonPresentClip = Convert.ToString(dataGridIonsConc_fpH[2, i].Value);
                        if (pHValueClip == "")
                        {
                            dataGridIonsConc_fpH[1, i].Value = " ";
                        }
                        if (concOfIonPresentClip == "")
                        {
                            dataGridIonsConc_fpH[2, i].Value = " ";
                        }

                        // Data rows only: the loop stops before the last row, so that row is never
                        // coloured.
                        if (pHValueClip.Trim() == "" && i < dataGridIonsConc_fpH.RowCount - 1)
                        {
                            dataGridIonsConc_fpH[1, i].Style.BackColor = Color.Pink;
                        }
                        else if (pHValueClip.Trim() != "" && i > 0 && dataGridIonsConc_fpH[1, (i - 1)].Value.ToString().Trim() != "" &&
                            Convert.ToDouble(pHValueClip) < Convert.ToDouble(dataGridIonsConc_fpH[1, (i - 1)].Value.ToString()))
                        {
                            // A pH below the non-blank pH above it is marked pink and shows the
                            // sort button.
                            btnSortData.Visible = true;
                            dataGridIonsConc_fpH[1, i].Style.BackColor = Color.Pink;
                        }
                        else if (pHValueClip.Trim() != "" && i < dataGridIonsConc_fpH.RowCount - 2
                                && Convert.ToString(dataGridIonsConc_fpH[1, (i + 1)].Value).Trim() != ""
                                && Convert.ToDouble(pHValueClip) > Convert.ToDouble(dataGridIonsConc_fpH[1, (i + 1)].Value.ToString()))
                        {
                            // A pH above the next row's non-blank pH is also marked. The RowCount
                            // - 2 bound keeps the grid's last row out of the comparison.
                            btnSortData.Visible = true;
                            dataGridIonsConc_fpH[1, i].Style.BackColor = Color.Pink;
                        }
                        else if (pHValueClip.Trim() != "")
                        {
                            dataGridIonsConc_fpH[1, i].Style.BackColor = Color.White;
                        }

                        if (concOfIonPresentClip.Trim() == "" && i < dataGridIonsConc_fpH.RowCount - 1)
                        {
                            dataGridIonsConc_fpH[2, i].Style.BackColor = Color.Pink;
                        }
                        else if (concOfIonPresentClip.Trim() != "")
                        {
                            dataGridIonsConc_fpH[2, i].Style.BackColor = Color.White;
                        }

                        // Rows are renumbered because pasted inserts shift the rows below them.
                        dataGridIonsConc_fpH.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }
                    // The last row is numbered with RowCount itself.
                    dataGridIonsConc_fpH.Rows[dataGridIonsConc_fpH.RowCount - 1].Cells[0].Value = dataGridIonsConc_fpH.RowCount;
                    // Moving focus to dataGridIonsConcPresent and back makes this grid lose and
                    // then regain focus, which raises its Leave event.
                    dataGridIonsConc_fpH.Focus();
                    dataGridIonsConcPresent.Focus();
                    dataGridIonsConc_fpH.Focus();
                    // The cursor row is the number of clipboard lines plus the already advanced
                    // fpHRowID, capped at the last row. For example, a start at row 0 with 3 lines
                    // gives 3 + 3 = 6, which is capped to 4 when RowCount is 5.
                    clipboardLineCount = clipboardLineCount + fpHRowID;
                    if (clipboardLineCount >= dataGridIonsConc_fpH.RowCount)
                    {
                        clipboardLineCount = dataGridIonsConc_fpH.RowCount - 1;
                    }

                    // Setting CurrentCell to null first makes the assignment that follows a real
                    // change of the current cell.
                    dataGridIonsConc_fpH.CurrentCell = null;
                    dataGridIonsConc_fpH.CurrentCell = dataGridIonsConc_fpH[clipboardRowStartOffset, clipboardLineCount];
                    ignoreAllOnRowInsert = false;

                    ReviseZedGraphfpH();
                }
                // The clipboard is cleared after every V paste that is not cancelled, even when
                // its text was blank after trimming.
                System.Windows.Forms.Clipboard.Clear();

            }
        }

        /// <summary>
        /// When focus leaves the pH grid, syncs the current entry with it. The list is cut to the
        /// grid's row count, the entry is marked constant or pH-dependent depending on whether
        /// every pair is numeric, and the pairs are then sorted.
        /// </summary>
        private void DataGridIonsConc_fpH_Leave(object sender, EventArgs e)
        {
            // Nothing is done when focus has moved to the insert, delete, clear or cancel buttons.
            if ((btnInsertRow.Focused) ||
                (btnDeleteRow.Focused) ||
                (btnClearGrid.Focused) ||
                (btnCancel.Focused))
            {
                return;
            }

            // Nothing is done when the selected parent row no longer matches dataRowIDold.
            if (dataRowIDold != dataRowID)
            {
                return;
            }

            // Column 3 of the parent row is read before anything below can overwrite it.
            bool isIonConstant = Convert.ToBoolean(dataGridIonsConcPresent[3, dataRowID].Value);

            // The last grid row is not counted, so the pair count is RowCount - 1.
            int dataGridRowCount = dataGridIonsConc_fpH.RowCount - 1;
            (concDataListAllpresent[dataRowID] as List<string>)[5] = dataGridRowCount.ToString();
            bool isPOrNoDataConcFlag = false;
            int datalistCountHolder = (concDataListAllpresent[dataRowID] as List<string>).Count;

            // Entries past the last pair are removed. For example, 3 rows keep 9 + 6 = 15 entries,
            // so a list of 19 loses 4.
            if ((datalistCountHolder - 9) > (dataGridRowCount * 2))
            {
                (concDataListAllpresent[dataRowID] as List<string>).RemoveRange(dataGridRowCount * 2 + 9, datalistCountHolder - dataGridRowCount * 2 - 9);
            }

            if (dataGridRowCount < 1)
            {
                isPOrNoDataConcFlag = true;
            }
            else
            {

                //----> Check if there is any text/value in the cell(s) of 2pH determination. 
                // (an empty space between any tab stop in the string indicates no data in the cell)
                try
                {
                    int gridoffset;
                    for (int i = 0; i < dataGridRowCount; i++)
                    {
                        // Each pair must convert to numbers. A blank " " throws, as does an index
                        // past the end of the list, and either sets the flag.
                        gridoffset = i * 2 + 9;
                        Convert.ToDouble((concDataListAllpresent[dataRowID] as List<string>)[gridoffset].ToString());
                        Convert.ToDouble((concDataListAllpresent[dataRowID] as List<string>)[gridoffset + 1].ToString());
                    }
                }
                catch
                {
                    isPOrNoDataConcFlag = true;
                }
            }
            //<--

            if (isPOrNoDataConcFlag || dataGridRowCount == 0)
            {
                (concDataListAllpresent[dataRowID] as List<string>)[3] = "False";
                // Entries 3 and 6 end up False and True when the grid has no rows, and False and
                // False when a pair is blank or not numeric.
                if (dataGridRowCount == 0)
                {
                    (concDataListAllpresent[dataRowID] as List<string>)[6] = "True";
                }
                else
                {
                    (concDataListAllpresent[dataRowID] as List<string>)[6] = "False";
                }
                // The parent row's column 2 becomes editable again and shows the value stored at
                // list index 4.
                dataGridIonsConcPresent[3, dataRowID].Value = "False";
                dataGridIonsConcPresent[2, dataRowID].ReadOnly = false;
                string concIonPresentFilted = (concDataListAllpresent[dataRowID] as List<string>)[4];
                dataGridIonsConcPresent.Rows[dataRowID].Cells[2].Value = concIonPresentFilted;
            }
            else
            {
                // With valid pairs, the parent row's column 3 keeps the value read on entry, and
                // index 6 becomes True.
                dataGridIonsConcPresent[3, dataRowID].Value = isIonConstant;
                if (Convert.ToBoolean(dataGridIonsConcPresent[3, dataRowID].Value))
                {
                    (concDataListAllpresent[dataRowID] as List<string>)[3] = "True";
                    // A checked parent row shows "f(pH)" in column 2 and locks that cell against
                    // editing.
                    dataGridIonsConcPresent.Rows[dataRowID].Cells[2].Value = "f(pH)";
                    dataGridIonsConcPresent[2, dataRowID].ReadOnly = true;
                }
                (concDataListAllpresent[dataRowID] as List<string>)[6] = "True";
            }
            // The parent row is reviewed first, then the pairs are sorted.
            ReviewOldRowInfoatdataGridIonsConcPresent(dataRowID);
            DataGridIonsConc_fpH_sortAscending();
        }

        /// <summary>
        /// Runs when a cell of the pH grid gets focus. It records the row and column, highlights
        /// the row's point on the chart, grows the list so the cell has an index, saves the cell's
        /// old value and colour, and paints the cell light blue.
        /// </summary>
        private void DataGridIonsConc_fpH_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Returns during grid rebuilds and pastes, so that fpHRowID, fpHCellID and the saved
            // value are left untouched then.
            if (ignoreAllOnRowInsert) return;
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;
            fpHRowID = rowIndex;
            fpHCellID = colIndex;
            int tmpCntr = dataGridIonsConc_fpH.RowCount;

            if (rowIndex < 0 || (rowIndex >= tmpCntr))
            {
                return;
            }

            if (fpHRowID >= 0)
            {
                // The highlight follows the same rule as the arrow-key branch: concentration plus
                // list index 8, with the axes swapped by the checkbox.
                zgHighlightCurve.Clear();
                int index = fpHRowID * 2 + 9;
                if ((index + 1) < (concDataListAllpresent[dataRowID] as List<string>).Count)
                {
                    string cellpHValue = (concDataListAllpresent[dataRowID] as List<string>)[index];
                    string cellconcIonPresent = (concDataListAllpresent[dataRowID] as List<string>)[index + 1];
                    string addedConc = (concDataListAllpresent[dataRowID] as List<string>)[8];

                    if ((cellconcIonPresent.Trim() != "") && (cellpHValue.Trim() != ""))
                    {
                        double totalIonConc = Convert.ToDouble(cellconcIonPresent) + Convert.ToDouble(addedConc);
                        double pHValue = Convert.ToDouble(cellpHValue);
                        if (!chkBxShowpHonXaxis.Checked)
                        {
                            zgHighlightCurve.AddPoint(totalIonConc, pHValue);
                        }
                        else
                        {
                            zgHighlightCurve.AddPoint(pHValue, totalIonConc);
                        }
                    }
                }
                zedGraphfpH.Refresh();
            }

            if (colIndex == 0) { return; } // Do not alloww adding changing row headers (row counter)

            // Store the value of the cell so it can be restored later
            int gridoffset;
            // Column 1 maps to 9 + 2 * row and column 2 to the index after it.
            gridoffset = 9;
            gridoffset = gridoffset + 2 * rowIndex;

            int datalistCountHolder = (concDataListAllpresent[dataRowID] as List<string>).Count;

            if ((gridoffset - 1 + colIndex) < datalistCountHolder)
            {
                concValueOld = (concDataListAllpresent[dataRowID] as List<string>)[gridoffset - 1 + colIndex];
            }
            else
            {
                // The list is padded with " " up to and including this cell's index. For example,
                // row 2 column 2 is index 14, so a list of 12 gains indices 12, 13 and 14.
                for (int i = datalistCountHolder; i < (gridoffset + colIndex); i++)
                {
                    (concDataListAllpresent[dataRowID] as List<string>).Add(" ");
                }
                concValueOld = "";
            }

            // The colour is not saved while the cell is already light blue, so the saved value
            // stays the colour the cell had before selection.
            if (dataGridIonsConc_fpH[colIndex, rowIndex].Style.BackColor.Name != "LightBlue")
            {
                concColorOld = dataGridIonsConc_fpH[colIndex, rowIndex].Style.BackColor.Name;
            }
            dataGridIonsConc_fpH[colIndex, rowIndex].Style.BackColor = Color.LightBlue;
        }

        /// <summary>
        /// Sets a tooltip on concentration cells showing the sum of list index 8 and the cell's
        /// current value.
        /// </summary>
        private void DataGridIonsConc_fpH_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;

            // The tooltip is skipped for the header row, for columns 0 and 1, for the grid's last
            // row and for blank concentration cells.
            if ((rowIndex < 0) | (colIndex < 2) | (rowIndex > (dataGridIonsConc_fpH.RowCount - 2)) ||
                (dataGridIonsConc_fpH[2, rowIndex].EditedFormattedValue == null) ||
                (dataGridIonsConc_fpH[2, rowIndex].EditedFormattedValue.ToString().Trim() == "")) { return; }

            // The tooltip is only set when the value at list index 8 is above zero.
            if (Convert.ToDouble((concDataListAllpresent[dataRowID] as List<string>)[8]) > 0)
            {
                string strtooltipCombinedIonConc = "total conc. = Native + Added = ";
                double native = Convert.ToDouble((concDataListAllpresent[dataRowID] as List<string>)[8]);
                // This reads the cell's EditedFormattedValue, the same value the check above used.
                double added;
                // A value that does not parse leaves the cell's tooltip unchanged.
                if (!double.TryParse(dataGridIonsConc_fpH[2, rowIndex].EditedFormattedValue.ToString(), out added)) { return; }

                // For example, 2 at index 8 and 0.5 in the cell give "total conc. = Native + Added
                // = 2.5".
                strtooltipCombinedIonConc += (native + added).ToString();
                dataGridIonsConc_fpH[colIndex, rowIndex].ToolTipText = strtooltipCombinedIonConc;
            }
        }
    }
}
