/*
 * Loads the initial ion concentrations and titration settings for the current set into a form when
 * it opens. Load sizes and centres the window and builds its title. It then copies each ion row
 * from ControlCenter.concDataListAll into two local copies and fills the grid, sets up a ZedGraph
 * pane with a data curve and a highlight curve, and draws the f(pH) area for row 0. Next it copies
 * the stored titrant settings into titrantInfo and lists the ions as titrant components. The
 * ignore flags are set and cleared around these steps, so the order of setup inside Load matters.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using System.ComponentModel;

namespace SyroZo
{
    public partial class ConcOfIonsPresent : Form
    {
        /// <summary>
        /// Starts at "mmol/L" in Load but is then replaced by ControlCenter.concDataUnits, so the
        /// stored unit is what takes effect.
        /// </summary>
        string concUnitOption;
        string concValueOld;
        string concColorOld;
        /// <summary>
        /// Both start at 0 in Load, which matches the grid cell selected at row 0 before the first
        /// f(pH) redraw.
        /// </summary>
        int dataRowID, dataRowIDold;

        /// <summary>
        /// Taken from zedGraphfpH in Load; zgLineItemCurve draws zgConcDataPPList as dark red
        /// points joined by a line, and zgHighlightCurve draws zgHighlightDataPPList as large light
        /// blue markers with no line.
        /// </summary>
        GraphPane zgConcDataPlot;
        LineItem zgLineItemCurve, zgHighlightCurve;

        /// <summary>
        /// Load sets these to row 0 and cell 1 of the f(pH) grid.
        /// </summary>
        int fpHRowID;
        int fpHCellID;
        /// <summary>
        /// Load holds this true while it fills the ion grid and clears it just before its own call
        /// to RevisefpHDataandGraphAreas(0).
        /// </summary>
        bool ignorerevisefpHDataandGraphAreas;
        bool ignorecellentery;
        bool ignorecellleave;
        // Starts set: Mono enters the f(pH) grid's new row before Load has built the plot; Load clears it.
        bool ignoreAllOnRowInsert = true;
        string strValueOld;
        string stoichiometry_ion;
        bool editstoichiometry_inprogress;
        bool titrationErrorsFound;

        private IContainer components;
        private DataGridView dataGridIonsConcPresent;
        private Label label2;
        private ComboBox cmbBxConcUnits;
        private Label nmbOfIonsText;
        private Button btnCancel;
        private Button btnDone;
        private DataGridView dataGridIonsConc_fpH;
        private Label lblIonID;
        private Button btnDeleteRow;
        private Button btnInsertRow;
        private Button btnClearGrid;
        private TextBox txtbxBriefComment;
        private Label lblShortComment;
        private ToolTip toolTip1;
        private CheckBox chkBxShowpHonXaxis;
        private Button btnSortData;
        private Label labelIonicStrength;
        private RadioButton radiobtnUseFixedIonicStr;
        private RadioButton radiobtnCalculateIonicStr;
        private TextBox txtBxIonicStrengthValue;
        private Label labelIonicStrengthUnit;
        private Panel panelEnterfpHData;
        private Panel panelIonicStrength;
        private Label lblTemperature;
        private TextBox txtbxTemperature;
        private CheckBox ckbxH2CO3;
        private LinkLabel labelActivityCoefInfo;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Column4;
        private Label lblAutoTitrateStatus;
        private Button btnEditAutoTitrate;
        private Panel panelEnterTitrationData;
        private Panel panelShowGraph;
        private ZedGraphControl zedGraphfpH;
        private Label labeladdComponents;
        private Label labelcompOfTitrant;
        private Label lblNameOfAcidBaseAdded;
        private TextBox txtBxNameOfAcidBaseAdded;
        private TextBox txtBxTitrantConcentration;
        private Label lblConcentrationOfTitrant;
        private Label lblConcentrationUnitsOfTitrant;
        private Label lblFormulaOfTitrant;
        private Label labeladdComponentStoichiometry;
        private TextBox txtBxTitrantComponentStoichiometry;
        private LinkLabel lkLblComponentRemove;
        private LinkLabel lkLblComponentAdd;
        private ComboBox cmbBxTitrantComponents;
        private Button btnCANCELAutoTitrate;
        private Button btnADDAutoTitrate;
        private ComboBox cmbBxContainerInitialVolume;
        private TextBox txtBxContainerInitialVolume;
        private Label lblContainerInitialVolume;
        private Label lblContainerSpecifications;
        private Panel panelContainerSpecifications;
        private RadioButton rdBtnTitrationVolumeIncreases;
        private RadioButton rdBtnTitrationVolumeFixed;
        private RadioButton rdBtnBase;
        private RadioButton rdBtnAcid;
        private Label lblTitrantMaxVolumeUnit;
        private Label label1;
        private TextBox txtBxTitrantMaxVolume;
        private Panel panel1;
        private Panel panel2;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewCheckBoxColumn Column3;
        private Label lblCommentonElectroneutrality;
        private CheckBox chkBxConcAcidEqualsBase;

        /// <summary>
        /// Both lists are handed to AddCurve in Load, one for the data curve and one for the
        /// highlight curve.
        /// </summary>
        PointPairList zgConcDataPPList = new PointPairList();
        PointPairList zgHighlightDataPPList = new PointPairList();

        /// <summary>
        /// concDataListAllpresent holds one List&lt;string&gt; per ion, in grid row order.
        /// concDataList has a single element at index 0, an ArrayList that holds a second, parallel
        /// copy of the same rows.
        /// </summary>
        ArrayList concDataListAllpresent = new ArrayList();
        ArrayList concDataList = new ArrayList();
        List<string> sortpHingrid = new List<string>();
        List<string> sortConcingrid = new List<string>();

        /// <summary>
        /// Load fills three lists. [0] holds six settings: on/off, container volume, volume unit,
        /// fixed-volume flag, maximum volume and acid-equals-base. [1] and [2] are copies of the
        /// stored acid and base titrant lists.
        /// </summary>
        ArrayList titrantInfo = new ArrayList();

        public ConcOfIonsPresent()
        {
            InitializeComponent();
        }

        private void ConcOfIonsPresent_Load(System.Object sender, System.EventArgs e)
        {
            // Entry 3 of lastWindowSize is a List<int>: [0] == 1 means maximized, and [1] and [2]
            // give the saved width and height.
            if ((int)((int)((List<int>)Program.lastWindowSize[3])[0]) == 1)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
    	        WindowState = FormWindowState.Normal;
    	        Width = (int)((int)((List<int>)Program.lastWindowSize[3])[1]);
    	        Height	= (int)((int)((List<int>)Program.lastWindowSize[3])[2]);
    	        // Centres the form on the program's centre point and then clamps it, first to the
    	        // right edge and then to 0. With centre 800, width 1000 and maximum 1280, tempx is
    	        // 300, and 300+1000 > 1280 moves it to 280. With width 1400 the right-edge step
    	        // gives -120, which the second check lifts to 0.
    	        int tempx = Program.windowCenterLocationX - Width/2;
                int maxw = Program.windowMaximumWidth;
                if (tempx + Width > maxw)
                {
                    tempx = maxw - Width;
                }
                if (tempx < 0)
                {
                    tempx = 0;
                }
	            // The same clamp on the vertical axis, using windowMaximumHeight as the limit.
	            int tempy = Program.windowCenterLocationY - Height/2;
                maxw = Program.windowMaximumHeight;
                if (tempy + Height > maxw)
                {
                    tempy = maxw - Height;
                }
                if (tempy < 0)
                {
                    tempy = 0;
                }
	            Location = new Point(tempx,tempy);
            }
            // The title names the running file. When there is more than one set, it also shows the
            // set number counted from 1 (currentSetNumber 0 shows "Set #1") and that set's info
            // text.
            string temps = "SyroZo --> Initial Conditions (";
            if ((ControlCenter.runingFileName == ""))
                temps += "file not named yet)";
            else
                temps = temps + ControlCenter.runingFileName + ")";

            if ((ControlCenter.totalNumberOfSets > 1))
            {
                temps = temps + ", Set #" + (ControlCenter.currentSetNumber + 1).ToString() + ": " + ControlCenter.infoForSet[ControlCenter.currentSetNumber];
            }
            Text = temps;

            // Only the f(pH) redraw flag stays raised while the grid is filled. The cell-enter,
            // cell-leave and row-insert flags are cleared here, so the Mono row-insert guard ends
            // at this point.
            ignorerevisefpHDataandGraphAreas = true;
            ignorecellentery = false;
    	    ignorecellleave = false;
            ignoreAllOnRowInsert = false;

            // The H2CO3 option is stored per set; the checkbox is hidden further down when no
            // CO3(2-) row exists.
            ckbxH2CO3.Checked = ControlCenter.displayUsingH2CO3star[ControlCenter.currentSetNumber];

	        // One grid row per ion of the current set; this count also feeds the "Number of ions
	        // present" label.
	        int num = ((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]).Count;

    	    concValueOld	= "0";
    	    concUnitOption  = "mmol/L";
    	    strValueOld 	= "0";

            // Overwritten a few lines down by the stored fixed-ionic-strength value.
            txtBxIonicStrengthValue.Text = "0";
    	    dataRowID		= 0;
    	    dataRowIDold    = 0;
    	    fpHRowID    	= 0;
    	    fpHCellID   	= 1;

            // The two radio buttons are set as a pair from the per-set ionicStrengthFixed flag.
            if ((ControlCenter.ionicStrengthFixed[ControlCenter.currentSetNumber]))
            {
                radiobtnUseFixedIonicStr.Checked = true;
                radiobtnCalculateIonicStr.Checked = false;
            }
            else
            {
                radiobtnUseFixedIonicStr.Checked = false;
                radiobtnCalculateIonicStr.Checked = true;
            }
            txtBxIonicStrengthValue.Text = ControlCenter.ionicStrengthFixedValue[ControlCenter.currentSetNumber];
            txtbxTemperature.Text = ControlCenter.temperature[ControlCenter.currentSetNumber];

            // concDataList is reset to exactly one inner list before rows are added to it. The
            // grid gets all num rows in one call, so every [column, count] cell used in the loop
            // already exists.
            concDataList.Clear();
            concDataList.Add(new ArrayList());
	        dataGridIonsConcPresent.Rows.Add(num);
	        for (int count = 0; count <= ((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]).Count - 1; count++)
            {
                // Each stored row starts with ID, type and model; the loop below copies the rest
                // unchanged into both local copies.
                string tempID = (string)((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[count])[0];
		        dataGridIonsConcPresent[0, count].Value = tempID;

                concDataListAllpresent.Add(new List<string>());
                ((ArrayList)concDataList[0]).Add(new List<string>());

                ((List<string>)concDataListAllpresent[count]).Add(tempID);
                ((List<string>)((ArrayList)concDataList[0])[count]).Add(tempID);
                    
                string  tempType = (string)((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[count])[1];
                ((List<string>)concDataListAllpresent[count]).Add(tempType);
                ((List<string>)((ArrayList)concDataList[0])[count]).Add(tempType);

                string  tempModel = (string)((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[count])[2];
                ((List<string>)concDataListAllpresent[count]).Add(tempModel);
                ((List<string>)((ArrayList)concDataList[0])[count]).Add(tempModel);
                    
                // The locals keep their defaults when a stored row is too short to reach index 3,
                // 4, 6 or 8.
                int tempSpecificNumbers = ((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[count]).Count;
                string          tempThermodynamicConstLog = "";
                string               tempEquilibriumConstant = "0";
                string             tempThermodynamicConst = "";
                string             tempActivity = "0";


                for (int c = 3; (c <= tempSpecificNumbers - 1); c++)
                {
                    string temp = (string)((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[count])[c];
                    ((List<string>)concDataListAllpresent[count]).Add(temp);
                    ((List<string>)((ArrayList)concDataList[0])[count]).Add(temp);

                    // Index 3 is read as "True"/"False" and drives the column 3 checkbox and the
                    // column 2 choice. Index 4 is the column 2 value, index 6 is a second flag and
                    // index 8 fills column 1.
                    if (c == 3)
                    {
                        tempThermodynamicConstLog = temp;
                    }
                    if (c == 4)
                    {
                        tempEquilibriumConstant = temp;
                    }
                    if (c == 6)
                    {
                        tempThermodynamicConst = temp;
                    }
                    if (c == 8)
                    {
                        tempActivity = temp;
                    }
                }


                // H(+) and OH(-) get a locked, checked column 3 and a read-only column 1, and
                // index 3 is forced to "True" in both local copies. The tests below still use the
                // index 3 value read before this change.
                if ((tempID == "H(+)") | (tempID == "OH(-)"))
                {
                    dataGridIonsConcPresent[2, count].Value = tempEquilibriumConstant;
                    dataGridIonsConcPresent[3, count].Value = true;

                    dataGridIonsConcPresent[1, count].ReadOnly = true;
                    dataGridIonsConcPresent[3, count].ReadOnly = true;

                    ((List<string>)concDataListAllpresent[count])[3] = "True";
                    ((List<string>)((ArrayList)concDataList[0])[count])[3] = "True";

                    dataGridIonsConcPresent.Rows[count].DefaultCellStyle.BackColor = Color.LightGreen;
                    dataGridIonsConcPresent.Rows[count].Cells[1].Style.BackColor = Color.DarkGreen;
                }
                else
                {
                    dataGridIonsConcPresent[1, count].Value = tempActivity;
                    dataGridIonsConcPresent[3, count].Value = tempThermodynamicConstLog == "True"; // a bool: Mono draws a text "True" unchecked
                }


                // Column 2 shows the index 4 value when index 3 is "False". It shows a read-only
                // "f(pH)" when indexes 3 and 6 are both "True" for any ion other than H(+) or
                // OH(-). It shows the index 4 value when index 3 is "True" otherwise. Any other
                // index 3 text leaves column 2 unset.
                if (tempThermodynamicConstLog == "False")
                {
                    dataGridIonsConcPresent[2, count].Value = tempEquilibriumConstant;
                }
                else if (tempThermodynamicConstLog == "True" && tempThermodynamicConst == "True" && tempID != "H(+)" && tempID != "OH(-)")
                {
                    dataGridIonsConcPresent[2, count].Value = "f(pH)";
                    dataGridIonsConcPresent[2, count].ReadOnly = true;
                    dataGridIonsConcPresent.Rows[count].DefaultCellStyle.BackColor = Color.LightGreen;
                }
                else if (tempThermodynamicConstLog == "True")
                {
                    dataGridIonsConcPresent[2, count].Value = tempEquilibriumConstant;
                }
                // Index 6 equal to "False" colours the checkbox cell pink. Otherwise, a non-blank
                // index 7 together with index 5 parsing to 0 colours it light blue. Index 5 is
                // converted only when index 7 is non-blank, and Convert.ToInt32 throws if that
                // text is not an integer.
                if (((List<string>)concDataListAllpresent[count])[6] == "False")
                {
                    dataGridIonsConcPresent[3, count].Style.BackColor = Color.Pink;
                }
                else if (((List<string>)concDataListAllpresent[count])[7].Trim() != "" && Convert.ToInt32(((List<string>)concDataListAllpresent[count])[5]) == 0)
                {
                    dataGridIonsConcPresent[3, count].Style.BackColor = Color.LightBlue;
                }
            }
	        nmbOfIonsText.Text =    "Number of ions present = " + num;

            // Both side panels start hidden; the first f(pH) redraw below runs with them in that
            // state.
            panelShowGraph.Hide();
            panelEnterTitrationData.Hide();

            zgConcDataPlot = zedGraphfpH.GraphPane;
            zgConcDataPlot.Border.IsVisible = false;
            zgConcDataPlot.Title.Text = "";
            zgConcDataPlot.XAxis.MajorGrid.IsVisible = true;
            zgConcDataPlot.YAxis.MajorGrid.IsVisible = true;

            // The highlight curve is added after the data curve, and both start from the field
            // point lists.
            zgLineItemCurve = zgConcDataPlot.AddCurve("",zgConcDataPPList, Color.DarkRed, SymbolType.Circle);
            zgLineItemCurve.Symbol.Fill = new Fill(Color.DarkRed);
            zgLineItemCurve.Line.IsVisible = true;

            zgHighlightCurve = zgConcDataPlot.AddCurve("",zgHighlightDataPPList, Color.LightBlue, SymbolType.Circle);
            zgHighlightCurve.Symbol.Fill = new Fill(Color.LightBlue);
            zgHighlightCurve.Symbol.Size = 18;
            zgHighlightCurve.Line.IsVisible = false;

            dataRowID = 0;
            // The unit combo box and concUnitOption both take the stored unit, so later code that
            // reads either one sees the same value.
            cmbBxConcUnits.SelectedItem = ControlCenter.concDataUnits;
            concUnitOption = ControlCenter.concDataUnits;
            cmbBxConcUnits.SelectedItem = concUnitOption;

            chkBxShowpHonXaxis.Checked = ControlCenter.concpHonXaxis;

            // Selects the column 2 cell of row 0 and, with the flag now cleared, draws the f(pH)
            // area for row 0. With an empty grid the flag is cleared but nothing is drawn.
            if ((dataGridIonsConcPresent.RowCount > 0))
            {
                dataGridIonsConcPresent.Focus();
                dataGridIonsConcPresent.Rows[0].Cells[2].Selected = true;
                ignorerevisefpHDataandGraphAreas = false;
                RevisefpHDataandGraphAreas(0);
            }
            else
            {
                ignorerevisefpHDataandGraphAreas = false;
            }

    	    //determine if CO3(2-) is present in the table
    	    bool     exiso3present = false;
    	    // Column 0 of every row was set from the ion ID above, so Value is never null here for
    	    // any row.
    	    for (int c = 0; c <= dataGridIonsConcPresent.RowCount - 1; c++)
            {
                if( dataGridIonsConcPresent[0, c].Value.ToString() == "CO3(2-)" )
    			    {
    			        exiso3present = true;
    				    break;
    			    }
    	    }
    	    if (!exiso3present)
    	        ckbxH2CO3.Hide();

            ignorecellentery = false;

            //titration section
            cmbBxTitrantComponents.SelectedIndex = 0;
            // Index 0 is only a starting value; the stored volume unit replaces it a few lines
            // below.
            cmbBxContainerInitialVolume.SelectedIndex = 0;

            //load settings
            titrantInfo.Clear();
            // titrantInfo is rebuilt from scratch, so entry 0 always has exactly six strings,
            // copied from the stored settings.
            titrantInfo.Add(new List<string>());

            //Add inforamtion on type of titrant
            ((List<string>)titrantInfo[0]).Add(((List<string>)((ArrayList)ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber])[0])[0]);
            ((List<string>)titrantInfo[0]).Add(((List<string>)((ArrayList)ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber])[0])[1]);
            ((List<string>)titrantInfo[0]).Add(((List<string>)((ArrayList)ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber])[0])[2]);
            ((List<string>)titrantInfo[0]).Add(((List<string>)((ArrayList)ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber])[0])[3]);
            ((List<string>)titrantInfo[0]).Add(((List<string>)((ArrayList)ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber])[0])[4]);
            ((List<string>)titrantInfo[0]).Add(((List<string>)((ArrayList)ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber])[0])[5]);

            // Convert.ToBoolean accepts "True" or "False" in any case and throws on any other text
            // in entry 5.
            chkBxConcAcidEqualsBase.Checked = Convert.ToBoolean(((List<string>)((ArrayList)ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber])[0])[5]);

            // The titrant concentration unit label follows the concentration combo box text set
            // just above.
            lblConcentrationUnitsOfTitrant.Text = cmbBxConcUnits.Text;

            //Add information about titrant from both acid and base choices
            titrantInfo.Add(new List<string>());

            // Entries 1 and 2 are copied element by element, so the lists can be edited here
            // without touching ControlCenter's lists.
            for (int c = 0; c <= ((List<string>)((ArrayList)ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber])[1]).Count - 1; c++)
            {
                ((List<string>)titrantInfo[1]).Add(((List<string>)((ArrayList)ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber])[1])[c]);
            }

            titrantInfo.Add(new List<string>());

            for (int c = 0; c <= ((List<string>)((ArrayList)ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber])[2]).Count - 1; c++)
            {
                ((List<string>)titrantInfo[2]).Add(((List<string>)((ArrayList)ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber])[2])[c]);
            }

            // When acid and base concentrations are tied, entry 5 of the base list is overwritten
            // with the acid's entry 5, in this local copy only.
            if (chkBxConcAcidEqualsBase.Checked)
            {
                ((List<string>)titrantInfo[2])[5] = ((List<string>)titrantInfo[1])[5];
            }

            // Any value other than "False" in entry 0 of the settings is shown as Auto-Titrate ON.
            if (((List<string>)titrantInfo[0])[0] == "False")
            {//titration is not active
                lblAutoTitrateStatus.Text = "Auto-Titrate is OFF";
                lblAutoTitrateStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblAutoTitrateStatus.ForeColor = Color.Black;
                btnEditAutoTitrate.BackColor = Color.FromArgb(220, 232, 255);
            }
            else
            {
                lblAutoTitrateStatus.Text = "Auto-Titrate is ON";
                lblAutoTitrateStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lblAutoTitrateStatus.ForeColor = Color.DarkGreen;
                btnEditAutoTitrate.BackColor = Color.LightGreen;
            }

            //container volume and titrant fixed, or incresing volume
            txtBxContainerInitialVolume.Text = ((List<string>)titrantInfo[0])[1];
            // The volume unit is shown both in the combo box and beside the maximum titrant
            // volume.
            cmbBxContainerInitialVolume.SelectedItem = ((List<string>)titrantInfo[0])[2];
            lblTitrantMaxVolumeUnit.Text = ((List<string>)titrantInfo[0])[2];

            // "False" selects the increasing-volume mode, and any other text selects the
            // fixed-volume mode.
            if (((List<string>)titrantInfo[0])[3] == "False")
            {
                rdBtnTitrationVolumeIncreases.Checked = true;
            }
            else
            {
                rdBtnTitrationVolumeFixed.Checked = true;
            }
            txtBxTitrantMaxVolume.Text = ((List<string>)titrantInfo[0])[4];

            // The base list fills the name, formula and concentration only when its formula (entry
            // 2) is non-empty. The acid block runs afterwards, so a non-empty acid formula
            // replaces what this block wrote.
            if (((List<string>)titrantInfo[2])[0] == "base" && ((List<string>)titrantInfo[2])[2].Length > 0)
            {
                txtBxNameOfAcidBaseAdded.Text = ((List<string>)titrantInfo[2])[1];
                lblFormulaOfTitrant.Text = "Formula of Titrant:" + ((List<string>)titrantInfo[2])[2];
                txtBxTitrantConcentration.Text = ((List<string>)titrantInfo[2])[3];
            }
            else if (((List<string>)titrantInfo[2])[0] == "base" && ((List<string>)titrantInfo[2])[2].Length == 0)
            {
                lblFormulaOfTitrant.Text = "Formula of Titrant:   no components entered yet";
            }
                
            if (((List<string>)titrantInfo[1])[0] == "acid" && ((List<string>)titrantInfo[1])[2].Length > 0)
            {
                txtBxNameOfAcidBaseAdded.Text = ((List<string>)titrantInfo[1])[1];
                lblFormulaOfTitrant.Text = "Formula of Titrant:" + ((List<string>)titrantInfo[1])[2];
                txtBxTitrantConcentration.Text = ((List<string>)titrantInfo[1])[3];
            }
            else if (((List<string>)titrantInfo[1])[0] == "base" && ((List<string>)titrantInfo[1])[2].Length == 0)
            {
                lblFormulaOfTitrant.Text = "Formula of Titrant:   no components entered yet";
            }

            // Rebuilds the component list with one item per ion, in grid order. OH(-) gets "  n/a"
            // added before the check, and any ID matching an odd-indexed entry from 7 onward in
            // the acid list gets "  (in use)". For example, entry 7 "H(+)" shows "H(+)  (in use)"
            // and swaps the add link for the remove link.
            cmbBxTitrantComponents.Items.Clear();
            for (int count = 0; count <= ((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]).Count - 1; count++)
            {
                string tempID = (string)((List<string>)((ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber])[count])[0];

                if (tempID == "OH(-)")
                {
                    tempID = tempID + "  n/a";
                }

                for (int c1 = 7; c1 <= ((List<string>)titrantInfo[1]).Count - 1; c1 = c1 + 2)
                {
                    if (((List<string>)titrantInfo[1])[c1] == tempID)
                    {
                        if (tempID == "H(+)")
                        {
                            lkLblComponentAdd.Hide();//already in use
                            lkLblComponentRemove.Show();
                        }
                        tempID += "  (in use)";
                        break;
                    }
                    
                }
                cmbBxTitrantComponents.Items.Add(tempID);
            }
            // The list was just cleared and refilled, so index 0 is selected again.
            // BuildTitrantFormula runs last, after titrantInfo and the component list are both
            // complete.
            cmbBxTitrantComponents.SelectedIndex = 0;
            BuildTitrantFormula();
        }
    }
}
