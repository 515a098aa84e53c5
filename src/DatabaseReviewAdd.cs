/*
 * Builds a Windows Forms dialog in which the user assembles one new aqueous, solubility, gas or
 * redox half-cell reaction from species already in the current set plus at most one typed new
 * species, checks it, and hands it back as a flat token list. Load fills the species dropdown and
 * its parallel name list. The add and remove buttons edit reactionDatalist and the '(in use)'
 * marks. showReactionText then redraws the equation and recomputes the flags that btnDone_Click
 * tests later. Leave handlers normalise each text box as focus moves, and the pK, pe and
 * temperature handlers keep the Eh° and pe° boxes in step. On Done the tokens go into
 * DatabaseReview.userdefineddbNewRxn and DatabaseReview.fileRxnWasadded is set; the window size is
 * kept in Program.lastWindowSize[8] between openings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace SyroZo
{
    /// <summary>
    /// All reaction state lives in the instance lists and public fields declared here, and Load
    /// resets them, so values assigned before the form is shown are overwritten.
    /// </summary>
    public class DatabaseReviewAdd : Form
    {
        #region Globals
        /// <summary>
        /// Flat list of pairs: the species name sits at an even index and its stoichiometry text at
        /// the following odd index, with a leading '-' marking a product. When a new species is
        /// added while pairs already exist, its pair is inserted at indices 0 and 1, so
        /// btnDone_Click writes it straight after the header tokens.
        /// </summary>
        public List<string> reactionDatalist = new List<string>();	//	Need to remmemder to make sure you add and substact 2 from the count of reactionDatalist
        /// <summary>
        /// Plain species names in the same order as cmbBxSelectIon.Items, without the '  (in use)'
        /// suffix. editcmbSelectedIonMenu rebuilds the dropdown from this list, so both must keep
        /// the same count and order.
        /// </summary>
        public List<string> comboboxSpecieslist = new List<string>();
        public List<string> comboboxSpecieslist_gs = new List<string>();
        /// <summary>
        /// Names gathered by Load: the current set's species, plus the head species of each
        /// database row whose listed species were all found among the names gathered so far.
        /// </summary>
        private List<string> relaventSpecies = new List<string>(); 

        #endregion public Globals 
        /// <summary>
        /// Only builds the controls; every piece of reaction state is set in Load.
        /// </summary>
        public DatabaseReviewAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the saved window state, resets every state field and the visible controls to
        /// the aqueous pK layout, and fills the species dropdown. It then scans the user-defined
        /// database for rows that can be built from the current species.
        /// </summary>
        private void DatabaseReviewAdd_Load(object sender, EventArgs e)
        {
            // Program.lastWindowSize[8] is this form's slot: [0] is 1 when the form was closed
            // maximized, and [1] and [2] are the last restored width and height, as
            // DatabaseReviewAdd_FormClosing stores them.
            if ((Int16)((List<Int32>)Program.lastWindowSize[8])[0] == 1)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal; // 0 means window restored
                this.Width = ((List<Int32>)Program.lastWindowSize[8])[1];
                this.Height = ((List<Int32>)Program.lastWindowSize[8])[2];

                // Centers on the program's stored center point, then clamps into 0..max. Example:
                // center X 500, width 895 and maxW 800 give xLoc 53. Since 53 + 895 exceeds 800,
                // xLoc becomes -95, and the left-edge check then sets it to 0, so a window wider
                // than the screen is pinned to the left edge.
                Int32 xLoc = Program.windowCenterLocationX - (Int32)(this.Width / 2);
                Int32 maxW = Program.windowMaximumWidth;
                if (xLoc + this.Width > maxW)  //--------------------	Prevent Off right edge of screen
                {
                    xLoc = maxW - this.Width;
                }
                if (xLoc < 0)  //----------------------------	Prevent Off left edge of screen
                {
                    xLoc = 0;
                }
                // Same clamp vertically; the top-edge check runs last, so a window taller than
                // maxH is pinned to the top.
                Int32 yLoc = Program.windowCenterLocationY - (Int32)(this.Height / 2);
                Int32 maxH = Program.windowMaximumHeight;
                if (yLoc + this.Height > maxH) //------------	Prevent Off bottom edge of screen
                {
                    yLoc = maxH - this.Height;
                }
                if (yLoc < 0)  //--------------------------	Prevent Off top edge of screen
                {
                    yLoc = 0;
                }
                Location = new Point(xLoc, yLoc);
            }

            // Each text box starts equal to its last-accepted copy, because the TextChanged
            // handlers restore that copy whenever a keystroke is rejected.
            stoichiometry = "1";
            txtbxStoichiometry.Text = "1";
            nValue = "1";
            txtBxNvalue.Text = "1";
            // These flags and counters are rewritten by showReactionText and the add buttons;
            // btnDone_Click refuses to save until they allow it.
            oneNewSpeciesAdded = false;
            rxnLooksCompleted = false;
            pKType = "pK";
            bool releventSpeciesFound = false;
            bool matchFoundSoGoodForUse = false;
            Int32 numRemaining = 3;    //  Should have atleast 1 H2O, e(-), and H(+) OR OH(-)
            string thisSpecies = "";
            speciesNewRedoxAddedproduct = 0;
            speciesNewRedoxAddedreactant = 0;
            rxnHasH_OH = false;

            #region What displays after loading window
            // Matches the layout that rdBtnPpt_CheckedChanged shows in its aqueous branch, so the
            // opening screen equals what choosing the aqueous type would produce.
            lblpK.Text = "pK =";
            lblpK.Location = new System.Drawing.Point(125, 402);
            lblpe.Hide();
            txtbxpe.Hide();
            lblNvalue.Hide();
            txtBxNvalue.Hide();
            labelRedoxCoupleName.Hide();
            txtBxRedoxCoupleName.Hide();
            txtBxFormulaWeight.Hide();
            labelFW.Hide();
            txtbxProductNameAlternate.Hide();
            labelAltName.Hide();
            txtbxProductName.Show();
            radioBtnNewSpecies.Show();
            panelpeSelection.Hide();
            // Replaces the designer text with delta and degree characters built in code.
            lbldH.Text = "Δ" + "H" + '°' + " (kJ / mol / " + '°' + "K) =";
            lbldH.Location = new System.Drawing.Point(6, 440);
            lblT_C.Text = "T (" + '°' + "C) =";
            #endregion

            // Starts with an empty reaction and both species lists empty, so H2O(0) becomes index
            // 0 in each.
            reactionDatalist.Clear();
            comboboxSpecieslist.Clear();
            cmbBxSelectIon.Items.Clear();

            #region try to enable only make use of reactions with components already available
            string workingSpeciesName = "";
            // H2O(0) is always offered first. It is added to both lists together so their indices
            // stay aligned.
            cmbBxSelectIon.Items.Add("H2O(0)");
            comboboxSpecieslist.Add("H2O(0)");

            relaventSpecies.Clear();
            // Each row of the current set's concentration list holds a species name in slot 0.
            // That name goes into the dropdown, the parallel list and relaventSpecies.
            for (Int32 i = 0; i < ((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]).Count; i++)
            {
                workingSpeciesName = ((List<String>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[i])[0];
                cmbBxSelectIon.Items.Add(workingSpeciesName);  //  Probably need not use the List<String> comboboxSpecieslist, but it is also helful
                comboboxSpecieslist.Add(workingSpeciesName);   //  Need to distinguish dropdown box item that says "(in use)"
                relaventSpecies.Add(workingSpeciesName);
            }
            cmbBxSelectIon.Refresh();
            // Selecting index 0 raises SelectedValueChanged, which checks radioBtnSelectSpecies,
            // so the form opens in pick-existing-species mode with H2O(0) chosen.
            cmbBxSelectIon.SelectedIndex = 0;
            
            // Each database row's pairs, from slot 5 up to the first token ending in ':=', are
            // looked up in relaventSpecies, except for H2O(0), e(-), H(+) and OH(-); the first
            // miss rejects the row. Rows are scanned once, in order, so a species added by one row
            // can let a later row pass but never an earlier one.
            for (Int32 j = 0; j < SelectFile.dbuserdefined.Count; j++)
            {
                releventSpeciesFound = true;
                matchFoundSoGoodForUse = false;
                thisSpecies = ((List<String>)SelectFile.dbuserdefined[j])[4].Trim();
                // Slot 4 of the row decides numRemaining: "0" gives 5 and anything else gives 3.
                // Only rows with 3 reach the final step that collects the row's slot-3 species.
                if (thisSpecies == "0")
                {
                    numRemaining = 5;
                }
                else
                {
                    numRemaining = 3;
                }
                // i starts at 5 and moves by 2, so it reads only the name of each pair and skips
                // its coefficient.
                for (Int32 i = 5; i < ((List<String>)SelectFile.dbuserdefined[j]).Count; i+=2)
                {
                    thisSpecies = ((List<String>)SelectFile.dbuserdefined[j])[i].Trim();
                    // A token ending in ':=' starts the keyword section, so the pair scan stops
                    // there.
                    if (thisSpecies.EndsWith(":="))
                    {
                        break;
                    }
                    if (thisSpecies!= "H2O(0)" && thisSpecies != "e(-)" && thisSpecies != "H(+)" && thisSpecies != "OH(-)")
                    {
                        matchFoundSoGoodForUse  = false;
                        // Linear search. relaventSpecies can grow during the outer loop, so this
                        // lookup also sees names added by earlier rows.
                        for (Int32 k = 0; k < relaventSpecies.Count; k++)
                        {
                            if (relaventSpecies[k] == thisSpecies)
                            {
                                matchFoundSoGoodForUse = true;
                                break;
                            }
                        }
                    }
                    if (!matchFoundSoGoodForUse)
                    {
                        releventSpeciesFound =  false;
                        break;  // matchFoundSoGoodForUse check can stop here
                    }
                }

                if (releventSpeciesFound && numRemaining ==3)  //  This is an original database (pKw, etc..) in which they did not have E(-) and H+ and OH- as components
                {
                    // Slot 3 holds the row's own species. It is appended only if absent, so this
                    // step adds no duplicates.
                    thisSpecies = ((List<String>)SelectFile.dbuserdefined[j])[3].Trim();
                    releventSpeciesFound = false;
                    for (Int32 k = 0; k < relaventSpecies.Count; k++)
                    {
                        if (relaventSpecies[k] == thisSpecies)
                        {
                            releventSpeciesFound = true;
                            break;
                        }
                    }
                    if (!releventSpeciesFound)
                    {
                        relaventSpecies.Add(thisSpecies); //  chances are, this component exists, becasue it is probably part of a redox thta is not database shipped
                                                          //  Even if one were to make up their own redox equation, they would have to use a species  "definition" at some level.  Let's assume that the definitions exist.
                    }
                }
            } // for (Int32 j = 0; j < SelectFile.dbuserdefined.Count; j++)

            #endregion
        }
        #region Global Variables
        /// <summary>
        /// Last accepted stoichiometry text; txtbxStoichiometry_TextChanged puts it back when a
        /// keystroke makes the box invalid.
        /// </summary>
        public string stoichiometry;
        /// <summary>
        /// Last accepted n text, used the same way by txtBxNvalue_TextChanged.
        /// </summary>
        public string nValue;
        /// <summary>
        /// True once a typed new species has been placed in the reaction. It limits each reaction
        /// to one such species and is cleared when that species is removed.
        /// </summary>
        public bool oneNewSpeciesAdded;
        /// <summary>
        /// Set by showReactionText when both sides of the equation have at least one term;
        /// btnDone_Click requires it.
        /// </summary>
        public bool rxnLooksCompleted;
        /// <summary>
        /// Constant type implied by the new species' suffix, set in txtbxProductName_Leave: "pK"
        /// for charge-suffixed names, "pKso" or "pKH" for (s)/(ℓ)/(g) names when the solid or gas
        /// type is selected. btnDone_Click compares it with the selected type.
        /// </summary>
        public string pKType;
        /// <summary>
        /// Number of product terms other than H2O(0), H(+), OH(-) and e(-), as counted by the last
        /// showReactionText; a redox reaction is refused when this exceeds 1.
        /// </summary>
        public Int32 speciesNewRedoxAddedproduct;
        /// <summary>
        /// Same count as above, but for reactant terms.
        /// </summary>
        public Int32 speciesNewRedoxAddedreactant;
        /// <summary>
        /// True when H(+) or OH(-) is already a term; the add buttons then refuse both.
        /// </summary>
        public bool rxnHasH_OH;
        #endregion

        /// <summary>
        /// Checks, in order: both sides present; a new species for the aqueous and solid types; at
        /// most one non-water species per side for redox; a formula weight when a new name is
        /// typed; a couple name for redox; and pKType matching the selected type. The first failure
        /// shows a message and returns with nothing written. On success it rebuilds
        /// userdefineddbNewRxn as "1", keyword, value, optional half-cell placeholders, the pairs,
        /// e(-) and n for redox, the dH and T pairs, then the optional altName, FW, coupleName and
        /// ref pairs.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            #region Checks for completeness and validity of the createdrxn
            if (!rxnLooksCompleted)
            {
                MessageBox.Show("Reaction entered is not complete.\r\nPlease complete it or click \"Cancel\".", "Unable to save this reaction", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (!oneNewSpeciesAdded)
            {
                if (rdBtnAqueous.Checked || rdBtnPpt.Checked)       // Don't check for gas phase, because we might be deleting a H20 phase H2O(g) may be involved
                {
                    MessageBox.Show("Reaction entered does not include a new species.\r\nThe reaction type selected requires \r\nPlease complete it or click \"Cancel\".", "Unable to save this reaction", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtbxProductName.Focus();
                    return;
                }
            }

            if (rdBtnRedox.Checked)
            {
                // The counts come from the last showReactionText, so they describe the reaction as
                // currently displayed.
                if (speciesNewRedoxAddedproduct > 1 || speciesNewRedoxAddedreactant > 1)
                {
                    string message = "This half-cell redox reaction is too complex to handle.\r\n\r\n";
                    message += "Besides H2O(0), H(+), OH(-), and e(-), the new species\r\n";
                    message +="added as products or reactants cannot exceed one.\r\n\r\n";
                    if (speciesNewRedoxAddedreactant > 1)
                    {
                        message += "     Too many new species are present as reactants.\r\n\r\n";
                    }
                    if (speciesNewRedoxAddedproduct > 1)
                    {
                        message += "     Too many new species are present as products.\r\n\r\n";
                    }
                    message += "Please fix it or click \"Cancel\".";
                    MessageBox.Show(message, "Unable to save this reaction", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            // Read once; both formula weight checks below test this untrimmed text for length.
            string rxnFormularweightform = txtBxFormulaWeight.Text;
            if (rdBtnPpt.Checked && rxnFormularweightform.Length == 0)
            {
                MessageBox.Show("The new solid species entered must\r\nalso have a formula weight value entered.\r\nPlease complete it or click \"Cancel\".", "Unable to save this reaction", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxFormulaWeight.Focus();
                return;
            }
            // Any typed new species name needs a formula weight, whatever the reaction type.
            if (txtbxProductName.Text.Length > 0 && rxnFormularweightform.Length == 0)
            {
                MessageBox.Show("The new species entered must\r\nalso have a formula weight value entered.\r\nPlease complete it or click \"Cancel\".", "Unable to save this reaction", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxFormulaWeight.Focus();
                return;
            }
            if (rdBtnRedox.Checked)
            {
                if (txtBxRedoxCoupleName.Text.Trim().Length == 0)
                {
                    MessageBox.Show("A redox reaction must have a redox couple name.\r\nPlease complete it or click \"Cancel\".", "Unable to save this reaction", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtBxRedoxCoupleName.Focus();
                    return;
                }

            }
            // pKType comes from the name's suffix in txtbxProductName_Leave; the redox type is not
            // compared here.
            if ((rdBtnAqueous.Checked && pKType != "pK") || (rdBtnPpt.Checked && pKType != "pKso") || (rdBtnGasPhase.Checked && pKType != "pKH"))
            {
                MessageBox.Show("The reaction type selected is not correct.\r\nPlease fix it or click \"Cancel\".", "Unable to save this reaction", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            #endregion
            #region Add a new reaction to the database
            DatabaseReview.userdefineddbNewRxn.Clear();		//	Clear previous new reactions
            DatabaseReview.userdefineddbNewRxn.Add("1");   //  setting to true null string in DatabaseReview

            // In Eh mode the Eh° value lives in txtbxpK, so txtbxpK.Text is the default; it is
            // swapped for txtbxpe.Text only in pe mode.
            string valueToSave = txtbxpK.Text;
            if (rdBtnAqueous.Checked)
            {
                // Slot 1 records the constant's type. Redox uses Eh°:= or pe°:= according to the
                // recording-mode radio button.
                DatabaseReview.userdefineddbNewRxn.Add("pK:=");
            }
            else if (rdBtnPpt.Checked)
            {
                DatabaseReview.userdefineddbNewRxn.Add("pKso:=");
            }
            else if (rdBtnGasPhase.Checked)
            {
                DatabaseReview.userdefineddbNewRxn.Add("pKH:=");
            }
            else if (rdBtnRedox.Checked && rdBtnUseEhValues.Checked)
            {
                DatabaseReview.userdefineddbNewRxn.Add("Eh°:=");
            }
            else if (rdBtnRedox.Checked && rdBtnUsepeValues.Checked)
            {
                DatabaseReview.userdefineddbNewRxn.Add("pe°:=");
                valueToSave = txtbxpe.Text;
            }

            // Slots 1 and 2 now hold the keyword and its value.
            DatabaseReview.userdefineddbNewRxn.Add(valueToSave);
            // A redox half cell with no typed species gets placeholder slots 3 and 4, "" and "0".
            // Slot 3 is later overwritten with the index of the couple name.
            if (rdBtnRedox.Checked && txtbxProductName.Text.Trim() == "")
            {
                valueToSave = txtBxRedoxCoupleName.Text.Trim();
                DatabaseReview.userdefineddbNewRxn.Add("");         //  For a half-cell the product becomes redox couplename
                DatabaseReview.userdefineddbNewRxn.Add("0");
            }

            // The pairs are copied in order; products keep the leading '-' on their stoichiometry.
            for (Int32 i = 0; i < reactionDatalist.Count; i++)
            {
                DatabaseReview.userdefineddbNewRxn.Add(reactionDatalist[i]);	//	When user checks it out, it is then added to file.
            }
            if (rdBtnRedox.Checked)
            {
                DatabaseReview.userdefineddbNewRxn.Add("e(-)");                 //  This is automatically added in appropriate amount
                // n is written as its text, fraction form included, as the coefficient paired with
                // e(-).
                DatabaseReview.userdefineddbNewRxn.Add(txtBxNvalue.Text);
            }

            // dH and T are written every time, as the box text their Leave handlers left.
            valueToSave = txtbxdH.Text;
            DatabaseReview.userdefineddbNewRxn.Add("dH:=");
            DatabaseReview.userdefineddbNewRxn.Add(valueToSave);

            valueToSave = txtbxT_C.Text;
            // The keyword text includes a trailing space, so anything matching this token must
            // match it exactly.
            DatabaseReview.userdefineddbNewRxn.Add("T:= ");
            DatabaseReview.userdefineddbNewRxn.Add(valueToSave);

            //  Finally, complete the reaction		//	I decided to put reference before optional inputs, since those are rarely used..
            valueToSave = txtbxProductNameAlternate.Text.Trim();
            // Optional tokens are written only when their box is non-empty after trimming, each as
            // a keyword followed by its value.
            if (valueToSave.Length > 0)
            {
                DatabaseReview.userdefineddbNewRxn.Add("altName:=");
                DatabaseReview.userdefineddbNewRxn.Add(valueToSave);
            }
            valueToSave = txtBxFormulaWeight.Text.Trim();
            if (valueToSave.Length > 0)
            {
                DatabaseReview.userdefineddbNewRxn.Add("FW:=");
                DatabaseReview.userdefineddbNewRxn.Add(valueToSave);
            }
            valueToSave = txtBxRedoxCoupleName.Text.Trim();
            if (valueToSave.Length > 0)
            {
                DatabaseReview.userdefineddbNewRxn.Add("coupleName:=");
                DatabaseReview.userdefineddbNewRxn.Add(valueToSave);
                if (rdBtnRedox.Checked && txtbxProductName.Text.Trim() == "")  //  This is a 1/2 cell with no defined lonely species
                {
                    // Worked example: an Eh half cell with two pairs and no altName or FW gives
                    // "1", "Eh°:=", value, "", "0", four pair tokens, "e(-)", n, "dH:=", value,
                    // "T:= ", value, "coupleName:=", name. The name sits at index 16, so slot 3
                    // becomes "16".
                    Int32 ij = DatabaseReview.userdefineddbNewRxn.Count - 1;
                    DatabaseReview.userdefineddbNewRxn[3] = ij.ToString();  //  solely used for Non-RedoxCoupleName 1/2 cells
                }
            }


            valueToSave = txtBxReference.Text.Trim();
            if (valueToSave.Length > 0)
            {
                DatabaseReview.userdefineddbNewRxn.Add("ref:=");
                DatabaseReview.userdefineddbNewRxn.Add(valueToSave);	//	Logic in place to make ignore this if blank
            }

            // Set only on this path; Cancel closes without setting it.
            DatabaseReview.fileRxnWasadded = true;

            // Closing raises FormClosing, which saves the window size for the next opening.
            this.Close();
            #endregion
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared KeyPress handler that moves focus along a fixed chain when Enter is pressed. The
        /// chains are: formula weight → alternate name → new name → dropdown → stoichiometry → new
        /// name; n → couple name → stoichiometry; pK or pe → dH → T → reference → pK if enabled,
        /// else pe. Moving focus raises the Leave handler of the box being left, so its validation
        /// runs.
        /// </summary>
        private void gotoNext_By(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString().Contains("\r"))
            {
                if (txtBxFormulaWeight.Focused)
                {
                    txtbxProductNameAlternate.Focus();
                    return;
                }
                if (txtbxProductNameAlternate.Focused)
                {
                    txtbxProductName.Focus();
                    return;
                }
                if (txtbxProductName.Focused)
                {
                    cmbBxSelectIon.Focus();
                    return;
                }
                if (cmbBxSelectIon.Focused)
                {
                    txtbxStoichiometry.Focus();
                    return;
                }
                if (txtbxStoichiometry.Focused)
                {
                    txtbxProductName.Focus();
                    return;
                }
                if (txtBxNvalue.Focused)
                {
                    txtBxRedoxCoupleName.Focus();
                    return;
                }
                if (txtBxRedoxCoupleName.Focused)
                {
                    txtbxStoichiometry.Focus();
                    return;
                }
                if (txtbxpK.Focused)
                {
                    txtbxdH.Focus();
                    return;
                }
                if (txtbxpe.Focused)
                {
                    txtbxdH.Focus();
                    return;
                }
                if (txtbxdH.Focused)
                {
                    txtbxT_C.Focus();
                    return;
                }
                if (txtbxT_C.Focused)
                {
                    txtBxReference.Focus();
                    return;
                }
                // The pK box is disabled in pe mode, so Enter from the reference box goes to
                // whichever of the two accepts input.
                if (txtBxReference.Focused && txtbxpK.Enabled)
                {
                    txtbxpK.Focus();
                    return;
                }
                if (txtBxReference.Focused && txtbxpe.Enabled)
                {
                    txtbxpe.Focus();
                    return;
                }


            }
        }

        #region Entering pK, pKso, pKH
        private void txtbxStoichiometry_Enter(object sender, EventArgs e)
        {
            txtbxStoichiometry.BackColor = System.Drawing.Color.LightBlue;
        }

        /// <summary>
        /// Runs on every edit and keeps only text that could still become a positive whole number
        /// or fraction. Any sign, period or comma restores stoichiometry; "" and "/" are accepted
        /// as partial input; otherwise each non-empty side of the slash must parse as Int16.
        /// Example: "3/" passes, while "3/x" or "40000" (above 32767) restore the last accepted
        /// text. Setting Text here raises the handler again with the restored value, which passes.
        /// </summary>
        private void txtbxStoichiometry_TextChanged(object sender, EventArgs e)
        {
            string checkstoichiomrtry = txtbxStoichiometry.Text.Trim();
            if (checkstoichiomrtry.Contains("-") || checkstoichiomrtry.Contains("+") || checkstoichiomrtry.Contains(".") || checkstoichiomrtry.Contains(","))
            {
                txtbxStoichiometry.Text = stoichiometry;   //	This should only allow positive integer values to exist as a starting point for text box.
                return;
            }
            if (checkstoichiomrtry == "/" || checkstoichiomrtry == "")
            {
                stoichiometry = txtbxStoichiometry.Text.Trim();
                return;
            }

            try
            {
                if (checkstoichiomrtry.Contains("/"))
                {
                    string s1 = checkstoichiomrtry.Substring(0, checkstoichiomrtry.IndexOf("/")).Trim();
                    string s2 = checkstoichiomrtry.Substring(checkstoichiomrtry.IndexOf("/") + 1).Trim();
                    if (s1 == "" && s2 == "")
                    {
                        txtbxStoichiometry.Text = stoichiometry;
                        return;
                    }
                    if (s1.Length > 0) Convert.ToInt16(s1);
                    if (s2.Length > 0) Convert.ToInt16(s2);
                }
                else
                {
                    Convert.ToInt16(checkstoichiomrtry);
                }
            }
            catch
            {
                txtbxStoichiometry.Text = stoichiometry;
                return;
            }
            stoichiometry = txtbxStoichiometry.Text.Trim();
        }

        /// <summary>
        /// Final check when focus leaves. It strips leading zeros, reduces a fraction whose
        /// denominator is 1 or equals the numerator, and refuses zero or unparsable text with a
        /// message that takes focus back. Examples: "5/1" becomes "5", "3/3" becomes "1", "4/2"
        /// stays "4/2" with value 2, and "0" is refused as zero. "0/3" leaves an empty numerator
        /// after zero stripping, fails Convert.ToInt16 and gets the invalid message.
        /// </summary>
        private void txtbxStoichiometry_Leave(object sender, EventArgs e)
        {
            // Skipping the checks while Cancel holds focus lets the user leave a bad value and
            // still close the form.
            if (btnCancel.Focused)
            {
                txtbxStoichiometry.BackColor = System.Drawing.Color.White;		//	Change color back to default from white
                return; //	No reason to do any type of checking, user has canceled out.
            }
            //
            //	If ANY char is not number, then item not valid...
            //
            bool forStoic = true;

            string txtstoic = txtbxStoichiometry.Text.Trim();
            string s1 = "", s2 = "";
            double rval = 0;
            int num = 0;
            int denom = 0;
            try
            {
                // Only runs of two or more zeros are trimmed here; a single leading zero is
                // removed at the end, after the zero-value check.
                while (txtstoic.StartsWith("00"))
                {
                    txtstoic = txtstoic.Substring(1);
                    txtbxStoichiometry.Text = txtstoic;
                }
                if (txtstoic.Contains("/"))
                {
                    s1 = txtstoic.Substring(0, txtstoic.IndexOf("/")).Trim();
                    s2 = txtstoic.Substring(txtstoic.IndexOf("/")+1).Trim();
                    while (s1.StartsWith("0"))
                    {
                        s1 = s1.Substring(1);
                    }
                    while (s2.StartsWith("0"))
                    {
                        s2 = s2.Substring(1);
                        txtstoic = s1 + "/" + s2;
                        txtbxStoichiometry.Text = txtstoic;
                    }

                    num = Convert.ToInt16(s1);
                    denom = Convert.ToInt16(s2);
                    if (s1 == "" || s2 == "") { forStoic = false; }
                    if (forStoic && denom == 1)
                    {
                        txtbxStoichiometry.Text = s1;
                        txtstoic = s1;
                    }
                    else if (forStoic && num == denom)
                    {
                        txtbxStoichiometry.Text = "1";
                        txtstoic = "1";
                    }
                    if (forStoic)
                    { rval = (((Double)(num)) / ((Double)(denom))); }	//	When checkingthe ratio for validity, only use it, do not save the conversion to a dec
                }
                else
                {
                    rval = (Double)Convert.ToInt16(txtstoic);
                }
            }
            catch
            {
                forStoic = false;
            }

            // Zero is tested before general validity, so "0" gets the zero-specific message.
            if (forStoic && rval == 0)
            {
                MessageBox.Show("A valid non-zero stoichiometry number or ratio must be entered. Please try again.", "Stoichiometry=zero is not allowed.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxStoichiometry.Focus();
                return;
            }
            if (!forStoic)
            {
                MessageBox.Show("A valid stoichiometry number or ratio must be entered. Please try again.", "Stoichiometry number not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxStoichiometry.Focus();
                return;
            }
            // Last trim of one leading zero, e.g. "007" reaches here as "07" and becomes "7", and
            // "02/3" becomes "2/3".
            if (txtstoic.StartsWith("0") && txtstoic.Length > 1)
            {
                txtstoic = txtstoic.Substring(1);
                txtbxStoichiometry.Text = txtstoic;
            }
            txtbxStoichiometry.BackColor = System.Drawing.Color.White;		//	Change color back to default from white			
        }
        #endregion
        #region Entering nValue 
        private void txtBxNvalue_Enter(object sender, EventArgs e)
        {
            txtBxNvalue.BackColor = System.Drawing.Color.LightBlue;
        }

        /// <summary>
        /// Same filter as txtbxStoichiometry_TextChanged, with nValue as the fallback, so n can
        /// never be typed with a sign.
        /// </summary>
        private void txtBxNvalue_TextChanged(object sender, EventArgs e)
        {
            string checknValue = txtBxNvalue.Text.Trim();
            if (checknValue.Contains("-") || checknValue.Contains("+") || checknValue.Contains(".") || checknValue.Contains(","))
            {
                txtBxNvalue.Text = nValue;   //	This should only allow positive integer values to exist as a starting point for text box.
                return;
            }
            if (checknValue == "/" || checknValue == "")
            {
                nValue = txtBxNvalue.Text.Trim();
                return;
            }

            try
            {
                if (checknValue.Contains("/"))
                {
                    string s1 = checknValue.Substring(0, checknValue.IndexOf("/")).Trim();
                    string s2 = checknValue.Substring(checknValue.IndexOf("/") + 1).Trim();
                    if (s1 == "" && s2 == "")
                    {
                        txtBxNvalue.Text = nValue;
                        return;
                    }
                    if (s1.Length > 0) Convert.ToInt16(s1);
                    if (s2.Length > 0) Convert.ToInt16(s2);
                }
                else
                {
                    Convert.ToInt16(checknValue);
                }
            }
            catch
            {
                txtBxNvalue.Text = nValue;
                return;
            }
            nValue = txtBxNvalue.Text.Trim();
        }

        /// <summary>
        /// Same normalisation and zero check as txtbxStoichiometry_Leave. On success it calls
        /// showReactionText so the e(-) term in the displayed equation uses the new n.
        /// </summary>
        private void txtBxNvalue_Leave(object sender, EventArgs e)
        {
            if (btnCancel.Focused)
            {
                txtBxNvalue.BackColor = System.Drawing.Color.White;		//	Change color back to default from white
                return; //	No reason to do any type of checking, user has canceled out.
            }
            //
            //	If ANY char is not number, then item not valid...
            //
            bool forStoic = true;

            string txtstoic = txtBxNvalue.Text.Trim();
            string s1 = "", s2 = "";
            double rval = 0;
            int num = 0;
            int denom = 0;
            try
            {
                while (txtstoic.StartsWith("00"))
                {
                    txtstoic = txtstoic.Substring(1);
                    txtBxNvalue.Text = txtstoic;
                }
                if (txtstoic.Contains("/"))
                {
                    s1 = txtstoic.Substring(0, txtstoic.IndexOf("/")).Trim();
                    s2 = txtstoic.Substring(txtstoic.IndexOf("/") + 1).Trim();
                    while (s1.StartsWith("0"))
                    {
                        s1 = s1.Substring(1);
                    }
                    while (s2.StartsWith("0"))
                    {
                        s2 = s2.Substring(1);
                        txtstoic = s1 + "/" + s2;
                        txtBxNvalue.Text = txtstoic;
                    }

                    num = Convert.ToInt16(s1);
                    denom = Convert.ToInt16(s2);
                    if (s1 == "" || s2 == "") { forStoic = false; }
                    if (forStoic && denom == 1)
                    {
                        txtBxNvalue.Text = s1;
                        txtstoic = s1;
                    }
                    else if (forStoic && num == denom)
                    {
                        txtBxNvalue.Text = "1";
                        txtstoic = "1";
                    }
                    if (forStoic)
                    { rval = (((Double)(num)) / ((Double)(denom))); }	//	When checking the ratio for validity, only use it, do not save the conversion to a dec
                }
                else
                {
                   
                    rval = (Double)Convert.ToInt16(txtstoic);
                }
            }
            catch
            {
                forStoic = false;
            }

            if (forStoic && rval == 0)
            {
                MessageBox.Show("A valid non-zero n number or ratio must be entered. Please try again.", "n=zero is not allowed.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxNvalue.Focus();
                return;
            }
            if (!forStoic)
            {
                MessageBox.Show("A valid n number or ratio must be entered. Please try again.", "n number not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxNvalue.Focus();
                return;
            }
            if (txtstoic.StartsWith("0") && txtstoic.Length > 1)
            {
                txtstoic = txtstoic.Substring(1);
                txtBxNvalue.Text = txtstoic;
            }
            showReactionText();
            txtBxNvalue.BackColor = System.Drawing.Color.White;		//	Change color back to default from white			
        }

        #endregion
        private void txtbxpK_Enter(object sender, EventArgs e)
        {
            txtbxpK.BackColor = System.Drawing.Color.LightBlue;
        }

        /// <summary>
        /// Accepts any number, swapping the decimal separator to Program.decimalSeparationStr with
        /// a notice. It then treats the value as Eh° in volts and writes pe° = Eh·F/(ln10·R·T) into
        /// txtbxpe, using the T box. At 25 °C, T = 298.15 K and F/(ln10·R·T) ≈ 16.90, so 0.77 V
        /// gives pe° ≈ 13.02. The conversion runs for every reaction type, but txtbxpe is visible
        /// only in redox mode.
        /// </summary>
        private void txtbxpK_Leave(object sender, EventArgs e)
        {
            if (btnCancel.Focused)
            {
                txtbxpK.BackColor = System.Drawing.Color.White;		//	Change color back to default from white
                return; //	No reason to do any type of checking, user has canceled out.
            }

            bool forpK = true;
            string checkpK = txtbxpK.Text.Trim();
            double value = 0;
            try
            {
                if (Program.decimalSeparationStr == "," && checkpK.Contains("."))
                {
                    checkpK = checkpK.Replace(".", ",");
                    txtbxpK.Text = checkpK;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ " + (char)('\u002C') + " ] instead of periods [ " + (char)('\u002E') + " ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && checkpK.Contains(","))
                {
                    checkpK = checkpK.Replace(",", ".");
                    txtbxpK.Text = checkpK;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ " + (char)('\u002E') + " ] instead of commas [ " + (char)('\u002C') + " ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                value = Convert.ToDouble(checkpK);
            }
            catch
            {
                forpK = false;
            }
            if (!forpK)
            {
                MessageBox.Show("A valid number must be entered. Please try again.", "Number not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxpK.Focus();
                return;
            }
            
            txtbxpK.Text = checkpK;

            // R and F are in SI units; dividing by ln10 turns the natural-log factor into the
            // base-10 one pe° uses.
            double R = 8.314462175; // = energy in Joule per mol per K
            double F = 96484.6; //	= energy in Joule per Volt per mol
            // The conversion uses whatever temperature the T box holds now, shifted to kelvin.
            double T = Convert.ToDouble(txtbxT_C.Text) + 273.15; //	= temperature in K
            double ln10 = Math.Log(10.0000d);    //	inverse of Log10

            // Eh° to pe°: multiply by F, then divide by ln10·R·T.
            value = value * F / ln10 / R / T;
            txtbxpe.Text = value.ToString();
            txtbxpK.BackColor = System.Drawing.Color.White;		//	Change color back to default from white

        }
        private void txtbxpe_Enter(object sender, EventArgs e)
        {
            txtbxpe.BackColor = System.Drawing.Color.LightBlue;
        }

        /// <summary>
        /// Inverse of txtbxpK_Leave: the pe° value becomes Eh° = pe·ln10·R·T/F and is written to
        /// txtbxpK. At 25 °C a pe° of 13.02 gives about 0.770 V.
        /// </summary>
        private void txtbxpe_Leave(object sender, EventArgs e)
        {
            if (btnCancel.Focused)
            {
                txtbxpe.BackColor = System.Drawing.Color.White;		//	Change color back to default from white
                return; //	No reason to do any type of checking, user has canceled out.
            }

            bool forpK = true;
            string checkpK = txtbxpe.Text.Trim();
            double value = 0;
            try
            {
                if (Program.decimalSeparationStr == "," && checkpK.Contains("."))
                {
                    checkpK = checkpK.Replace(".", ",");
                    txtbxpe.Text = checkpK;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ " + (char)('\u002C') + " ] instead of periods [ " + (char)('\u002E') + " ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && checkpK.Contains(","))
                {
                    checkpK = checkpK.Replace(",", ".");
                    txtbxpe.Text = checkpK;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ " + (char)('\u002E') + " ] instead of commas [ " + (char)('\u002C') + " ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                value = Convert.ToDouble(checkpK);
            }
            catch
            {
                forpK = false;
            }
            if (!forpK)
            {
                MessageBox.Show("A valid number must be entered. Please try again.", "Number not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxpe.Focus();
                return;
            }

            txtbxpe.Text = checkpK;

            double R = 8.314462175; // = energy in Joule per mol per K
            double F = 96484.6; //	= energy in Joule per Volt per mol
            double T = Convert.ToDouble(txtbxT_C.Text) + 273.15; //	= temperature in K
            double ln10 = Math.Log(10.0000d);    //	inverse of Log10

            value = value * ln10 * R * T / F;
            txtbxpK.Text = value.ToString();
            txtbxpe.BackColor = System.Drawing.Color.White;		//	Change color back to default from white

        }
        #region Entering dH 
        private void txtbxdH_Enter(object sender, EventArgs e)
        {
            txtbxdH.BackColor = System.Drawing.Color.LightBlue;
        }

        /// <summary>
        /// Normalises the text before parsing. It drops a leading '+', sets aside a '-', removes
        /// leading zeros, puts a 0 before a bare decimal separator, restores the sign and swaps to
        /// the local separator. Examples: "+007.5" becomes "7.5" and "-.5" becomes "-0.5". A value
        /// equal to zero is stored as "0", so "-0" or "0.000" reach the list as "0".
        /// </summary>
        private void txtbxdH_Leave(object sender, EventArgs e)
        {
            if (btnCancel.Focused)
            {
                txtbxdH.BackColor = System.Drawing.Color.White;		//	Change color back to default from white
                return; //	No reason to do any type of checking, user has canceled out.
            }

            bool fordH = true;
            string checkdH = txtbxdH.Text.Trim();
            double pdH = 0;
            string startsWithSign = "";
            try
            {
                if (checkdH.StartsWith("+"))
                {
                    checkdH = checkdH.Substring(1);
                    txtbxdH.Text = checkdH;
                }
                if (checkdH.StartsWith("-"))
                {
                    startsWithSign = "-";
                    checkdH = checkdH.Substring(1);
                }
                // Runs of zeros shrink to one before the single-zero step below.
                while (checkdH.StartsWith("00"))
                {
                    checkdH = checkdH.Substring(1);
                    txtbxdH.Text = checkdH;
                }
                if (checkdH.StartsWith("0") && checkdH.Length > 1)
                {
                    if (checkdH.Substring(1, 1) != "," || checkdH.Substring(1, 1) != ".")
                    {
                        checkdH = checkdH.Substring(1);
                        txtbxdH.Text = checkdH;
                    }
                }
                if (checkdH.StartsWith(",") || checkdH.StartsWith("."))
                {
                    checkdH = "0" + checkdH;
                    txtbxdH.Text = checkdH;
                }
                if (startsWithSign == "-")
                {
                    checkdH = "-" + checkdH;
                    txtbxdH.Text = checkdH;
                }

                if (Program.decimalSeparationStr == "," && checkdH.Contains("."))
                {
                    checkdH = checkdH.Replace(".", ",");
                    txtbxdH.Text = checkdH;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ " + (char)('\u002C') + " ] instead of periods [ " + (char)('\u002E') + " ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && checkdH.Contains(","))
                {
                    checkdH = checkdH.Replace(",", ".");
                    txtbxdH.Text = checkdH;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ " + (char)('\u002E') + " ] instead of commas [ " + (char)('\u002C') + " ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                pdH = Convert.ToDouble(checkdH);
            }
            catch
            {
                fordH = false;
            }
            if (!fordH)
            {
                MessageBox.Show("A valid number must be entered. Please try again.", "Number not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxdH.Focus();
                return;
            }
            if (pdH == 0)
            {
                checkdH = "0";
            }
            txtbxdH.Text = checkdH;
            txtbxdH.BackColor = System.Drawing.Color.White;		//	Change color back to default from white

        }
        #endregion
        #region Entering T in Degrees Centigrade

        private void txtbxT_C_Enter(object sender, EventArgs e)
        {
            txtbxT_C.BackColor = System.Drawing.Color.LightBlue;
        }

        /// <summary>
        /// Parses the temperature in °C and rewrites it in the number's default form. In redox mode
        /// it recomputes whichever of Eh° and pe° is not being entered, so both stay consistent at
        /// the new temperature: pe mode updates txtbxpK and Eh mode updates txtbxpe.
        /// </summary>
        private void txtbxT_C_Leave(object sender, EventArgs e)
        {
            if (btnCancel.Focused)
            {
                txtbxT_C.BackColor = System.Drawing.Color.White;		//	Change color back to default from white
                return; //	No reason to do any type of checking, user has canceled out.
            }

            bool forT = true;
            string checkT = txtbxT_C.Text.Trim();
            double value = 0;

            try
            {
                if (Program.decimalSeparationStr == "," && checkT.Contains("."))
                {
                    checkT = checkT.Replace(".", ",");
                    txtbxT_C.Text = checkT;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ " + (char)('\u002C') + " ] instead of periods [ " + (char)('\u002E') + " ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && checkT.Contains(","))
                {
                    checkT = checkT.Replace(",", ".");
                    txtbxT_C.Text = checkT;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ " + (char)('\u002E') + " ] instead of commas [ " + (char)('\u002C') + " ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                value = Convert.ToDouble(checkT);
            }
            catch
            {
                forT = false;
            }
            if (!forT)
            {
                MessageBox.Show("A valid number must be entered. Please try again.", "Number not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxT_C.Focus();
                return;
            }
            // Rewrites text such as "25.0" as "25".
            txtbxT_C.Text = value.ToString();
            txtbxT_C.BackColor = System.Drawing.Color.White;		//	Change color back to default from white
            // Outside redox mode the pe° box is hidden, so no conversion runs here.
            if (rdBtnRedox.Checked)
            {
                double R = 8.314462175; // = energy in Joule per mol per K
                double F = 96484.6; //	= energy in Joule per Volt per mol
                double T = Convert.ToDouble(txtbxT_C.Text) + 273.15; //	= temperature in K
                double ln10 = Math.Log(10.0000d);    //	inverse of Log10
                if (rdBtnUsepeValues.Checked)
                {
                    value = Convert.ToDouble(txtbxpe.Text);
                    value = value * ln10 * R * T / F;
                    txtbxpK.Text = value.ToString();
                }
                else if (rdBtnUseEhValues.Checked)
                {
                    value = Convert.ToDouble(txtbxpK.Text);
                    value = value * F / ln10 / R / T;
                    txtbxpe.Text = value.ToString();
                }
            }
        }
        #endregion
        #region Entering Articles that are only refence infomration
        private void txtBxReference_Enter(object sender, EventArgs e)
        {
            txtBxReference.BackColor = System.Drawing.Color.LightBlue;
        }

        /// <summary>
        /// Semicolons are refused in the reference, as in the name and couple-name boxes; the check
        /// is skipped when Cancel has focus.
        /// </summary>
        private void txtBxReference_Leave(object sender, EventArgs e)
        {
            if (txtBxReference.Text.Contains(";") && !btnCancel.Focused)
            {
                MessageBox.Show("Text cannot include semicolons (;).\r\nPlease try again.", "Text input error:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxReference.Focus();
                return;
            }
            txtBxReference.BackColor = System.Drawing.Color.White;		//	Change color back to default from white

        }
        #endregion
        #region Entering FormulaWeight
        private void txtBxFormulaWeight_Enter(object sender, EventArgs e)
        {
            txtBxFormulaWeight.BackColor = System.Drawing.Color.LightBlue;
        }

        /// <summary>
        /// Empty text is allowed here and cleared; btnDone_Click is where a missing weight is
        /// refused. Non-empty text must parse to a number above zero and is rewritten in its
        /// default form, e.g. "58.440" becomes "58.44".
        /// </summary>
        private void txtBxFormulaWeight_Leave(object sender, EventArgs e)
        {
            string checkFormularWeight = txtBxFormulaWeight.Text.Trim();
            if (btnCancel.Focused || checkFormularWeight =="")
            {
                txtBxFormulaWeight.Text = "";
                txtBxFormulaWeight.BackColor = System.Drawing.Color.White;
                return; 
            }
            bool forFW = true;
            double FW = 0;
            try
            {
                FW =Convert.ToDouble(checkFormularWeight);
                txtBxFormulaWeight.Text = FW.ToString();
            }
            catch
            {
                forFW = false;
            }
            // Zero and negative weights are refused along with unparsable text.
            if (!forFW || (forFW && FW <= 0))
            {
                MessageBox.Show("A valid positive number must be entered. Please try again.", "Formula Weight number is not allowed.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxFormulaWeight.Focus();
                return;
            }
            txtBxFormulaWeight.BackColor = System.Drawing.Color.White;		//	Change color back to default from white		
        }
        #endregion
        #region Entering Alternate reaction names
        private void txtbxProductNameAlternate_Enter(object sender, EventArgs e)
        {
            txtbxProductNameAlternate.BackColor = System.Drawing.Color.LightBlue;
        }

        /// <summary>
        /// An empty alternate name is allowed; otherwise semicolons are refused and focus is taken
        /// back.
        /// </summary>
        private void txtbxProductNameAlternate_Leave(object sender, EventArgs e)
        {

            if (btnCancel.Focused)
            {
                txtbxProductNameAlternate.BackColor = System.Drawing.Color.White;		//	Change color back to default from white
                return;
            }
            string checkproductnameAlt = txtbxProductNameAlternate.Text.Trim();
            if (checkproductnameAlt == "")
            {
                txtbxProductNameAlternate.Text = "";
                txtbxProductNameAlternate.BackColor = System.Drawing.Color.White;
                return;
            }

            if (checkproductnameAlt.Contains("\r") || checkproductnameAlt.Contains("\n"))	//	This statement does not ever get executed, due to KeyPressEventArgs e		
            {
                MessageBox.Show("Name cannot contain the characters \"" + (char)('\\') + "r or " + (char)('\\') + "n" + "\".\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxProductNameAlternate.Focus();
                return;
            }
            if (checkproductnameAlt.Contains(";"))
            {
                MessageBox.Show("Name cannot contain any semicolons (;).\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxProductNameAlternate.Focus();
                return;
            }
            txtbxProductNameAlternate.BackColor = System.Drawing.Color.White;		//	Change color back to default from white
        }
        #endregion
        #region Entering  Reaction Species Name
        /// <summary>
        /// Entering the name box switches the add buttons to new-species mode.
        /// </summary>
        private void txtbxProductName_Enter(object sender, EventArgs e)
        {
            txtbxProductName.BackColor = System.Drawing.Color.LightBlue;
            radioBtnNewSpecies.Checked = true;
        }

        /// <summary>
        /// Checks a typed new species name and aligns the reaction type with its ending. An empty
        /// name hides the formula weight and alternate name fields and clears the weight. Otherwise
        /// the name must be at least 4 characters and end in a parenthesised suffix, found by
        /// scanning back to the last '('. That suffix is either a phase, (s), (ℓ) or (g), or a
        /// charge such as (+), (2-), (0) or a fraction like (2/3+). Rules on spaces, semicolons and
        /// the first character follow, and only a name that passes all of them reveals the extra
        /// fields.
        /// </summary>
        private void txtbxProductName_Leave(object sender, EventArgs e)
        {

            if (btnCancel.Focused)
            {
                txtbxProductName.BackColor = System.Drawing.Color.White;		//	Change color back to default from white
                return;
            }
            string checkproductname = txtbxProductName.Text.Trim();
            bool productNameFromSelectList = false;
            if (checkproductname == "")
            {
                txtbxProductName.BackColor = System.Drawing.Color.White;
                txtBxFormulaWeight.Text = "";
                txtBxFormulaWeight.Hide();
                labelFW.Hide();
                txtbxProductNameAlternate.Hide();
                labelAltName.Hide();
                return;
            }

            if (checkproductname.Contains("\r") || checkproductname.Contains("\n"))	//	This statement does not ever get executed, due to KeyPressEventArgs e		
            {
                MessageBox.Show("Name cannot contain the characters \"" + (char)('\\') + "r or " + (char)('\\') + "n" + "\".\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxProductName.Focus();
                return;
            }
            // e(-) is reserved; btnDone_Click adds it itself for redox reactions.
            if (checkproductname == "e(-)")
            {
                MessageBox.Show("New species name cannot be \"e(-)\".\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxProductName.Focus();
                return;
            }
            bool namecanstartwithnumber = false;
            string checkproductname_beginning = "";
            if (checkproductname.Length > 0)	// But must ALSO PASS other conditional checks, such as Na+ is OK, for Na+(+) not OK.
            {
                checkproductname_beginning = checkproductname.Substring(0, 1);
                try
                {
                    Convert.ToDouble(checkproductname_beginning);
                    namecanstartwithnumber = true;
                }
                catch
                {
                    namecanstartwithnumber = false;
                }
            }
            // Length 4 is the shortest name with a body and a suffix, e.g. "H(+)"; shorter names
            // stop here before any substring work.
            if (checkproductname.Length < 4)	//	Since we always expect  (num)charge(phase) to be at end of name which means a minimal number of chars.
            {
                MessageBox.Show("Name must end with either a charge description or (s) or (ℓ) or (g).\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxProductName.Focus();
                return;
            }

            string checkproductname_phase = "";
            // The name minus its last three characters; used only when the suffix is "(l)", which
            // is exactly three characters long.
            string checkproductname_withoutphase = checkproductname.Substring(0, checkproductname.Length - 3);
            bool correctencoding = true;
            if (checkproductname.Length > 0)
            {
                checkproductname_phase = checkproductname.Substring(checkproductname.Length - 1);
                if (checkproductname_phase == ")")
                {
                    // The backward scan finds the last '(': for "Fe(OH)3(s)" the suffix is "(s)",
                    // and for "CO3(2-)" it is "(2-)".
                    for (Int32 i = checkproductname.Length; i > 0; i--)
                    {
                        if (checkproductname.Substring(i - 1, 1) == "(")
                        {
                            checkproductname_phase = checkproductname.Substring(i - 1);
                            break;
                        }
                    }
                    // A ')' with no '(' anywhere leaves the one-character suffix, which fails this
                    // test.
                    if (!checkproductname_phase.StartsWith("("))
                    {
                        correctencoding = false;
                    }
                }
                else
                {
                    correctencoding = false;
                }
                // A typed (l) is replaced by (ℓ) in both the suffix and the box text.
                if (checkproductname_phase == ("(l)"))
                {
                    checkproductname_phase = "(ℓ)";
                    checkproductname = checkproductname_withoutphase +"(ℓ)";
                    txtbxProductName.Text = checkproductname;
                } 
                if (correctencoding)
                {
                    // The type corrections set a radio button, which raises
                    // rdBtnPpt_CheckedChanged; that handler redraws the equation and returns focus
                    // to this box while it holds text.
                    if (!rdBtnPpt.Checked && !rdBtnRedox.Checked && (checkproductname_phase == "(s)" || checkproductname_phase == "(ℓ)"))
                    {
                        MessageBox.Show("Name cannot end with (s) for solid or (ℓ) for liquid unless it is a precipitation/dissolution reaction or a redox reaction.\r\n\r\nThe reaction type is being corrected for you.", "Name or Reaction Type not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        rdBtnPpt.Checked = true;
                    }
                    else if (rdBtnPpt.Checked && !(checkproductname_phase == "(s)" || checkproductname_phase == "(ℓ)"))
                    {
                        MessageBox.Show("Name must end with (s) for solid or (ℓ) for liquid if it is a precipitation/dissolution reaction.\r\n\r\nThe reaction type is being corrected for you.", "Name or Reaction Type not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        if (checkproductname_phase == "(g)")
                        {
                            rdBtnGasPhase.Checked = true;
                        }
                        else
                        {
                            rdBtnAqueous.Checked = true;
                        }
                    }
                    else if ((!rdBtnGasPhase.Checked && checkproductname_phase == "(g)"))
                    {
                        MessageBox.Show("Name cannot end with (g) unless it is a precipitation/dissolution reaction reaction.\r\n\r\nThe reaction type is being corrected for you.", "Name or Reaction Type not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        rdBtnGasPhase.Checked = true;
                    }
                    else if (rdBtnGasPhase.Checked && checkproductname_phase != "(g)")
                    {
                        MessageBox.Show("Name must end with (g) if it is a precipitation/dissolution reaction.\r\n\r\nThe reaction type is being corrected for you.", "Name or Reaction Type not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        if (checkproductname_phase == "(s)" || checkproductname_phase == "(ℓ)")
                        {
                            rdBtnPpt.Checked = true;
                        }
                        else
                        {
                            rdBtnAqueous.Checked = true;
                        }
                    }
                    else if (checkproductname.Length == checkproductname_phase.Length)	//	Simply phase typed in without any charge information before it
                    {
                        // Reached when the name is only its suffix, such as "(2-)", with nothing
                        // before it.
                        MessageBox.Show("Name is too short.\r\nPlease try again.", "Name not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        txtbxProductName.Focus();
                        return;
                    }

                    // A phase suffix marks a solid, liquid or gas name. pKType follows from it and
                    // the selected type, and btnDone_Click later compares the two.
                    if (checkproductname_phase == "(s)" || checkproductname_phase == "(ℓ)" || checkproductname_phase == "(g)")
                    {
                        productNameFromSelectList = true;
                    }
                    if (!productNameFromSelectList)
                    {
                        pKType = "pK";
                    }
                    else if (rdBtnPpt.Checked)
                    {
                        pKType = "pKso";
                    }
                    else if (rdBtnGasPhase.Checked)
                    {
                        pKType = "pKH";
                    }
                    bool correctNumberfromString = true;
                    // The text between the parentheses, e.g. "2-" from "(2-)"; for phase suffixes
                    // it is "s", "ℓ" or "g".
                    string checkproductname_number_charge = checkproductname_phase.Substring(1, checkproductname_phase.Length - 2).Trim();	//	This contains number charge without paretness
                    string snum = "";   //	This contains the numeric component of charge descriction say 2+/3  ==> snum = 2  and sdenom = 3
                    string sdenom = ""; //	Sometimes on encounters of 2+/3 you get error at Convert since this is not a proper number to describe charge
                    int num = 0;
                    int denom = 0;
                    try
                    {
                        // Fraction charges: for "(2/3+)", snum is "2" and sdenom is "3" once the
                        // sign is dropped. Leading zeros, a denominator of 1 and equal parts are
                        // refused.
                        if (checkproductname_phase.Contains("/"))
                        {
                            snum = checkproductname_number_charge.Substring(0, checkproductname_number_charge.IndexOf("/")).Trim();
                            sdenom = checkproductname_number_charge.Substring(checkproductname_number_charge.IndexOf("/") + 1).Trim();
                            sdenom = sdenom.Substring(0, sdenom.Length - 1).Trim();  //	Need to get rid of sign (+/-) in order to successfuly do type conversion 2 lines below
                            if (snum.StartsWith("0")) correctNumberfromString = false;
                            if (sdenom.StartsWith("0")) correctNumberfromString = false;
                            if (!correctNumberfromString)
                            {
                                MessageBox.Show("Charge information in name cannot have leading zeros.\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                txtbxProductName.Focus();
                                return;
                            }
                            num = Convert.ToInt16(snum);		//	convert can cause error even if it is "+/3"
                            denom = Convert.ToInt16(sdenom);
                            if (snum == "" || sdenom == "")
                            {
                                correctNumberfromString = false;
                                MessageBox.Show("Charge information in name must be a valid number or fraction.\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                txtbxProductName.Focus();
                                return;
                            }
                            // Rejects forms such as (2/1+) that equal a whole number, and (3/3+).
                            if (denom == 1 || num == denom)
                            {
                                correctNumberfromString = false;
                                MessageBox.Show("Charge information in name must be a valid number or fraction.\r\nCannot have it divide by one.\r\nCannot have numerator = denominator.\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                txtbxProductName.Focus();
                                return;
                            }
                            if (correctNumberfromString) { double dval = ((Double)(num)) / ((Double)(denom)); }	//	check number 2+/3 for ability to be converted to decimal number.
                        }
                        else
                        {
                            // Whole-number charges: "+", "-" and "0" pass as they are. Anything
                            // else must end with one sign, not start with one, not be 1± or 0±,
                            // and what remains must parse as Int16. So (2-) passes, while (++),
                            // (1+), (0-) and (x+) are refused.
                            if (!productNameFromSelectList && checkproductname_number_charge != "+" && checkproductname_number_charge != "-" && checkproductname_number_charge != "0")
                            {
                                if (checkproductname_number_charge.Substring(checkproductname_number_charge.Length - 1) != "+" && checkproductname_number_charge.Substring(checkproductname_number_charge.Length - 1) != "-")
                                {
                                    correctNumberfromString = false;
                                    MessageBox.Show("Charge must end with the sign + or - or 0.\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    txtbxProductName.Focus();
                                    return;
                                }
                                if (checkproductname_number_charge == "1+" || checkproductname_number_charge =="1-")
                                {
                                    correctNumberfromString = false;
                                    MessageBox.Show("Charge can be (+) or (-) but not (1+) or (1-).\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    txtbxProductName.Focus();
                                    return;

                                }
                                if (checkproductname_number_charge == "0+" || checkproductname_number_charge =="0-")
                                {
                                    correctNumberfromString = false;
                                    MessageBox.Show("Charge can be (0) but not (0+) or (0-).\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    txtbxProductName.Focus();
                                    return;
                                }
                                if (checkproductname_number_charge.StartsWith("-") || checkproductname_number_charge.StartsWith("+"))
                                {
                                    correctNumberfromString = false;
                                    MessageBox.Show("Charge cannot appear twice.\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    txtbxProductName.Focus();
                                    return;
                                }

                                // After the sign is removed, "12-" leaves "12", which must fit in
                                // Int16 or the catch below reports it.
                                checkproductname_number_charge = checkproductname_number_charge.Remove(checkproductname_number_charge.Length - 1);    // removing the + or - from back of number charge
                                Int16 val = Convert.ToInt16(checkproductname_number_charge);			//	Check number charge for ability to be converted to integer|
                            }
                        }
                    }
                    catch
                    {
                        correctNumberfromString = false;
                        MessageBox.Show("Charge information must be added at the end of the name and it must be a valid number or fraction.\r\nPlease try again.", "Name(##) not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        txtbxProductName.Focus();
                        return;
                    }
                }
            }
            if (checkproductname.Contains(" "))	//	type my name like this, 	like this  , this, and this   won't be good since it is used to call up other pK compositions
            {
                MessageBox.Show("No empty spaces allowed in species name.\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxProductName.Focus();
                return;
            }
            if (checkproductname.Contains(";"))
            {
                MessageBox.Show("Name cannot contain any semicolons (;).\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxProductName.Focus();
                return;
            }

            // checkproductname_beginning is the first character, taken before the suffix checks.
            if (checkproductname_beginning == "+" || checkproductname_beginning == "-" || checkproductname_beginning == "." || checkproductname_beginning == ",")
            {
                MessageBox.Show("Name cannot start with period (.), comma (,), plus (+), or minus (-).\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxProductName.Focus();
                return;
            }
            // Set earlier when the first character alone parses as a number, so "2Na(+)" is
            // refused here.
            if (namecanstartwithnumber)
            {
                MessageBox.Show("Name cannot start with a number.\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxProductName.Focus();
                return;
            }
            if (!correctencoding)	//	This happens any time the name does not end with (s) or (ℓ) or (g).  These are three types of names outside of the database.
            {
                MessageBox.Show("Name must end with a proper description of its charge.\r\nPlease try again.", "Name is not valid", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtbxProductName.Focus();
                return;
            }

            // Only a fully valid name reveals the extra fields; every early return above leaves
            // them as they were.
            txtbxProductName.BackColor = System.Drawing.Color.White;		//	Change color back to default from white
            txtBxFormulaWeight.Show();
            labelFW.Show();
            txtbxProductNameAlternate.Show();
            labelAltName.Show();

        }
        #endregion

        /// <summary>
        /// Shared CheckedChanged handler for all four reaction-type radio buttons, so it runs for
        /// the button being cleared as well as the one being set. Each run lays out for whichever
        /// button is checked at that moment. Redox shows the Eh°/pe° pair, n and the couple name,
        /// relabels the pK box and switches to dropdown mode. Every branch hides the weight and
        /// alternate name fields when no new name is typed, then redraws the equation.
        /// </summary>
        private void rdBtnPpt_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBtnPpt.Checked)
            {
                lblpK.Text = "pKso =";
                txtbxpK.Enabled = true;
                lblpK.ForeColor = System.Drawing.Color.Black;
                lblpK.Location = new System.Drawing.Point(106, 402);
                lblpe.Hide();
                txtbxpe.Hide();
                lblNvalue.Hide();
                txtBxNvalue.Hide();
                labelRedoxCoupleName.Hide();
                txtBxRedoxCoupleName.Hide();
                if (txtbxProductName.Text.Trim().Length == 0)
                {
                    txtBxFormulaWeight.Hide();
                    labelFW.Hide();
                    txtbxProductNameAlternate.Hide();
                    labelAltName.Hide();                    
                }
                panelpeSelection.Hide();
            }
            else if (rdBtnGasPhase.Checked)
            {
                lblpK.Text = "pKH = ";
                txtbxpK.Enabled = true;
                lblpK.ForeColor = System.Drawing.Color.Black;
                lblpK.Location = new System.Drawing.Point(112, 402);
                lblpe.Hide();
                txtbxpe.Hide();
                lblNvalue.Hide();
                txtBxNvalue.Hide();
                labelRedoxCoupleName.Hide();
                txtBxRedoxCoupleName.Hide();
                if (txtbxProductName.Text.Trim().Length == 0)
                {
                    txtBxFormulaWeight.Hide();
                    labelFW.Hide();
                    txtbxProductNameAlternate.Hide();
                    labelAltName.Hide();
                }
                panelpeSelection.Hide();
            }
            else if (rdBtnRedox.Checked)
            {
                // In redox mode txtbxpK takes the Eh° value in volts.
                lblpK.Text = "Eh°" +" (volts) =";
                lblpK.Location = new System.Drawing.Point(64, 402);
                lblpe.Show();
                txtbxpe.Show();
                lblNvalue.Show();
                txtBxNvalue.Show();
                labelRedoxCoupleName.Show();
                txtBxRedoxCoupleName.Show();
                if (txtbxProductName.Text.Trim().Length == 0)
                {
                    txtBxFormulaWeight.Hide();
                    labelFW.Hide();
                    txtbxProductNameAlternate.Hide();
                    labelAltName.Hide();
                }
                radioBtnSelectSpecies.Checked = true;
                panelpeSelection.Show();
                // The boxes are enabled to match the recording-mode radio button already set,
                // without waiting for its own CheckedChanged.
                if (rdBtnUseEhValues.Checked)
                {
                    txtbxpK.Enabled = true;
                    txtbxpe.Enabled = false;
                    lblpK.ForeColor = System.Drawing.Color.Black;
                    lblpe.ForeColor = System.Drawing.Color.Gray;
                }
                else if (rdBtnUsepeValues.Checked)
                {
                    txtbxpK.Enabled = false;
                    txtbxpe.Enabled = true;
                    lblpe.ForeColor = System.Drawing.Color.Black;
                    lblpK.ForeColor = System.Drawing.Color.Gray;
                }
            }
            else
            {
                lblpK.Text = "pK =";
                txtbxpK.Enabled = true;
                lblpK.ForeColor = System.Drawing.Color.Black;
                lblpK.Location = new System.Drawing.Point(125, 402);
                lblpe.Hide();
                txtbxpe.Hide();
                lblNvalue.Hide();
                txtBxNvalue.Hide();
                labelRedoxCoupleName.Hide();
                txtBxRedoxCoupleName.Hide();
                if (txtbxProductName.Text.Trim().Length == 0)
                {
                    txtBxFormulaWeight.Hide();
                    labelFW.Hide();
                    txtbxProductNameAlternate.Hide();
                    labelAltName.Hide();
                }
                panelpeSelection.Hide();
            }
            showReactionText();
            // Returning focus to a non-empty name box makes its Leave handler run again when the
            // user moves on, so the name is rechecked against the new type.
            if (txtbxProductName.Text.Trim().Length > 0)
            {
                txtbxProductName.Focus();
            }
        }

        /// <summary>
        /// Any change of dropdown selection, including SelectedIndex changes made in code, switches
        /// to existing-species mode.
        /// </summary>
        private void cmbBxSelectIon_SelectedValueChanged(object sender, EventArgs e)
        {
            radioBtnSelectSpecies.Checked = true;
        }

        #region reaction addition and deletion
        /// <summary>
        /// Adds the chosen species as a reactant with the current stoichiometry. In dropdown mode
        /// it refuses items already marked '(in use)' and a second H(+)/OH(-), then marks the item.
        /// In new-species mode it allows one new name and refuses names already in the dropdown or
        /// in slot 3 of any database row. An accepted name is inserted at index 0 of both parallel
        /// lists with the mark attached, and showReactionText then refreshes the display and flags.
        /// </summary>
        private void btnAddIonAsReactant_Click(object sender, EventArgs e)
        {
      
            string IonSpeciesSelected = cmbBxSelectIon.Text.ToString();
            string IonStoichiomentry = txtbxStoichiometry.Text.ToString();
            int inUseItem = cmbBxSelectIon.SelectedIndex;
            string workingInUse = "";
            string saveToArray = "";
            bool nxtToTopArrayCheck = false;
            if (radioBtnSelectSpecies.Checked)
            {
                // Items already in the reaction carry the suffix, so picking one again is refused
                // here.
                if (IonSpeciesSelected.Contains(" (in use)"))
                {
                    MessageBox.Show("This ion is already present in this reaction equation.\r\nIt cannot be added twice.\r\nPlease try again.", "Already added.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // rxnHasH_OH comes from the last showReactionText, so once either ion is present
                // neither can be added again from the dropdown.
                if (rxnHasH_OH)
                {
                    if (IonSpeciesSelected == "H(+)" || IonSpeciesSelected == "OH(-)")
                    {
                        MessageBox.Show("Cannot have H(+) and OH(-) used together in a reaction.\r\nPlease try again.", "Already added.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
                // An inUseItem of -1 (nothing selected) makes the helper return without marking
                // anything.
                editcmbSelectedIonMenu(inUseItem,true);
            }
            else if (radioBtnNewSpecies.Checked)
            {
                // Only one typed species per reaction; further species must come from the
                // dropdown.
                if (oneNewSpeciesAdded)
                {
                    MessageBox.Show("Only one new species name can be added per reaction added.\r\nIf you need more components, please add them to the \"List of Ions Present\" window (step 1 of main control center).\r\nPlease try again.", "Too many new species.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                IonSpeciesSelected = txtbxProductName.Text.Trim();
                // Two spaces precede '(in use)', matching editcmbSelectedIonMenu; the ' (in use)'
                // tests elsewhere still match because they look for one space.
                saveToArray = IonSpeciesSelected + "  (in use)";
                if (IonSpeciesSelected.Trim() == "")
                {
                    MessageBox.Show("A valid species name must be entered.\r\nPlease try again.", "Incorrect name.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                for (Int32 i = 0; i < cmbBxSelectIon.Items.Count; i++)
                {
                    workingInUse = cmbBxSelectIon.Items[i].ToString();
                    if (workingInUse == saveToArray)       // Actually, since textbox input was gien + nd this is not present, this will never execute
                    {
                        cmbBxSelectIon.SelectedIndex = i;
                        txtbxProductName.Focus();
                        MessageBox.Show("This species name already exists in the dropdown menu of species.\r\nIt is also already in use.\r\nIt cannot be added twice.\r\nPlease try again.", "Incorrect selection.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    if (workingInUse == IonSpeciesSelected)
                    {
                        cmbBxSelectIon.SelectedIndex = i;
                        txtbxProductName.Focus();
                        MessageBox.Show("This species name already exists in the dropdown menu of species.\r\nIt cannot be added as a \"new species\".\r\nPlease try again.", "Incorrect selection.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
                // Slot 3 of each database row is its species name, so a typed name cannot repeat
                // one already in the database.
                for (Int32 i = 0; i < SelectFile.dbuserdefined.Count; i++)
                {
                    if (((List<String>)SelectFile.dbuserdefined[i])[3].Trim() == IonSpeciesSelected)
                    {
                        txtbxProductName.Focus();
                        MessageBox.Show("This species name already exists in the database.\r\nIt cannot be added as a \"new species\".\r\nPlease try again.", "Incorrect selection.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }

                // Inserting at 0 in both lists keeps them aligned and puts the new species first;
                // the delete handler relies on that index.
                comboboxSpecieslist.Insert(0, IonSpeciesSelected);
                cmbBxSelectIon.Items.Insert(0, saveToArray);
                cmbBxSelectIon.Refresh();
                cmbBxSelectIon.SelectedIndex = 0;
                oneNewSpeciesAdded = true;
                nxtToTopArrayCheck = true;
            }

            // A new species goes to the front of reactionDatalist and an existing one to the end;
            // with an empty list both give the same result.
            if (!nxtToTopArrayCheck || reactionDatalist.Count == 0)
            {
                reactionDatalist.Add(IonSpeciesSelected);
                reactionDatalist.Add(IonStoichiomentry);
            }                                               //  You always want to insert to the second item of the array the new Rate constant that associates with it
            else                                            // Keep 1st item to  be the rate contant value .. to keep things easy
            {
                reactionDatalist.Insert(0, IonSpeciesSelected);
                reactionDatalist.Insert(1, IonStoichiomentry);
            }
            showReactionText();
        }

        /// <summary>
        /// Same as btnAddIonAsReactant_Click, except the stoichiometry is stored with a leading
        /// '-', which showReactionText reads as the product side.
        /// </summary>
        private void btnAddIonAsProduct_Click(object sender, EventArgs e)
        {
            string IonSpeciesSelected = cmbBxSelectIon.Text.ToString();
            string IonStoichiomentry = txtbxStoichiometry.Text.ToString();
            int inUseItem = cmbBxSelectIon.SelectedIndex;
            string workingInUse = "";
            string saveToArray = "";
            bool nxtToTopArrayCheck = false;
            if (radioBtnSelectSpecies.Checked)
            {
                if (IonSpeciesSelected.Contains(" (in use)"))
                {
                    MessageBox.Show("This ion is already present in this reaction equation.\r\nIt cannot be added twice.\r\nPlease try again.", "Already added.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                if (rxnHasH_OH)
                {
                    if (IonSpeciesSelected == "H(+)" || IonSpeciesSelected == "OH(-)")
                    {
                        MessageBox.Show("Cannot have H(+) and OH(-) used together in a reaction.\r\nPlease try again.", "Already added.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
                editcmbSelectedIonMenu(inUseItem, true);
            }
            else if (radioBtnNewSpecies.Checked)
            {
                if (oneNewSpeciesAdded)
                {
                    MessageBox.Show("Only one new species name can be added per reaction added.\r\nIf you need more components, please add them to the \"List of Ions Present\" window (step 1 of main control center).\r\nPlease try again.", "Too many new species.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                IonSpeciesSelected = txtbxProductName.Text.Trim();
                saveToArray = IonSpeciesSelected + "  (in use)";
                if (IonSpeciesSelected.Trim() == "")
                {
                    MessageBox.Show("A valid species name must be entered.\r\nPlease try again.", "Incorrect name.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                for (Int32 i = 0; i < cmbBxSelectIon.Items.Count; i++)
                {
                    workingInUse = cmbBxSelectIon.Items[i].ToString();
                    if (workingInUse == saveToArray)       // Actually, since textbox input was gien + nd this is not present, this will never execute
                    {
                        cmbBxSelectIon.SelectedIndex = i;
                        txtbxProductName.Focus();
                        MessageBox.Show("This species name already exists in the dropdown menu of species.\r\nIt is also already in use.\r\nIt cannot be added twice.\r\nPlease try again.", "Incorrect selection.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    if (workingInUse == IonSpeciesSelected)
                    {
                        cmbBxSelectIon.SelectedIndex = i;
                        txtbxProductName.Focus();
                        MessageBox.Show("This species name already exists in the dropdown menu of species.\r\nIt cannot be added as a \"new species\".\r\nPlease try again.", "Incorrect selection.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
                for (Int32 i = 0; i < SelectFile.dbuserdefined.Count; i++)
                {
                    if (((List<String>)SelectFile.dbuserdefined[i])[3].Trim() == IonSpeciesSelected)
                    {
                        txtbxProductName.Focus();
                        MessageBox.Show("This species name already exists in the database.\r\nIt cannot be added as a \"new species\".\r\nPlease try again.", "Incorrect selection.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }

                comboboxSpecieslist.Insert(0, IonSpeciesSelected);
                cmbBxSelectIon.Items.Insert(0, saveToArray);
                cmbBxSelectIon.Refresh();
                cmbBxSelectIon.SelectedIndex = 0;
                oneNewSpeciesAdded = true;
                nxtToTopArrayCheck = true;
            }

            IonStoichiomentry = '-' + IonStoichiomentry;		//	I insert it now and not sooner, so that it keeps as nice record of whats in use and not in use in ddbx
            if (!nxtToTopArrayCheck || reactionDatalist.Count == 0)
            {
                reactionDatalist.Add(IonSpeciesSelected);
                reactionDatalist.Add(IonStoichiomentry);
            }                                               //  You always want to insert to the second item of the array the new Rate constant that associates with it
            else
            {                          						// Keep 1st item to  be the rate contant value .. to keep things easy
                reactionDatalist.Insert(0, IonSpeciesSelected);
                reactionDatalist.Insert(1, IonStoichiomentry);
            }
            showReactionText();
        }

        /// <summary>
        /// Removes a species only when it is picked in the dropdown with an '(in use)' mark. The
        /// mark is cleared, the matching pair is removed from reactionDatalist, and the display is
        /// redrawn. If the picked item is index 0 while a new species is present, that entry is the
        /// new species: it is dropped from both parallel lists, which allows another new name.
        /// </summary>
        private void btnDeleteIonFromReaction_Click(object sender, EventArgs e)
        {
            string IonSpeciesSelected = "";
            Int32 inUseItem = 0;
            if (radioBtnNewSpecies.Checked)
            {
                MessageBox.Show("To delete an ion from the reaction equation, you must select it from the drop down menu.\r\nPlease try again.", "Incorrect selection.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (radioBtnSelectSpecies.Checked)
            {
                IonSpeciesSelected = cmbBxSelectIon.Text.ToString();
                if (IonSpeciesSelected.Contains(" (in use)"))
                {
                    inUseItem = cmbBxSelectIon.SelectedIndex;
                    // Strips the suffix, so "Fe(2+)  (in use)" becomes "Fe(2+)", the name stored
                    // in reactionDatalist.
                    IonSpeciesSelected = IonSpeciesSelected.Substring(0, IonSpeciesSelected.IndexOf("(in use)")).Trim();
                    editcmbSelectedIonMenu(inUseItem, false);
                    // Index 0 is the new species only while oneNewSpeciesAdded is true, because a
                    // new species is always inserted there.
                    if (oneNewSpeciesAdded && inUseItem == 0) //  must be the "1st item"
                    {
                        comboboxSpecieslist.RemoveAt(0);
                        cmbBxSelectIon.Items.RemoveAt(0);
                        cmbBxSelectIon.Refresh();
                        cmbBxSelectIon.SelectedIndex = 0;
                        oneNewSpeciesAdded = false;
                    }
                }
                else
                {
                    return;
                }
            }
            // A step of 2 visits only names. The two RemoveAt calls at the same index delete the
            // name and then its stoichiometry, which shifts into that index.
            for (Int32 i = 0; i < reactionDatalist.Count - 1; i += 2)	// Need to remmemder to make sure you add and substact 2 from the count of equationDatalist
            {
                if (reactionDatalist[i] == IonSpeciesSelected)
                {
                    reactionDatalist.RemoveAt(i);
                    reactionDatalist.RemoveAt(i);
                    showReactionText();
                    return;
                }
            }

        }
        #endregion
        #region Ancillary functions that involve reactions added or subtracted from arrays
        /// <summary>
        /// Rebuilds the dropdown so the item at inUseItem gains or loses its '(in use)' mark while
        /// the others keep theirs. It records a 1/0 flag per current item, sets the flag at
        /// inUseItem from addInUse, then re-adds every name from comboboxSpecieslist with "  (in
        /// use)" where flagged. It relies on comboboxSpecieslist matching Items in count and order.
        /// Restoring the selection to inUseItem raises SelectedValueChanged.
        /// </summary>
        private void editcmbSelectedIonMenu(Int32 inUseItem, bool addInUse)
        {
            if (inUseItem < 0)
                return;

            List<Int32> holdList = new List<Int32>();
            holdList.Clear();
            string addition = "";
            for (Int32 i = 0; i < cmbBxSelectIon.Items.Count; i++)
            {
                addition = cmbBxSelectIon.Items[i].ToString();
                if (addition.Contains(" (in use)"))
                {
                    holdList.Add(1);
                }
                else
                {
                    holdList.Add(0);
                }
            }
            if (addInUse)
            {
                holdList[inUseItem] = 1;
            }
            else
            {
                holdList[inUseItem] = 0;
            }

            // Items are cleared and re-added so every item's text is rebuilt from its flag.
            cmbBxSelectIon.Items.Clear();
            for (Int32 j = 0; j < comboboxSpecieslist.Count; j++)
            {
                addition = comboboxSpecieslist[j];
                if (holdList[j] == 1)
                {
                    addition += "  (in use)";
                }
                cmbBxSelectIon.Items.Add(addition);
            }
            cmbBxSelectIon.Refresh();
            cmbBxSelectIon.SelectedIndex = inUseItem;
        }

        /// <summary>
        /// Redraws the equation from reactionDatalist and recomputes rxnHasH_OH, both species
        /// counters and rxnLooksCompleted. A pair goes to the reactant side, or to the product side
        /// with the sign dropped if its stoichiometry contains '-'; a coefficient of "1" is not
        /// printed. Redox adds an e(-) term from the n box. Example: pairs Fe(3+)/"1" and
        /// Fe(2+)/"-1" with n = 1 give "Fe(3+) + e(-) ⇌ Fe(2+)", both counters at 1, and the
        /// reaction marked complete.
        /// </summary>
        private void showReactionText()
        {
            // An empty reaction resets every derived flag, so btnDone_Click refuses it.
            if (reactionDatalist.Count == 0)
            {
                lblReactionDisplay.Text = "No reaction entered.";
                rxnHasH_OH = false;
                speciesNewRedoxAddedreactant = 0;
                speciesNewRedoxAddedproduct = 0;
                rxnLooksCompleted = false;
                return;
            }
            Int32 ln1 = 0;
            Int32 ln2 = 0;
            string ionSpec = "";
            string ionMult = "";
            string write1 = "";
            string write2 = "";
            bool writeforreact = true;
            rxnHasH_OH = false;
            speciesNewRedoxAddedreactant = 0;
            speciesNewRedoxAddedproduct = 0;

            // Only even indices start a pair; the loop bound stops before a trailing unpaired
            // entry.
            for (Int32 i = 0; i < (reactionDatalist.Count - 1); i++)
            {
                if ((i % 2) == 0)
                {
                    ionSpec = reactionDatalist[i].ToString();
                    ionMult = reactionDatalist[i + 1].ToString();
                    if (ionSpec == "H(+)" || ionSpec == "OH(-)")
                    {
                        rxnHasH_OH = true;
                    }
                    // A '-' anywhere in the stoichiometry text, not a numeric test, decides the
                    // side.
                    if (ionMult.Contains("-"))
                    {
                        writeforreact = false;
                    }
                    else
                    {
                        writeforreact = true;
                    }
                    if (!writeforreact)
                    {
                        ionMult = ionMult.Replace("-", "");
                    }
                    Int32 preLength = 0;
                    // preLength estimates the printed width this term adds: 3 for the ' + ' joiner
                    // when the side already has a term, plus the coefficient length unless the
                    // coefficient is 1.
                    if ((writeforreact && write1.Length > 0) || (!writeforreact) && write2.Length > 0)
                    {
                        preLength = 3;		//	Plus Sign (+) has space before and after
                    }
                    if (ionMult != "1")
                    {
                        preLength += ionMult.Length;
                    }
                    else
                    {
                        ionMult = "";
                    }

                    if (writeforreact)
                    {
                        // The width check runs before the term is added, so a line can run past 40
                        // characters by one term. Product continuation lines get an 8-space
                        // indent, which is counted into ln2.
                        if (ln1 > 40)
                        {
                            write1 += "\r\n";
                            ln1 = 0;
                        }
                        if (write1.Length > 0)
                        {
                            write1 += " + ";
                        }
                        write1 += ionMult + ionSpec;
                        ln1 += preLength + ionSpec.Length;
                        if (ionSpec != "H2O(0)" && ionSpec != "H(+)" && ionSpec != "OH(-)" && ionSpec != "e(-)")
                        {
                            speciesNewRedoxAddedreactant++;
                        }
                    }
                    else
                    {
                        if (ln2 > 40)
                        {
                            write2 += "\r\n        ";
                            ln2 = 8;
                        }
                        if (write2.Length > 0)
                        {
                            write2 += " + ";
                        }
                        write2 += ionMult + ionSpec;
                        ln2 += preLength + ionSpec.Length;
                        if (ionSpec != "H2O(0)" && ionSpec != "H(+)" && ionSpec != "OH(-)" && ionSpec != "e(-)")
                        {
                            speciesNewRedoxAddedproduct++;
                        }
                    }
                }
            }
            if (rdBtnRedox.Checked)
            {
                ionSpec = txtBxNvalue.Text;
                // An n of "1" prints a bare e(-) on the reactant side and a leading '-' moves the
                // term to the product side. Any other n prints as a coefficient on the reactant
                // side, e.g. n "2" adds " + 2e(-)".
                if (ionSpec == "1")
                {
                    write1 += " + e(-)";
                }
                else if (ionSpec.Contains("-"))
                {
                    if (ionSpec == "-1")
                    {
                        write2 += " + e(-)";
                    }
                    else
                    {
                        ionSpec.Replace("-", "");
                        write2 += " + " + ionSpec + "e(-)";
                    }
                }
                else
                {
                    write1 += " + " + ionSpec + "e(-)";
                }
            }
            // The equation is split before ⇌ when the reactant side is over 25 characters or the
            // one-line form would exceed 40.
            if (write1.Length > 25 || (write1 +" ⇌ " + write2).Length >40 )
            {
                lblReactionDisplay.Text = write1 + "\r\n     ⇌ " + write2;
            }
            else
            {
                lblReactionDisplay.Text = write1 + " ⇌ " + write2;
            }
            // Complete here means only that both sides have text; the redox e(-) term counts
            // toward its side.
            if (write1.Length > 0 && write2.Length > 0)
            {
                rxnLooksCompleted = true;
            }
            else
            {
                rxnLooksCompleted = false;
            }
        }
        #endregion

        /// <summary>
        /// Eh mode: only the pK box, labelled Eh° in redox mode, accepts input. The pe° box is
        /// disabled and filled by the conversion in txtbxpK_Leave.
        /// </summary>
        private void rdBtnUseEhValues_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBtnUseEhValues.Checked)
            {
                txtbxpK.Enabled = true;
                txtbxpe.Enabled = false;
                lblpK.ForeColor = System.Drawing.Color.Black;
                lblpe.ForeColor = System.Drawing.Color.Gray;
                txtbxpK.SelectionStart = 0;
                txtbxpK.Focus();
            }
        }

        /// <summary>
        /// pe mode: the reverse. txtbxpK is filled by txtbxpe_Leave, and btnDone_Click saves the
        /// pe° text.
        /// </summary>
        private void rdBtnUsepeValues_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBtnUsepeValues.Checked)
            {
                txtbxpK.Enabled = false;
                txtbxpe.Enabled = true;
                lblpK.ForeColor = System.Drawing.Color.Gray;
                lblpe.ForeColor = System.Drawing.Color.Black;
                txtbxpe.SelectionStart = 0;
                txtbxpe.Focus();
            }
        }

        private void txtBxRedoxCoupleName_Enter(object sender, EventArgs e)
        {
            txtBxRedoxCoupleName.BackColor = System.Drawing.Color.LightBlue;
        }

        /// <summary>
        /// Refuses a couple name already used by a row of DatabaseReview.userdefineddbTemp whose
        /// slot 1 keyword is Eh°:= or pe°:=, comparing it with the token after that row's
        /// coupleName:=. The box is trimmed first, so this comparison and btnDone_Click both see
        /// the trimmed text.
        /// </summary>
        private void txtBxRedoxCoupleName_Leave(object sender, EventArgs e)
        {
            if (btnCancel.Focused)
            {
                txtBxRedoxCoupleName.BackColor = System.Drawing.Color.White;
                return;
            }
            if (txtBxRedoxCoupleName.Text.Contains(";") && !btnCancel.Focused)
            {
                MessageBox.Show("Name cannot include semicolons (;).\r\nPlease try again.", "Name is not valid.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxRedoxCoupleName.Focus();
                return;
            }
            bool redoxCoupleNameisGood = true;
            string thisToken = "";
            string thisKeyword = "";
            string gv = txtBxRedoxCoupleName.Text.Trim();
            txtBxRedoxCoupleName.Text = gv;
            // Each userdefineddbTemp row is a list of tokens whose slot 1 is the keyword, the same
            // place btnDone_Click writes it.
            for (Int32 ij = 0; ij < DatabaseReview.userdefineddbTemp.Count; ij++)
            {
                thisKeyword = ((List<String>)DatabaseReview.userdefineddbTemp[ij])[1];
                if (thisKeyword == "Eh°:=" || thisKeyword == "pe°:=")
                {
                    for (Int32 ik = 0; ik < ((List<String>)DatabaseReview.userdefineddbTemp[ij]).Count; ik++)
                    {
                        thisToken = ((List<String>)DatabaseReview.userdefineddbTemp[ij])[ik];
                        if (thisToken == "coupleName:=")
                        {
                            thisToken = ((List<String>)DatabaseReview.userdefineddbTemp[ij])[ik + 1];
                            break;
                        }
                    }
                    // Exact, case-sensitive comparison, so names differing only in case pass.
                    if (thisToken == gv)
                    {
                        redoxCoupleNameisGood = false;
                        break;
                    }
                }
            }
            if (!redoxCoupleNameisGood)
            {
                MessageBox.Show("This redox couple name already exists.\r\nPlease try another name.", "Name is already taken.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxRedoxCoupleName.Focus();
                return;
            }
            txtBxRedoxCoupleName.BackColor = System.Drawing.Color.White;		//	Change color back to default from white			
        }

        /// <summary>
        /// Stores the maximize flag and, when not maximized, the current width and height in the
        /// slots Load reads. A maximized close leaves the previous restored size in place.
        /// </summary>
        private void DatabaseReviewAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WindowState.ToString() == "Maximized")
            {
                ((List<int>)Program.lastWindowSize[8])[0] = 1;
            }
            else
            {
                ((List<int>)Program.lastWindowSize[8])[0] = 0;
                ((List<int>)Program.lastWindowSize[8])[1] = this.Width;
                ((List<int>)Program.lastWindowSize[8])[2] = this.Height;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Container for designer components such as toolTip1; disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It creates all controls, sets the starting values ("0" for pK, pe
        /// and dH, "25" for T, "1" for stoichiometry and n, "user defined db" for the reference,
        /// aqueous type and pe recording checked) and wires the handlers. The four reaction-type
        /// buttons share rdBtnPpt_CheckedChanged, and most input boxes share gotoNext_By for the
        /// Enter key. The dropdown uses DropDownList style, so its text is always one of its items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseReviewAdd));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.lblReactionDisplay = new System.Windows.Forms.Label();
            this.txtBxReference = new System.Windows.Forms.TextBox();
            this.lblReference = new System.Windows.Forms.Label();
            this.txtbxdH = new System.Windows.Forms.TextBox();
            this.lbldH = new System.Windows.Forms.Label();
            this.txtbxpK = new System.Windows.Forms.TextBox();
            this.lbladdnewRxn = new System.Windows.Forms.Label();
            this.btnDeleteIonFromReaction = new System.Windows.Forms.Button();
            this.txtbxStoichiometry = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnAddIonAsProduct = new System.Windows.Forms.Button();
            this.btnAddIonAsReactant = new System.Windows.Forms.Button();
            this.cmbBxSelectIon = new System.Windows.Forms.ComboBox();
            this.txtbxProductName = new System.Windows.Forms.TextBox();
            this.radioBtnNewSpecies = new System.Windows.Forms.RadioButton();
            this.radioBtnSelectSpecies = new System.Windows.Forms.RadioButton();
            this.lblLimitations = new System.Windows.Forms.Label();
            this.gpBxReactionType = new System.Windows.Forms.GroupBox();
            this.rdBtnPpt = new System.Windows.Forms.RadioButton();
            this.rdBtnRedox = new System.Windows.Forms.RadioButton();
            this.rdBtnGasPhase = new System.Windows.Forms.RadioButton();
            this.rdBtnAqueous = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labelAltName = new System.Windows.Forms.Label();
            this.txtbxProductNameAlternate = new System.Windows.Forms.TextBox();
            this.labelFW = new System.Windows.Forms.Label();
            this.txtBxFormulaWeight = new System.Windows.Forms.TextBox();
            this.txtBxNvalue = new System.Windows.Forms.TextBox();
            this.lblNvalue = new System.Windows.Forms.Label();
            this.rdBtnUsepeValues = new System.Windows.Forms.RadioButton();
            this.labelRedoxCoupleName = new System.Windows.Forms.Label();
            this.txtBxRedoxCoupleName = new System.Windows.Forms.TextBox();
            this.txtbxT_C = new System.Windows.Forms.TextBox();
            this.lblT_C = new System.Windows.Forms.Label();
            this.txtbxpe = new System.Windows.Forms.TextBox();
            this.lblpe = new System.Windows.Forms.Label();
            this.panelpeSelection = new System.Windows.Forms.Panel();
            this.rdBtnUseEhValues = new System.Windows.Forms.RadioButton();
            this.lblpK = new System.Windows.Forms.Label();
            this.gpBxReactionType.SuspendLayout();
            this.panelpeSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.FlatAppearance.BorderSize = 2;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(713, 10);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5, 5, 12, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(162, 50);
            this.btnCancel.TabIndex = 42;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "(X) CANCEL:\r\nignore + exit";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDone
            // 
            this.btnDone.AutoSize = true;
            this.btnDone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnDone.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDone.FlatAppearance.BorderSize = 2;
            this.btnDone.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnDone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnDone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Location = new System.Drawing.Point(394, 10);
            this.btnDone.Margin = new System.Windows.Forms.Padding(2, 2, 2, 25);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(162, 50);
            this.btnDone.TabIndex = 41;
            this.btnDone.TabStop = false;
            this.btnDone.Text = "DONE:\r\nadd + exit";
            this.btnDone.UseVisualStyleBackColor = false;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // lblReactionDisplay
            // 
            this.lblReactionDisplay.AutoSize = true;
            this.lblReactionDisplay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReactionDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReactionDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblReactionDisplay.Location = new System.Drawing.Point(235, 98);
            this.lblReactionDisplay.Name = "lblReactionDisplay";
            this.lblReactionDisplay.Size = new System.Drawing.Size(399, 89);
            this.lblReactionDisplay.TabIndex = 35;
            this.lblReactionDisplay.Text = "No reaction entered.\r\nUse buttons and textboxes below\r\n       to create a new reaction.";
            // 
            // txtBxReference
            // 
            this.txtBxReference.AllowDrop = true;
            this.txtBxReference.BackColor = System.Drawing.Color.White;
            this.txtBxReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxReference.ForeColor = System.Drawing.Color.Black;
            this.txtBxReference.Location = new System.Drawing.Point(127, 485);
            this.txtBxReference.MaxLength = 90;
            this.txtBxReference.Name = "txtBxReference";
            this.txtBxReference.Size = new System.Drawing.Size(748, 26);
            this.txtBxReference.TabIndex = 33;
            this.txtBxReference.Text = "user defined db";
            this.txtBxReference.Enter += new System.EventHandler(this.txtBxReference_Enter);
            this.txtBxReference.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtBxReference.Leave += new System.EventHandler(this.txtBxReference_Leave);
            // 
            // lblReference
            // 
            this.lblReference.AutoSize = true;
            this.lblReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReference.Location = new System.Drawing.Point(6, 488);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(113, 20);
            this.lblReference.TabIndex = 40;
            this.lblReference.Text = "Reference = ";
            // 
            // txtbxdH
            // 
            this.txtbxdH.AllowDrop = true;
            this.txtbxdH.BackColor = System.Drawing.Color.White;
            this.txtbxdH.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbxdH.ForeColor = System.Drawing.Color.Black;
            this.txtbxdH.Location = new System.Drawing.Point(175, 437);
            this.txtbxdH.MaxLength = 25;
            this.txtbxdH.Name = "txtbxdH";
            this.txtbxdH.Size = new System.Drawing.Size(115, 26);
            this.txtbxdH.TabIndex = 32;
            this.txtbxdH.Text = "0";
            this.txtbxdH.Enter += new System.EventHandler(this.txtbxdH_Enter);
            this.txtbxdH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtbxdH.Leave += new System.EventHandler(this.txtbxdH_Leave);
            // 
            // lbldH
            // 
            this.lbldH.AutoSize = true;
            this.lbldH.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldH.Location = new System.Drawing.Point(6, 440);
            this.lbldH.Name = "lbldH";
            this.lbldH.Size = new System.Drawing.Size(163, 20);
            this.lbldH.TabIndex = 38;
            this.lbldH.Text = "dH° (kJ / mol / °K) =";
            // 
            // txtbxpK
            // 
            this.txtbxpK.AllowDrop = true;
            this.txtbxpK.BackColor = System.Drawing.Color.White;
            this.txtbxpK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbxpK.ForeColor = System.Drawing.Color.Black;
            this.txtbxpK.Location = new System.Drawing.Point(175, 399);
            this.txtbxpK.MaxLength = 25;
            this.txtbxpK.Name = "txtbxpK";
            this.txtbxpK.Size = new System.Drawing.Size(115, 26);
            this.txtbxpK.TabIndex = 31;
            this.txtbxpK.Text = "0";
            this.txtbxpK.Enter += new System.EventHandler(this.txtbxpK_Enter);
            this.txtbxpK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtbxpK.Leave += new System.EventHandler(this.txtbxpK_Leave);
            // 
            // lbladdnewRxn
            // 
            this.lbladdnewRxn.AutoSize = true;
            this.lbladdnewRxn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbladdnewRxn.Location = new System.Drawing.Point(6, 22);
            this.lbladdnewRxn.Name = "lbladdnewRxn";
            this.lbladdnewRxn.Size = new System.Drawing.Size(207, 24);
            this.lbladdnewRxn.TabIndex = 42;
            this.lbladdnewRxn.Text = "Add a New Reaction:";
            // 
            // btnDeleteIonFromReaction
            // 
            this.btnDeleteIonFromReaction.AutoSize = true;
            this.btnDeleteIonFromReaction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnDeleteIonFromReaction.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDeleteIonFromReaction.FlatAppearance.BorderSize = 2;
            this.btnDeleteIonFromReaction.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnDeleteIonFromReaction.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnDeleteIonFromReaction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteIonFromReaction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteIonFromReaction.Location = new System.Drawing.Point(485, 312);
            this.btnDeleteIonFromReaction.Margin = new System.Windows.Forms.Padding(2, 2, 2, 10);
            this.btnDeleteIonFromReaction.Name = "btnDeleteIonFromReaction";
            this.btnDeleteIonFromReaction.Size = new System.Drawing.Size(390, 30);
            this.btnDeleteIonFromReaction.TabIndex = 13;
            this.btnDeleteIonFromReaction.TabStop = false;
            this.btnDeleteIonFromReaction.Text = "Remove this Species from this Reaction";
            this.btnDeleteIonFromReaction.UseVisualStyleBackColor = false;
            this.btnDeleteIonFromReaction.Click += new System.EventHandler(this.btnDeleteIonFromReaction_Click);
            // 
            // txtbxStoichiometry
            // 
            this.txtbxStoichiometry.AllowDrop = true;
            this.txtbxStoichiometry.BackColor = System.Drawing.Color.White;
            this.txtbxStoichiometry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbxStoichiometry.ForeColor = System.Drawing.Color.Black;
            this.txtbxStoichiometry.Location = new System.Drawing.Point(222, 365);
            this.txtbxStoichiometry.Name = "txtbxStoichiometry";
            this.txtbxStoichiometry.Size = new System.Drawing.Size(76, 21);
            this.txtbxStoichiometry.TabIndex = 3;
            this.txtbxStoichiometry.Text = "1";
            this.txtbxStoichiometry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtbxStoichiometry, resources.GetString("txtbxStoichiometry.ToolTip"));
            this.txtbxStoichiometry.TextChanged += new System.EventHandler(this.txtbxStoichiometry_TextChanged);
            this.txtbxStoichiometry.Enter += new System.EventHandler(this.txtbxStoichiometry_Enter);
            this.txtbxStoichiometry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtbxStoichiometry.Leave += new System.EventHandler(this.txtbxStoichiometry_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(100, 368);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 15);
            this.label11.TabIndex = 55;
            this.label11.Text = "Stoichiometry = ";
            // 
            // btnAddIonAsProduct
            // 
            this.btnAddIonAsProduct.AutoSize = true;
            this.btnAddIonAsProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnAddIonAsProduct.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnAddIonAsProduct.FlatAppearance.BorderSize = 2;
            this.btnAddIonAsProduct.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnAddIonAsProduct.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnAddIonAsProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddIonAsProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddIonAsProduct.Location = new System.Drawing.Point(690, 266);
            this.btnAddIonAsProduct.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddIonAsProduct.Name = "btnAddIonAsProduct";
            this.btnAddIonAsProduct.Size = new System.Drawing.Size(185, 30);
            this.btnAddIonAsProduct.TabIndex = 12;
            this.btnAddIonAsProduct.TabStop = false;
            this.btnAddIonAsProduct.Text = "Add as Product";
            this.btnAddIonAsProduct.UseVisualStyleBackColor = false;
            this.btnAddIonAsProduct.Click += new System.EventHandler(this.btnAddIonAsProduct_Click);
            // 
            // btnAddIonAsReactant
            // 
            this.btnAddIonAsReactant.AutoSize = true;
            this.btnAddIonAsReactant.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnAddIonAsReactant.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnAddIonAsReactant.FlatAppearance.BorderSize = 2;
            this.btnAddIonAsReactant.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnAddIonAsReactant.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnAddIonAsReactant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddIonAsReactant.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddIonAsReactant.Location = new System.Drawing.Point(485, 266);
            this.btnAddIonAsReactant.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddIonAsReactant.Name = "btnAddIonAsReactant";
            this.btnAddIonAsReactant.Size = new System.Drawing.Size(185, 30);
            this.btnAddIonAsReactant.TabIndex = 11;
            this.btnAddIonAsReactant.TabStop = false;
            this.btnAddIonAsReactant.Text = "Add as Reactant";
            this.btnAddIonAsReactant.UseVisualStyleBackColor = false;
            this.btnAddIonAsReactant.Click += new System.EventHandler(this.btnAddIonAsReactant_Click);
            // 
            // cmbBxSelectIon
            // 
            this.cmbBxSelectIon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.cmbBxSelectIon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSelectIon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxSelectIon.ForeColor = System.Drawing.Color.Black;
            this.cmbBxSelectIon.FormattingEnabled = true;
            this.cmbBxSelectIon.Location = new System.Drawing.Point(222, 327);
            this.cmbBxSelectIon.Name = "cmbBxSelectIon";
            this.cmbBxSelectIon.Size = new System.Drawing.Size(198, 23);
            this.cmbBxSelectIon.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmbBxSelectIon, "Only relavent aqueous species are\r\nshown based on the component ions \r\nselected for the current exercise.");
            this.cmbBxSelectIon.SelectedValueChanged += new System.EventHandler(this.cmbBxSelectIon_SelectedValueChanged);
            this.cmbBxSelectIon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            // 
            // txtbxProductName
            // 
            this.txtbxProductName.AllowDrop = true;
            this.txtbxProductName.BackColor = System.Drawing.Color.White;
            this.txtbxProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbxProductName.ForeColor = System.Drawing.Color.Black;
            this.txtbxProductName.Location = new System.Drawing.Point(222, 294);
            this.txtbxProductName.Name = "txtbxProductName";
            this.txtbxProductName.Size = new System.Drawing.Size(198, 21);
            this.txtbxProductName.TabIndex = 2;
            this.toolTip1.SetToolTip(this.txtbxProductName, resources.GetString("txtbxProductName.ToolTip"));
            this.txtbxProductName.Enter += new System.EventHandler(this.txtbxProductName_Enter);
            this.txtbxProductName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtbxProductName.Leave += new System.EventHandler(this.txtbxProductName_Leave);
            // 
            // radioBtnNewSpecies
            // 
            this.radioBtnNewSpecies.AutoSize = true;
            this.radioBtnNewSpecies.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioBtnNewSpecies.Location = new System.Drawing.Point(41, 295);
            this.radioBtnNewSpecies.Name = "radioBtnNewSpecies";
            this.radioBtnNewSpecies.Size = new System.Drawing.Size(140, 19);
            this.radioBtnNewSpecies.TabIndex = 58;
            this.radioBtnNewSpecies.Text = "Add New Species:";
            this.radioBtnNewSpecies.UseVisualStyleBackColor = true;
            // 
            // radioBtnSelectSpecies
            // 
            this.radioBtnSelectSpecies.AutoSize = true;
            this.radioBtnSelectSpecies.Checked = true;
            this.radioBtnSelectSpecies.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioBtnSelectSpecies.Location = new System.Drawing.Point(41, 328);
            this.radioBtnSelectSpecies.Name = "radioBtnSelectSpecies";
            this.radioBtnSelectSpecies.Size = new System.Drawing.Size(142, 19);
            this.radioBtnSelectSpecies.TabIndex = 59;
            this.radioBtnSelectSpecies.TabStop = true;
            this.radioBtnSelectSpecies.Text = "Add (aq.) Species:";
            this.radioBtnSelectSpecies.UseVisualStyleBackColor = true;
            // 
            // lblLimitations
            // 
            this.lblLimitations.AutoSize = true;
            this.lblLimitations.Location = new System.Drawing.Point(554, 352);
            this.lblLimitations.Name = "lblLimitations";
            this.lblLimitations.Size = new System.Drawing.Size(175, 39);
            this.lblLimitations.TabIndex = 60;
            this.lblLimitations.Text = "For pK, pKso, pKH:\r\n      Use activity units = mol / L.\r\n      Use partial pressure units = atm.";
            // 
            // gpBxReactionType
            // 
            this.gpBxReactionType.Controls.Add(this.rdBtnPpt);
            this.gpBxReactionType.Controls.Add(this.rdBtnRedox);
            this.gpBxReactionType.Controls.Add(this.rdBtnGasPhase);
            this.gpBxReactionType.Controls.Add(this.rdBtnAqueous);
            this.gpBxReactionType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpBxReactionType.Location = new System.Drawing.Point(10, 66);
            this.gpBxReactionType.Name = "gpBxReactionType";
            this.gpBxReactionType.Size = new System.Drawing.Size(200, 150);
            this.gpBxReactionType.TabIndex = 61;
            this.gpBxReactionType.TabStop = false;
            this.gpBxReactionType.Text = "Select Reaction Type:";
            // 
            // rdBtnPpt
            // 
            this.rdBtnPpt.AutoSize = true;
            this.rdBtnPpt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnPpt.Location = new System.Drawing.Point(10, 59);
            this.rdBtnPpt.Name = "rdBtnPpt";
            this.rdBtnPpt.Size = new System.Drawing.Size(174, 17);
            this.rdBtnPpt.TabIndex = 4;
            this.rdBtnPpt.Text = "Enter pKso value (ppt/solubility)";
            this.rdBtnPpt.UseVisualStyleBackColor = true;
            this.rdBtnPpt.CheckedChanged += new System.EventHandler(this.rdBtnPpt_CheckedChanged);
            // 
            // rdBtnRedox
            // 
            this.rdBtnRedox.AutoSize = true;
            this.rdBtnRedox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnRedox.Location = new System.Drawing.Point(10, 111);
            this.rdBtnRedox.Name = "rdBtnRedox";
            this.rdBtnRedox.Size = new System.Drawing.Size(165, 17);
            this.rdBtnRedox.TabIndex = 3;
            this.rdBtnRedox.Text = "Enter Eh° or pe° value (redox)";
            this.rdBtnRedox.UseVisualStyleBackColor = true;
            this.rdBtnRedox.CheckedChanged += new System.EventHandler(this.rdBtnPpt_CheckedChanged);
            // 
            // rdBtnGasPhase
            // 
            this.rdBtnGasPhase.AutoSize = true;
            this.rdBtnGasPhase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnGasPhase.Location = new System.Drawing.Point(10, 85);
            this.rdBtnGasPhase.Name = "rdBtnGasPhase";
            this.rdBtnGasPhase.Size = new System.Drawing.Size(172, 17);
            this.rdBtnGasPhase.TabIndex = 2;
            this.rdBtnGasPhase.Text = "Enter pKH value (liq/gas equil.)";
            this.rdBtnGasPhase.UseVisualStyleBackColor = true;
            this.rdBtnGasPhase.CheckedChanged += new System.EventHandler(this.rdBtnPpt_CheckedChanged);
            // 
            // rdBtnAqueous
            // 
            this.rdBtnAqueous.AutoSize = true;
            this.rdBtnAqueous.Checked = true;
            this.rdBtnAqueous.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnAqueous.Location = new System.Drawing.Point(10, 33);
            this.rdBtnAqueous.Name = "rdBtnAqueous";
            this.rdBtnAqueous.Size = new System.Drawing.Size(147, 17);
            this.rdBtnAqueous.TabIndex = 0;
            this.rdBtnAqueous.TabStop = true;
            this.rdBtnAqueous.Text = "Enter pK value (aq. equil.)";
            this.rdBtnAqueous.UseVisualStyleBackColor = true;
            this.rdBtnAqueous.CheckedChanged += new System.EventHandler(this.rdBtnPpt_CheckedChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 300;
            this.toolTip1.ReshowDelay = 300;
            // 
            // labelAltName
            // 
            this.labelAltName.AutoSize = true;
            this.labelAltName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAltName.Location = new System.Drawing.Point(13, 264);
            this.labelAltName.Name = "labelAltName";
            this.labelAltName.Size = new System.Drawing.Size(197, 15);
            this.labelAltName.TabIndex = 65;
            this.labelAltName.Text = "Alternate New Species Name:";
            this.toolTip1.SetToolTip(this.labelAltName, "(optional)");
            // 
            // txtbxProductNameAlternate
            // 
            this.txtbxProductNameAlternate.AllowDrop = true;
            this.txtbxProductNameAlternate.BackColor = System.Drawing.Color.White;
            this.txtbxProductNameAlternate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbxProductNameAlternate.ForeColor = System.Drawing.Color.Black;
            this.txtbxProductNameAlternate.Location = new System.Drawing.Point(222, 261);
            this.txtbxProductNameAlternate.Name = "txtbxProductNameAlternate";
            this.txtbxProductNameAlternate.Size = new System.Drawing.Size(198, 21);
            this.txtbxProductNameAlternate.TabIndex = 64;
            this.toolTip1.SetToolTip(this.txtbxProductNameAlternate, "(optional)");
            this.txtbxProductNameAlternate.Enter += new System.EventHandler(this.txtbxProductNameAlternate_Enter);
            this.txtbxProductNameAlternate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtbxProductNameAlternate.Leave += new System.EventHandler(this.txtbxProductNameAlternate_Leave);
            // 
            // labelFW
            // 
            this.labelFW.AutoSize = true;
            this.labelFW.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFW.Location = new System.Drawing.Point(30, 231);
            this.labelFW.Name = "labelFW";
            this.labelFW.Size = new System.Drawing.Size(180, 15);
            this.labelFW.TabIndex = 67;
            this.labelFW.Text = "* Formula Weight (g/mol) =";
            this.toolTip1.SetToolTip(this.labelFW, "(optional)");
            // 
            // txtBxFormulaWeight
            // 
            this.txtBxFormulaWeight.AllowDrop = true;
            this.txtBxFormulaWeight.BackColor = System.Drawing.Color.White;
            this.txtBxFormulaWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxFormulaWeight.ForeColor = System.Drawing.Color.Black;
            this.txtBxFormulaWeight.Location = new System.Drawing.Point(222, 228);
            this.txtBxFormulaWeight.Name = "txtBxFormulaWeight";
            this.txtBxFormulaWeight.Size = new System.Drawing.Size(112, 21);
            this.txtBxFormulaWeight.TabIndex = 66;
            this.toolTip1.SetToolTip(this.txtBxFormulaWeight, "(required)");
            this.txtBxFormulaWeight.Enter += new System.EventHandler(this.txtBxFormulaWeight_Enter);
            this.txtBxFormulaWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtBxFormulaWeight.Leave += new System.EventHandler(this.txtBxFormulaWeight_Leave);
            // 
            // txtBxNvalue
            // 
            this.txtBxNvalue.AllowDrop = true;
            this.txtBxNvalue.BackColor = System.Drawing.Color.White;
            this.txtBxNvalue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxNvalue.ForeColor = System.Drawing.Color.Black;
            this.txtBxNvalue.Location = new System.Drawing.Point(387, 365);
            this.txtBxNvalue.Name = "txtBxNvalue";
            this.txtBxNvalue.Size = new System.Drawing.Size(76, 21);
            this.txtBxNvalue.TabIndex = 70;
            this.txtBxNvalue.Text = "1";
            this.txtBxNvalue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtBxNvalue, resources.GetString("txtBxNvalue.ToolTip"));
            this.txtBxNvalue.TextChanged += new System.EventHandler(this.txtBxNvalue_TextChanged);
            this.txtBxNvalue.Enter += new System.EventHandler(this.txtBxNvalue_Enter);
            this.txtBxNvalue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtBxNvalue.Leave += new System.EventHandler(this.txtBxNvalue_Leave);
            // 
            // lblNvalue
            // 
            this.lblNvalue.AutoSize = true;
            this.lblNvalue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNvalue.Location = new System.Drawing.Point(346, 368);
            this.lblNvalue.Name = "lblNvalue";
            this.lblNvalue.Size = new System.Drawing.Size(27, 15);
            this.lblNvalue.TabIndex = 71;
            this.lblNvalue.Text = "n =";
            this.toolTip1.SetToolTip(this.lblNvalue, "n = number of e(-) involved");
            // 
            // rdBtnUsepeValues
            // 
            this.rdBtnUsepeValues.AutoSize = true;
            this.rdBtnUsepeValues.Checked = true;
            this.rdBtnUsepeValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnUsepeValues.Location = new System.Drawing.Point(16, 30);
            this.rdBtnUsepeValues.Name = "rdBtnUsepeValues";
            this.rdBtnUsepeValues.Size = new System.Drawing.Size(228, 17);
            this.rdBtnUsepeValues.TabIndex = 421;
            this.rdBtnUsepeValues.TabStop = true;
            this.rdBtnUsepeValues.Text = "Record in database using pe° value";
            this.toolTip1.SetToolTip(this.rdBtnUsepeValues, "pe° = F*Eh° / 2.303 RT");
            this.rdBtnUsepeValues.UseVisualStyleBackColor = true;
            this.rdBtnUsepeValues.CheckedChanged += new System.EventHandler(this.rdBtnUsepeValues_CheckedChanged);
            // 
            // labelRedoxCoupleName
            // 
            this.labelRedoxCoupleName.AutoSize = true;
            this.labelRedoxCoupleName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRedoxCoupleName.Location = new System.Drawing.Point(474, 231);
            this.labelRedoxCoupleName.Name = "labelRedoxCoupleName";
            this.labelRedoxCoupleName.Size = new System.Drawing.Size(169, 15);
            this.labelRedoxCoupleName.TabIndex = 74;
            this.labelRedoxCoupleName.Text = "* Name of Redox Couple:";
            this.toolTip1.SetToolTip(this.labelRedoxCoupleName, "(optional)");
            // 
            // txtBxRedoxCoupleName
            // 
            this.txtBxRedoxCoupleName.AllowDrop = true;
            this.txtBxRedoxCoupleName.BackColor = System.Drawing.Color.White;
            this.txtBxRedoxCoupleName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxRedoxCoupleName.ForeColor = System.Drawing.Color.Black;
            this.txtBxRedoxCoupleName.Location = new System.Drawing.Point(649, 228);
            this.txtBxRedoxCoupleName.Name = "txtBxRedoxCoupleName";
            this.txtBxRedoxCoupleName.Size = new System.Drawing.Size(226, 21);
            this.txtBxRedoxCoupleName.TabIndex = 73;
            this.toolTip1.SetToolTip(this.txtBxRedoxCoupleName, "(required)\r\n\r\nSuggested Naming Protocol:\r\n\r\nName (oxidized species) / (reduced species)\r\nor\r\nName (oxidized valence) / (reduced valence)\r\n");
            this.txtBxRedoxCoupleName.Enter += new System.EventHandler(this.txtBxRedoxCoupleName_Enter);
            this.txtBxRedoxCoupleName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtBxRedoxCoupleName.Leave += new System.EventHandler(this.txtBxRedoxCoupleName_Leave);
            // 
            // txtbxT_C
            // 
            this.txtbxT_C.AllowDrop = true;
            this.txtbxT_C.BackColor = System.Drawing.Color.White;
            this.txtbxT_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbxT_C.ForeColor = System.Drawing.Color.Black;
            this.txtbxT_C.Location = new System.Drawing.Point(387, 437);
            this.txtbxT_C.MaxLength = 25;
            this.txtbxT_C.Name = "txtbxT_C";
            this.txtbxT_C.Size = new System.Drawing.Size(115, 26);
            this.txtbxT_C.TabIndex = 63;
            this.txtbxT_C.Text = "25";
            this.txtbxT_C.Enter += new System.EventHandler(this.txtbxT_C_Enter);
            this.txtbxT_C.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtbxT_C.Leave += new System.EventHandler(this.txtbxT_C_Leave);
            // 
            // lblT_C
            // 
            this.lblT_C.AutoSize = true;
            this.lblT_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblT_C.Location = new System.Drawing.Point(305, 440);
            this.lblT_C.Name = "lblT_C";
            this.lblT_C.Size = new System.Drawing.Size(74, 20);
            this.lblT_C.TabIndex = 62;
            this.lblT_C.Text = "T (°C) = ";
            // 
            // txtbxpe
            // 
            this.txtbxpe.AllowDrop = true;
            this.txtbxpe.BackColor = System.Drawing.Color.White;
            this.txtbxpe.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbxpe.ForeColor = System.Drawing.Color.Black;
            this.txtbxpe.Location = new System.Drawing.Point(387, 399);
            this.txtbxpe.MaxLength = 25;
            this.txtbxpe.Name = "txtbxpe";
            this.txtbxpe.Size = new System.Drawing.Size(115, 26);
            this.txtbxpe.TabIndex = 68;
            this.txtbxpe.Text = "0";
            this.txtbxpe.Enter += new System.EventHandler(this.txtbxpe_Enter);
            this.txtbxpe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_By);
            this.txtbxpe.Leave += new System.EventHandler(this.txtbxpe_Leave);
            // 
            // lblpe
            // 
            this.lblpe.AutoSize = true;
            this.lblpe.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpe.Location = new System.Drawing.Point(324, 402);
            this.lblpe.Name = "lblpe";
            this.lblpe.Size = new System.Drawing.Size(55, 20);
            this.lblpe.TabIndex = 69;
            this.lblpe.Text = "pe° = ";
            // 
            // panelpeSelection
            // 
            this.panelpeSelection.Controls.Add(this.rdBtnUsepeValues);
            this.panelpeSelection.Controls.Add(this.rdBtnUseEhValues);
            this.panelpeSelection.Location = new System.Drawing.Point(541, 398);
            this.panelpeSelection.Name = "panelpeSelection";
            this.panelpeSelection.Size = new System.Drawing.Size(269, 68);
            this.panelpeSelection.TabIndex = 72;
            // 
            // rdBtnUseEhValues
            // 
            this.rdBtnUseEhValues.AutoSize = true;
            this.rdBtnUseEhValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnUseEhValues.Location = new System.Drawing.Point(16, 6);
            this.rdBtnUseEhValues.Name = "rdBtnUseEhValues";
            this.rdBtnUseEhValues.Size = new System.Drawing.Size(229, 17);
            this.rdBtnUseEhValues.TabIndex = 420;
            this.rdBtnUseEhValues.Text = "Record in database using Eh° value";
            this.rdBtnUseEhValues.UseVisualStyleBackColor = true;
            this.rdBtnUseEhValues.CheckedChanged += new System.EventHandler(this.rdBtnUseEhValues_CheckedChanged);
            // 
            // lblpK
            // 
            this.lblpK.AutoSize = true;
            this.lblpK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpK.Location = new System.Drawing.Point(124, 402);
            this.lblpK.Name = "lblpK";
            this.lblpK.Size = new System.Drawing.Size(45, 20);
            this.lblpK.TabIndex = 77;
            this.lblpK.Text = "pK =";
            // 
            // DatabaseReviewAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(215)))));
            this.ClientSize = new System.Drawing.Size(895, 546);
            this.Controls.Add(this.lblpK);
            this.Controls.Add(this.labelRedoxCoupleName);
            this.Controls.Add(this.txtBxRedoxCoupleName);
            this.Controls.Add(this.panelpeSelection);
            this.Controls.Add(this.txtBxNvalue);
            this.Controls.Add(this.lblNvalue);
            this.Controls.Add(this.txtbxpe);
            this.Controls.Add(this.lblpe);
            this.Controls.Add(this.labelFW);
            this.Controls.Add(this.txtBxFormulaWeight);
            this.Controls.Add(this.labelAltName);
            this.Controls.Add(this.txtbxProductNameAlternate);
            this.Controls.Add(this.txtbxT_C);
            this.Controls.Add(this.lblT_C);
            this.Controls.Add(this.gpBxReactionType);
            this.Controls.Add(this.lblLimitations);
            this.Controls.Add(this.radioBtnSelectSpecies);
            this.Controls.Add(this.radioBtnNewSpecies);
            this.Controls.Add(this.btnDeleteIonFromReaction);
            this.Controls.Add(this.txtbxStoichiometry);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnAddIonAsProduct);
            this.Controls.Add(this.btnAddIonAsReactant);
            this.Controls.Add(this.cmbBxSelectIon);
            this.Controls.Add(this.txtbxProductName);
            this.Controls.Add(this.lbladdnewRxn);
            this.Controls.Add(this.txtBxReference);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.txtbxdH);
            this.Controls.Add(this.lbldH);
            this.Controls.Add(this.txtbxpK);
            this.Controls.Add(this.lblReactionDisplay);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDone);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DatabaseReviewAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add a New Reaction";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatabaseReviewAdd_FormClosing);
            this.Load += new System.EventHandler(this.DatabaseReviewAdd_Load);
            this.gpBxReactionType.ResumeLayout(false);
            this.gpBxReactionType.PerformLayout();
            this.panelpeSelection.ResumeLayout(false);
            this.panelpeSelection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDone;
        /// <summary>
        /// Shows the equation text built by showReactionText.
        /// </summary>
        private System.Windows.Forms.Label lblReactionDisplay;
        private System.Windows.Forms.TextBox txtBxReference;
        private System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.TextBox txtbxdH;
        private System.Windows.Forms.Label lbldH;
        /// <summary>
        /// Holds pK, pKso or pKH, or in redox mode the Eh° value in volts; lblpK's text changes
        /// with the type.
        /// </summary>
        private System.Windows.Forms.TextBox txtbxpK;
        private System.Windows.Forms.Label lbladdnewRxn;
        private System.Windows.Forms.Button btnDeleteIonFromReaction;
        private System.Windows.Forms.TextBox txtbxStoichiometry;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnAddIonAsProduct;
        private System.Windows.Forms.Button btnAddIonAsReactant;
        /// <summary>
        /// Items mirror comboboxSpecieslist, with '  (in use)' appended to species already in the
        /// reaction.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbBxSelectIon;
        /// <summary>
        /// The typed new species name, checked on Leave and read by both add buttons and
        /// btnDone_Click.
        /// </summary>
        private System.Windows.Forms.TextBox txtbxProductName;
        private System.Windows.Forms.RadioButton radioBtnNewSpecies;
        private System.Windows.Forms.RadioButton radioBtnSelectSpecies;
        private System.Windows.Forms.Label lblLimitations;
        private System.Windows.Forms.GroupBox gpBxReactionType;
        private System.Windows.Forms.RadioButton rdBtnRedox;
        private System.Windows.Forms.RadioButton rdBtnGasPhase;
        private System.Windows.Forms.RadioButton rdBtnAqueous;
        private System.Windows.Forms.RadioButton rdBtnPpt;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txtbxT_C;
        private System.Windows.Forms.Label lblT_C;
        private System.Windows.Forms.Label labelAltName;
        private System.Windows.Forms.TextBox txtbxProductNameAlternate;
        private System.Windows.Forms.Label labelFW;
        private System.Windows.Forms.TextBox txtBxFormulaWeight;
        /// <summary>
        /// The pe° value, shown only for redox and kept in step with txtbxpK by the Leave handlers.
        /// </summary>
        private System.Windows.Forms.TextBox txtbxpe;
        private System.Windows.Forms.Label lblpe;
        /// <summary>
        /// Electron count n, written after e(-) in the saved list for redox reactions.
        /// </summary>
        private System.Windows.Forms.TextBox txtBxNvalue;
        private System.Windows.Forms.Label lblNvalue;
        private System.Windows.Forms.Panel panelpeSelection;
        /// <summary>
        /// Together with rdBtnUseEhValues, selects which of Eh° and pe° btnDone_Click records.
        /// </summary>
        private System.Windows.Forms.RadioButton rdBtnUsepeValues;
        private System.Windows.Forms.RadioButton rdBtnUseEhValues;
        private System.Windows.Forms.Label labelRedoxCoupleName;
        /// <summary>
        /// Couple name, required for redox and checked for uniqueness on Leave.
        /// </summary>
        private System.Windows.Forms.TextBox txtBxRedoxCoupleName;
        /// <summary>
        /// Label whose text and position rdBtnPpt_CheckedChanged changes with the reaction type.
        /// </summary>
        private System.Windows.Forms.Label lblpK;
        #endregion
    }
}
