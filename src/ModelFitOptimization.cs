/*
 * Declares the state of a Windows Forms window that works with adsorption data, pH-dependent
 * speciation grids and ZedGraph plots, and has one small key-state helper. The fields hold unit
 * conversion factors, the titration and gas settings, species tables kept as 2D arrays, one graph
 * pane per results tab with its own y-range, highlight curves, trackers for the selected pH row
 * and cell, and the form's controls. The private fields are shared by the members of one window.
 * The internal static fields are shared by every instance and by any type in the assembly.
 * GetAsyncKeyState checks the platform on each call and reads key state either from User32 or, on
 * Unix, from the X11 source.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace SyroZo
{
  public partial class ModelFitOptimization : System.Windows.Forms.Form
  {
    /// <summary>
    /// Like every bool field here, these start as false, and the int fields below start at 0,
    /// because C# zeroes fields before any constructor code runs.
    /// </summary>
    private bool keypressnext;
    private bool _shouldStop;
    private bool showprogress;
    /// <summary>
    /// These are plain int counters, so in the default unchecked context, adding 1 to int.MaxValue
    /// (2,147,483,647) wraps to int.MinValue instead of throwing.
    /// </summary>
    private int loopcounterOffset;
    private int loopcounter;
    private int loopcounterGeneric;
    private int loopcounterSolids;

    /// <summary>
    /// Each Int64 mark holds values up to 9,223,372,036,854,775,807, and subtracting a start mark
    /// from its end mark gives a span of the same type.
    /// </summary>
    private Int64 PCtimeMark1;
    private Int64 PCtimeMark2;
    private Int64 PCtimeMarkStart1;
    private Int64 PCtimeMarkEnd1;
    private Int64 PCtimeMarkStart2;
    private Int64 PCtimeMarkEnd2;

    /// <summary>
    /// Both strings are null until they are assigned. C# string concatenation treats null as empty,
    /// so "x" + infinitysymbolpositive gives "x" rather than throwing.
    /// </summary>
    private string infinitysymbolpositive;
    private string infinitysymbolnegative;

    private int eventCounter;
    private int eventErrorCounter;
    private int eventErrorCounterPink;
    /// <summary>
    /// The row and column trackers default to 0, which is also a valid DataGridView index, so
    /// before their first assignment they point at the top-left cell rather than at no cell.
    /// </summary>
    private int lastiRowclicked1;
    private int lastiColclicked1;
    /// <summary>
    /// This is null until a value is stored. Comparing it with == works on null, but calling an
    /// instance method such as Trim on it throws NullReferenceException.
    /// </summary>
    private string lastCellvalue1;
    private int lastiRowclicked2;
    private int lastiColclicked2;

    private int lastSOLIDtabitemshown;



    // raw adsorption data is converted to mol/Liter and input into the following formula
    // (raw adsorption data) * (mass/Liter) (or) (area/Liter) = adsorbed mol/Liter
    private string adsDataUnits;
    private string adsDataUnitsOld;
    private double adsRawDataConversionTomolperLiter;
    private bool adsorptionDataExists;
    /// <summary>
    /// Because it is internal static, there is one value for every instance of the form, and any
    /// type in the assembly can read or write it, so a change made through one window is seen by
    /// all of them.
    /// </summary>
    internal static double adsDataUnitsConversionFrommolesperLiter;

    private string concDataUnits;
    private double rawConcUnitConversionToMolperLiter;

    /// <summary>
    /// Going by their unit suffixes, multiplying these two gives area per liter, the area/Liter
    /// factor of the formula above. For example, 2 g/L times 50 m2/g is 100 m2/L.
    /// </summary>
    private double totalMineralsMass_gramsperliter;
    private double totalMineralsSSA_m2pergram;
    private bool allowMassUnits;
    private bool allowAreaUnits;
    
    private bool ignoreedits;
    private bool ignoreedits2;
    private bool firstLoadInProgress;
    private bool ignoreoptimizationedits;
    private bool autocrosslinkON;
    private bool showpHprogresstext;
    private bool insideTitrationP1text;
    private bool insideTitrationP2text;

    // ********************************
    // TITRATION VARIABLES
    // ********************************
    private bool titrationCurveDesired;
    /// <summary>
    /// This defaults to 0.0, which is itself a possible pH, so its value alone cannot show whether
    /// it was ever set.
    /// </summary>
    private double titrationCurveFirstpHValue;
    /// <summary>
    /// This is static like the other internal static fields, but it is a string, so it stays null
    /// rather than empty until it is assigned.
    /// </summary>
    internal static string titrationZPTvalue;
    private double titrationVolumeInitial;
    private double titrationVolumeMax;
    private bool titrationVolumeIsConstant;
    private double titrationConcAcid;
    private double titrationConcBase;
    private string titrationVolumeUnits;
    private double titrationVolumeUnitConversion;
    private double titrationVolumeAddedAcid;
    private double titrationVolumeAddedBase;
    private double titrationVolumeAddedTotal;
    private double titrationVolumeTotal;
    private double titrationConcAcidtoBaseVolumeEquivalencyMultiplier;
    private bool titrationVolumeAbort;
    private double titrationChargeEquivalencyOfAcid;
    private double titrationChargeEquivalencyOfBase;
    // ********************************
    // END OF TITRATION VARIABLES
    // ********************************

    // ********************************
    // GAS VARIABLES
    // ********************************
    private bool gasesCanExist;
    private bool gasVolumeIsInfinite;
    private double gasVolumevalue;
    /// <summary>
    /// Each initial value sits beside a field of the same name that holds the working value.
    /// Doubles are copied by value, so writing the working field leaves the stored initial value
    /// unchanged.
    /// </summary>
    private double gasVolumevalueInitial;
    private string gasVolumeunits;
    private double gastotalPressure;
    private double gastotalPressureInitial;
    private bool gastotalPressureIsFixed;
    private double gasRTvalue;
    private double gasInertPartialPressure;
    private double gasInertPercent;
    private double gasInertConc;
    private double gasinitialInertPartialPressure;
    private double gasinitialInertConc;
    // ********************************
    // END OF GAS VARIABLES
    // ********************************

    private bool solidsAllowedInterrupted;
    private bool surfaceAdsorptionInterrupted;

    // speciesXcomponent[iCol,1] = "" (or) "-" (or) "+"
    // speciesXcomponent[iCol,2] = "0" (or) "1"
    // speciesXcomponent[iCol,4] = "Limiting reactant" (or) "Secondary Limiting reactant" (or) "other"
    // speciesXcomponent[iCol,3] = current moles of species in the cell
    private string[,] speciesXcomponent;

    // if true, then allow solids to form if ALL required products for the reaction are > allowed conc cutoff
    private bool solidSpeciesAllowedtoPpt;
    // if true, program will automatically search for product possibilities
    private bool solidSpeciesExist;
    private bool showmenuitemALLSOLIDS;
    private int H2OspeciesIDnum;

    private double redoxValue_pe;
    private double redoxValue_Eh;
    private bool redoxCanExist;
    private bool redoxpepHDraw;

    private double currentValue_pH;

    private bool useOriginalEntryAspe;
    /// <summary>
    /// This is shared across all instances. Once any code sets it to true, it stays true for every
    /// window until something resets it.
    /// </summary>
    internal static bool symbolswereedited;

    // speciesXproductmultiplier[iCol,0] and equals the reaction ID number from the IIIspecies library
    // - speciesXproductmultiplier[iCol,1] and equals the SIGNED sum of the stoichiometric coefficients required to produce 1 product species
    // (in the IIIspecies library, these values are currently set to 1.0, which generates cells within these
    // columns at only the 1.0, 2.0, and 3.0 exponents)
    // speciesXproductmultiplier[iCol] designates columns only for associated products,
    // it is blank for all columns that are XSpecies and/or XSurface
    // example definitions: [1] "m1.0" (or) "z1.0" (or) "p1.0" (or) "0"
    private string[,] speciesXproductmultiplier;

    // pHXadsorbedspecies_equilconc[i,iCol] contains the concentration of the ORIGINAL
    // species that was initially input into the column, which is a function of column 
    // position index and continuous pH increments as the rows increase on the
    // 2D array. This array is updated for EACH Newton Raphson iteration
    private double[,] pHXadsorbedspecies_equilconc;
    // the separated array for solids ensures that the pH increments for the solids remain at 0.1
    private double[,] pHXadsorbedspecies_equilconcSolids;

    /// <summary>
    /// The solids array keeps its 0.1 pH steps, as noted above, so a row index need not mean the
    /// same pH in both arrays. For example, if the main grid steps by 0.05, row 20 of that grid
    /// lies 1.0 pH unit above row 0, while row 20 of the solids grid lies 2.0 units above.
    /// </summary>
    private double pHincrements;
    private double percentMBprecision;
    private double percentDCcriteria;
    private double logSIcriteria;
    private int maxNoOfIterations;
    private double ionicStrength;

    private bool editRefreshToRedraw;
    /// <summary>
    /// This is internal static, so one flag serves all instances and other types in the assembly,
    /// and it is false at start.
    /// </summary>
    internal static bool crosslinkdone;

    /// <summary>
    /// Being an int, this matches TabControl.SelectedIndex, which is 0-based and returns -1 when no
    /// tab is selected.
    /// </summary>
    private int lasttabopenned;
    private int lastgraphshown;
    /// <summary>
    /// This field has no access modifier, so it is private like its neighbours. The LineItem and
    /// bool fields below follow the same rule.
    /// </summary>
    int lastgraphdrawnVP_backup;

    /// <summary>
    /// A GraphPane reference stays null until a pane is assigned. A ZedGraphControl exposes its
    /// pane through its GraphPane property, and the curves on a pane live in its CurveList.
    /// </summary>
    private GraphPane zgModelFit;

    private GraphPane zgMassBalanceResults;
    private GraphPane zgAdsorptionResults;
    /// <summary>
    /// Each results pane has its own pair of y-limit doubles. Both start at 0.0, so before
    /// assignment the stored range is empty, with the minimum equal to the maximum.
    /// </summary>
    private double zgAdsorptionResultsGlobalYmax;
    private double zgAdsorptionResultsGlobalYmin;
    private GraphPane zgAqueousResults;
    private double zgAqueousResultsGlobalYmax;
    private double zgAqueousResultsGlobalYmin;
    private GraphPane zgSolidsResults;
    private double zgSolidsResultsGlobalYmax;
    private double zgSolidsResultsGlobalYmin;
    private GraphPane zgGasesResults;
    private double zgGasesResultsGlobalYmax;
    private double zgGasesResultsGlobalYmin;

    private GraphPane zgpepHResults;

    private GraphPane zgTitrationResults;

    private string lastcmbBxItemSelected;

    //these variables are to hold the information about a currently highlighted point and show on a big dot on the graph
    LineItem zgHighlightDataPointCurve;
    
    bool zgHighlightIfTrue_VLineCurve;

    // these are to hold vertical lines
    LineItem zgHighlightVLineCurve_Data;
    /// <summary>
    /// LineItem is ZedGraph's curve type. Each of these fields stays null until a curve is stored
    /// in it, and a stored curve is drawn only while it is in some pane's CurveList.
    /// </summary>
    LineItem zgHighlightVLineCurve_MB;
    LineItem zgHighlightVLineCurve_Ads;
    LineItem zgHighlightVLineCurve_Aq;
    LineItem zgHighlightVLineCurve_Solids;
    LineItem zgHighlightVLineCurve_Gases;

    LineItem zgHighlightTLineCurve_Data;
    LineItem zgHighlightTLineCurve_Titration;

    // this is to hold horizontal lines
    LineItem zgHighlightHLineCurve_pepH;
    LineItem zgHighlightLineCurve_H2O_O2;
    LineItem zgHighlightLineCurve_H2O_H2;
    LineItem zgHighlightLineCurve_crop;

    /// <summary>
    /// These are row indexes into the pH grids. All of them start at 0, so the start, end and
    /// maximum rows coincide until they are assigned.
    /// </summary>
    private int currentStartpHrow;
    private int currentEndpHrow;
    private int currentMaxpHrow;
    private int currentMaxpHrowdefault;
    private int currentMaxpHrowdefaultData;
    private int currentMaxpHrowData;

    /// <summary>
    /// The selected pH is a double, currentLCvalueSelected is a string and lastLChighlighted is an
    /// int, so moving a value between them needs an explicit conversion.
    /// </summary>
    private double currentpHvalueSelected;
    private string currentLCvalueSelected;
    private int lastpHrowselectedonODgrids;
    private double lastpHhighlighted;
    private int lastLChighlighted;

    private bool ignoreAnalyzeLoopRequest;

    /// <summary>
    /// These are static, so an export setting written by one window is the one every other window
    /// and assembly type reads.
    /// </summary>
    internal static bool pHonXaxis_exportData;
    internal static string adsorptionUnits_exportData;

    // use WinAPI to query key states; where there is no User32 (Mono on Linux) the X server's
    // key map stands in
    static short GetAsyncKeyState(int vKey)
    {
        // The platform is checked on every call. On Unix the User32 import is never invoked, and
        // because P/Invoke loads a DLL only on the first call through it, User32.dll is never
        // loaded there and no DllNotFoundException is raised. vKey is passed unchanged to
        // whichever branch runs.
        return Environment.OSVersion.Platform == PlatformID.Unix ? X11KeyState.GetAsyncKeyState(vKey) : User32GetAsyncKeyState(vKey);
    }
    /// <summary>
    /// EntryPoint binds the managed name User32GetAsyncKeyState to the exported GetAsyncKeyState.
    /// Without it, the runtime would search User32.dll for an export named User32GetAsyncKeyState.
    /// The returned short has its most significant bit set while the key is down, so a negative
    /// result such as -32768 (0x8000) means the key is pressed.
    /// </summary>
    [DllImport("User32.dll", EntryPoint = "GetAsyncKeyState")]
    static extern short User32GetAsyncKeyState(int vKey);

    /// <summary>
    /// An IContainer collects non-control components, such as a ToolTip created with it, so that
    /// disposing the container disposes them too.
    /// </summary>
    private IContainer components;
    private Panel panelBottomgraphs;
    /// <summary>
    /// A ZedGraphControl is a WinForms control that draws its GraphPane. After a pane's curves or
    /// axes change, calling AxisChange and then Invalidate or Refresh on the control shows the
    /// result.
    /// </summary>
    private ZedGraphControl zedGraphAdsOptimize;
    private Panel paneltop;
    private TabControl tabOptimizationControl;

    private TabPage tabPageOptParameters;
    private ComboBox cmbBxAdsorptionUnits;
    /// <summary>
    /// Label here means System.Windows.Forms.Label through the using alias. ZedGraph also defines a
    /// type named Label, so the unqualified name would otherwise be ambiguous.
    /// </summary>
    private Label label1;
    /// <summary>
    /// A DataGridView's rows and columns are 0-based. Reading a cell's Value gives object, which
    /// can be null for an empty cell.
    /// </summary>
    private DataGridView dataGridIonAdsModelParameters;
    private DataGridView dataGridAdsorptionDataToShowFit;

    private Button btnOptimize;
    private Button btnDraw;
    private Button btnClose;
    private Label counterlabel;
    private Label labelPercentPrecision;
    private TextBox txtboxfinalpHincrements;
    /// <summary>
    /// A single ToolTip can serve many controls, since SetToolTip attaches a separate text to each
    /// control it is given.
    /// </summary>
    private ToolTip toolTip1;
    private Label labelfinalpHincrements;
    private TabPage tabPageGraphOptions;
    private GroupBox grpBxDrawFitRange;
    private CheckBox chkBxFastTrack;
    private Label label3;
    private TextBox txtBxStartpH;
    private Label label2;
    private TextBox txtBxEndpH;
    private GroupBox grpBxDisplay;
    private CheckBox chkBx_pHmax;
    private TextBox txtBx_pHmax;
    private TextBox txtBx_pHmin;
    private CheckBox chkBx_pHmin;
    private CheckBox chkBx_Adsmin;
    private CheckBox chkBx_Adsmax;
    private TextBox txtBx_Adsmax;
    private TextBox txtBx_Adsmin;
    private CheckBox chkBxShowpHonXaxis;
    private GroupBox grpBxStopConditions;
    private Label labelpKprecision;
    private TextBox txtBx_pKprecision;
    private Label labelGmaxprecision;
    private TextBox txtBx_Gmaxprecision;
    private Button btnEditSymbols;
    private CheckBox chkbx_Adsincr;
    private TextBox txtBx_Adsincr;
    private CheckBox chkbx_pHincr;
    private TextBox txtBx_pHincr;
    private TabPage tabPagefpHAdsorption;
    private Panel panelSelectODdisplayoption;
    private TextBox txtbxMBPercentPrecision;
    private CheckBox chkBxAnalyzeEachLoop;
    private Button btnRefresh;
    private TextBox txtbxSCPercentDeltaTolerance;
    private Label labelPercentDeltaConc;
    private Label labelMaxNumOfIterations;
    private TextBox txtBxMaxNoOfIterations;
    private Button btnExportResults;
    private CheckBox chkBxShowGrid;

    private TabPage tabPagefpHMassBalance;
    private TabPage tabPagefpHAqueous;
    private TabPage tabPagefpHSolids;
    private TabPage tabPagefpHGases;

    private GroupBox grpBxDisplayAqueous;
    private CheckBox chkBx_Concincr;
    private TextBox txtBx_Concincr;
    private CheckBox chkBx_Concmin;
    private CheckBox chkBx_Concmax;
    private TextBox txtBx_Concmax;
    private TextBox txtBx_Concmin;
    private Label label4;
    private ComboBox cmbBxDisplayUnits;
    private GroupBox grpBxpHDisplay;
    private GroupBox grpBxAqueousSpeciation;
    private DataGridView dataGridfpHOD_Aqueous;
    private Panel panelSelectAqueous;
    private Label label6;
    private ComboBox cmbBxSelectAqueousIon;
    /// <summary>
    /// RadioButtons exclude each other only within their shared parent container, so plot-mode
    /// buttons placed under different panels can be checked at the same time.
    /// </summary>
    private RadioButton rdBtAqueousPlotActivity;
    private RadioButton rdBtAqueousPlotConc;
    private RadioButton rdBtAqueousPlotPercent;
    private TabPage tabPagefpHAdsData;

    private Panel panelSelectMassBalance;
    private RadioButton rdBtMBPlotPercent;
    private Label label5;
    private ComboBox cmbBxSelectMBIon;
    private RadioButton rdBtMBPlotConc;
    private GroupBox grpBxMB;
    private DataGridView dataGridfpHOD_MB;
    private ZedGraphControl zedGraphAqueousSpecies;
    private ZedGraphControl zedGraphMassBalance;
    private RadioButton rdBtAqueousPlotLogConc;
    private GroupBox grpBxAdsDataAnalysis;
    private Panel panelSelectAdsDataAnalysis;
    private Label label8;
    private ComboBox cmbBxSelectAdsDataAnalysis;
    private DataGridView dataGridfpHOD_AdsorptionDataAnalysis;
    private Panel paneladsdataanalysis;
    private Label labelRsquareErrorSummaryADA;
    private ComboBox cmbBxSelectAdsorption;
    private RadioButton rdBtAdsorptionPlotLogConc;
    private RadioButton rdBtAdsorptionPlotConc;
    private RadioButton rdBtAdsorptionPlotConcPercent;
    private RadioButton rdBtAdsorptionPlotConcAlt;
    private CheckBox chkBxAdsorptionOverlay;
    private ZedGraphControl zedGraphAdsorption;
    private CheckBox chkBxAqueousOverlay;
    private Label label7;
    private GroupBox grpBxSpeciation;
    private DataGridView dataGridfpHOD_Adsorbed;
    private Button btnCloseAtOptions;
    private CheckBox ckbxCrossLink;
    private Label lblcrosslinknotice;
    private Panel progressPanel;
    private Label lblProgresspHValue;
    private GroupBox grpBxSolidsSpeciation;
    private DataGridView dataGridfpHOD_Solids;
    private Panel panelSelectSolids;
    private CheckBox chkBxSolidsOverlay;
    private RadioButton rdBtSolidsPlotLogConc;
    private RadioButton rdBtSolidsPlotPercent;
    private Label label9;
    private ComboBox cmbBxSelectSolidIon;
    private RadioButton rdBtSolidsPlotConc;
    private ZedGraphControl zedGraphSolids;
    private CheckBox chkBxIncludeAqueous;
    private CheckBox chkBxIncludeSolids;
    private GroupBox grpBxGasSpeciation;
    private DataGridView dataGridfpHOD_Gases;
    private Panel panel1;
    private CheckBox chkBxInclude_Aqueous_Solids;
    private CheckBox chkBxGasesOverlay;
    private RadioButton rdBtGasPlotLog;
    private RadioButton rdBtGasPlotPercent;
    private Label label10;
    private ComboBox cmbBxSelectGasSpecies;
    private RadioButton rdBtGasPlotPartialPressure;
    private RadioButton rdBtGasPlotConc;
    private ZedGraphControl zedGraphGases;
    private Panel progressGridUpdatePanel;
    private Label label11;
    private Panel panelSelectSolidslogSI;
    private RadioButton rdbtPlotSIUSatd;
    private RadioButton rdbtPlotSISSatd;
    private Label label12;
    private RadioButton rdbtPlotSIAll;
    private Panel panelSelectSolidsStandard;
    private CheckBox ckBxAllowedSolidsOnly;
    private ZedGraphControl zedGraphpepH;
    private TabPage tabPagepepH;
    private Panel panel2;
    private Button btnpepHDraw;
    private TextBox txtBx_pepH_solidLiquidBoundaryConc;
    private Label label19;
    private ComboBox cmbBxpepHElement;
    private GroupBox groupBox1;
    private Label lblStartpe;
    private TextBox txtBxStartpe;
    private Label lblEndpe;
    private TextBox txtBxEndpe;
    private Label lblpeSteps;
    private TextBox txtboxfinalpeincrements;
    private CheckBox ckBxSolidFill;
    private GroupBox groupBox2;
    private Button btnRedrawSpeciation;
    private Label lblUsingpe;
    private TextBox txtBxpe_reset;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private DataGridViewTextBoxColumn Column9;
    /// <summary>
    /// A DataGridViewCheckBoxColumn's cells report their state through Value. For a new or
    /// untouched row this can be null rather than false, so casting it straight to bool can throw.
    /// </summary>
    private DataGridViewCheckBoxColumn showdatacolumn;
    private DataGridViewTextBoxColumn Column8;
    private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
    private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    private RadioButton rdbtn_solidLiquid_BLatValue;
    private RadioButton rdbtn_solidLiquid_BLequal;
    /// <summary>
    /// A LinkLabel reports clicks through its LinkClicked event rather than only through Click.
    /// </summary>
    private LinkLabel llb_selectSpeciesEdit;
    private CheckBox ckBxH2Ostabilitylimits;
    private CheckBox ckBxH2Ocropdiagram;
    private CheckBox chbxShowHpeLine;
    private GroupBox groupBox3;
    private RadioButton rdBnUsingpevalues;
    private RadioButton rdBnUsingEhvalues;
    private CheckBox ckBxshowLabels_pepH;
    private CheckBox ckBxshowLegend_pepH;
    private RadioButton rdBtGasPlotLogConc;
    private RadioButton rdBtMBPlotLogConc;
    
    private Label lblMBzpc;
    private CheckBox ckBxChargeBalance_autoZoomIn;
    private Label labelLogSIcriteria;
    private TextBox txtbxLogSIcriteria;
    private Label lblExecutionTime;
    private Label lblExecutionTimepepH;
    private Panel panel3;
    private RadioButton rdbtAdsorption;
    private RadioButton rdbtRemoved;
    private CheckBox chkBxIncludeSolidsAtAds;
    private DataGridViewTextBoxColumn Column1;
    private DataGridViewCheckBoxColumn Column3;
    private DataGridViewTextBoxColumn Column2;
    private DataGridViewTextBoxColumn Column4;
    private DataGridViewCheckBoxColumn Column5;
    private DataGridViewTextBoxColumn Column6;
    private DataGridViewCheckBoxColumn Column7;
    private Label lblNoDataFound;
    private ZedGraphControl zedGraphTitration;
    private TabPage tabPageTitration;
    private CheckBox chkBxInclude_BufferCapacity;
    private CheckBox chkBxInclude_firstDerivative;
    private RadioButton rdbtPlotTitrant_molL;
    private RadioButton rdbtPlotTitrant_mL;
    private GroupBox grpBxTitrationPlotOptions;
    private TextBox txtBxMultiplierInverseBuffer;
    private TextBox txtBxMultiplierBuffer;
    private CheckBox chkBxMultiplierBuffer;
    private CheckBox chkBxMultiplierInverseBuffer;
    private GroupBox grpBxTitrationAnalysis;
    private GroupBox grpBxTitrationSummary;
    private DataGridView dataGridfpHOD_Titration;
    private Label lblTitrationDeltaPointAnalysis;
    private LinkLabel lkLblTitrtionpHpointNextDown;
    private LinkLabel lkLblTitrtionpHpointNextUp;
    private TextBox txtBxTitrtionpHpoint2;
    private TextBox txtBxTitrtionpHpoint1;
    private CheckBox chkBxTitrtionpHpoint2;
    private CheckBox chkBxTitrtionpHpoint1;
    private Label lblZPT_pH;
    private DataGridViewTextBoxColumn TitrationColumn1;
    private DataGridViewTextBoxColumn TitrationColumn2;
    private DataGridViewTextBoxColumn TitrationColumn3;
    private DataGridViewTextBoxColumn TitrationColumn4;
    private DataGridViewTextBoxColumn TitrationColumn5;
    private DataGridViewTextBoxColumn TitrationColumn6;
    private DataGridViewTextBoxColumn TitrationColumn7;
    private TextBox txtBxMultiplierSecondDerivative;
    private CheckBox chkBxMultiplierSecondDerivative;
    private CheckBox chkBxInclude_secondDerivative;
    private CheckBox chkBxPlotAcidMinusBase;
    private CheckBox chkBxPlotLC;
    private CheckBox chkBxPlotNormal;
  }
}
