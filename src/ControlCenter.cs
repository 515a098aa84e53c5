using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;    //needed for File.Exists
using System.Globalization;
using SyroZo.Properties;

namespace SyroZo
{
    /// <summary>
    /// ** listed below are all of the variables used in ControlCenter
    /// ** those that appear non-static can be seen in the IntelliSense using ControlCenter,cs small arrow, as shown a couple lines below
    /// ** those that appear static can be seen in the IntelliSense, using ControlCenter,cs  instead "ControlCenter" underlined
    /// 
    /// ** ControlCenter,cs  syroZoCulture
    /// ** ControlCenter,cs  savedsettings_fileVersionNumber
    /// ** ControlCenter,cs  savedsettings_infoForSet
    /// ** ControlCenter,cs  savedsettings_temperature
    /// ** ControlCenter,cs  savedsettings_displayUsingH2CO3star
    /// ** ControlCenter,cs  savedsettings_ionicStrengthFixed
    /// ** ControlCenter,cs  savedsettings_ionicStrengthFixedValue
    /// ** ControlCenter,cs  savedsettings_listofOthersAddedCC
    /// ** ControlCenter,cs  savedsettings_concDataListAll
    /// ** ControlCenter,cs  savedsettings_solidsPresent
    /// ** ControlCenter,cs  savedsettings_solidspptoptions
    /// ** ControlCenter,cs  savedsettings_solidspptlist
    /// ** ControlCenter,cs  savedsettings_solidsPptAfterAdsorption
    /// ** ControlCenter,cs  savedsettings_initialGasParameters
    /// ** ControlCenter,cs  savedsettings_KHcurvedsurfaceParameters
    /// ** ControlCenter,cs  savedsettings_gasesPresent
    /// ** ControlCenter,cs  savedsettings_initialRelativeHumidity
    /// ** ControlCenter,cs  savedsettings_redoxCouplePresent
    /// ** ControlCenter,cs  savedsettings_redoxConditions
    /// ** ControlCenter,cs  savedsettings_adsDataListAll
    /// ** ControlCenter,cs  savedsettings_modelType
    /// ** ControlCenter,cs  savedsettings_mineral_conc
    /// ** ControlCenter,cs  savedsettings_crosslinkUse
    /// ** ControlCenter,cs  savedsettings_crosslinkpK
    /// ** ControlCenter,cs  savedsettings_crosslinkGmax
    /// ** ControlCenter,cs  savedsettings_adsDataUnits (adsorbate)
    /// ** ControlCenter,cs  savedsettings_adspHonXaxis (hydron axis)
    /// ** ControlCenter,cs  savedsettings_mineral_SSA
    /// ** ControlCenter,cs  masterRedoxdb
    /// ** ControlCenter,cs  ionExchangeModel
    /// ** ControlCenter,cs  savedsettings_ionExchangeModel
    /// ** ControlCenter,cs  savedsettings_ionExchangeModelList
    /// ** ControlCenter,cs  savedsettings_EditSymbols
    /// ** ControlCenter,cs  savedsettings_EditCurves
    /// ** ControlCenter,cs  savedsettings_ModelReactionGrid_Use
    /// ** ControlCenter,cs  savedsettings_ModelReactionGrid_Gmax
    /// ** ControlCenter,cs  savedsettings_ModelReactionGrid_fitpK
    /// ** ControlCenter,cs  savedsettings_AdsGraphMinMax
    /// ** ControlCenter,cs  savedsettings_ModelGraphRange
    /// ** ControlCenter,cs  savedsettings_showdata
    /// ** ControlCenter,cs  savedsettings_showcurve
    /// ** ControlCenter,cs  savedsettings_fitdata    
    /// ** ControlCenter,cs  doneOnExit (static)
    /// ** ControlCenter,cs  fileWasModified (static)
    /// ** ControlCenter,cs  viewFileDate_localformat
    /// ** ControlCenter,cs  currentsettings_KHcurvedsurfaceParameters (static)
    /// ** ControlCenter,cs  currentsettings_showGraphGrid (static)
    /// ** ControlCenter,cs  currentsettings_solidspptoptions (static)
    /// ** ControlCenter,cs  currentsettings_solidsPptAfterAdsorption (static)
    /// ** ControlCenter,cs  savedsettings_fileName
    /// ** ControlCenter,cs  savedsettings_savedBy
    /// ** ControlCenter,cs  savedsettings_description
    /// ** ControlCenter,cs  savedsettings_totalNumberOfSets
    /// ** ControlCenter,cs  savedsettings_showGraphGrid (static)
    /// 
    /// ** ControlCenter,cs  imported_dataFileUsesPeriodsForDecimals (static)
    /// ** ControlCenter,cs  imported_fileName (static)
    /// ** ControlCenter,cs  imported_fileFullAddressName (static)
    /// </summary>
    public partial class ControlCenter : Form
    {
        IFormatProvider syroZoCulture = new CultureInfo("en-US", true); //defines decimal separator as ".", see Program.cs for backup definition
        double savedsettings_fileVersionNumber = 3.4;// files now saved with cutSetX.X format, next file version save (e.g., version 3.3 only read)
        List<string> savedsettings_infoForSet = new List<string>(); //tag set as brief comment
        ArrayList savedsettings_concDataListAll = new ArrayList(); //associated with entering data for each ion, used as backup during checks to determine if modifications have been made before saving file
        List<string> savedsettings_temperature = new List<string>();//save file for use as backup in case modfications made before saving file
        List<bool> savedsettings_displayUsingH2CO3star = new List<bool>();//save file for use as backup in case modfications made before saving file
        List<bool> savedsettings_ionicStrengthFixed = new List<bool>();//save file for use as backup in case modfications made before saving file
        List<string> savedsettings_ionicStrengthFixedValue = new List<string>();//save file for use as backup in case modfications made before saving file
        ArrayList savedsettings_listofOthersAddedCC = new ArrayList();//save file for use as backup in case modfications made before saving file
        ArrayList savedsettings_adsDataListAll = new ArrayList(); //associated with entering data for each ion, used as backup during checks to determine if modifications have been made before saving file
        ArrayList savedsettings_solidspptoptions = new ArrayList(); //save file for use as backup in case modfications made before saving file
        ArrayList savedsettings_solidspptlist = new ArrayList(); //save file for use as backup in case modfications made before saving file
        ArrayList savedsettings_solidsPresent = new ArrayList(); //save file for use as backup in case modfications made before saving file
        ArrayList savedsettings_redoxConditions = new ArrayList(); //save file for use as backup in case modfications made before saving file
        ArrayList savedsettings_redoxCouplePresent = new ArrayList(); //save file for use as backup in case modfications made before saving file
        ArrayList savedsettings_initialGasParameters = new ArrayList(); //save file for use as backup in case modfications made before saving file
        ArrayList savedsettings_gasesPresent = new ArrayList(); //save file for use as backup in case modfications made before saving file
        ArrayList savedsettings_KHcurvedsurfaceParameters = new ArrayList(); // surface tension (N/m), molar volume (m3/mol)
        List<string> savedsettings_initialRelativeHumidity = new List<string>();
        ArrayList masterRedoxdb = new ArrayList();

