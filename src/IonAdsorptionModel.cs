/*
 * Edits the surface-reaction model of the current data set. The load handler copies
 * ControlCenter's stored reactions into the static working list ionExchangeModelmake, and the
 * grid, editor boxes and buttons change only that copy. Done writes it back when it differs and
 * sets the file-modified flag, while Cancel leaves the stored model untouched. currentRowNumber is
 * 1-based, with 0 for none, and links the grid row, the list entry and the editors, so handlers
 * set it before calling ShowReactionText or EditcmbSelectedIonMenu_newrow. ShowReactionText turns
 * one reaction into equation text, a charge balance and a model tag. Solids concentration and
 * surface area feed the mol/L display of the adsorption maximum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Collections;
using System.Windows.Forms;

namespace SyroZo
{
    public class IonAdsorptionModel : Form
    {
        /// <summary>
        /// Set by the surface-area box's Leave handler when it empties that box while focus lands
        /// on the surface-area checkbox. The checkbox's Click handler then unticks instead of
        /// sending focus back to the box. Entering the box clears it.
        /// </summary>
        public bool focusonSSAckbx;
        /// <summary>
        /// Same role as focusonSSAckbx, but for the solids-concentration box and its checkbox.
        /// </summary>
        public bool focusonSolidsConcckbx;
        /// <summary>
        /// 1-based index of the selected reaction in both the grid and ionExchangeModelmake, and 0
        /// means none. It is static, so every instance of the form shares it. DatagridUpdate
        /// changes it temporarily while rebuilding rows.
        /// </summary>
        public static int currentRowNumber;
        /// <summary>
        /// While true, RowEnter, the product-name and stoichiometry handlers and ShowReactionText
        /// return early, so grid rows can be inserted or removed without code acting on a
        /// half-built row.
        /// </summary>
        public bool addNewReactionIsInProgress;
        public bool alsoEditdatagridReaction;
        /// <summary>
        /// Guards the stoichiometry Leave handlers against re-entry. They rewrite the box text,
        /// which raises TextChanged, and they move focus, which can raise Leave again. The
        /// TextChanged filters also skip their checks while it is set.
        /// </summary>
        public bool editstoichiometry_inprogress;
        /// <summary>
        /// Mirrors the precipitation-after-adsorption checkbox through its CheckedChanged handler.
        /// Done compares it with the stored setting of the set to decide whether the model changed.
        /// </summary>
        public bool solidsPptAfterAdsorption;
        private IContainer components;
        private Button btnAddNewReaction;
        private TextBox txtbxStoichiometry;
        private Label label9;
        private Label lblchargeBalance;
        private Button btnAddIonAsProduct;
        private Button btnAddIonAsReactant;
        private ComboBox cmbBxSelectIon;
        private Label label6;
        private TextBox txtbxProductName;
        private Label label5;
        private TextBox txtbxSurfaceName;
        private Label label4;
        private Label lblReactionDisplay;
        private TextBox txtbxStoichiometry_product;
        private Label label11;
        private TextBox txtbxStoichiometry_surface;
        private Label label10;
        private Button btnDeleteIonFromReaction;
        private Button btnDeleteReaction;
        private DataGridView dataGridIonAdsModelParameters;
        private Label lblNumberofItems;
        private Button btnDone;
        private Button btnCancel;
        private Label lblSurfaceInfo;
        private GroupBox grpbxReactionEntryDetails;
        private LinkLabel linklblMoveUp;
        private LinkLabel linkLblMoveDown;
        private TextBox txtbxSSA;
        private TextBox txtbxSolidsConc;
        private CheckBox ckBxSolidsConc;
        private CheckBox ckBxSolidsSSA;
        private CheckBox ckBxSolidsPptAfterAdsorption;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        /// <summary>
        /// Equation halves and the joined text that ShowReactionText builds for the large reaction
        /// label. Unlike the grid cell text, they can contain line breaks.
        /// </summary>
        public string reactionDisplaytextLeft = "";
        public string reactionDisplaytextRight = "";
        public string reactionDisplaytext = "";
        /// <summary>
        /// Last accepted text of each stoichiometry box. The TextChanged filters restore it when a
        /// keystroke makes the text invalid.
        /// </summary>
        public string stoichiometry_surface = "1";
        public string stoichiometry_product = "1";
        public string stoichiometry_ion = "1";
        /// <summary>
        /// Note appended to the charge-balance label whenever the balance is not zero; the load
        /// handler sets it.
        /// </summary>
        public string basicChargeInfo = "";

        /// <summary>
        /// A new product name may not equal this value. The load handler resets it.
        /// </summary>
        public static string initialSurfaceName_old = "";
        public static bool editnewSurface = false;
        /// <summary>
        /// Counts recomputed by DataGridRowColors and shown in lblNumberofItems.
        /// </summary>
        public static int totalNumberofSolidSurfaces = 0;
        public static int totalNumberofSurfaceReactionsEntered = 0;
        /// <summary>
        /// After the load handler walks ControlCenter.modelType, this holds the last entry of that
        /// list.
        /// </summary>
        public static string mineralNamesPresent_lastOneUsed = "";
        /// <summary>
        /// Working copy of the set's reactions, one List&lt;string&gt; per row in grid order. Slots
        /// are: [0] surface name, [1] surface stoichiometry, [2] product name, [3] product
        /// stoichiometry stored with a leading minus, [4] pK or the word guess, [5] adsorption
        /// maximum, [6] units, [7] model tag (IEx or Ads). Ion name and stoichiometry pairs follow
        /// from [8], where a minus in the stoichiometry puts the ion on the product side. It is
        /// static and is cleared at the next load.
        /// </summary>
        public static ArrayList ionExchangeModelmake = new ArrayList();

        public IonAdsorptionModel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the window geometry, resets all editing state, fills the ion selector, copies
        /// the stored model into ionExchangeModelmake and selects the first reaction. The order
        /// matters: the working copy must exist before DatagridUpdate and DataGridRowColors read
        /// it, and currentRowNumber must be 1 before ShowReactionText can display a row.
        /// </summary>
        private void IonAdsorptionModel_Load(object sender, EventArgs e)
        {
            string title, ionName, entry;
            int reactionCount;
            // Program.lastWindowSize[10] is this form's slot: [0] maximized flag, [1] width, [2]
            // height. The closing handler writes the same slot.
            if ((Program.lastWindowSize[10] as List<int>)[0] == 1)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                this.Width = (Program.lastWindowSize[10] as List<int>)[1];
                this.Height = (Program.lastWindowSize[10] as List<int>)[2];
                // Centres the form on the shared centre point, then keeps it inside the program's
                // maximum width and height. Example: centre X 800 and width 1200 give left 200.
                // With a maximum of 1300, 200 + 1200 exceeds it, so left becomes 100. A negative
                // result is set to 0, and that wins when the form is wider than the maximum.
                int left = Program.windowCenterLocationX - this.Width / 2;
                int maximum = Program.windowMaximumWidth;
                if (left + this.Width > maximum)
                {
                    left = maximum - this.Width;
                }
                if (left < 0)
                {
                    left = 0;
                }
                int top = Program.windowCenterLocationY - this.Height / 2;
                maximum = Program.windowMaximumHeight;
                if (top + this.Height > maximum)
                {
                    top = maximum - this.Height;
                }
                if (top < 0)
                {
                    top = 0;
                }
                Location = new Point(left, top);
            }
            title = "SyroZo --> Ion Exchange Model (";
            if (ControlCenter.runingFileName == "")
            {
                title += "file not named yet)";
            }
            else
            {
                title = title + ControlCenter.runingFileName + ")";
            }
            // The set number and its info appear only when the file holds more than one set; the
            // number is shown 1-based.
            if (ControlCenter.totalNumberOfSets > 1)
            {
                title = title + ", Set #" + (ControlCenter.currentSetNumber + 1).ToString() + ": " + ControlCenter.infoForSet[ControlCenter.currentSetNumber];
            }
            this.Text = title;
            basicChargeInfo = "\r\nNote: for a true ion exchange model,\r\nthe balance of charge should equal zero. That is,\r\n(sum of product charges) - (sum of reactant charges) = 0.";
            reactionDisplaytextLeft = "";
            reactionDisplaytextRight = "";
            reactionDisplaytext = "";
            initialSurfaceName_old = "";
            editnewSurface = false;
            addNewReactionIsInProgress = false;
            alsoEditdatagridReaction = false;
            editstoichiometry_inprogress = false;
            currentRowNumber = 0;
            totalNumberofSolidSurfaces = 0;
            totalNumberofSurfaceReactionsEntered = 0;
            // The precipitation-after-adsorption option appears only for sets that run solid
            // speciation. An existing model keeps its stored setting, and an empty one starts from
            // the program-wide last choice.
            if (ControlCenter.runSolidSpeciation[ControlCenter.currentSetNumber])
            {
                if ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count > 0)
                {
                    solidsPptAfterAdsorption = ControlCenter.currentsettings_solidsPptAfterAdsorption[ControlCenter.currentSetNumber];
                    ckBxSolidsPptAfterAdsorption.Checked = solidsPptAfterAdsorption;
                }
                else
                {
                    solidsPptAfterAdsorption = Program.lastPptAfterAdsModel;
                    ckBxSolidsPptAfterAdsorption.Checked = solidsPptAfterAdsorption;
                }
                ckBxSolidsPptAfterAdsorption.Show();
            }
            else
            {
                ckBxSolidsPptAfterAdsorption.Checked = false;
                ckBxSolidsPptAfterAdsorption.Hide();
                solidsPptAfterAdsorption = false;
            }
            stoichiometry_surface = "1";
            stoichiometry_product = "1";
            stoichiometry_ion = "1";
            cmbBxSelectIon.Items.Clear();
            // The combo lists every aqueous component of the set, by the name in [0] of its row,
            // in concDataListAll order. Both in-use marking methods match flags by that position.
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                ionName = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0];
                cmbBxSelectIon.Items.Add(ionName);
            }
            cmbBxSelectIon.SelectedIndex = 0;
            // The group box was just hidden, so the reaction label takes its upper position. It
            // moves down once a row's details are shown.
            grpbxReactionEntryDetails.Hide();
            if (grpbxReactionEntryDetails.Visible)
            {
                lblReactionDisplay.Location = new Point(432, 500);
            }
            else
            {
                lblReactionDisplay.Location = new Point(432, 250);
            }
            for (int i = 0; i < ControlCenter.modelType.Count; i++)
            {
                mineralNamesPresent_lastOneUsed = ControlCenter.modelType[i];
            }
            // A solids concentration that is empty or "0" counts as unset. In that case the
            // surface-area controls are disabled, because the area is only used together with a
            // concentration.
            if (ControlCenter.mineral_conc[ControlCenter.currentSetNumber] != "" && ControlCenter.mineral_conc[ControlCenter.currentSetNumber] != "0")
            {
                ckBxSolidsConc.Checked = true;
                txtbxSolidsConc.BackColor = Color.White;
                txtbxSolidsConc.Text = ControlCenter.mineral_conc[ControlCenter.currentSetNumber];
                ckBxSolidsSSA.ForeColor = Color.Black;
                ckBxSolidsSSA.Enabled = true;
                txtbxSSA.Enabled = true;
                if (ControlCenter.mineral_SSA[ControlCenter.currentSetNumber] != "" && ControlCenter.mineral_SSA[ControlCenter.currentSetNumber] != "0")
                {
                    ckBxSolidsSSA.Checked = true;
                    txtbxSSA.BackColor = Color.White;
                    txtbxSSA.Text = ControlCenter.mineral_SSA[ControlCenter.currentSetNumber];
                }
                else
                {
                    ckBxSolidsSSA.Checked = false;
                    ckBxSolidsSSA.Enabled = true;
                    txtbxSSA.BackColor = Color.White;
                    txtbxSSA.Text = "";
                    txtbxSSA.Enabled = true;
                }
            }
            else
            {
                ckBxSolidsConc.Checked = false;
                txtbxSolidsConc.BackColor = Color.White;
                txtbxSolidsConc.Text = "";
                ckBxSolidsSSA.Checked = false;
                ckBxSolidsSSA.Enabled = false;
                ckBxSolidsSSA.ForeColor = Color.Gray;
                txtbxSSA.BackColor = Color.LightGray;
                txtbxSSA.Enabled = false;
            }
            // Builds a new list per reaction and copies each entry in turn, so edits never touch
            // the stored model before Done. An entry whose read throws becomes a single space,
            // which keeps the name and stoichiometry pair positions intact.
            ionExchangeModelmake.Clear();
            reactionCount = (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count;
            for (int i = 0; i < reactionCount; i++)
            {
                ionExchangeModelmake.Add(new List<string>());
                int entryCount = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Count;
                if (entryCount > 0)
                {
                    for (int j = 0; j < entryCount; j++)
                    {
                        try
                        {
                            entry = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[j].ToString();
                            (ionExchangeModelmake[i] as List<string>).Add(entry);
                        }
                        catch
                        {
                            (ionExchangeModelmake[i] as List<string>).Add(" ");
                        }
                    }
                }
            }
            // Builds the grid rows from the copy, then colours them and counts surfaces.
            DatagridUpdate();
            DataGridRowColors();
            // When reactions exist, row 1 is selected and its equation is shown both in the label
            // and in the editor.
            if (reactionCount > 0)
            {
                grpbxReactionEntryDetails.Show();
                currentRowNumber = 1;
                ShowReactionText(true, true);
                dataGridIonAdsModelParameters.ClearSelection();
                dataGridIonAdsModelParameters.Rows[currentRowNumber - 1].Selected = true;
                dataGridIonAdsModelParameters.Focus();
            }
        }

        /// <summary>
        /// Rebuilds every grid row from ionExchangeModelmake. For each row it points
        /// currentRowNumber at that row and calls ShowReactionText with only the grid flag. That
        /// call writes the equation into column 1 and the tag into [7]. The saved selection is then
        /// restored. With an empty list it only resets the selection and leaves the grid as it is.
        /// </summary>
        private void DatagridUpdate()
        {
            int reactionCount = ionExchangeModelmake.Count;
            if (reactionCount == 0)
            {
                currentRowNumber = 0;
                return;
            }
            int savedRowNumber = currentRowNumber;
            dataGridIonAdsModelParameters.Rows.Clear();
            for (int i = 0; i < reactionCount; i++)
            {
                currentRowNumber = i + 1;
                dataGridIonAdsModelParameters.Rows.Add(new object[] { currentRowNumber, " " });
                ShowReactionText(true, false);
            }
            currentRowNumber = savedRowNumber;
            // A saved selection of 0 means no row is selected, so the editor group box is hidden.
            if (currentRowNumber > 0)
            {
                dataGridIonAdsModelParameters.Rows[currentRowNumber - 1].Selected = true;
                return;
            }
            grpbxReactionEntryDetails.Hide();
        }

        /// <summary>
        /// Writes the dialog back to ControlCenter for the current set. Solids values are always
        /// copied. The reactions are replaced only when they differ from the stored ones in count,
        /// in the precipitation option or in any entry. fileWasModified becomes true when the
        /// reactions or the model-type and solids settings differ from their saved values, and
        /// false otherwise.
        /// </summary>
        private void BtnDone_Click(object sender, EventArgs e)
        {
            bool modelChanged = false;
            bool settingsChanged = false;
            int newCount = ionExchangeModelmake.Count;
            int oldCount = (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count;
            // An unticked box stores an empty string, which the load handler treats as unset.
            if (ckBxSolidsConc.Checked)
            {
                ControlCenter.mineral_conc[ControlCenter.currentSetNumber] = txtbxSolidsConc.Text.Trim();
            }
            else
            {
                ControlCenter.mineral_conc[ControlCenter.currentSetNumber] = "";
            }
            if (ckBxSolidsSSA.Checked)
            {
                ControlCenter.mineral_SSA[ControlCenter.currentSetNumber] = txtbxSSA.Text.Trim();
            }
            else
            {
                ControlCenter.mineral_SSA[ControlCenter.currentSetNumber] = "";
            }
            // Settings count as changed when the model-type list differs in length from its saved
            // copy. They also count as changed when, at any index of that list, the type, solids
            // concentration or surface area differs from the saved value.
            if (ControlCenter.modelType.Count != ControlCenter.savedsettings_modelType.Count)
            {
                settingsChanged = true;
            }
            else
            {
                for (int i = 0; i < ControlCenter.modelType.Count; i++)
                {
                    if (ControlCenter.modelType[i] != ControlCenter.savedsettings_modelType[i] || ControlCenter.mineral_conc[i] != ControlCenter.savedsettings_mineral_conc[i] || ControlCenter.mineral_SSA[i] != ControlCenter.savedsettings_mineral_SSA[i])
                    {
                        settingsChanged = true;
                        break;
                    }
                }
            }
            // The comparison stops at the first difference. Entries are compared as text, so 1 and
            // 01 count as different.
            if (newCount != oldCount)
            {
                modelChanged = true;
            }
            else if (ControlCenter.currentsettings_solidsPptAfterAdsorption[ControlCenter.currentSetNumber] != solidsPptAfterAdsorption)
            {
                modelChanged = true;
            }
            else
            {
                for (int i = 0; i < ionExchangeModelmake.Count; i++)
                {
                    int newEntryCount = (ionExchangeModelmake[i] as List<string>).Count;
                    int oldEntryCount = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Count;
                    if (newEntryCount != oldEntryCount)
                    {
                        modelChanged = true;
                        break;
                    }
                    for (int j = 0; j < newEntryCount; j++)
                    {
                        string newEntry = (ionExchangeModelmake[i] as List<string>)[j];
                        string oldEntry = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[j].ToString();
                        if (newEntry != oldEntry)
                        {
                            modelChanged = true;
                            break;
                        }
                    }
                    if (modelChanged)
                    {
                        break;
                    }
                }
            }
            if (modelChanged || settingsChanged)
            {
                ControlCenter.fileWasModified = true;
            }
            else
            {
                ControlCenter.fileWasModified = false;
            }
            // The stored model and its display list are cleared and rebuilt from the working copy,
            // so the working copy's row order becomes the stored order.
            if (modelChanged)
            {
                (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Clear();
                (ControlCenter.ionExchangeModelList[ControlCenter.currentSetNumber] as List<string>).Clear();
                ControlCenter.currentsettings_solidsPptAfterAdsorption[ControlCenter.currentSetNumber] = solidsPptAfterAdsorption;
                string entry, pKGuess;
                int count = ionExchangeModelmake.Count;
                for (int i = 0; i < count; i++)
                {
                    (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Add(new List<string>());
                    int entryCount = (ionExchangeModelmake[i] as List<string>).Count;
                    // When a reaction's pK is guess, the stored copy gets a numeric starting pK
                    // chosen from the side on which H(+) or OH(-) appears. H(+) with a negative
                    // stoichiometry (product side) gives -0.5, otherwise 14.0. OH(-) is the
                    // reverse, where a positive stoichiometry gives -0.5. Only entries after index
                    // 10 are examined, and if both ions appear the later one decides. A guess with
                    // neither ion stores 0. The working copy keeps the word guess.
                    pKGuess = "0";
                    if (entryCount > 0)
                    {
                        bool isGuess = false;
                        for (int j = 0; j < entryCount; j++)
                        {
                            try
                            {
                                entry = (ionExchangeModelmake[i] as List<string>)[j];
                                ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(entry);
                                if (j == 4 && entry == "guess")
                                {
                                    isGuess = true;
                                }
                                if (isGuess && j > 10 && entry == "H(+)")
                                {
                                    if (Convert.ToDouble((ionExchangeModelmake[i] as List<string>)[j + 1]) < 0d)
                                    {
                                        pKGuess = "-0.5";
                                    }
                                    else
                                    {
                                        pKGuess = "14.0";
                                    }
                                }
                                if (isGuess && j > 10 && entry == "OH(-)")
                                {
                                    if (Convert.ToDouble((ionExchangeModelmake[i] as List<string>)[j + 1]) > 0d)
                                    {
                                        pKGuess = "-0.5";
                                    }
                                    else
                                    {
                                        pKGuess = "14.0";
                                    }
                                }
                            }
                            catch
                            {
                                ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(" ");
                                // A failed number conversion appends a blank entry and resets
                                // isGuess, so [4] keeps its copied text.
                                isGuess = false;
                            }
                        }
                        if (isGuess)
                        {
                            ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[4] = pKGuess;
                        }
                    }
                }
                // The display list receives each grid row's equation text, in grid order, which
                // matches the working copy's order.
                count = dataGridIonAdsModelParameters.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    entry = dataGridIonAdsModelParameters[1, i].Value.ToString();
                    (ControlCenter.ionExchangeModelList[ControlCenter.currentSetNumber] as List<string>).Add(entry);
                }
            }
            // doneOnExit tells the caller that the dialog ended through Done.
            ControlCenter.doneOnExit = true;
            Close();
        }

        /// <summary>
        /// Closes without writing the working copy or the solids values back. The caller sees
        /// doneOnExit false, and fileWasModified is reset to false.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            ControlCenter.fileWasModified = false;
            ControlCenter.doneOnExit = false;
            Close();
        }

        /// <summary>
        /// Returns a product name that no reaction uses as its surface, no other row uses as its
        /// product and no aqueous component uses. It first tries product followed by
        /// currentRowNumber + 1. The product check skips index currentRowNumber because, when
        /// called from BtnAddNewReaction, that 0-based index is the row just inserted. If the name
        /// is taken it counts up from product1. Example: with currentRowNumber 2 it tries product3;
        /// if another row already uses product3, it tries product1, product2 and so on until one is
        /// free.
        /// </summary>
        private string GetNewProductName()
        {
            string baseName = "product";
            int number = currentRowNumber + 1;
            string name = baseName + number.ToString();
            bool unique = true;
            for (int i = 0; i < ionExchangeModelmake.Count; i++)
            {
                if ((ionExchangeModelmake[i] as List<string>)[2] == name && i != currentRowNumber)
                {
                    unique = false;
                }
                if ((ionExchangeModelmake[i] as List<string>)[0] == name)
                {
                    unique = false;
                }
            }
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                if (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0] == name)
                {
                    unique = false;
                }
            }
            number = 0;
            while (!unique)
            {
                number++;
                name = baseName + number.ToString();
                unique = true;
                for (int i = 0; i < ionExchangeModelmake.Count; i++)
                {
                    if ((ionExchangeModelmake[i] as List<string>)[2] == name && i != currentRowNumber)
                    {
                        unique = false;
                    }
                    if ((ionExchangeModelmake[i] as List<string>)[0] == name)
                    {
                        unique = false;
                    }
                }
                for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
                {
                    if (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0] == name)
                    {
                        unique = false;
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// Adds a reaction directly below the selected one, or below the last one when none is
        /// selected. An empty list gets a default first reaction.
        /// </summary>
        private void BtnAddNewReaction_Click(object sender, EventArgs e)
        {
            int rowCount = dataGridIonAdsModelParameters.RowCount;
            // Rows exist but none is selected, so the last row is treated as selected and the new
            // reaction is appended.
            if (rowCount > 0 && currentRowNumber == 0)
            {
                currentRowNumber = rowCount;
            }
            // After that adjustment currentRowNumber is 0 only when the grid is empty. This branch
            // then creates the first reaction with defaults: surface 1 reacting to product -1, pK
            // 0, adsorption maximum 1 in the program's default units, and an empty tag.
            if (rowCount == 0 || currentRowNumber == 0)
            {
                ionExchangeModelmake.Add(new List<string>());
                (ionExchangeModelmake[0] as List<string>).Add("surface");
                (ionExchangeModelmake[0] as List<string>).Add("1");
                (ionExchangeModelmake[0] as List<string>).Add("product");
                (ionExchangeModelmake[0] as List<string>).Add("-1");
                (ionExchangeModelmake[0] as List<string>).Add("0");
                (ionExchangeModelmake[0] as List<string>).Add("1");
                (ionExchangeModelmake[0] as List<string>).Add(ControlCenter.adsDataUnits);
                (ionExchangeModelmake[0] as List<string>).Add("");
                // DatagridUpdate runs while currentRowNumber is still 0, so it builds the row and
                // hides the editor. The increment below selects row 1, and the editor is shown
                // again.
                DatagridUpdate();
                DataGridRowColors();
                currentRowNumber++;
                dataGridIonAdsModelParameters.Rows[0].Selected = true;
                EditcmbSelectedIonMenu_newrow();
                grpbxReactionEntryDetails.Show();
                ShowReactionText(false, true);
                txtbxSurfaceName.Focus();
                if (ControlCenter.runSolidSpeciation[ControlCenter.currentSetNumber])
                {
                    // This applies only to the first row. A stored model that already had
                    // reactions restores its precipitation setting. Otherwise the field takes
                    // Program.lastPptAfterAdsModel while the box is ticked, and the box's
                    // CheckedChanged handler overwrites the field whenever the tick actually
                    // changes.
                    if (dataGridIonAdsModelParameters.RowCount == 1 && (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count > 0)
                    {
                        solidsPptAfterAdsorption = ControlCenter.currentsettings_solidsPptAfterAdsorption[ControlCenter.currentSetNumber];
                        ckBxSolidsPptAfterAdsorption.Checked = solidsPptAfterAdsorption;
                    }
                    else if (dataGridIonAdsModelParameters.RowCount == 1)
                    {
                        solidsPptAfterAdsorption = Program.lastPptAfterAdsModel;
                        ckBxSolidsPptAfterAdsorption.Checked = true;
                    }
                    ckBxSolidsPptAfterAdsorption.Show();
                }
                return;
            }
            // Suppresses RowEnter and the field handlers while a grid row and a list entry are
            // inserted.
            addNewReactionIsInProgress = true;
            // The new reaction inherits the selected row's surface, adsorption maximum and units,
            // so it joins the same surface group.
            string surfaceName = (ionExchangeModelmake[currentRowNumber - 1] as List<string>)[0];
            string adsorptionMaximum = (ionExchangeModelmake[currentRowNumber - 1] as List<string>)[5];
            string units = (ionExchangeModelmake[currentRowNumber - 1] as List<string>)[6];
            string productName = "product" + (currentRowNumber + 1).ToString();
            // Because currentRowNumber is 1-based, index currentRowNumber is the slot directly
            // below the selection. The row is appended when the selection is the last row and
            // inserted otherwise.
            if (currentRowNumber == rowCount)
            {
                dataGridIonAdsModelParameters.Rows.Add(new object[] { (currentRowNumber + 1).ToString(), surfaceName + " ⇌ " + productName });
                ionExchangeModelmake.Add(new List<string>());
            }
            else
            {
                dataGridIonAdsModelParameters.Rows.Insert(currentRowNumber, 1);
                dataGridIonAdsModelParameters.Rows[currentRowNumber].Cells[0].Value = (currentRowNumber + 1).ToString();
                dataGridIonAdsModelParameters.Rows[currentRowNumber].Cells[1].Value = surfaceName + " ⇌ " + productName;
                ionExchangeModelmake.Insert(currentRowNumber, new List<string>());
            }
            (ionExchangeModelmake[currentRowNumber] as List<string>).Add(surfaceName);
            (ionExchangeModelmake[currentRowNumber] as List<string>).Add("1");
            (ionExchangeModelmake[currentRowNumber] as List<string>).Add(productName);
            (ionExchangeModelmake[currentRowNumber] as List<string>).Add("-1");
            (ionExchangeModelmake[currentRowNumber] as List<string>).Add("0");
            (ionExchangeModelmake[currentRowNumber] as List<string>).Add(adsorptionMaximum);
            (ionExchangeModelmake[currentRowNumber] as List<string>).Add(units);
            (ionExchangeModelmake[currentRowNumber] as List<string>).Add(" ");
            // Renumbers column 0 for all rowCount + 1 rows, because an insertion shifts every
            // later row.
            for (int i = 0; i < rowCount + 1; i++)
            {
                dataGridIonAdsModelParameters.Rows[i].Cells[0].Value = (i + 1).ToString().Trim();
            }
            // The provisional product name may clash with an existing one, so it is replaced by a
            // unique name before currentRowNumber moves to the new row.
            productName = GetNewProductName();
            dataGridIonAdsModelParameters.Rows[currentRowNumber].Cells[1].Value = surfaceName + " ⇌ " + productName;
            (ionExchangeModelmake[currentRowNumber] as List<string>)[2] = productName;
            dataGridIonAdsModelParameters.ClearSelection();
            DataGridRowColors();
            currentRowNumber++;
            dataGridIonAdsModelParameters.Rows[currentRowNumber - 1].Selected = true;
            EditcmbSelectedIonMenu_newrow();
            addNewReactionIsInProgress = false;
            grpbxReactionEntryDetails.Show();
            ShowReactionText(false, true);
            // Focus goes to the product name, so its Leave validation runs when the user moves on.
            txtbxProductName.Focus();
        }

        /// <summary>
        /// Removes the selected reaction from both the grid and the working copy. The following row
        /// takes its number, or the previous row is selected when the last one was deleted.
        /// Example: with 3 rows and row 3 selected, the list shrinks to 2 and the selection becomes
        /// row 2. Deleting the only row leaves currentRowNumber at 0 and hides the editor.
        /// </summary>
        private void BtnDeleteReaction_Click(object sender, EventArgs e)
        {
            int rowCount = dataGridIonAdsModelParameters.Rows.Count;
            if (rowCount == 0 || currentRowNumber == 0)
            {
                return;
            }
            // While set, RowEnter and ShowReactionText return early during the removal.
            addNewReactionIsInProgress = true;
            dataGridIonAdsModelParameters.Rows.RemoveAt(currentRowNumber - 1);
            ionExchangeModelmake.RemoveAt(currentRowNumber - 1);
            if (currentRowNumber > ionExchangeModelmake.Count)
            {
                currentRowNumber--;
            }
            if (currentRowNumber == 0 && rowCount > 1)
            {
                currentRowNumber = 1;
            }
            if (rowCount - 1 > 0)
            {
                for (int i = 0; i < rowCount - 1; i++)
                {
                    dataGridIonAdsModelParameters.Rows[i].Cells[0].Value = (i + 1).ToString().Trim();
                }
                EditcmbSelectedIonMenu_newrow();
                grpbxReactionEntryDetails.Show();
            }
            else
            {
                grpbxReactionEntryDetails.Hide();
            }
            if (currentRowNumber > 0)
            {
                dataGridIonAdsModelParameters.Rows[currentRowNumber - 1].Selected = true;
            }
            addNewReactionIsInProgress = false;
            DataGridRowColors();
            ShowReactionText(false, true);
            // With no reactions left, the precipitation option is unticked and hidden, as for a
            // fresh model.
            if (dataGridIonAdsModelParameters.RowCount == 0)
            {
                ckBxSolidsPptAfterAdsorption.Checked = false;
                ckBxSolidsPptAfterAdsorption.Hide();
                solidsPptAfterAdsorption = false;
            }
            // Moves focus to the label, away from any editor box.
            lblReactionDisplay.Focus();
        }

        /// <summary>
        /// Colours rows by runs of the same surface name and counts distinct surfaces. Each change
        /// of surface name from the previous row starts a new group; odd groups are white and even
        /// groups light green. A surface is counted only at its first appearance. Example: surfaces
        /// A, A, B, A form groups 1, 1, 2, 3, coloured white, white, green, white, with 2 distinct
        /// surfaces and 4 reactions.
        /// </summary>
        private void DataGridRowColors()
        {
            int reactionCount = ionExchangeModelmake.Count;
            if (reactionCount == 0)
            {
                lblNumberofItems.Text = "Number of Solid Surfaces Present = 0";
                lblNumberofItems.Text += "\r\nNumber of Surface Reactions Present = 0";
                return;
            }
            string surfaceName;
            string previousSurfaceName = "";
            int surfaceGroup = 0;
            totalNumberofSolidSurfaces = 0;
            totalNumberofSurfaceReactionsEntered = reactionCount;
            bool seenBefore;
            for (int i = 0; i < reactionCount; i++)
            {
                surfaceName = (ionExchangeModelmake[i] as List<string>)[0];
                if (surfaceName != previousSurfaceName)
                {
                    surfaceGroup++;
                    seenBefore = false;
                    for (int j = 0; j < i; j++)
                    {
                        if ((ionExchangeModelmake[j] as List<string>)[0] == surfaceName)
                        {
                            seenBefore = true;
                            break;
                        }
                    }
                    if (!seenBefore)
                    {
                        totalNumberofSolidSurfaces++;
                    }
                }
                previousSurfaceName = surfaceName;
                if (surfaceGroup % 2 == 0)
                {
                    dataGridIonAdsModelParameters.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                }
                else
                {
                    dataGridIonAdsModelParameters.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
            lblNumberofItems.Text = "Number of Solid Surfaces Present = " + totalNumberofSolidSurfaces.ToString();
            lblNumberofItems.Text += "\r\nNumber of Surface Reactions Present = " + totalNumberofSurfaceReactionsEntered.ToString();
            // The Basic edition warning appears every time the counts are recomputed while more
            // than two distinct surfaces exist.
            if (Program.FreeMode && totalNumberofSolidSurfaces > 2)
            {
                MessageBox.Show("WARNING:\r\n\r\nUsing SyroZo Basic (Free) Edition.\r\n\r\nThe current number (" + totalNumberofSolidSurfaces.ToString() + ") of solid surfaces present in this model exceeds the maximum number of surfaces allowed for this edition.\r\n\r\nThe model optimization window will not open in this Basic Edition if this limit is exceeded.", "Basic Edition Limitation Exceeded", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Renders the selected reaction (currentRowNumber) as an equation and computes its charge
        /// balance. It fills the surface-info and charge labels, the grid cell when alsodatagrid is
        /// set, and the large label when alsorowdetails is set. Whenever it gets past its early
        /// returns it also writes IEx or Ads into [7], and Done passes that tag into the stored
        /// copy.
        /// </summary>
        private void ShowReactionText(bool alsodatagrid, bool alsorowdetails)
        {
            string leftGridText = "";
            string rightGridText = "";
            if (ionExchangeModelmake.Count == 0)
            {
                lblReactionDisplay.Location = new Point(432, 250);
                lblReactionDisplay.Text = "No adsorption reaction is present.";
                return;
            }
            if (currentRowNumber == 0)
            {
                lblReactionDisplay.Location = new Point(432, 250);
                lblReactionDisplay.Text = "Click row in grid to display reaction details.";
                return;
            }
            if (addNewReactionIsInProgress)
            {
                lblReactionDisplay.Hide();
                return;
            }
            lblReactionDisplay.Show();
            List<string> reaction = ionExchangeModelmake[currentRowNumber - 1] as List<string>;
            string adsorptionMaximum = reaction[5];
            string units = reaction[6];
            string pK = reaction[4];
            string solidsConc = txtbxSolidsConc.Text;
            string surfaceArea = txtbxSSA.Text;
            string info = "";
            double molPerLiter;
            // The adsorption maximum is converted to mol/L only when a solids concentration is
            // ticked. Units containing /L are shown unchanged.
            if (ckBxSolidsConc.Checked)
            {
                if (units.Contains("/L"))
                {
                    info = "Surface Adsorption Maximum (Гmax)\r\n     in " + units + " = " + adsorptionMaximum + "\r\n";
                }
                else if (units.Contains("/g"))
                {
                    molPerLiter = Convert.ToDouble(adsorptionMaximum) * Convert.ToDouble(solidsConc);
                    if (units.Contains("mmol"))
                    {
                        molPerLiter /= 1000d;
                    }
                    info = "Surface Adsorption Maximum (Гmax)\r\n     in " + units + " = " + adsorptionMaximum;
                    info = info + "\r\n     in mol/L = " + molPerLiter.ToString() + "\r\n";
                }
                else if (units.Contains("/kg"))
                {
                    // For /kg units, the maximum times g/L is divided by 1000. Example: 50 mol/kg
                    // at 4 g/L gives 0.2 mol/L, or 0.0002 for mmol.
                    molPerLiter = Convert.ToDouble(adsorptionMaximum) * Convert.ToDouble(solidsConc) / 1000d;
                    if (units.Contains("mmol"))
                    {
                        molPerLiter /= 1000d;
                    }
                    info = "Surface Adsorption Maximum (Гmax)\r\n     in " + units + " = " + adsorptionMaximum;
                    info = info + "\r\n     in mol/L = " + molPerLiter.ToString() + "\r\n";
                }
                else if (units.Contains("/m²") && surfaceArea.Trim() != "")
                {
                    // Units per m² also need the surface area: maximum × g/L × m²/g ÷ 1e6.
                    // Example: 2 × 5 × 100 = 1000, which gives 0.001.
                    molPerLiter = Convert.ToDouble(adsorptionMaximum) * Convert.ToDouble(solidsConc) * Convert.ToDouble(surfaceArea) / 1e+06;
                    info = "Surface Adsorption Maximum (Гmax)\r\n     in " + units + " = " + adsorptionMaximum;
                    info = info + "\r\n     in mol/L = " + molPerLiter.ToString() + "\r\n";
                }
            }
            // The pK is listed unless it is blank or still the word guess.
            if (pK.Trim() != "" && pK.Trim() != "guess")
            {
                info = info + "\r\nReaction [" + currentRowNumber.ToString() + "] pK = " + pK;
            }
            lblSurfaceInfo.Text = info;
            int leftLineLength = 0;
            int rightLineLength = 0;
            string species, coefficient;
            int count = reaction.Count;
            // Each term adds its name length plus termWidth. termWidth reserves 3 characters for a
            // joining " + " and, for a coefficient other than 1, adds the coefficient's length.
            // Starting both sides at -3 removes the joiner counted for each side's first term,
            // which has none.
            int leftLength = -3;
            int rightLength = -3;
            reactionDisplaytextLeft = "";
            reactionDisplaytextRight = "";
            bool isReactant;
            double ionCharge;
            string denominator, chargeText;
            double stoichiometry;
            double chargeBalance = 0d;
            // Visits only species slots, each paired with the coefficient after it: 0 (surface), 2
            // (product) and the even slots from 8 (ions). Slots 4 to 7 hold the pK, maximum, units
            // and tag and are skipped.
            for (int i = 0; i < count - 1; i++)
            {
                if (i != 0 && i != 2 && (i < 8 || i % 2 != 0))
                {
                    continue;
                }
                species = reaction[i];
                coefficient = reaction[i + 1];
                // A minus anywhere in the coefficient puts the species on the product (right)
                // side. The minus is then removed for display and arithmetic, so the product's
                // stored -1 becomes 1.
                if (coefficient.Contains("-"))
                {
                    isReactant = false;
                }
                else
                {
                    isReactant = true;
                }
                if (!isReactant)
                {
                    coefficient = coefficient.Replace("-", "");
                }
                // A fraction such as 3/2 gives 1.5, and an unparsable fraction counts as 1.
                if (coefficient.Contains("/"))
                {
                    try
                    {
                        string numerator = coefficient.Substring(0, coefficient.IndexOf("/"));
                        denominator = coefficient.Substring(coefficient.IndexOf("/") + 1);
                        stoichiometry = Convert.ToDouble(numerator) / Convert.ToDouble(denominator);
                    }
                    catch
                    {
                        stoichiometry = 1d;
                    }
                }
                else
                {
                    stoichiometry = Convert.ToDouble(coefficient);
                }
                int termWidth = 3;
                // A coefficient of 1 is not printed, and its term width stays 3.
                if (coefficient != "1" && coefficient != "-1")
                {
                    termWidth = 3 + coefficient.Length;
                }
                else
                {
                    coefficient = "";
                }
                // Only species whose names match an aqueous component contribute charge. The name
                // validators keep surface and product names apart from those names, so they count
                // as zero. Reactants subtract charge × stoichiometry and products add it. Example:
                // a reactant ion of charge 2 gives -2, and a product ion of charge 1 with
                // stoichiometry 2 adds 2, so the balance is 0 and the reaction is tagged IEx.
                for (int j = 0; j < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; j++)
                {
                    if (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[0] == species)
                    {
                        chargeText = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[1];
                        // Charges may also be written as fractions, and an unparsable fraction
                        // counts as zero charge.
                        if (chargeText.Contains("/"))
                        {
                            try
                            {
                                string numerator = chargeText.Substring(0, chargeText.IndexOf("/"));
                                denominator = chargeText.Substring(chargeText.IndexOf("/") + 1);
                                ionCharge = Convert.ToDouble(numerator) / Convert.ToDouble(denominator);
                            }
                            catch
                            {
                                ionCharge = 0d;
                            }
                        }
                        else
                        {
                            ionCharge = Convert.ToDouble(chargeText);
                        }
                        if (isReactant)
                        {
                            chargeBalance -= ionCharge * stoichiometry;
                        }
                        else
                        {
                            chargeBalance += ionCharge * stoichiometry;
                        }
                    }
                }
                if (isReactant)
                {
                    leftLength += species.Length + termWidth;
                    // Only ion terms get a leading " + ", because the surface (slot 0) and the
                    // product (slot 2) are the first terms on their sides.
                    if (i > 7)
                    {
                        reactionDisplaytextLeft += " + ";
                        leftGridText += " + ";
                    }
                    reactionDisplaytextLeft = reactionDisplaytextLeft + coefficient + species;
                    leftGridText = leftGridText + coefficient + species;
                    leftLineLength += species.Length + termWidth;
                    // The label text wraps once a side passes 65 characters on its current line.
                    // The grid text never wraps.
                    if (leftLineLength > 65)
                    {
                        reactionDisplaytextLeft += "\r\n";
                        leftLineLength = 0;
                    }
                }
                else
                {
                    rightLength += species.Length + termWidth;
                    if (i > 7)
                    {
                        reactionDisplaytextRight += " + ";
                        rightGridText += " + ";
                    }
                    reactionDisplaytextRight = reactionDisplaytextRight + coefficient + species;
                    rightGridText = rightGridText + coefficient + species;
                    rightLineLength += species.Length + termWidth;
                    if (rightLineLength > 65)
                    {
                        reactionDisplaytextRight += "\r\n";
                        rightLineLength = 0;
                    }
                }
            }
            // Only an exact zero is reported as ok; any other balance gets the explanatory note.
            if (chargeBalance == 0d)
            {
                lblchargeBalance.Text = "Charge Balance = " + chargeBalance.ToString() + "   (ok)";
            }
            else
            {
                lblchargeBalance.Text = "Charge Balance = " + chargeBalance.ToString() + basicChargeInfo;
            }
            // Equations with a combined length under 55 use 18-point type, and those under 80 use
            // 12-point. Longer ones also put the arrow on a new line.
            if (leftLength + rightLength < 55)
            {
                lblReactionDisplay.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
                reactionDisplaytext = reactionDisplaytextLeft + "  ⇌  " + reactionDisplaytextRight;
            }
            else if (leftLength + rightLength < 80)
            {
                lblReactionDisplay.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
                reactionDisplaytext = reactionDisplaytextLeft + "  ⇌  " + reactionDisplaytextRight;
            }
            else
            {
                lblReactionDisplay.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
                reactionDisplaytext = reactionDisplaytextLeft + "\r\n  ⇌  " + reactionDisplaytextRight;
            }
            if (alsodatagrid)
            {
                leftGridText = leftGridText + " ⇌ " + rightGridText;
                dataGridIonAdsModelParameters.Rows[currentRowNumber - 1].Cells[1].Value = leftGridText;
            }
            if (alsorowdetails)
            {
                info = "Rxn. #" + currentRowNumber.ToString() + ": ";
                if (chargeBalance == 0d)
                {
                    info += "Ion-Exchange Model (charge-balanced)\r\n\r\n";
                }
                else
                {
                    info += "Adsorption Model (not charge-balanced)\r\n\r\n";
                }
                // The heading states whether the balance is zero. The label sits lower while the
                // editor group box is visible so that they do not overlap.
                reactionDisplaytext = info + reactionDisplaytext;
                if (grpbxReactionEntryDetails.Visible)
                {
                    lblReactionDisplay.Location = new Point(432, 500);
                }
                else
                {
                    lblReactionDisplay.Location = new Point(432, 250);
                }
                lblReactionDisplay.Text = reactionDisplaytext;
            }
            if (chargeBalance == 0d)
            {
                info = "IEx";
            }
            else
            {
                info = "Ads";
            }
            // The tag is written into the reaction itself, even when neither the grid nor the
            // large label is refreshed.
            reaction[7] = info;
        }

        /// <summary>
        /// Loads the editor boxes from the selected reaction and marks every ion that already
        /// appears in it as in use in the selector. It returns without change when there is no
        /// selection, no reaction or no ion.
        /// </summary>
        private void EditcmbSelectedIonMenu_newrow()
        {
            if (cmbBxSelectIon.Items.Count == 0 || currentRowNumber == 0 || ionExchangeModelmake.Count == 0)
            {
                return;
            }
            // The product stoichiometry is stored with a leading minus, but the editor shows it
            // without.
            txtbxSurfaceName.Text = (ionExchangeModelmake[currentRowNumber - 1] as List<string>)[0];
            txtbxProductName.Text = (ionExchangeModelmake[currentRowNumber - 1] as List<string>)[2];
            txtbxStoichiometry_surface.Text = (ionExchangeModelmake[currentRowNumber - 1] as List<string>)[1];
            string productStoichiometry = (ionExchangeModelmake[currentRowNumber - 1] as List<string>)[3].Trim();
            if (productStoichiometry.StartsWith("-"))
            {
                productStoichiometry = productStoichiometry.Substring(1);
            }
            txtbxStoichiometry_product.Text = productStoichiometry;
            // The ion stoichiometry box starts at 1 for each row shown.
            txtbxStoichiometry.Text = "1";
            List<int> inUseFlags = new List<int>();
            inUseFlags.Clear();
            string ionName;
            int entryCount = (ionExchangeModelmake[currentRowNumber - 1] as List<string>).Count;
            bool inUse;
            // First pass: an ion counts as in use when its name appears at any index from 5 of the
            // reaction. Any existing suffix is stripped first, because the combo may still carry
            // marks from another row.
            for (int i = 0; i < cmbBxSelectIon.Items.Count; i++)
            {
                inUse = false;
                ionName = cmbBxSelectIon.Items[i].ToString();
                if (ionName.Contains(" (in use)"))
                {
                    ionName = ionName.Substring(0, ionName.IndexOf(" (in use)")).Trim();
                }
                for (int j = 5; j < entryCount; j++)
                {
                    if ((ionExchangeModelmake[currentRowNumber - 1] as List<string>)[j] == ionName)
                    {
                        inUse = true;
                        break;
                    }
                }
                if (inUse)
                {
                    inUseFlags.Add(1);
                }
                else
                {
                    inUseFlags.Add(0);
                }
            }
            // The second pass rebuilds the items from concDataListAll with a two-space suffix.
            // Flags are matched by position, so the combo must list the same components in the
            // same order.
            cmbBxSelectIon.Items.Clear();
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                ionName = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0];
                if (inUseFlags[i] == 1)
                {
                    ionName += "  (in use)";
                }
                cmbBxSelectIon.Items.Add(ionName);
            }
            cmbBxSelectIon.Refresh();
            cmbBxSelectIon.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets or clears the in-use mark of one combo item, keeps every other item's current mark,
        /// then reselects that item. A negative index, meaning nothing is selected, leaves the
        /// combo unchanged.
        /// </summary>
        private void EditcmbSelectedIonMenu(int inUseItem, bool addInUse)
        {
            if (inUseItem < 0)
            {
                return;
            }
            List<int> inUseFlags = new List<int>();
            inUseFlags.Clear();
            string ionName;
            for (int i = 0; i < cmbBxSelectIon.Items.Count; i++)
            {
                ionName = cmbBxSelectIon.Items[i].ToString();
                if (ionName.Contains("(in use)"))
                {
                    inUseFlags.Add(1);
                }
                else
                {
                    inUseFlags.Add(0);
                }
            }
            if (addInUse)
            {
                inUseFlags[inUseItem] = 1;
            }
            else
            {
                inUseFlags[inUseItem] = 0;
            }
            cmbBxSelectIon.Items.Clear();
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                ionName = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0];
                if (inUseFlags[i] == 1)
                {
                    ionName += "  (in use)";
                }
                cmbBxSelectIon.Items.Add(ionName);
            }
            cmbBxSelectIon.Refresh();
            cmbBxSelectIon.SelectedIndex = inUseItem;
        }

        /// <summary>
        /// Appends the selected ion as a reactant pair, using the ion stoichiometry box's text,
        /// then refreshes the equation and marks the ion in use. A name carrying the in-use suffix
        /// is refused, so this button never adds the same ion twice to one reaction.
        /// </summary>
        private void BtnAddIonAsReactant_Click(object sender, EventArgs e)
        {
            if (currentRowNumber < 1)
            {
                return;
            }
            string ionName = cmbBxSelectIon.Text.ToString();
            string stoichiometry = txtbxStoichiometry.Text.ToString();
            if (ionName.Contains(" (in use)"))
            {
                MessageBox.Show("This ion is already present in this adsorption reaction equation.\r\nIt cannot be added twice.\r\nPlease try again.", "Already added.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            (ionExchangeModelmake[currentRowNumber - 1] as List<string>).Add(ionName);
            (ionExchangeModelmake[currentRowNumber - 1] as List<string>).Add(stoichiometry);
            ShowReactionText(true, true);
            int selectedIndex = cmbBxSelectIon.SelectedIndex;
            EditcmbSelectedIonMenu(selectedIndex, true);
        }

        private void BtnAddIonAsProduct_Click(object sender, EventArgs e)
        {
            if (currentRowNumber < 1)
            {
                return;
            }
            string ionName = cmbBxSelectIon.Text.ToString();
            string stoichiometry = txtbxStoichiometry.Text.ToString();
            if (ionName.Contains(" (in use)"))
            {
                MessageBox.Show("This ion is already present in this adsorption reaction equation.\r\nIt cannot be added twice.\r\nPlease try again.", "Already added.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The leading minus marks the product side, which is how ShowReactionText reads it.
            stoichiometry = "-" + stoichiometry;
            (ionExchangeModelmake[currentRowNumber - 1] as List<string>).Add(ionName);
            (ionExchangeModelmake[currentRowNumber - 1] as List<string>).Add(stoichiometry);
            ShowReactionText(true, true);
            int selectedIndex = cmbBxSelectIon.SelectedIndex;
            EditcmbSelectedIonMenu(selectedIndex, true);
        }

        /// <summary>
        /// Unmarking comes first. It rebuilds the combo and reselects the same item, so the Text
        /// read next is the plain name that matches the stored pair.
        /// </summary>
        private void BtnDeleteIonFromReaction_Click(object sender, EventArgs e)
        {
            int selectedIndex = cmbBxSelectIon.SelectedIndex;
            EditcmbSelectedIonMenu(selectedIndex, false);
            int entryCount = (ionExchangeModelmake[currentRowNumber - 1] as List<string>).Count;
            string ionName = cmbBxSelectIon.Text.ToString();
            // Scans ion pairs from slot 8. The coefficient is removed before the name, so index i
            // still points at the name when the name is removed.
            for (int i = 8; i < entryCount - 1; i += 2)
            {
                if ((ionExchangeModelmake[currentRowNumber - 1] as List<string>)[i] == ionName)
                {
                    (ionExchangeModelmake[currentRowNumber - 1] as List<string>).RemoveAt(i + 1);
                    (ionExchangeModelmake[currentRowNumber - 1] as List<string>).RemoveAt(i);
                    entryCount -= 2;
                }
            }
            ShowReactionText(true, true);
        }

        /// <summary>
        /// The Enter key moves focus to the reaction label, which raises the box's Leave handler
        /// and so runs its validation.
        /// </summary>
        private void GotoNext_By(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString().Contains("\r"))
            {
                lblReactionDisplay.Focus();
            }
        }

        /// <summary>
        /// Highlights the box while it is being edited, except during a row insertion or removal.
        /// </summary>
        private void TxtbxProductName_Enter(object sender, EventArgs e)
        {
            if (addNewReactionIsInProgress)
            {
                return;
            }
            txtbxProductName.BackColor = Color.LightBlue;
        }

        /// <summary>
        /// Validates the product name when focus leaves the box and, if it passes, stores it in
        /// [2]. It does nothing while a row is being inserted or when focus went to Cancel, so
        /// cancelling is never blocked. Each failed rule shows a message and gives focus back to
        /// the box, so the user cannot leave until the name is valid.
        /// </summary>
        private void TxtbxProductName_Leave(object sender, EventArgs e)
        {
            if (addNewReactionIsInProgress)
            {
                return;
            }
            if (btnCancel.Focused)
            {
                return;
            }
            string name = txtbxProductName.Text.Trim();
            bool startsWithNumber = false;
            string firstChar = "";
            if (name.Length > 0)
            {
                firstChar = name.Substring(0, 1);
                // The name counts as starting with a number when its first character alone parses
                // as a double.
                try
                {
                    Convert.ToDouble(firstChar);
                    startsWithNumber = true;
                }
                catch
                {
                    startsWithNumber = false;
                }
            }
            bool isSurfaceName = false;
            bool isOtherProductName = false;
            bool isAqueousName = false;
            bool hasChargeParentheses = false;
            string lastParentheses = "";
            string surfaceRow = "";
            string productRow = "";
            string lastChar;
            // Looks for the name among the surfaces of all rows and the products of other rows.
            // The scan stops at the first match of either kind and keeps that row's 1-based number
            // for the message.
            for (int i = 0; i < ionExchangeModelmake.Count; i++)
            {
                surfaceRow = (ionExchangeModelmake[i] as List<string>)[0];
                productRow = (ionExchangeModelmake[i] as List<string>)[2];
                if (surfaceRow == name)
                {
                    isSurfaceName = true;
                    surfaceRow = (i + 1).ToString();
                    break;
                }
                if (productRow == name && i != currentRowNumber - 1)
                {
                    isOtherProductName = true;
                    productRow = (i + 1).ToString();
                    break;
                }
            }
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                if (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0] == name)
                {
                    isAqueousName = true;
                    break;
                }
            }
            lastChar = "";
            if (name.Length > 0)
            {
                lastChar = name.Substring(name.Length - 1);
            }
            // For a name ending in ), takes the text from the last ( to the end, so X(aq) gives
            // (aq). That part counts as a charge mark if it contains +, - or 0, so X(10) is
            // refused as well.
            if (lastChar == ")")
            {
                for (int i = name.Length; i > 0; i--)
                {
                    lastParentheses = name.Substring(i - 1, 1);
                    if (lastParentheses == "(")
                    {
                        lastParentheses = name.Substring(i - 1);
                        break;
                    }
                }
                if (lastParentheses.Contains("+") || lastParentheses.Contains("-") || lastParentheses.Contains("0"))
                {
                    hasChargeParentheses = true;
                }
            }
            if (name == "")
            {
                MessageBox.Show("A valid new product name must be entered..\r\nPlease try again.", "Product name is missing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxProductName.Focus();
                return;
            }
            if (name.Contains(" ") || name.Contains(";"))
            {
                MessageBox.Show("No empty spaces or semicolons (;) allowed in product name.\r\nPlease try again.", "Product name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxProductName.Focus();
                return;
            }
            if (firstChar == "+" || firstChar == "-" || firstChar == "." || firstChar == ",")
            {
                MessageBox.Show("Product name cannot start with period (.), comma (,), plus (+), or negative (-).\r\nPlease try again.", "Product name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxProductName.Focus();
                return;
            }
            if (name == initialSurfaceName_old)
            {
                MessageBox.Show("Product name = initial surface name.\r\nA new name must be entered.\r\nPlease try again.", "Product name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxProductName.Focus();
                return;
            }
            if (startsWithNumber)
            {
                MessageBox.Show("Product name cannot start with a number.\r\nPlease try again.", "Product name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxProductName.Focus();
                return;
            }
            if (lastChar == "+" || lastChar == "-")
            {
                MessageBox.Show("Product name cannot end with plus (+) or negative (-).\r\nPlease try again.", "Product name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxProductName.Focus();
                return;
            }
            // Refuses endings such as +), -) and (0), which read as charge labels.
            if (name.Length > 2 && (name.Substring(name.Length - 2) == "+)" || name.Substring(name.Length - 2) == "-)" || name.Substring(name.Length - 3) == "(0)"))
            {
                MessageBox.Show("SyroZo assumes the product is neutral.\r\nName cannot end with a charge designation.\r\nPlease try again.", "Product name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxProductName.Focus();
                return;
            }
            if (hasChargeParentheses)
            {
                MessageBox.Show("The last parentheses in the product name cannot contain a plus (+) or negative (-).\r\nName cannot appear to end with a charge designation.\r\nPlease try again.", "Product name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxProductName.Focus();
                return;
            }
            if (lastParentheses == "(g)" || lastParentheses == "(s)" || lastParentheses == "(ℓ)" || lastParentheses == "(l)")
            {
                MessageBox.Show("Product name cannot end with (s) for solid, (ℓ) for liquid, or (g) for gas.\r\nPlease try again.", "Product name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxProductName.Focus();
                return;
            }
            if (isSurfaceName)
            {
                MessageBox.Show("A surface exists with this name (Rxn " + surfaceRow + ").\r\nProduct name must be a unique name.\r\nPlease try again.", "Product name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxProductName.Focus();
                return;
            }
            if (isOtherProductName)
            {
                MessageBox.Show("Another product surface exists with this name (Rxn " + productRow + ").\r\nProduct name must be a unique name.\r\nPlease try again.", "Product name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxProductName.Focus();
                return;
            }
            if (isAqueousName)
            {
                MessageBox.Show("An aqueous component exists with this name.\r\nProduct name must be a unique name.\r\nPlease try again.", "Product name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxProductName.Focus();
                return;
            }
            // The equation is rebuilt only when the name actually changed.
            if ((ionExchangeModelmake[currentRowNumber - 1] as List<string>)[2] != name)
            {
                (ionExchangeModelmake[currentRowNumber - 1] as List<string>)[2] = name;
                ShowReactionText(true, true);
            }
            txtbxProductName.BackColor = Color.White;
            txtbxStoichiometry_product.Focus();
        }

        private void TxtbxStoichiometry_product_Enter(object sender, EventArgs e)
        {
            if (addNewReactionIsInProgress)
            {
                return;
            }
            txtbxStoichiometry_product.BackColor = Color.LightBlue;
        }

        /// <summary>
        /// Filters each keystroke in the product stoichiometry box. Signs and decimal marks are
        /// rejected, and each side of a fraction must parse as a 16-bit integer, so partial input
        /// such as 3/ or /2 is accepted while typing. On rejection the last accepted text is
        /// restored, which raises TextChanged again with a valid value.
        /// </summary>
        private void TxtbxStoichiometry_product_TextChanged(object sender, EventArgs e)
        {
            if (addNewReactionIsInProgress || editstoichiometry_inprogress)
            {
                return;
            }
            string text = txtbxStoichiometry_product.Text.Trim();
            if (text.Contains("-") || text.Contains("+") || text.Contains(".") || text.Contains(","))
            {
                txtbxStoichiometry_product.Text = stoichiometry_product;
                return;
            }
            if (text == "/" || text == "")
            {
                stoichiometry_product = txtbxStoichiometry_product.Text.Trim();
                return;
            }
            try
            {
                if (text.Contains("/"))
                {
                    string numerator = text.Substring(0, text.IndexOf("/")).Trim();
                    string denominator = text.Substring(text.IndexOf("/") + 1).Trim();
                    if (numerator == "" && denominator == "")
                    {
                        txtbxStoichiometry_product.Text = stoichiometry_product;
                        return;
                    }
                    if (numerator.Length > 0)
                    {
                        Convert.ToInt16(numerator);
                    }
                    if (denominator.Length > 0)
                    {
                        Convert.ToInt16(denominator);
                    }
                }
                else
                {
                    Convert.ToInt16(text);
                }
            }
            catch
            {
                txtbxStoichiometry_product.Text = stoichiometry_product;
                return;
            }
            stoichiometry_product = txtbxStoichiometry_product.Text.Trim();
        }

        /// <summary>
        /// Normalises the product stoichiometry when focus leaves and stores it in [3]. Like the
        /// other handlers, it does nothing while a row is being inserted. When focus goes to Cancel
        /// it only resets the colour. Invalid or zero values show a message and keep focus in the
        /// box.
        /// </summary>
        private void TxtbxStoichiometry_product_Leave(object sender, EventArgs e)
        {
            if (addNewReactionIsInProgress || editstoichiometry_inprogress)
            {
                return;
            }
            if (btnCancel.Focused)
            {
                txtbxStoichiometry_product.BackColor = Color.White;
                return;
            }
            editstoichiometry_inprogress = true;
            bool valid = true;
            string text = txtbxStoichiometry_product.Text.Trim();
            string numerator, denominator;
            double value = 0d;
            try
            {
                // Collapses a run of leading zeros to one, so 007 becomes 07 here and 7 after
                // validation.
                while (text.StartsWith("00"))
                {
                    text = text.Substring(1);
                    txtbxStoichiometry_product.Text = text;
                }
                if (text.Contains("/"))
                {
                    numerator = text.Substring(0, text.IndexOf("/")).Trim();
                    denominator = text.Substring(text.IndexOf("/") + 1).Trim();
                    // Strips every leading zero from both sides of a fraction. A side that was all
                    // zeros becomes empty and fails to parse below, so 0/5 and 5/0 are refused as
                    // invalid.
                    while (numerator.StartsWith("0"))
                    {
                        numerator = numerator.Substring(1);
                    }
                    while (denominator.StartsWith("0"))
                    {
                        denominator = denominator.Substring(1);
                        text = numerator + "/" + denominator;
                        txtbxStoichiometry_product.Text = text;
                    }
                    int numeratorValue = Convert.ToInt16(numerator);
                    int denominatorValue = Convert.ToInt16(denominator);
                    if (numerator == "" || denominator == "")
                    {
                        valid = false;
                    }
                    // n/1 is stored as n and n/n as 1. Other fractions are not reduced, so 04/02
                    // ends as 4/2 with the value 2.
                    if (valid && denominatorValue == 1)
                    {
                        txtbxStoichiometry_product.Text = numerator;
                        text = numerator;
                    }
                    else if (valid && numeratorValue == denominatorValue)
                    {
                        txtbxStoichiometry_product.Text = "1";
                        text = "1";
                    }
                    if (valid)
                    {
                        value = Convert.ToDouble(numeratorValue) / Convert.ToDouble(denominatorValue);
                    }
                }
                else
                {
                    value = Convert.ToInt16(text);
                }
            }
            catch
            {
                valid = false;
            }
            if (valid && value == 0d)
            {
                MessageBox.Show("A valid non-zero stoichiometry number or ratio must be entered. Please try again.", "Stoichiometry=zero is not allowed.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxStoichiometry_product.Focus();
            }
            else if (!valid)
            {
                MessageBox.Show("A valid stoichiometry number or ratio must be entered. Please try again.", "Stoichiometry number not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxStoichiometry_product.Focus();
            }
            else
            {
                if (text.StartsWith("0") && text.Length > 1)
                {
                    text = text.Substring(1);
                    txtbxStoichiometry_product.Text = text;
                }
                txtbxStoichiometry_product.BackColor = Color.White;
                // The minus marks the product side for ShowReactionText and Done.
                text = "-" + txtbxStoichiometry_product.Text.Trim();
                if ((ionExchangeModelmake[currentRowNumber - 1] as List<string>)[3] != text)
                {
                    (ionExchangeModelmake[currentRowNumber - 1] as List<string>)[3] = text;
                    ShowReactionText(true, true);
                }
                // When the Enter key moved focus to the label, focus goes on to the ion selector.
                if (lblReactionDisplay.Focused)
                {
                    cmbBxSelectIon.Focus();
                }
            }
            editstoichiometry_inprogress = false;
        }

        private void TxtbxStoichiometry_surface_Enter(object sender, EventArgs e)
        {
            if (addNewReactionIsInProgress)
            {
                return;
            }
            txtbxStoichiometry_surface.BackColor = Color.LightBlue;
        }

        /// <summary>
        /// Same keystroke filter as the product box, with stoichiometry_surface as the fallback.
        /// </summary>
        private void TxtbxStoichiometry_surface_TextChanged(object sender, EventArgs e)
        {
            if (addNewReactionIsInProgress || editstoichiometry_inprogress)
            {
                return;
            }
            string text = txtbxStoichiometry_surface.Text.Trim();
            if (text.Contains("-") || text.Contains("+") || text.Contains(".") || text.Contains(","))
            {
                txtbxStoichiometry_surface.Text = stoichiometry_surface;
                return;
            }
            if (text == "/" || text == "")
            {
                stoichiometry_surface = txtbxStoichiometry_surface.Text.Trim();
                return;
            }
            try
            {
                if (text.Contains("/"))
                {
                    string numerator = text.Substring(0, text.IndexOf("/")).Trim();
                    string denominator = text.Substring(text.IndexOf("/") + 1).Trim();
                    if (numerator == "" && denominator == "")
                    {
                        txtbxStoichiometry_surface.Text = stoichiometry_surface;
                        return;
                    }
                    if (numerator.Length > 0)
                    {
                        Convert.ToInt16(numerator);
                    }
                    if (denominator.Length > 0)
                    {
                        Convert.ToInt16(denominator);
                    }
                }
                else
                {
                    Convert.ToInt16(text);
                }
            }
            catch
            {
                txtbxStoichiometry_surface.Text = stoichiometry_surface;
                return;
            }
            stoichiometry_surface = txtbxStoichiometry_surface.Text.Trim();
        }

        /// <summary>
        /// Same normalisation as the product box. The value goes into [1] without a sign, because
        /// the surface is a reactant, and focus always moves on to the ion selector.
        /// </summary>
        private void TxtbxStoichiometry_surface_Leave(object sender, EventArgs e)
        {
            if (addNewReactionIsInProgress || editstoichiometry_inprogress)
            {
                return;
            }
            if (btnCancel.Focused)
            {
                txtbxStoichiometry_surface.BackColor = Color.White;
                return;
            }
            editstoichiometry_inprogress = true;
            bool valid = true;
            string text = txtbxStoichiometry_surface.Text.Trim();
            string numerator, denominator;
            double value = 0d;
            try
            {
                while (text.StartsWith("00"))
                {
                    text = text.Substring(1);
                    txtbxStoichiometry_surface.Text = text;
                }
                if (text.Contains("/"))
                {
                    numerator = text.Substring(0, text.IndexOf("/")).Trim();
                    denominator = text.Substring(text.IndexOf("/") + 1).Trim();
                    while (numerator.StartsWith("0"))
                    {
                        numerator = numerator.Substring(1);
                    }
                    while (denominator.StartsWith("0"))
                    {
                        denominator = denominator.Substring(1);
                        text = numerator + "/" + denominator;
                        txtbxStoichiometry_surface.Text = text;
                    }
                    int numeratorValue = Convert.ToInt16(numerator);
                    int denominatorValue = Convert.ToInt16(denominator);
                    if (numerator == "" || denominator == "")
                    {
                        valid = false;
                    }
                    if (valid && denominatorValue == 1)
                    {
                        txtbxStoichiometry_surface.Text = numerator;
                        text = numerator;
                    }
                    else if (valid && numeratorValue == denominatorValue)
                    {
                        txtbxStoichiometry_surface.Text = "1";
                        text = "1";
                    }
                    if (valid)
                    {
                        value = Convert.ToDouble(numeratorValue) / Convert.ToDouble(denominatorValue);
                    }
                }
                else
                {
                    value = Convert.ToInt16(text);
                }
            }
            catch
            {
                valid = false;
            }
            if (valid && value == 0d)
            {
                MessageBox.Show("A valid non-zero stoichiometry number or ratio must be entered. Please try again.", "Stoichiometry=zero is not allowed.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxStoichiometry_surface.Focus();
            }
            else if (!valid)
            {
                MessageBox.Show("A valid stoichiometry number or ratio must be entered. Please try again.", "Stoichiometry number not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxStoichiometry_surface.Focus();
            }
            else
            {
                if (text.StartsWith("0") && text.Length > 1)
                {
                    text = text.Substring(1);
                    txtbxStoichiometry_surface.Text = text;
                }
                txtbxStoichiometry_surface.BackColor = Color.White;
                if ((ionExchangeModelmake[currentRowNumber - 1] as List<string>)[1] != text)
                {
                    (ionExchangeModelmake[currentRowNumber - 1] as List<string>)[1] = text;
                    ShowReactionText(true, true);
                }
                cmbBxSelectIon.Focus();
            }
            editstoichiometry_inprogress = false;
        }

        private void TxtbxStoichiometry_Enter(object sender, EventArgs e)
        {
            txtbxStoichiometry.BackColor = Color.LightBlue;
        }

        /// <summary>
        /// Same keystroke filter, with stoichiometry_ion as the fallback. Unlike the other two
        /// filters, it still runs during a row insertion.
        /// </summary>
        private void TxtbxStoichiometry_TextChanged(object sender, EventArgs e)
        {
            if (editstoichiometry_inprogress)
            {
                return;
            }
            string text = txtbxStoichiometry.Text.Trim();
            if (text.Contains("-") || text.Contains("+") || text.Contains(".") || text.Contains(","))
            {
                txtbxStoichiometry.Text = stoichiometry_ion;
                return;
            }
            if (text == "/" || text == "")
            {
                stoichiometry_ion = txtbxStoichiometry.Text.Trim();
                return;
            }
            try
            {
                if (text.Contains("/"))
                {
                    string numerator = text.Substring(0, text.IndexOf("/")).Trim();
                    string denominator = text.Substring(text.IndexOf("/") + 1).Trim();
                    if (numerator == "" && denominator == "")
                    {
                        txtbxStoichiometry.Text = stoichiometry_ion;
                        return;
                    }
                    if (numerator.Length > 0)
                    {
                        Convert.ToInt16(numerator);
                    }
                    if (denominator.Length > 0)
                    {
                        Convert.ToInt16(denominator);
                    }
                }
                else
                {
                    Convert.ToInt16(text);
                }
            }
            catch
            {
                txtbxStoichiometry.Text = stoichiometry_ion;
                return;
            }
            stoichiometry_ion = txtbxStoichiometry.Text.Trim();
        }

        /// <summary>
        /// Normalises the ion stoichiometry like the other boxes but stores nothing. The add-ion
        /// buttons read the box text when clicked.
        /// </summary>
        private void TxtbxStoichiometry_Leave(object sender, EventArgs e)
        {
            if (btnCancel.Focused)
            {
                txtbxStoichiometry.BackColor = Color.White;
                return;
            }
            if (editstoichiometry_inprogress)
            {
                return;
            }
            editstoichiometry_inprogress = true;
            bool valid = true;
            string text = txtbxStoichiometry.Text.Trim();
            string numerator, denominator;
            double value = 0d;
            try
            {
                while (text.StartsWith("00"))
                {
                    text = text.Substring(1);
                    txtbxStoichiometry.Text = text;
                }
                if (text.Contains("/"))
                {
                    numerator = text.Substring(0, text.IndexOf("/")).Trim();
                    denominator = text.Substring(text.IndexOf("/") + 1).Trim();
                    while (numerator.StartsWith("0"))
                    {
                        numerator = numerator.Substring(1);
                    }
                    while (denominator.StartsWith("0"))
                    {
                        denominator = denominator.Substring(1);
                        text = numerator + "/" + denominator;
                        txtbxStoichiometry.Text = text;
                    }
                    int numeratorValue = Convert.ToInt16(numerator);
                    int denominatorValue = Convert.ToInt16(denominator);
                    if (numerator == "" || denominator == "")
                    {
                        valid = false;
                    }
                    if (valid && denominatorValue == 1)
                    {
                        txtbxStoichiometry.Text = numerator;
                        text = numerator;
                    }
                    else if (valid && numeratorValue == denominatorValue)
                    {
                        txtbxStoichiometry.Text = "1";
                        text = "1";
                    }
                    if (valid)
                    {
                        value = Convert.ToDouble(numeratorValue) / Convert.ToDouble(denominatorValue);
                    }
                }
                else
                {
                    value = Convert.ToInt16(text);
                }
            }
            catch
            {
                valid = false;
            }
            if (valid && value == 0d)
            {
                MessageBox.Show("A valid non-zero stoichiometry number or ratio must be entered. Please try again.", "Stoichiometry=zero is not allowed.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxStoichiometry.Focus();
            }
            else if (!valid)
            {
                MessageBox.Show("A valid stoichiometry number or ratio must be entered. Please try again.", "Stoichiometry number not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxStoichiometry.Focus();
            }
            else
            {
                if (text.StartsWith("0") && text.Length > 1)
                {
                    text = text.Substring(1);
                    txtbxStoichiometry.Text = text;
                }
                txtbxStoichiometry.BackColor = Color.White;
                cmbBxSelectIon.Focus();
            }
            editstoichiometry_inprogress = false;
        }

        /// <summary>
        /// Takes the selection from the clicked row. A click on the header (row -1) sets
        /// currentRowNumber to 0, which hides the editor and makes ShowReactionText show its
        /// prompt.
        /// </summary>
        private void DataGridIonAdsModelParameters_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            currentRowNumber = e.RowIndex + 1;
            if (e.RowIndex < 0)
            {
                dataGridIonAdsModelParameters.ClearSelection();
                grpbxReactionEntryDetails.Hide();
            }
            else
            {
                grpbxReactionEntryDetails.Show();
                EditcmbSelectedIonMenu_newrow();
            }
            ShowReactionText(false, true);
            dataGridIonAdsModelParameters.Focus();
            if (e.RowIndex >= 0)
            {
                dataGridIonAdsModelParameters.Rows[currentRowNumber - 1].Selected = true;
            }
        }

        /// <summary>
        /// Follows row changes made by keyboard or by code, except while a row is being inserted or
        /// removed.
        /// </summary>
        private void DataGridIonAdsModelParameters_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (addNewReactionIsInProgress)
            {
                return;
            }
            currentRowNumber = e.RowIndex + 1;
            if (currentRowNumber > 0 && ionExchangeModelmake.Count > 0)
            {
                grpbxReactionEntryDetails.Show();
                ShowReactionText(false, true);
                EditcmbSelectedIonMenu_newrow();
                dataGridIonAdsModelParameters.Rows[currentRowNumber - 1].Selected = true;
            }
        }

        /// <summary>
        /// Swaps the selected reaction with the one above it, in both the grid and the working
        /// copy, and moves the selection with it. Column 0 is skipped so the numbers stay in place.
        /// The lists are swapped by copying their contents, so each ArrayList slot keeps its own
        /// List object. Colours are redone because surface groups depend on row order.
        /// </summary>
        private void LinklblMoveUp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (currentRowNumber < 2)
            {
                return;
            }
            string upperValue, lowerValue;
            List<string> currentReaction, upperReaction;
            for (int i = 1; i < dataGridIonAdsModelParameters.ColumnCount; i++)
            {
                lowerValue = dataGridIonAdsModelParameters[i, currentRowNumber - 1].Value.ToString();
                upperValue = dataGridIonAdsModelParameters[i, currentRowNumber - 2].Value.ToString();
                dataGridIonAdsModelParameters[i, currentRowNumber - 1].Value = upperValue;
                dataGridIonAdsModelParameters[i, currentRowNumber - 2].Value = lowerValue;
            }
            currentReaction = new List<string>();
            upperReaction = new List<string>();
            currentReaction.Clear();
            upperReaction.Clear();
            for (int i = 0; i < (ionExchangeModelmake[currentRowNumber - 1] as List<string>).Count; i++)
            {
                currentReaction.Add((ionExchangeModelmake[currentRowNumber - 1] as List<string>)[i]);
            }
            for (int i = 0; i < (ionExchangeModelmake[currentRowNumber - 2] as List<string>).Count; i++)
            {
                upperReaction.Add((ionExchangeModelmake[currentRowNumber - 2] as List<string>)[i]);
            }
            (ionExchangeModelmake[currentRowNumber - 1] as List<string>).Clear();
            (ionExchangeModelmake[currentRowNumber - 2] as List<string>).Clear();
            for (int i = 0; i < upperReaction.Count; i++)
            {
                (ionExchangeModelmake[currentRowNumber - 1] as List<string>).Add(upperReaction[i]);
            }
            for (int i = 0; i < currentReaction.Count; i++)
            {
                (ionExchangeModelmake[currentRowNumber - 2] as List<string>).Add(currentReaction[i]);
            }
            currentRowNumber--;
            dataGridIonAdsModelParameters.Rows[currentRowNumber - 1].Selected = true;
            DataGridRowColors();
            // With both flags false, this refreshes the surface-info and charge labels and the tag
            // but not the equation label's text.
            ShowReactionText(false, false);
        }

        /// <summary>
        /// Mirror of the move-up handler. The last row cannot move down.
        /// </summary>
        private void LinkLblMoveDown_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (currentRowNumber < 1 || currentRowNumber >= dataGridIonAdsModelParameters.RowCount)
            {
                return;
            }
            string currentValue, lowerValue;
            List<string> lowerReaction, currentReaction;
            for (int i = 1; i < dataGridIonAdsModelParameters.ColumnCount; i++)
            {
                lowerValue = dataGridIonAdsModelParameters[i, currentRowNumber].Value.ToString();
                currentValue = dataGridIonAdsModelParameters[i, currentRowNumber - 1].Value.ToString();
                dataGridIonAdsModelParameters[i, currentRowNumber].Value = currentValue;
                dataGridIonAdsModelParameters[i, currentRowNumber - 1].Value = lowerValue;
            }
            lowerReaction = new List<string>();
            currentReaction = new List<string>();
            lowerReaction.Clear();
            currentReaction.Clear();
            for (int i = 0; i < (ionExchangeModelmake[currentRowNumber] as List<string>).Count; i++)
            {
                lowerReaction.Add((ionExchangeModelmake[currentRowNumber] as List<string>)[i]);
            }
            for (int i = 0; i < (ionExchangeModelmake[currentRowNumber - 1] as List<string>).Count; i++)
            {
                currentReaction.Add((ionExchangeModelmake[currentRowNumber - 1] as List<string>)[i]);
            }
            (ionExchangeModelmake[currentRowNumber] as List<string>).Clear();
            (ionExchangeModelmake[currentRowNumber - 1] as List<string>).Clear();
            for (int i = 0; i < currentReaction.Count; i++)
            {
                (ionExchangeModelmake[currentRowNumber] as List<string>).Add(currentReaction[i]);
            }
            for (int i = 0; i < lowerReaction.Count; i++)
            {
                (ionExchangeModelmake[currentRowNumber - 1] as List<string>).Add(lowerReaction[i]);
            }
            currentRowNumber++;
            dataGridIonAdsModelParameters.Rows[currentRowNumber - 1].Selected = true;
            DataGridRowColors();
            ShowReactionText(false, false);
        }

        /// <summary>
        /// Stores this form's geometry in slot 10 for the next load. When the form is maximized
        /// only the flag is written, so the last normal size is kept.
        /// </summary>
        private void IonAdsorptionModel_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WindowState.ToString() == "Maximized")
            {
                (Program.lastWindowSize[10] as List<int>)[0] = 1;
                return;
            }
            (Program.lastWindowSize[10] as List<int>)[0] = 0;
            (Program.lastWindowSize[10] as List<int>)[1] = this.Width;
            (Program.lastWindowSize[10] as List<int>)[2] = this.Height;
        }

        /// <summary>
        /// Clearing the flag here means it can only be set by a Leave that empties the box and
        /// lands on the checkbox.
        /// </summary>
        private void TxtbxSolidsConc_Enter(object sender, EventArgs e)
        {
            txtbxSolidsConc.BackColor = Color.LightBlue;
            focusonSolidsConcckbx = false;
        }

        /// <summary>
        /// Validates the solids concentration when focus leaves the box. An empty box unticks the
        /// concentration and disables surface-area entry. Otherwise the text is tidied, converted
        /// to the program's decimal separator and must parse as a positive number; if not, the box
        /// keeps focus.
        /// </summary>
        private void TxtbxSolidsConc_Leave(object sender, EventArgs e)
        {
            bool valid = true;
            string text = txtbxSolidsConc.Text.Trim();
            double value = 0d;
            if (text == "")
            {
                txtbxSolidsConc.Text = "";
                txtbxSolidsConc.BackColor = Color.White;
                ckBxSolidsConc.Checked = false;
                ckBxSolidsSSA.Checked = false;
                ckBxSolidsSSA.Enabled = false;
                ckBxSolidsSSA.ForeColor = Color.Gray;
                txtbxSSA.BackColor = Color.LightGray;
                txtbxSSA.Enabled = false;
                // When the user emptied the box by clicking its checkbox, this flag lets that
                // checkbox's Click handler untick instead of sending focus back here.
                if (ckBxSolidsConc.Focused)
                {
                    focusonSolidsConcckbx = true;
                }
                return;
            }
            try
            {
                while (text.StartsWith("00"))
                {
                    text = text.Substring(1);
                    txtbxSolidsConc.Text = text;
                }
                // A leading zero is dropped, and then a leading separator gets a zero back. So 0.5
                // becomes .5 and then 0.5 again, while 05 becomes 5.
                if (text.StartsWith("0") && text.Length > 1)
                {
                    if (text.Substring(1, 1) != "," || text.Substring(1, 1) != ".")
                    {
                        text = text.Substring(1);
                        txtbxSolidsConc.Text = text;
                    }
                }
                if (text.StartsWith(",") || text.StartsWith("."))
                {
                    text = "0" + text;
                    txtbxSolidsConc.Text = text;
                }
                // Separators are switched to Program.decimalSeparationStr before parsing. For
                // example, with a comma setting 2.5 becomes 2,5 and a notice is shown.
                if (Program.decimalSeparationStr == "," && text.Contains("."))
                {
                    text = text.Replace(".", ",");
                    txtbxSolidsConc.Text = text;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Program.decimalSeparationStr == "." && text.Contains(","))
                {
                    text = text.Replace(",", ".");
                    txtbxSolidsConc.Text = text;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                value = Convert.ToDouble(text);
            }
            catch
            {
                valid = false;
            }
            if (!valid || valid && value <= 0d)
            {
                MessageBox.Show("A null entry or a valid positive number must be entered.\r\nPlease try again.", "Number not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxSolidsConc.Focus();
                return;
            }
            // A valid value ticks the concentration and enables surface-area entry. The
            // surface-area box is ticked again if it still holds text.
            ckBxSolidsConc.Checked = true;
            txtbxSolidsConc.BackColor = Color.White;
            ckBxSolidsSSA.Enabled = true;
            ckBxSolidsSSA.ForeColor = Color.Black;
            txtbxSSA.Enabled = true;
            if (txtbxSSA.Text.Length > 0)
            {
                ckBxSolidsSSA.Checked = true;
            }
        }

        private void TxtbxSSA_Enter(object sender, EventArgs e)
        {
            txtbxSSA.BackColor = Color.LightBlue;
            focusonSSAckbx = false;
        }

        /// <summary>
        /// Same tidying and checks as the concentration box. An empty surface area is greyed and
        /// unticked, but the concentration is left alone.
        /// </summary>
        private void TxtbxSSA_Leave(object sender, EventArgs e)
        {
            bool valid = true;
            string text = txtbxSSA.Text.Trim();
            double value = 0d;
            if (text == "")
            {
                txtbxSSA.Text = "";
                txtbxSSA.BackColor = Color.FromArgb(215, 220, 215);
                ckBxSolidsSSA.Checked = false;
                if (ckBxSolidsSSA.Focused)
                {
                    focusonSSAckbx = true;
                }
                return;
            }
            try
            {
                while (text.StartsWith("00"))
                {
                    text = text.Substring(1);
                    txtbxSSA.Text = text;
                }
                if (text.StartsWith("0") && text.Length > 1)
                {
                    if (text.Substring(1, 1) != "," || text.Substring(1, 1) != ".")
                    {
                        text = text.Substring(1);
                        txtbxSSA.Text = text;
                    }
                }
                if (text.StartsWith(",") || text.StartsWith("."))
                {
                    text = "0" + text;
                    txtbxSSA.Text = text;
                }
                if (Program.decimalSeparationStr == "," && text.Contains("."))
                {
                    text = text.Replace(".", ",");
                    txtbxSSA.Text = text;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Program.decimalSeparationStr == "." && text.Contains(","))
                {
                    text = text.Replace(",", ".");
                    txtbxSSA.Text = text;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                value = Convert.ToDouble(text);
            }
            catch
            {
                valid = false;
            }
            if (!valid || valid && value <= 0d)
            {
                MessageBox.Show("A null entry or a valid positive number must be entered.\r\nPlease try again.", "Number not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxSSA.Focus();
                return;
            }
            ckBxSolidsSSA.Checked = true;
            txtbxSSA.BackColor = Color.White;
        }

        /// <summary>
        /// Runs after the click has already toggled the tick. Ticking with a value present enables
        /// surface-area entry. Ticking with an empty box sends focus to the box, unless the
        /// preceding Leave has just emptied it; in that case the tick is undone and the flag is
        /// cleared. Unticking unticks and disables surface-area entry.
        /// </summary>
        private void CkBxSolidsConc_Click(object sender, EventArgs e)
        {
            if (ckBxSolidsConc.Checked)
            {
                if (txtbxSolidsConc.Text.Length > 0)
                {
                    ckBxSolidsSSA.ForeColor = Color.Black;
                    ckBxSolidsSSA.Enabled = true;
                    txtbxSSA.BackColor = Color.White;
                    txtbxSSA.Enabled = true;
                }
                if (txtbxSolidsConc.Text.Length == 0 && !focusonSolidsConcckbx)
                {
                    txtbxSolidsConc.Focus();
                }
                if (focusonSolidsConcckbx && txtbxSolidsConc.Text.Length == 0)
                {
                    ckBxSolidsConc.Checked = false;
                    focusonSolidsConcckbx = false;
                    return;
                }
            }
            else
            {
                ckBxSolidsSSA.Checked = false;
                ckBxSolidsSSA.Enabled = false;
                ckBxSolidsSSA.ForeColor = Color.Gray;
                txtbxSSA.BackColor = Color.FromArgb(215, 220, 215);
                txtbxSSA.Enabled = false;
            }
        }

        /// <summary>
        /// Greys the surface-area box when it is unticked and whitens it when it is ticked with a
        /// value. Ticking an empty box sends focus there, unless the box's Leave has just emptied
        /// it; in that case the tick is undone.
        /// </summary>
        private void CkBxSolidsSSA_Click(object sender, EventArgs e)
        {
            if (!ckBxSolidsSSA.Checked)
            {
                txtbxSSA.BackColor = Color.FromArgb(215, 220, 215);
            }
            if (ckBxSolidsSSA.Checked && txtbxSSA.Text.Length > 0)
            {
                txtbxSSA.BackColor = Color.White;
            }
            if (ckBxSolidsSSA.Checked && txtbxSSA.Text.Length == 0 && !focusonSSAckbx)
            {
                txtbxSSA.Focus();
            }
            if (focusonSSAckbx && txtbxSSA.Text.Length == 0)
            {
                ckBxSolidsSSA.Checked = false;
                focusonSSAckbx = false;
            }
        }

        private void TxtbxSurfaceName_Enter(object sender, EventArgs e)
        {
            txtbxSurfaceName.BackColor = Color.LightBlue;
        }

        /// <summary>
        /// Validates the surface name with the product-name rules. Names shared with other rows'
        /// surfaces are allowed, because several reactions can use one surface, but any product
        /// name is refused, including this row's. Unlike the product box, it also runs during row
        /// insertion and when focus goes to Cancel. An accepted name goes into [0] of the selected
        /// row, and colours are redone because surface groups depend on names.
        /// </summary>
        private void TxtbxSurfaceName_Leave(object sender, EventArgs e)
        {
            string name = txtbxSurfaceName.Text.Trim();
            bool nameAccepted = false;
            bool isProductName = false;
            bool isAqueousName = false;
            bool hasChargeParentheses = false;
            string lastParentheses = "";
            string productRow = "";
            bool startsWithNumber;
            string firstChar, lastChar;
            for (int i = 0; i < ionExchangeModelmake.Count; i++)
            {
                productRow = (ionExchangeModelmake[i] as List<string>)[2];
                if (productRow == name)
                {
                    isProductName = true;
                    productRow = (i + 1).ToString();
                    break;
                }
            }
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                if (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0] == name)
                {
                    isAqueousName = true;
                    break;
                }
            }
            startsWithNumber = false;
            firstChar = "";
            if (name.Length > 0)
            {
                firstChar = name.Substring(0, 1);
                try
                {
                    Convert.ToDouble(firstChar);
                    startsWithNumber = true;
                }
                catch
                {
                    startsWithNumber = false;
                }
            }
            // A one-character name is its own last character.
            if (name.Length > 1)
            {
                lastChar = name.Substring(name.Length - 1, 1);
            }
            else
            {
                lastChar = firstChar;
            }
            if (lastChar == ")")
            {
                for (int i = name.Length; i > 0; i--)
                {
                    lastParentheses = name.Substring(i - 1, 1);
                    if (lastParentheses == "(")
                    {
                        lastParentheses = name.Substring(i - 1);
                        break;
                    }
                }
                // Unlike the product check, a 0 inside the parentheses, as in X(10), is not
                // refused here.
                if (lastParentheses.Contains("+") || lastParentheses.Contains("-") || lastParentheses == "0")
                {
                    hasChargeParentheses = true;
                }
            }
            if (name == "")
            {
                MessageBox.Show("A valid new surface name must be entered.\r\nPlease try again.", "Surface name is missing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxSurfaceName.Focus();
            }
            else if (name.Contains(" ") || name.Contains(";"))
            {
                MessageBox.Show("No empty spaces or semicolons (;) allowed in surface name.\r\nPlease try again.", "Surface name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxSurfaceName.Focus();
            }
            else if (firstChar == "+" || firstChar == "-" || firstChar == "." || firstChar == ",")
            {
                MessageBox.Show("Surface name cannot start with period (.), comma (,), plus (+), or negative (-).\r\nPlease try again.", "Surface name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxSurfaceName.Focus();
            }
            else if (startsWithNumber)
            {
                MessageBox.Show("Surface name cannot start with a number.\r\nPlease try again.", "Surface name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxSurfaceName.Focus();
            }
            else if (lastChar == "+" || lastChar == "-")
            {
                MessageBox.Show("Surface name cannot end with plus (+) or negative (-).\r\nPlease try again.", "Surface name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxSurfaceName.Focus();
            }
            else if (name.Length > 2 && (name.Substring(name.Length - 2) == "+)" || name.Substring(name.Length - 2) == "-)" || name.Substring(name.Length - 3) == "(0)"))
            {
                MessageBox.Show("SyroZo assumes the surface is neutral.\r\nName cannot end with a charge designation.\r\nPlease try again.", "Surface name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxSurfaceName.Focus();
            }
            else if (hasChargeParentheses)
            {
                MessageBox.Show("The last parentheses in the name cannot contain a plus (+) or negative (-).\r\nName cannot appear to end with a charge designation.\r\nPlease try again.", "Surface name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxSurfaceName.Focus();
            }
            else if (lastParentheses == "(g)" || lastParentheses == "(s)" || lastParentheses == "(ℓ)" || lastParentheses == "(l)")
            {
                MessageBox.Show("Surface name cannot end with (s) for solid, (ℓ) for liquid, or (g) for gas.\r\nPlease try again.", "Surface name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxSurfaceName.Focus();
            }
            else if (isProductName)
            {
                MessageBox.Show("Another product surface exists with this name (Rxn " + productRow + ").\r\nSurface name must be a unique name.\r\nPlease try again.", "Surface name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxSurfaceName.Focus();
            }
            else if (isAqueousName)
            {
                MessageBox.Show("An aqueous component exists with this name.\r\nSurface name must be a unique name.\r\nPlease try again.", "Surface name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtbxSurfaceName.Focus();
            }
            else
            {
                txtbxSurfaceName.BackColor = Color.White;
                nameAccepted = true;
            }
            if (nameAccepted && currentRowNumber > 0)
            {
                (ionExchangeModelmake[currentRowNumber - 1] as List<string>)[0] = name;
                ShowReactionText(true, true);
                DataGridRowColors();
            }
        }

        /// <summary>
        /// Keeps solidsPptAfterAdsorption equal to the tick, whether the user or code changed it.
        /// </summary>
        private void CkBxSolidsPptAfterAdsorption_CheckedChanged(object sender, EventArgs e)
        {
            solidsPptAfterAdsorption = ckBxSolidsPptAfterAdsorption.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their appearance and position, and wires every handler above.
        /// The grid is read-only and allows no user row additions or deletions, so rows change only
        /// through these handlers. The precipitation checkbox starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IonAdsorptionModel));
            btnAddNewReaction = new Button();
            lblSurfaceInfo = new Label();
            btnDeleteIonFromReaction = new Button();
            txtbxStoichiometry_product = new TextBox();
            label11 = new Label();
            txtbxStoichiometry_surface = new TextBox();
            btnDeleteReaction = new Button();
            label10 = new Label();
            txtbxStoichiometry = new TextBox();
            label9 = new Label();
            lblchargeBalance = new Label();
            btnAddIonAsProduct = new Button();
            btnAddIonAsReactant = new Button();
            cmbBxSelectIon = new ComboBox();
            label6 = new Label();
            txtbxProductName = new TextBox();
            label5 = new Label();
            txtbxSurfaceName = new TextBox();
            label4 = new Label();
            lblReactionDisplay = new Label();
            dataGridIonAdsModelParameters = new DataGridView();
            lblNumberofItems = new Label();
            btnDone = new Button();
            btnCancel = new Button();
            grpbxReactionEntryDetails = new GroupBox();
            linklblMoveUp = new LinkLabel();
            linkLblMoveDown = new LinkLabel();
            txtbxSSA = new TextBox();
            txtbxSolidsConc = new TextBox();
            ckBxSolidsConc = new CheckBox();
            ckBxSolidsSSA = new CheckBox();
            ckBxSolidsPptAfterAdsorption = new CheckBox();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)dataGridIonAdsModelParameters).BeginInit();
            grpbxReactionEntryDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAddNewReaction
            // 
            btnAddNewReaction.AutoSize = true;
            btnAddNewReaction.BackColor = Color.FromArgb(220, 232, 255);
            btnAddNewReaction.FlatAppearance.BorderColor = Color.Black;
            btnAddNewReaction.FlatAppearance.BorderSize = 2;
            btnAddNewReaction.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnAddNewReaction.FlatAppearance.MouseOverBackColor = Color.FromArgb(185, 197, 220);
            btnAddNewReaction.FlatStyle = FlatStyle.Flat;
            btnAddNewReaction.Font = new Font("Microsoft Sans Serif", 10.8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAddNewReaction.Location = new Point(432, 95);
            btnAddNewReaction.Margin = new Padding(2);
            btnAddNewReaction.Name = "btnAddNewReaction";
            btnAddNewReaction.Size = new Size(479, 48);
            btnAddNewReaction.TabIndex = 13;
            btnAddNewReaction.TabStop = false;
            btnAddNewReaction.Text = "Add New Reaction";
            btnAddNewReaction.UseVisualStyleBackColor = false;
            btnAddNewReaction.Click += new EventHandler(BtnAddNewReaction_Click);
            // 
            // lblSurfaceInfo
            // 
            lblSurfaceInfo.AutoSize = true;
            lblSurfaceInfo.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSurfaceInfo.Location = new Point(527, 33);
            lblSurfaceInfo.Margin = new Padding(3, 0, 10, 0);
            lblSurfaceInfo.Name = "lblSurfaceInfo";
            lblSurfaceInfo.Size = new Size(55, 15);
            lblSurfaceInfo.TabIndex = 24;
            lblSurfaceInfo.Text = "Rxn. Info";
            // 
            // btnDeleteIonFromReaction
            // 
            btnDeleteIonFromReaction.AutoSize = true;
            btnDeleteIonFromReaction.BackColor = Color.FromArgb(220, 232, 255);
            btnDeleteIonFromReaction.FlatAppearance.BorderColor = Color.Black;
            btnDeleteIonFromReaction.FlatAppearance.BorderSize = 2;
            btnDeleteIonFromReaction.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnDeleteIonFromReaction.FlatAppearance.MouseOverBackColor = Color.FromArgb(185, 197, 220);
            btnDeleteIonFromReaction.FlatStyle = FlatStyle.Flat;
            btnDeleteIonFromReaction.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDeleteIonFromReaction.Location = new Point(107, 266);
            btnDeleteIonFromReaction.Margin = new Padding(2, 2, 2, 10);
            btnDeleteIonFromReaction.Name = "btnDeleteIonFromReaction";
            btnDeleteIonFromReaction.Size = new Size(390, 30);
            btnDeleteIonFromReaction.TabIndex = 26;
            btnDeleteIonFromReaction.TabStop = false;
            btnDeleteIonFromReaction.Text = "Remove this Ion from this Reaction";
            btnDeleteIonFromReaction.UseVisualStyleBackColor = false;
            btnDeleteIonFromReaction.Click += new EventHandler(BtnDeleteIonFromReaction_Click);
            // 
            // txtbxStoichiometry_product
            // 
            txtbxStoichiometry_product.AllowDrop = true;
            txtbxStoichiometry_product.BackColor = Color.White;
            txtbxStoichiometry_product.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtbxStoichiometry_product.ForeColor = Color.Black;
            txtbxStoichiometry_product.Location = new Point(421, 136);
            txtbxStoichiometry_product.Name = "txtbxStoichiometry_product";
            txtbxStoichiometry_product.Size = new Size(76, 21);
            txtbxStoichiometry_product.TabIndex = 25;
            txtbxStoichiometry_product.Text = "1";
            txtbxStoichiometry_product.TextAlign = HorizontalAlignment.Center;
            txtbxStoichiometry_product.TextChanged += new EventHandler(TxtbxStoichiometry_product_TextChanged);
            txtbxStoichiometry_product.Enter += new EventHandler(TxtbxStoichiometry_product_Enter);
            txtbxStoichiometry_product.KeyPress += new KeyPressEventHandler(GotoNext_By);
            txtbxStoichiometry_product.Leave += new EventHandler(TxtbxStoichiometry_product_Leave);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label11.Location = new Point(309, 139);
            label11.Name = "label11";
            label11.Size = new Size(110, 15);
            label11.TabIndex = 24;
            label11.Text = "Stoichiometry = ";
            // 
            // txtbxStoichiometry_surface
            // 
            txtbxStoichiometry_surface.AllowDrop = true;
            txtbxStoichiometry_surface.BackColor = Color.White;
            txtbxStoichiometry_surface.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtbxStoichiometry_surface.ForeColor = Color.Black;
            txtbxStoichiometry_surface.Location = new Point(421, 96);
            txtbxStoichiometry_surface.Name = "txtbxStoichiometry_surface";
            txtbxStoichiometry_surface.Size = new Size(76, 21);
            txtbxStoichiometry_surface.TabIndex = 23;
            txtbxStoichiometry_surface.Text = "1";
            txtbxStoichiometry_surface.TextAlign = HorizontalAlignment.Center;
            txtbxStoichiometry_surface.TextChanged += new EventHandler(TxtbxStoichiometry_surface_TextChanged);
            txtbxStoichiometry_surface.Enter += new EventHandler(TxtbxStoichiometry_surface_Enter);
            txtbxStoichiometry_surface.KeyPress += new KeyPressEventHandler(GotoNext_By);
            txtbxStoichiometry_surface.Leave += new EventHandler(TxtbxStoichiometry_surface_Leave);
            // 
            // btnDeleteReaction
            // 
            btnDeleteReaction.AutoSize = true;
            btnDeleteReaction.BackColor = Color.FromArgb(220, 232, 255);
            btnDeleteReaction.FlatAppearance.BorderColor = Color.Black;
            btnDeleteReaction.FlatAppearance.BorderSize = 2;
            btnDeleteReaction.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnDeleteReaction.FlatAppearance.MouseOverBackColor = Color.FromArgb(185, 197, 220);
            btnDeleteReaction.FlatStyle = FlatStyle.Flat;
            btnDeleteReaction.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDeleteReaction.Location = new Point(312, 25);
            btnDeleteReaction.Margin = new Padding(2);
            btnDeleteReaction.Name = "btnDeleteReaction";
            btnDeleteReaction.Size = new Size(185, 30);
            btnDeleteReaction.TabIndex = 14;
            btnDeleteReaction.TabStop = false;
            btnDeleteReaction.Text = "Delete Reaction";
            btnDeleteReaction.UseVisualStyleBackColor = false;
            btnDeleteReaction.Click += new EventHandler(BtnDeleteReaction_Click);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label10.Location = new Point(309, 99);
            label10.Name = "label10";
            label10.Size = new Size(110, 15);
            label10.TabIndex = 22;
            label10.Text = "Stoichiometry = ";
            // 
            // txtbxStoichiometry
            // 
            txtbxStoichiometry.AllowDrop = true;
            txtbxStoichiometry.BackColor = Color.White;
            txtbxStoichiometry.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtbxStoichiometry.ForeColor = Color.Black;
            txtbxStoichiometry.Location = new Point(421, 176);
            txtbxStoichiometry.Name = "txtbxStoichiometry";
            txtbxStoichiometry.Size = new Size(76, 21);
            txtbxStoichiometry.TabIndex = 20;
            txtbxStoichiometry.Text = "1";
            txtbxStoichiometry.TextAlign = HorizontalAlignment.Center;
            txtbxStoichiometry.TextChanged += new EventHandler(TxtbxStoichiometry_TextChanged);
            txtbxStoichiometry.Enter += new EventHandler(TxtbxStoichiometry_Enter);
            txtbxStoichiometry.KeyPress += new KeyPressEventHandler(GotoNext_By);
            txtbxStoichiometry.Leave += new EventHandler(TxtbxStoichiometry_Leave);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label9.Location = new Point(309, 179);
            label9.Name = "label9";
            label9.Size = new Size(110, 15);
            label9.TabIndex = 19;
            label9.Text = "Stoichiometry = ";
            // 
            // lblchargeBalance
            // 
            lblchargeBalance.AutoSize = true;
            lblchargeBalance.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblchargeBalance.Location = new Point(15, 25);
            lblchargeBalance.Name = "lblchargeBalance";
            lblchargeBalance.Size = new Size(247, 52);
            lblchargeBalance.TabIndex = 18;
            lblchargeBalance.Text = "Charge Balance = 0.\r\nNote: for a true ion exchange model, \r\nthe balance of charge should equal zero. That is, \r\nsum of reactant charges = sum of product charges.";
            // 
            // btnAddIonAsProduct
            // 
            btnAddIonAsProduct.AutoSize = true;
            btnAddIonAsProduct.BackColor = Color.FromArgb(220, 232, 255);
            btnAddIonAsProduct.FlatAppearance.BorderColor = Color.Black;
            btnAddIonAsProduct.FlatAppearance.BorderSize = 2;
            btnAddIonAsProduct.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnAddIonAsProduct.FlatAppearance.MouseOverBackColor = Color.FromArgb(185, 197, 220);
            btnAddIonAsProduct.FlatStyle = FlatStyle.Flat;
            btnAddIonAsProduct.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAddIonAsProduct.Location = new Point(312, 216);
            btnAddIonAsProduct.Margin = new Padding(2);
            btnAddIonAsProduct.Name = "btnAddIonAsProduct";
            btnAddIonAsProduct.Size = new Size(185, 30);
            btnAddIonAsProduct.TabIndex = 15;
            btnAddIonAsProduct.TabStop = false;
            btnAddIonAsProduct.Text = "Add Ion as Product";
            btnAddIonAsProduct.UseVisualStyleBackColor = false;
            btnAddIonAsProduct.Click += new EventHandler(BtnAddIonAsProduct_Click);
            // 
            // btnAddIonAsReactant
            // 
            btnAddIonAsReactant.AutoSize = true;
            btnAddIonAsReactant.BackColor = Color.FromArgb(220, 232, 255);
            btnAddIonAsReactant.FlatAppearance.BorderColor = Color.Black;
            btnAddIonAsReactant.FlatAppearance.BorderSize = 2;
            btnAddIonAsReactant.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnAddIonAsReactant.FlatAppearance.MouseOverBackColor = Color.FromArgb(185, 197, 220);
            btnAddIonAsReactant.FlatStyle = FlatStyle.Flat;
            btnAddIonAsReactant.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAddIonAsReactant.Location = new Point(110, 216);
            btnAddIonAsReactant.Margin = new Padding(2);
            btnAddIonAsReactant.Name = "btnAddIonAsReactant";
            btnAddIonAsReactant.Size = new Size(185, 30);
            btnAddIonAsReactant.TabIndex = 14;
            btnAddIonAsReactant.TabStop = false;
            btnAddIonAsReactant.Text = "Add Ion as Reactant";
            btnAddIonAsReactant.UseVisualStyleBackColor = false;
            btnAddIonAsReactant.Click += new EventHandler(BtnAddIonAsReactant_Click);
            // 
            // cmbBxSelectIon
            // 
            cmbBxSelectIon.BackColor = Color.FromArgb(242, 247, 242);
            cmbBxSelectIon.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBxSelectIon.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbBxSelectIon.ForeColor = Color.Black;
            cmbBxSelectIon.FormattingEnabled = true;
            cmbBxSelectIon.Location = new Point(110, 174);
            cmbBxSelectIon.Name = "cmbBxSelectIon";
            cmbBxSelectIon.Size = new Size(185, 23);
            cmbBxSelectIon.TabIndex = 12;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.Location = new Point(15, 177);
            label6.Name = "label6";
            label6.Size = new Size(79, 15);
            label6.TabIndex = 11;
            label6.Text = "Select Ion: ";
            // 
            // txtbxProductName
            // 
            txtbxProductName.AllowDrop = true;
            txtbxProductName.BackColor = Color.White;
            txtbxProductName.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtbxProductName.ForeColor = Color.Black;
            txtbxProductName.Location = new Point(131, 136);
            txtbxProductName.Name = "txtbxProductName";
            txtbxProductName.Size = new Size(164, 21);
            txtbxProductName.TabIndex = 10;
            txtbxProductName.Text = "product";
            txtbxProductName.Enter += new EventHandler(TxtbxProductName_Enter);
            txtbxProductName.KeyPress += new KeyPressEventHandler(GotoNext_By);
            txtbxProductName.Leave += new EventHandler(TxtbxProductName_Leave);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.Location = new Point(15, 139);
            label5.Name = "label5";
            label5.Size = new Size(114, 15);
            label5.TabIndex = 9;
            label5.Text = "Product Name = ";
            // 
            // txtbxSurfaceName
            // 
            txtbxSurfaceName.BackColor = Color.White;
            txtbxSurfaceName.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtbxSurfaceName.Location = new Point(131, 97);
            txtbxSurfaceName.Name = "txtbxSurfaceName";
            txtbxSurfaceName.Size = new Size(164, 21);
            txtbxSurfaceName.TabIndex = 8;
            txtbxSurfaceName.Text = "surface";
            txtbxSurfaceName.Enter += new EventHandler(TxtbxSurfaceName_Enter);
            txtbxSurfaceName.KeyPress += new KeyPressEventHandler(GotoNext_By);
            txtbxSurfaceName.Leave += new EventHandler(TxtbxSurfaceName_Leave);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.Location = new Point(15, 99);
            label4.Name = "label4";
            label4.Size = new Size(114, 15);
            label4.TabIndex = 7;
            label4.Text = "Surface Name = ";
            // 
            // lblReactionDisplay
            // 
            lblReactionDisplay.AutoSize = true;
            lblReactionDisplay.BorderStyle = BorderStyle.Fixed3D;
            lblReactionDisplay.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblReactionDisplay.ForeColor = Color.FromArgb(128, 64, 64);
            lblReactionDisplay.Location = new Point(432, 500);
            lblReactionDisplay.Name = "lblReactionDisplay";
            lblReactionDisplay.Size = new Size(410, 31);
            lblReactionDisplay.TabIndex = 23;
            lblReactionDisplay.Text = "No adsorption reaction is present.";
            // 
            // dataGridIonAdsModelParameters
            // 
            dataGridIonAdsModelParameters.AllowUserToAddRows = false;
            dataGridIonAdsModelParameters.AllowUserToDeleteRows = false;
            dataGridIonAdsModelParameters.AllowUserToResizeRows = false;
            dataGridIonAdsModelParameters.BackgroundColor = Color.FromArgb(215, 220, 215);
            dataGridIonAdsModelParameters.BorderStyle = BorderStyle.None;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            columnHeaderStyle.ForeColor = Color.Black;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            dataGridIonAdsModelParameters.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            dataGridIonAdsModelParameters.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridIonAdsModelParameters.Columns.AddRange(new DataGridViewColumn[] { Column1, Column2 });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            cellStyle.ForeColor = Color.Black;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            dataGridIonAdsModelParameters.DefaultCellStyle = cellStyle;
            dataGridIonAdsModelParameters.Location = new Point(12, 187);
            dataGridIonAdsModelParameters.Margin = new Padding(3, 3, 12, 3);
            dataGridIonAdsModelParameters.MultiSelect = false;
            dataGridIonAdsModelParameters.Name = "dataGridIonAdsModelParameters";
            dataGridIonAdsModelParameters.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            rowHeaderStyle.ForeColor = Color.Black;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = Color.White;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            dataGridIonAdsModelParameters.RowHeadersDefaultCellStyle = rowHeaderStyle;
            dataGridIonAdsModelParameters.RowHeadersVisible = false;
            dataGridIonAdsModelParameters.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridIonAdsModelParameters.Size = new Size(377, 352);
            dataGridIonAdsModelParameters.TabIndex = 0;
            dataGridIonAdsModelParameters.CellMouseClick += new DataGridViewCellMouseEventHandler(DataGridIonAdsModelParameters_CellMouseClick);
            dataGridIonAdsModelParameters.RowEnter += new DataGridViewCellEventHandler(DataGridIonAdsModelParameters_RowEnter);
            // 
            // lblNumberofItems
            // 
            lblNumberofItems.AutoSize = true;
            lblNumberofItems.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNumberofItems.Location = new Point(21, 88);
            lblNumberofItems.Name = "lblNumberofItems";
            lblNumberofItems.Size = new Size(248, 15);
            lblNumberofItems.TabIndex = 3;
            lblNumberofItems.Text = "Number of Solid Surfaces Present = 0";
            // 
            // btnDone
            // 
            btnDone.AutoSize = true;
            btnDone.BackColor = Color.FromArgb(220, 232, 255);
            btnDone.FlatAppearance.BorderColor = Color.Black;
            btnDone.FlatAppearance.BorderSize = 2;
            btnDone.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnDone.FlatAppearance.MouseOverBackColor = Color.FromArgb(185, 197, 220);
            btnDone.FlatStyle = FlatStyle.Flat;
            btnDone.Font = new Font("Microsoft Sans Serif", 10.8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDone.Location = new Point(24, 16);
            btnDone.Margin = new Padding(2);
            btnDone.Name = "btnDone";
            btnDone.Size = new Size(220, 50);
            btnDone.TabIndex = 12;
            btnDone.TabStop = false;
            btnDone.Text = "DONE:\r\nuse this model + exit";
            btnDone.UseVisualStyleBackColor = false;
            btnDone.Click += new EventHandler(BtnDone_Click);
            // 
            // btnCancel
            // 
            btnCancel.AutoSize = true;
            btnCancel.BackColor = Color.FromArgb(220, 232, 255);
            btnCancel.FlatAppearance.BorderColor = Color.Black;
            btnCancel.FlatAppearance.BorderSize = 2;
            btnCancel.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(185, 197, 220);
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("Microsoft Sans Serif", 10.8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(941, 16);
            btnCancel.Margin = new Padding(2, 2, 10, 2);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(220, 50);
            btnCancel.TabIndex = 13;
            btnCancel.TabStop = false;
            btnCancel.Text = "(X) CANCEL:\r\nignore edits made + exit";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new EventHandler(BtnCancel_Click);
            // 
            // grpbxReactionEntryDetails
            // 
            grpbxReactionEntryDetails.AutoSize = true;
            grpbxReactionEntryDetails.Controls.Add(lblSurfaceInfo);
            grpbxReactionEntryDetails.Controls.Add(btnDeleteIonFromReaction);
            grpbxReactionEntryDetails.Controls.Add(txtbxStoichiometry_product);
            grpbxReactionEntryDetails.Controls.Add(label11);
            grpbxReactionEntryDetails.Controls.Add(txtbxStoichiometry_surface);
            grpbxReactionEntryDetails.Controls.Add(btnDeleteReaction);
            grpbxReactionEntryDetails.Controls.Add(label10);
            grpbxReactionEntryDetails.Controls.Add(txtbxStoichiometry);
            grpbxReactionEntryDetails.Controls.Add(label9);
            grpbxReactionEntryDetails.Controls.Add(lblchargeBalance);
            grpbxReactionEntryDetails.Controls.Add(btnAddIonAsProduct);
            grpbxReactionEntryDetails.Controls.Add(btnAddIonAsReactant);
            grpbxReactionEntryDetails.Controls.Add(cmbBxSelectIon);
            grpbxReactionEntryDetails.Controls.Add(label6);
            grpbxReactionEntryDetails.Controls.Add(txtbxProductName);
            grpbxReactionEntryDetails.Controls.Add(label5);
            grpbxReactionEntryDetails.Controls.Add(txtbxSurfaceName);
            grpbxReactionEntryDetails.Controls.Add(label4);
            grpbxReactionEntryDetails.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            grpbxReactionEntryDetails.ForeColor = Color.Black;
            grpbxReactionEntryDetails.Location = new Point(414, 154);
            grpbxReactionEntryDetails.Margin = new Padding(3, 3, 10, 3);
            grpbxReactionEntryDetails.Name = "grpbxReactionEntryDetails";
            grpbxReactionEntryDetails.Size = new Size(747, 323);
            grpbxReactionEntryDetails.TabIndex = 16;
            grpbxReactionEntryDetails.TabStop = false;
            // 
            // linklblMoveUp
            // 
            linklblMoveUp.AutoSize = true;
            linklblMoveUp.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            linklblMoveUp.Location = new Point(21, 153);
            linklblMoveUp.Name = "linklblMoveUp";
            linklblMoveUp.Size = new Size(88, 15);
            linklblMoveUp.TabIndex = 24;
            linklblMoveUp.TabStop = true;
            linklblMoveUp.Text = "move row up";
            linklblMoveUp.VisitedLinkColor = Color.Blue;
            linklblMoveUp.LinkClicked += new LinkLabelLinkClickedEventHandler(LinklblMoveUp_LinkClicked);
            // 
            // linkLblMoveDown
            // 
            linkLblMoveDown.AutoSize = true;
            linkLblMoveDown.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            linkLblMoveDown.LinkBehavior = LinkBehavior.AlwaysUnderline;
            linkLblMoveDown.Location = new Point(163, 153);
            linkLblMoveDown.Name = "linkLblMoveDown";
            linkLblMoveDown.Size = new Size(106, 15);
            linkLblMoveDown.TabIndex = 25;
            linkLblMoveDown.TabStop = true;
            linkLblMoveDown.Text = "move row down";
            linkLblMoveDown.VisitedLinkColor = Color.Blue;
            linkLblMoveDown.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkLblMoveDown_LinkClicked);
            // 
            // txtbxSSA
            // 
            txtbxSSA.AllowDrop = true;
            txtbxSSA.BackColor = Color.FromArgb(215, 220, 215);
            txtbxSSA.ForeColor = Color.Black;
            txtbxSSA.Location = new Point(227, 606);
            txtbxSSA.Name = "txtbxSSA";
            txtbxSSA.Size = new Size(93, 20);
            txtbxSSA.TabIndex = 29;
            txtbxSSA.TextAlign = HorizontalAlignment.Center;
            txtbxSSA.Enter += new EventHandler(TxtbxSSA_Enter);
            txtbxSSA.KeyPress += new KeyPressEventHandler(GotoNext_By);
            txtbxSSA.Leave += new EventHandler(TxtbxSSA_Leave);
            // 
            // txtbxSolidsConc
            // 
            txtbxSolidsConc.AllowDrop = true;
            txtbxSolidsConc.BackColor = Color.FromArgb(215, 220, 215);
            txtbxSolidsConc.ForeColor = Color.Black;
            txtbxSolidsConc.Location = new Point(227, 573);
            txtbxSolidsConc.Name = "txtbxSolidsConc";
            txtbxSolidsConc.Size = new Size(93, 20);
            txtbxSolidsConc.TabIndex = 28;
            txtbxSolidsConc.TextAlign = HorizontalAlignment.Center;
            txtbxSolidsConc.Enter += new EventHandler(TxtbxSolidsConc_Enter);
            txtbxSolidsConc.KeyPress += new KeyPressEventHandler(GotoNext_By);
            txtbxSolidsConc.Leave += new EventHandler(TxtbxSolidsConc_Leave);
            // 
            // ckBxSolidsConc
            // 
            ckBxSolidsConc.AutoSize = true;
            ckBxSolidsConc.Location = new Point(24, 575);
            ckBxSolidsConc.Name = "ckBxSolidsConc";
            ckBxSolidsConc.Size = new Size(186, 17);
            ckBxSolidsConc.TabIndex = 30;
            ckBxSolidsConc.Text = "Solids Concentration (g/L) =";
            ckBxSolidsConc.UseVisualStyleBackColor = true;
            ckBxSolidsConc.Click += new EventHandler(CkBxSolidsConc_Click);
            // 
            // ckBxSolidsSSA
            // 
            ckBxSolidsSSA.AutoSize = true;
            ckBxSolidsSSA.ForeColor = Color.Gray;
            ckBxSolidsSSA.Location = new Point(24, 608);
            ckBxSolidsSSA.Name = "ckBxSolidsSSA";
            ckBxSolidsSSA.Size = new Size(199, 17);
            ckBxSolidsSSA.TabIndex = 31;
            ckBxSolidsSSA.Text = "Specific Surface Area (m²/g) =";
            ckBxSolidsSSA.UseVisualStyleBackColor = true;
            ckBxSolidsSSA.Click += new EventHandler(CkBxSolidsSSA_Click);
            // 
            // ckBxSolidsPptAfterAdsorption
            // 
            ckBxSolidsPptAfterAdsorption.AutoSize = true;
            ckBxSolidsPptAfterAdsorption.CheckAlign = ContentAlignment.TopLeft;
            ckBxSolidsPptAfterAdsorption.Location = new Point(24, 665);
            ckBxSolidsPptAfterAdsorption.Name = "ckBxSolidsPptAfterAdsorption";
            ckBxSolidsPptAfterAdsorption.Size = new Size(384, 43);
            ckBxSolidsPptAfterAdsorption.TabIndex = 32;
            ckBxSolidsPptAfterAdsorption.Text = "Calculate solids precipitation AFTER adsorption model.\r\nThat is, solids precipitation does not compete with adsorption.\r\nThis assumes precipitation, if any, is on top of adsorption sites.";
            ckBxSolidsPptAfterAdsorption.TextAlign = ContentAlignment.TopLeft;
            ckBxSolidsPptAfterAdsorption.UseVisualStyleBackColor = true;
            ckBxSolidsPptAfterAdsorption.Visible = false;
            ckBxSolidsPptAfterAdsorption.CheckedChanged += new EventHandler(CkBxSolidsPptAfterAdsorption_CheckedChanged);
            // 
            // Column1
            // 
            Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Column1.HeaderText = "#";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column1.Width = 30;
            // 
            // Column2
            // 
            Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column2.HeaderText = "Surface Reaction";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // IonAdsorptionModel
            // 
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = Color.FromArgb(215, 220, 215);
            ClientSize = new Size(1178, 744);
            this.Controls.Add(ckBxSolidsPptAfterAdsorption);
            this.Controls.Add(ckBxSolidsSSA);
            this.Controls.Add(ckBxSolidsConc);
            this.Controls.Add(txtbxSSA);
            this.Controls.Add(txtbxSolidsConc);
            this.Controls.Add(linkLblMoveDown);
            this.Controls.Add(linklblMoveUp);
            this.Controls.Add(lblReactionDisplay);
            this.Controls.Add(btnDone);
            this.Controls.Add(lblNumberofItems);
            this.Controls.Add(btnCancel);
            this.Controls.Add(dataGridIonAdsModelParameters);
            this.Controls.Add(grpbxReactionEntryDetails);
            this.Controls.Add(btnAddNewReaction);
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ForeColor = Color.Black;
            Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "IonAdsorptionModel";
            StartPosition = FormStartPosition.CenterParent;
            this.Text = "SyroZo --> Ion Exchange Model";
            FormClosing += new FormClosingEventHandler(IonAdsorptionModel_FormClosing);
            Load += new EventHandler(IonAdsorptionModel_Load);
            ((ISupportInitialize)dataGridIonAdsModelParameters).EndInit();
            grpbxReactionEntryDetails.ResumeLayout(false);
            grpbxReactionEntryDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
