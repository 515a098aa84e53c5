/*
 * Creates, positions and wires the form's input panels, grids and graph, with layout suspended
 * until every control is added.
 */
namespace SyroZo
{
    partial class ConcOfIonsPresent
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelEnterfpHData = new System.Windows.Forms.Panel();
            this.panelEnterTitrationData = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdBtnAcid = new System.Windows.Forms.RadioButton();
            this.rdBtnBase = new System.Windows.Forms.RadioButton();
            this.lblNameOfAcidBaseAdded = new System.Windows.Forms.Label();
            this.txtBxNameOfAcidBaseAdded = new System.Windows.Forms.TextBox();
            this.lblConcentrationOfTitrant = new System.Windows.Forms.Label();
            this.txtBxTitrantConcentration = new System.Windows.Forms.TextBox();
            this.lblConcentrationUnitsOfTitrant = new System.Windows.Forms.Label();
            this.chkBxConcAcidEqualsBase = new System.Windows.Forms.CheckBox();
            this.labelcompOfTitrant = new System.Windows.Forms.Label();
            this.cmbBxTitrantComponents = new System.Windows.Forms.ComboBox();
            this.labeladdComponentStoichiometry = new System.Windows.Forms.Label();
            this.txtBxTitrantComponentStoichiometry = new System.Windows.Forms.TextBox();
            this.lkLblComponentAdd = new System.Windows.Forms.LinkLabel();
            this.lkLblComponentRemove = new System.Windows.Forms.LinkLabel();
            this.labeladdComponents = new System.Windows.Forms.Label();
            this.lblFormulaOfTitrant = new System.Windows.Forms.Label();
            this.lblContainerSpecifications = new System.Windows.Forms.Label();
            this.panelContainerSpecifications = new System.Windows.Forms.Panel();
            this.lblContainerInitialVolume = new System.Windows.Forms.Label();
            this.txtBxContainerInitialVolume = new System.Windows.Forms.TextBox();
            this.cmbBxContainerInitialVolume = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdBtnTitrationVolumeFixed = new System.Windows.Forms.RadioButton();
            this.rdBtnTitrationVolumeIncreases = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBxTitrantMaxVolume = new System.Windows.Forms.TextBox();
            this.lblTitrantMaxVolumeUnit = new System.Windows.Forms.Label();
            this.btnADDAutoTitrate = new System.Windows.Forms.Button();
            this.btnCANCELAutoTitrate = new System.Windows.Forms.Button();
            this.nmbOfIonsText = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbBxConcUnits = new System.Windows.Forms.ComboBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.txtbxTemperature = new System.Windows.Forms.TextBox();
            this.ckbxH2CO3 = new System.Windows.Forms.CheckBox();
            this.panelIonicStrength = new System.Windows.Forms.Panel();
            this.labelIonicStrength = new System.Windows.Forms.Label();
            this.radiobtnCalculateIonicStr = new System.Windows.Forms.RadioButton();
            this.radiobtnUseFixedIonicStr = new System.Windows.Forms.RadioButton();
            this.txtBxIonicStrengthValue = new System.Windows.Forms.TextBox();
            this.labelIonicStrengthUnit = new System.Windows.Forms.Label();
            this.labelActivityCoefInfo = new System.Windows.Forms.LinkLabel();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblAutoTitrateStatus = new System.Windows.Forms.Label();
            this.btnEditAutoTitrate = new System.Windows.Forms.Button();
            this.dataGridIonsConcPresent = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblCommentonElectroneutrality = new System.Windows.Forms.Label();
            this.lblIonID = new System.Windows.Forms.Label();
            this.dataGridIonsConc_fpH = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnInsertRow = new System.Windows.Forms.Button();
            this.btnDeleteRow = new System.Windows.Forms.Button();
            this.btnClearGrid = new System.Windows.Forms.Button();
            this.btnSortData = new System.Windows.Forms.Button();
            this.chkBxShowpHonXaxis = new System.Windows.Forms.CheckBox();
            this.lblShortComment = new System.Windows.Forms.Label();
            this.txtbxBriefComment = new System.Windows.Forms.TextBox();
            this.panelShowGraph = new System.Windows.Forms.Panel();
            this.zedGraphfpH = new ZedGraph.ZedGraphControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelEnterfpHData.SuspendLayout();
            this.panelEnterTitrationData.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelContainerSpecifications.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelIonicStrength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridIonsConcPresent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridIonsConc_fpH)).BeginInit();
            this.panelShowGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEnterfpHData
            // 
            this.panelEnterfpHData.AutoScroll = true;
            this.panelEnterfpHData.Controls.Add(this.panelEnterTitrationData);
            this.panelEnterfpHData.Controls.Add(this.nmbOfIonsText);
            this.panelEnterfpHData.Controls.Add(this.label2);
            this.panelEnterfpHData.Controls.Add(this.cmbBxConcUnits);
            this.panelEnterfpHData.Controls.Add(this.lblTemperature);
            this.panelEnterfpHData.Controls.Add(this.txtbxTemperature);
            this.panelEnterfpHData.Controls.Add(this.ckbxH2CO3);
            this.panelEnterfpHData.Controls.Add(this.panelIonicStrength);
            this.panelEnterfpHData.Controls.Add(this.btnDone);
            this.panelEnterfpHData.Controls.Add(this.btnCancel);
            this.panelEnterfpHData.Controls.Add(this.lblAutoTitrateStatus);
            this.panelEnterfpHData.Controls.Add(this.btnEditAutoTitrate);
            this.panelEnterfpHData.Controls.Add(this.dataGridIonsConcPresent);
            this.panelEnterfpHData.Controls.Add(this.lblCommentonElectroneutrality);
            this.panelEnterfpHData.Controls.Add(this.lblIonID);
            this.panelEnterfpHData.Controls.Add(this.dataGridIonsConc_fpH);
            this.panelEnterfpHData.Controls.Add(this.btnInsertRow);
            this.panelEnterfpHData.Controls.Add(this.btnDeleteRow);
            this.panelEnterfpHData.Controls.Add(this.btnClearGrid);
            this.panelEnterfpHData.Controls.Add(this.btnSortData);
            this.panelEnterfpHData.Controls.Add(this.chkBxShowpHonXaxis);
            this.panelEnterfpHData.Controls.Add(this.lblShortComment);
            this.panelEnterfpHData.Controls.Add(this.txtbxBriefComment);
            this.panelEnterfpHData.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEnterfpHData.Location = new System.Drawing.Point(0, 0);
            this.panelEnterfpHData.Name = "panelEnterfpHData";
            this.panelEnterfpHData.Size = new System.Drawing.Size(1184, 420);
            this.panelEnterfpHData.TabIndex = 0;
            // 
            // panelEnterTitrationData
            // 
            this.panelEnterTitrationData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEnterTitrationData.Controls.Add(this.panel1);
            this.panelEnterTitrationData.Controls.Add(this.lblNameOfAcidBaseAdded);
            this.panelEnterTitrationData.Controls.Add(this.txtBxNameOfAcidBaseAdded);
            this.panelEnterTitrationData.Controls.Add(this.lblConcentrationOfTitrant);
            this.panelEnterTitrationData.Controls.Add(this.txtBxTitrantConcentration);
            this.panelEnterTitrationData.Controls.Add(this.lblConcentrationUnitsOfTitrant);
            this.panelEnterTitrationData.Controls.Add(this.chkBxConcAcidEqualsBase);
            this.panelEnterTitrationData.Controls.Add(this.labelcompOfTitrant);
            this.panelEnterTitrationData.Controls.Add(this.cmbBxTitrantComponents);
            this.panelEnterTitrationData.Controls.Add(this.labeladdComponentStoichiometry);
            this.panelEnterTitrationData.Controls.Add(this.txtBxTitrantComponentStoichiometry);
            this.panelEnterTitrationData.Controls.Add(this.lkLblComponentAdd);
            this.panelEnterTitrationData.Controls.Add(this.lkLblComponentRemove);
            this.panelEnterTitrationData.Controls.Add(this.labeladdComponents);
            this.panelEnterTitrationData.Controls.Add(this.lblFormulaOfTitrant);
            this.panelEnterTitrationData.Controls.Add(this.lblContainerSpecifications);
            this.panelEnterTitrationData.Controls.Add(this.panelContainerSpecifications);
            this.panelEnterTitrationData.Controls.Add(this.btnADDAutoTitrate);
            this.panelEnterTitrationData.Controls.Add(this.btnCANCELAutoTitrate);
            this.panelEnterTitrationData.Location = new System.Drawing.Point(445, 100);
            this.panelEnterTitrationData.Name = "panelEnterTitrationData";
            this.panelEnterTitrationData.Size = new System.Drawing.Size(715, 310);
            this.panelEnterTitrationData.TabIndex = 30;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdBtnAcid);
            this.panel1.Controls.Add(this.rdBtnBase);
            this.panel1.Location = new System.Drawing.Point(10, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 28);
            this.panel1.TabIndex = 0;
            // 
            // rdBtnAcid
            // 
            this.rdBtnAcid.AutoSize = true;
            this.rdBtnAcid.Checked = true;
            this.rdBtnAcid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnAcid.Location = new System.Drawing.Point(3, 4);
            this.rdBtnAcid.Name = "rdBtnAcid";
            this.rdBtnAcid.Size = new System.Drawing.Size(100, 20);
            this.rdBtnAcid.TabIndex = 0;
            this.rdBtnAcid.TabStop = true;
            this.rdBtnAcid.Text = "Acid titrant";
            this.rdBtnAcid.UseVisualStyleBackColor = true;
            this.rdBtnAcid.CheckedChanged += new System.EventHandler(this.RdBtnAcid_CheckedChanged);
            // 
            // rdBtnBase
            // 
            this.rdBtnBase.AutoSize = true;
            this.rdBtnBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnBase.Location = new System.Drawing.Point(130, 4);
            this.rdBtnBase.Name = "rdBtnBase";
            this.rdBtnBase.Size = new System.Drawing.Size(105, 20);
            this.rdBtnBase.TabIndex = 1;
            this.rdBtnBase.Text = "Base titrant";
            this.rdBtnBase.UseVisualStyleBackColor = true;
            // 
            // lblNameOfAcidBaseAdded
            // 
            this.lblNameOfAcidBaseAdded.AutoSize = true;
            this.lblNameOfAcidBaseAdded.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameOfAcidBaseAdded.Location = new System.Drawing.Point(10, 45);
            this.lblNameOfAcidBaseAdded.Name = "lblNameOfAcidBaseAdded";
            this.lblNameOfAcidBaseAdded.Size = new System.Drawing.Size(133, 16);
            this.lblNameOfAcidBaseAdded.TabIndex = 1;
            this.lblNameOfAcidBaseAdded.Text = "Name of Acid Added:";
            // 
            // txtBxNameOfAcidBaseAdded
            // 
            this.txtBxNameOfAcidBaseAdded.BackColor = System.Drawing.Color.White;
            this.txtBxNameOfAcidBaseAdded.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxNameOfAcidBaseAdded.Location = new System.Drawing.Point(180, 42);
            this.txtBxNameOfAcidBaseAdded.MaxLength = 60;
            this.txtBxNameOfAcidBaseAdded.Name = "txtBxNameOfAcidBaseAdded";
            this.txtBxNameOfAcidBaseAdded.Size = new System.Drawing.Size(200, 22);
            this.txtBxNameOfAcidBaseAdded.TabIndex = 2;
            this.txtBxNameOfAcidBaseAdded.Enter += new System.EventHandler(this.TxtBxNameOfAcidBaseAdded_Enter);
            this.txtBxNameOfAcidBaseAdded.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Goto_Nextby);
            this.txtBxNameOfAcidBaseAdded.Leave += new System.EventHandler(this.TxtBxNameOfAcidBaseAdded_Leave);
            // 
            // lblConcentrationOfTitrant
            // 
            this.lblConcentrationOfTitrant.AutoSize = true;
            this.lblConcentrationOfTitrant.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConcentrationOfTitrant.Location = new System.Drawing.Point(10, 77);
            this.lblConcentrationOfTitrant.Name = "lblConcentrationOfTitrant";
            this.lblConcentrationOfTitrant.Size = new System.Drawing.Size(160, 16);
            this.lblConcentrationOfTitrant.TabIndex = 3;
            this.lblConcentrationOfTitrant.Text = "Concentration of Titrant:";
            // 
            // txtBxTitrantConcentration
            // 
            this.txtBxTitrantConcentration.BackColor = System.Drawing.Color.White;
            this.txtBxTitrantConcentration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxTitrantConcentration.Location = new System.Drawing.Point(180, 74);
            this.txtBxTitrantConcentration.Name = "txtBxTitrantConcentration";
            this.txtBxTitrantConcentration.Size = new System.Drawing.Size(100, 22);
            this.txtBxTitrantConcentration.TabIndex = 4;
            this.txtBxTitrantConcentration.Enter += new System.EventHandler(this.TxtBxTitrantConcentration_Enter);
            this.txtBxTitrantConcentration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Goto_Nextby);
            this.txtBxTitrantConcentration.Leave += new System.EventHandler(this.TxtBxTitrantConcentration_Leave);
            // 
            // lblConcentrationUnitsOfTitrant
            // 
            this.lblConcentrationUnitsOfTitrant.AutoSize = true;
            this.lblConcentrationUnitsOfTitrant.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConcentrationUnitsOfTitrant.Location = new System.Drawing.Point(286, 77);
            this.lblConcentrationUnitsOfTitrant.Name = "lblConcentrationUnitsOfTitrant";
            this.lblConcentrationUnitsOfTitrant.Size = new System.Drawing.Size(50, 16);
            this.lblConcentrationUnitsOfTitrant.TabIndex = 5;
            this.lblConcentrationUnitsOfTitrant.Text = "mmol/L";
            // 
            // chkBxConcAcidEqualsBase
            // 
            this.chkBxConcAcidEqualsBase.AutoSize = true;
            this.chkBxConcAcidEqualsBase.Checked = true;
            this.chkBxConcAcidEqualsBase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxConcAcidEqualsBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxConcAcidEqualsBase.Location = new System.Drawing.Point(13, 105);
            this.chkBxConcAcidEqualsBase.Name = "chkBxConcAcidEqualsBase";
            this.chkBxConcAcidEqualsBase.Size = new System.Drawing.Size(330, 20);
            this.chkBxConcAcidEqualsBase.TabIndex = 6;
            this.chkBxConcAcidEqualsBase.Text = "Acid and base titrants have the same concentration";
            this.chkBxConcAcidEqualsBase.UseVisualStyleBackColor = true;
            this.chkBxConcAcidEqualsBase.CheckedChanged += new System.EventHandler(this.ChkBxConcAcidEqualsBase_CheckedChanged);
            // 
            // labelcompOfTitrant
            // 
            this.labelcompOfTitrant.AutoSize = true;
            this.labelcompOfTitrant.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelcompOfTitrant.Location = new System.Drawing.Point(10, 143);
            this.labelcompOfTitrant.Name = "labelcompOfTitrant";
            this.labelcompOfTitrant.Size = new System.Drawing.Size(150, 16);
            this.labelcompOfTitrant.TabIndex = 7;
            this.labelcompOfTitrant.Text = "Component of Titrant:";
            // 
            // cmbBxTitrantComponents
            // 
            this.cmbBxTitrantComponents.BackColor = System.Drawing.Color.White;
            this.cmbBxTitrantComponents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxTitrantComponents.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxTitrantComponents.FormattingEnabled = true;
            this.cmbBxTitrantComponents.Items.AddRange(new object[] {
            "H(+)"});
            this.cmbBxTitrantComponents.Location = new System.Drawing.Point(180, 140);
            this.cmbBxTitrantComponents.Name = "cmbBxTitrantComponents";
            this.cmbBxTitrantComponents.Size = new System.Drawing.Size(140, 24);
            this.cmbBxTitrantComponents.TabIndex = 8;
            this.cmbBxTitrantComponents.SelectedIndexChanged += new System.EventHandler(this.CmbBxTitrantComponents_SelectedIndexChanged);
            // 
            // labeladdComponentStoichiometry
            // 
            this.labeladdComponentStoichiometry.AutoSize = true;
            this.labeladdComponentStoichiometry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labeladdComponentStoichiometry.Location = new System.Drawing.Point(330, 143);
            this.labeladdComponentStoichiometry.Name = "labeladdComponentStoichiometry";
            this.labeladdComponentStoichiometry.Size = new System.Drawing.Size(92, 16);
            this.labeladdComponentStoichiometry.TabIndex = 9;
            this.labeladdComponentStoichiometry.Text = "Stoichiometry:";
            // 
            // txtBxTitrantComponentStoichiometry
            // 
            this.txtBxTitrantComponentStoichiometry.BackColor = System.Drawing.Color.White;
            this.txtBxTitrantComponentStoichiometry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxTitrantComponentStoichiometry.Location = new System.Drawing.Point(425, 140);
            this.txtBxTitrantComponentStoichiometry.Name = "txtBxTitrantComponentStoichiometry";
            this.txtBxTitrantComponentStoichiometry.Size = new System.Drawing.Size(45, 22);
            this.txtBxTitrantComponentStoichiometry.TabIndex = 10;
            this.txtBxTitrantComponentStoichiometry.Text = "1";
            this.toolTip1.SetToolTip(this.txtBxTitrantComponentStoichiometry, "A whole number or a ratio, e.g. 2 or 1/2.");
            this.txtBxTitrantComponentStoichiometry.TextChanged += new System.EventHandler(this.TxtBxTitrantComponentStoichiometry_TextChanged);
            this.txtBxTitrantComponentStoichiometry.Enter += new System.EventHandler(this.TxtBxTitrantComponentStoichiometry_Enter);
            this.txtBxTitrantComponentStoichiometry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Goto_Nextby);
            this.txtBxTitrantComponentStoichiometry.Leave += new System.EventHandler(this.TxtBxTitrantComponentStoichiometry_Leave);
            // 
            // lkLblComponentAdd
            // 
            this.lkLblComponentAdd.AutoSize = true;
            this.lkLblComponentAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkLblComponentAdd.Location = new System.Drawing.Point(480, 143);
            this.lkLblComponentAdd.Name = "lkLblComponentAdd";
            this.lkLblComponentAdd.Size = new System.Drawing.Size(102, 16);
            this.lkLblComponentAdd.TabIndex = 11;
            this.lkLblComponentAdd.TabStop = true;
            this.lkLblComponentAdd.Text = "add component";
            this.lkLblComponentAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LkLblComponentAdd_LinkClicked);
            // 
            // lkLblComponentRemove
            // 
            this.lkLblComponentRemove.AutoSize = true;
            this.lkLblComponentRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkLblComponentRemove.Location = new System.Drawing.Point(480, 143);
            this.lkLblComponentRemove.Name = "lkLblComponentRemove";
            this.lkLblComponentRemove.Size = new System.Drawing.Size(118, 16);
            this.lkLblComponentRemove.TabIndex = 12;
            this.lkLblComponentRemove.TabStop = true;
            this.lkLblComponentRemove.Text = "remove component";
            this.lkLblComponentRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LkLblComponentRemove_LinkClicked);
            // 
            // labeladdComponents
            // 
            this.labeladdComponents.AutoSize = true;
            this.labeladdComponents.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labeladdComponents.Location = new System.Drawing.Point(10, 172);
            this.labeladdComponents.Name = "labeladdComponents";
            this.labeladdComponents.Size = new System.Drawing.Size(420, 14);
            this.labeladdComponents.TabIndex = 13;
            this.labeladdComponents.Text = "Add each ion of the titrant with its stoichiometry; the titrant must be charge neutral.";
            // 
            // lblFormulaOfTitrant
            // 
            this.lblFormulaOfTitrant.AutoSize = true;
            this.lblFormulaOfTitrant.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormulaOfTitrant.Location = new System.Drawing.Point(10, 200);
            this.lblFormulaOfTitrant.Name = "lblFormulaOfTitrant";
            this.lblFormulaOfTitrant.Size = new System.Drawing.Size(330, 16);
            this.lblFormulaOfTitrant.TabIndex = 14;
            this.lblFormulaOfTitrant.Text = "Formula of Titrant:   no components entered yet";
            // 
            // lblContainerSpecifications
            // 
            this.lblContainerSpecifications.AutoSize = true;
            this.lblContainerSpecifications.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContainerSpecifications.Location = new System.Drawing.Point(400, 8);
            this.lblContainerSpecifications.Name = "lblContainerSpecifications";
            this.lblContainerSpecifications.Size = new System.Drawing.Size(178, 16);
            this.lblContainerSpecifications.TabIndex = 15;
            this.lblContainerSpecifications.Text = "Container Specifications";
            // 
            // panelContainerSpecifications
            // 
            this.panelContainerSpecifications.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContainerSpecifications.Controls.Add(this.lblContainerInitialVolume);
            this.panelContainerSpecifications.Controls.Add(this.txtBxContainerInitialVolume);
            this.panelContainerSpecifications.Controls.Add(this.cmbBxContainerInitialVolume);
            this.panelContainerSpecifications.Controls.Add(this.panel2);
            this.panelContainerSpecifications.Controls.Add(this.label1);
            this.panelContainerSpecifications.Controls.Add(this.txtBxTitrantMaxVolume);
            this.panelContainerSpecifications.Controls.Add(this.lblTitrantMaxVolumeUnit);
            this.panelContainerSpecifications.Location = new System.Drawing.Point(400, 30);
            this.panelContainerSpecifications.Name = "panelContainerSpecifications";
            this.panelContainerSpecifications.Size = new System.Drawing.Size(305, 100);
            this.panelContainerSpecifications.TabIndex = 16;
            // 
            // lblContainerInitialVolume
            // 
            this.lblContainerInitialVolume.AutoSize = true;
            this.lblContainerInitialVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContainerInitialVolume.Location = new System.Drawing.Point(5, 8);
            this.lblContainerInitialVolume.Name = "lblContainerInitialVolume";
            this.lblContainerInitialVolume.Size = new System.Drawing.Size(95, 16);
            this.lblContainerInitialVolume.TabIndex = 0;
            this.lblContainerInitialVolume.Text = "Initial volume:";
            // 
            // txtBxContainerInitialVolume
            // 
            this.txtBxContainerInitialVolume.BackColor = System.Drawing.Color.White;
            this.txtBxContainerInitialVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxContainerInitialVolume.Location = new System.Drawing.Point(150, 5);
            this.txtBxContainerInitialVolume.Name = "txtBxContainerInitialVolume";
            this.txtBxContainerInitialVolume.Size = new System.Drawing.Size(80, 22);
            this.txtBxContainerInitialVolume.TabIndex = 1;
            this.txtBxContainerInitialVolume.Enter += new System.EventHandler(this.TxtBxContainerInitialVolume_Enter);
            this.txtBxContainerInitialVolume.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Goto_Nextby);
            this.txtBxContainerInitialVolume.Leave += new System.EventHandler(this.TxtBxContainerInitialVolume_Leave);
            // 
            // cmbBxContainerInitialVolume
            // 
            this.cmbBxContainerInitialVolume.BackColor = System.Drawing.Color.White;
            this.cmbBxContainerInitialVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxContainerInitialVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxContainerInitialVolume.FormattingEnabled = true;
            this.cmbBxContainerInitialVolume.Items.AddRange(new object[] {
            "mL",
            "L",
            "m³"});
            this.cmbBxContainerInitialVolume.Location = new System.Drawing.Point(236, 4);
            this.cmbBxContainerInitialVolume.Name = "cmbBxContainerInitialVolume";
            this.cmbBxContainerInitialVolume.Size = new System.Drawing.Size(60, 24);
            this.cmbBxContainerInitialVolume.TabIndex = 2;
            this.cmbBxContainerInitialVolume.SelectedIndexChanged += new System.EventHandler(this.CmbBxContainerInitialVolume_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdBtnTitrationVolumeFixed);
            this.panel2.Controls.Add(this.rdBtnTitrationVolumeIncreases);
            this.panel2.Location = new System.Drawing.Point(3, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(295, 28);
            this.panel2.TabIndex = 3;
            // 
            // rdBtnTitrationVolumeFixed
            // 
            this.rdBtnTitrationVolumeFixed.AutoSize = true;
            this.rdBtnTitrationVolumeFixed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnTitrationVolumeFixed.Location = new System.Drawing.Point(3, 4);
            this.rdBtnTitrationVolumeFixed.Name = "rdBtnTitrationVolumeFixed";
            this.rdBtnTitrationVolumeFixed.Size = new System.Drawing.Size(110, 20);
            this.rdBtnTitrationVolumeFixed.TabIndex = 0;
            this.rdBtnTitrationVolumeFixed.Text = "Fixed volume";
            this.rdBtnTitrationVolumeFixed.UseVisualStyleBackColor = true;
            this.rdBtnTitrationVolumeFixed.CheckedChanged += new System.EventHandler(this.RdBtnTitrationVolumeFixed_CheckedChanged);
            // 
            // rdBtnTitrationVolumeIncreases
            // 
            this.rdBtnTitrationVolumeIncreases.AutoSize = true;
            this.rdBtnTitrationVolumeIncreases.Checked = true;
            this.rdBtnTitrationVolumeIncreases.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdBtnTitrationVolumeIncreases.Location = new System.Drawing.Point(125, 4);
            this.rdBtnTitrationVolumeIncreases.Name = "rdBtnTitrationVolumeIncreases";
            this.rdBtnTitrationVolumeIncreases.Size = new System.Drawing.Size(150, 20);
            this.rdBtnTitrationVolumeIncreases.TabIndex = 1;
            this.rdBtnTitrationVolumeIncreases.TabStop = true;
            this.rdBtnTitrationVolumeIncreases.Text = "Volume increases";
            this.rdBtnTitrationVolumeIncreases.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Max. titrant volume:";
            // 
            // txtBxTitrantMaxVolume
            // 
            this.txtBxTitrantMaxVolume.BackColor = System.Drawing.Color.White;
            this.txtBxTitrantMaxVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxTitrantMaxVolume.Location = new System.Drawing.Point(150, 65);
            this.txtBxTitrantMaxVolume.Name = "txtBxTitrantMaxVolume";
            this.txtBxTitrantMaxVolume.Size = new System.Drawing.Size(80, 22);
            this.txtBxTitrantMaxVolume.TabIndex = 5;
            this.txtBxTitrantMaxVolume.Text = "0";
            this.txtBxTitrantMaxVolume.Enter += new System.EventHandler(this.TxtBxTitrantMaxVolume_Enter);
            this.txtBxTitrantMaxVolume.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Goto_Nextby);
            this.txtBxTitrantMaxVolume.Leave += new System.EventHandler(this.TxtBxTitrantMaxVolume_Leave);
            // 
            // lblTitrantMaxVolumeUnit
            // 
            this.lblTitrantMaxVolumeUnit.AutoSize = true;
            this.lblTitrantMaxVolumeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitrantMaxVolumeUnit.Location = new System.Drawing.Point(236, 68);
            this.lblTitrantMaxVolumeUnit.Name = "lblTitrantMaxVolumeUnit";
            this.lblTitrantMaxVolumeUnit.Size = new System.Drawing.Size(25, 16);
            this.lblTitrantMaxVolumeUnit.TabIndex = 6;
            this.lblTitrantMaxVolumeUnit.Text = "mL";
            // 
            // btnADDAutoTitrate
            // 
            this.btnADDAutoTitrate.AutoSize = true;
            this.btnADDAutoTitrate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnADDAutoTitrate.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnADDAutoTitrate.FlatAppearance.BorderSize = 2;
            this.btnADDAutoTitrate.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnADDAutoTitrate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnADDAutoTitrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnADDAutoTitrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnADDAutoTitrate.Location = new System.Drawing.Point(10, 245);
            this.btnADDAutoTitrate.Name = "btnADDAutoTitrate";
            this.btnADDAutoTitrate.Size = new System.Drawing.Size(240, 45);
            this.btnADDAutoTitrate.TabIndex = 17;
            this.btnADDAutoTitrate.TabStop = false;
            this.btnADDAutoTitrate.Text = "ADD:\r\nturn Auto-Titrate on";
            this.btnADDAutoTitrate.UseVisualStyleBackColor = false;
            this.btnADDAutoTitrate.Click += new System.EventHandler(this.BtnADDAutoTitrate_Click);
            // 
            // btnCANCELAutoTitrate
            // 
            this.btnCANCELAutoTitrate.AutoSize = true;
            this.btnCANCELAutoTitrate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnCANCELAutoTitrate.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnCANCELAutoTitrate.FlatAppearance.BorderSize = 2;
            this.btnCANCELAutoTitrate.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCANCELAutoTitrate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnCANCELAutoTitrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCANCELAutoTitrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCANCELAutoTitrate.Location = new System.Drawing.Point(270, 245);
            this.btnCANCELAutoTitrate.Name = "btnCANCELAutoTitrate";
            this.btnCANCELAutoTitrate.Size = new System.Drawing.Size(240, 45);
            this.btnCANCELAutoTitrate.TabIndex = 18;
            this.btnCANCELAutoTitrate.TabStop = false;
            this.btnCANCELAutoTitrate.Text = "CANCEL:\r\nturn Auto-Titrate off";
            this.btnCANCELAutoTitrate.UseVisualStyleBackColor = false;
            this.btnCANCELAutoTitrate.Click += new System.EventHandler(this.BtnCANCELAutoTitrate_Click);
            // 
            // nmbOfIonsText
            // 
            this.nmbOfIonsText.AutoSize = true;
            this.nmbOfIonsText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmbOfIonsText.Location = new System.Drawing.Point(10, 10);
            this.nmbOfIonsText.Name = "nmbOfIonsText";
            this.nmbOfIonsText.Size = new System.Drawing.Size(166, 16);
            this.nmbOfIonsText.TabIndex = 1;
            this.nmbOfIonsText.Text = "Number of ions present = 0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Concentration Units =";
            // 
            // cmbBxConcUnits
            // 
            this.cmbBxConcUnits.BackColor = System.Drawing.Color.White;
            this.cmbBxConcUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxConcUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxConcUnits.FormattingEnabled = true;
            this.cmbBxConcUnits.Items.AddRange(new object[] {
            "mol/L",
            "mmol/L",
            "μmol/L"});
            this.cmbBxConcUnits.Location = new System.Drawing.Point(155, 41);
            this.cmbBxConcUnits.Name = "cmbBxConcUnits";
            this.cmbBxConcUnits.Size = new System.Drawing.Size(100, 24);
            this.cmbBxConcUnits.TabIndex = 3;
            this.cmbBxConcUnits.SelectedIndexChanged += new System.EventHandler(this.CmbBxConcUnits_SelectedIndexChanged);
            // 
            // lblTemperature
            // 
            this.lblTemperature.AutoSize = true;
            this.lblTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemperature.Location = new System.Drawing.Point(10, 76);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(130, 16);
            this.lblTemperature.TabIndex = 4;
            this.lblTemperature.Text = "Temperature (°C) =";
            // 
            // txtbxTemperature
            // 
            this.txtbxTemperature.BackColor = System.Drawing.Color.White;
            this.txtbxTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbxTemperature.Location = new System.Drawing.Point(155, 73);
            this.txtbxTemperature.Name = "txtbxTemperature";
            this.txtbxTemperature.Size = new System.Drawing.Size(100, 22);
            this.txtbxTemperature.TabIndex = 5;
            this.toolTip1.SetToolTip(this.txtbxTemperature, "0 to 100 °C.");
            this.txtbxTemperature.Enter += new System.EventHandler(this.TxtbxTemperature_Enter);
            this.txtbxTemperature.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Goto_Nextby);
            this.txtbxTemperature.Leave += new System.EventHandler(this.TxtbxTemperature_Leave);
            // 
            // ckbxH2CO3
            // 
            this.ckbxH2CO3.AutoSize = true;
            this.ckbxH2CO3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbxH2CO3.Location = new System.Drawing.Point(270, 75);
            this.ckbxH2CO3.Name = "ckbxH2CO3";
            this.ckbxH2CO3.Size = new System.Drawing.Size(135, 20);
            this.ckbxH2CO3.TabIndex = 6;
            this.ckbxH2CO3.Text = "Display H2CO3*";
            this.toolTip1.SetToolTip(this.ckbxH2CO3, "H2CO3* = CO2(aq) + H2CO3");
            this.ckbxH2CO3.UseVisualStyleBackColor = true;
            // 
            // panelIonicStrength
            // 
            this.panelIonicStrength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIonicStrength.Controls.Add(this.labelIonicStrength);
            this.panelIonicStrength.Controls.Add(this.radiobtnCalculateIonicStr);
            this.panelIonicStrength.Controls.Add(this.radiobtnUseFixedIonicStr);
            this.panelIonicStrength.Controls.Add(this.txtBxIonicStrengthValue);
            this.panelIonicStrength.Controls.Add(this.labelIonicStrengthUnit);
            this.panelIonicStrength.Controls.Add(this.labelActivityCoefInfo);
            this.panelIonicStrength.Location = new System.Drawing.Point(400, 8);
            this.panelIonicStrength.Name = "panelIonicStrength";
            this.panelIonicStrength.Size = new System.Drawing.Size(290, 88);
            this.panelIonicStrength.TabIndex = 7;
            // 
            // labelIonicStrength
            // 
            this.labelIonicStrength.AutoSize = true;
            this.labelIonicStrength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIonicStrength.Location = new System.Drawing.Point(3, 3);
            this.labelIonicStrength.Name = "labelIonicStrength";
            this.labelIonicStrength.Size = new System.Drawing.Size(110, 16);
            this.labelIonicStrength.TabIndex = 0;
            this.labelIonicStrength.Text = "Ionic Strength:";
            // 
            // radiobtnCalculateIonicStr
            // 
            this.radiobtnCalculateIonicStr.AutoSize = true;
            this.radiobtnCalculateIonicStr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiobtnCalculateIonicStr.Location = new System.Drawing.Point(6, 24);
            this.radiobtnCalculateIonicStr.Name = "radiobtnCalculateIonicStr";
            this.radiobtnCalculateIonicStr.Size = new System.Drawing.Size(90, 20);
            this.radiobtnCalculateIonicStr.TabIndex = 1;
            this.radiobtnCalculateIonicStr.Text = "Calculated";
            this.radiobtnCalculateIonicStr.UseVisualStyleBackColor = true;
            // 
            // radiobtnUseFixedIonicStr
            // 
            this.radiobtnUseFixedIonicStr.AutoSize = true;
            this.radiobtnUseFixedIonicStr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiobtnUseFixedIonicStr.Location = new System.Drawing.Point(6, 48);
            this.radiobtnUseFixedIonicStr.Name = "radiobtnUseFixedIonicStr";
            this.radiobtnUseFixedIonicStr.Size = new System.Drawing.Size(80, 20);
            this.radiobtnUseFixedIonicStr.TabIndex = 2;
            this.radiobtnUseFixedIonicStr.Text = "Fixed at";
            this.radiobtnUseFixedIonicStr.UseVisualStyleBackColor = true;
            // 
            // txtBxIonicStrengthValue
            // 
            this.txtBxIonicStrengthValue.BackColor = System.Drawing.Color.White;
            this.txtBxIonicStrengthValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxIonicStrengthValue.Location = new System.Drawing.Point(95, 47);
            this.txtBxIonicStrengthValue.Name = "txtBxIonicStrengthValue";
            this.txtBxIonicStrengthValue.Size = new System.Drawing.Size(100, 22);
            this.txtBxIonicStrengthValue.TabIndex = 3;
            this.txtBxIonicStrengthValue.Text = "0";
            this.txtBxIonicStrengthValue.Enter += new System.EventHandler(this.TxtBxIonicStrengthValue_Enter);
            this.txtBxIonicStrengthValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Goto_Nextby);
            this.txtBxIonicStrengthValue.Leave += new System.EventHandler(this.TxtBxIonicStrengthValue_Leave);
            // 
            // labelIonicStrengthUnit
            // 
            this.labelIonicStrengthUnit.AutoSize = true;
            this.labelIonicStrengthUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIonicStrengthUnit.Location = new System.Drawing.Point(200, 50);
            this.labelIonicStrengthUnit.Name = "labelIonicStrengthUnit";
            this.labelIonicStrengthUnit.Size = new System.Drawing.Size(50, 16);
            this.labelIonicStrengthUnit.TabIndex = 4;
            this.labelIonicStrengthUnit.Text = "mmol/L";
            // 
            // labelActivityCoefInfo
            // 
            this.labelActivityCoefInfo.AutoSize = true;
            this.labelActivityCoefInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelActivityCoefInfo.Location = new System.Drawing.Point(130, 5);
            this.labelActivityCoefInfo.Name = "labelActivityCoefInfo";
            this.labelActivityCoefInfo.Size = new System.Drawing.Size(140, 14);
            this.labelActivityCoefInfo.TabIndex = 5;
            this.labelActivityCoefInfo.TabStop = true;
            this.labelActivityCoefInfo.Text = "activity coefficients (f)";
            this.labelActivityCoefInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LabelActivityCoefInfo_LinkClicked);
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
            this.btnDone.Location = new System.Drawing.Point(705, 8);
            this.btnDone.Margin = new System.Windows.Forms.Padding(2);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(220, 50);
            this.btnDone.TabIndex = 8;
            this.btnDone.TabStop = false;
            this.btnDone.Text = "DONE:\r\nuse these values + exit";
            this.btnDone.UseVisualStyleBackColor = false;
            this.btnDone.Click += new System.EventHandler(this.BtnDone_Click);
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
            this.btnCancel.Location = new System.Drawing.Point(940, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 20, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(220, 50);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "(X) CANCEL:\r\nignore edits made + exit";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // lblAutoTitrateStatus
            // 
            this.lblAutoTitrateStatus.AutoSize = true;
            this.lblAutoTitrateStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoTitrateStatus.Location = new System.Drawing.Point(705, 72);
            this.lblAutoTitrateStatus.Name = "lblAutoTitrateStatus";
            this.lblAutoTitrateStatus.Size = new System.Drawing.Size(125, 16);
            this.lblAutoTitrateStatus.TabIndex = 10;
            this.lblAutoTitrateStatus.Text = "Auto-Titrate is OFF";
            // 
            // btnEditAutoTitrate
            // 
            this.btnEditAutoTitrate.AutoSize = true;
            this.btnEditAutoTitrate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnEditAutoTitrate.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnEditAutoTitrate.FlatAppearance.BorderSize = 2;
            this.btnEditAutoTitrate.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnEditAutoTitrate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnEditAutoTitrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditAutoTitrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditAutoTitrate.Location = new System.Drawing.Point(940, 65);
            this.btnEditAutoTitrate.Margin = new System.Windows.Forms.Padding(2, 2, 20, 2);
            this.btnEditAutoTitrate.Name = "btnEditAutoTitrate";
            this.btnEditAutoTitrate.Size = new System.Drawing.Size(220, 30);
            this.btnEditAutoTitrate.TabIndex = 11;
            this.btnEditAutoTitrate.TabStop = false;
            this.btnEditAutoTitrate.Text = "Edit Auto-Titrate";
            this.btnEditAutoTitrate.UseVisualStyleBackColor = false;
            this.btnEditAutoTitrate.Click += new System.EventHandler(this.BtnEditAutoTitrate_Click);
            // 
            // dataGridIonsConcPresent
            // 
            this.dataGridIonsConcPresent.AllowUserToAddRows = false;
            this.dataGridIonsConcPresent.AllowUserToDeleteRows = false;
            this.dataGridIonsConcPresent.AllowUserToResizeRows = false;
            this.dataGridIonsConcPresent.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(215)))));
            this.dataGridIonsConcPresent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridIonsConcPresent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridIonsConcPresent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridIonsConcPresent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column5,
            this.Column2,
            this.Column3});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridIonsConcPresent.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridIonsConcPresent.Location = new System.Drawing.Point(10, 125);
            this.dataGridIonsConcPresent.Margin = new System.Windows.Forms.Padding(3, 3, 10, 10);
            this.dataGridIonsConcPresent.MultiSelect = false;
            this.dataGridIonsConcPresent.Name = "dataGridIonsConcPresent";
            this.dataGridIonsConcPresent.RowHeadersVisible = false;
            this.dataGridIonsConcPresent.Size = new System.Drawing.Size(420, 255);
            this.dataGridIonsConcPresent.TabIndex = 12;
            this.dataGridIonsConcPresent.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridIonsConcPresent_CellContentClick);
            this.dataGridIonsConcPresent.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridIonsConcPresent_CellEnter);
            this.dataGridIonsConcPresent.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridIonsConcPresent_CellLeave);
            this.dataGridIonsConcPresent.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridIonsConcPresent_CellMouseEnter);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Ion";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 100;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Native Conc.";
            this.Column5.Name = "Column5";
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.ToolTipText = "Concentration of the ion in the sample as taken.";
            this.Column5.Width = 110;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Added Conc.";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.ToolTipText = "Concentration added to the sample, or f(pH) when given by a pH table.";
            this.Column2.Width = 110;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.HeaderText = "f(pH)";
            this.Column3.Name = "Column3";
            this.Column3.ToolTipText = "Check to enter the added concentration as a function of pH.";
            // 
            // lblCommentonElectroneutrality
            // 
            this.lblCommentonElectroneutrality.AutoSize = true;
            this.lblCommentonElectroneutrality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommentonElectroneutrality.Location = new System.Drawing.Point(10, 388);
            this.lblCommentonElectroneutrality.Name = "lblCommentonElectroneutrality";
            this.lblCommentonElectroneutrality.Size = new System.Drawing.Size(400, 14);
            this.lblCommentonElectroneutrality.TabIndex = 13;
            this.lblCommentonElectroneutrality.Text = "H(+) or OH(-) is added automatically to keep the solution electroneutral.";
            // 
            // lblIonID
            // 
            this.lblIonID.AutoSize = true;
            this.lblIonID.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIonID.ForeColor = System.Drawing.Color.Maroon;
            this.lblIonID.Location = new System.Drawing.Point(445, 102);
            this.lblIonID.Margin = new System.Windows.Forms.Padding(3);
            this.lblIonID.Name = "lblIonID";
            this.lblIonID.Size = new System.Drawing.Size(228, 18);
            this.lblIonID.TabIndex = 14;
            this.lblIonID.Text = "f(pH): Enter pH and total concentration values";
            // 
            // dataGridIonsConc_fpH
            // 
            this.dataGridIonsConc_fpH.AllowUserToResizeRows = false;
            this.dataGridIonsConc_fpH.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(215)))));
            this.dataGridIonsConc_fpH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridIonsConc_fpH.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridIonsConc_fpH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridIonsConc_fpH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.Column4});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridIonsConc_fpH.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridIonsConc_fpH.Location = new System.Drawing.Point(445, 125);
            this.dataGridIonsConc_fpH.Margin = new System.Windows.Forms.Padding(3, 3, 10, 10);
            this.dataGridIonsConc_fpH.Name = "dataGridIonsConc_fpH";
            this.dataGridIonsConc_fpH.RowHeadersVisible = false;
            this.dataGridIonsConc_fpH.Size = new System.Drawing.Size(300, 255);
            this.dataGridIonsConc_fpH.TabIndex = 15;
            this.dataGridIonsConc_fpH.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridIonsConc_fpH_CellEnter);
            this.dataGridIonsConc_fpH.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridIonsConc_fpH_CellLeave);
            this.dataGridIonsConc_fpH.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridIonsConc_fpH_CellMouseEnter);
            this.dataGridIonsConc_fpH.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataGridIonsConc_fpH_RowsAdded);
            this.dataGridIonsConc_fpH.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DataGridIonsConc_fpH_KeyUp);
            this.dataGridIonsConc_fpH.Leave += new System.EventHandler(this.DataGridIonsConc_fpH_Leave);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "#";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 35;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "pH";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.HeaderText = "Concentration";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnInsertRow
            // 
            this.btnInsertRow.AutoSize = true;
            this.btnInsertRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnInsertRow.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnInsertRow.FlatAppearance.BorderSize = 2;
            this.btnInsertRow.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnInsertRow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnInsertRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInsertRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInsertRow.Location = new System.Drawing.Point(760, 219);
            this.btnInsertRow.Margin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.btnInsertRow.Name = "btnInsertRow";
            this.btnInsertRow.Size = new System.Drawing.Size(185, 30);
            this.btnInsertRow.TabIndex = 16;
            this.btnInsertRow.TabStop = false;
            this.btnInsertRow.Text = "Insert Data Row";
            this.btnInsertRow.UseVisualStyleBackColor = false;
            this.btnInsertRow.Click += new System.EventHandler(this.BtnInsertRow_Click);
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.AutoSize = true;
            this.btnDeleteRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnDeleteRow.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDeleteRow.FlatAppearance.BorderSize = 2;
            this.btnDeleteRow.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnDeleteRow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnDeleteRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteRow.Location = new System.Drawing.Point(760, 266);
            this.btnDeleteRow.Margin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Size = new System.Drawing.Size(185, 30);
            this.btnDeleteRow.TabIndex = 17;
            this.btnDeleteRow.TabStop = false;
            this.btnDeleteRow.Text = "Delete Data Row";
            this.btnDeleteRow.UseVisualStyleBackColor = false;
            this.btnDeleteRow.Click += new System.EventHandler(this.BtnDeleteRow_Click);
            // 
            // btnClearGrid
            // 
            this.btnClearGrid.AutoSize = true;
            this.btnClearGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnClearGrid.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClearGrid.FlatAppearance.BorderSize = 2;
            this.btnClearGrid.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnClearGrid.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnClearGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearGrid.Location = new System.Drawing.Point(760, 313);
            this.btnClearGrid.Margin = new System.Windows.Forms.Padding(10, 2, 2, 10);
            this.btnClearGrid.Name = "btnClearGrid";
            this.btnClearGrid.Size = new System.Drawing.Size(185, 30);
            this.btnClearGrid.TabIndex = 18;
            this.btnClearGrid.TabStop = false;
            this.btnClearGrid.Text = "Clear All Data";
            this.btnClearGrid.UseVisualStyleBackColor = false;
            this.btnClearGrid.Click += new System.EventHandler(this.BtnClearGrid_Click);
            // 
            // btnSortData
            // 
            this.btnSortData.AutoSize = true;
            this.btnSortData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnSortData.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSortData.FlatAppearance.BorderSize = 2;
            this.btnSortData.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSortData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnSortData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSortData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSortData.Location = new System.Drawing.Point(965, 219);
            this.btnSortData.Margin = new System.Windows.Forms.Padding(2, 2, 20, 2);
            this.btnSortData.Name = "btnSortData";
            this.btnSortData.Size = new System.Drawing.Size(125, 30);
            this.btnSortData.TabIndex = 19;
            this.btnSortData.TabStop = false;
            this.btnSortData.Text = "Sort Data";
            this.btnSortData.UseVisualStyleBackColor = false;
            this.btnSortData.Click += new System.EventHandler(this.BtnSortData_Click);
            // 
            // chkBxShowpHonXaxis
            // 
            this.chkBxShowpHonXaxis.AutoSize = true;
            this.chkBxShowpHonXaxis.Location = new System.Drawing.Point(965, 322);
            this.chkBxShowpHonXaxis.Margin = new System.Windows.Forms.Padding(3, 3, 20, 10);
            this.chkBxShowpHonXaxis.Name = "chkBxShowpHonXaxis";
            this.chkBxShowpHonXaxis.Size = new System.Drawing.Size(117, 17);
            this.chkBxShowpHonXaxis.TabIndex = 20;
            this.chkBxShowpHonXaxis.Text = "Show pH on x-axis.";
            this.chkBxShowpHonXaxis.UseVisualStyleBackColor = true;
            this.chkBxShowpHonXaxis.CheckedChanged += new System.EventHandler(this.ChkBxShowpHonXaxis_CheckedChanged);
            // 
            // lblShortComment
            // 
            this.lblShortComment.AutoSize = true;
            this.lblShortComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShortComment.Location = new System.Drawing.Point(757, 125);
            this.lblShortComment.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.lblShortComment.Name = "lblShortComment";
            this.lblShortComment.Size = new System.Drawing.Size(96, 16);
            this.lblShortComment.TabIndex = 21;
            this.lblShortComment.Text = "Brief comment:";
            // 
            // txtbxBriefComment
            // 
            this.txtbxBriefComment.BackColor = System.Drawing.Color.White;
            this.txtbxBriefComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbxBriefComment.ForeColor = System.Drawing.Color.Black;
            this.txtbxBriefComment.Location = new System.Drawing.Point(760, 148);
            this.txtbxBriefComment.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.txtbxBriefComment.MaxLength = 60;
            this.txtbxBriefComment.Name = "txtbxBriefComment";
            this.txtbxBriefComment.Size = new System.Drawing.Size(400, 22);
            this.txtbxBriefComment.TabIndex = 22;
            this.toolTip1.SetToolTip(this.txtbxBriefComment, "60 character limit.");
            this.txtbxBriefComment.Enter += new System.EventHandler(this.TxtbxBriefComment_Enter);
            this.txtbxBriefComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Goto_Nextby);
            this.txtbxBriefComment.Leave += new System.EventHandler(this.TxtbxBriefComment_Leave);
            // 
            // panelShowGraph
            // 
            this.panelShowGraph.Controls.Add(this.zedGraphfpH);
            this.panelShowGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelShowGraph.Location = new System.Drawing.Point(0, 420);
            this.panelShowGraph.Name = "panelShowGraph";
            this.panelShowGraph.Size = new System.Drawing.Size(1184, 341);
            this.panelShowGraph.TabIndex = 1;
            // 
            // zedGraphfpH
            // 
            this.zedGraphfpH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphfpH.IsShowPointValues = true;
            this.zedGraphfpH.Location = new System.Drawing.Point(0, 0);
            this.zedGraphfpH.Margin = new System.Windows.Forms.Padding(0);
            this.zedGraphfpH.Name = "zedGraphfpH";
            this.zedGraphfpH.ScrollGrace = 0D;
            this.zedGraphfpH.ScrollMaxX = 0D;
            this.zedGraphfpH.ScrollMaxY = 0D;
            this.zedGraphfpH.ScrollMaxY2 = 0D;
            this.zedGraphfpH.ScrollMinX = 0D;
            this.zedGraphfpH.ScrollMinY = 0D;
            this.zedGraphfpH.ScrollMinY2 = 0D;
            this.zedGraphfpH.Size = new System.Drawing.Size(1184, 341);
            this.zedGraphfpH.TabIndex = 0;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.ForeColor = System.Drawing.Color.Black;
            this.toolTip1.InitialDelay = 300;
            this.toolTip1.ReshowDelay = 300;
            // 
            // ConcOfIonsPresent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(215)))));
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.panelShowGraph);
            this.Controls.Add(this.panelEnterfpHData);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ConcOfIonsPresent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SyroZo --> Initial Conditions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConcOfIonsPresent_FormClosing);
            this.Load += new System.EventHandler(this.ConcOfIonsPresent_Load);
            this.panelEnterfpHData.ResumeLayout(false);
            this.panelEnterfpHData.PerformLayout();
            this.panelEnterTitrationData.ResumeLayout(false);
            this.panelEnterTitrationData.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelContainerSpecifications.ResumeLayout(false);
            this.panelContainerSpecifications.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelIonicStrength.ResumeLayout(false);
            this.panelIonicStrength.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridIonsConcPresent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridIonsConc_fpH)).EndInit();
            this.panelShowGraph.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