        int numberofBlockedAqueousRxns = 0;

        internal static bool currentsettings_showGraphGrid; //settings from form for showing Gibbs free energie and pK values in model graph to use as grid for fitting
        internal static bool savedsettings_showGraphGrid; //settings from form for showing Gibbs free energie and pK values in model graph to use as grid for fitting
        internal static double defaultKH_surfacetension;
        internal static double defaultKH_molarvolume;
        internal static double saturatedH2OPartialPressure;
        internal static bool savedsettings_crosslinkUse; //settings from form for using polymer/humic material properties such as pK and Gmax
        internal static bool currentsettings_crosslinkUse;

        //addon for secondary host importing text file directly, not reading SyroZo saved file
        int viewFileDateM;
        string viewFileDate_localformat;
        string viewFileCollectedOn;
        string viewDatabaseEditedOn;
        internal static bool imported_dataFileUsesPeriodsForDecimals = false;
        internal static string imported_fileFullAddressName;
        internal static string imported_fileName;
        private string savedsettings_fileName;
        private string savedsettings_savedBy;
        private string savedsettings_description;
        private int savedsettings_totalNumberOfSets;
        private string savedsettings_concDataUnits;
        private bool savedsettings_concpHonXaxis;
        private string savedsettings_adsDataUnits;
        private bool savedsettings_adspHonXaxis;
        private string timeEdited;
        private string timeEdited_m;
        private string txtbxSyroZoDirectory_old;
        internal static string runingFileName;
        private bool saveFirstRead;

