/*
 * Builds the Control Center form's docked panels, group boxes and buttons, and wires their event
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace SyroZo
{
    public partial class ControlCenter
    {
        /// <summary>
        /// Layout stays suspended on each container until all controls are set, then resumes once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ControlCenter));
            this.btnEnterIonsPresent = new System.Windows.Forms.Button();
            this.labelListOfIonsPresent = new System.Windows.Forms.Label();
            this.btnRunModelFitOptimization = new System.Windows.Forms.Button();
            this.btnEnterIonExchangeModel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnEnterIonConcPresent = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBoxSavedDescription = new System.Windows.Forms.GroupBox();
            this.labelFileName = new System.Windows.Forms.Label();
            this.fileNotSavedMemo = new System.Windows.Forms.Label();
            this.labelDirectory = new System.Windows.Forms.Label();
            this.txtboxBy = new System.Windows.Forms.TextBox();
            this.ckbUseDefaultSyroZoDirectory = new System.Windows.Forms.CheckBox();
            this.txtbxSyroZoDirectory = new System.Windows.Forms.TextBox();
            this.labelBy = new System.Windows.Forms.Label();
            this.txtboxDescription = new System.Windows.Forms.TextBox();
            this.txtboxFileName = new System.Windows.Forms.TextBox();
            this.labelOn = new System.Windows.Forms.Label();
            this.txtboxOnDate = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnEnterIonAdsData = new System.Windows.Forms.Button();
            this.toolTip18SecondsDirectory = new System.Windows.Forms.ToolTip(this.components);
            this.btnReviewDatabase = new System.Windows.Forms.Button();
            this.btnRedoxCouples = new System.Windows.Forms.Button();
            this.btnGasPhases = new System.Windows.Forms.Button();
            this.btnSolidPhases = new System.Windows.Forms.Button();
            this.groupBoxSummaryBottom = new System.Windows.Forms.GroupBox();
            this.lblFileSummaryRight = new System.Windows.Forms.Label();
            this.lblFileSummaryLeft = new System.Windows.Forms.Label();
            this.grpBxcontrolcenterbuttons = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelbottom = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.linkLabelAddSetFromFile = new System.Windows.Forms.LinkLabel();
            this.labelTotalNumberOfSets = new System.Windows.Forms.Label();
            this.lblShortCommentOnSet = new System.Windows.Forms.Label();
            this.txtbxBriefCommentOnSet = new System.Windows.Forms.TextBox();
            this.linkLabelAddSetBlank = new System.Windows.Forms.LinkLabel();
            this.linkLabelRemoveSet = new System.Windows.Forms.LinkLabel();
            this.linkLabelAddSet = new System.Windows.Forms.LinkLabel();
            this.labelSet = new System.Windows.Forms.Label();
            this.numericSetUpDown = new System.Windows.Forms.NumericUpDown();
            this.paneltop = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAddSpecialDefinitions = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTipModifiedFileMemo = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxSavedDescription.SuspendLayout();
            this.groupBoxSummaryBottom.SuspendLayout();
            this.grpBxcontrolcenterbuttons.SuspendLayout();
            this.panelbottom.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericSetUpDown)).BeginInit();
            this.paneltop.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEnterIonsPresent
            // 
            this.btnEnterIonsPresent.AutoSize = true;
            this.btnEnterIonsPresent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnEnterIonsPresent.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnEnterIonsPresent.FlatAppearance.BorderSize = 2;
            this.btnEnterIonsPresent.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnEnterIonsPresent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnEnterIonsPresent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnterIonsPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnEnterIonsPresent.Location = new System.Drawing.Point(35, 166);
            this.btnEnterIonsPresent.Margin = new System.Windows.Forms.Padding(2);
            this.btnEnterIonsPresent.Name = "btnEnterIonsPresent";
            this.btnEnterIonsPresent.Size = new System.Drawing.Size(296, 50);
            this.btnEnterIonsPresent.TabIndex = 0;
            this.btnEnterIonsPresent.Text = "Enter List of Ions Present";
            this.btnEnterIonsPresent.UseVisualStyleBackColor = false;
            this.btnEnterIonsPresent.Click += new System.EventHandler(this.BtnEnterIonsPresent_Click);
            // 
            // labelListOfIonsPresent
            // 
            this.labelListOfIonsPresent.AutoSize = true;
            this.labelListOfIonsPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelListOfIonsPresent.Location = new System.Drawing.Point(10, 185);
            this.labelListOfIonsPresent.Name = "labelListOfIonsPresent";
            this.labelListOfIonsPresent.Size = new System.Drawing.Size(18, 13);
            this.labelListOfIonsPresent.TabIndex = 273;
            this.labelListOfIonsPresent.Text = "1:";
            // 
            // btnRunModelFitOptimization
            // 
            this.btnRunModelFitOptimization.AutoSize = true;
            this.btnRunModelFitOptimization.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnRunModelFitOptimization.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnRunModelFitOptimization.FlatAppearance.BorderSize = 2;
            this.btnRunModelFitOptimization.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnRunModelFitOptimization.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnRunModelFitOptimization.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRunModelFitOptimization.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnRunModelFitOptimization.ForeColor = System.Drawing.Color.Black;
            this.btnRunModelFitOptimization.Location = new System.Drawing.Point(35, 306);
            this.btnRunModelFitOptimization.Margin = new System.Windows.Forms.Padding(2, 2, 5, 2);
            this.btnRunModelFitOptimization.Name = "btnRunModelFitOptimization";
            this.btnRunModelFitOptimization.Size = new System.Drawing.Size(296, 50);
            this.btnRunModelFitOptimization.TabIndex = 5;
            this.btnRunModelFitOptimization.Text = "Run Model Fit Optimization";
            this.btnRunModelFitOptimization.UseVisualStyleBackColor = false;
            this.btnRunModelFitOptimization.Click += new System.EventHandler(this.BtnRunModelFitOptimization_Click);
            // 
            // btnEnterIonExchangeModel
            // 
            this.btnEnterIonExchangeModel.AutoSize = true;
            this.btnEnterIonExchangeModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnEnterIonExchangeModel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnEnterIonExchangeModel.FlatAppearance.BorderSize = 2;
            this.btnEnterIonExchangeModel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnEnterIonExchangeModel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnEnterIonExchangeModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnterIonExchangeModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnEnterIonExchangeModel.Location = new System.Drawing.Point(205, 306);
            this.btnEnterIonExchangeModel.Margin = new System.Windows.Forms.Padding(2);
            this.btnEnterIonExchangeModel.Name = "btnEnterIonExchangeModel";
            this.btnEnterIonExchangeModel.Size = new System.Drawing.Size(180, 50);
            this.btnEnterIonExchangeModel.TabIndex = 4;
            this.btnEnterIonExchangeModel.Text = "Add Ion-Exchange\r\nModel";
            this.btnEnterIonExchangeModel.UseVisualStyleBackColor = false;
            this.btnEnterIonExchangeModel.Click += new System.EventHandler(this.BtnEnterIonExchangeModel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(10, 255);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 281;
            this.label2.Text = "2:";
            // 
            // btnEnterIonConcPresent
            // 
            this.btnEnterIonConcPresent.AutoSize = true;
            this.btnEnterIonConcPresent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnEnterIonConcPresent.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnEnterIonConcPresent.FlatAppearance.BorderSize = 2;
            this.btnEnterIonConcPresent.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnEnterIonConcPresent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnEnterIonConcPresent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnterIonConcPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnEnterIonConcPresent.Location = new System.Drawing.Point(35, 236);
            this.btnEnterIonConcPresent.Margin = new System.Windows.Forms.Padding(2);
            this.btnEnterIonConcPresent.Name = "btnEnterIonConcPresent";
            this.btnEnterIonConcPresent.Size = new System.Drawing.Size(296, 50);
            this.btnEnterIonConcPresent.TabIndex = 2;
            this.btnEnterIonConcPresent.Text = "Enter Initial Conditions";
            this.btnEnterIonConcPresent.UseVisualStyleBackColor = false;
            this.btnEnterIonConcPresent.Click += new System.EventHandler(this.BtnEnterIonConcPresent_Click);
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
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(81, 306);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(158, 50);
            this.btnClose.TabIndex = 202;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSave.FlatAppearance.BorderSize = 2;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnSave.Location = new System.Drawing.Point(81, 217);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(158, 50);
            this.btnSave.TabIndex = 201;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // groupBoxSavedDescription
            // 
            this.groupBoxSavedDescription.AutoSize = true;
            this.groupBoxSavedDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.groupBoxSavedDescription.Controls.Add(this.labelFileName);
            this.groupBoxSavedDescription.Controls.Add(this.fileNotSavedMemo);
            this.groupBoxSavedDescription.Controls.Add(this.labelDirectory);
            this.groupBoxSavedDescription.Controls.Add(this.txtboxBy);
            this.groupBoxSavedDescription.Controls.Add(this.ckbUseDefaultSyroZoDirectory);
            this.groupBoxSavedDescription.Controls.Add(this.txtbxSyroZoDirectory);
            this.groupBoxSavedDescription.Controls.Add(this.labelBy);
            this.groupBoxSavedDescription.Controls.Add(this.txtboxDescription);
            this.groupBoxSavedDescription.Controls.Add(this.btnClose);
            this.groupBoxSavedDescription.Controls.Add(this.txtboxFileName);
            this.groupBoxSavedDescription.Controls.Add(this.labelOn);
            this.groupBoxSavedDescription.Controls.Add(this.btnSave);
            this.groupBoxSavedDescription.Controls.Add(this.txtboxOnDate);
            this.groupBoxSavedDescription.Controls.Add(this.labelDescription);
            this.groupBoxSavedDescription.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBoxSavedDescription.Location = new System.Drawing.Point(829, 0);
            this.groupBoxSavedDescription.MinimumSize = new System.Drawing.Size(340, 0);
            this.groupBoxSavedDescription.Name = "groupBoxSavedDescription";
            this.groupBoxSavedDescription.Size = new System.Drawing.Size(340, 374);
            this.groupBoxSavedDescription.TabIndex = 50;
            this.groupBoxSavedDescription.TabStop = false;
            this.groupBoxSavedDescription.Text = "SyroZo File Information: ";
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Location = new System.Drawing.Point(10, 23);
            this.labelFileName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(57, 13);
            this.labelFileName.TabIndex = 296;
            this.labelFileName.Text = "File Name:";
            // 
            // fileNotSavedMemo
            // 
            this.fileNotSavedMemo.AutoSize = true;
            this.fileNotSavedMemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fileNotSavedMemo.Location = new System.Drawing.Point(78, 278);
            this.fileNotSavedMemo.Name = "fileNotSavedMemo";
            this.fileNotSavedMemo.Size = new System.Drawing.Size(219, 15);
            this.fileNotSavedMemo.TabIndex = 301;
            this.fileNotSavedMemo.Text = "Modified file has not been saved.";
            // 
            // labelDirectory
            // 
            this.labelDirectory.AutoSize = true;
            this.labelDirectory.Location = new System.Drawing.Point(10, 48);
            this.labelDirectory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDirectory.Name = "labelDirectory";
            this.labelDirectory.Size = new System.Drawing.Size(52, 13);
            this.labelDirectory.TabIndex = 297;
            this.labelDirectory.Text = "Directory:";
            // 
            // txtboxBy
            // 
            this.txtboxBy.AllowDrop = true;
            this.txtboxBy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtboxBy.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtboxBy.ForeColor = System.Drawing.Color.Black;
            this.txtboxBy.Location = new System.Drawing.Point(81, 95);
            this.txtboxBy.Margin = new System.Windows.Forms.Padding(2);
            this.txtboxBy.Name = "txtboxBy";
            this.txtboxBy.Size = new System.Drawing.Size(251, 20);
            this.txtboxBy.TabIndex = 105;
            this.txtboxBy.Enter += new System.EventHandler(this.TxtboxBy_Enter);
            this.txtboxBy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_Description);
            this.txtboxBy.Leave += new System.EventHandler(this.TxtboxBy_Leave);
            // 
            // ckbUseDefaultSyroZoDirectory
            // 
            this.ckbUseDefaultSyroZoDirectory.AutoSize = true;
            this.ckbUseDefaultSyroZoDirectory.Location = new System.Drawing.Point(81, 73);
            this.ckbUseDefaultSyroZoDirectory.Name = "ckbUseDefaultSyroZoDirectory";
            this.ckbUseDefaultSyroZoDirectory.Size = new System.Drawing.Size(155, 17);
            this.ckbUseDefaultSyroZoDirectory.TabIndex = 104;
            this.ckbUseDefaultSyroZoDirectory.Text = "Use SyroZo default directory.";
            this.ckbUseDefaultSyroZoDirectory.UseVisualStyleBackColor = true;
            this.ckbUseDefaultSyroZoDirectory.CheckedChanged += new System.EventHandler(this.CkbUseDefaultSyroZoDirectory_CheckedChanged);
            // 
            // txtbxSyroZoDirectory
            // 
            this.txtbxSyroZoDirectory.AllowDrop = true;
            this.txtbxSyroZoDirectory.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtbxSyroZoDirectory.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtbxSyroZoDirectory.ForeColor = System.Drawing.Color.Black;
            this.txtbxSyroZoDirectory.Location = new System.Drawing.Point(81, 45);
            this.txtbxSyroZoDirectory.Margin = new System.Windows.Forms.Padding(2);
            this.txtbxSyroZoDirectory.Name = "txtbxSyroZoDirectory";
            this.txtbxSyroZoDirectory.ReadOnly = true;
            this.txtbxSyroZoDirectory.Size = new System.Drawing.Size(251, 20);
            this.txtbxSyroZoDirectory.TabIndex = 102;
            this.txtbxSyroZoDirectory.TabStop = false;
            this.txtbxSyroZoDirectory.Tag = "";
            this.toolTip18SecondsDirectory.SetToolTip(this.txtbxSyroZoDirectory, "(No directory has been selected.)");
            // 
            // labelBy
            // 
            this.labelBy.AutoSize = true;
            this.labelBy.Location = new System.Drawing.Point(49, 98);
            this.labelBy.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelBy.Name = "labelBy";
            this.labelBy.Size = new System.Drawing.Size(22, 13);
            this.labelBy.TabIndex = 298;
            this.labelBy.Text = "By:";
            // 
            // txtboxDescription
            // 
            this.txtboxDescription.AllowDrop = true;
            this.txtboxDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtboxDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.txtboxDescription.ForeColor = System.Drawing.Color.Black;
            this.txtboxDescription.Location = new System.Drawing.Point(81, 145);
            this.txtboxDescription.Margin = new System.Windows.Forms.Padding(2);
            this.txtboxDescription.Multiline = true;
            this.txtboxDescription.Name = "txtboxDescription";
            this.txtboxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtboxDescription.Size = new System.Drawing.Size(251, 59);
            this.txtboxDescription.TabIndex = 107;
            this.txtboxDescription.Enter += new System.EventHandler(this.TxtboxDescription_Enter);
            this.txtboxDescription.Leave += new System.EventHandler(this.TxtboxDescription_Leave);
            // 
            // txtboxFileName
            // 
            this.txtboxFileName.AllowDrop = true;
            this.txtboxFileName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtboxFileName.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtboxFileName.ForeColor = System.Drawing.Color.Black;
            this.txtboxFileName.Location = new System.Drawing.Point(81, 20);
            this.txtboxFileName.Margin = new System.Windows.Forms.Padding(2, 2, 5, 2);
            this.txtboxFileName.Name = "txtboxFileName";
            this.txtboxFileName.Size = new System.Drawing.Size(251, 20);
            this.txtboxFileName.TabIndex = 101;
            this.txtboxFileName.Enter += new System.EventHandler(this.TxtboxFileName_Enter);
            this.txtboxFileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_By);
            this.txtboxFileName.Leave += new System.EventHandler(this.TxtboxFileName_Leave);
            // 
            // labelOn
            // 
            this.labelOn.AutoSize = true;
            this.labelOn.Location = new System.Drawing.Point(49, 123);
            this.labelOn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelOn.Name = "labelOn";
            this.labelOn.Size = new System.Drawing.Size(24, 13);
            this.labelOn.TabIndex = 299;
            this.labelOn.Text = "On:";
            // 
            // txtboxOnDate
            // 
            this.txtboxOnDate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtboxOnDate.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtboxOnDate.ForeColor = System.Drawing.Color.Black;
            this.txtboxOnDate.Location = new System.Drawing.Point(81, 120);
            this.txtboxOnDate.Margin = new System.Windows.Forms.Padding(2);
            this.txtboxOnDate.Name = "txtboxOnDate";
            this.txtboxOnDate.ReadOnly = true;
            this.txtboxOnDate.Size = new System.Drawing.Size(251, 20);
            this.txtboxOnDate.TabIndex = 106;
            this.txtboxOnDate.TabStop = false;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(10, 148);
            this.labelDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(63, 13);
            this.labelDescription.TabIndex = 300;
            this.labelDescription.Text = "Description:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(10, 325);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 13);
            this.label3.TabIndex = 286;
            this.label3.Text = "3:";
            // 
            // btnEnterIonAdsData
            // 
            this.btnEnterIonAdsData.AutoSize = true;
            this.btnEnterIonAdsData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnEnterIonAdsData.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnEnterIonAdsData.FlatAppearance.BorderSize = 2;
            this.btnEnterIonAdsData.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnEnterIonAdsData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnEnterIonAdsData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnterIonAdsData.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnEnterIonAdsData.Location = new System.Drawing.Point(205, 236);
            this.btnEnterIonAdsData.Margin = new System.Windows.Forms.Padding(5);
            this.btnEnterIonAdsData.Name = "btnEnterIonAdsData";
            this.btnEnterIonAdsData.Size = new System.Drawing.Size(180, 50);
            this.btnEnterIonAdsData.TabIndex = 3;
            this.btnEnterIonAdsData.Text = "Add Ion Adsorption\r\nData";
            this.btnEnterIonAdsData.UseVisualStyleBackColor = false;
            this.btnEnterIonAdsData.Click += new System.EventHandler(this.BtnEnterIonAdsData_Click);
            // 
            // toolTip18SecondsDirectory
            // 
            this.toolTip18SecondsDirectory.AutoPopDelay = 30000;
            this.toolTip18SecondsDirectory.InitialDelay = 300;
            this.toolTip18SecondsDirectory.ReshowDelay = 300;
            // 
            // btnReviewDatabase
            // 
            this.btnReviewDatabase.AutoSize = true;
            this.btnReviewDatabase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnReviewDatabase.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnReviewDatabase.FlatAppearance.BorderSize = 2;
            this.btnReviewDatabase.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnReviewDatabase.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnReviewDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReviewDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnReviewDatabase.Location = new System.Drawing.Point(638, 25);
            this.btnReviewDatabase.Margin = new System.Windows.Forms.Padding(2);
            this.btnReviewDatabase.Name = "btnReviewDatabase";
            this.btnReviewDatabase.Size = new System.Drawing.Size(180, 48);
            this.btnReviewDatabase.TabIndex = 287;
            this.btnReviewDatabase.Text = "Review Database";
            this.btnReviewDatabase.UseVisualStyleBackColor = false;
            this.btnReviewDatabase.Click += new System.EventHandler(this.BtnReviewDatabase_Click);
            // 
            // btnRedoxCouples
            // 
            this.btnRedoxCouples.AutoSize = true;
            this.btnRedoxCouples.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnRedoxCouples.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnRedoxCouples.FlatAppearance.BorderSize = 2;
            this.btnRedoxCouples.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnRedoxCouples.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnRedoxCouples.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRedoxCouples.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnRedoxCouples.Location = new System.Drawing.Point(10, 306);
            this.btnRedoxCouples.Margin = new System.Windows.Forms.Padding(2);
            this.btnRedoxCouples.Name = "btnRedoxCouples";
            this.btnRedoxCouples.Size = new System.Drawing.Size(183, 50);
            this.btnRedoxCouples.TabIndex = 288;
            this.btnRedoxCouples.Text = "Add Redox Couples";
            this.btnRedoxCouples.UseVisualStyleBackColor = false;
            this.btnRedoxCouples.Click += new System.EventHandler(this.BtnRedoxCouples_Click);
            // 
            // btnGasPhases
            // 
            this.btnGasPhases.AutoSize = true;
            this.btnGasPhases.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnGasPhases.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnGasPhases.FlatAppearance.BorderSize = 2;
            this.btnGasPhases.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnGasPhases.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnGasPhases.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGasPhases.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnGasPhases.Location = new System.Drawing.Point(10, 236);
            this.btnGasPhases.Margin = new System.Windows.Forms.Padding(2);
            this.btnGasPhases.Name = "btnGasPhases";
            this.btnGasPhases.Size = new System.Drawing.Size(183, 50);
            this.btnGasPhases.TabIndex = 289;
            this.btnGasPhases.Text = "Add Gases";
            this.btnGasPhases.UseVisualStyleBackColor = false;
            this.btnGasPhases.Click += new System.EventHandler(this.BtnGasPhases_Click);
            // 
            // btnSolidPhases
            // 
            this.btnSolidPhases.AutoSize = true;
            this.btnSolidPhases.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnSolidPhases.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSolidPhases.FlatAppearance.BorderSize = 2;
            this.btnSolidPhases.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSolidPhases.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnSolidPhases.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSolidPhases.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnSolidPhases.Location = new System.Drawing.Point(10, 166);
            this.btnSolidPhases.Margin = new System.Windows.Forms.Padding(2);
            this.btnSolidPhases.Name = "btnSolidPhases";
            this.btnSolidPhases.Size = new System.Drawing.Size(183, 50);
            this.btnSolidPhases.TabIndex = 290;
            this.btnSolidPhases.Text = "Add Solids";
            this.btnSolidPhases.UseVisualStyleBackColor = false;
            this.btnSolidPhases.Click += new System.EventHandler(this.BtnSolidPhases_Click);
            // 
            // groupBoxSummaryBottom
            // 
            this.groupBoxSummaryBottom.AutoSize = true;
            this.groupBoxSummaryBottom.BackColor = System.Drawing.Color.White;
            this.groupBoxSummaryBottom.Controls.Add(this.btnReviewDatabase);
            this.groupBoxSummaryBottom.Controls.Add(this.lblFileSummaryRight);
            this.groupBoxSummaryBottom.Controls.Add(this.lblFileSummaryLeft);
            this.groupBoxSummaryBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxSummaryBottom.Location = new System.Drawing.Point(0, 81);
            this.groupBoxSummaryBottom.Name = "groupBoxSummaryBottom";
            this.groupBoxSummaryBottom.Size = new System.Drawing.Size(1169, 116);
            this.groupBoxSummaryBottom.TabIndex = 293;
            this.groupBoxSummaryBottom.TabStop = false;
            this.groupBoxSummaryBottom.Text = "Set Summary: ";
            // 
            // lblFileSummaryRight
            // 
            this.lblFileSummaryRight.AutoSize = true;
            this.lblFileSummaryRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblFileSummaryRight.Location = new System.Drawing.Point(635, 85);
            this.lblFileSummaryRight.Name = "lblFileSummaryRight";
            this.lblFileSummaryRight.Size = new System.Drawing.Size(63, 15);
            this.lblFileSummaryRight.TabIndex = 303;
            this.lblFileSummaryRight.Text = "Database:";
            // 
            // lblFileSummaryLeft
            // 
            this.lblFileSummaryLeft.AutoSize = true;
            this.lblFileSummaryLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblFileSummaryLeft.Location = new System.Drawing.Point(10, 25);
            this.lblFileSummaryLeft.Name = "lblFileSummaryLeft";
            this.lblFileSummaryLeft.Size = new System.Drawing.Size(232, 15);
            this.lblFileSummaryLeft.TabIndex = 302;
            this.lblFileSummaryLeft.Text = "Start with Step 1: Identify the ions present.";
            // 
            // grpBxcontrolcenterbuttons
            // 
            this.grpBxcontrolcenterbuttons.AutoSize = true;
            this.grpBxcontrolcenterbuttons.Controls.Add(this.label1);
            this.grpBxcontrolcenterbuttons.Controls.Add(this.labelListOfIonsPresent);
            this.grpBxcontrolcenterbuttons.Controls.Add(this.btnEnterIonsPresent);
            this.grpBxcontrolcenterbuttons.Controls.Add(this.btnRunModelFitOptimization);
            this.grpBxcontrolcenterbuttons.Controls.Add(this.btnEnterIonConcPresent);
            this.grpBxcontrolcenterbuttons.Controls.Add(this.label2);
            this.grpBxcontrolcenterbuttons.Controls.Add(this.label3);
            this.grpBxcontrolcenterbuttons.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBxcontrolcenterbuttons.Location = new System.Drawing.Point(0, 0);
            this.grpBxcontrolcenterbuttons.MinimumSize = new System.Drawing.Size(300, 0);
            this.grpBxcontrolcenterbuttons.Name = "grpBxcontrolcenterbuttons";
            this.grpBxcontrolcenterbuttons.Size = new System.Drawing.Size(430, 374);
            this.grpBxcontrolcenterbuttons.TabIndex = 294;
            this.grpBxcontrolcenterbuttons.TabStop = false;
            this.grpBxcontrolcenterbuttons.Text = "Basic Components && Steps:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(267, 48);
            this.label1.TabIndex = 287;
            this.label1.Text = "Complete steps 1 to 3 below.\r\nEnter ions and initial conditions.\r\nRun speciation or" +
    " model optimization.";
            // 
            // panelbottom
            // 
            this.panelbottom.AutoScroll = true;
            this.panelbottom.AutoSize = true;
            this.panelbottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.panelbottom.Controls.Add(this.panel2);
            this.panelbottom.Controls.Add(this.groupBoxSummaryBottom);
            this.panelbottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelbottom.Location = new System.Drawing.Point(0, 374);
            this.panelbottom.Name = "panelbottom";
            this.panelbottom.Size = new System.Drawing.Size(1169, 197);
            this.panelbottom.TabIndex = 303;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.linkLabelAddSetFromFile);
            this.panel2.Controls.Add(this.labelTotalNumberOfSets);
            this.panel2.Controls.Add(this.lblShortCommentOnSet);
            this.panel2.Controls.Add(this.txtbxBriefCommentOnSet);
            this.panel2.Controls.Add(this.linkLabelAddSetBlank);
            this.panel2.Controls.Add(this.linkLabelRemoveSet);
            this.panel2.Controls.Add(this.linkLabelAddSet);
            this.panel2.Controls.Add(this.labelSet);
            this.panel2.Controls.Add(this.numericSetUpDown);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.panel2.Size = new System.Drawing.Size(1169, 81);
            this.panel2.TabIndex = 288;
            // 
            // linkLabelAddSetFromFile
            // 
            this.linkLabelAddSetFromFile.AutoSize = true;
            this.linkLabelAddSetFromFile.Location = new System.Drawing.Point(259, 18);
            this.linkLabelAddSetFromFile.Name = "linkLabelAddSetFromFile";
            this.linkLabelAddSetFromFile.Size = new System.Drawing.Size(71, 13);
            this.linkLabelAddSetFromFile.TabIndex = 41;
            this.linkLabelAddSetFromFile.TabStop = true;
            this.linkLabelAddSetFromFile.Text = "Add (from file)";
            this.linkLabelAddSetFromFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelAddSetFromFile_LinkClicked);
            // 
            // labelTotalNumberOfSets
            // 
            this.labelTotalNumberOfSets.AutoSize = true;
            this.labelTotalNumberOfSets.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelTotalNumberOfSets.Location = new System.Drawing.Point(32, 48);
            this.labelTotalNumberOfSets.Name = "labelTotalNumberOfSets";
            this.labelTotalNumberOfSets.Size = new System.Drawing.Size(121, 13);
            this.labelTotalNumberOfSets.TabIndex = 40;
            this.labelTotalNumberOfSets.Text = "Total number of sets = 1";
            // 
            // lblShortCommentOnSet
            // 
            this.lblShortCommentOnSet.AutoSize = true;
            this.lblShortCommentOnSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblShortCommentOnSet.Location = new System.Drawing.Point(437, 17);
            this.lblShortCommentOnSet.Name = "lblShortCommentOnSet";
            this.lblShortCommentOnSet.Size = new System.Drawing.Size(133, 16);
            this.lblShortCommentOnSet.TabIndex = 38;
            this.lblShortCommentOnSet.Text = "Description of Set #1:";
            // 
            // txtbxBriefCommentOnSet
            // 
            this.txtbxBriefCommentOnSet.AllowDrop = true;
            this.txtbxBriefCommentOnSet.BackColor = System.Drawing.Color.White;
            this.txtbxBriefCommentOnSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtbxBriefCommentOnSet.ForeColor = System.Drawing.Color.Black;
            this.txtbxBriefCommentOnSet.Location = new System.Drawing.Point(595, 14);
            this.txtbxBriefCommentOnSet.MaxLength = 60;
            this.txtbxBriefCommentOnSet.Name = "txtbxBriefCommentOnSet";
            this.txtbxBriefCommentOnSet.Size = new System.Drawing.Size(370, 22);
            this.txtbxBriefCommentOnSet.TabIndex = 39;
            this.txtbxBriefCommentOnSet.Enter += new System.EventHandler(this.TxtbxBriefCommentOnSet_Enter);
            this.txtbxBriefCommentOnSet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoNext_By);
            this.txtbxBriefCommentOnSet.Leave += new System.EventHandler(this.TxtbxBriefCommentOnSet_Leave);
            // 
            // linkLabelAddSetBlank
            // 
            this.linkLabelAddSetBlank.AutoSize = true;
            this.linkLabelAddSetBlank.Location = new System.Drawing.Point(190, 18);
            this.linkLabelAddSetBlank.Name = "linkLabelAddSetBlank";
            this.linkLabelAddSetBlank.Size = new System.Drawing.Size(61, 13);
            this.linkLabelAddSetBlank.TabIndex = 37;
            this.linkLabelAddSetBlank.TabStop = true;
            this.linkLabelAddSetBlank.Text = "Add (blank)";
            this.linkLabelAddSetBlank.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelAddSetBlank_LinkClicked);
            // 
            // linkLabelRemoveSet
            // 
            this.linkLabelRemoveSet.AutoSize = true;
            this.linkLabelRemoveSet.Location = new System.Drawing.Point(259, 48);
            this.linkLabelRemoveSet.Name = "linkLabelRemoveSet";
            this.linkLabelRemoveSet.Size = new System.Drawing.Size(47, 13);
            this.linkLabelRemoveSet.TabIndex = 36;
            this.linkLabelRemoveSet.TabStop = true;
            this.linkLabelRemoveSet.Text = "Remove";
            this.linkLabelRemoveSet.Visible = false;
            this.linkLabelRemoveSet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelAddSetRemove_LinkClicked);
            // 
            // linkLabelAddSet
            // 
            this.linkLabelAddSet.AutoSize = true;
            this.linkLabelAddSet.Location = new System.Drawing.Point(124, 18);
            this.linkLabelAddSet.Name = "linkLabelAddSet";
            this.linkLabelAddSet.Size = new System.Drawing.Size(58, 13);
            this.linkLabelAddSet.TabIndex = 35;
            this.linkLabelAddSet.TabStop = true;
            this.linkLabelAddSet.Text = "Add (copy)";
            this.linkLabelAddSet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelAddSetCopy_LinkClicked);
            // 
            // labelSet
            // 
            this.labelSet.AutoSize = true;
            this.labelSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSet.Location = new System.Drawing.Point(32, 19);
            this.labelSet.Name = "labelSet";
            this.labelSet.Size = new System.Drawing.Size(49, 13);
            this.labelSet.TabIndex = 34;
            this.labelSet.Text = "Set:   1";
            // 
            // numericSetUpDown
            // 
            this.numericSetUpDown.Location = new System.Drawing.Point(68, 17);
            this.numericSetUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericSetUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericSetUpDown.Name = "numericSetUpDown";
            this.numericSetUpDown.ReadOnly = true;
            this.numericSetUpDown.Size = new System.Drawing.Size(46, 20);
            this.numericSetUpDown.TabIndex = 33;
            this.numericSetUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericSetUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericSetUpDown.Visible = false;
            this.numericSetUpDown.Click += new System.EventHandler(this.NumericUpDown_Click);
            this.numericSetUpDown.DoubleClick += new System.EventHandler(this.NumericUpDown_Click);
            this.numericSetUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_Click);
            // 
            // paneltop
            // 
            this.paneltop.AutoSize = true;
            this.paneltop.Controls.Add(this.grpBxcontrolcenterbuttons);
            this.paneltop.Controls.Add(this.groupBox1);
            this.paneltop.Controls.Add(this.groupBoxSavedDescription);
            this.paneltop.Dock = System.Windows.Forms.DockStyle.Top;
            this.paneltop.Location = new System.Drawing.Point(0, 0);
            this.paneltop.Name = "paneltop";
            this.paneltop.Size = new System.Drawing.Size(1169, 374);
            this.paneltop.TabIndex = 304;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(215)))));
            this.groupBox1.Controls.Add(this.btnAddSpecialDefinitions);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnEnterIonAdsData);
            this.groupBox1.Controls.Add(this.btnEnterIonExchangeModel);
            this.groupBox1.Controls.Add(this.btnRedoxCouples);
            this.groupBox1.Controls.Add(this.btnSolidPhases);
            this.groupBox1.Controls.Add(this.btnGasPhases);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox1.Location = new System.Drawing.Point(430, 0);
            this.groupBox1.MinimumSize = new System.Drawing.Size(399, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(399, 374);
            this.groupBox1.TabIndex = 295;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "If desired, Additional Components:";
            // 
            // btnAddSpecialDefinitions
            // 
            this.btnAddSpecialDefinitions.AutoSize = true;
            this.btnAddSpecialDefinitions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.btnAddSpecialDefinitions.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnAddSpecialDefinitions.FlatAppearance.BorderSize = 2;
            this.btnAddSpecialDefinitions.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnAddSpecialDefinitions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.btnAddSpecialDefinitions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddSpecialDefinitions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.btnAddSpecialDefinitions.Location = new System.Drawing.Point(205, 166);
            this.btnAddSpecialDefinitions.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddSpecialDefinitions.Name = "btnAddSpecialDefinitions";
            this.btnAddSpecialDefinitions.Size = new System.Drawing.Size(183, 50);
            this.btnAddSpecialDefinitions.TabIndex = 292;
            this.btnAddSpecialDefinitions.Text = "Add Special\r\nDefinitions";
            this.btnAddSpecialDefinitions.UseVisualStyleBackColor = false;
            this.btnAddSpecialDefinitions.Visible = false;
            this.btnAddSpecialDefinitions.Click += new System.EventHandler(this.BtnAddSpecialDefinitions_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(6, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(357, 48);
            this.label4.TabIndex = 291;
            this.label4.Text = "Add Solids or Gases.\r\nThese can substitute or complement steps 1 and 2.\r\nAdd data a" +
    "nd model for modeling exercises.";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.panelbottom);
            this.panel1.Controls.Add(this.paneltop);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1169, 701);
            this.panel1.TabIndex = 305;
            // 
            // toolTipModifiedFileMemo
            // 
            this.toolTipModifiedFileMemo.AutoPopDelay = 30000;
            this.toolTipModifiedFileMemo.InitialDelay = 300;
            this.toolTipModifiedFileMemo.ReshowDelay = 300;
            // 
            // ControlCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(1169, 701);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(22, 555);
            this.Name = "ControlCenter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SyroZo --> Control Center";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ControlCenter_FormClosing);
            this.Load += new System.EventHandler(this.ControlCenter_Load);
            this.groupBoxSavedDescription.ResumeLayout(false);
            this.groupBoxSavedDescription.PerformLayout();
            this.groupBoxSummaryBottom.ResumeLayout(false);
            this.groupBoxSummaryBottom.PerformLayout();
            this.grpBxcontrolcenterbuttons.ResumeLayout(false);
            this.grpBxcontrolcenterbuttons.PerformLayout();
            this.panelbottom.ResumeLayout(false);
            this.panelbottom.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericSetUpDown)).EndInit();
            this.paneltop.ResumeLayout(false);
            this.paneltop.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
