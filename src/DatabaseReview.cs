/*
 * Lets the user review and edit the user-defined reaction database in a grid with a detail panel.
 * DatabaseReview_Load deep-copies SelectFile.dbuserdefined into the static list userdefineddbTemp,
 * and every later edit changes only that copy. updateRxnGridDisplay filters the copy against the
 * current set's species and fills the grid. Grid rows map back to the copy through
 * userdefineddbRelevantRxns or userdefineddbRelevantRxns_short, and showReactionText turns one
 * entry into reaction text and field values. A reaction's absolute ID equals its position plus
 * one. btnDone_Click writes the copy to userdefined.adb and back into SelectFile.dbuserdefined
 * when it differs; cancelling keeps the original.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace SyroZo
{
    /// <summary>
    /// Form whose fields hold the working database copy, the position lists behind the grid rows
    /// and the current selection. Two flags, ignoreshowcode and ignoreedits, keep grid and control
    /// events from re-entering the display code while the form fills or rebuilds itself.
    /// </summary>
    public class DatabaseReview : System.Windows.Forms.Form
    {
        // Locations within ArrayList rxnline
        //       [#]     [1] [2]     [3]     [4]     [5]     [6]     [7]     [8]     [9]    [10]    [11]    [12]    [13]    [14]    [15]    [16]
        //   +-------+---------------------------+---------------+---------------------------------------------------------------------------+
        //   | 0 ;   | pK:= | 6.2 ; | a6 ; | m7 ; | 1 ; | a9 ; | c10 ; | 0 ; | dH:= | -2.3 ; | ref:= |  ltr (1996)                   | 
        //   | 0 ;   | pK:= | 4.0 ; | m7 ; | k8 ; | 1 ; | 0 ;                                  |                               |
        //   +-------+---------------------------+---------------+---------------------------------------------------------------------------+
        //   |  0    |  0   |   1   |   2   |   3   |   4   |   5   |   6   |   7   |   8   |   9   |  10   |  11   |  12   |  13   |  14   |  15   | 
        //   +-------+---------------------------+---------------+---------------------------------------------------------------------------+

        // Location and sizes of form and objects
        private System.ComponentModel.IContainer components = null;   // Required designer variable.
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView rxnGridSummary;
        private System.Windows.Forms.Panel leftpanel;
        private System.Windows.Forms.RadioButton radioBtnShowAllwithSpecificIon;
        private System.Windows.Forms.RadioButton radioBtnShowRelevantRxns;
        private System.Windows.Forms.ComboBox cmbBxSelectIon;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblReactionDisplay;
        private System.Windows.Forms.Label lblpKParameterNote;
        private System.Windows.Forms.TextBox txtBxReference;
        private System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.TextBox txtbxdH;
        private System.Windows.Forms.Label lbldH;
        private System.Windows.Forms.TextBox txtbxpK;
        private System.Windows.Forms.Label lblpK;
        private System.Windows.Forms.Button btnAddNewRxn;
        private System.Windows.Forms.Button btnDropRxnFromUserdefineddb;
        /// <summary>
        /// Grid column 0 holds the reaction ID as text, and a leading "-" marks a blocked reaction.
        /// The handlers read it back with Convert.ToInt16 and treat its absolute value as position
        /// plus one in userdefineddbTemp.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// Grid column 1, the Use checkbox, is checked for a reaction whose ID has no "-".
        /// rxnGridSummary_CellContentClick acts only on clicks in this column.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column3;
        /// <summary>
        /// Grid column 2 holds the one-line reaction text that showReactionText leaves in
        /// currentgridRowReactionText.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.TextBox txtbxT_C;
        private System.Windows.Forms.Label lblT_C;
        private System.Windows.Forms.Label lblCatType;
        private System.Windows.Forms.Label lblDatabaseUpdateInfo;
        private System.Windows.Forms.RadioButton radioBtnShowSolidsRxns;
        private System.Windows.Forms.Label lblCatType2;
        private System.Windows.Forms.RadioButton radioBtnShowGasRxns;
        private System.Windows.Forms.RadioButton radioBtnShowRedoxRxns;
        private System.Windows.Forms.Panel panelright;


        // Other variables specific to this form
        public IFormatProvider syroZoCulture = new System.Globalization.CultureInfo("en-US", true);

        /// <summary>
        /// Working copy of the user-defined database, filled in DatabaseReview_Load. Each entry is
        /// a List&lt;string&gt; laid out as in the table above: [0] the ID (leading "-" when
        /// blocked), [1] a key ending in ":=", [2] its value, then species and coefficient pairs,
        /// then further key and value pairs. Being static, it is shared by every instance of this
        /// form.
        /// </summary>
        public static ArrayList userdefineddbTemp = new ArrayList();
        /// <summary>
        /// Scratch list that alphabetizetheDB fills in sorted order before copying it back into
        /// userdefineddbTemp with new IDs.
        /// </summary>
        public ArrayList userdefineddbTemptemp = new ArrayList();
        /// <summary>
        /// Items of a newly added reaction. When fileRxnWasadded is true after the add dialog
        /// closes, these items are copied into userdefineddbTemp as one more entry.
        /// </summary>
        public static List<string> userdefineddbNewRxn = new List<string>();
        /// <summary>
        /// Read by btnAddNewRxn_Click after the add dialog returns; only a true value adds the
        /// reaction. It is reset on load and before and after each add, so a value left from an
        /// earlier dialog cannot carry over.
        /// </summary>
        public static bool fileRxnWasadded = false;
        /// <summary>
        /// Positions in userdefineddbTemp of the reactions shown under "Show All Potential
        /// Reactions", kept in ascending order. While that button is checked, grid row i belongs to
        /// entry i of this list.
        /// </summary>
        public List<int> userdefineddbRelevantRxns = new List<int>();
        /// <summary>
        /// Subset of userdefineddbRelevantRxns for the ion, solid, gas or redox view. While one of
        /// those buttons is checked, grid row i belongs to entry i of this list.
        /// </summary>
        public List<int> userdefineddbRelevantRxns_short = new List<int>();
        /// <summary>
        /// Absolute ID of the reaction shown in the detail panel, or 0 when none is shown. The text
        /// box handlers and the drop button use this value minus one as the position in
        /// userdefineddbTemp.
        /// </summary>
        public int currentgridRowIDnumber = 0;
        /// <summary>
        /// Grid row index of the reaction in the detail panel. It is used to remove that row on
        /// drop and to find the reaction to reselect after a view change.
        /// </summary>
        public int currentgridRownumber = 0;
        /// <summary>
        /// One-line reaction text from the last showReactionText call, with line breaks removed and
        /// runs of spaces collapsed. It fills the grid's reaction column.
        /// </summary>
        public string currentgridRowReactionText = "";
        /// <summary>
        /// Reaction text with its line breaks kept, shown in lblReactionDisplay.
        /// </summary>
        public string currentgridRowReactionDisplay = "";
        /// <summary>
        /// Text a value box held when it got focus. Its Leave handler compares against this to skip
        /// unchanged values, and restores it after a failed parse.
        /// </summary>
        public string lasttxtbxvalue = "";
        /// <summary>
        /// Database status text built on load. dbsummaryUpdate shows it on its own or followed by
        /// the unsaved-changes note.
        /// </summary>
        public string dbsummary = "";
        /// <summary>
        /// While true, rxnGridSummary_RowEnter returns at once, so rows added, removed or selected
        /// in code do not redraw the detail panel.
        /// </summary>
        public bool ignoreshowcode = false;
        /// <summary>
        /// While true, updateRxnGridDisplay returns without doing anything. DatabaseReview_Load
        /// keeps it true while its combo box and radio button settings raise change events.
        /// </summary>
        public bool ignoreedits = false;
        /// <summary>
        /// Set by gotoNext_item when Enter is pressed in a value box. The box's Leave handler then
        /// moves focus to the next box, in the order pK, dH, T, reference, pK, and clears the flag.
        /// </summary>
        public bool keypressnext = false;
        public string viewFileCollectedOn = "";
        /// <summary>
        /// Formatted last-edit date, set by reviseFileSavedOn with option 1 and copied into
        /// SelectFile.viewDatabaseDate by btnDone_Click.
        /// </summary>
        public string viewDatabaseDate = "";
        /// <summary>
        /// Formatted last do-not-use edit date, set by reviseFileSavedOn with option 2 and copied
        /// into SelectFile.viewDatabaseUseDate.
        /// </summary>
        public string viewDatabaseUseDate = "";
        /// <summary>
        /// Set by updateRxnGridDisplay when at least one visible reaction has a gas at [3]; it
        /// decides whether the gas radio button is shown.
        /// </summary>
        public bool showgases = false;
        /// <summary>
        /// Set when a visible reaction has a solid or liquid at [3]; it decides whether the solid
        /// radio button is shown.
        /// </summary>
        public bool showsolids = false;
        /// <summary>
        /// Set when a visible reaction is keyed Eh° or pe°; it decides whether the redox radio
        /// button is shown.
        /// </summary>
        public bool showredox = false;

        /// <summary>
        /// Only builds the controls. All data setup happens in DatabaseReview_Load, which runs
        /// before the form is first shown.
        /// </summary>
        public DatabaseReview()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        //=======================================================
        //
        //=======================================================
        private void DatabaseReview_Load(object sender, System.EventArgs e)
        {

            // Set window size & location
            if ((Program.lastWindowSize[7] as List<int>)[0] == 1)
            {
                // Maximized form
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                // Not maximized form
                WindowState = FormWindowState.Normal;
                // Restores the last normal size from Program.lastWindowSize[7], where [0] is the
                // maximized flag, [1] the width and [2] the height, as written by
                // DatabaseReview_FormClosing. The window is then centred on
                // Program.windowCenterLocationX and Y and clamped inside the maximum area.
                // Example: a centre X of 800 and a width of 1000 give a left edge of 300; with a
                // maximum width of 1200, 300 + 1000 exceeds it, so the left edge becomes 200.
                Width = (Program.lastWindowSize[7] as List<int>)[1];
                Height = (Program.lastWindowSize[7] as List<int>)[2];
                int newlocationX = Program.windowCenterLocationX - (Width / 2);
                int checklocation = Program.windowMaximumWidth;
                if (newlocationX + Width > checklocation)
                {
                    newlocationX = checklocation - Width;
                }
                // The right-edge clamp runs first. A window wider than the maximum therefore gets
                // a negative left edge there and is pinned to 0 here, letting its right side run
                // past the limit.
                if (newlocationX < 0)
                {
                    newlocationX = 0;
                }
                // Same centring and clamping for the vertical position, against
                // Program.windowMaximumHeight.
                int newlocationY = Program.windowCenterLocationY - (Height / 2);
                checklocation = Program.windowMaximumHeight;
                if (newlocationY + Height > checklocation)
                {
                    newlocationY = checklocation - Height;
                }
                if (newlocationY < 0)
                {
                    newlocationY = 0;
                }
                System.Drawing.Point point = new System.Drawing.Point(newlocationX, newlocationY);
                Location = point;
            }

            //==================================
            string thislabel = "";
            // The title shows the running file name, or a note that the file is not named yet. For
            // files with more than one set it adds the set number and that set's info text.
            if (ControlCenter.runingFileName == "")
            {
                thislabel = "SyroZo --> Database (file not named yet)";
            }
            else
            {
                thislabel = "SyroZo --> Database (" + ControlCenter.runingFileName + ")";
            }
            if (ControlCenter.totalNumberOfSets > 1)
            {
                // currentSetNumber is zero-based, hence the + 1 in the title.
                thislabel += ", Set #" + (ControlCenter.currentSetNumber + 1).ToString() + ": " + ControlCenter.infoForSet[ControlCenter.currentSetNumber];
            }
            Text = thislabel;
            // Static lists survive between openings of this form, so they are emptied before the
            // copy below is rebuilt.
            userdefineddbTemp.Clear();
            userdefineddbNewRxn.Clear();
            userdefineddbRelevantRxns.Clear();
            userdefineddbRelevantRxns_short.Clear();
            showgases = false;
            showsolids = false;
            showredox = false;

            // Initialize a series of other variables
            ignoreshowcode = false;
            // ignoreedits stays true until the database copy is in place. Setting the combo index,
            // and then checking the all-reactions radio button, both raise change handlers that
            // call updateRxnGridDisplay; this flag makes those calls return without building a
            // grid from an empty copy.
            ignoreedits = true;
            fileRxnWasadded = false;
            currentgridRowIDnumber = 0;
            currentgridRownumber = 0;
            currentgridRowReactionText = "";
            lasttxtbxvalue = "";
            keypressnext = false;

            // Form initialization of objects
            lbldH.Text = System.Convert.ToString('Δ') + "H" + System.Convert.ToString('°') + " (kJ / mol / " + System.Convert.ToString('°') + "K) =";
            lblT_C.Text = "T (" + System.Convert.ToString('°') + "C) =";
            // The blocked-reaction note starts empty; showReactionText sets it for each row it
            // processes.
            lblCatType2.Text = "";

            // TABLE HEADER
            // Set up ion selection window
            cmbBxSelectIon.Items.Clear();
            // Fills the ion list from the current set's species names ([0] of each entry). H(+)
            // and OH(-) share one item, added where the first of them appears, and the ion filter
            // in updateRxnGridDisplay matches that item against either ion.
            bool gonext = false;
            string tempstr = "";
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                tempstr = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0];
                // gonext ensures the combined item is added only once, even though both ions are
                // in the list.
                if (tempstr == "H(+)" || tempstr == "OH(-)")
                {
                    if (gonext == false)
                    {
                        tempstr = "H(+) & OH(-)";
                        gonext = true;
                        cmbBxSelectIon.Items.Add(tempstr);
                    }
                }
                else
                {
                    cmbBxSelectIon.Items.Add(tempstr);
                }
            }
            cmbBxSelectIon.Refresh();
            // Selects the last item. If the list is not empty, this raises
            // cmbBxSelectIon_SelectedIndexChanged, which checks the ion radio button; checking the
            // all-reactions button afterwards undoes that. With an empty list the index stays -1.
            cmbBxSelectIon.SelectedIndex = (cmbBxSelectIon.Items.Count - 1);

            // TABLE BODY (main items)
            // Set up grid
            rxnGridSummary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;

            // Read in the userdefineddb database
            for (int i = 0; i < SelectFile.dbuserdefined.Count; i++)
            {
                // Deep copy: each entry gets a new inner list holding the same strings. Edits to
                // userdefineddbTemp therefore leave SelectFile.dbuserdefined untouched until
                // btnDone_Click copies them back.
                userdefineddbTemp.Add(new List<string>());
                for (int n = 0; n < (SelectFile.dbuserdefined[i] as List<string>).Count; n++)
                {
                    (userdefineddbTemp[i] as List<string>).Add((SelectFile.dbuserdefined[i] as List<string>)[n]);
                }
            }

            // Set up initial display
            radioBtnShowRelevantRxns.Checked = true;

            // Turn "ignore_edits" off
            ignoreedits = false;

            // Update rxnGridSummary
            updateRxnGridDisplay(true);

            // By now ignoreedits is false, and updateRxnGridDisplay(true) has built the relevant
            // list and the grid. The columns are then sized once to the filled cells.
            rxnGridSummary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            rxnGridSummary.AutoResizeColumns();

            // Giving the grid focus raises rxnGridSummary_Enter, which shows the current row's
            // details in the panel.
            rxnGridSummary.Focus();

            // Create output string for database information
            string optionaldatetime = "";
            // Status text for the left panel. It is kept in dbsummary so dbsummaryUpdate can add
            // the unsaved-changes note under it. Date lines appear only when SelectFile holds
            // non-blank dates.
            if (SelectFile.dbuserdefined.Count == 0)
            {
                optionaldatetime = "Userdefined database is empty.";
            }
            else
            {
                optionaldatetime = "Userdefined database:";
                if (SelectFile.viewDatabaseDate.Trim().Length > 0)
                {
                    optionaldatetime = optionaldatetime + "\r\nData last edited: " + SelectFile.viewDatabaseDate;
                }
                if (SelectFile.viewDatabaseUseDate.Trim().Length > 0)
                {
                    optionaldatetime = optionaldatetime + "\r\nDo-not-use reaction last edited: " + SelectFile.viewDatabaseUseDate;
                }
            }
            lblDatabaseUpdateInfo.Text = optionaldatetime;
            dbsummary = optionaldatetime;

        } // End of Form_Load()


        //=======================================================
        // Function to display the kind of reactions requested 
        //  by the currently checked radio button .
        //=======================================================
        private void updateRxnGridDisplay(
                    bool reviseRelevantLines)
        {

            // Builds the grid in two stages. When reviseRelevantLines is true, it recomputes
            // userdefineddbRelevantRxns and which category buttons are visible. It then derives
            // userdefineddbRelevantRxns_short for the checked category and writes one grid row per
            // listed reaction. Callers pass false when only the view changes, which reuses the
            // last relevant list. Returns at once while ignoreedits is true.
            if (ignoreedits == true)
            {
                return;
            }

            string ion = "";
            string tempstr = "";
            bool goodrxn = true;
            bool showin_grid = true;
            bool finddospecie = false;
            // Positions of reactions with exactly two solid, liquid or gas species. They are held
            // back in the first pass and checked again in the second.
            List<int> aqueousTracker = new List<int>();
            int numberOfAqueous = 0;
            bool revisedRxnList = false;
            // xx first holds the starting index for redox species, and later the position of a
            // held-back reaction.
            int xx = 0;
            // countadds first counts missing redox species, and later holds a position taken from
            // the relevant list.
            int countadds = 0;

            if (reviseRelevantLines == true)
            {

                // The flags start false on every recompute, so a button is hidden again once its
                // last visible reaction is gone.
                showgases = false;
                showsolids = false;
                showredox = false;
                userdefineddbRelevantRxns.Clear();
                aqueousTracker.Clear();

                // Create a list of active reactions -- userdefineddbRelevantRxns
                for (int i = 0; i < userdefineddbTemp.Count; i++)
                {

                    showin_grid = true;
                    numberOfAqueous = 0;

                    // Redox half-reactions: species are checked from [3], or from [5] when [4] is
                    // "0", which skips the first pair. Water and the electron are skipped. The
                    // reaction stays visible while at most one other species is missing from the
                    // current set. Example: A present and B(s) missing give a count of 1 and stay
                    // visible; two missing species hide it.
                    if ((userdefineddbTemp[i] as List<string>)[1] == "pe°:=" || (userdefineddbTemp[i] as List<string>)[1] == "Eh°:=")
                    {
                        countadds = 0;
                        xx = 3;
                        if ((userdefineddbTemp[i] as List<string>)[4] == "0")
                        {
                            xx = 5;
                        }
                        for (int n = xx; n < (userdefineddbTemp[i] as List<string>).Count; n += 2)
                        {

                            // Get current specie used in reaction
                            ion = (userdefineddbTemp[i] as List<string>)[n].Trim();
                            finddospecie = false;

                            // If done, then break out of n for-loop
                            if (ion.EndsWith(":=") == true)
                            {
                                break;
                            }

                            // Water and the electron never block a reaction, whether or not the
                            // set lists them.
                            if (ion != "H2O(0)" && ion != "e(-)") // Read over water & electrons
                            {
                                // Linear search of the current set's species names. It stops at
                                // the first entry ending in ":=", which closes the name part of
                                // that list.
                                for (int j = 0; j < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; j++)
                                {
                                    tempstr = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[0].Trim();

                                    // If done, then break out of j for-loop
                                    if (tempstr.EndsWith(":=") == true)
                                    {
                                        break;
                                    }

                                    if (tempstr == ion)
                                    {
                                        finddospecie = true;
                                        break;
                                    }

                                } // End of j loop

                                if (finddospecie == false)
                                {
                                    countadds += 1;
                                }
                            }
                        } // End of n loop

                        // One missing species is tolerated; two or more hide the half-reaction.
                        if (countadds > 1)
                        {
                            showin_grid = false;
                        }
                    }
                    else
                    {
                        // Other reactions: species start at [5], so the reaction's own product at
                        // [3] is not checked. Every other species except water and the electron
                        // must be in the current set. A missing solid, liquid or gas is only
                        // counted; any other missing species hides the reaction.
                        for (int n = 5; n < (userdefineddbTemp[i] as List<string>).Count; n += 2)
                        {

                            // Get current specie used in reaction
                            ion = (userdefineddbTemp[i] as List<string>)[n].Trim();
                            finddospecie = false;

                            // If done, then break out of n for-loop
                            if (ion.EndsWith(":=") == true)
                            {
                                break;
                            }

                            if (ion != "H2O(0)" && ion != "e(-)") // Read over water & electrons
                            {
                                for (int j = 0; j < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; j++)
                                {
                                    tempstr = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[0].Trim();

                                    // If done, then break out of j for-loop
                                    if (tempstr.EndsWith(":=") == true)
                                    {
                                        break;
                                    }

                                    if (tempstr == ion)
                                    {
                                        finddospecie = true;
                                        break;
                                    }

                                } // End of j loop

                                if (finddospecie == false)
                                {
                                    // Solids (s), liquids (ℓ) and gases (g) need not be in the
                                    // set. Each one is counted in numberOfAqueous and skipped.
                                    if (ion.EndsWith("(s)") == true || ion.EndsWith("(ℓ)") == true || ion.EndsWith("(g)") == true)
                                    {
                                        // i.e., can deal with gases and solids
                                        numberOfAqueous += 1;
                                        continue;
                                    }
                                }

                                // Reached only for a missing species that is not a solid, liquid
                                // or gas.
                                if (finddospecie == false)
                                {
                                    showin_grid = false;
                                    break;
                                }
                            }
                        } // End of n loop
                    }

                    // Exactly two counted solids, liquids or gases mark a reaction that is hidden
                    // here and rechecked in the second pass below. One such species, or three or
                    // more, leave the decision made above. The redox branch never changes
                    // numberOfAqueous, so redox reactions never enter this case.
                    if (numberOfAqueous == 2)
                    {
                        // i.e., dissolution reaction
                        showin_grid = false;
                        aqueousTracker.Add(i);
                    }

                    // A reaction whose product at [3] is a gas is hidden when gas speciation is
                    // off for the current set.
                    if ((userdefineddbTemp[i] as List<string>)[3].EndsWith("(g)") == true && ControlCenter.runGasSpeciation[ControlCenter.currentSetNumber] == false)
                    {
                        showin_grid = false;
                    }

                    // The category flags are raised only by reactions that stay visible, and they
                    // later decide which radio buttons are shown.
                    if ((userdefineddbTemp[i] as List<string>)[3].EndsWith("(g)") == true && showin_grid != false)
                    {
                        showgases = true;
                    }
                    else if ((userdefineddbTemp[i] as List<string>)[3].EndsWith("(s)") == true || (userdefineddbTemp[i] as List<string>)[3].EndsWith("(ℓ)") == true)
                    {
                        if (showin_grid == true)
                        {
                            showsolids = true;
                        }
                    }

                    if ((userdefineddbTemp[i] as List<string>)[1].Trim() == "Eh°:=" || (userdefineddbTemp[i] as List<string>)[1].Trim() == "pe°:=")
                    {
                        if (showin_grid == true)
                        {
                            showredox = true;
                        }
                    }

                    if (showin_grid == true)
                    {
                        // Positions are added in increasing order of i, so the list stays sorted
                        // until the second pass appends to it.
                        userdefineddbRelevantRxns.Add(i);
                    }

                } // End of i loop


                // After initial sweep through, then process lines of reactions that involved "two aqueous" species
                // Get list of hits to dissolution reactions involving gas exchange reactions
                for (int j = 0; j < aqueousTracker.Count; j++)
                {

                    // Second pass over the held-back reactions. Each of a reaction's solid, liquid
                    // or gas species must be the product ([3]) of some reaction already in the
                    // relevant list, or the held-back reaction stays hidden. Reactions appended
                    // during this pass are also searched by later ones.
                    showin_grid = true;
                    numberOfAqueous = 0;

                    // Valid dissolution reaction found. Find hits to gas exchange reaction that corresponds to dissolution reaction.
                    xx = aqueousTracker[j];
                    for (int n = 5; n < (userdefineddbTemp[xx] as List<string>).Count; n += 2)
                    {

                        // Get current specie used in aqueous reaction
                        ion = (userdefineddbTemp[xx] as List<string>)[n].Trim();
                        finddospecie = false;

                        // If done, then break out of n for-loop
                        if (ion.EndsWith(":=") == true)
                        {
                            break;
                        }


                        // Only solids, liquids and gases are matched against products here; the
                        // dissolved species already passed the first pass.
                        if (ion.EndsWith("(s)") == true || ion.EndsWith("(ℓ)") == true || ion.EndsWith("(g)") == true)
                        {
                            for (int i = 0; i < userdefineddbRelevantRxns.Count; i++)
                            {
                                countadds = userdefineddbRelevantRxns[i];
                                tempstr = (userdefineddbTemp[countadds] as List<string>)[3].Trim();

                                if (tempstr == ion)
                                {
                                    finddospecie = true;
                                    break;
                                }
                            } // End of i loop

                            if (finddospecie == false)
                            {
                                // I.e., if corresponding gas exchange rxn not found, then do NOT show this dissolution reaction in the grid
                                showin_grid = false;
                                break;
                            }

                        } // End of if-def that gas not found

                    } // End of n loop

                    if (showin_grid == true)
                    {
                        userdefineddbRelevantRxns.Add(xx);
                        revisedRxnList = true;
                    }

                } // End of j loop

                // Re-sort the list if the revised list was changed at the end
                if (revisedRxnList == true)
                {
                    // Appended positions break the ascending order, and sorting restores it. Grid
                    // rows then follow database order, which the radio button handlers rely on
                    // when they look for the next larger ID.
                    userdefineddbRelevantRxns.Sort();
                }


                // Based on the best data found above, update the radio buttons
                if (showsolids == false)
                {
                    // Buttons of categories with no visible reaction are hidden. Hiding a radio
                    // button does not change its Checked state.
                    radioBtnShowSolidsRxns.Hide();
                }
                else
                {
                    radioBtnShowSolidsRxns.Show();
                }

                if (showgases == false)
                {
                    radioBtnShowGasRxns.Hide();
                }
                else
                {
                    radioBtnShowGasRxns.Show();
                }

                if (showredox == false)
                {
                    radioBtnShowRedoxRxns.Hide();
                }
                else
                {
                    radioBtnShowRedoxRxns.Show();
                }

            } // End of reviseRelevantLines if-def


            // Now, have a picked list of reactions to show, show reactions that involve a specific ion
            if (radioBtnShowAllwithSpecificIon.Checked == true)
            {
                // Create a list of active reactions -- userdefineddbRelevantRxns_short
                userdefineddbRelevantRxns_short.Clear();
                // Ion view: keeps a relevant reaction when the selected name appears among its
                // items from [3] onward, up to the first key ending in ":=". The combined "H(+) &
                // OH(-)" item matches either ion.
                ion = cmbBxSelectIon.SelectedItem.ToString().Trim();

                // Create a list of active reactions -- userdefineddbRelevantRxns
                foreach (int i in userdefineddbRelevantRxns)
                {
                    showin_grid = false;
                    // Coefficients sit at even positions, so stepping by 2 from [3] visits only
                    // species names.
                    for (int n = 3; n < (userdefineddbTemp[i] as List<string>).Count; n += 2)
                    {
                        // Get current specie used in reaction
                        tempstr = (userdefineddbTemp[i] as List<string>)[n].Trim();

                        // If done, then break out of n for-loop
                        if (tempstr.EndsWith(":=") == true)
                        {
                            break;
                        }

                        if (ion == tempstr)
                        {
                            showin_grid = true;
                            break;
                        }
                        else if (ion == "H(+) & OH(-)")
                        {
                            if (tempstr == "H(+)" || tempstr == "OH(-)")
                            {
                                showin_grid = true;
                                break;
                            }
                        }

                    } // End of n loop

                    if (showin_grid == true)
                    {
                        userdefineddbRelevantRxns_short.Add(i);
                    }

                } // End of i loop
            }


            // Now, have a picked list of reactions to show, show redox reactions
            if (radioBtnShowRedoxRxns.Checked == true)
            {
                // Create a list of active reactions -- userdefineddbRelevantRxns_short
                userdefineddbRelevantRxns_short.Clear();
                ion = cmbBxSelectIon.SelectedItem.ToString().Trim();

                // Create a list of active reactions -- userdefineddbRelevantRxns
                foreach (int i in userdefineddbRelevantRxns)
                {
                    // The redox view keeps relevant reactions whose key at [1] is Eh° or pe°.
                    if ((userdefineddbTemp[i] as List<string>)[1].Trim() == "Eh°:=" || (userdefineddbTemp[i] as List<string>)[1].Trim() == "pe°:=")
                    {
                        userdefineddbRelevantRxns_short.Add(i);
                    }
                } // End of i loop
            }


            // Now, have a picked list of reactions to show, show solids reactions
            if (radioBtnShowSolidsRxns.Checked == true)
            {
                // Create a list of active reactions -- userdefineddbRelevantRxns_short
                userdefineddbRelevantRxns_short.Clear();
                ion = cmbBxSelectIon.SelectedItem.ToString().Trim();

                // Create a list of active reactions -- userdefineddbRelevantRxns
                foreach (int i in userdefineddbRelevantRxns)
                {
                    // The solid view keeps relevant reactions keyed pKso.
                    if ((userdefineddbTemp[i] as List<string>)[1].Trim() == "pKso:=")
                    {
                        userdefineddbRelevantRxns_short.Add(i);
                    }
                } // End of i loop
            }


            // Now, have a picked list of reactions to show, show gas reactions
            if (radioBtnShowGasRxns.Checked == true)
            {
                // Create a list of active reactions -- userdefineddbRelevantRxns_short
                userdefineddbRelevantRxns_short.Clear();
                ion = cmbBxSelectIon.SelectedItem.ToString().Trim();

                // Create a list of active reactions -- userdefineddbRelevantRxns
                foreach (int i in userdefineddbRelevantRxns)
                {
                    // The gas view keeps relevant reactions keyed pKH.
                    if ((userdefineddbTemp[i] as List<string>)[1].Trim() == "pKH:=")
                    {
                        userdefineddbRelevantRxns_short.Add(i);
                    }
                } // End of i loop
            }


            // Print out reaction summaries
            ignoreshowcode = true;
            // Rows are written with ignoreshowcode set, so RowEnter events raised while the grid
            // is cleared and filled do not redraw the details. Each row gets the ID text in column
            // 0, a Use box that is unchecked when the ID starts with "-", and the reaction text.
            if (radioBtnShowRelevantRxns.Checked == true)
            {
                rxnGridSummary.Rows.Clear();

                foreach (int i in userdefineddbRelevantRxns)
                {
                    // Get & check ID number
                    tempstr = (userdefineddbTemp[i] as List<string>)[0].Trim();
                    if (tempstr.StartsWith("-") == true)
                    {
                        goodrxn = false;
                    }
                    else
                    {
                        goodrxn = true;
                    }
                    // With rxnshow false, showReactionText only prepares the row text. It still
                    // clears the value boxes and sets the blocked note, so after a rebuild the
                    // detail panel keeps its reaction label but has empty boxes, until a row is
                    // shown with rxnshow true.
                    showReactionText(false, i);
                    rxnGridSummary.Rows.Add(tempstr, goodrxn, currentgridRowReactionText);
                    if (goodrxn == false)
                    {
                        // Blocked rows are painted gray over the grid's alternating white and
                        // light blue style. rxnGridSummary_CellContentClick repaints a row when
                        // its state changes.
                        rxnGridSummary.Rows[rxnGridSummary.RowCount - 1].DefaultCellStyle.BackColor = Color.Gray;
                    }
                }
            }
            else if (radioBtnShowAllwithSpecificIon.Checked == true || radioBtnShowSolidsRxns.Checked == true || radioBtnShowGasRxns.Checked == true || radioBtnShowRedoxRxns.Checked == true)
            {
                rxnGridSummary.Rows.Clear();
                // With no matching reaction, the details are cleared through showReactionText's -2
                // case and the ID is reset to 0, so the drop button does nothing.
                if (userdefineddbRelevantRxns_short.Count == 0)
                {
                    showReactionText(false, -2);
                    currentgridRowIDnumber = 0;
                }

                foreach (int i in userdefineddbRelevantRxns_short)
                {
                    // Get & check ID number
                    tempstr = (userdefineddbTemp[i] as List<string>)[0].Trim();
                    if (tempstr.StartsWith("-") == true)
                    {
                        goodrxn = false;
                    }
                    else
                    {
                        goodrxn = true;
                    }
                    showReactionText(false, i);
                    rxnGridSummary.Rows.Add(tempstr, goodrxn, currentgridRowReactionText);
                    if (goodrxn == false)
                    {
                        rxnGridSummary.Rows[rxnGridSummary.RowCount - 1].DefaultCellStyle.BackColor = Color.Gray;
                    }
                }
            }

            // Columns are resized to the new contents, and ignoreshowcode is cleared only after
            // the grid is complete.
            rxnGridSummary.AutoResizeColumns();
            ignoreshowcode = false;
        }
        /// <summary>
        /// Disposes the component container, which holds the tooltip, before the base form disposes
        /// itself and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseReview));
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rxnGridSummary = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.leftpanel = new System.Windows.Forms.Panel();
            this.radioBtnShowRedoxRxns = new System.Windows.Forms.RadioButton();
            this.radioBtnShowGasRxns = new System.Windows.Forms.RadioButton();
            this.radioBtnShowSolidsRxns = new System.Windows.Forms.RadioButton();
            this.lblDatabaseUpdateInfo = new System.Windows.Forms.Label();
            this.cmbBxSelectIon = new System.Windows.Forms.ComboBox();
            this.radioBtnShowAllwithSpecificIon = new System.Windows.Forms.RadioButton();
            this.radioBtnShowRelevantRxns = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblReactionDisplay = new System.Windows.Forms.Label();
            this.txtbxdH = new System.Windows.Forms.TextBox();
            this.lbldH = new System.Windows.Forms.Label();
            this.txtbxpK = new System.Windows.Forms.TextBox();
            this.lblpK = new System.Windows.Forms.Label();
            this.txtBxReference = new System.Windows.Forms.TextBox();
            this.lblReference = new System.Windows.Forms.Label();
            this.lblpKParameterNote = new System.Windows.Forms.Label();
            this.btnAddNewRxn = new System.Windows.Forms.Button();
            this.btnDropRxnFromUserdefineddb = new System.Windows.Forms.Button();
            this.txtbxT_C = new System.Windows.Forms.TextBox();
            this.lblT_C = new System.Windows.Forms.Label();
            this.lblCatType = new System.Windows.Forms.Label();
            this.lblCatType2 = new System.Windows.Forms.Label();
            this.panelright = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.rxnGridSummary)).BeginInit();
            this.leftpanel.SuspendLayout();
            this.panelright.SuspendLayout();
            this.SuspendLayout();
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
            this.btnDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnDone.Location = new System.Drawing.Point(16, 11);
            this.btnDone.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(220, 50);
            this.btnDone.TabIndex = 14;
            this.btnDone.TabStop = false;
            this.btnDone.Text = "DONE:\r\nsave edits made + exit";
            this.btnDone.UseVisualStyleBackColor = false;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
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
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(328, 11);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 10, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(220, 50);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "(X) CANCEL:\r\nignore edits made + exit";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rxnGridSummary
            // 
            this.rxnGridSummary.AllowUserToAddRows = false;
            this.rxnGridSummary.AllowUserToDeleteRows = false;
            this.rxnGridSummary.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.rxnGridSummary.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.rxnGridSummary.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.rxnGridSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.rxnGridSummary.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.rxnGridSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rxnGridSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column3,
            this.Column2});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.rxnGridSummary.DefaultCellStyle = dataGridViewCellStyle3;
            this.rxnGridSummary.Location = new System.Drawing.Point(10, 145);
            this.rxnGridSummary.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.rxnGridSummary.MultiSelect = false;
            this.rxnGridSummary.Name = "rxnGridSummary";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.rxnGridSummary.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.rxnGridSummary.RowHeadersVisible = false;
            this.rxnGridSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.rxnGridSummary.Size = new System.Drawing.Size(377, 302);
            this.rxnGridSummary.TabIndex = 26;
            this.rxnGridSummary.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.rxnGridSummary_CellContentClick);
            this.rxnGridSummary.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.rxnGridSummary_RowEnter);
            this.rxnGridSummary.Enter += new System.EventHandler(this.rxnGridSummary_Enter);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Column1.HeaderText = "#";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 21;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column3.HeaderText = "Use";
            this.Column3.Name = "Column3";
            this.Column3.Width = 35;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "Chemical Reaction";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // leftpanel
            // 
            this.leftpanel.AutoScroll = true;
            this.leftpanel.Controls.Add(this.radioBtnShowRedoxRxns);
            this.leftpanel.Controls.Add(this.radioBtnShowGasRxns);
            this.leftpanel.Controls.Add(this.radioBtnShowSolidsRxns);
            this.leftpanel.Controls.Add(this.lblDatabaseUpdateInfo);
            this.leftpanel.Controls.Add(this.cmbBxSelectIon);
            this.leftpanel.Controls.Add(this.radioBtnShowAllwithSpecificIon);
            this.leftpanel.Controls.Add(this.radioBtnShowRelevantRxns);
            this.leftpanel.Controls.Add(this.rxnGridSummary);
            this.leftpanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftpanel.Location = new System.Drawing.Point(0, 0);
            this.leftpanel.Name = "leftpanel";
            this.leftpanel.Size = new System.Drawing.Size(400, 694);
            this.leftpanel.TabIndex = 29;
            // 
            // radioBtnShowRedoxRxns
            // 
            this.radioBtnShowRedoxRxns.AutoSize = true;
            this.radioBtnShowRedoxRxns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radioBtnShowRedoxRxns.Location = new System.Drawing.Point(10, 65);
            this.radioBtnShowRedoxRxns.Name = "radioBtnShowRedoxRxns";
            this.radioBtnShowRedoxRxns.Size = new System.Drawing.Size(186, 17);
            this.radioBtnShowRedoxRxns.TabIndex = 36;
            this.radioBtnShowRedoxRxns.Text = "Show Redox Reactions Only";
            this.toolTip1.SetToolTip(this.radioBtnShowRedoxRxns, "Check here to show only reactions that are relevant to this file.\r\n\r\nThat is, show" +
        " all reactions that involve any of the species selected \r\nin Step 1 of the Contro" +
        "l Center window.");
            this.radioBtnShowRedoxRxns.UseVisualStyleBackColor = true;
            this.radioBtnShowRedoxRxns.CheckedChanged += new System.EventHandler(this.radioBtnShowRedoxRxns_CheckedChanged);
            // 
            // radioBtnShowGasRxns
            // 
            this.radioBtnShowGasRxns.AutoSize = true;
            this.radioBtnShowGasRxns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radioBtnShowGasRxns.Location = new System.Drawing.Point(10, 115);
            this.radioBtnShowGasRxns.Name = "radioBtnShowGasRxns";
            this.radioBtnShowGasRxns.Size = new System.Drawing.Size(172, 17);
            this.radioBtnShowGasRxns.TabIndex = 35;
            this.radioBtnShowGasRxns.Text = "Show Gas Reactions Only";
            this.toolTip1.SetToolTip(this.radioBtnShowGasRxns, "Check here to show only reactions that are relevant to this file.\r\n\r\nThat is, show" +
        " all reactions that involve any of the species selected \r\nin Step 1 of the Contro" +
        "l Center window.");
            this.radioBtnShowGasRxns.UseVisualStyleBackColor = true;
            this.radioBtnShowGasRxns.CheckedChanged += new System.EventHandler(this.radioBtnShowGasRxns_CheckedChanged);
            // 
            // radioBtnShowSolidsRxns
            // 
            this.radioBtnShowSolidsRxns.AutoSize = true;
            this.radioBtnShowSolidsRxns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radioBtnShowSolidsRxns.Location = new System.Drawing.Point(10, 90);
            this.radioBtnShowSolidsRxns.Name = "radioBtnShowSolidsRxns";
            this.radioBtnShowSolidsRxns.Size = new System.Drawing.Size(178, 17);
            this.radioBtnShowSolidsRxns.TabIndex = 34;
            this.radioBtnShowSolidsRxns.Text = "Show Solid Reactions Only";
            this.toolTip1.SetToolTip(this.radioBtnShowSolidsRxns, "Check here to show only reactions that are relevant to this file.\r\n\r\nThat is, show" +
        " all reactions that involve any of the species selected \r\nin Step 1 of the Contro" +
        "l Center window.");
            this.radioBtnShowSolidsRxns.UseVisualStyleBackColor = true;
            this.radioBtnShowSolidsRxns.CheckedChanged += new System.EventHandler(this.radioBtnShowSolidsRxns_CheckedChanged);
            // 
            // lblDatabaseUpdateInfo
            // 
            this.lblDatabaseUpdateInfo.AutoSize = true;
            this.lblDatabaseUpdateInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.lblDatabaseUpdateInfo.Location = new System.Drawing.Point(7, 485);
            this.lblDatabaseUpdateInfo.Name = "lblDatabaseUpdateInfo";
            this.lblDatabaseUpdateInfo.Size = new System.Drawing.Size(114, 13);
            this.lblDatabaseUpdateInfo.TabIndex = 33;
            this.lblDatabaseUpdateInfo.Text = "Userdefined database:";
            // 
            // cmbBxSelectIon
            // 
            this.cmbBxSelectIon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.cmbBxSelectIon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSelectIon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.cmbBxSelectIon.ForeColor = System.Drawing.Color.Black;
            this.cmbBxSelectIon.FormattingEnabled = true;
            this.cmbBxSelectIon.Location = new System.Drawing.Point(202, 37);
            this.cmbBxSelectIon.Name = "cmbBxSelectIon";
            this.cmbBxSelectIon.Size = new System.Drawing.Size(185, 23);
            this.cmbBxSelectIon.TabIndex = 32;
            this.cmbBxSelectIon.SelectedIndexChanged += new System.EventHandler(this.cmbBxSelectIon_SelectedIndexChanged);
            // 
            // radioBtnShowAllwithSpecificIon
            // 
            this.radioBtnShowAllwithSpecificIon.AutoSize = true;
            this.radioBtnShowAllwithSpecificIon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radioBtnShowAllwithSpecificIon.Location = new System.Drawing.Point(10, 40);
            this.radioBtnShowAllwithSpecificIon.Name = "radioBtnShowAllwithSpecificIon";
            this.radioBtnShowAllwithSpecificIon.Size = new System.Drawing.Size(177, 17);
            this.radioBtnShowAllwithSpecificIon.TabIndex = 31;
            this.radioBtnShowAllwithSpecificIon.Text = "Show Reactions Involving:";
            this.radioBtnShowAllwithSpecificIon.UseVisualStyleBackColor = true;
            this.radioBtnShowAllwithSpecificIon.CheckedChanged += new System.EventHandler(this.radioBtnShowAllwithSpecificIon_CheckedChanged);
            // 
            // radioBtnShowRelevantRxns
            // 
            this.radioBtnShowRelevantRxns.AutoSize = true;
            this.radioBtnShowRelevantRxns.Checked = true;
            this.radioBtnShowRelevantRxns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radioBtnShowRelevantRxns.Location = new System.Drawing.Point(10, 15);
            this.radioBtnShowRelevantRxns.Name = "radioBtnShowRelevantRxns";
            this.radioBtnShowRelevantRxns.Size = new System.Drawing.Size(189, 17);
            this.radioBtnShowRelevantRxns.TabIndex = 29;
            this.radioBtnShowRelevantRxns.TabStop = true;
            this.radioBtnShowRelevantRxns.Text = "Show All Potential Reactions";
            this.toolTip1.SetToolTip(this.radioBtnShowRelevantRxns, "Check here to show only reactions that are relevant to this file.\r\n\r\nThat is, show" +
        " all reactions that involve any of the species selected \r\nin Step 1 of the Contro" +
        "l Center window.");
            this.radioBtnShowRelevantRxns.UseVisualStyleBackColor = true;
            this.radioBtnShowRelevantRxns.CheckedChanged += new System.EventHandler(this.radioBtnShowRelevantRxns_CheckedChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 300;
            this.toolTip1.ReshowDelay = 300;
            // 
            // lblReactionDisplay
            // 
            this.lblReactionDisplay.AutoSize = true;
            this.lblReactionDisplay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReactionDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.lblReactionDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblReactionDisplay.Location = new System.Drawing.Point(16, 145);
            this.lblReactionDisplay.Name = "lblReactionDisplay";
            this.lblReactionDisplay.Size = new System.Drawing.Size(264, 31);
            this.lblReactionDisplay.TabIndex = 30;
            this.lblReactionDisplay.Text = "No reaction selected.";
            // 
            // txtbxdH
            // 
            this.txtbxdH.AllowDrop = true;
            this.txtbxdH.BackColor = System.Drawing.Color.White;
            this.txtbxdH.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtbxdH.ForeColor = System.Drawing.Color.Black;
            this.txtbxdH.Location = new System.Drawing.Point(180, 342);
            this.txtbxdH.MaxLength = 25;
            this.txtbxdH.Name = "txtbxdH";
            this.txtbxdH.Size = new System.Drawing.Size(115, 26);
            this.txtbxdH.TabIndex = 29;
            this.txtbxdH.Enter += new System.EventHandler(this.txtbxdH_Enter);
            this.txtbxdH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_item);
            this.txtbxdH.Leave += new System.EventHandler(this.txtbxdH_Leave);
            // 
            // lbldH
            // 
            this.lbldH.AutoSize = true;
            this.lbldH.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lbldH.Location = new System.Drawing.Point(12, 345);
            this.lbldH.Name = "lbldH";
            this.lbldH.Size = new System.Drawing.Size(157, 20);
            this.lbldH.TabIndex = 28;
            this.lbldH.Text = "dH (kJ / mol / °K) =";
            // 
            // txtbxpK
            // 
            this.txtbxpK.AllowDrop = true;
            this.txtbxpK.BackColor = System.Drawing.Color.White;
            this.txtbxpK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtbxpK.ForeColor = System.Drawing.Color.Black;
            this.txtbxpK.Location = new System.Drawing.Point(180, 297);
            this.txtbxpK.MaxLength = 25;
            this.txtbxpK.Name = "txtbxpK";
            this.txtbxpK.Size = new System.Drawing.Size(115, 26);
            this.txtbxpK.TabIndex = 27;
            this.txtbxpK.Enter += new System.EventHandler(this.txtbxpK_Enter);
            this.txtbxpK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_item);
            this.txtbxpK.Leave += new System.EventHandler(this.txtbxpK_Leave);
            // 
            // lblpK
            // 
            this.lblpK.AutoSize = true;
            this.lblpK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblpK.Location = new System.Drawing.Point(130, 300);
            this.lblpK.Name = "lblpK";
            this.lblpK.Size = new System.Drawing.Size(45, 20);
            this.lblpK.TabIndex = 26;
            this.lblpK.Text = "pK =";
            // 
            // txtBxReference
            // 
            this.txtBxReference.AllowDrop = true;
            this.txtBxReference.BackColor = System.Drawing.Color.White;
            this.txtBxReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtBxReference.ForeColor = System.Drawing.Color.Black;
            this.txtBxReference.Location = new System.Drawing.Point(133, 387);
            this.txtBxReference.MaxLength = 90;
            this.txtBxReference.Name = "txtBxReference";
            this.txtBxReference.Size = new System.Drawing.Size(415, 26);
            this.txtBxReference.TabIndex = 31;
            this.txtBxReference.Enter += new System.EventHandler(this.txtBxReference_Enter);
            this.txtBxReference.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_item);
            this.txtBxReference.Leave += new System.EventHandler(this.txtBxReference_Leave);
            // 
            // lblReference
            // 
            this.lblReference.AutoSize = true;
            this.lblReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblReference.Location = new System.Drawing.Point(12, 390);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(113, 20);
            this.lblReference.TabIndex = 30;
            this.lblReference.Text = "Reference = ";
            // 
            // lblpKParameterNote
            // 
            this.lblpKParameterNote.AutoSize = true;
            this.lblpKParameterNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblpKParameterNote.Location = new System.Drawing.Point(13, 513);
            this.lblpKParameterNote.Name = "lblpKParameterNote";
            this.lblpKParameterNote.Size = new System.Drawing.Size(270, 39);
            this.lblpKParameterNote.TabIndex = 32;
            this.lblpKParameterNote.Text = "Note: Values above are for Ionic Strength = 0.\r\n         Activity units = mol / " +
    "L.\r\n         Partial Pressure units = atm.";
            // 
            // btnAddNewRxn
            // 
            this.btnAddNewRxn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnAddNewRxn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnAddNewRxn.FlatAppearance.BorderSize = 2;
            this.btnAddNewRxn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnAddNewRxn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnAddNewRxn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNewRxn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnAddNewRxn.Location = new System.Drawing.Point(328, 251);
            this.btnAddNewRxn.Margin = new System.Windows.Forms.Padding(2, 2, 10, 2);
            this.btnAddNewRxn.Name = "btnAddNewRxn";
            this.btnAddNewRxn.Size = new System.Drawing.Size(220, 40);
            this.btnAddNewRxn.TabIndex = 34;
            this.btnAddNewRxn.TabStop = false;
            this.btnAddNewRxn.Text = "Add a new reaction";
            this.btnAddNewRxn.UseVisualStyleBackColor = false;
            this.btnAddNewRxn.Click += new System.EventHandler(this.btnAddNewRxn_Click);
            // 
            // btnDropRxnFromUserdefineddb
            // 
            this.btnDropRxnFromUserdefineddb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnDropRxnFromUserdefineddb.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDropRxnFromUserdefineddb.FlatAppearance.BorderSize = 2;
            this.btnDropRxnFromUserdefineddb.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnDropRxnFromUserdefineddb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnDropRxnFromUserdefineddb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDropRxnFromUserdefineddb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnDropRxnFromUserdefineddb.Location = new System.Drawing.Point(16, 453);
            this.btnDropRxnFromUserdefineddb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnDropRxnFromUserdefineddb.Name = "btnDropRxnFromUserdefineddb";
            this.btnDropRxnFromUserdefineddb.Size = new System.Drawing.Size(330, 35);
            this.btnDropRxnFromUserdefineddb.TabIndex = 33;
            this.btnDropRxnFromUserdefineddb.TabStop = false;
            this.btnDropRxnFromUserdefineddb.Text = "Drop this reaction from the UserDefined db";
            this.btnDropRxnFromUserdefineddb.UseVisualStyleBackColor = false;
            this.btnDropRxnFromUserdefineddb.Click += new System.EventHandler(this.btnDropRxnFromUserdefineddb_Click);
            // 
            // txtbxT_C
            // 
            this.txtbxT_C.AllowDrop = true;
            this.txtbxT_C.BackColor = System.Drawing.Color.White;
            this.txtbxT_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtbxT_C.ForeColor = System.Drawing.Color.Black;
            this.txtbxT_C.Location = new System.Drawing.Point(399, 342);
            this.txtbxT_C.MaxLength = 25;
            this.txtbxT_C.Name = "txtbxT_C";
            this.txtbxT_C.Size = new System.Drawing.Size(115, 26);
            this.txtbxT_C.TabIndex = 37;
            this.txtbxT_C.Enter += new System.EventHandler(this.txtbxT_C_Enter);
            this.txtbxT_C.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gotoNext_item);
            this.txtbxT_C.Leave += new System.EventHandler(this.txtbxT_C_Leave);
            // 
            // lblT_C
            // 
            this.lblT_C.AutoSize = true;
            this.lblT_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblT_C.Location = new System.Drawing.Point(319, 345);
            this.lblT_C.Name = "lblT_C";
            this.lblT_C.Size = new System.Drawing.Size(69, 20);
            this.lblT_C.TabIndex = 36;
            this.lblT_C.Text = "T (°C) =";
            // 
            // lblCatType
            // 
            this.lblCatType.AutoSize = true;
            this.lblCatType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCatType.Location = new System.Drawing.Point(13, 75);
            this.lblCatType.Name = "lblCatType";
            this.lblCatType.Size = new System.Drawing.Size(213, 16);
            this.lblCatType.TabIndex = 35;
            this.lblCatType.Text = "Aqueous equilibrium reaction:";
            // 
            // lblCatType2
            // 
            this.lblCatType2.AutoSize = true;
            this.lblCatType2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCatType2.ForeColor = System.Drawing.Color.Red;
            this.lblCatType2.Location = new System.Drawing.Point(13, 120);
            this.lblCatType2.Name = "lblCatType2";
            this.lblCatType2.Size = new System.Drawing.Size(74, 16);
            this.lblCatType2.TabIndex = 38;
            this.lblCatType2.Text = "(blocked)";
            // 
            // panelright
            // 
            this.panelright.AutoScroll = true;
            this.panelright.Controls.Add(this.btnDone);
            this.panelright.Controls.Add(this.lblCatType2);
            this.panelright.Controls.Add(this.lblpK);
            this.panelright.Controls.Add(this.txtbxT_C);
            this.panelright.Controls.Add(this.txtbxpK);
            this.panelright.Controls.Add(this.lblT_C);
            this.panelright.Controls.Add(this.lbldH);
            this.panelright.Controls.Add(this.lblCatType);
            this.panelright.Controls.Add(this.txtbxdH);
            this.panelright.Controls.Add(this.lblReference);
            this.panelright.Controls.Add(this.btnAddNewRxn);
            this.panelright.Controls.Add(this.txtBxReference);
            this.panelright.Controls.Add(this.btnDropRxnFromUserdefineddb);
            this.panelright.Controls.Add(this.lblReactionDisplay);
            this.panelright.Controls.Add(this.btnCancel);
            this.panelright.Controls.Add(this.lblpKParameterNote);
            this.panelright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelright.Location = new System.Drawing.Point(400, 0);
            this.panelright.Name = "panelright";
            this.panelright.Size = new System.Drawing.Size(593, 694);
            this.panelright.TabIndex = 39;
            // 
            // DatabaseReview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(993, 694);
            this.Controls.Add(this.panelright);
            this.Controls.Add(this.leftpanel);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DatabaseReview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SyroZo --> Database";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatabaseReview_FormClosing);
            this.Load += new System.EventHandler(this.DatabaseReview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rxnGridSummary)).EndInit();
            this.leftpanel.ResumeLayout(false);
            this.leftpanel.PerformLayout();
            this.panelright.ResumeLayout(false);
            this.panelright.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


        //=======================================================
        // Revise date file saved on (review files only).
        //=======================================================
        private void reviseFileSavedOn(string filedatetime, string filemonthnumber, int fileoption)
        {

            // Rebuilds a stamp of the form "weekday, day monthname year @ time", as btnDone_Click
            // writes it. It takes the day and year from the text and the month number passed in,
            // parses them with Convert.ToDateTime and formats the date again, appending the "@
            // time" part unchanged. fileoption 1 stores the result in viewDatabaseDate, 2 in
            // viewDatabaseUseDate, and any other value stores nothing. Any exception from the cuts
            // or the parse clears the chosen field instead.
            string taa = "";
            try
            {

                string ta = filedatetime;
                // From: "Saturday, 11 December 2019 @ 10:53:59"
                ta = ta.Substring(ta.IndexOf(",") + 1).Trim();         // Day: "11 December 2019 @ 10:53:59"
                // Each step cuts at the first space: first the day, then the month name, then the
                // year. The month name itself is discarded because the caller supplies the month
                // number.
                string yea = ta.Substring(0, ta.IndexOf(" "));         // Day: "11"
                string mona = filemonthnumber;                         // Month: "09"
                ta = ta.Substring(ta.IndexOf(" ") + 1).Trim();         // Day: "December 2019 @ 10:53:59"
                ta = ta.Substring(ta.IndexOf(" ") + 1).Trim();         // Day: "2019 @ 10:53:59"
                // Everything after the year, starting at "@", is kept as the time text.
                string time = ta.Substring(ta.IndexOf(" ") + 1).Trim();          // Day: "@ 10:53:59"
                ta = ta.Substring(0, ta.IndexOf(" "));                 // Day: "2019"
                string year = ta;


                // Parses "month, day, year" made only of numbers with syroZoCulture, so the stored
                // month name plays no part in the result.
                DateTime dval = Convert.ToDateTime(mona + ", " + yea + ", " + year, syroZoCulture);
                string fmt = "dddd, d MMMM yyyy";
                // No format provider is passed here, so the weekday and month names follow the
                // current culture.
                taa = dval.ToString(fmt) + " " + time;

                if (fileoption == 1)
                {
                    viewDatabaseDate = taa;
                }
                else if (fileoption == 2)
                {
                    viewDatabaseUseDate = taa;
                }
            }
            catch
            {
                if (fileoption == 1)
                {
                    viewDatabaseDate = "";
                }
                else if (fileoption == 2)
                {
                    viewDatabaseUseDate = "";
                }
            }
        }


        //=======================================================
        // Should be able to detect any edits made to the 
        // userdefined database.
        // Only save if changes are present.
        //=======================================================
        private void btnDone_Click(object sender, System.EventArgs e)
        {

            bool revisedData = false;
            bool revisedRxnCount = false;
            bool revisedDoNotUseRxn = false;
            string donotusestring = "";
            string tempstr = "";

            // ------------------------------------------------------
            // First, check for any revisions to userdefined database
            // ------------------------------------------------------
            if (userdefineddbTemp.Count != SelectFile.dbuserdefined.Count)
            {
                revisedData = true;
            }
            else
            {
                for (int i = 0; i < userdefineddbTemp.Count; i++)
                {
                    if ((userdefineddbTemp[i] as List<string>).Count != (SelectFile.dbuserdefined[i] as List<string>).Count)
                    {
                        revisedData = true;
                        break;
                    }
                    else
                    {
                        // Starts at item 1: the IDs are compared separately below, so blocking
                        // alone does not count as a data change.
                        for (int n = 1; revisedData == false && n < (userdefineddbTemp[i] as List<string>).Count; n++)
                        {
                            if ((userdefineddbTemp[i] as List<string>)[n] != (SelectFile.dbuserdefined[i] as List<string>)[n])
                            {
                                revisedData = true;
                                break;
                            }
                        }
                    }
                }
            }

            // ------------------------------------------------------
            // Check for any revisions in the do-not-use olumn
            // ------------------------------------------------------
            for (int i = 0; i < userdefineddbTemp.Count; i++)
            {
                // revisedDoNotUseRxn becomes true when any reaction is currently blocked, whether
                // or not that changed in this session.
                donotusestring = (userdefineddbTemp[i] as List<string>)[0];
                if (donotusestring.Contains("-") == true)
                {
                    revisedDoNotUseRxn = true;
                }

                // Check whether rxn was revised
                if (i < SelectFile.dbuserdefined.Count)
                {
                    // Only positions present in both lists are compared; extra or missing entries
                    // are already caught by revisedData.
                    if (donotusestring != (SelectFile.dbuserdefined[i] as List<string>)[0])
                    {
                        revisedRxnCount = true;
                    }
                }
            }

            // ------------------------------------------------
            // If nothing is revised, just close out and return
            // ------------------------------------------------
            if (revisedData == false && revisedRxnCount == false)
            {
                Close();
                return;
            }


            // ------------------------------------------------
            // Otherwise, print out user_defined database 
            // ------------------------------------------------
            try
            {
                // Save userdefined database to local memory
                string databasefolder = Program.programApplicationRootDirectory + "\\Database";
                // The folder is created if it is missing. StreamWriter then replaces any existing
                // file at this path.
                string filelocation = databasefolder + "\\userdefined.adb";
                DirectoryInfo thisdatafolder = new DirectoryInfo(databasefolder);
                if (!thisdatafolder.Exists)
                {
                    thisdatafolder.Create();
                }

                TextWriter rw = new StreamWriter(filelocation);
                // The header lines record the program version and the decimal separator in use,
                // ahead of the timestamps.
                rw.WriteLine("Using SyroZo version number:= " + Program.SyroZoVersionNumber);
                if (Program.usingPeriod_DecimalSeparation == true)
                {
                    rw.WriteLine("For decimals, using periods or commas:= periods");
                }
                else
                {
                    rw.WriteLine("For decimals, using periods or commas:= commas");
                }

                // A data change stamps the current time in the fixed format that reviseFileSavedOn
                // reads back. The stamp and its month number are stored in SelectFile and the
                // displayed date is refreshed. Without a data change, the stored stamps are
                // written out unchanged.
                if (revisedData == true)
                {
                    // Note date/time that file was saved
                    DateTime ourDate = DateTime.Now;
                    string fmt = "dddd, d MMMM yyyy @ HH:mm:ss";
                    string laba = ourDate.ToString(fmt, syroZoCulture);                                          // e.g., Monday, 9 September 2019 @ 23:33:08
                    rw.WriteLine("Last update timestamp:= " + laba);

                    // Save file's last alteration date locally
                    SelectFile.databasefileSavedOn = laba;

                    // Save database's last alteration month
                    string laba_m = ourDate.Month.ToString();                                                   // Month number
                    // The month goes on its own line; reviseFileSavedOn takes the month from this
                    // number, not from the name in the stamp.
                    rw.WriteLine("Last update timestamp_m:= " + laba_m);

                    // Save database's last alteration month locally
                    SelectFile.databasefileSaveOnMonth_m = laba_m;

                    // Reset global dates/time for current file
                    reviseFileSavedOn(laba, laba_m, 1);
                    // reviseFileSavedOn has just set viewDatabaseDate from the new stamp, and it
                    // is passed on through SelectFile.
                    SelectFile.viewDatabaseDate = viewDatabaseDate;
                }
                else
                {
                    // Will be seen in print out below but...
                    rw.WriteLine("Last update timestamp:= " + SelectFile.databasefileSavedOn);
                    rw.WriteLine("Last update timestamp_m:= " + SelectFile.databasefileSaveOnMonth_m);
                }

                // If user made an edit to "do not use" option
                if (revisedDoNotUseRxn == true && revisedRxnCount == true)
                {
                    // A new do-not-use stamp is written only when some reaction is blocked and
                    // some ID text changed. Blocked reactions whose IDs are unchanged keep the old
                    // stamp. With no blocked reaction at all, no stamp line is written and the
                    // stored stamps are cleared.
                    DateTime ourDate = DateTime.Now;
                    string fmt = "dddd, d MMMM yyyy @ HH:mm:ss";
                    string laba = ourDate.ToString(fmt, syroZoCulture);                                          // e.g., Monday, 9 September 2019 @ 23:33:08
                    rw.WriteLine("Last do-not-use-reaction update timestamp:= " + laba);

                    SelectFile.databaseUseOptionEditedOn = laba;

                    // Save database's last alteration month
                    string laba_m = ourDate.Month.ToString();                                                   // Month number
                    rw.WriteLine("Last do-not-use-reaction update timestamp_m:= " + laba_m);

                    // Save database's last alteration month locally
                    SelectFile.databaseUseOptionEditedOn_m = laba_m;

                    // Reset time saved for current file
                    reviseFileSavedOn(laba, laba_m, 2);
                    // reviseFileSavedOn has just set viewDatabaseUseDate from this stamp, and it
                    // is passed on through SelectFile.
                    SelectFile.viewDatabaseUseDate = viewDatabaseUseDate;
                }
                else if (revisedDoNotUseRxn == true && revisedRxnCount == false)
                {
                    // Keep the previous do-not-use timestamp
                    rw.WriteLine("Last do-not-use-reaction update timestamp:= " + SelectFile.databaseUseOptionEditedOn);
                    rw.WriteLine("Last do-not-use-reaction update timestamp_m:= " + SelectFile.databaseUseOptionEditedOn_m);
                }
                else
                {
                    // No blocked reactions left
                    SelectFile.databaseUseOptionEditedOn = "";
                    SelectFile.databaseUseOptionEditedOn_m = "";
                    SelectFile.viewDatabaseUseDate = "";
                }


                string rxntxt = "";
                // The reaction count is written in the header and kept in
                // SelectFile.databasefileSize.
                rw.WriteLine("Size of database:= " + userdefineddbTemp.Count.ToString());
                SelectFile.databasefileSize = userdefineddbTemp.Count;
                rw.WriteLine("");
                rw.WriteLine("================== start userdefined alternate database (adb) ==================");
                rw.WriteLine("Note units: temperature (T) in celcius; delta enthalpy (dH) in kJ/mol/K; FW in g/mol");

                // Only save what is user_defined
                for (int i = 0; i < userdefineddbTemp.Count; i++)
                {
                    // Each reaction becomes one line of items joined by " ; ", starting with the
                    // ID. Each entry is expected to hold the ID plus whole name and value pairs,
                    // because every step reads [n + 1].
                    rxntxt = (userdefineddbTemp[i] as List<string>)[0].Trim() + " ; ";

                    for (int n = 1; n < (userdefineddbTemp[i] as List<string>).Count; n += 2)
                    {
                        tempstr = (userdefineddbTemp[i] as List<string>)[n].Trim();
                        // From [7] on, a key whose value is blank is left out; the main key and
                        // the first two species pairs are always written. Example: the items "3",
                        // "pK:=", "4.0", "A", "1", "B", "1", "dH:=", "", "ref:=", "x" are written
                        // as "3 ; pK:= ; 4.0 ; A ; 1 ; B ; 1 ; ref:= ; x ; ".
                        if (n > 6 && tempstr.Contains(":=") == true)
                        {
                            if ((userdefineddbTemp[i] as List<string>)[n + 1].Trim().Length > 0)
                            {
                                // dH and pK are added to all rxns -- but not roles until user selects subtype of rxn
                                rxntxt = rxntxt + tempstr + " ; ";
                                rxntxt = rxntxt + ((userdefineddbTemp[i] as List<string>)[n + 1].Trim()) + " ; ";
                            }
                        }
                        else
                        {
                            rxntxt = rxntxt + tempstr + " ; ";
                            rxntxt = rxntxt + ((userdefineddbTemp[i] as List<string>)[n + 1].Trim()) + " ; ";
                        }
                    }
                    rw.WriteLine(rxntxt);
                }
                rw.WriteLine("================== end userdefined alternate database (adb) ==================");
                rw.WriteLine("");
                rw.Flush();
                rw.Close();
                rw.Dispose();
                rw = null;
            }
            catch
            {
                // A failed write only shows this warning. Execution continues below, and the
                // in-memory database is still replaced and the file still marked as modified.
                MessageBox.Show("Error encountered saving userdefined data to file.", "Error on Saving File", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

            // Write these lines to internal database
            SelectFile.dbuserdefined.Clear();
            // Replaces the program's database with a deep copy of the working list, so later edits
            // to userdefineddbTemp cannot reach it.
            for (int i = 0; i < userdefineddbTemp.Count; i++)
            {
                SelectFile.dbuserdefined.Add(new List<string>());
                for (int n = 0; n < (userdefineddbTemp[i] as List<string>).Count; n++)
                {
                    // Regular reaction properties
                    (SelectFile.dbuserdefined[i] as List<string>).Add((userdefineddbTemp[i] as List<string>)[n]);
                }
            }

            // Mark the lead file file as having been revised             
            ControlCenter.fileWasModified = true;

            // Close out this window
            Close();

        } // End of btnDone_Click(...)


        //=======================================================
        // Do nothing to local database and close
        //=======================================================
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Leaves SelectFile.dbuserdefined as it was. The working copy stays as it is until the
            // next DatabaseReview_Load clears and refills it.
            Close();
        }



        //=========================================================================
        // Add Reaction
        //=========================================================================
        private void btnAddNewRxn_Click(object sender, System.EventArgs e)
        {

            // Note that this will 'Review' the grid and reset all of the counters for "revised" files
            fileRxnWasadded = false;
            // Opens DatabaseReviewAdd modally while ignoreshowcode is held true, so grid events do
            // not redraw the details. After the dialog closes, a true fileRxnWasadded appends the
            // items of userdefineddbNewRxn as the last entry of userdefineddbTemp. That entry is
            // then sorted and renumbered with the rest, shown and selected in the grid, and
            // flagged as unsaved.
            ignoreshowcode = true;

            DatabaseReviewAdd databasereviewAdd = new DatabaseReviewAdd();
            string reactiontext = "";
            string reactiontext2 = "";
            int numbertoreview = 0;
            databasereviewAdd.ShowDialog();

            // If reaction added, then update database
            if (fileRxnWasadded == true)
            {
                // Add new reaction to end of data base
                userdefineddbTemp.Add(new List<string>());
                for (int i = 0; i < userdefineddbNewRxn.Count; i++)
                {
                    (userdefineddbTemp[userdefineddbTemp.Count - 1] as List<string>).Add(userdefineddbNewRxn[i]);
                }

                // Alphabetize the database for easy review by user
                alphabetizetheDB();

                // Locate the new rxn entered by user
                if (userdefineddbNewRxn[4] == "0")
                {
                    // Picks the species text used to find the new reaction again after sorting:
                    // [5] when [4] is "0", otherwise [3].
                    reactiontext = userdefineddbNewRxn[5];
                }
                else
                {
                    reactiontext = userdefineddbNewRxn[3];
                }

                // Update Radio buttons
                if (radioBtnShowRelevantRxns.Checked == false)
                {
                    // When a category or ion view is active, switches to the new reaction's
                    // category view if that view is not already checked. In every other case,
                    // including when the new reaction's own view is already checked, the
                    // all-reactions view is checked instead. Each Checked change runs that
                    // button's handler, which rebuilds the grid.
                    if (userdefineddbNewRxn[1].Trim() == "pKso:=" && radioBtnShowSolidsRxns.Checked == false)
                    {
                        radioBtnShowSolidsRxns.Checked = true;
                    }
                    else if (userdefineddbNewRxn[1].Trim() == "pKH:=" && radioBtnShowGasRxns.Checked == false)
                    {
                        radioBtnShowGasRxns.Checked = true;
                    }
                    else if ((userdefineddbNewRxn[1].Trim() == "Eh°:=" || userdefineddbNewRxn[1].Trim() == "pe°:=") && radioBtnShowRedoxRxns.Checked == false)
                    {
                        radioBtnShowRedoxRxns.Checked = true;
                    }
                    else
                    {
                        radioBtnShowRelevantRxns.Checked = true;
                    }
                }

                // Update grid display
                updateRxnGridDisplay(true);

                // Find index for added rxn in updated database
                for (int i = 0; i < userdefineddbTemp.Count; i++)
                {
                    // updateRxnGridDisplay(true) above has recomputed the relevant list with the
                    // new reaction included. The first position whose [3] equals the saved text
                    // gives the new reaction's ID.
                    reactiontext2 = (userdefineddbTemp[i] as List<string>)[3];
                    if (reactiontext == reactiontext2)
                    {
                        // IDs equal positions plus one, because alphabetizetheDB has just
                        // renumbered them.
                        currentgridRowIDnumber = (i + 1);
                        break;
                    }
                }


                // Locate row in grid for added rxn
                currentgridRownumber = 0;
                // Finds the grid row whose absolute ID matches. If the new reaction is not in the
                // current view, row 0 is used.
                for (int i = 0; i < rxnGridSummary.RowCount; i++)
                {
                    reactiontext2 = rxnGridSummary[0, i].Value.ToString();
                    // IDs of blocked rows are negative in column 0, so their absolute value is
                    // compared.
                    numbertoreview = Convert.ToInt16(reactiontext2);
                    if (numbertoreview < 0)
                    {
                        numbertoreview = -numbertoreview;
                    }
                    if (numbertoreview == Convert.ToInt16(currentgridRowIDnumber))
                    {
                        currentgridRownumber = i;
                    }
                }


                // Show the rxn definition
                showReactionText(true, (currentgridRowIDnumber - 1));


                // Update grid selection
                ignoreshowcode = true;
                // The selection is set with ignoreshowcode true, so RowEnter does not redo the
                // details that showReactionText has just filled.
                rxnGridSummary.Rows[currentgridRownumber].Selected = true;
                rxnGridSummary.CurrentCell = rxnGridSummary[0, currentgridRownumber];
                rxnGridSummary.Focus();
                ignoreshowcode = false;


                // update database file written to hard drive
                dbsummaryUpdate();
            }
            // Both flags are reset whether or not a reaction was added.
            fileRxnWasadded = false;
            ignoreshowcode = false;

        } // End of btnAddNewRxn_Click(...)



        //=========================================================================
        // Alphabetize databse function
        //=========================================================================
        private void alphabetizetheDB()
        {

            // Sorts userdefineddbTemp by a key built from each reaction's product name, then
            // renumbers all IDs as position plus one. Each key ends in " , " and the old position,
            // so after List.Sort every entry can be fetched from its old place. The key of the
            // last entry, the one btnAddNewRxn_Click has just appended, gives the new reaction's
            // ID in currentgridRowIDnumber.
            int databaseSize = userdefineddbTemp.Count;
            string sorttext = "";
            int idnumber = 0;
            string thistext = "";
            string thistext2 = "";
            int getidnumber = 3;            // This is for all non-redox reations
            bool find00 = false;
            List<string> userdbRxnSort = new List<string>();    // sort on string before tab, use id as sorting key to get to master template

            userdefineddbTemptemp.Clear();
            for (int i = 0; i < databaseSize; i++)
            {
                getidnumber = 3;
                // For redox half-reactions whose [4] is "0", [3] holds the position of the item
                // used as their name. All other reactions use [3] itself.
                if ((userdefineddbTemp[i] as List<string>)[4].Trim() == "0")
                {
                    if ((userdefineddbTemp[i] as List<string>)[1].Trim() == "Eh°:=" || (userdefineddbTemp[i] as List<string>)[1].Trim() == "pe°:=")
                    {
                        getidnumber = Convert.ToInt16((userdefineddbTemp[i] as List<string>)[3]);
                        sorttext = (userdefineddbTemp[i] as List<string>)[getidnumber].Trim();
                    }
                    else
                    {
                        sorttext = (userdefineddbTemp[i] as List<string>)[3].Trim();
                    }
                }
                else
                {
                    sorttext = (userdefineddbTemp[i] as List<string>)[3].Trim();
                }

                // In names with a hyphen more than two characters from the end, the part up to and
                // including the hyphen moves to the end, so a prefixed name sorts by its main
                // part: "ab-CD" becomes "CDab-". This is skipped for redox names found through
                // [3].
                if (sorttext.Contains("-") == true && getidnumber == 3)
                {
                    idnumber = sorttext.IndexOf("-");
                    if (idnumber < (sorttext.Length - 2))
                    {
                        thistext = sorttext.Substring(0, idnumber + 1);
                        sorttext = sorttext.Substring(idnumber + 1) + thistext;
                    }
                }

                // Move beginning parenthesis and brackets to end of string
                if (sorttext.StartsWith("(") == true || sorttext.StartsWith("[") == true || sorttext.StartsWith("{") == true || sorttext.StartsWith("<") == true)
                {
                    // A leading bracket of any of the four kinds moves to the end, so "(X)" sorts
                    // as "X)(".
                    thistext = sorttext.Substring(0, 1);
                    sorttext = sorttext.Substring(1) + thistext;
                }

                // Phosphate species might get into the wrong order
                if (sorttext.StartsWith("H") == true)
                {
                    // For names starting with H, the scan from index 1 skips digits, signs,
                    // slashes, underscores and parentheses, and stops at the first other
                    // character. If it stops, the leading part moves to the end: "H2PO4(-)"
                    // becomes "PO4(-)H2" and sorts beside the other phosphate names. A name with
                    // only such characters after the H, such as "H(+)", stays as it is.
                    find00 = false;
                    getidnumber = 1;
                    while (find00 == false && getidnumber < sorttext.Length)
                    {
                        thistext2 = sorttext.Substring(getidnumber, 1);
                        if (thistext2 == "0" || thistext2 == "1" || thistext2 == "2" || thistext2 == "3" || thistext2 == "4" || thistext2 == "5" || thistext2 == "6" || thistext2 == "7" || thistext2 == "8" || thistext2 == "9" || thistext2 == "0" || thistext2 == "-" || thistext2 == "+" || thistext2 == "/" || thistext2 == "_" || thistext2 == "(" || thistext2 == ")")
                        {
                            getidnumber += 1;
                        }
                        else
                        {
                            find00 = true;
                        }
                    }

                    // When the character after H is not one of those, the name is rotated only if
                    // no species of the reaction from [5] onward starts with the same two
                    // characters. Example: "HCO3(-)" becomes "CO3(-)H" unless one of its species
                    // starts with "HC".
                    if (getidnumber == 1 && find00 == true)
                    {
                        thistext = sorttext.Substring(0, 2);
                        for (int n = 5; n < (userdefineddbTemp[i] as List<string>).Count - 1; n += 2)
                        {
                            thistext2 = (userdefineddbTemp[i] as List<string>)[n].Trim();
                            if (thistext2.StartsWith(thistext) == true)
                            {
                                find00 = false;
                                break;
                            }
                        }
                    }

                    if (find00 == true)
                    {
                        thistext = sorttext.Substring(getidnumber);
                        thistext2 = sorttext.Substring(0, getidnumber);
                        sorttext = thistext + thistext2;
                    }
                }

                // The old position is appended as the lookup tag used after sorting.
                sorttext = sorttext + " , " + i.ToString();
                userdbRxnSort.Add(sorttext);

            } // End of i loop


            // Sort currently added + final item
            thistext = userdbRxnSort[userdbRxnSort.Count - 1].Trim();
            // The last key, taken before sorting, belongs to the last entry of the unsorted list;
            // its sorted position plus one becomes currentgridRowIDnumber. List.Sort compares the
            // keys as strings with the default comparer.
            userdbRxnSort.Sort();
            for (int i = 0; i < databaseSize; i++)
            {
                // Add empty arraylist for reformatted data
                userdefineddbTemptemp.Add(new List<string>());

                // Get key that matches alphabetized data
                thistext2 = userdbRxnSort[i].Trim();

                if (thistext2 == thistext)
                {
                    currentgridRowIDnumber = (i + 1);
                }

                // LastIndexOf(" , ") + 2 starts one space before the position number, which Trim
                // then drops; Convert.ToInt16 reads back the old position.
                thistext2 = thistext2.Substring(thistext2.LastIndexOf(" , ") + 2).Trim();
                getidnumber = Convert.ToInt16(thistext2);

                // Add reorded data
                for (int n = 0; n < (userdefineddbTemp[getidnumber] as List<string>).Count; n++)
                {
                    thistext2 = (userdefineddbTemp[getidnumber] as List<string>)[n];
                    (userdefineddbTemptemp[i] as List<string>).Add(thistext2);
                }
            }


            // Add id tags to first elemnet in ArrayList
            userdefineddbTemp.Clear();
            // Position i gets ID i + 1 in [0], keeping the "-" of a blocked entry; the other items
            // are copied unchanged.
            for (int i = 0; i < databaseSize; i++)
            {
                userdefineddbTemp.Add(new List<string>());
                (userdefineddbTemp[i] as List<string>).Add(((userdefineddbTemptemp[i] as List<string>)[0].Trim().StartsWith("-") ? "-" : "") + (i + 1).ToString());
                for (int n = 1; n < (userdefineddbTemptemp[i] as List<string>).Count; n++)
                {
                    thistext2 = (userdefineddbTemptemp[i] as List<string>)[n];
                    (userdefineddbTemp[i] as List<string>).Add(thistext2);
                }
            }


        } // End of alphabetizetheDB()



        //=======================================================
        // Read database into grid display (uses dH as variable).
        //=======================================================
        private void showReactionText(bool rxnshow, int row)
        {
            // Builds the text of the reaction at position row. When rxnshow is true it also fills
            // the detail panel; when false it only sets currentgridRowReactionText and
            // currentgridRowReactionDisplay for the grid. A row of -2 clears the panel for an
            // empty view, and any other negative row does nothing. Callers pass the absolute ID
            // minus one.
            if (row == -2)
            {
                // No reactions found
                lblCatType.Text = "";
                currentgridRowReactionText = "";
                lblReactionDisplay.Text = "";
                txtbxpK.Text = "";
                txtbxdH.Text = "";
                txtbxT_C.Text = "";
                txtBxReference.Text = "";
                return;
            }

            if (row < 0)
            {
                return;
            }

            // Clear all output
            txtbxpK.Text = "";
            // These are cleared on every call, whatever rxnshow is.
            txtbxdH.Text = "";
            txtbxT_C.Text = "";
            txtBxReference.Text = "";
            currentgridRowReactionText = "";
            currentgridRowReactionDisplay = "";

            // Local useful variables
            int z1 = 0;
            int z2 = 0;
            int z3 = 0;
            string rxntext = "";
            string liquidtext = "";
            int phelprop = 0;
            string checkstr = "";
            bool rxnreverselegit = true;
            string dotext = "";
            string gotext = "";
            bool checkrxndir = true;

            // A leading "-" on the ID marks the reaction as blocked, and the note below says so.
            checkstr = (userdefineddbTemp[row] as List<string>)[0];
            if (checkstr.StartsWith("-") == true)
            {
                rxnreverselegit = false;
            }
            else
            {
                rxnreverselegit = true;
            }

            rxntext = (userdefineddbTemp[row] as List<string>)[1].Trim();
            if (rxnreverselegit == false)
            {
                lblCatType2.Text = "(use of this rxn. has been blocked)";
            }
            else
            {
                lblCatType2.Text = "";
            }

            // Get ready to read in next rxn
            if (rxntext == "pK:=")
            {
                // The category heading comes from the key at [1].
                checkstr = "Aqueous equilibrium reaction:";
            }
            else if (rxntext == "pKso:=")
            {
                checkstr = "Precipitation/dissolution reaction:";
            }
            else if (rxntext == "pKH:=")
            {
                checkstr = "Gas/liquid equilibrium reaction:";
            }
            else if (rxntext == "Eh°:=" || rxntext == "pe°:=")
            {
                checkstr = "Redox half-reaction:";
            }


            // Update reaction display
            phelprop = (userdefineddbTemp[row] as List<string>).Count;
            // Optional keys from [7] onward add the alternate name, formula weight or couple name
            // to the heading when their values are not blank.
            for (int n = 7; n < phelprop; n += 2)
            {
                if ((userdefineddbTemp[row] as List<string>)[n].Trim() == "altName:=" && (userdefineddbTemp[row] as List<string>)[n + 1].Trim().Length > 0)
                {
                    checkstr = checkstr + "   " + (userdefineddbTemp[row] as List<string>)[n + 1];
                }
                else if ((userdefineddbTemp[row] as List<string>)[n].Trim() == "FW:=" && (userdefineddbTemp[row] as List<string>)[n + 1].Trim().Length > 0)
                {
                    checkstr = checkstr + "         FW (g/mol) = " + (userdefineddbTemp[row] as List<string>)[n + 1];
                }
                else if ((userdefineddbTemp[row] as List<string>)[n].Trim() == "coupleName:=" && (userdefineddbTemp[row] as List<string>)[n + 1].Trim().Length > 0)
                {
                    checkstr = checkstr + "\r\n      Couple Name: " + (userdefineddbTemp[row] as List<string>)[n + 1];
                }
            }

            if (rxnshow == true)
            {
                lblCatType.Text = checkstr;
            }


            // Create text of dissolved pre-products and post-products of rxn
            // Also store dH, pK, and other notations used in querrying rxns
            for (int i = 1; i < (userdefineddbTemp[row] as List<string>).Count; i += 2)
            {

                rxntext = (userdefineddbTemp[row] as List<string>)[i].Trim();

                // Species pairs with a coefficient of "0" are left out. A positive coefficient
                // puts the species on the left side; a negative one puts it on the right with its
                // sign removed. A coefficient of exactly 1 is not printed. Example: A with 1, B
                // with 2 and C with -1 give "A + 2B ⇌ C".
                if (rxntext.EndsWith(":=") == false && (userdefineddbTemp[row] as List<string>)[i + 1] != "0")
                {

                    dotext = (userdefineddbTemp[row] as List<string>)[i + 1];
                    if (dotext.Contains("-") == true)
                    {
                        checkrxndir = false;
                    }
                    else
                    {
                        checkrxndir = true;
                    }

                    if (checkrxndir == false)
                    {
                        dotext = dotext.Replace("-", "");
                    }


                    z1 = 0;
                    // z1 estimates the width this term adds: 3 for the " + " when that side
                    // already has text, plus the length of any printed coefficient.
                    if ((checkrxndir == true && liquidtext.Length > 0) || (checkrxndir == false && gotext.Length > 0))
                    {
                        z1 = 3;
                    }

                    if (dotext != "1")
                    {
                        z1 += dotext.Length;
                    }
                    else
                    {
                        dotext = "";
                    }

                    if (checkrxndir == true)
                    {
                        // z2 and z3 track the width of the current line on each side. Past 40, a
                        // line break starts a new line; right-side continuation lines are indented
                        // 8 spaces, which is where z3 restarts from.
                        if (z2 > 40)
                        {
                            liquidtext += "\r\n";
                            z2 = 0;
                        }

                        if (liquidtext.Length > 0)
                        {
                            liquidtext += " + ";
                        }
                        liquidtext = liquidtext + dotext + rxntext;
                        z2 = z2 + z1 + rxntext.Length;
                    }
                    else
                    {
                        if (z3 > 40)
                        {
                            gotext += "\r\n        ";
                            z3 = 8;
                        }

                        if (gotext.Length > 0)
                        {
                            gotext += " + ";
                        }
                        gotext = gotext + dotext + rxntext;
                        z3 = z3 + z1 + rxntext.Length;
                    }
                }

                // Value boxes are filled only when rxnshow is true. The label changes with the key
                // and moves left as its text grows, so it stays beside the box.
                if (rxntext == "pK:=" && rxnshow != false)
                {
                    lblpK.Text = "pK =";
                    lblpK.Location = new System.Drawing.Point(130, 300);
                    rxntext = (userdefineddbTemp[row] as List<string>)[i + 1];
                    txtbxpK.Text = rxntext.Trim();
                }
                else if (rxntext == "pKso:=" && rxnshow != false)
                {
                    lblpK.Text = "pKso =";
                    lblpK.Location = new System.Drawing.Point(111, 300);
                    rxntext = (userdefineddbTemp[row] as List<string>)[i + 1];
                    txtbxpK.Text = rxntext.Trim();
                }
                else if (rxntext == "pKH:=" && rxnshow != false)
                {
                    lblpK.Text = "pKH =";
                    lblpK.Location = new System.Drawing.Point(117, 300);
                    rxntext = (userdefineddbTemp[row] as List<string>)[i + 1];
                    txtbxpK.Text = rxntext.Trim();
                }
                else if (rxntext == "Eh°:=" && rxnshow != false)
                {
                    lblpK.Text = "Eh° (volts) =";
                    lblpK.Location = new System.Drawing.Point(69, 300);
                    rxntext = (userdefineddbTemp[row] as List<string>)[i + 1];
                    txtbxpK.Text = rxntext.Trim();
                }
                else if (rxntext == "pe°:=" && rxnshow != false)
                {
                    lblpK.Text = "pe° =";
                    lblpK.Location = new System.Drawing.Point(125, 300);
                    rxntext = (userdefineddbTemp[row] as List<string>)[i + 1];
                    txtbxpK.Text = rxntext.Trim();
                }
                else if (rxntext == "dH:=" && rxnshow != false)
                {
                    rxntext = (userdefineddbTemp[row] as List<string>)[i + 1];
                    txtbxdH.Text = rxntext.Trim();
                }
                else if (rxntext == "T:=" && rxnshow != false)
                {
                    rxntext = (userdefineddbTemp[row] as List<string>)[i + 1];
                    txtbxT_C.Text = rxntext.Trim();
                }
                else if (rxntext == "ref:=")
                {
                    if (rxnshow == true)
                    {
                        rxntext = (userdefineddbTemp[row] as List<string>)[i + 1];
                        txtBxReference.Text = rxntext.Trim();
                    }
                }

            } // End of i loop


            // The arrow moves to a new line when the left side is over 25 characters or the whole
            // line is over 40.
            if ((liquidtext.Length > 25) || ((liquidtext + " ⇌ " + gotext).Length > 40))
            {
                currentgridRowReactionDisplay = liquidtext + "\r\n     ⇌ " + gotext;
            }
            else
            {
                currentgridRowReactionDisplay = liquidtext + " ⇌ " + gotext;
            }
            if (rxnshow == true)
            {
                lblReactionDisplay.Text = currentgridRowReactionDisplay;
            }

            // Get clean copy for editing rxns
            currentgridRowReactionText = currentgridRowReactionDisplay;
            // The grid copy removes line breaks and collapses repeated spaces, including the
            // continuation indent, into single spaces.
            currentgridRowReactionText = currentgridRowReactionText.Replace("\r\n", "");
            while (currentgridRowReactionText.Contains("  ") == true)
            {
                currentgridRowReactionText = currentgridRowReactionText.Replace("  ", " ");
            }

        } // End of showReactionText()


        //=======================================================
        // Update db summary to inform user of modification status
        //=======================================================
        private void dbsummaryUpdate()
        {
            // Shows the unsaved-changes note when the two lists differ in length, or when any
            // reaction in userdefineddbRelevantRxns differs from SelectFile.dbuserdefined at the
            // same position, ID text included. Only reactions in the relevant list are compared
            // item by item.
            bool editmade = false;
            string tempdirectionalityValue = "";

            for (int i = 0; i < userdefineddbRelevantRxns.Count; i++)
            {

                // The count and range checks come first, so the indexing in the last test and in
                // the item loop stays inside both lists.
                if (SelectFile.dbuserdefined.Count != userdefineddbTemp.Count || userdefineddbRelevantRxns[i] >= SelectFile.dbuserdefined.Count || userdefineddbRelevantRxns[i] >= userdefineddbTemp.Count || (SelectFile.dbuserdefined[userdefineddbRelevantRxns[i]] as List<string>).Count != (userdefineddbTemp[userdefineddbRelevantRxns[i]] as List<string>).Count)
                {
                    editmade = true;
                    break;
                }
                else
                {
                    for (int n = 0; n < (SelectFile.dbuserdefined[userdefineddbRelevantRxns[i]] as List<string>).Count; n++)
                    {

                        string tempstr = (SelectFile.dbuserdefined[userdefineddbRelevantRxns[i]] as List<string>)[n];
                        tempdirectionalityValue = (userdefineddbTemp[userdefineddbRelevantRxns[i]] as List<string>)[n];

                        if (tempstr != tempdirectionalityValue)
                        {
                            editmade = true;
                            break;
                        }
                    }
                    if (editmade == true)
                    {
                        break;
                    }
                }
            }

            if (editmade == true)
            {
                lblDatabaseUpdateInfo.ForeColor = Color.DarkRed;
                lblDatabaseUpdateInfo.Text = dbsummary + "\r\n\r\nDatabase has been modified.\r\nModified database has not been saved.\r\nClick <DONE> to save modified database.";
            }
            else
            {
                lblDatabaseUpdateInfo.ForeColor = Color.Black;
                lblDatabaseUpdateInfo.Text = dbsummary;
            }
        }



        //=======================================================
        // Drop highlighted query from database (add "-") to Id number
        //=======================================================
        private void btnDropRxnFromUserdefineddb_Click(object sender, System.EventArgs e)
        {
            // Removes the shown reaction from the working copy after a confirmation whose default
            // button is Cancel. An ID below 1 means nothing is shown. The entry is removed, not
            // blocked, and all remaining IDs are renumbered to position plus one, keeping their
            // "-" marks.
            if (currentgridRowIDnumber < 1)
            {
                return;
            }

            if (MessageBox.Show("You are about to delete this reaction from the database.", "Warning:", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            ignoreshowcode = true;
            // At this point currentgridRowIDnumber - 1 is the position in userdefineddbTemp and
            // currentgridRownumber is the grid row; both still refer to the shown reaction.
            userdefineddbTemp.RemoveAt(currentgridRowIDnumber - 1);
            // The grid row goes at once; the rebuild below then replaces all rows from the
            // renumbered copy.
            rxnGridSummary.Rows.RemoveAt(currentgridRownumber);
            for (int n = 0; n < userdefineddbTemp.Count; n++)
            {
                bool iscomment = false;
                if ((userdefineddbTemp[n] as List<string>)[0].StartsWith("-") == true)
                {
                    iscomment = true;
                }

                if (iscomment == false)
                {
                    (userdefineddbTemp[n] as List<string>)[0] = (n + 1).ToString();
                }
                else
                {
                    (userdefineddbTemp[n] as List<string>)[0] = "-" + (n + 1).ToString();
                }
            }

            // Show all reactions
            updateRxnGridDisplay(true);

            // Locate row in grid for added rxn
            currentgridRownumber = currentgridRownumber - 1;
            // After the rebuild, the previous grid row is selected, or the first row when the
            // dropped one was at the top. An empty grid leaves -1, and the details are cleared.
            if (currentgridRownumber < 0 && rxnGridSummary.RowCount > 0)
            {
                currentgridRownumber = 0;
            }

            // Update grid selection
            ignoreshowcode = true;
            if (currentgridRownumber > -1)
            {
                currentgridRowIDnumber = Convert.ToInt16(rxnGridSummary[0, currentgridRownumber].Value);
                if (currentgridRowIDnumber < 0)
                {
                    currentgridRowIDnumber = -currentgridRowIDnumber;
                }
                if (currentgridRowIDnumber > 0)
                {
                    showReactionText(true, (currentgridRowIDnumber - 1));
                }
                rxnGridSummary.CurrentCell = rxnGridSummary[0, currentgridRownumber];
                rxnGridSummary.Rows[currentgridRownumber].Selected = true;
                rxnGridSummary.Focus();
            }
            else
            {
                currentgridRowIDnumber = 0;
                lblCatType.Text = "";
                lblReactionDisplay.Text = "";
                txtbxpK.Text = "";
                txtbxdH.Text = "";
                txtBxReference.Text = "";
            }

            dbsummaryUpdate();
            ignoreshowcode = false;

        }  // End of btnDropRxnFromUserdefineddb_Click(...)



        //=======================================================
        // Detect user click on grid, then update itemized fields
        //=======================================================
        private void rxnGridSummary_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Shows the details of the row the user moves to, reading its ID from column 0.
            // Negative IDs mark blocked rows and are made positive before being turned into a
            // position.
            if (ignoreshowcode == true)
            {
                return;
            }

            currentgridRownumber = e.RowIndex;
            if (currentgridRownumber < 0)
            {
                return;
            }
            currentgridRowIDnumber = Convert.ToInt16(rxnGridSummary[0, currentgridRownumber].Value.ToString());
            if (currentgridRowIDnumber < 0)
            {
                currentgridRowIDnumber = -currentgridRowIDnumber;
            }

            showReactionText(true, currentgridRowIDnumber - 1);
        }



        // Mono raises no RowEnter when the grid gets focus, as .NET does; this raises it for the
        // current row, so the details show the selected reaction.
        private void rxnGridSummary_Enter(object sender, System.EventArgs e)
        {
            if (rxnGridSummary.CurrentCell != null) rxnGridSummary_RowEnter(sender, new System.Windows.Forms.DataGridViewCellEventArgs(rxnGridSummary.CurrentCell.ColumnIndex, rxnGridSummary.CurrentCell.RowIndex));
        }



        //=======================================================
        // Detect user click to toggle on/off a specific reaction
        //=======================================================
        private void rxnGridSummary_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

            // Handles clicks in the Use column (index 1). A click on a row sets that reaction's
            // block state from its checkbox. A click with row index -1 sets every row: all are
            // checked when row 0 is unchecked, and all unchecked when it is checked. Grid row i
            // maps to userdefineddbRelevantRxns in the all-reactions view and to
            // userdefineddbRelevantRxns_short otherwise, matching the order the grid was built in.
            int checkrow = e.RowIndex;
            int checkcol = e.ColumnIndex;
            bool revtext = true;
            bool tog = false;
            string tempstr = "";
            int find = 0;

            if (checkcol != 1)
            {
                return;
            }

            // EndEdit commits the checkbox edit, so the FormattedValue read below already holds
            // the new state.
            rxnGridSummary.EndEdit();
            if (checkrow > -1)
            {
                revtext = Convert.ToBoolean(rxnGridSummary[1, checkrow].FormattedValue);
            }
            else if (rxnGridSummary.RowCount > 0)
            {
                tog = Convert.ToBoolean(rxnGridSummary[1, 0].FormattedValue);
            }
            else
            {
                return;
            }


            // Group change to this list
            if (checkrow < 0)
            {
                for (int i = 0; i < rxnGridSummary.RowCount; i++)
                {
                    // Reverse current row display
                    if (tog == false)
                    {
                        rxnGridSummary[1, i].Value = true;
                        tempstr = rxnGridSummary[0, i].Value.ToString().Trim();
                        if (tempstr.StartsWith("-") == true)
                        {
                            rxnGridSummary[0, i].Value = tempstr.Substring(1);
                        }

                        // Unblocked rows get back the alternating white and light blue colours of
                        // the grid's styles, chosen by row parity.
                        if (i % 2 == 0)
                        {
                            rxnGridSummary.Rows[i].DefaultCellStyle.BackColor = Color.White;
                        }
                        else
                        {
                            rxnGridSummary.Rows[i].DefaultCellStyle.BackColor = Color.LightBlue;
                        }

                        // Revise datafile
                        if (radioBtnShowRelevantRxns.Checked == true)
                        {
                            // The same change is applied to the stored ID through the list the
                            // grid was built from.
                            find = userdefineddbRelevantRxns[i];
                            tempstr = (userdefineddbTemp[find] as List<string>)[0];
                            if (tempstr.StartsWith("-") == true)
                            {
                                (userdefineddbTemp[find] as List<string>)[0] = tempstr.Substring(1);
                            }
                        }
                        else
                        {
                            find = userdefineddbRelevantRxns_short[i];
                            tempstr = (userdefineddbTemp[find] as List<string>)[0];
                            if (tempstr.StartsWith("-") == true)
                            {
                                (userdefineddbTemp[find] as List<string>)[0] = tempstr.Substring(1);
                            }
                        }
                    }
                    else
                    {
                        // Convert to comment
                        rxnGridSummary[1, i].Value = false;
                        tempstr = rxnGridSummary[0, i].Value.ToString().Trim();
                        if (tempstr.StartsWith("-") == false)
                        {
                            // Blocking puts "-" in front of both the grid ID and the stored ID
                            // [0], each only if it is not already there, so repeated clicks never
                            // stack signs.
                            rxnGridSummary[0, i].Value = "-" + tempstr;
                        }

                        rxnGridSummary.Rows[i].DefaultCellStyle.BackColor = Color.Gray;

                        // Revise datafile
                        if (radioBtnShowRelevantRxns.Checked == true)
                        {
                            find = userdefineddbRelevantRxns[i];
                            tempstr = (userdefineddbTemp[find] as List<string>)[0];
                            if (tempstr.StartsWith("-") == false)
                            {
                                (userdefineddbTemp[find] as List<string>)[0] = "-" + tempstr;
                            }
                        }
                        else
                        {
                            find = userdefineddbRelevantRxns_short[i];
                            tempstr = (userdefineddbTemp[find] as List<string>)[0];
                            if (tempstr.StartsWith("-") == false)
                            {
                                (userdefineddbTemp[find] as List<string>)[0] = "-" + tempstr;
                            }
                        }
                    }
                }
            }
            // Single change to this list
            else if (revtext == true)
            {
                if (checkrow % 2 == 0)
                {
                    rxnGridSummary.Rows[checkrow].DefaultCellStyle.BackColor = Color.White;
                }
                else
                {
                    rxnGridSummary.Rows[checkrow].DefaultCellStyle.BackColor = Color.LightBlue;
                }

                tempstr = rxnGridSummary[0, checkrow].Value.ToString().Trim();
                if (tempstr.StartsWith("-") == true)
                {
                    rxnGridSummary[0, checkrow].Value = tempstr.Substring(1);
                }

                // Revise datafile
                if (radioBtnShowRelevantRxns.Checked == true)
                {
                    find = userdefineddbRelevantRxns[checkrow];
                    tempstr = (userdefineddbTemp[find] as List<string>)[0];
                    if (tempstr.StartsWith("-") == true)
                    {
                        (userdefineddbTemp[find] as List<string>)[0] = tempstr.Substring(1);
                    }
                }
                else
                {
                    find = userdefineddbRelevantRxns_short[checkrow];
                    tempstr = (userdefineddbTemp[find] as List<string>)[0];
                    if (tempstr.StartsWith("-") == true)
                    {
                        (userdefineddbTemp[find] as List<string>)[0] = tempstr.Substring(1);
                    }
                }
            }
            else
            {
                rxnGridSummary.Rows[checkrow].DefaultCellStyle.BackColor = Color.Gray;

                tempstr = rxnGridSummary[0, checkrow].Value.ToString().Trim();
                if (tempstr.StartsWith("-") == false)
                {
                    rxnGridSummary[0, checkrow].Value = "-" + tempstr;
                }

                // Revise datafile
                if (radioBtnShowRelevantRxns.Checked == true)
                {
                    find = userdefineddbRelevantRxns[checkrow];
                    tempstr = (userdefineddbTemp[find] as List<string>)[0];
                    if (tempstr.StartsWith("-") == false)
                    {
                        (userdefineddbTemp[find] as List<string>)[0] = "-" + tempstr;
                    }
                }
                else
                {
                    find = userdefineddbRelevantRxns_short[checkrow];
                    tempstr = (userdefineddbTemp[find] as List<string>)[0];
                    if (tempstr.StartsWith("-") == false)
                    {
                        (userdefineddbTemp[find] as List<string>)[0] = "-" + tempstr;
                    }
                }
            }

            // find holds the last changed reaction (the last row for a header click), and its
            // state sets the blocked note.
            tempstr = (userdefineddbTemp[find] as List<string>)[0];
            if (tempstr.StartsWith("-") == true)
            {
                lblCatType2.Text = "(use of this rxn. has been blocked)";
            }
            else
            {
                lblCatType2.Text = "";
            }


            // Update database file written to hard drive
            dbsummaryUpdate();

        } // End of rxnGridSummary_CellContentClick()



        //=======================================================
        // User changes data so store changes in userdefineddb
        //=======================================================
        private void txtbxpK_Enter(object sender, System.EventArgs e)
        {
            // Highlights the box and remembers its text, so the Leave handler can tell whether it
            // changed.
            txtbxpK.BackColor = Color.LightBlue;
            lasttxtbxvalue = txtbxpK.Text;
        }

        private void txtbxpK_Leave(object sender, System.EventArgs e)
        {

            string tempstr = txtbxpK.Text.Trim();
            string tempstr1 = tempstr;
            // Unchanged text skips the checks but still continues the Enter-key chain to the dH
            // box.
            if (tempstr == lasttxtbxvalue)
            {
                txtbxpK.BackColor = Color.White;
                if (keypressnext == true)
                {
                    txtbxdH.Focus();
                    keypressnext = false;
                }
                return;
            }

            double dothere = 0.0;
            bool revert_tempstr = true;
            string finddir = "";


            //---------------------------
            // Clean starting zeros off value
            //---------------------------
            try
            {
                // Check for + sign in front
                if (tempstr.StartsWith("+") == true)
                {
                    // A leading + is dropped and a leading - is set aside, so the zero trimming
                    // sees only digits; the sign is put back afterwards.
                    tempstr = tempstr.Substring(1);
                    txtbxpK.Text = tempstr;
                }

                // Check for negative value in front
                if (tempstr.StartsWith("-") == true)
                {
                    finddir = "-";
                    tempstr = tempstr.Substring(1);
                }

                // Leading zeros: "007" becomes "07" in the loop and "7" in the next step. A single
                // zero before a separator is also dropped, and the following step adds it back, so
                // "0.5" ends as "0.5".
                while (tempstr.StartsWith("00") == true)
                {
                    tempstr = tempstr.Substring(1);
                    txtbxpK.Text = tempstr;
                }

                if (tempstr.StartsWith("0") == true && tempstr.Length > 1)
                {
                    if (tempstr.Substring(1, 1) != "," || tempstr.Substring(1, 1) != ".")
                    {
                        tempstr = tempstr.Substring(1);
                        txtbxpK.Text = tempstr;
                    }
                }

                // Check if value starts with "." or "," -- add zero to front of value
                if (tempstr.StartsWith(",") == true || tempstr.StartsWith(".") == true)
                {
                    tempstr = "0" + tempstr;
                    txtbxpK.Text = tempstr;
                }

                // Revise negative value in front
                if (finddir == "-")
                {
                    tempstr = "-" + tempstr;
                    txtbxpK.Text = tempstr;
                }

                // A separator that does not match Program.decimalSeparationStr is swapped for the
                // local one, with a notice, before the parse.
                if (Program.decimalSeparationStr == "," && tempstr.Contains(".") == true)
                {
                    tempstr = tempstr.Replace(".", ",");
                    txtbxpK.Text = tempstr;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && tempstr.Contains(",") == true)
                {
                    tempstr = tempstr.Replace(",", ".");
                    txtbxpK.Text = tempstr;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                //---------------------------
                // Revise data in SyroZo
                //---------------------------
                dothere = Convert.ToDouble(tempstr);
            }
            catch
            {
                // tempstr1 is the trimmed text as typed; the message shows it together with the
                // value being put back.
                MessageBox.Show("The value [ " + tempstr1 + " ] is not a valid number.\r\nPrevious value [ " + lasttxtbxvalue + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtbxpK.Text = lasttxtbxvalue;
                revert_tempstr = false;
            }


            //---------------------------
            // If succeeded
            //---------------------------
            if (revert_tempstr != false)
            {
                // Any form of zero, such as "-0" or "0.00", is stored as "0".
                if (dothere == 0.0)
                {
                    tempstr = "0";
                }
                if (tempstr != tempstr1)
                {
                    txtbxpK.Text = tempstr;
                }
                // Nothing is stored while no reaction is shown (ID 0).
                if (currentgridRowIDnumber > 0)
                {
                    (userdefineddbTemp[(currentgridRowIDnumber - 1)] as List<string>)[2] = tempstr;
                }
                txtbxpK.BackColor = Color.White;
                dbsummaryUpdate();
                if (keypressnext == true)
                {
                    txtbxdH.Focus();
                    keypressnext = false;
                }
            }
            else
            {
                // After a failed parse, focus returns to this box.
                txtbxpK.Focus();
            }

        } // End of txtbxpK_Leave(...)

        // Sends tab key to next item --- except for reference box - - pick new item then, with enter key
        private void gotoNext_item(object sender, KeyPressEventArgs e)
        {
            // Shared KeyPress handler of the four value boxes. Enter sets keypressnext and moves
            // focus to the grid; the box's Leave handler then runs and passes focus on to the next
            // box in the chain.
            if (e.KeyChar.ToString().Contains("\r") == true)
            {
                keypressnext = true;
                rxnGridSummary.Focus();
            }
        }




        //=======================================================
        // User changes data so store changes in SyroZo 
        //=======================================================
        private void txtbxdH_Enter(object sender, System.EventArgs e)
        {
            // Highlights the dH box and keeps its text for the comparison on Leave.
            txtbxdH.BackColor = Color.LightBlue;
            lasttxtbxvalue = txtbxdH.Text;
        }


        /// <summary>
        /// Same normalization and parse as txtbxpK_Leave. The value is stored after the first
        /// "dH:=" key of the shown reaction, and nothing is stored if the reaction has none.
        /// Enter-key navigation continues to the T box.
        /// </summary>
        private void txtbxdH_Leave(object sender, System.EventArgs e)
        {
            string tempstr = txtbxdH.Text.Trim();
            string tempstr1 = tempstr;
            string finddir = "";
            if (tempstr == lasttxtbxvalue)
            {
                txtbxdH.BackColor = Color.White;
                if (keypressnext == true)
                {
                    txtbxT_C.Focus();
                    keypressnext = false;
                }
                return;
            }

            double dothere = 0.0;
            bool revert_tempstr = true;

            //---------------------------
            // Clean starting zeros off value
            //---------------------------
            try
            {
                // Check for + sign in front
                if (tempstr.StartsWith("+") == true)
                {
                    tempstr = tempstr.Substring(1);
                    txtbxdH.Text = tempstr;
                }

                // Check for negative value in front
                if (tempstr.StartsWith("-") == true)
                {
                    finddir = "-";
                    tempstr = tempstr.Substring(1);
                }

                while (tempstr.StartsWith("00") == true)
                {
                    tempstr = tempstr.Substring(1);
                    txtbxdH.Text = tempstr;
                }

                if (tempstr.StartsWith("0") == true && tempstr.Length > 1)
                {
                    if (tempstr.Substring(1, 1) != "," || tempstr.Substring(1, 1) != ".")
                    {
                        tempstr = tempstr.Substring(1);
                        txtbxdH.Text = tempstr;
                    }
                }

                // Check if value starts with "." or "," -- add zero to front of value
                if (tempstr.StartsWith(",") == true || tempstr.StartsWith(".") == true)
                {
                    tempstr = "0" + tempstr;
                    txtbxdH.Text = tempstr;
                }

                // Revise negative value in front
                if (finddir == "-")
                {
                    tempstr = "-" + tempstr;
                    txtbxdH.Text = tempstr;
                }

                if (Program.decimalSeparationStr == "," && tempstr.Contains(".") == true)
                {
                    tempstr = tempstr.Replace(".", ",");
                    txtbxdH.Text = tempstr;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && tempstr.Contains(",") == true)
                {
                    tempstr = tempstr.Replace(",", ".");
                    txtbxdH.Text = tempstr;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                //---------------------------
                // Revise data in SyroZo
                //---------------------------
                dothere = Convert.ToDouble(tempstr);
            }
            catch
            {
                MessageBox.Show("The value [ " + tempstr1 + " ] is not a valid number.\r\nPrevious value [ " + lasttxtbxvalue + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtbxdH.Text = lasttxtbxvalue;
                revert_tempstr = false;
            }


            //---------------------------
            // If succeeded
            //---------------------------
            if (revert_tempstr != false)
            {
                if (dothere == 0.0)
                {
                    tempstr = "0";
                }
                if (tempstr != tempstr1)
                {
                    txtbxdH.Text = tempstr;
                }

                // currentgridRowIDnumber > 0 sits in the loop condition, so no position is read
                // while nothing is shown.
                for (int i = 0; currentgridRowIDnumber > 0 && i < (userdefineddbTemp[(currentgridRowIDnumber - 1)] as List<string>).Count; i++)
                {
                    if ((userdefineddbTemp[(currentgridRowIDnumber - 1)] as List<string>)[i].Trim() == "dH:=")
                    {
                        (userdefineddbTemp[(currentgridRowIDnumber - 1)] as List<string>)[i + 1] = tempstr;
                        break;
                    }
                }

                txtbxdH.BackColor = Color.White;
                dbsummaryUpdate();
                if (keypressnext == true)
                {
                    txtbxT_C.Focus();
                    keypressnext = false;
                }
            }
            else
            {
                txtbxdH.Focus();
            }

        } // End of txtbxdH_Leave(...)




        //=======================================================
        // User changes data so store changes in SyroZo 
        //=======================================================
        private void txtbxT_C_Enter(object sender, System.EventArgs e)
        {
            // Highlights the T box and keeps its text for the comparison on Leave.
            txtbxT_C.BackColor = Color.LightBlue;
            lasttxtbxvalue = txtbxT_C.Text;
        }


        /// <summary>
        /// Same as the dH handler, but for the "T:=" value. Enter-key navigation continues to the
        /// reference box.
        /// </summary>
        private void txtbxT_C_Leave(object sender, System.EventArgs e)
        {
            string tempstr = txtbxT_C.Text.Trim();
            string tempstr1 = tempstr;
            string finddir = "";
            if (tempstr == lasttxtbxvalue)
            {
                txtbxT_C.BackColor = Color.White;
                if (keypressnext == true)
                {
                    txtBxReference.Focus();
                    keypressnext = false;
                }
                return;
            }

            double dothere = 0.0;
            bool revert_tempstr = true;

            //---------------------------
            // Clean starting zeros off value
            //---------------------------
            try
            {
                // Check for + sign in front
                if (tempstr.StartsWith("+") == true)
                {
                    tempstr = tempstr.Substring(1);
                    txtbxT_C.Text = tempstr;
                }

                // Check for negative value in front
                if (tempstr.StartsWith("-") == true)
                {
                    finddir = "-";
                    tempstr = tempstr.Substring(1);
                }

                while (tempstr.StartsWith("00") == true)
                {
                    tempstr = tempstr.Substring(1);
                    txtbxT_C.Text = tempstr;
                }

                if (tempstr.StartsWith("0") == true && tempstr.Length > 1)
                {
                    if (tempstr.Substring(1, 1) != "," || tempstr.Substring(1, 1) != ".")
                    {
                        tempstr = tempstr.Substring(1);
                        txtbxT_C.Text = tempstr;
                    }
                }

                // Check if value starts with "." or "," -- add zero to front of value
                if (tempstr.StartsWith(",") == true || tempstr.StartsWith(".") == true)
                {
                    tempstr = "0" + tempstr;
                    txtbxT_C.Text = tempstr;
                }

                // Revise negative value in front
                if (finddir == "-")
                {
                    tempstr = "-" + tempstr;
                    txtbxT_C.Text = tempstr;
                }

                if (Program.decimalSeparationStr == "," && tempstr.Contains(".") == true)
                {
                    tempstr = tempstr.Replace(".", ",");
                    txtbxT_C.Text = tempstr;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && tempstr.Contains(",") == true)
                {
                    tempstr = tempstr.Replace(",", ".");
                    txtbxT_C.Text = tempstr;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                //---------------------------
                // Revise data in SyroZo
                //---------------------------
                dothere = Convert.ToDouble(tempstr);
            }
            catch
            {
                MessageBox.Show("The value [ " + tempstr1 + " ] is not a valid number.\r\nPrevious value [ " + lasttxtbxvalue + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtbxT_C.Text = lasttxtbxvalue;
                revert_tempstr = false;
            }


            //---------------------------
            // If succeeded
            //---------------------------
            if (revert_tempstr != false)
            {
                if (dothere == 0.0)
                {
                    tempstr = "0";
                }
                if (tempstr != tempstr1)
                {
                    txtbxT_C.Text = tempstr;
                }

                for (int i = 0; currentgridRowIDnumber > 0 && i < (userdefineddbTemp[(currentgridRowIDnumber - 1)] as List<string>).Count; i++)
                {
                    if ((userdefineddbTemp[(currentgridRowIDnumber - 1)] as List<string>)[i].Trim() == "T:=")
                    {
                        (userdefineddbTemp[(currentgridRowIDnumber - 1)] as List<string>)[i + 1] = tempstr;
                        break;
                    }
                }

                txtbxT_C.BackColor = Color.White;
                dbsummaryUpdate();
                if (keypressnext == true)
                {
                    txtBxReference.Focus();
                    keypressnext = false;
                }
            }
            else
            {
                txtbxT_C.Focus();
            }

        } // End of txtbxT_C_Leave(...)




        //=======================================================
        // User changes authority so store changes in SyroZo 
        //=======================================================
        private void txtBxReference_Enter(object sender, System.EventArgs e)
        {
            // Highlights the reference box and keeps its text for the comparison on Leave.
            txtBxReference.BackColor = Color.LightBlue;
            lasttxtbxvalue = txtBxReference.Text;
        }


        /// <summary>
        /// Stores the trimmed reference text without any number check. An existing "ref:=" value is
        /// replaced, even with blank text. When there is none, a new ref:= pair is appended only
        /// for non-blank text. Enter-key navigation then wraps round to the pK box.
        /// </summary>
        private void txtBxReference_Leave(object sender, System.EventArgs e)
        {

            // Also, use the same code to add a reference section to a rxn that does not yet have one
            string tempstr = txtBxReference.Text.Trim();
            bool foundref = false;
            txtBxReference.Text = tempstr;

            // Revise value in array
            for (int i = 0; currentgridRowIDnumber > 0 && i < (userdefineddbTemp[(currentgridRowIDnumber - 1)] as List<string>).Count; i++)
            {
                if ((userdefineddbTemp[(currentgridRowIDnumber - 1)] as List<string>)[i].Trim() == "ref:=")
                {
                    foundref = true;
                    (userdefineddbTemp[(currentgridRowIDnumber - 1)] as List<string>)[i + 1] = tempstr;
                    break;
                }
            }

            // Add reference segment to rxn
            if (foundref == false && tempstr.Length > 0 && currentgridRowIDnumber > 0)
            {
                (userdefineddbTemp[(currentgridRowIDnumber - 1)] as List<string>).Add("ref:=");
                (userdefineddbTemp[(currentgridRowIDnumber - 1)] as List<string>).Add(tempstr);
            }

            txtBxReference.BackColor = Color.White;
            // The summary is refreshed only when the text differs from what the box held on entry.
            if (lasttxtbxvalue != txtBxReference.Text)
            {
                dbsummaryUpdate();
            }

            if (keypressnext == true)
            {
                txtbxpK.Focus();
                keypressnext = false;
            }
        }



        //=======================================================
        // rxnGridSummary radioButton click monitors
        //=======================================================
        private void radioBtnShowRelevantRxns_CheckedChanged(
                    object sender,
                    System.EventArgs e)
        {
            // Runs for both the button being checked and the one being unchecked; only the newly
            // checked one acts. It notes the absolute ID of the current grid row, rebuilds the
            // grid from the existing relevant list, and selects the first row with the same ID
            // text or a larger ID, otherwise the last row. Example: a previous ID of 7 and new
            // rows with IDs 2, 5 and 9 select 9. With no current row the first row is chosen, and
            // an empty grid selects nothing.
            if (radioBtnShowRelevantRxns.Checked == true)
            {
                int id = -1;
                string tempstr = "";
                int number = -1;
                if (currentgridRownumber > -1 && currentgridRownumber < rxnGridSummary.RowCount)
                {
                    tempstr = rxnGridSummary[0, currentgridRownumber].Value.ToString();
                    number = Convert.ToInt16(tempstr);
                    if (number < 0)
                    {
                        number = -number;
                    }
                }

                // Update grid
                updateRxnGridDisplay(false);

                for (int i = 0; i < rxnGridSummary.RowCount; i++)
                {
                    string tempstr2 = rxnGridSummary[0, i].Value.ToString();
                    id = Convert.ToInt16(tempstr2);
                    if (id < 0)
                    {
                        id = -id;
                    }

                    // The larger-ID test relies on rows being in ascending ID order, which
                    // updateRxnGridDisplay keeps.
                    if ((tempstr2 == tempstr || id > number) || i == (rxnGridSummary.RowCount - 1))
                    {
                        ignoreshowcode = true;
                        rxnGridSummary.CurrentCell = rxnGridSummary[0, i];
                        rxnGridSummary.Rows[i].Selected = true;
                        rxnGridSummary.Focus();
                        ignoreshowcode = false;
                        currentgridRowIDnumber = id;
                        currentgridRownumber = i;
                        showReactionText(true, (id - 1));
                        break;
                    }
                } // End i loop 
            }
        } // End radiobtn method



        /// <summary>
        /// Same reselection as radioBtnShowRelevantRxns_CheckedChanged, for the ion view, whose
        /// rows depend on the combo box selection.
        /// </summary>
        private void radioBtnShowAllwithSpecificIon_CheckedChanged(
                    object sender,
                    System.EventArgs e)
        {
            if (radioBtnShowAllwithSpecificIon.Checked == true)
            {
                int id = -1;
                string tempstr = "";
                int number = -1;
                if (currentgridRownumber > -1 && currentgridRownumber < rxnGridSummary.RowCount)
                {
                    tempstr = rxnGridSummary[0, currentgridRownumber].Value.ToString();
                    number = Convert.ToInt16(tempstr);
                    if (number < 0)
                    {
                        number = -number;
                    }
                }

                // Update grid
                updateRxnGridDisplay(false);

                for (int i = 0; i < rxnGridSummary.RowCount; i++)
                {
                    string tempstr2 = rxnGridSummary[0, i].Value.ToString();
                    id = Convert.ToInt16(tempstr2);
                    if (id < 0)
                    {
                        id = -id;
                    }

                    if ((tempstr2 == tempstr || id > number) || i == (rxnGridSummary.RowCount - 1))
                    {
                        ignoreshowcode = true;
                        rxnGridSummary.CurrentCell = rxnGridSummary[0, i];
                        rxnGridSummary.Rows[i].Selected = true;
                        rxnGridSummary.Focus();
                        ignoreshowcode = false;
                        currentgridRowIDnumber = id;
                        currentgridRownumber = i;
                        showReactionText(true, (id - 1));
                        break;
                    }
                } // End i loop 
            }
        } // End radiobtn method

        /// <summary>
        /// Same reselection for the redox view, whose rows are the relevant reactions keyed Eh° or
        /// pe°.
        /// </summary>
        private void radioBtnShowRedoxRxns_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtnShowRedoxRxns.Checked == true)
            {
                int id = -1;
                string tempstr = "";
                int number = -1;
                if (currentgridRownumber > -1 && currentgridRownumber < rxnGridSummary.RowCount)
                {
                    tempstr = rxnGridSummary[0, currentgridRownumber].Value.ToString();
                    number = Convert.ToInt16(tempstr);
                    if (number < 0)
                    {
                        number = -number;
                    }
                }

                // Update grid
                updateRxnGridDisplay(false);

                for (int i = 0; i < rxnGridSummary.RowCount; i++)
                {
                    string tempstr2 = rxnGridSummary[0, i].Value.ToString();
                    id = Convert.ToInt16(tempstr2);
                    if (id < 0)
                    {
                        id = -id;
                    }

                    if ((tempstr2 == tempstr || id > number) || i == (rxnGridSummary.RowCount - 1))
                    {
                        ignoreshowcode = true;
                        rxnGridSummary.CurrentCell = rxnGridSummary[0, i];
                        rxnGridSummary.Rows[i].Selected = true;
                        rxnGridSummary.Focus();
                        ignoreshowcode = false;
                        currentgridRowIDnumber = id;
                        currentgridRownumber = i;
                        showReactionText(true, (id - 1));
                        break;
                    }
                } // End i loop 
            }
        }

        /// <summary>
        /// Same reselection for the solid view, whose rows are the relevant reactions keyed pKso.
        /// </summary>
        private void radioBtnShowSolidsRxns_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtnShowSolidsRxns.Checked == true)
            {
                int id = -1;
                string tempstr = "";
                int number = -1;
                if (currentgridRownumber > -1 && currentgridRownumber < rxnGridSummary.RowCount)
                {
                    tempstr = rxnGridSummary[0, currentgridRownumber].Value.ToString();
                    number = Convert.ToInt16(tempstr);
                    if (number < 0)
                    {
                        number = -number;
                    }
                }

                // Update grid
                updateRxnGridDisplay(false);

                for (int i = 0; i < rxnGridSummary.RowCount; i++)
                {
                    string tempstr2 = rxnGridSummary[0, i].Value.ToString();
                    id = Convert.ToInt16(tempstr2);
                    if (id < 0)
                    {
                        id = -id;
                    }

                    if ((tempstr2 == tempstr || id > number) || i == (rxnGridSummary.RowCount - 1))
                    {
                        ignoreshowcode = true;
                        rxnGridSummary.CurrentCell = rxnGridSummary[0, i];
                        rxnGridSummary.Rows[i].Selected = true;
                        rxnGridSummary.Focus();
                        ignoreshowcode = false;
                        currentgridRowIDnumber = id;
                        currentgridRownumber = i;
                        showReactionText(true, (id - 1));
                        break;
                    }
                } // End i loop 
            }
        }

        /// <summary>
        /// Same reselection for the gas view, whose rows are the relevant reactions keyed pKH.
        /// </summary>
        private void radioBtnShowGasRxns_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtnShowGasRxns.Checked == true)
            {
                int id = -1;
                string tempstr = "";
                int number = -1;
                if (currentgridRownumber > -1 && currentgridRownumber < rxnGridSummary.RowCount)
                {
                    tempstr = rxnGridSummary[0, currentgridRownumber].Value.ToString();
                    number = Convert.ToInt16(tempstr);
                    if (number < 0)
                    {
                        number = -number;
                    }
                }

                // Update grid
                updateRxnGridDisplay(false);

                for (int i = 0; i < rxnGridSummary.RowCount; i++)
                {
                    string tempstr2 = rxnGridSummary[0, i].Value.ToString();
                    id = Convert.ToInt16(tempstr2);
                    if (id < 0)
                    {
                        id = -id;
                    }

                    if ((tempstr2 == tempstr || id > number) || i == (rxnGridSummary.RowCount - 1))
                    {
                        ignoreshowcode = true;
                        rxnGridSummary.CurrentCell = rxnGridSummary[0, i];
                        rxnGridSummary.Rows[i].Selected = true;
                        rxnGridSummary.Focus();
                        ignoreshowcode = false;
                        currentgridRowIDnumber = id;
                        currentgridRownumber = i;
                        showReactionText(true, (id - 1));
                        break;
                    }
                } // End i loop 
            }
        }

        /// <summary>
        /// Changing the ion switches to the ion view. If that button was not already checked, its
        /// own handler rebuilds the grid and reselects first; the grid is then rebuilt and
        /// reselected again here by the same rule, starting from the ID noted before the switch.
        /// </summary>
        private void cmbBxSelectIon_SelectedIndexChanged(object sender, EventArgs e)
        {

            int id = -1;
            string tempstr = "";
            int number = -1;
            if (currentgridRownumber > -1 && currentgridRownumber < rxnGridSummary.RowCount)
            {
                tempstr = rxnGridSummary[0, currentgridRownumber].Value.ToString();
                number = Convert.ToInt16(tempstr);
                if (number < 0)
                {
                    number = -number;
                }
            }

            radioBtnShowAllwithSpecificIon.Checked = true;
            updateRxnGridDisplay(false);

            for (int i = 0; i < rxnGridSummary.RowCount; i++)
            {
                string tempstr2 = rxnGridSummary[0, i].Value.ToString();
                id = Convert.ToInt16(tempstr2);
                if (id < 0)
                {
                    id = -id;
                }

                if ((tempstr2 == tempstr || id > number) || i == (rxnGridSummary.RowCount - 1))
                {
                    ignoreshowcode = true;
                    rxnGridSummary.CurrentCell = rxnGridSummary[0, i];
                    rxnGridSummary.Rows[i].Selected = true;
                    rxnGridSummary.Focus();
                    ignoreshowcode = false;
                    currentgridRowIDnumber = id;
                    currentgridRownumber = i;
                    showReactionText(true, (id - 1));
                    break;
                }
            } // End i loop 
        }



        /// <summary>
        /// Saves the maximized flag, or the normal width and height, into Program.lastWindowSize[7]
        /// for the next DatabaseReview_Load. When the window is maximized, the stored size is left
        /// as it was.
        /// </summary>
        private void DatabaseReview_FormClosing(
                    object sender,
                    System.Windows.Forms.FormClosingEventArgs e)
        {

            if (this.WindowState.ToString() == "Maximized")
            {
                (Program.lastWindowSize[7] as List<int>)[0] = 1;
            }
            else
            {
                (Program.lastWindowSize[7] as List<int>)[0] = 0;
                (Program.lastWindowSize[7] as List<int>)[1] = this.Width;
                (Program.lastWindowSize[7] as List<int>)[2] = this.Height;
            }

        }


    }
}