        private IContainer components;
        private Button btnEnterIonsPresent;
        private Label labelListOfIonsPresent;
        private Button btnRunModelFitOptimization;
        private Button btnEnterIonExchangeModel;
        private Label label2;
        private Button btnEnterIonConcPresent;
        private Button btnClose;
        private Button btnSave;
        private GroupBox groupBoxSavedDescription;
        private TextBox txtboxOnDate;
        private TextBox txtboxDescription;
        private TextBox txtboxBy;
        private TextBox txtbxSyroZoDirectory;
        private TextBox txtboxFileName;
        private Label labelDescription;
        private Label labelOn;
        private Label labelBy;
        private Label labelDirectory;
        private Label labelFileName;
        private CheckBox ckbUseDefaultSyroZoDirectory;
        private Label label3;
        private Button btnEnterIonAdsData;
        private ToolTip toolTip18SecondsDirectory;
        private Label fileNotSavedMemo;
        private Button btnReviewDatabase;
        private Button btnRedoxCouples;
        private Button btnGasPhases;
        private Button btnSolidPhases;
        private GroupBox groupBoxSummaryBottom;
        private Label lblFileSummaryLeft;
        private GroupBox grpBxcontrolcenterbuttons;
        private Panel panelbottom;
        private Panel paneltop;
        private Panel panel1;
        private Label lblFileSummaryRight;
        private GroupBox groupBox1;
        private Label label1;
        private Label label4;
        private Panel panel2;
        private Label lblShortCommentOnSet;
        private TextBox txtbxBriefCommentOnSet;
        private LinkLabel linkLabelAddSetBlank;
        private LinkLabel linkLabelRemoveSet;
        private LinkLabel linkLabelAddSet;
        private Label labelSet;
        private NumericUpDown numericSetUpDown;
        private Label labelTotalNumberOfSets;
        private LinkLabel linkLabelAddSetFromFile;
        private ToolTip toolTipModifiedFileMemo;
        private Button btnAddSpecialDefinitions;

        /// <summary>
        /// ControlCenter Designer (Designer Available)
        /// MainMenu & Display of Summary Info
        /// </summary>
        public ControlCenter()
        {
            InitializeComponent();
        }

