/*
 * Runs a dialog where the user builds a list of extra aqueous components, each stored as five
 * strings: display name, charge, proper name, chemical formula and formula weight. On load it
 * copies the entries of ListOfIonsPresent.listofOthersAddedLOIP into new lists of its own and into
 * the grid, so adds and deletes stay local. Done writes the local list back and sets
 * ListOfIonsPresent.otheritemsadded_done, while Cancel only closes. Add checks the text boxes
 * before appending an entry, Delete removes the entry at currentrow, and entering a grid cell
 * loads that entry back into the boxes. Pressing Enter in a box moves focus around the five boxes
 * in a cycle, through the entrykeyPressed flag and the Leave handlers.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;



namespace SyroZo
{
    public partial class AddOtherComponents : Form
    {
        /// <summary>
        /// Set by gotoNext_item when Enter is pressed in a text box; each Leave handler reads it to
        /// pass focus to the next box and then clears it, and each Enter handler clears it too.
        /// </summary>
        public bool entrykeyPressed;
        /// <summary>
        /// Working copy of the items: each element is a List&lt;string&gt; of five entries in the
        /// order display name, charge, proper name, formula, formula weight, and list index j
        /// matches grid row j.
        /// </summary>
        public System.Collections.ArrayList listofOthersAddedAOC = new System.Collections.ArrayList();
        /// <summary>
        /// Count of entries in listofOthersAddedAOC, kept in step by Load, btnAdd_Click and
        /// btnDelete_Click; btnDelete_Click uses it to bound currentrow.
        /// </summary>
        public int totalnumberofitemsaddedsofar;
        /// <summary>
        /// Index of the grid row last entered, or -1 for none; btnDelete_Click removes the entry at
        /// this index.
        /// </summary>
        public int currentrow;
        /// <summary>
        /// Formula weight text as it was when the box got focus; its Leave handler skips all checks
        /// when the text is unchanged and puts this value back when the new text is rejected.
        /// </summary>
        public string formulaweightOld;

        public AddOtherComponents()
        {
            InitializeComponent();

           

        }

        /// <summary>
        /// Restores the saved window state, then fills the working list and the grid from the
        /// shared list.
        /// </summary>
        private void AddOtherComponents_Load(object sender, EventArgs e)
        {
            // Program.lastWindowSize[2] holds this form's saved state as a List<int>: [0] is 1
            // when maximized, [1] the width and [2] the height, as written by
            // AddOtherComponents_FormClosing.
            if ((int)((List<int>)Program.lastWindowSize[2])[0] == 1)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                Width = (int)((List<int>)Program.lastWindowSize[2])[1];
                Height = (int)((List<int>)Program.lastWindowSize[2])[2];

                // Centers the form on Program.windowCenterLocationX, then pulls it back inside 0
                // to windowMaximumWidth: with center 800, width 1000 and maximum 1200, x starts at
                // 300 and becomes 200 because 300 + 1000 passes 1200.
                int xcoor = Program.windowCenterLocationX - Width / 2;
                int maxwidth = Program.windowMaximumWidth;
                if (xcoor + Width > maxwidth) { xcoor = maxwidth - Width; }
                if (xcoor < 0) { xcoor = 0; }

                // Same clamp vertically; if the form is taller than the maximum, the first check
                // gives a negative y and the second pins it at 0.
                int ycoor = Program.windowCenterLocationY - Height / 2;
                int maxheight = Program.windowMaximumHeight;
                if (ycoor + Height > maxheight) { ycoor = maxheight - Height; }
                if (ycoor < 0) { ycoor = 0; }

                Location = new Point(xcoor, ycoor);
            }

            // No row is selected at the start, so Delete does nothing until a grid cell is
            // entered.
            currentrow = -1;
            formulaweightOld = "0";
            entrykeyPressed = false;

            totalnumberofitemsaddedsofar = 0;

            listofOthersAddedAOC.Clear();

            // Copies each shared entry field by field into a new List<string>, so Add and Delete
            // change only this form's copy until Done writes it back; Cancel leaves the shared
            // list as it was.
            int numberofOtherItemsLOIP = ListOfIonsPresent.listofOthersAddedLOIP.Count;
            string dispname;
            string charge;
            string propername;
            string formula;
            string formweight;
            for (int j = 0; j < numberofOtherItemsLOIP; j++)
            {
                listofOthersAddedAOC.Add(new List<string>());
                // Entries are read by position and cast, so each shared entry must hold at least
                // five strings or the indexer throws.
                dispname = (string)((List<string>)ListOfIonsPresent.listofOthersAddedLOIP[j])[0];
                charge = (string)((List<string>)ListOfIonsPresent.listofOthersAddedLOIP[j])[1];
                propername = (string)((List<string>)ListOfIonsPresent.listofOthersAddedLOIP[j])[2];
                formula = (string)((List<string>)ListOfIonsPresent.listofOthersAddedLOIP[j])[3];
                formweight = (string)((List<string>)ListOfIonsPresent.listofOthersAddedLOIP[j])[4];
                ((List<string>)listofOthersAddedAOC[j]).Add(dispname);
                ((List<string>)listofOthersAddedAOC[j]).Add(charge);
                ((List<string>)listofOthersAddedAOC[j]).Add(propername);
                ((List<string>)listofOthersAddedAOC[j]).Add(formula);
                ((List<string>)listofOthersAddedAOC[j]).Add(formweight);

                ++totalnumberofitemsaddedsofar;
                // One grid row per entry, showing only the display name, so row j matches list
                // index j.
                dataGridItemsSelected.Rows.Add(dispname);
            }




        }

        /// <summary>
        /// Closes without touching ListOfIonsPresent, so every add and delete made here is dropped;
        /// FormClosing still saves the window size.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }



        /// <summary>
        /// Replaces the shared list with the working list, then marks the dialog as finished
        /// through Done.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {


            int numberofOtherItemsLOIP = listofOthersAddedAOC.Count;
            string dispname = "";
            string charge = "";
            string propername = "";
            string formula = "";
            string formweight = "";

            // The shared list is cleared first, so afterwards it holds exactly the entries shown
            // in the grid, in the same order; an empty grid leaves it empty.
            ListOfIonsPresent.listofOthersAddedLOIP.Clear();
            for (int j = 0; j < numberofOtherItemsLOIP; j++)
            {

                // Each entry is rebuilt as a new List<string> instead of handing over the working
                // list's own lists.
                ListOfIonsPresent.listofOthersAddedLOIP.Add(new List<string>());
                dispname = (string)((List<string>)listofOthersAddedAOC[j])[0];
                charge = (string)((List<string>)listofOthersAddedAOC[j])[1];
                propername = (string)((List<string>)listofOthersAddedAOC[j])[2];
                formula = (string)((List<string>)listofOthersAddedAOC[j])[3];
                formweight = (string)((List<string>)listofOthersAddedAOC[j])[4];
                ((List<string>)ListOfIonsPresent.listofOthersAddedLOIP[j]).Add(dispname);
                ((List<string>)ListOfIonsPresent.listofOthersAddedLOIP[j]).Add(charge);
                ((List<string>)ListOfIonsPresent.listofOthersAddedLOIP[j]).Add(propername);
                ((List<string>)ListOfIonsPresent.listofOthersAddedLOIP[j]).Add(formula);
                ((List<string>)ListOfIonsPresent.listofOthersAddedLOIP[j]).Add(formweight);
            }
            // Of this form's paths only Done sets this flag; Cancel and the window's close box
            // leave it as it was.
            ListOfIonsPresent.otheritemsadded_done = true;

            Close();
        }

        /// <summary>
        /// Each Enter handler highlights its box and clears entrykeyPressed, so a flag left from an
        /// earlier Enter key press cannot move focus on the next Leave.
        /// </summary>
        private void txtBxDisplayName_Enter(object sender, EventArgs e)
        {
            txtBxDisplayName.BackColor = Color.LightBlue;
            entrykeyPressed = false;
        }

        /// <summary>
        /// An Enter key press here sends focus to btnAdd, which runs this Leave, which then passes
        /// focus on to the charge box.
        /// </summary>
        private void txtBxDisplayName_Leave(object sender, EventArgs e)
        {
            txtBxDisplayName.BackColor = Color.White;
            if (entrykeyPressed)
            {
                txtBxCharge.Focus();
            }
            entrykeyPressed = false;
        }

        private void txtBxCharge_Enter(object sender, EventArgs e)
        {
            txtBxCharge.BackColor = Color.LightBlue;
            entrykeyPressed = false;
        }

        /// <summary>
        /// Tidies the charge text when the box loses focus; nothing is rejected here, the format
        /// rules are checked in btnAdd_Click.
        /// </summary>
        private void txtBxCharge_Leave(object sender, EventArgs e)
        {
            txtBxCharge.BackColor = Color.White;
            string testcharge = txtBxCharge.Text.Trim();
            string numer = "";
            string denom = "";
            int checkdenom = 0;
            int checkdenom2 = 0;
            bool checkcorrect = true;
            // The last character is taken before any stripping, so the trailing + or - is kept for
            // the fraction cases below.
            string chargelastletter = "";

            if (testcharge.Length > 0)
            {
                chargelastletter = testcharge.Substring(testcharge.Length - 1);
            }

            // Drops leading zeros but keeps a lone 0: 007 becomes 7, 0 stays 0, and 02/3- becomes
            // 2/3-.
            while (testcharge.StartsWith("00") || ((testcharge.StartsWith("0") && (testcharge.Length > 1))))
            {
                testcharge = testcharge.Substring(1);
            }

            try 
            {

                while (testcharge.StartsWith("00"))
                {
                    testcharge = testcharge.Substring(1);
                    txtBxCharge.Text = testcharge;
                }
                // For a fraction such as 3/1-, numer is 3 and denom is 1- until its last character
                // is cut off below; leading zeros are stripped from both parts.
                if (testcharge.Contains("/"))
                {
                    numer = testcharge.Substring(0, testcharge.IndexOf("/")).Trim();  //numerator with - or + sign
                    denom = testcharge.Substring(testcharge.IndexOf("/") + 1).Trim(); //denominator with - or + sign
                    while (numer.StartsWith("0"))
                    { numer = numer.Substring(1); }
                    while (denom.StartsWith("0"))
                    {
                        denom = denom.Substring(1);
                        testcharge = numer + "/" + denom;
                        txtBxCharge.Text = testcharge;
                    }

                    // Both parts must parse as Int16; any failure, such as an empty part, or a
                    // charge like 3/2 whose denominator becomes empty once its last character is
                    // cut, jumps to the catch and keeps the stripped text.
                    checkdenom = Convert.ToInt16(numer);
                    denom = denom.Substring(0, denom.Length - 1);
                    checkdenom2 = Convert.ToInt16(denom);
                    if (numer == "" || denom == "") { checkcorrect = false; }
                    // A denominator of 1 reduces to numerator plus sign: 3/1- becomes 3-.
                    if (checkcorrect == true && checkdenom2 == 1)
                    {
                        txtBxCharge.Text = numer + chargelastletter;
                        testcharge = numer + chargelastletter;
                    }
                    else if (checkcorrect == true && checkdenom == checkdenom2)
                    {
                        // Equal parts reduce to a unit charge: 2/2+ ends as +, because testcharge
                        // and not this 1 is written back after the try.
                        txtBxCharge.Text = "1";
                        if (chargelastletter == "+" || chargelastletter == "-") { testcharge = chargelastletter; }
                        else { testcharge = "1"; }
                    }
                }
            }
            catch {  }
            // The tidied text is written to the box in every case, also when parsing failed.
            txtBxCharge.Text = testcharge;


            // Focus moves on to the proper-name box only when this Leave was caused by an Enter
            // key press.
            if (entrykeyPressed)
            {
                txtBxProperName.Focus();
            }
            entrykeyPressed = false;
        }



        private void txtBxProperName_Enter(object sender, EventArgs e)
        {
            txtBxProperName.BackColor = Color.LightBlue;
            entrykeyPressed = false;
        }

        /// <summary>
        /// Enter in the proper-name box passes focus on to the formula box.
        /// </summary>
        private void txtBxProperName_Leave(object sender, EventArgs e)
        {
            txtBxProperName.BackColor = Color.White;
            if (entrykeyPressed)
            {
                txtBxChemicalFormula.Focus();
            }
            entrykeyPressed = false;
        }

        private void txtBxChemicalFormula_Enter(object sender, EventArgs e)
        {
            txtBxChemicalFormula.BackColor = Color.LightBlue;
            entrykeyPressed = false;
        }

        /// <summary>
        /// Enter in the formula box passes focus on to the formula weight box.
        /// </summary>
        private void txtBxChemicalFormula_Leave(object sender, EventArgs e)
        {
            txtBxChemicalFormula.BackColor = Color.White;
            if (entrykeyPressed)
            {
                txtBxFormulaWeight.Focus();
            }
            entrykeyPressed = false;
        }

        /// <summary>
        /// Saves the current text so Leave can tell whether it changed and can put it back.
        /// </summary>
        private void txtBxFormulaWeight_Enter(object sender, EventArgs e)
        {
            txtBxFormulaWeight.BackColor = Color.LightBlue;
            formulaweightOld = txtBxFormulaWeight.Text;
            entrykeyPressed = false;
        }

        /// <summary>
        /// Normalizes and checks the formula weight on Leave; a rejected value is replaced by
        /// formulaweightOld and focus goes back to the box.
        /// </summary>
        private void txtBxFormulaWeight_Leave(object sender, EventArgs e)
        {
            // Focus moves to the display name first, closing the Enter-key cycle; if the value is
            // then rejected, the Focus call further down pulls it back here.
            if (entrykeyPressed)
            {
                txtBxDisplayName.Focus();
            }
            entrykeyPressed = false;

            string testvalue = txtBxFormulaWeight.Text;
            bool goodvalue = false;

            // Unchanged text is accepted with no checks and no messages.
            if (testvalue == formulaweightOld)
            {
                txtBxFormulaWeight.BackColor = Color.White;
                return;
            }

            // A leading + is dropped: +12 becomes 12.
            if (testvalue.StartsWith("+"))
            { testvalue = testvalue.Substring(1); txtBxFormulaWeight.Text = testvalue; }

            // Runs of leading zeros shrink to one: 0012 becomes 012.
            while (testvalue.StartsWith("00"))
            { testvalue = testvalue.Substring(1); txtBxFormulaWeight.Text = testvalue; }
            
            // One leading zero is then removed whenever more characters follow, so 012 becomes 12
            // and 0.5 becomes .5, which the next step turns back into 0.5.
            if (testvalue.StartsWith("0") && testvalue.Length > 1)
            {
                if (testvalue.Substring(1, 1) != "," || testvalue.Substring(1, 1) != ".")
                {
                    testvalue = testvalue.Substring(1);
                    txtBxFormulaWeight.Text = testvalue;
                }
            }

            // A value starting with a separator gets a leading zero: .5 becomes 0.5.
            if (testvalue.StartsWith(",") || testvalue.StartsWith("."))
            {
                testvalue = "0" + testvalue;
                txtBxFormulaWeight.Text = testvalue;
            }

            try
            {
                if (Program.decimalSeparationStr == ",")
                {
                    if (testvalue.Contains("."))
                    {
                        testvalue = testvalue.Replace(".", ",");
                        txtBxFormulaWeight.Text = testvalue;
                        MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
                             "Use commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (Program.decimalSeparationStr == ".")     {
                    if (testvalue.Contains(","))
                    {
                        testvalue = testvalue.Replace(",", ".");
                        txtBxFormulaWeight.Text = testvalue;
                        MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\n" +
                             "Use periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    } }

                // goodvalue set to true marks the value as rejected: a negative number, or text
                // that does not parse, which includes an empty box whose old value was not empty.
                // Zero is accepted.
                if (Convert.ToDouble(testvalue) < 0.0) { goodvalue = true; }
            }
            catch { goodvalue = true; }
            if (goodvalue == true)
            {
                // The message shows the text after normalizing; the old value then goes back into
                // the box.
                MessageBox.Show("Ignoring formula weight value entered. \r\n\r\nThe value [ " + testvalue + " ] is not a valid positive number.\r\n" +
                    "Previous value [ " + formulaweightOld + " ] reentered.", "Formula Weight Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxFormulaWeight.Text = formulaweightOld;
                txtBxFormulaWeight.Focus();
            }
            else { txtBxFormulaWeight.BackColor = Color.White; }
            
        }

        /// <summary>
        /// Shared KeyPress handler of all five boxes: Enter sets entrykeyPressed and moves focus to
        /// btnAdd, which fires the current box's Leave, and that handler moves focus to the next
        /// box.
        /// </summary>
        private void gotoNext_item(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString().Contains("\r"))
            {
                entrykeyPressed = true;
                btnAdd.Focus();
            }
        }


        /// <summary>
        /// Checks the boxes in order, required fields, charge format, display name, then formula
        /// weight, and stops with a message at the first failure; only input passing every check is
        /// appended.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string dispnames = txtBxDisplayName.Text.Trim();
            string charges = txtBxCharge.Text.Trim();
            string propernames = txtBxProperName.Text.Trim();
            string formulas = txtBxChemicalFormula.Text.Trim();
            string formweights = txtBxFormulaWeight.Text.Trim();

            bool checkcorrect = true;
            string reason4badformat = "";
            string numer = "";
            int checkdenom = 0;


            // Both required fields empty gives one combined message; the two checks below report
            // each empty field on its own.
            if (charges == "" && dispnames == "")
            {
                
                txtBxCharge.BackColor = Color.Pink;
                reason4badformat = "A display name and a charge value are required.\r\n\r\nAddition of this item is denied.";
                MessageBox.Show(reason4badformat, "Item entry denied.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxDisplayName.Focus(); 
                return;
            }

            if (charges == "")
            {
                reason4badformat = "A charge value is required.\r\n\r\nAddition of this item is denied.";
                MessageBox.Show(reason4badformat, "Item entry denied.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxCharge.Focus();
                return;
            }

            if (dispnames == "")
            {
                reason4badformat = "A display name is required.\r\n\r\nAddition of this item is denied.";
                MessageBox.Show(reason4badformat, "Item entry denied.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxDisplayName.Focus();
                return;
            }

            // Accepted charges are 0, a lone + or -, or digits or digits/digits followed by + or
            // -. For 3/2+, numer is 3/2, split into 3 and 2; both parse and 2 is not 0, so it
            // passes.
            if (charges == "0")
            {
                checkcorrect = true;
            }
            else if (charges.EndsWith("-") || charges.EndsWith("+"))
            {
                checkdenom = charges.Length;
                if (checkdenom > 1)
                {
                    // numer is everything before the trailing sign; a second sign (+2+), a bare 1
                    // or 0 (1+, 0-), a decimal (1.5+) or a number outside the Int16 range (40000+)
                    // fails.
                    numer = charges.Substring(0, checkdenom - 1);
                    try
                    {
                        if (numer.Contains("-") || numer.Contains("+"))
                        {
                            checkcorrect = false;
                        }
                        else if (numer == "1" || numer == "0")
                        { checkcorrect = false; }
                        else if (numer.Contains("/"))
                        {
                            // Both parts of a fraction must parse as Int16 and the denominator
                            // must not be zero: 3/0- is rejected.
                            string numer2 = numer.Substring(0, numer.IndexOf("/"));
                            string denom2 = numer.Substring(numer.IndexOf("/") + 1);
                            checkdenom = Convert.ToInt16(numer2);
                            if (Convert.ToInt16(denom2) == 0)
                            { checkcorrect = false; }
                        }
                        else
                        { 
                                Convert.ToInt16(numer); }
                    }
                    catch
                    {
                        checkcorrect = false;
                    }

                }
                else { checkcorrect = true; }
            }
            else
            {
                // A charge with the sign in front or with no sign at all, such as -3 or 2, fails.
                checkcorrect = false;
            }


            if (!checkcorrect)
            {
                txtBxCharge.BackColor = Color.Pink;
                reason4badformat = "The charge entered is not in the correct format.\r\n" +
                    "Addition of this item is denied.\r\n\r\n" +
                    "Notes:\r\n" +
                    "  Charge (+ or -) goes AFTER the number: use 2- and not -2.\r\n" +
                    "  Do not use the value 1- or 1+. Use - or + instead.\r\n" +
                    "  The charge must be an integer or fraction.\r\n" +
                    "  No decimals allowed. No division by zero allowed.\r\n" +
                    "  Zero is allowed.\r\n" +
                    "\r\n" +
                    "Examples:\r\n" +
                    "  Correct: 2+ ; 3/2+ ; 1/3+ ; +  ; 0  ; 2/3- ; -  ; 3-\r\n" +
                    "  Wrong:  +2 ; 1.5+ ; 0.3+ ; 1+ ; 0+ ; 0.6- ; 1- ; -3 ; 3/0";

                MessageBox.Show(reason4badformat, "Item entry denied.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxCharge.Focus();
                return;

            }
            checkcorrect = true;
            reason4badformat = "";
            int checklength;
            string firstletter = "";
            // The display name must end with the trimmed charge in parentheses: with charge 2+ the
            // name must end in (2+), as in Ca(2+).
            string compare4charges = "(" + charges + ")";
            checklength = dispnames.Length;
            if (checklength > 0)
            {
                firstletter = dispnames.Substring(0, 1);
            }
            if (dispnames == "")
            {
                checkcorrect = false;
                reason4badformat = "A display name is required.\r\n";
            }
            else if (dispnames.Contains(" "))
            {
                checkcorrect = false;
                reason4badformat = "The display name must be one word without spaces.\r\n";
            }
            else if (dispnames.Contains(";"))
            {
                checkcorrect = false;
                reason4badformat = "The display name cannot contain any semicolons (;).\r\n";
            }
            else if (dispnames.StartsWith("+") || dispnames.StartsWith("-") || dispnames.StartsWith(".") || dispnames.StartsWith(","))
            {
                checkcorrect = false;
                reason4badformat = "The display name cannot start with\r\nperiod (.), comma (,), plus (+), or minus (-).\r\n";
            }
            else if (!dispnames.EndsWith(compare4charges))
            {
                checkcorrect = false;
                reason4badformat = "The display name must end with the charge in parenthesis: " + compare4charges + ".\r\n";
            }
            else
            {
                try
                {
                        Convert.ToDouble(firstletter);
                    checkcorrect = false;
                    reason4badformat = "The display name cannot start with a number.";
                }
                catch { checkcorrect = true; }
            }
            if (!checkcorrect)
            {
                txtBxDisplayName.BackColor = Color.Pink;
                reason4badformat += "\r\nAddition of this item is denied.";
                MessageBox.Show(reason4badformat, "Item entry denied.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBxDisplayName.Focus();
                return;
            }

            checkcorrect = true;
            // Formula weight is optional; when given it must parse as a double and contain neither
            // - nor +, so -5 and 1e+3 are both refused even though they parse.
            if (formweights.Length > 0)
            {
                try
                {
                        Convert.ToDouble(formweights);
                    if (formweights.Contains("-"))
                    {
                        checkcorrect = false;
                        reason4badformat = "The formula weight must be positive.";
                    }
                    else if (formweights.Contains("+"))
                    {
                        checkcorrect = false;
                        reason4badformat = "The formula weight must not contain plus (+) or minus (-) symbols.";
                    }
                }
                catch
                {
                    checkcorrect = false;
                    reason4badformat = "The formula weight must be a valid number.";
                }
            }
            if (!checkcorrect)
            {
                txtBxDisplayName.BackColor = Color.Pink;
                reason4badformat += "\r\nAddition of this item is denied.";
                MessageBox.Show(reason4badformat, "Item entry denied.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }



            // Counter, list entry and grid row are added together, keeping list index, grid row
            // and totalnumberofitemsaddedsofar in step.
            ++totalnumberofitemsaddedsofar;
            listofOthersAddedAOC.Add(new List<string>());
            int i = listofOthersAddedAOC.Count - 1;
            ((List<string>)listofOthersAddedAOC[i]).Add(dispnames);
            ((List<string>)listofOthersAddedAOC[i]).Add(charges);
            ((List<string>)listofOthersAddedAOC[i]).Add(propernames);
            ((List<string>)listofOthersAddedAOC[i]).Add(formulas);
            ((List<string>)listofOthersAddedAOC[i]).Add(formweights);
            // The row is added after the list entry: Mono raises CellEnter for the new row, which
            // reads it.
            dataGridItemsSelected.Rows.Add(dispnames);
            // currentrow points at the new row, so a Delete right after removes this item.
            currentrow = i;
            dataGridItemsSelected.ClearSelection();
            dataGridItemsSelected.CurrentCell = dataGridItemsSelected[0, i];
            dataGridItemsSelected.Rows[i].Selected = true;
            dataGridItemsSelected.Focus();
        }

        /// <summary>
        /// Removes the entry at currentrow from the list and, when its grid cell holds a value, the
        /// grid row too; nothing happens when no valid row is selected.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With 2 items currentrow must be 0 or 1; -1 or 2 returns without any change.
            if (currentrow < 0 || totalnumberofitemsaddedsofar == 0 || currentrow > totalnumberofitemsaddedsofar - 1)
            { return; }

            listofOthersAddedAOC.RemoveAt(currentrow);

            if (dataGridItemsSelected[0, currentrow].Value != null)
            {

                dataGridItemsSelected.Rows.RemoveAt(currentrow);
                --totalnumberofitemsaddedsofar;

                // After deleting the last of several rows, the row above is selected: with 4
                // items, deleting row 3 leaves 3 items and selects row 2. For currentrow 0 or 1
                // this step is skipped.
                if (currentrow > 1 && currentrow == totalnumberofitemsaddedsofar)
                {
                    dataGridItemsSelected.Focus();
                    dataGridItemsSelected.ClearSelection();
                    dataGridItemsSelected.Rows[currentrow - 1].Selected = true;
                }


            }

        }

        /// <summary>
        /// Keeps currentrow on the entered row and shows that entry's five fields in the text
        /// boxes.
        /// </summary>
        private void dataGridItemsSelected_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            currentrow = e.RowIndex;
            // Only rows 0 to RowCount - 2 load from the list; -1 and any other index, including
            // the grid's last row, clear all five boxes instead.
            if (currentrow > -1 && currentrow < dataGridItemsSelected.RowCount - 1)
            {
                // Convert, not ToString: Mono raises CellEnter for a row being added, before its
                // name is in the cell.
                string x = Convert.ToString(dataGridItemsSelected[0, currentrow].Value);
            }
            else { txtBxDisplayName.Text = "";
                txtBxCharge.Text = "";
                txtBxProperName.Text = "";
                txtBxChemicalFormula.Text = "";
                txtBxFormulaWeight.Text = "";
                return; }
            // Grid row currentrow is read from list index currentrow, relying on rows and entries
            // being added and removed at the same positions.
            txtBxDisplayName.Text = ((List<string>)listofOthersAddedAOC[currentrow])[0].ToString();
            txtBxCharge.Text = ((List<string>)listofOthersAddedAOC[currentrow])[1].ToString();
            txtBxProperName.Text = ((List<string>)listofOthersAddedAOC[currentrow])[2].ToString();
            txtBxChemicalFormula.Text = ((List<string>)listofOthersAddedAOC[currentrow])[3].ToString();
            txtBxFormulaWeight.Text = ((List<string>)listofOthersAddedAOC[currentrow])[4].ToString();
        }

        /// <summary>
        /// Saves this form's window state for the next Load: 1 when maximized, or else 0 plus width
        /// and height; a maximized close keeps the earlier width and height.
        /// </summary>
        private void AddOtherComponents_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WindowState.ToString() == "Maximized") { ((List<int>)Program.lastWindowSize[2])[0] = 1; }
            else
            {
                ((List<int>)Program.lastWindowSize[2])[0] = 0;
                ((List<int>)Program.lastWindowSize[2])[1] = Width;
                ((List<int>)Program.lastWindowSize[2])[2] = Height;
            }
        }
    }
}
