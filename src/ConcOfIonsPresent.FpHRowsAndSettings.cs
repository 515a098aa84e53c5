/*
 * Edits and checks the f(pH) data of one ion row, plus several other inputs on the same form. Each
 * f(pH) grid row holds a pH cell (column 1) and a concentration cell (column 2). These are
 * mirrored as a pair of strings in the list concDataListAllpresent[dataRowID], where entries 0 to
 * 8 are header fields (entry 5 is the point count) and the pairs start at index 9. CellLeave
 * normalizes and validates a typed number, writes it into that list, colors blank or out-of-order
 * cells pink and redraws the graph through ReviseZedGraphfpH. The insert, delete and clear buttons
 * change list and grid together, and set ignoreAllOnRowInsert or ignorecellleave so that CellLeave
 * skips the events their own grid changes raise. The remaining handlers validate the ionic
 * strength, temperature and comment boxes against strValueOld saved on Enter, record the window
 * size on close, and check both titrant lists for net zero charge before Auto-Titrate is switched
 * on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ZedGraph;

namespace SyroZo
{
    /// <summary>
    /// Summary description for ConcOfIonsPresent.
    /// </summary>
    public partial class ConcOfIonsPresent : System.Windows.Forms.Form
    {//a mini row data editor for 1 row of activity grid
        /// <summary>
        /// Runs when a cell of the f(pH) grid loses focus. It cleans up and checks the typed text,
        /// stores it in the ion's string list at the matching index, recolors the cell, and redraws
        /// the graph only when the stored value actually changed.
        /// </summary>
        private void DataGridIonsConc_fpH_CellLeave(object sender, DataGridViewCellEventArgs e)
        {//this cell editing error checker will be activated when the "cell leave" event occurs

            // BtnDeleteRow_Click sets this flag so one CellLeave caused by its own grid changes is
            // skipped; the flag is cleared here so the next real leave is processed.
            if (ignorecellleave)
            {
                ignorecellleave = false;
                return;
            }

            // Set by BtnInsertRow_Click while rows are shifted; a leave event then refers to
            // indexes that no longer match the list.
            if (ignoreAllOnRowInsert) { return; }
            // When the user is heading for Cancel, the typed value is neither checked nor stored.
            if (btnCancel.Focused) { return; }
            //if the next event is editing the value just entered, this code should be skipped

            int row = e.RowIndex;
            int col = e.ColumnIndex;
            bool reentervalue = false;
            bool changedValue = false;
            int rowCount = dataGridIonsConc_fpH.Rows.Count;
            // Guards against event row indexes that fall outside the grid, for example while rows
            // are being cleared.
            if (row < 0 || row >= rowCount) { return; }

            // Column 0 holds only the row number, so there is nothing to store; the row's default
            // background is reset to white.
            if (col == 0)
            {
                dataGridIonsConc_fpH.Rows[row].DefaultCellStyle.BackColor = Color.White;
                return;
            }
            // Maps the grid cell to its slot in the ion's list: 9 header entries, then two entries
            // per row. For example, row 3 column 2 gives 9 + 3*2 + 1 = 16, and row 3 column 1
            // gives 15.
            int fingerPrintIndexID = 9;
            fingerPrintIndexID += row * 2 + (col - 1);
            string newValue = "";
            try
            {
                // EditedFormattedValue is read rather than Value, so the text still inside the
                // editing control is what gets checked.
                newValue = dataGridIonsConc_fpH[col, row].EditedFormattedValue.ToString().Trim();
                if (newValue.StartsWith("+"))
                {
                    newValue = newValue.Substring(1);
                    changedValue = true;
                }
                // Repeated leading zeros are cut one at a time, so "0007" becomes "07" here and
                // then "7" in the next step.
                while (newValue.StartsWith("00"))
                {
                    newValue = newValue.Substring(1);
                    changedValue = true;
                }
                // For "0.5" the zero is removed here, giving ".5", and the next step adds it back,
                // so the stored value is again "0.5", now marked as changed.
                if (newValue.StartsWith("0") && newValue.Length > 1)
                {
                    if (newValue.Substring(1, 1) != "," || newValue.Substring(1, 1) != ".")
                    {
                        newValue = newValue.Substring(1);
                        changedValue = true;
                    }
                }
                if (newValue.StartsWith(",") || newValue.StartsWith("."))
                {
                    newValue = "0" + newValue;
                    changedValue = true;
                }

                // Only text that was actually rewritten is pushed back into the cell, and
                // RefreshEdit makes the editing control show it.
                if (changedValue)
                {
                    dataGridIonsConc_fpH[col, row].Value = newValue;
                    dataGridIonsConc_fpH.RefreshEdit();
                }

                if (Program.decimalSeparationStr == "," && newValue.Contains("."))
                {
                    newValue = newValue.Replace(".", ",");
                    dataGridIonsConc_fpH[col, row].Value = newValue;
                    dataGridIonsConc_fpH.RefreshEdit();

                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules." +
                        "\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.",
                        "Decimal notation corrected.",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Program.decimalSeparationStr == "." && newValue.Contains(","))
                {
                    newValue = newValue.Replace(",", ".");
                    dataGridIonsConc_fpH[col, row].Value = newValue;
                    dataGridIonsConc_fpH.RefreshEdit();

                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules." +
                        "\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.",
                        "Decimal notation corrected.",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
        
                if (Convert.ToDouble(newValue) < 0 && col == 2)
                {
                    MessageBox.Show("Ignoring value entered for row " + (row + 1).ToString() +
                        ".\r\n\r\nThe value entered cannot be negative." +
                        "\r\nPrevious value [ " + concValueOld +
                        " ] reentered.", "Value ignored",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                    // concValueOld holds the cell text from before this edit, so the previous
                    // value is put back rather than a blank.
                    newValue = concValueOld;
                    dataGridIonsConc_fpH[col, row].Value = newValue;
                    dataGridIonsConc_fpH.RefreshEdit();
                    reentervalue = true;
                }
            }
            catch
            {
                // An empty cell is not an error. It is stored as a single space so the list slot
                // is never empty, and it is marked pink unless it is in the grid's last row.
                if (newValue.Trim() == "")
                {
                    if (row < dataGridIonsConc_fpH.RowCount - 1)
                    {
                        dataGridIonsConc_fpH[col, row].Style.BackColor = Color.Pink;
                    }
                    newValue = " ";
                }
                else//invalid value found
                {
                    MessageBox.Show("Ignoring value entered for row " + (row + 1).ToString() +
                    ".\r\n\r\nThe value [ " + newValue + " ] is not a valid number." +
                    "\r\nPrevious value [ " + concValueOld +
                    " ] reentered.", "Value ignored",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                    newValue = concValueOld;
                    dataGridIonsConc_fpH[col, row].Value = concValueOld;
                    dataGridIonsConc_fpH.RefreshEdit();
                }
                // Set for both blank and invalid input, so the graph is not redrawn at the end of
                // this method.
                reentervalue = true;
            }

            (concDataListAllpresent[dataRowID] as List<string>)[fingerPrintIndexID] = newValue;

            // Empty neighbour pH cells get a space, so the Value.ToString() calls in the order
            // checks below do not meet a null value.
            if (row > 0 && dataGridIonsConc_fpH[1, row - 1].Value == null)
            {
                dataGridIonsConc_fpH[1, row - 1].Value = " ";
            }
            if (row < dataGridIonsConc_fpH.RowCount - 2 && dataGridIonsConc_fpH[1, row + 1].Value == null)
            {
                dataGridIonsConc_fpH[1, row + 1].Value = " ";
            }
            // If the value is the same as before, the background color the cell had before the
            // edit is restored from concColorOld.
            if (newValue.Trim() == concValueOld.Trim() && newValue.Trim() != "")
            {
                if (concColorOld == "Pink")
                {
                    dataGridIonsConc_fpH[col, row].Style.BackColor = Color.Pink;
                }
                if (concColorOld == "White" || concColorOld == "0")
                {
                    dataGridIonsConc_fpH[col, row].Style.BackColor = Color.White;
                }
            }
            else if (newValue.Trim() == "" && row < dataGridIonsConc_fpH.RowCount - 1)
            {//data point must be paired with another
                dataGridIonsConc_fpH[col, row].Style.BackColor = Color.Pink;
            }
            else if (col == 1 && newValue.Trim() != ""
                    && row > 0 && dataGridIonsConc_fpH[1, row - 1].Value.ToString().Trim() != ""
                    && Convert.ToDouble(newValue) < Convert.ToDouble(dataGridIonsConc_fpH[1, row - 1].Value.ToString()))
            {//data out of sequence
                btnSortData.Visible = true;
                dataGridIonsConc_fpH[1, row].Style.BackColor = Color.Pink;
            }
            else if (col == 1 && newValue.Trim() != ""
                    && row < dataGridIonsConc_fpH.RowCount - 2 && dataGridIonsConc_fpH[1, row + 1].Value.ToString().Trim() != ""
                    && Convert.ToDouble(newValue) > Convert.ToDouble(dataGridIonsConc_fpH[1, row + 1].Value.ToString()))
            {//data out of sequence
                btnSortData.Visible = true;
                dataGridIonsConc_fpH[1, row].Style.BackColor = Color.Pink;
            }
            else
            {
                // If both cells of the row are blank, the whole row goes back to white. Otherwise
                // only the edited cell is cleared of any pink.
                if (dataGridIonsConc_fpH[1, row].EditedFormattedValue == null
                || dataGridIonsConc_fpH[1, row].EditedFormattedValue.ToString().Trim() == "")
                {
                    if (dataGridIonsConc_fpH[2, row].EditedFormattedValue == null
                    || dataGridIonsConc_fpH[2, row].EditedFormattedValue.ToString().Trim() == "")
                    {
                        if (row < dataGridIonsConc_fpH.RowCount)
                        {
                            dataGridIonsConc_fpH[1, row].Style.BackColor = Color.White;
                            dataGridIonsConc_fpH[2, row].Style.BackColor = Color.White;
                        }
                    }
                    else
                    {
                        dataGridIonsConc_fpH[col, row].Style.BackColor = Color.White;
                    }
                }
                else
                {
                    dataGridIonsConc_fpH[col, row].Style.BackColor = Color.White;
                }
            }
            // Commits the edit before the graph is redrawn from the list.
            dataGridIonsConc_fpH.EndEdit();
            if (newValue != concValueOld && !reentervalue)
            {
                ReviseZedGraphfpH();
            }
        }

        private void BtnClearGrid_Click(object sender, EventArgs e)
        {//call to clear fp(pH) data grid
            // A list with fewer than the 9 header entries has no f(pH) section to clear.
            if ((concDataListAllpresent[dataRowID] as List<string>).Count < 9) { return; }
            // Asks for confirmation only when entry 5 says there is at least one point.
            if (Convert.ToInt16((concDataListAllpresent[dataRowID] as List<string>)[5]) > 0)
            {
                if (MessageBox.Show("Are you sure you wish to erase all f(pH) data entered?", "please confirm",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            // Resets the selected f(pH) row, since the grid is about to be emptied.
            fpHRowID = 0;
            dataGridIonsConc_fpH.Rows.Clear();

            // The first five header fields are kept; the list is then rebuilt with only the 9
            // header entries, so all pH/value pairs after index 8 are dropped.
            string IDc = (concDataListAllpresent[dataRowID] as List<string>)[0];
            string name = (concDataListAllpresent[dataRowID] as List<string>)[1];
            string nameID = (concDataListAllpresent[dataRowID] as List<string>)[2];
            string type = (concDataListAllpresent[dataRowID] as List<string>)[3];
            string com = (concDataListAllpresent[dataRowID] as List<string>)[4];
            //IDc, name, nameID, type, com
            (concDataListAllpresent[dataRowID] as List<string>).Clear();
            (concDataListAllpresent[dataRowID] as List<string>).Add(IDc);//0->IDc
            (concDataListAllpresent[dataRowID] as List<string>).Add(name);//1->name
            (concDataListAllpresent[dataRowID] as List<string>).Add(nameID);//2->nameID
            (concDataListAllpresent[dataRowID] as List<string>).Add(type);//3->type H+, OH-, etc
            (concDataListAllpresent[dataRowID] as List<string>).Add(com);//4->??comment
            (concDataListAllpresent[dataRowID] as List<string>).Add("0");//5->number of f(pH) points
            (concDataListAllpresent[dataRowID] as List<string>).Add("True");//6->bool to use f(pH)
            (concDataListAllpresent[dataRowID] as List<string>).Add("");//7->brief comment string
            (concDataListAllpresent[dataRowID] as List<string>).Add("0");//8->Graph pH on x axis

            // Redraws the graph from the emptied list.
            ReviseZedGraphfpH();
        }

        /// <summary>
        /// Inserts an empty pH/value pair before the selected row, both in the list and in the
        /// grid, then starts editing the new row.
        /// </summary>
        private void BtnInsertRow_Click(object sender, EventArgs e)
        {//insert row into f(pH) grid in memory and grid
            // List index of the selected row's pH entry; inserting here places the new pair just
            // ahead of that row.
            int fingerPrintIndexID = fpHRowID * 2 + 9;
            int rowsTotal = Convert.ToInt16((concDataListAllpresent[dataRowID] as List<string>)[5]);

            // With no stored points there is nothing to insert in front of.
            if (rowsTotal == 0) { return; }//insert new row not valid here
            // The grid's last row is excluded, so insertion happens only in front of an existing
            // data row.
            if (fpHRowID == dataGridIonsConc_fpH.RowCount - 1) { return; }//insert new row not valid here

            // Keeps CellLeave from firing against shifted indexes while the list and grid
            // disagree; cleared at the end of the method.
            ignoreAllOnRowInsert = true;
            (concDataListAllpresent[dataRowID] as List<string>).Insert(fingerPrintIndexID, " ");//insert new row in memory
            (concDataListAllpresent[dataRowID] as List<string>).Insert(fingerPrintIndexID, " ");
            // Two spaces were inserted at the same index, pushing the old pair back by two
            // entries, and the point count in entry 5 grows by one.
            rowsTotal += 1;
            (concDataListAllpresent[dataRowID] as List<string>)[5] = rowsTotal.ToString();

            dataGridIonsConc_fpH.Rows.Insert(fpHRowID, 1);//insert new row in data grid
            dataGridIonsConc_fpH[1, fpHRowID].Value = " ";
            dataGridIonsConc_fpH[2, fpHRowID].Value = " ";

            // Renumbers column 0 for all rows, since the insert shifted every row below it.
            for (int i = 0; i < dataGridIonsConc_fpH.Rows.Count; i++)
            {
                dataGridIonsConc_fpH.Rows[i].Cells[0].Value = (i + 1).ToString();
            }

            //activity correction grid editing things...
            dataGridIonsConc_fpH.Focus();
            // Setting CurrentCell to null first makes the following assignment a real cell change,
            // which moves the edit to the new row.
            dataGridIonsConc_fpH.CurrentCell = null;
            dataGridIonsConc_fpH.CurrentCell = dataGridIonsConc_fpH[fpHCellID, fpHRowID];//start edit

            // An empty previous value means that leaving the new cell unchanged is not treated as
            // restoring an old color.
            concValueOld = "";//original value before edit
            // Both new cells start pink because an empty pair still needs a pH and a
            // concentration.
            dataGridIonsConc_fpH[1, fpHRowID].Style.BackColor = Color.Pink;//leaving pH cell
            dataGridIonsConc_fpH[2, fpHRowID].Style.BackColor = Color.Pink;//leaving concentration cell

            // Clears any highlighted graph points, since their row positions have shifted.
            zgHighlightDataPPList.Clear();
            zedGraphfpH.Refresh();
            ignoreAllOnRowInsert = false;
        }

        /// <summary>
        /// Removes the selected pH/value pair from the list and, when possible, the matching grid
        /// row, then renumbers the rows and redraws the graph.
        /// </summary>
        private void BtnDeleteRow_Click(object sender, EventArgs e)
        {//delete fp(pH) row in grid before row clicked
            // List index of the selected row's pH entry, as in the insert handler.
            int fingerPrintIndexID = fpHRowID * 2 + 9;
            try
            {
                // Two removals at the same index: after the first, the row's concentration entry
                // moves down into that slot. Each removal is guarded by Count, so a short list
                // loses fewer entries.
                if (fingerPrintIndexID < (concDataListAllpresent[dataRowID] as List<string>).Count)
                {//delete row in memory
                    (concDataListAllpresent[dataRowID] as List<string>).RemoveAt(fingerPrintIndexID);
                }
                if (fingerPrintIndexID < (concDataListAllpresent[dataRowID] as List<string>).Count)
                {//delete row in memory
                    (concDataListAllpresent[dataRowID] as List<string>).RemoveAt(fingerPrintIndexID);
                }

            }
            catch
            {
            }

            //math for new count
            int rowsTotal = ((concDataListAllpresent[dataRowID] as List<string>).Count - 9) / 2;
            // Rounds up for an odd count of entries. For example, Count 14 gives 5/2 = 2, plus 5%2
            // = 1, so 3.
            rowsTotal += ((concDataListAllpresent[dataRowID] as List<string>).Count - 9) % 2;
            // A list shorter than its 9 header entries would give a negative count, so the count
            // is held at zero.
            if (rowsTotal < 0) { rowsTotal = 0; }
            (concDataListAllpresent[dataRowID] as List<string>)[5] = rowsTotal.ToString();

            // Prevents the CellLeave raised by the grid changes below from writing into the list;
            // reset before the method ends.
            ignorecellleave = true;
            // The grid's last row is not removed here; when no points remain, the whole grid is
            // cleared instead.
            if (rowsTotal > 0 && fpHRowID < dataGridIonsConc_fpH.Rows.Count - 1)
            {//delete row in data grid                
                dataGridIonsConc_fpH.Rows.RemoveAt(fpHRowID);
            }
            else if (rowsTotal == 0)
            {
                dataGridIonsConc_fpH.Rows.Clear();
            }

            if (rowsTotal > 0)
            {
                // Renumbers column 0 for the rows that remain.
                for (int i = 0; i <= rowsTotal && i < dataGridIonsConc_fpH.Rows.Count; i++)
                {
                    dataGridIonsConc_fpH.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
            }

            dataGridIonsConc_fpH.Focus();
            dataGridIonsConc_fpH.CurrentCell = null;
            // Selects the same position again, which now holds the row that moved up, and begins
            // editing it.
            dataGridIonsConc_fpH.CurrentCell = dataGridIonsConc_fpH[fpHCellID, fpHRowID];//start edit

            // Reapplies the background color recorded before the edit to the newly selected cell.
            if (concColorOld == "Pink")
            {
                dataGridIonsConc_fpH[fpHCellID, fpHRowID].Style.BackColor = Color.Pink;
            }
            if (concColorOld == "White" || concColorOld == "0")
            {
                dataGridIonsConc_fpH[fpHCellID, fpHRowID].Style.BackColor = Color.White;
            }
            ignorecellleave = false;

            ReviseZedGraphfpH();//just to update graph
        }

        private void TxtbxBriefComment_Enter(object sender, EventArgs e)
        {
            txtbxBriefComment.BackColor = Color.LightBlue;
        }

        /// <summary>
        /// Stores the comment in list entry 7 when the box loses focus; a blank comment is stored
        /// as a single space.
        /// </summary>
        private void TxtbxBriefComment_Leave(object sender, EventArgs e)
        {//giant comment box
            if (btnCancel.Focused) { return; }
            string str = txtbxBriefComment.Text.Trim();
            if (str == "") { str = " "; }
            // The marker "_end_;_" is replaced with a period, so the text stored at entry 7 never
            // contains it.
            if (str.Contains("_end_;_"))
            {
                MessageBox.Show("This comment textbox cannot contain \"_end_;_\".\r\nThese letters were replaced with periods (.).", "Text was edited", MessageBoxButtons.OK, MessageBoxIcon.Information);
                str = str.Replace("_end_;_", ".");
            }
            (concDataListAllpresent[dataRowID] as List<string>)[7] = str;
            txtbxBriefComment.BackColor = Color.White;
        }

        /// <summary>
        /// On Enter, moves focus to the titrant label when the titration panel is visible;
        /// otherwise to the f(pH) grid when its IsAccessible is set, or else to the main
        /// concentration grid.
        /// </summary>
        private void Goto_Nextby(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString().Contains("\r"))
            {
                if (panelEnterTitrationData.Visible)
                {
                    lblFormulaOfTitrant.Focus();
                    return;
                }
                if (dataGridIonsConc_fpH.IsAccessible)
                {
                    dataGridIonsConc_fpH.Focus();
                }
                else
                {
                    dataGridIonsConcPresent.Focus();
                }
            }
        }

        /// <summary>
        /// Toggling the axis choice only needs a redraw, which reads the checkbox state.
        /// </summary>
        private void ChkBxShowpHonXaxis_CheckedChanged(object sender, EventArgs e)
        {//Graph pH on x axis
            ReviseZedGraphfpH();
        }

        private void BtnSortData_Click(object sender, EventArgs e)
        {
            dataGridIonsConc_fpH.Focus();
        }

        private void LabelActivityCoefInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("The activity coefficient (f) values for the aqueous ions are calculated using the Davies Equation:" +
            "\r\n\r\n log f = -A z² [ sqrt(I)]/(1 + sqrt(I)) - 0.2*I ]" +
            "\r\n\r\nwhere " +
            "\r\n A = 0.5 " +
            "\r\n z = valence of species " +
            "\r\n I = ionic strength = 0.5 SUM (c*z²) " +
            "\r\n c = molar concentration of each species " +
            "\r\n\r\n This equation is valid for I < 0.5 moles/L.", "Activity Coef.",
            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Saves the text on entry so Leave can restore it on cancel or invalid input.
        /// </summary>
        private void TxtBxIonicStrengthValue_Enter(object sender, EventArgs e)
        {
            txtBxIonicStrengthValue.BackColor = Color.LightBlue;
            strValueOld = txtBxIonicStrengthValue.Text;
        }

        /// <summary>
        /// Applies the same cleanup as the grid cells, then accepts only a number that parses and
        /// is not negative; otherwise the old text is restored and focus stays in the box.
        /// </summary>
        private void TxtBxIonicStrengthValue_Leave(object sender, EventArgs e)
        {//check the ionic strength value entered
            string str = txtBxIonicStrengthValue.Text;
            bool reEnter = false;

            if (btnCancel.Focused)
            {
                txtBxIonicStrengthValue.Text = strValueOld;
                return;
            }
            // Unchanged text skips all checks, which also keeps the separator message from
            // repeating.
            if (str == strValueOld)
            {
                txtBxIonicStrengthValue.BackColor = Color.White;
                return;
            }

            if (str.StartsWith("+"))
            {
                str = str.Substring(1);
                txtBxIonicStrengthValue.Text = str;
            }
            while (str.StartsWith("00"))
            {
                str = str.Substring(1);
                txtBxIonicStrengthValue.Text = str;
            }
            if (str.StartsWith("0") && str.Length > 1)
            {
                if (str.Substring(1, 1) != "," || str.Substring(1, 1) != ".")
                {
                    str = str.Substring(1);
                    txtBxIonicStrengthValue.Text = str;
                }
            }
            if (str.StartsWith(",") || str.StartsWith("."))
            {
                str = "0" + str;
                txtBxIonicStrengthValue.Text = str;
            }

            try
            {
                if (Program.decimalSeparationStr == "," && str.Contains("."))
                {
                    str = str.Replace(".", ",");
                    txtBxIonicStrengthValue.Text = str;

                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules." +
                        "\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.",
                        "Decimal notation corrected.",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Program.decimalSeparationStr == "." && str.Contains(","))
                {
                    str = str.Replace(",", ".");
                    txtBxIonicStrengthValue.Text = str;

                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules." +
                        "\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.",
                        "Decimal notation corrected.",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Zero is accepted; only negative values and unparsable text are rejected.
                if (Convert.ToDouble(str) < 0)
                {
                    reEnter = true;
                }
            }
            catch
            {
                reEnter = true;
            }
            if (reEnter)
            {
                MessageBox.Show("Ignoring ionic strength value entered. " +
                    "\r\n\r\nThe value [ " + str + " ] is not a valid positive number." +
                    "\r\nPrevious value [ " + strValueOld +
                    " ] reentered.", "Ionic Str. Value ignored",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                // Refocusing keeps the user in the box until a valid value is given.
                txtBxIonicStrengthValue.Text = strValueOld;
                txtBxIonicStrengthValue.Focus();
                return;
            }
            txtBxIonicStrengthValue.BackColor = Color.White;
        }

        /// <summary>
        /// Saves the text on entry so Leave can restore it on cancel or invalid input.
        /// </summary>
        private void TxtbxTemperature_Enter(object sender, EventArgs e)
        {
            txtbxTemperature.BackColor = Color.LightBlue;
            strValueOld = txtbxTemperature.Text;
        }

        /// <summary>
        /// Accepts a Celsius temperature from 0 to 100 inclusive; on any failure the previous text
        /// is restored and focus returns to the box.
        /// </summary>
        private void TxtbxTemperature_Leave(object sender, EventArgs e)
        {//temperature tweaking
            string str = txtbxTemperature.Text.Trim();
            if (btnCancel.Focused)
            {
                txtbxTemperature.Text = strValueOld;
                return;
            }
            if (str == strValueOld)
            {
                txtbxTemperature.BackColor = Color.White;
                return;
            }
            double newTempCelsius = 0;
            bool checkForOK = true;

            try
            {
                if (Program.decimalSeparationStr == "," && str.Contains("."))
                {
                    str = str.Replace(".", ",");
                    txtbxTemperature.Text = str;

                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules." +
                        "\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.",
                        "Decimal notation corrected.",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Program.decimalSeparationStr == "." && str.Contains(","))
                {
                    str = str.Replace(",", ".");
                    txtbxTemperature.Text = str;

                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules." +
                        "\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.",
                        "Decimal notation corrected.",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Parsing follows the separator fix above, so "25.5" becomes "25,5" first on a
                // comma system.
                newTempCelsius = Convert.ToDouble(str);
                if (newTempCelsius < 0 || newTempCelsius > 100)
                {
                    checkForOK = false;
                    MessageBox.Show("The temperature value must be between 0 and 100 °C." +
                        "\r\nPrevious value [ " + strValueOld +
                        " ] reentered.", "Value ignored",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtbxTemperature.Text = strValueOld;
                }
            }
            catch
            {
                MessageBox.Show("The value [ " + str + " ] is not a valid number." +
                    "\r\nPrevious value [ " + strValueOld +
                    " ] reentered.", "Value ignored",
                MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtbxTemperature.Text = strValueOld;
                checkForOK = false;
            }
            if (checkForOK)
            {
                // The box is rewritten from the parsed number, so "25.0" is shown as "25".
                txtbxTemperature.Text = newTempCelsius.ToString();
                txtbxTemperature.BackColor = Color.White;
                return;
            }
            txtbxTemperature.Focus();
        }

        /// <summary>
        /// Records the window state in Program.lastWindowSize[3]: entry 0 is 1 for maximized or 0
        /// otherwise, and entries 1 and 2 are the width and height.
        /// </summary>
        private void ConcOfIonsPresent_FormClosing(object sender, FormClosingEventArgs e)
        {//remember window state and size
            // When maximized, only the flag is set, so the stored width and height still describe
            // the normal window.
            if (this.WindowState.ToString() == "Maximized")
            {
                (Program.lastWindowSize[3] as List<int>)[0] = 1;
                return;
            }
            (Program.lastWindowSize[3] as List<int>)[0] = 0;
            (Program.lastWindowSize[3] as List<int>)[1] = this.Width;
            (Program.lastWindowSize[3] as List<int>)[2] = this.Height;
        }

        /// <summary>
        /// Switches the right side of the form from the f(pH) editor to the titrant entry panel by
        /// hiding the graph, grid and row buttons.
        /// </summary>
        private void BtnEditAutoTitrate_Click(object sender, EventArgs e)
        {
            panelShowGraph.Hide();
            panelEnterTitrationData.Show();
            txtbxBriefComment.Hide();
            lblShortComment.Hide();
            dataGridIonsConc_fpH.Hide();
            btnInsertRow.Hide();
            btnDeleteRow.Hide();
            btnClearGrid.Hide();
            chkBxShowpHonXaxis.Hide();
            lblIonID.Hide();
            dataGridIonsConcPresent.ClearSelection();
        }

        private void BtnADDAutoTitrate_Click(object sender, EventArgs e)
        {//Save Choice
            CheckForTitrationErrors();
        }

        /// <summary>
        /// Before Auto-Titrate is switched on, checks that at least one titrant exists and that
        /// each non-blank titrant is charge neutral and contains H(+) for the acid or OH(-) for the
        /// base. titrationErrorsFound reports the outcome, and the method stops at the first
        /// failure with a message.
        /// </summary>
        private void CheckForTitrationErrors()
        {
            titrationErrorsFound = false;
            // titrantInfo[1] is the acid list and titrantInfo[2] the base list; an empty entry 2
            // in a list counts as that titrant being absent.
            if ((titrantInfo[1] as List<string>)[2].Length == 0 && (titrantInfo[2] as List<string>)[2].Length == 0)
            {
                titrationErrorsFound = true;
                MessageBox.Show("Must have an acid and/or base titrant exist" +
                    "\r\nin order to activate this Auto-Titrate option.", "No titrant was found.",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string str;//temporary string variables
            string str1;
            string numS;
            string denS;
            double ch, ac;//charges and activities
            double sumC;
            bool found;
            if ((titrantInfo[1] as List<string>)[2].Length > 0)
            {//acid titrant is not blank
                sumC = 0;
                found = false;
                // From index 7 the list alternates a species name and its amount, so the loop
                // steps by two and reads the amount at i + 1.
                for (int i = 7; i < (titrantInfo[1] as List<string>).Count; i = i + 2)
                {
                    str = (titrantInfo[1] as List<string>)[i];
                    if (str == "H(+)") { found = true; }
                    // The charge is the text inside the last parentheses. For "SO4(2-)" this gives
                    // "2-", so ch starts at -1, the sign is cut to "2", and ch becomes -2. "H(+)"
                    // leaves an empty string and ch stays 1.
                    str = str.Substring(str.LastIndexOf("(") + 1);//get charges
                    str = str.Substring(0, str.LastIndexOf(")"));
                    if (str.Contains("+")) { ch = 1; }
                    else if (str.Contains("-")) { ch = -1; }
                    else { ch = 0; }

                    if (str != "0")
                    {
                        str = str.Substring(0, str.Length - 1);
                        if (str.Length > 0)//charge not zero
                        {
                            // Fractional charges are allowed, for example "1/2+" gives 1 * 1 / 2 =
                            // 0.5.
                            if (str.Contains("/"))
                            {
                                numS = str.Substring(0, str.IndexOf("/")).Trim();
                                denS = str.Substring(str.IndexOf("/") + 1).Trim();
                                ch = ch * Convert.ToDouble(numS) / Convert.ToDouble(denS);
                            }
                            else { ch *= Convert.ToDouble(str); }//get number of charges
                        }
                    }

                    str1 = (titrantInfo[1] as List<string>)[i + 1];
                    // Amounts may also be fractions, so "1/3" gives 0.333….
                    if (str1.Contains("/"))
                    {
                        numS = str1.Substring(0, str1.IndexOf("/")).Trim();
                        denS = str1.Substring(str1.IndexOf("/") + 1).Trim();
                        ac = Convert.ToDouble(numS) / Convert.ToDouble(denS);
                    }
                    else { ac = Convert.ToDouble(str1); }
                    sumC = sumC + ch * ac;
                    // Rounding to 12 decimals lets sums such as 1/3 * 3 - 1 count as exactly zero
                    // despite floating-point error. For example, H(+) with amount 2 and SO4(2-)
                    // with amount 1 gives 2*1 + (-2)*1 = 0.
                    sumC = Math.Round(sumC, 12);
                }
                if (sumC != 0)
                {
                    str = sumC.ToString();
                    titrationErrorsFound = true;
                    MessageBox.Show("Acid titrant must have a net zero charge" +
                        "\r\nin order to activate this Auto-Titrate option.\r\n\r\nCharge = " + str,
                        "Acid titrant is not charge neutral.",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Only the exact name "H(+)" counts as the acid's reactant.
                if (!found)//reactant not found?
                {
                    titrationErrorsFound = true;
                    MessageBox.Show("Acid titrant must be an acid" +
                    "\r\nin order to activate this Auto-Titrate option.\r\n\r\nMust include H(+) in acid titrant.",
                        "Acid titrant is not an acid.",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Same checks for the base titrant, where the required species is the exact name
            // "OH(-)".
            if ((titrantInfo[2] as List<string>)[2].Length > 0)
            {//base titrant is not blank
                sumC = 0;
                found = false;
                for (int i = 7; i < (titrantInfo[2] as List<string>).Count; i = i + 2)
                {
                    str = (titrantInfo[2] as List<string>)[i];
                    if (str == "OH(-)") { found = true; }
                    str = str.Substring(str.LastIndexOf("(") + 1);//get charges
                    str = str.Substring(0, str.LastIndexOf(")"));
                    if (str.Contains("+")) { ch = 1; }
                    else if (str.Contains("-")) { ch = -1; }
                    else { ch = 0; }

                    if (str != "0")
                    {
                        str = str.Substring(0, str.Length - 1);
                        if (str.Length > 0)//charge not zero
                        {
                            if (str.Contains("/"))
                            {
                                numS = str.Substring(0, str.IndexOf("/")).Trim();
                                denS = str.Substring(str.IndexOf("/") + 1).Trim();
                                ch = ch * Convert.ToDouble(numS) / Convert.ToDouble(denS);
                            }
                            else { ch *= Convert.ToDouble(str); }//get number of charges
                        }
                    }

                    str1 = (titrantInfo[2] as List<string>)[i + 1];
                    if (str1.Contains("/"))
                    {
                        numS = str1.Substring(0, str1.IndexOf("/")).Trim();
                        denS = str1.Substring(str1.IndexOf("/") + 1).Trim();
                        ac = Convert.ToDouble(numS) / Convert.ToDouble(denS);
                    }
                    else { ac = Convert.ToDouble(str1); }
                    sumC = sumC + ch * ac;
                    // Rounding to 12 decimals here serves the same purpose as in the acid loop.
                    sumC = Math.Round(sumC, 12);
                }
                if (sumC != 0)
                {
                    str = sumC.ToString();
                    titrationErrorsFound = true;
                    MessageBox.Show("Base titrant must have a net zero charge" +
                    "\r\nin order to activate this Auto-Titrate option.\r\n\r\nCharge = " + str,
                        "Base titrant is not charge neutral.",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (!found)//reactant not found?
                {
                    titrationErrorsFound = true;
                    MessageBox.Show("Base titrant must be a base" +
                    "\r\nin order to activate this Auto-Titrate option.\r\n\r\nMust include OH(-) in base titrant.",
                        "Base titrant is not a base.",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            //no errors found... proceed
            (titrantInfo[0] as List<string>)[0] = "True";//switch

            //update label
            lblAutoTitrateStatus.Text = "Auto-Titrate is ON";
            // A bold dark green label shows that Auto-Titrate is on; the cancel handler sets it
            // back to regular black.
            lblAutoTitrateStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblAutoTitrateStatus.ForeColor = Color.DarkGreen;

            panelEnterTitrationData.Hide();
            // The edit button turns green to show that titration settings are active.
            btnEditAutoTitrate.BackColor = Color.LightGreen;
        }

        /// <summary>
        /// Switches Auto-Titrate off through entry 0 of titrantInfo[0], with no checks, and
        /// restores the label and button colors.
        /// </summary>
        private void BtnCANCELAutoTitrate_Click(object sender, EventArgs e)
        {//turn off Auto Titration
            (titrantInfo[0] as List<string>)[0] = "False";//switch

            //update label
            lblAutoTitrateStatus.Text = "Auto-Titrate is OFF";
            lblAutoTitrateStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAutoTitrateStatus.ForeColor = Color.Black;
            panelEnterTitrationData.Hide();
            btnEditAutoTitrate.BackColor = Color.FromArgb(220, 232, 255);
        }

        private void TxtBxNameOfAcidBaseAdded_Enter(object sender, EventArgs e)
        {
            txtBxNameOfAcidBaseAdded.BackColor = Color.LightBlue;
            // Saves the trimmed name on entry, for use as the previous value.
            strValueOld = txtBxNameOfAcidBaseAdded.Text.Trim();
        }
    }
}
