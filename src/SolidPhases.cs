using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyroZo
{
    public partial class SolidPhases : Form
    {
        /// <summary>
        /// Working copy of ControlCenter.currentsettings_solidsPresent for the current set. Each
        /// row holds name, amount (mmol/L), g/L, infinite ("True"/"False") and the state code: "1"
        /// picked here, "2" added by a redox couple, "3" both. Only Done writes it back.
        /// </summary>
        public ArrayList solidsPresentSP = new ArrayList();
        /// <summary>
        /// Name of the solid shown in the entry boxes, or "" when none is chosen.
        /// </summary>
        public string selectedSolid;

        public SolidPhases()
        {
            InitializeComponent();
        }

        private void SolidPhases_Load(object sender, EventArgs e)
        {
            // Program.lastWindowSize[4] holds this dialog's window state as [maximized flag (1 =
            // maximized), width, height]. FormClosing writes the same slot.
            if ((int)((List<int>)Program.lastWindowSize[4])[0] == 1)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                Width = (int)((List<int>)Program.lastWindowSize[4])[1];
                Height = (int)((List<int>)Program.lastWindowSize[4])[2];

                int xcoor = Program.windowCenterLocationX - Width / 2;
                int maxwidth = Program.windowMaximumWidth;
                if (xcoor + Width > maxwidth) { xcoor = maxwidth - Width; }
                if (xcoor < 0) { xcoor = 0; }

                int ycoor = Program.windowCenterLocationY - Height / 2;
                int maxheight = Program.windowMaximumHeight;
                if (ycoor + Height > maxheight) { ycoor = maxheight - Height; }
                if (ycoor < 0) { ycoor = 0; }

                Location = new Point(xcoor, ycoor);
            }

            selectedSolid = "";

            // The solids offered are the unblocked "pKso:=" reactions of the database whose
            // product is a solid "(s)" or a liquid "(ℓ)".
            string name;
            for (int i = 0; i < SelectFile.dbuserdefined.Count; i++)
            {
                if (((List<string>)SelectFile.dbuserdefined[i]).Count < 4) continue;
                if (((List<string>)SelectFile.dbuserdefined[i])[1].Trim() != "pKso:=") continue;
                if (((List<string>)SelectFile.dbuserdefined[i])[0].Trim().StartsWith("-")) continue;
                name = ((List<string>)SelectFile.dbuserdefined[i])[3].Trim();
                if ((name.EndsWith("(s)") || name.EndsWith("(ℓ)")) && !lstBxSolidsInDatabase.Items.Contains(name))
                {
                    lstBxSolidsInDatabase.Items.Add(name);
                    chkLstBxPptList.Items.Add(name);
                }
            }

            solidsPresentSP.Clear();
            foreach (List<string> solid in (ArrayList)ControlCenter.currentsettings_solidsPresent[ControlCenter.currentSetNumber])
            {
                solidsPresentSP.Add(new List<string>(solid));
            }
            ShowSolidsPresent();

            List<bool> pptoptions = (List<bool>)ControlCenter.currentsettings_solidspptoptions[ControlCenter.currentSetNumber];
            chkBxAllowPpt.Checked = pptoptions[0];
            rdBtnPptAll.Checked = pptoptions[1];
            rdBtnPptOnlyListed.Checked = pptoptions[2];
            rdBtnPptAllExceptListed.Checked = pptoptions[3];
            grpBxPptOptions.Enabled = pptoptions[0];
            btnAdd.Enabled = pptoptions[0];

            // A listed name the database no longer holds stays on the list, so Done keeps it.
            foreach (string listed in (List<string>)ControlCenter.currentsettings_solidspptlist[ControlCenter.currentSetNumber])
            {
                if (!chkLstBxPptList.Items.Contains(listed))
                    chkLstBxPptList.Items.Add(listed);
                chkLstBxPptList.SetItemChecked(chkLstBxPptList.Items.IndexOf(listed), true);
            }
        }

        /// <summary>
        /// Lists the solids picked here (state "1" or "3"). Rows added only by a redox couple
        /// (state "2") are kept in the working copy but not shown.
        /// </summary>
        private void ShowSolidsPresent()
        {
            dataGridSolidsPresent.Rows.Clear();
            foreach (List<string> solid in solidsPresentSP)
            {
                if (solid[4] != "2")
                    dataGridSolidsPresent.Rows.Add(solid[0], solid[1], solid[2], solid[3] == "True" ? "yes" : "no");
            }
            dataGridSolidsPresent.ClearSelection();
        }

        private int FindSolid(string name)
        {
            for (int i = 0; i < solidsPresentSP.Count; i++)
            {
                if (((List<string>)solidsPresentSP[i])[0] == name)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The formula weight after "FW:=" in the solid's database reaction, or 0 when it has none.
        /// </summary>
        private double FormulaWeight(string name)
        {
            List<string> row;
            for (int i = 0; i < SelectFile.dbuserdefined.Count; i++)
            {
                row = (List<string>)SelectFile.dbuserdefined[i];
                if (row.Count > 3 && row[1].Trim() == "pKso:=" && row[3].Trim() == name)
                {
                    for (int k = 4; k < row.Count - 1; k++)
                    {
                        if (row[k].Trim() == "FW:=")
                        {
                            try { return Convert.ToDouble(row[k + 1]); }
                            catch { return 0; }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Puts the chosen solid in the entry boxes, with its amount when it is already present.
        /// </summary>
        private void SelectSolid(string name)
        {
            selectedSolid = name;
            lblSolidName.Text = "Solid: " + name;
            int i = FindSolid(name);
            if (i > -1 && ((List<string>)solidsPresentSP[i])[4] != "2")
            {
                txtBxSolidAmount.Text = ((List<string>)solidsPresentSP[i])[1];
                chkBxSolidInfinite.Checked = ((List<string>)solidsPresentSP[i])[3] == "True";
            }
            else
            {
                txtBxSolidAmount.Text = "0";
                chkBxSolidInfinite.Checked = false;
            }
        }

        private void lstBxSolidsInDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstBxSolidsInDatabase.SelectedItem != null)
                SelectSolid(lstBxSolidsInDatabase.SelectedItem.ToString());
        }

        private void dataGridSolidsPresent_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // While a row is being added its cell is still empty, and the grid may already
            // enter it.
            if (e.RowIndex > -1 && e.RowIndex < dataGridSolidsPresent.RowCount && dataGridSolidsPresent[0, e.RowIndex].Value != null)
                SelectSolid(dataGridSolidsPresent[0, e.RowIndex].Value.ToString());
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (selectedSolid == "")
            {
                MessageBox.Show("Click on a solid in the database list first.", "Item entry denied.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            string value = txtBxSolidAmount.Text.Trim();
            double amount = -1;
            try
            {
                // Swaps the other separator for Program.decimalSeparationStr before parsing, as
                // the other windows do.
                if (Program.decimalSeparationStr == "," && value.Contains("."))
                {
                    value = value.Replace(".", ",");
                    txtBxSolidAmount.Text = value;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
                         "Use commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Program.decimalSeparationStr == "." && value.Contains(","))
                {
                    value = value.Replace(",", ".");
                    txtBxSolidAmount.Text = value;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
                         "Use periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                amount = Convert.ToDouble(value);
            }
            catch { amount = -1; }
            if (amount < 0)
            {
                MessageBox.Show("Ignoring value entered for solid " + selectedSolid + ".\r\n\r\nThe value [ " + value + " ] is not a valid positive number.\r\n" +
                    "Addition of this item is denied.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxSolidAmount.Focus();
                return;
            }

            // g/L = mmol/L x g/mol / 1000, from the formula weight of the database reaction.
            List<string> solid = new List<string>();
            solid.Add(selectedSolid);
            solid.Add(amount.ToString());
            solid.Add((amount * FormulaWeight(selectedSolid) / 1000).ToString());
            solid.Add(chkBxSolidInfinite.Checked.ToString());
            solid.Add("1");
            int i = FindSolid(selectedSolid);
            if (i < 0)
                solidsPresentSP.Add(solid);
            else
            {
                // A solid that a redox couple already added becomes "3", picked by both.
                if (((List<string>)solidsPresentSP[i])[4] != "1")
                    solid[4] = "3";
                solidsPresentSP[i] = solid;
            }
            // Refilling the grid can move its current cell, so the chosen solid is put back.
            ShowSolidsPresent();
            SelectSolid(solid[0]);
        }

        /// <summary>
        /// Takes back the pick of row i. A solid picked both here and by a redox couple stays as
        /// the couple added it.
        /// </summary>
        private void RemoveSolid(int i)
        {
            if (((List<string>)solidsPresentSP[i])[4] == "3")
                solidsPresentSP[i] = new List<string>() { ((List<string>)solidsPresentSP[i])[0], "0", "0", "False", "2" };
            else if (((List<string>)solidsPresentSP[i])[4] == "1")
                solidsPresentSP.RemoveAt(i);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            string name = selectedSolid;
            int i = FindSolid(name);
            if (i < 0)
                return;
            RemoveSolid(i);
            ShowSolidsPresent();
            SelectSolid(name);
        }

        private void chkBxAllowPpt_CheckedChanged(object sender, EventArgs e)
        {
            grpBxPptOptions.Enabled = chkBxAllowPpt.Checked;
            btnAdd.Enabled = chkBxAllowPpt.Checked;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ControlCenter.fileWasModified = false;
            ControlCenter.doneOnExit = false;
            Close();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            int set = ControlCenter.currentSetNumber;
            bool isChanged = false;

            // A project file holds the solids present only while solids are allowed (option 0),
            // so without it the picks made here are taken back.
            if (!chkBxAllowPpt.Checked)
            {
                for (int i = solidsPresentSP.Count - 1; i > -1; i--)
                    RemoveSolid(i);
            }

            // Rows are compared by their joined text.
            ArrayList solidsPresent = (ArrayList)ControlCenter.currentsettings_solidsPresent[set];
            if (solidsPresent.Count != solidsPresentSP.Count)
                isChanged = true;
            for (int i = 0; i < solidsPresent.Count && !isChanged; i++)
            {
                if (string.Join(" ; ", (List<string>)solidsPresent[i]) != string.Join(" ; ", (List<string>)solidsPresentSP[i]))
                    isChanged = true;
            }
            solidsPresent.Clear();
            foreach (List<string> solid in solidsPresentSP)
                solidsPresent.Add(solid);

            List<bool> pptoptions = (List<bool>)ControlCenter.currentsettings_solidspptoptions[set];
            List<bool> newoptions = new List<bool>() { chkBxAllowPpt.Checked, rdBtnPptAll.Checked, rdBtnPptOnlyListed.Checked, rdBtnPptAllExceptListed.Checked };
            for (int i = 0; i < 4; i++)
            {
                if (pptoptions[i] != newoptions[i])
                {
                    pptoptions[i] = newoptions[i];
                    isChanged = true;
                }
            }

            List<string> pptlist = (List<string>)ControlCenter.currentsettings_solidspptlist[set];
            List<string> newlist = new List<string>();
            foreach (object item in chkLstBxPptList.CheckedItems)
                newlist.Add(item.ToString());
            if (string.Join(" ; ", pptlist) != string.Join(" ; ", newlist))
            {
                pptlist.Clear();
                pptlist.AddRange(newlist);
                isChanged = true;
            }

            if (isChanged)
                ControlCenter.fileWasModified = true;
            ControlCenter.doneOnExit = true;
            Close();
        }

        private void SolidPhases_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WindowState.ToString() == "Maximized") { ((List<int>)Program.lastWindowSize[4])[0] = 1; }
            else
            {
                ((List<int>)Program.lastWindowSize[4])[0] = 0;
                ((List<int>)Program.lastWindowSize[4])[1] = Width;
                ((List<int>)Program.lastWindowSize[4])[2] = Height;
            }
        }
    }
}