        private void ControlCenter_Load(object sender, EventArgs e)
        {
            // use previous window size, refresh window so can check savedsettings value
            if ((Program.lastWindowSize[0] as List<int>)[0] == 1)
            {
                // A first entry of 1 in the stored window-size list means the window was last
                // closed maximized, so the stored width and height are not applied.
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                // Entries 1 and 2 of the stored list are the last normal width and height in
                // pixels.
                Width = (Program.lastWindowSize[0] as List<int>)[1];
                Height = (Program.lastWindowSize[0] as List<int>)[2];
                // Center the window on the stored center point, then clamp it so it stays inside
                // the maximum area. For example, with center 600, width 800 and maximum 1000, sx
                // starts at 200 and stays at 200 because 200 + 800 is not above 1000.
                int sx = Program.windowCenterLocationX - (Width / 2);
                int maxX = Program.windowMaximumWidth;
                // The left edge is pulled back when the right edge would pass the maximum width.
                if (sx + Width > maxX) sx = maxX - Width;
                // This check runs after the right-edge check, so a window wider than the maximum
                // is pinned at 0 and only its right side overflows.
                if (sx < 0) sx = 0;
                int sy = Program.windowCenterLocationY - (Height / 2);
                int maxY = Program.windowMaximumHeight;
                // The same clamping is applied vertically. Top alignment wins over bottom
                // alignment when the window is taller than the maximum height.
                if (sy + Height > maxY) sy = maxY - Height;
                if (sy < 0) sy = 0;
                Location = new Point(sx, sy);
            }


            // reset saved settings, most relevant during opening new file
            // ... settings from initialization file
            //show grid, shown as Gibbs free energies of reactions, not used as ZedGraph grid
            savedsettings_ModelGraphRange.Clear();
            //polymer metals pH-buffering coefficients
            savedsettings_crosslinkpK.Clear();
            // All saved-settings lists are emptied before any set is added or read. The form can
            // be loaded again for another file, and stale entries would shift the per-set indexes.
            savedsettings_crosslinkGmax.Clear();
            // ... settings from Welcome form
            savedsettings_AdsGraphMinMax.Clear();
            savedsettings_temperature.Clear();
            savedsettings_displayUsingH2CO3star.Clear();
            savedsettings_ionicStrengthFixed.Clear();
            savedsettings_ionicStrengthFixedValue.Clear();
            savedsettings_listofOthersAddedCC.Clear();
            savedsettings_concDataListAll.Clear();
            savedsettings_solidsPresent.Clear();
            savedsettings_solidspptoptions.Clear();
            savedsettings_solidspptlist.Clear();
            savedsettings_solidsPptAfterAdsorption.Clear();
            savedsettings_initialGasParameters.Clear();
            savedsettings_KHcurvedsurfaceParameters.Clear();
            savedsettings_gasesPresent.Clear();
            savedsettings_initialRelativeHumidity.Clear();
            savedsettings_redoxCouplePresent.Clear();
            savedsettings_redoxConditions.Clear();
            savedsettings_adsDataListAll.Clear();
            // model-related information
            savedsettings_modelType.Clear();
            savedsettings_mineral_conc.Clear();
            savedsettings_mineral_SSA.Clear();
            savedsettings_ionExchangeModel.Clear();
            savedsettings_ionExchangeModelList.Clear();
            // Huang & Stumm fitting parameters
            savedsettings_EditSymbols.Clear();
            savedsettings_EditCurves.Clear();
            savedsettings_ModelReactionGrid_Use.Clear();
            savedsettings_ModelReactionGrid_Gmax.Clear();
            savedsettings_ModelReactionGrid_fitpK.Clear();
            savedsettings_showdata.Clear();
            savedsettings_showcurve.Clear();
            savedsettings_fitdata.Clear();



            // The running file name stays empty for a new file, which the title bar below depends
            // on.
            runingFileName = "";
            // The redox database is rebuilt on every load, before any file is read.
            Make_dbredox();
            numberofBlockedAqueousRxns = 0;



            // adjustments when opening a new file
            if (!SelectFile.creatingNewFile) //must give file name to open an existing file
            {
                // When an existing file is opened, its name, directory, author and description
                // come from the selection form. They are also copied into the saved settings so
                // later edits can be detected as changes.
                runingFileName = SelectFile.fileName;
                txtboxFileName.Text = SelectFile.fileName;
                txtbxSyroZoDirectory.Text = SelectFile.fileDirectoryName;
                txtboxBy.Text = SelectFile.fileSavedBy;
                txtboxOnDate.Text = SelectFile.viewFileCollectedOn;
                txtboxDescription.Text = SelectFile.fileDescription;
                txtbxSyroZoDirectory_old = SelectFile.fileDirectoryName;
                // When the default save folder is used, the checkbox is forced on and hidden
                // because there is nothing to switch back to. Any other folder keeps the checkbox
                // visible.
                if (txtbxSyroZoDirectory_old == "SAVED_SyroZo_Files")
                {
                    ckbUseDefaultSyroZoDirectory.Checked = true;
                    ckbUseDefaultSyroZoDirectory.Hide();
                }
                else
                {
                    ckbUseDefaultSyroZoDirectory.Checked = false;
                    ckbUseDefaultSyroZoDirectory.Show();
                }
                savedsettings_fileName = runingFileName;
                savedsettings_savedBy = SelectFile.fileSavedBy;
                savedsettings_description = SelectFile.fileDescription;
            }
            else
            {
                // A new file starts in the default folder with the last author name and no file
                // name or description.
                ckbUseDefaultSyroZoDirectory.Checked = true;
                txtboxBy.Text = Program.lastfilemadeBy;
                savedsettings_fileName = "";
                savedsettings_savedBy = Program.lastfilemadeBy;
                savedsettings_description = "";
            }

            // adjustments when saving a new set
            if (runingFileName == "") this.Text = "SyroZo --> Control Center (file not named yet)";
            else this.Text = "SyroZo --> Control Center (" + runingFileName + ")";
            // The modified flags and the memo are cleared before sets are built, so building and
            // reading sets are not counted as user changes.
            doneOnExit = false; //creating new files, reset originally saved databases
            fileWasModified = false;  //creating new files
            fileNotSavedMemo.Hide();  //creating new files
            // This allows ReadSavedFile to read the file only once during this load. It is cleared
            // again right after the read.
            saveFirstRead = true; // enables reading file once per saveFirst request
            if ((SelectFile.creatingNewFile == true) ||
                (SelectFile.fileName == "") ||
                (SelectFile.fileDirectoryName == ""))
            {
                //adding a new file when no previous sets have been entered or when a new file opened without an existing file name
                totalNumberOfSets = 0;
                // Set zero is always created first, for both new and read files, so index 0 exists
                // before the set count is known.
                currentSetNumber = 0;
                AddSetZeroBasicParameters();
                AddArrayListParametersToNewSet();
                // For a new file the count is forced to 1. When a file is read, ReadSavedFile sets
                // the count instead, and it can be more than one.
                totalNumberOfSets = 1;  //only reset for this circumstance
            }
            else
            {
                //readingFile (new or existing) with at most 1 or more existing sets
                totalNumberOfSets = 0;
                currentSetNumber = 0;
                AddSetZeroBasicParameters();
                AddArrayListParametersToNewSet();
                // The count and the current set number after this call come from the file
                // contents.
                ReadSavedFile(); //file could have 0, 1, 2, ... sets, number of sets determined by ReadSavedFile
            }// else name a new file etc
            // Turning the flag off keeps later saves from re-reading the file.
            saveFirstRead = false;

            // adjustments described for each set
            numericSetUpDown.Maximum = totalNumberOfSets;
            if (totalNumberOfSets == 1)
            {
                linkLabelRemoveSet.Hide();
                numericSetUpDown.Hide();
                labelSet.Text = "Set:   1";
            }
            else
            {
                linkLabelRemoveSet.Show();
                numericSetUpDown.Show();
                labelSet.Text = "Set:";
            }
            if (SelectFile.creatingNewFile)
            {
                string infoForSetItemMod;
                // A new file's first set is labeled as empty in both the current and saved lists,
                // so the label does not count as a change.
                infoForSetItemMod = "[empty set]";
                infoForSet[0] = infoForSetItemMod;
                savedsettings_infoForSet[0] = infoForSetItemMod;
            }
            else
            {
                // Files older than version 3.3 have no per-set comment, so the file name is used
                // as the comment of set 1.
                if (Convert.ToDouble(SelectFile.fileSavedWithVersionNumber, System.Globalization.CultureInfo.InvariantCulture) < 3.3)
                {
                    string infoForSetItemMod;
                    infoForSetItemMod = SelectFile.fileName;
                    infoForSet[0] = infoForSetItemMod;
                    savedsettings_infoForSet[0] = infoForSetItemMod;
                    txtbxBriefCommentOnSet.Text = infoForSetItemMod;
                }
                else
                {
                    // Newer files always open on set 1, whatever set ReadSavedFile left as
                    // current.
                    if(currentSetNumber > 0)
                    {
                        numericSetUpDown.Value = 1;
                        currentSetNumber = 0;
                    }
                }
            }// else
            // Set numbers are zero-based internally and one-based in the labels, so
            // currentSetNumber 0 is shown as set #1.
            lblShortCommentOnSet.Text = "Description of Set #" + (currentSetNumber + 1).ToString() + ":";
            labelTotalNumberOfSets.Text = "Total number of sets = " + totalNumberOfSets.ToString();
            txtbxBriefCommentOnSet.Text = infoForSet[currentSetNumber];
            // The set count is recorded as saved after reading, so adding or removing a set later
            // registers as a change.
            savedsettings_totalNumberOfSets = totalNumberOfSets;

            // calculate KH defaults for displaying value associated with surface electrostatics in model summary
            CalculateKHbetaDefaultValues();

            // initialize values in case modifications are made before save first
            if ((SelectFile.creatingNewFile == true) ||
                (SelectFile.fileName == "") ||
                (SelectFile.fileDirectoryName == ""))
            //some otherinformation not read in this case
            {
                (savedsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>)[0] =
                    (currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>)[0];
                (savedsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>)[2] =
                    (currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>)[2];
                (savedsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>)[3] =
                    (currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as List<string>)[3];

            }//if

            // called by ControlCenter_Load
            // used to determine if file not saved as it was modified before closing without saving
            UpdateMasterdb();

            // The charge balance is computed from the data as loaded, before any edits.
            CalculateInitialInputChargeBalance();

            // user notified to resave an old file
            if (savedsettings_fileVersionNumber < 3.4)
            {
                fileNotSavedMemo.Text = "Recommend resaving old file.";
                fileNotSavedMemo.Show();
                string fileSavedMemo = "Uploaded file is based on SyroZo version " + savedsettings_fileVersionNumber.ToString() + ".";
                fileSavedMemo = fileSavedMemo + "\r\nRecommend resaving file using current SyroZo version 3.4.";
                toolTipModifiedFileMemo.SetToolTip(this.fileNotSavedMemo, fileSavedMemo);
            }

        }// ControlCenter_Load




        /// <summary>
        /// Close
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e) //Closing button
        {
            // used to give preinformation on used models on summary data in next dataset
            Program.lastFitSavedFilename = txtboxFileName.Text;
            Program.lastFitSavedFileDirectory = txtbxSyroZoDirectory.Text;
            Welcome.newImportedFileForAddedSets = false;

            // remember the precipitation-after-adsorption choice of the first set that has a model and solid precipitation enabled
            for (int i = 0; i < currentsettings_solidsPptAfterAdsorption.Count; i++)
            {
                // The model list and the precipitation options are indexed by the same set number
                // as the precipitation-after-adsorption list, so each of them must hold at least
                // that many sets.
                if ((ionExchangeModel[i] as ArrayList).Count > 0 && ((currentsettings_solidspptoptions[i] as List<bool>)[0] == true))
                {
                    Program.lastPptAfterAdsModel = currentsettings_solidsPptAfterAdsorption[i];
                    break;
                }
            }// for

            // close form and dataset
            this.Close();
        }// BtnClose_Click



    }// ControlCenter
}//namespace
