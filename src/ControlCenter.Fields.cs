/*
 * Holds the program-wide state of the ControlCenter form as static fields, set up once when the
 * type is first used and shared by every instance and any code in the assembly. The fields cover
 * the measured concentration and adsorption data, the ion-exchange and mineral settings, solid,
 * gas and redox options, graph display choices, and per-set flags for which speciation steps to
 * run. Many settings come as a "currentsettings_" field and a "savedsettings_" field of the same
 * type, but no code here copies one into the other. Nothing in this file keeps the parallel lists
 * the same length, so any code that indexes them together must do that itself.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SyroZo {
    public partial class ControlCenter : Form {
        /// <summary>
        /// Starts false and is static, so it keeps its value for the life of the process rather
        /// than per form instance.
        /// </summary>
        internal static bool doneOnExit = false;
        internal static bool fileWasModified = false; // for saving project
        internal static bool imported_readFileIsOlderVersion = false; //used to flag if imported file is of an older version
        /// <summary>
        /// Starts at zero, so until sets are added any loop bounded by this count runs no times.
        /// </summary>
        internal static int totalNumberOfSets = 0; // total of all sets.
        internal static int currentSetNumber = 0; //when editing some attribute the user needs to know which set # is being edited.
        /// <summary>
        /// ArrayList stores elements as object, so readers must cast each item back, and value
        /// types added here are boxed.
        /// </summary>
        internal static ArrayList concDataListAll = new ArrayList();
        internal static ArrayList currentsettings_titrantInfo = new ArrayList();
        /// <summary>
        /// This field is private, unlike its "currentsettings_" partner, so only code inside
        /// ControlCenter can reach it.
        /// </summary>
        private static ArrayList savedsettings_titrantInfo = new ArrayList();
        /// <summary>
        /// The default concentration unit differs from the adsorption default of "mol/L" further
        /// down, so the two data kinds must not share unit handling.
        /// </summary>
        internal static string concDataUnits = "mmol/L";
        internal static bool concpHonXaxis = true;
        internal static double initialInputChargeBalance = 0.0;
        /// <summary>
        /// Temperatures are kept as text, so any code that calculates with them must parse each
        /// entry first.
        /// </summary>
        internal static List<string> temperature = new List<string>();
        /// <summary>
        /// The flag and its value sit in two separate lists; an entry in one is matched to the
        /// other only by sharing the same index.
        /// </summary>
        internal static List<bool> ionicStrengthFixed = new List<bool>();
        internal static List<string> ionicStrengthFixedValue = new List<string>();
        internal static List<string> infoForSet = new List<string>();
        internal static List<bool> displayUsingH2CO3star = new List<bool>();
        internal static ArrayList listofOthersAddedCC = new ArrayList();

        internal static ArrayList adsDataListAll = new ArrayList();
        /// <summary>
        /// Adsorption data has its own unit string, kept apart from concDataUnits.
        /// </summary>
        internal static string adsDataUnits = "mol/L";
        internal static bool adspHonXaxis = true;
        internal static ArrayList ionExchangeModel = new ArrayList();
        internal static ArrayList savedsettings_ionExchangeModel = new ArrayList();

        internal static ArrayList ionExchangeModelList = new ArrayList();
        internal static ArrayList savedsettings_ionExchangeModelList = new ArrayList();
        internal static List<string> modelType = new List<string>();
        internal static List<string> mineral_conc = new List<string>();
        internal static List<string> mineral_SSA = new List<string>();
        internal static List<string> savedsettings_modelType = new List<string>();
        internal static List<string> savedsettings_mineral_conc = new List<string>();
        internal static List<string> savedsettings_mineral_SSA = new List<string>();

        internal static ArrayList currentsettings_solidspptoptions = new ArrayList();
        internal static ArrayList currentsettings_solidspptlist = new ArrayList();
        internal static ArrayList currentsettings_solidsPresent = new ArrayList();
        /// <summary>
        /// The only settings pair here built on List&lt;bool&gt;, so its entries need no cast,
        /// unlike the ArrayList pairs around it.
        /// </summary>
        internal static List<bool> currentsettings_solidsPptAfterAdsorption = new List<bool>();
        internal static List<bool> savedsettings_solidsPptAfterAdsorption = new List<bool>();
        internal static ArrayList currentsettings_redoxConditions = new ArrayList();
        internal static ArrayList currentsettings_redoxCouplePresent = new ArrayList();
        internal static ArrayList currentsettings_EditSymbols = new ArrayList();
        internal static ArrayList currentsettings_EditCurves = new ArrayList();
        internal static ArrayList savedsettings_EditSymbols = new ArrayList();  // for editing curves and symbols in Control Center graphing
        internal static ArrayList savedsettings_EditCurves = new ArrayList();
        internal static List<string> savedsettings_AdsGraphMinMax = new List<string>();
        internal static List<string> currentsettings_AdsGraphMinMax = new List<string>();
        internal static ArrayList savedsettings_ModelReactionGrid_Use = new ArrayList();
        internal static ArrayList currentsettings_ModelReactionGrid_Use = new ArrayList();
        internal static ArrayList savedsettings_ModelReactionGrid_Gmax = new ArrayList();
        internal static ArrayList currentsettings_ModelReactionGrid_Gmax = new ArrayList();
        internal static ArrayList savedsettings_ModelReactionGrid_fitpK = new ArrayList();
        internal static ArrayList currentsettings_ModelReactionGrid_fitpK = new ArrayList();
        internal static List<string> savedsettings_ModelGraphRange = new List<string>();
        internal static List<string> currentsettings_ModelGraphRange = new List<string>();
        internal static ArrayList savedsettings_showdata = new ArrayList();
        internal static ArrayList currentsettings_showdata = new ArrayList();
        internal static ArrayList savedsettings_showcurve = new ArrayList();
        internal static ArrayList currentsettings_showcurve = new ArrayList();
        internal static ArrayList savedsettings_fitdata = new ArrayList();
        internal static ArrayList currentsettings_fitdata = new ArrayList();
        internal static ArrayList currentsettings_initialGasParameters = new ArrayList();
        internal static ArrayList currentsettings_gasesPresent = new ArrayList();
        internal static ArrayList currentsettings_KHcurvedsurfaceParameters = new ArrayList();
        internal static List<string> currentsettings_initialRelativeHumidity = new List<string>();
        internal static List<string> savedsettings_stopconditions = new List<string>();
        internal static List<string> currentsettings_stopconditions = new List<string>();
        internal static List<string> savedsettings_crosslinkpK = new List<string>();
        internal static List<string> currentsettings_crosslinkpK = new List<string>();
        internal static List<string> savedsettings_crosslinkGmax = new List<string>();
        internal static List<string> currentsettings_crosslinkGmax = new List<string>();

        //Need masterdb global for the solid phase options
        internal static ArrayList masterdb = new ArrayList();
        internal static ArrayList dbRedox = new ArrayList(); // stores selected redox couples
        /// <summary>
        /// A typed integer list, so its entries need no cast, unlike dbRedox above it.
        /// </summary>
        internal static List<int> dbRedoxNum = new List<int>(); // reactants for calculating pE
        /// <summary>
        /// These five flag lists start empty; reading one by index before anything has been added
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal static List<bool> runAqueousSpeciationOnly = new List<bool>();
        internal static List<bool> runAqueousSpeciation = new List<bool>();
        internal static List<bool> runSolidSpeciation = new List<bool>();
        internal static List<bool> runGasSpeciation = new List<bool>();
        internal static List<bool> runRedoxSpeciation = new List<bool>();
        /// <summary>
        /// Untyped like the other ArrayList fields, so each reader must know what element type was
        /// stored in it.
        /// </summary>
        internal static ArrayList componentlist_coupledItems = new ArrayList();
    }
}
