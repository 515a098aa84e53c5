namespace SyroZo
{
    public partial class ModelFitOptimization
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelBottomgraphs = new System.Windows.Forms.Panel();
            this.chkBxPlotNormal = new System.Windows.Forms.CheckBox();
            this.chkBxPlotLC = new System.Windows.Forms.CheckBox();
            this.progressGridUpdatePanel = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.lblProgresspHValue = new System.Windows.Forms.Label();
            this.zedGraphAdsOptimize = new ZedGraph.ZedGraphControl();
            this.zedGraphSolids = new ZedGraph.ZedGraphControl();
            this.zedGraphGases = new ZedGraph.ZedGraphControl();
            this.zedGraphpepH = new ZedGraph.ZedGraphControl();
            this.zedGraphAdsorption = new ZedGraph.ZedGraphControl();
            this.zedGraphMassBalance = new ZedGraph.ZedGraphControl();
            this.zedGraphAqueousSpecies = new ZedGraph.ZedGraphControl();
            this.zedGraphTitration = new ZedGraph.ZedGraphControl();
            this.paneltop = new System.Windows.Forms.Panel();
            this.tabOptimizationControl = new System.Windows.Forms.TabControl();
            this.tabPageOptParameters = new System.Windows.Forms.TabPage();
            this.lblNoDataFound = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rdbtRemoved = new System.Windows.Forms.RadioButton();
            this.rdbtAdsorption = new System.Windows.Forms.RadioButton();
            this.lblcrosslinknotice = new System.Windows.Forms.Label();
            this.counterlabel = new System.Windows.Forms.Label();
            this.btnOptimize = new System.Windows.Forms.Button();
            this.btnDraw = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dataGridAdsorptionDataToShowFit = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.showdatacolumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridIonAdsModelParameters = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPageGraphOptions = new System.Windows.Forms.TabPage();
            this.lblExecutionTime = new System.Windows.Forms.Label();
            this.btnCloseAtOptions = new System.Windows.Forms.Button();
            this.btnExportResults = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.grpBxDisplayAqueous = new System.Windows.Forms.GroupBox();
            this.chkBx_Concincr = new System.Windows.Forms.CheckBox();
            this.txtBx_Concincr = new System.Windows.Forms.TextBox();
            this.chkBx_Concmin = new System.Windows.Forms.CheckBox();
            this.chkBx_Concmax = new System.Windows.Forms.CheckBox();
            this.txtBx_Concmax = new System.Windows.Forms.TextBox();
            this.txtBx_Concmin = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbBxDisplayUnits = new System.Windows.Forms.ComboBox();
            this.btnEditSymbols = new System.Windows.Forms.Button();
            this.grpBxDisplay = new System.Windows.Forms.GroupBox();
            this.chkbx_Adsincr = new System.Windows.Forms.CheckBox();
            this.txtBx_Adsincr = new System.Windows.Forms.TextBox();
            this.chkBx_Adsmin = new System.Windows.Forms.CheckBox();
            this.chkBx_Adsmax = new System.Windows.Forms.CheckBox();
            this.txtBx_Adsmax = new System.Windows.Forms.TextBox();
            this.txtBx_Adsmin = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbBxAdsorptionUnits = new System.Windows.Forms.ComboBox();
            this.grpBxpHDisplay = new System.Windows.Forms.GroupBox();
            this.chkBxShowpHonXaxis = new System.Windows.Forms.CheckBox();
            this.chkBxShowGrid = new System.Windows.Forms.CheckBox();
            this.txtBx_pHmin = new System.Windows.Forms.TextBox();
            this.txtBx_pHmax = new System.Windows.Forms.TextBox();
            this.chkBx_pHmax = new System.Windows.Forms.CheckBox();
            this.chkbx_pHincr = new System.Windows.Forms.CheckBox();
            this.chkBx_pHmin = new System.Windows.Forms.CheckBox();
            this.txtBx_pHincr = new System.Windows.Forms.TextBox();
            this.grpBxStopConditions = new System.Windows.Forms.GroupBox();
            this.labelLogSIcriteria = new System.Windows.Forms.Label();
            this.txtbxLogSIcriteria = new System.Windows.Forms.TextBox();
            this.txtBx_Gmaxprecision = new System.Windows.Forms.TextBox();
            this.labelGmaxprecision = new System.Windows.Forms.Label();
            this.labelpKprecision = new System.Windows.Forms.Label();
            this.txtBx_pKprecision = new System.Windows.Forms.TextBox();
            this.labelMaxNumOfIterations = new System.Windows.Forms.Label();
            this.txtBxMaxNoOfIterations = new System.Windows.Forms.TextBox();
            this.txtbxSCPercentDeltaTolerance = new System.Windows.Forms.TextBox();
            this.labelPercentDeltaConc = new System.Windows.Forms.Label();
            this.txtbxMBPercentPrecision = new System.Windows.Forms.TextBox();
            this.labelPercentPrecision = new System.Windows.Forms.Label();
            this.grpBxDrawFitRange = new System.Windows.Forms.GroupBox();
            this.ckbxCrossLink = new System.Windows.Forms.CheckBox();
            this.chkBxAnalyzeEachLoop = new System.Windows.Forms.CheckBox();
            this.chkBxFastTrack = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBxStartpH = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBxEndpH = new System.Windows.Forms.TextBox();
            this.labelfinalpHincrements = new System.Windows.Forms.Label();
            this.txtboxfinalpHincrements = new System.Windows.Forms.TextBox();
            this.tabPagefpHMassBalance = new System.Windows.Forms.TabPage();
            this.grpBxMB = new System.Windows.Forms.GroupBox();
            this.dataGridfpHOD_MB = new System.Windows.Forms.DataGridView();
            this.panelSelectMassBalance = new System.Windows.Forms.Panel();
            this.ckBxChargeBalance_autoZoomIn = new System.Windows.Forms.CheckBox();
            this.lblMBzpc = new System.Windows.Forms.Label();
            this.rdBtMBPlotLogConc = new System.Windows.Forms.RadioButton();
            this.rdBtMBPlotPercent = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbBxSelectMBIon = new System.Windows.Forms.ComboBox();
            this.rdBtMBPlotConc = new System.Windows.Forms.RadioButton();
            this.tabPagefpHAdsData = new System.Windows.Forms.TabPage();
            this.grpBxAdsDataAnalysis = new System.Windows.Forms.GroupBox();
            this.dataGridfpHOD_AdsorptionDataAnalysis = new System.Windows.Forms.DataGridView();
            this.paneladsdataanalysis = new System.Windows.Forms.Panel();
            this.labelRsquareErrorSummaryADA = new System.Windows.Forms.Label();
            this.panelSelectAdsDataAnalysis = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbBxSelectAdsDataAnalysis = new System.Windows.Forms.ComboBox();
            this.tabPagefpHAdsorption = new System.Windows.Forms.TabPage();
            this.grpBxSpeciation = new System.Windows.Forms.GroupBox();
            this.dataGridfpHOD_Adsorbed = new System.Windows.Forms.DataGridView();
            this.panelSelectODdisplayoption = new System.Windows.Forms.Panel();
            this.chkBxIncludeSolidsAtAds = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkBxAdsorptionOverlay = new System.Windows.Forms.CheckBox();
            this.rdBtAdsorptionPlotLogConc = new System.Windows.Forms.RadioButton();
            this.rdBtAdsorptionPlotConc = new System.Windows.Forms.RadioButton();
            this.rdBtAdsorptionPlotConcPercent = new System.Windows.Forms.RadioButton();
            this.rdBtAdsorptionPlotConcAlt = new System.Windows.Forms.RadioButton();
            this.cmbBxSelectAdsorption = new System.Windows.Forms.ComboBox();
            this.tabPagefpHAqueous = new System.Windows.Forms.TabPage();
            this.grpBxAqueousSpeciation = new System.Windows.Forms.GroupBox();
            this.dataGridfpHOD_Aqueous = new System.Windows.Forms.DataGridView();
            this.panelSelectAqueous = new System.Windows.Forms.Panel();
            this.chkBxIncludeSolids = new System.Windows.Forms.CheckBox();
            this.chkBxAqueousOverlay = new System.Windows.Forms.CheckBox();
            this.rdBtAqueousPlotLogConc = new System.Windows.Forms.RadioButton();
            this.rdBtAqueousPlotPercent = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbBxSelectAqueousIon = new System.Windows.Forms.ComboBox();
            this.rdBtAqueousPlotActivity = new System.Windows.Forms.RadioButton();
            this.rdBtAqueousPlotConc = new System.Windows.Forms.RadioButton();
            this.tabPagefpHSolids = new System.Windows.Forms.TabPage();
            this.grpBxSolidsSpeciation = new System.Windows.Forms.GroupBox();
            this.dataGridfpHOD_Solids = new System.Windows.Forms.DataGridView();
            this.panelSelectSolids = new System.Windows.Forms.Panel();
            this.panelSelectSolidslogSI = new System.Windows.Forms.Panel();
            this.ckBxAllowedSolidsOnly = new System.Windows.Forms.CheckBox();
            this.rdbtPlotSIUSatd = new System.Windows.Forms.RadioButton();
            this.rdbtPlotSISSatd = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.rdbtPlotSIAll = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbBxSelectSolidIon = new System.Windows.Forms.ComboBox();
            this.panelSelectSolidsStandard = new System.Windows.Forms.Panel();
            this.rdBtSolidsPlotConc = new System.Windows.Forms.RadioButton();
            this.chkBxIncludeAqueous = new System.Windows.Forms.CheckBox();
            this.rdBtSolidsPlotPercent = new System.Windows.Forms.RadioButton();
            this.chkBxSolidsOverlay = new System.Windows.Forms.CheckBox();
            this.rdBtSolidsPlotLogConc = new System.Windows.Forms.RadioButton();
            this.tabPagefpHGases = new System.Windows.Forms.TabPage();
            this.grpBxGasSpeciation = new System.Windows.Forms.GroupBox();
            this.dataGridfpHOD_Gases = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdBtGasPlotLogConc = new System.Windows.Forms.RadioButton();
            this.chkBxInclude_Aqueous_Solids = new System.Windows.Forms.CheckBox();
            this.chkBxGasesOverlay = new System.Windows.Forms.CheckBox();
            this.rdBtGasPlotLog = new System.Windows.Forms.RadioButton();
            this.rdBtGasPlotPercent = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbBxSelectGasSpecies = new System.Windows.Forms.ComboBox();
            this.rdBtGasPlotPartialPressure = new System.Windows.Forms.RadioButton();
            this.rdBtGasPlotConc = new System.Windows.Forms.RadioButton();
            this.tabPagepepH = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdBnUsingpevalues = new System.Windows.Forms.RadioButton();
            this.rdBnUsingEhvalues = new System.Windows.Forms.RadioButton();
            this.ckBxshowLabels_pepH = new System.Windows.Forms.CheckBox();
            this.ckBxshowLegend_pepH = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chbxShowHpeLine = new System.Windows.Forms.CheckBox();
            this.ckBxH2Ocropdiagram = new System.Windows.Forms.CheckBox();
            this.ckBxH2Ostabilitylimits = new System.Windows.Forms.CheckBox();
            this.btnRedrawSpeciation = new System.Windows.Forms.Button();
            this.lblUsingpe = new System.Windows.Forms.Label();
            this.txtBxpe_reset = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.llb_selectSpeciesEdit = new System.Windows.Forms.LinkLabel();
            this.rdbtn_solidLiquid_BLatValue = new System.Windows.Forms.RadioButton();
            this.rdbtn_solidLiquid_BLequal = new System.Windows.Forms.RadioButton();
            this.txtBx_pepH_solidLiquidBoundaryConc = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbBxpepHElement = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblExecutionTimepepH = new System.Windows.Forms.Label();
            this.ckBxSolidFill = new System.Windows.Forms.CheckBox();
            this.lblStartpe = new System.Windows.Forms.Label();
            this.btnpepHDraw = new System.Windows.Forms.Button();
            this.txtBxStartpe = new System.Windows.Forms.TextBox();
            this.lblEndpe = new System.Windows.Forms.Label();
            this.txtBxEndpe = new System.Windows.Forms.TextBox();
            this.lblpeSteps = new System.Windows.Forms.Label();
            this.txtboxfinalpeincrements = new System.Windows.Forms.TextBox();
            this.tabPageTitration = new System.Windows.Forms.TabPage();
            this.grpBxTitrationSummary = new System.Windows.Forms.GroupBox();
            this.dataGridfpHOD_Titration = new System.Windows.Forms.DataGridView();
            this.TitrationColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TitrationColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TitrationColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TitrationColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TitrationColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TitrationColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TitrationColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpBxTitrationAnalysis = new System.Windows.Forms.GroupBox();
            this.lblTitrationDeltaPointAnalysis = new System.Windows.Forms.Label();
            this.lkLblTitrtionpHpointNextDown = new System.Windows.Forms.LinkLabel();
            this.lkLblTitrtionpHpointNextUp = new System.Windows.Forms.LinkLabel();
            this.txtBxTitrtionpHpoint2 = new System.Windows.Forms.TextBox();
            this.txtBxTitrtionpHpoint1 = new System.Windows.Forms.TextBox();
            this.chkBxTitrtionpHpoint2 = new System.Windows.Forms.CheckBox();
            this.chkBxTitrtionpHpoint1 = new System.Windows.Forms.CheckBox();
            this.lblZPT_pH = new System.Windows.Forms.Label();
            this.grpBxTitrationPlotOptions = new System.Windows.Forms.GroupBox();
            this.chkBxPlotAcidMinusBase = new System.Windows.Forms.CheckBox();
            this.txtBxMultiplierSecondDerivative = new System.Windows.Forms.TextBox();
            this.chkBxMultiplierSecondDerivative = new System.Windows.Forms.CheckBox();
            this.chkBxInclude_secondDerivative = new System.Windows.Forms.CheckBox();
            this.txtBxMultiplierInverseBuffer = new System.Windows.Forms.TextBox();
            this.txtBxMultiplierBuffer = new System.Windows.Forms.TextBox();
            this.chkBxMultiplierBuffer = new System.Windows.Forms.CheckBox();
            this.chkBxMultiplierInverseBuffer = new System.Windows.Forms.CheckBox();
            this.chkBxInclude_BufferCapacity = new System.Windows.Forms.CheckBox();
            this.rdbtPlotTitrant_mL = new System.Windows.Forms.RadioButton();
            this.rdbtPlotTitrant_molL = new System.Windows.Forms.RadioButton();
            this.chkBxInclude_firstDerivative = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelBottomgraphs.SuspendLayout();
            this.progressGridUpdatePanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.paneltop.SuspendLayout();
            this.tabOptimizationControl.SuspendLayout();
            this.tabPageOptParameters.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAdsorptionDataToShowFit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridIonAdsModelParameters)).BeginInit();
            this.tabPageGraphOptions.SuspendLayout();
            this.grpBxDisplayAqueous.SuspendLayout();
            this.grpBxDisplay.SuspendLayout();
            this.grpBxpHDisplay.SuspendLayout();
            this.grpBxStopConditions.SuspendLayout();
            this.grpBxDrawFitRange.SuspendLayout();
            this.tabPagefpHMassBalance.SuspendLayout();
            this.grpBxMB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_MB)).BeginInit();
            this.panelSelectMassBalance.SuspendLayout();
            this.tabPagefpHAdsData.SuspendLayout();
            this.grpBxAdsDataAnalysis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_AdsorptionDataAnalysis)).BeginInit();
            this.paneladsdataanalysis.SuspendLayout();
            this.panelSelectAdsDataAnalysis.SuspendLayout();
            this.tabPagefpHAdsorption.SuspendLayout();
            this.grpBxSpeciation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_Adsorbed)).BeginInit();
            this.panelSelectODdisplayoption.SuspendLayout();
            this.tabPagefpHAqueous.SuspendLayout();
            this.grpBxAqueousSpeciation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_Aqueous)).BeginInit();
            this.panelSelectAqueous.SuspendLayout();
            this.tabPagefpHSolids.SuspendLayout();
            this.grpBxSolidsSpeciation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_Solids)).BeginInit();
            this.panelSelectSolids.SuspendLayout();
            this.panelSelectSolidslogSI.SuspendLayout();
            this.panelSelectSolidsStandard.SuspendLayout();
            this.tabPagefpHGases.SuspendLayout();
            this.grpBxGasSpeciation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_Gases)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabPagepepH.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageTitration.SuspendLayout();
            this.grpBxTitrationSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridfpHOD_Titration)).BeginInit();
            this.grpBxTitrationAnalysis.SuspendLayout();
            this.grpBxTitrationPlotOptions.SuspendLayout();
            this.SuspendLayout();
            //
            // panelBottomgraphs
            //
            this.panelBottomgraphs.Controls.Add(this.chkBxPlotNormal);
            this.panelBottomgraphs.Controls.Add(this.chkBxPlotLC);
            this.panelBottomgraphs.Controls.Add(this.progressGridUpdatePanel);
            this.panelBottomgraphs.Controls.Add(this.progressPanel);
            this.panelBottomgraphs.Controls.Add(this.zedGraphAdsOptimize);
            this.panelBottomgraphs.Controls.Add(this.zedGraphSolids);
            this.panelBottomgraphs.Controls.Add(this.zedGraphGases);
            this.panelBottomgraphs.Controls.Add(this.zedGraphpepH);
            this.panelBottomgraphs.Controls.Add(this.zedGraphAdsorption);
            this.panelBottomgraphs.Controls.Add(this.zedGraphMassBalance);
            this.panelBottomgraphs.Controls.Add(this.zedGraphAqueousSpecies);
            this.panelBottomgraphs.Controls.Add(this.zedGraphTitration);
            this.panelBottomgraphs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottomgraphs.ForeColor = System.Drawing.Color.Black;
            this.panelBottomgraphs.Location = new System.Drawing.Point(0, 250);
            this.panelBottomgraphs.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottomgraphs.Name = "panelBottomgraphs";
            this.panelBottomgraphs.Size = new System.Drawing.Size(1201, 534);
            this.panelBottomgraphs.TabIndex = 1;
            //
            // chkBxPlotNormal
            //
            this.chkBxPlotNormal.AutoSize = true;
            this.chkBxPlotNormal.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkBxPlotNormal.Location = new System.Drawing.Point(6, 27);
            this.chkBxPlotNormal.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.chkBxPlotNormal.Name = "chkBxPlotNormal";
            this.chkBxPlotNormal.Size = new System.Drawing.Size(57, 17);
            this.chkBxPlotNormal.TabIndex = 318;
            this.chkBxPlotNormal.Text = "normal";
            this.toolTip1.SetToolTip(this.chkBxPlotNormal, "Check to show a normal plot without each LC shown.");
            this.chkBxPlotNormal.UseVisualStyleBackColor = true;
            this.chkBxPlotNormal.Visible = false;
            this.chkBxPlotNormal.CheckedChanged += new System.EventHandler(this.ChkBxPlotNormal_CheckedChanged);
            //
            // chkBxPlotLC
            //
            this.chkBxPlotLC.AutoSize = true;
            this.chkBxPlotLC.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkBxPlotLC.Location = new System.Drawing.Point(6, 5);
            this.chkBxPlotLC.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.chkBxPlotLC.Name = "chkBxPlotLC";
            this.chkBxPlotLC.Size = new System.Drawing.Size(59, 17);
            this.chkBxPlotLC.TabIndex = 317;
            this.chkBxPlotLC.Text = "plot LC";
            this.toolTip1.SetToolTip(this.chkBxPlotLC, "For each pH selected, plot the LC results.\r\n\r\nDoes not apply to adsorption plots.");
            this.chkBxPlotLC.UseVisualStyleBackColor = true;
            this.chkBxPlotLC.Visible = false;
            this.chkBxPlotLC.CheckedChanged += new System.EventHandler(this.ChkBxPlotLC_CheckedChanged);
            //
            // progressGridUpdatePanel
            //
            this.progressGridUpdatePanel.AutoSize = true;
            this.progressGridUpdatePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.progressGridUpdatePanel.Controls.Add(this.label11);
            this.progressGridUpdatePanel.Location = new System.Drawing.Point(369, 6);
            this.progressGridUpdatePanel.Name = "progressGridUpdatePanel";
            this.progressGridUpdatePanel.Size = new System.Drawing.Size(193, 107);
            this.progressGridUpdatePanel.TabIndex = 6;
            this.progressGridUpdatePanel.Visible = false;
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(10, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(157, 75);
            this.label11.TabIndex = 5;
            this.label11.Text = "Updating Grid\r\n\r\nPlease wait.";
            //
            // progressPanel
            //
            this.progressPanel.AutoSize = true;
            this.progressPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.progressPanel.Controls.Add(this.lblProgresspHValue);
            this.progressPanel.Location = new System.Drawing.Point(369, 112);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(364, 274);
            this.progressPanel.TabIndex = 5;
            this.progressPanel.Visible = false;
            //
            // lblProgresspHValue
            //
            this.lblProgresspHValue.AutoSize = true;
            this.lblProgresspHValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgresspHValue.Location = new System.Drawing.Point(10, 20);
            this.lblProgresspHValue.Name = "lblProgresspHValue";
            this.lblProgresspHValue.Size = new System.Drawing.Size(254, 225);
            this.lblProgresspHValue.TabIndex = 5;
            this.lblProgresspHValue.Text = "_ _ _ _ _ _ _ _ _ _\r\n_ _ _ _ _ _ _ _ _ _\r\n\r\nCalculating pH = 0\r\npe = 0\r\npink" +
    "/red/event count = \r\n\r\nPlease wait, or\r\npress <esc> to stop.";
            //
            // zedGraphAdsOptimize
            //
            this.zedGraphAdsOptimize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphAdsOptimize.ForeColor = System.Drawing.Color.Black;
            this.zedGraphAdsOptimize.IsShowPointValues = true;
            this.zedGraphAdsOptimize.Location = new System.Drawing.Point(0, 0);
            this.zedGraphAdsOptimize.Name = "zedGraphAdsOptimize";
            this.zedGraphAdsOptimize.ScrollGrace = 0D;
            this.zedGraphAdsOptimize.ScrollMaxX = 0D;
            this.zedGraphAdsOptimize.ScrollMaxY = 0D;
            this.zedGraphAdsOptimize.ScrollMaxY2 = 0D;
            this.zedGraphAdsOptimize.ScrollMinX = 0D;
            this.zedGraphAdsOptimize.ScrollMinY = 0D;
            this.zedGraphAdsOptimize.ScrollMinY2 = 0D;
            this.zedGraphAdsOptimize.Size = new System.Drawing.Size(1201, 534);
            this.zedGraphAdsOptimize.TabIndex = 0;
            this.zedGraphAdsOptimize.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.ZedGraphAdsOptimize_ZoomEvent);
            this.zedGraphAdsOptimize.PointValueEvent += new ZedGraph.ZedGraphControl.PointValueHandler(this.ZedGraphAdsOptimize_PointValueEvent);
            this.zedGraphAdsOptimize.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.ZedGraphAdsOptimize_MouseMoveEvent);
            this.zedGraphAdsOptimize.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ZedGraphAdsOptimize_MouseDoubleClick);
            //
            // zedGraphSolids
            //
            this.zedGraphSolids.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.zedGraphSolids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphSolids.IsShowPointValues = true;
            this.zedGraphSolids.Location = new System.Drawing.Point(0, 0);
            this.zedGraphSolids.Name = "zedGraphSolids";
            this.zedGraphSolids.ScrollGrace = 0D;
            this.zedGraphSolids.ScrollMaxX = 0D;
            this.zedGraphSolids.ScrollMaxY = 0D;
            this.zedGraphSolids.ScrollMaxY2 = 0D;
            this.zedGraphSolids.ScrollMinX = 0D;
            this.zedGraphSolids.ScrollMinY = 0D;
            this.zedGraphSolids.ScrollMinY2 = 0D;
            this.zedGraphSolids.Size = new System.Drawing.Size(1201, 534);
            this.zedGraphSolids.TabIndex = 6;
            this.zedGraphSolids.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.ZedGraphSolids_ZoomEvent);
            this.zedGraphSolids.PointValueEvent += new ZedGraph.ZedGraphControl.PointValueHandler(this.ZedGraphSolids_PointValueEvent);
            this.zedGraphSolids.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.ZedGraphSolids_MouseMoveEvent);
            this.zedGraphSolids.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ZedGraphSolids_MouseDoubleClick);
            //
            // zedGraphGases
            //
            this.zedGraphGases.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.zedGraphGases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphGases.IsShowPointValues = true;
            this.zedGraphGases.Location = new System.Drawing.Point(0, 0);
            this.zedGraphGases.Name = "zedGraphGases";
            this.zedGraphGases.ScrollGrace = 0D;
            this.zedGraphGases.ScrollMaxX = 0D;
            this.zedGraphGases.ScrollMaxY = 0D;
            this.zedGraphGases.ScrollMaxY2 = 0D;
            this.zedGraphGases.ScrollMinX = 0D;
            this.zedGraphGases.ScrollMinY = 0D;
            this.zedGraphGases.ScrollMinY2 = 0D;
            this.zedGraphGases.Size = new System.Drawing.Size(1201, 534);
            this.zedGraphGases.TabIndex = 7;
            this.zedGraphGases.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.ZedGraphGases_ZoomEvent);
            this.zedGraphGases.PointValueEvent += new ZedGraph.ZedGraphControl.PointValueHandler(this.ZedGraphGases_PointValueEvent);
            this.zedGraphGases.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.ZedGraphGases_MouseMoveEvent);
            this.zedGraphGases.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ZedGraphGases_MouseDoubleClick);
            //
            // zedGraphpepH
            //
            this.zedGraphpepH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.zedGraphpepH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphpepH.IsShowPointValues = true;
            this.zedGraphpepH.Location = new System.Drawing.Point(0, 0);
            this.zedGraphpepH.Name = "zedGraphpepH";
            this.zedGraphpepH.ScrollGrace = 0D;
            this.zedGraphpepH.ScrollMaxX = 0D;
            this.zedGraphpepH.ScrollMaxY = 0D;
            this.zedGraphpepH.ScrollMaxY2 = 0D;
            this.zedGraphpepH.ScrollMinX = 0D;
            this.zedGraphpepH.ScrollMinY = 0D;
            this.zedGraphpepH.ScrollMinY2 = 0D;
            this.zedGraphpepH.Size = new System.Drawing.Size(1201, 534);
            this.zedGraphpepH.TabIndex = 8;
            this.zedGraphpepH.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.ZedGraphpepH_ZoomEvent);
            //
            // zedGraphAdsorption
            //
            this.zedGraphAdsorption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.zedGraphAdsorption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphAdsorption.IsShowPointValues = true;
            this.zedGraphAdsorption.Location = new System.Drawing.Point(0, 0);
            this.zedGraphAdsorption.Name = "zedGraphAdsorption";
            this.zedGraphAdsorption.ScrollGrace = 0D;
            this.zedGraphAdsorption.ScrollMaxX = 0D;
            this.zedGraphAdsorption.ScrollMaxY = 0D;
            this.zedGraphAdsorption.ScrollMaxY2 = 0D;
            this.zedGraphAdsorption.ScrollMinX = 0D;
            this.zedGraphAdsorption.ScrollMinY = 0D;
            this.zedGraphAdsorption.ScrollMinY2 = 0D;
            this.zedGraphAdsorption.Size = new System.Drawing.Size(1201, 534);
            this.zedGraphAdsorption.TabIndex = 3;
            this.zedGraphAdsorption.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.ZedGraphAdsorption_ZoomEvent);
            this.zedGraphAdsorption.PointValueEvent += new ZedGraph.ZedGraphControl.PointValueHandler(this.ZedGraphAdsorption_PointValueEvent);
            this.zedGraphAdsorption.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.ZedGraphAdsorption_MouseMoveEvent);
            this.zedGraphAdsorption.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ZedGraphAdsorption_MouseDoubleClick);
            //
            // zedGraphMassBalance
            //
            this.zedGraphMassBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphMassBalance.IsShowPointValues = true;
            this.zedGraphMassBalance.Location = new System.Drawing.Point(0, 0);
            this.zedGraphMassBalance.Name = "zedGraphMassBalance";
            this.zedGraphMassBalance.ScrollGrace = 0D;
            this.zedGraphMassBalance.ScrollMaxX = 0D;
            this.zedGraphMassBalance.ScrollMaxY = 0D;
            this.zedGraphMassBalance.ScrollMaxY2 = 0D;
            this.zedGraphMassBalance.ScrollMinX = 0D;
            this.zedGraphMassBalance.ScrollMinY = 0D;
            this.zedGraphMassBalance.ScrollMinY2 = 0D;
            this.zedGraphMassBalance.Size = new System.Drawing.Size(1201, 534);
            this.zedGraphMassBalance.TabIndex = 2;
            this.zedGraphMassBalance.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.ZedGraphMassBalance_ZoomEvent);
            this.zedGraphMassBalance.PointValueEvent += new ZedGraph.ZedGraphControl.PointValueHandler(this.ZedGraphMassBalance_PointValueEvent);
            this.zedGraphMassBalance.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.ZedGraphMassBalance_MouseMoveEvent);
            this.zedGraphMassBalance.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ZedGraphMassBalance_MouseDoubleClick);
            //
            // zedGraphAqueousSpecies
            //
            this.zedGraphAqueousSpecies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphAqueousSpecies.ForeColor = System.Drawing.Color.Black;
            this.zedGraphAqueousSpecies.IsShowPointValues = true;
            this.zedGraphAqueousSpecies.Location = new System.Drawing.Point(0, 0);
            this.zedGraphAqueousSpecies.Name = "zedGraphAqueousSpecies";
            this.zedGraphAqueousSpecies.ScrollGrace = 0D;
            this.zedGraphAqueousSpecies.ScrollMaxX = 0D;
            this.zedGraphAqueousSpecies.ScrollMaxY = 0D;
            this.zedGraphAqueousSpecies.ScrollMaxY2 = 0D;
            this.zedGraphAqueousSpecies.ScrollMinX = 0D;
            this.zedGraphAqueousSpecies.ScrollMinY = 0D;
            this.zedGraphAqueousSpecies.ScrollMinY2 = 0D;
            this.zedGraphAqueousSpecies.Size = new System.Drawing.Size(1201, 534);
            this.zedGraphAqueousSpecies.TabIndex = 1;
            this.zedGraphAqueousSpecies.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.ZedGraphAqueousSpecies_ZoomEvent);
            this.zedGraphAqueousSpecies.PointValueEvent += new ZedGraph.ZedGraphControl.PointValueHandler(this.ZedGraphAqueousSpecies_PointValueEvent);
            this.zedGraphAqueousSpecies.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.ZedGraphAqueousSpecies_MouseMoveEvent);
            this.zedGraphAqueousSpecies.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ZedGraphAqueousSpecies_MouseDoubleClick);
            //
            // zedGraphTitration
            //
            this.zedGraphTitration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphTitration.ForeColor = System.Drawing.Color.Black;
            this.zedGraphTitration.IsShowPointValues = true;
            this.zedGraphTitration.Location = new System.Drawing.Point(0, 0);
            this.zedGraphTitration.Name = "zedGraphTitration";
            this.zedGraphTitration.ScrollGrace = 0D;
            this.zedGraphTitration.ScrollMaxX = 0D;
            this.zedGraphTitration.ScrollMaxY = 0D;
            this.zedGraphTitration.ScrollMaxY2 = 0D;
            this.zedGraphTitration.ScrollMinX = 0D;
            this.zedGraphTitration.ScrollMinY = 0D;
            this.zedGraphTitration.ScrollMinY2 = 0D;
            this.zedGraphTitration.Size = new System.Drawing.Size(1201, 534);
            this.zedGraphTitration.TabIndex = 9;
            this.zedGraphTitration.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.ZedGraphTitration_ZoomEvent);
            this.zedGraphTitration.PointValueEvent += new ZedGraph.ZedGraphControl.PointValueHandler(this.ZedGraphTitration_PointValueEvent);
            this.zedGraphTitration.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.ZedGraphTitration_MouseMoveEvent);
            this.zedGraphTitration.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ZedGraphTitration_MouseDoubleClick);
            //
            // paneltop
            //
            this.paneltop.AutoScroll = true;
            this.paneltop.AutoSize = true;
            this.paneltop.Controls.Add(this.tabOptimizationControl);
            this.paneltop.Dock = System.Windows.Forms.DockStyle.Top;
            this.paneltop.Location = new System.Drawing.Point(0, 0);
            this.paneltop.MinimumSize = new System.Drawing.Size(0, 250);
            this.paneltop.Name = "paneltop";
            this.paneltop.Size = new System.Drawing.Size(1201, 250);
            this.paneltop.TabIndex = 2;
            //
            // tabOptimizationControl
            //
            this.tabOptimizationControl.Controls.Add(this.tabPageOptParameters);
            this.tabOptimizationControl.Controls.Add(this.tabPageGraphOptions);
            this.tabOptimizationControl.Controls.Add(this.tabPagefpHMassBalance);
            this.tabOptimizationControl.Controls.Add(this.tabPagefpHAdsData);
            this.tabOptimizationControl.Controls.Add(this.tabPagefpHAdsorption);
            this.tabOptimizationControl.Controls.Add(this.tabPagefpHAqueous);
            this.tabOptimizationControl.Controls.Add(this.tabPagefpHSolids);
            this.tabOptimizationControl.Controls.Add(this.tabPagefpHGases);
            this.tabOptimizationControl.Controls.Add(this.tabPagepepH);
            this.tabOptimizationControl.Controls.Add(this.tabPageTitration);
            this.tabOptimizationControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOptimizationControl.HotTrack = true;
            this.tabOptimizationControl.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.tabOptimizationControl.Location = new System.Drawing.Point(0, 0);
            this.tabOptimizationControl.Name = "tabOptimizationControl";
            this.tabOptimizationControl.SelectedIndex = 0;
            this.tabOptimizationControl.Size = new System.Drawing.Size(1201, 250);
            this.tabOptimizationControl.TabIndex = 0;
            this.tabOptimizationControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabOptimizationControl_Selected);
            //
            // tabPageOptParameters
            //
            this.tabPageOptParameters.AutoScroll = true;
            this.tabPageOptParameters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.tabPageOptParameters.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageOptParameters.Controls.Add(this.lblNoDataFound);
            this.tabPageOptParameters.Controls.Add(this.panel3);
            this.tabPageOptParameters.Controls.Add(this.lblcrosslinknotice);
            this.tabPageOptParameters.Controls.Add(this.counterlabel);
            this.tabPageOptParameters.Controls.Add(this.btnOptimize);
            this.tabPageOptParameters.Controls.Add(this.btnDraw);
            this.tabPageOptParameters.Controls.Add(this.btnClose);
            this.tabPageOptParameters.Controls.Add(this.dataGridAdsorptionDataToShowFit);
            this.tabPageOptParameters.Controls.Add(this.dataGridIonAdsModelParameters);
            this.tabPageOptParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageOptParameters.Location = new System.Drawing.Point(4, 22);
            this.tabPageOptParameters.Name = "tabPageOptParameters";
            this.tabPageOptParameters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOptParameters.Size = new System.Drawing.Size(1193, 224);
            this.tabPageOptParameters.TabIndex = 0;
            this.tabPageOptParameters.Text = "Model Optimization";
            //
            // lblNoDataFound
            //
            this.lblNoDataFound.AutoSize = true;
            this.lblNoDataFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoDataFound.Location = new System.Drawing.Point(818, 179);
            this.lblNoDataFound.Name = "lblNoDataFound";
            this.lblNoDataFound.Size = new System.Drawing.Size(283, 20);
            this.lblNoDataFound.TabIndex = 209;
            this.lblNoDataFound.Text = "Unable to optimize model without data.";
            this.lblNoDataFound.Visible = false;
            //
            // panel3
            //
            this.panel3.Controls.Add(this.rdbtRemoved);
            this.panel3.Controls.Add(this.rdbtAdsorption);
            this.panel3.Location = new System.Drawing.Point(409, 159);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(126, 54);
            this.panel3.TabIndex = 208;
            //
            // rdbtRemoved
            //
            this.rdbtRemoved.AutoSize = true;
            this.rdbtRemoved.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtRemoved.Location = new System.Drawing.Point(3, 25);
            this.rdbtRemoved.Name = "rdbtRemoved";
            this.rdbtRemoved.Size = new System.Drawing.Size(85, 19);
            this.rdbtRemoved.TabIndex = 1;
            this.rdbtRemoved.Text = "Removed";
            this.toolTip1.SetToolTip(this.rdbtRemoved, "Select \"Removed\" for\r\n     adsorption\r\n     + precipitation of (s) or (ℓ) species\r" +
    "\n     + degassing losses");
            this.rdbtRemoved.UseVisualStyleBackColor = true;
            //
            // rdbtAdsorption
            //
            this.rdbtAdsorption.AutoSize = true;
            this.rdbtAdsorption.Checked = true;
            this.rdbtAdsorption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtAdsorption.Location = new System.Drawing.Point(3, 2);
            this.rdbtAdsorption.Name = "rdbtAdsorption";
            this.rdbtAdsorption.Size = new System.Drawing.Size(93, 19);
            this.rdbtAdsorption.TabIndex = 0;
            this.rdbtAdsorption.TabStop = true;
            this.rdbtAdsorption.Text = "Adsorption";
            this.rdbtAdsorption.UseVisualStyleBackColor = true;
            this.rdbtAdsorption.CheckedChanged += new System.EventHandler(this.RdbtAdsorption_CheckedChanged);
            //
            // lblcrosslinknotice
            //
            this.lblcrosslinknotice.AutoSize = true;
            this.lblcrosslinknotice.Location = new System.Drawing.Point(180, 165);
            this.lblcrosslinknotice.Name = "lblcrosslinknotice";
            this.lblcrosslinknotice.Size = new System.Drawing.Size(200, 13);
            this.lblcrosslinknotice.TabIndex = 207;
            this.lblcrosslinknotice.Text = "Some model parameters are cross-linked.";
            this.lblcrosslinknotice.Visible = false;
            //
            // counterlabel
            //
            this.counterlabel.AutoSize = true;
            this.counterlabel.Location = new System.Drawing.Point(180, 188);
            this.counterlabel.Name = "counterlabel";
            this.counterlabel.Size = new System.Drawing.Size(64, 13);
            this.counterlabel.TabIndex = 206;
            this.counterlabel.Text = "pH progress";
            this.counterlabel.Visible = false;
            //
            // btnOptimize
            //
            this.btnOptimize.AutoSize = true;
            this.btnOptimize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnOptimize.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnOptimize.FlatAppearance.BorderSize = 2;
            this.btnOptimize.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnOptimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnOptimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptimize.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptimize.Location = new System.Drawing.Point(761, 165);
            this.btnOptimize.Margin = new System.Windows.Forms.Padding(2);
            this.btnOptimize.Name = "btnOptimize";
            this.btnOptimize.Size = new System.Drawing.Size(397, 48);
            this.btnOptimize.TabIndex = 205;
            this.btnOptimize.Text = "Optimize Model";
            this.btnOptimize.UseVisualStyleBackColor = false;
            this.btnOptimize.Click += new System.EventHandler(this.BtnOptimize_Click);
            //
            // btnDraw
            //
            this.btnDraw.AutoSize = true;
            this.btnDraw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnDraw.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDraw.FlatAppearance.BorderSize = 2;
            this.btnDraw.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnDraw.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnDraw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDraw.Location = new System.Drawing.Point(564, 165);
            this.btnDraw.Margin = new System.Windows.Forms.Padding(2);
            this.btnDraw.Name = "btnDraw";
            this.btnDraw.Size = new System.Drawing.Size(160, 48);
            this.btnDraw.TabIndex = 204;
            this.btnDraw.Text = "Draw Model";
            this.btnDraw.UseVisualStyleBackColor = false;
            this.btnDraw.Click += new System.EventHandler(this.BtnDraw_Click);
            //
            // btnClose
            //
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.BorderSize = 2;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(6, 165);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(160, 48);
            this.btnClose.TabIndex = 202;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            //
            // dataGridAdsorptionDataToShowFit
            //
            this.dataGridAdsorptionDataToShowFit.AllowUserToAddRows = false;
            this.dataGridAdsorptionDataToShowFit.AllowUserToDeleteRows = false;
            this.dataGridAdsorptionDataToShowFit.AllowUserToResizeColumns = false;
            this.dataGridAdsorptionDataToShowFit.AllowUserToResizeRows = false;
            this.dataGridAdsorptionDataToShowFit.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(215)))));
            this.dataGridAdsorptionDataToShowFit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridAdsorptionDataToShowFit.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridAdsorptionDataToShowFit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridAdsorptionDataToShowFit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.Column9,
            this.showdatacolumn,
            this.Column8,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewCheckBoxColumn2,
            this.dataGridViewTextBoxColumn4});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridAdsorptionDataToShowFit.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridAdsorptionDataToShowFit.Location = new System.Drawing.Point(761, 6);
            this.dataGridAdsorptionDataToShowFit.Name = "dataGridAdsorptionDataToShowFit";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridAdsorptionDataToShowFit.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridAdsorptionDataToShowFit.RowHeadersVisible = false;
            this.dataGridAdsorptionDataToShowFit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridAdsorptionDataToShowFit.Size = new System.Drawing.Size(397, 147);
            this.dataGridAdsorptionDataToShowFit.TabIndex = 2;
            this.dataGridAdsorptionDataToShowFit.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridAdsorptionDataToShowFit_CellContentClick);
            this.dataGridAdsorptionDataToShowFit.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridAdsorptionDataToShowFit_CellDoubleClick);
            this.dataGridAdsorptionDataToShowFit.Leave += new System.EventHandler(this.DataGridAdsorptionDataToShowFit_Leave);
            //
            // dataGridViewTextBoxColumn1
            //
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.HeaderText = "#";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 21;
            //
            // dataGridViewTextBoxColumn2
            //
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn2.HeaderText = "Adsorbed Ion";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Column9
            //
            this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Column9.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column9.HeaderText = "";
            this.Column9.MinimumWidth = 15;
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column9.ToolTipText = "Adsorption Data Symbol Key";
            this.Column9.Width = 15;
            //
            // showdatacolumn
            //
            this.showdatacolumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.showdatacolumn.HeaderText = "SD";
            this.showdatacolumn.Name = "showdatacolumn";
            this.showdatacolumn.ToolTipText = "Show Data (SD)";
            this.showdatacolumn.Width = 30;
            //
            // Column8
            //
            this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Column8.HeaderText = "";
            this.Column8.MinimumWidth = 15;
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column8.ToolTipText = "Color Key for Curves Shown";
            this.Column8.Width = 15;
            //
            // dataGridViewCheckBoxColumn1
            //
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn1.HeaderText = "SC";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ToolTipText = "Show Curve (SC)";
            this.dataGridViewCheckBoxColumn1.Width = 29;
            //
            // dataGridViewCheckBoxColumn2
            //
            this.dataGridViewCheckBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewCheckBoxColumn2.HeaderText = "Fit";
            this.dataGridViewCheckBoxColumn2.MinimumWidth = 35;
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Width = 35;
            //
            // dataGridViewTextBoxColumn4
            //
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn4.HeaderText = "∑ (Error²)";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 65;
            //
            // dataGridIonAdsModelParameters
            //
            this.dataGridIonAdsModelParameters.AllowDrop = true;
            this.dataGridIonAdsModelParameters.AllowUserToAddRows = false;
            this.dataGridIonAdsModelParameters.AllowUserToDeleteRows = false;
            this.dataGridIonAdsModelParameters.AllowUserToResizeColumns = false;
            this.dataGridIonAdsModelParameters.AllowUserToResizeRows = false;
            this.dataGridIonAdsModelParameters.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(215)))));
            this.dataGridIonAdsModelParameters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridIonAdsModelParameters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridIonAdsModelParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridIonAdsModelParameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column3,
            this.Column2,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridIonAdsModelParameters.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridIonAdsModelParameters.Location = new System.Drawing.Point(6, 6);
            this.dataGridIonAdsModelParameters.Name = "dataGridIonAdsModelParameters";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridIonAdsModelParameters.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridIonAdsModelParameters.RowHeadersVisible = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridIonAdsModelParameters.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
