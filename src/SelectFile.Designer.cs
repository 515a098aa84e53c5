using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyroZo
{
partial class SelectFile
{
/// <summary>
/// Required designer variable.
/// </summary>
private System.ComponentModel.IContainer components = null;

/// <summary>
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
protected override void Dispose(bool disposing)
  {
   if (disposing && (components != null))
     {
      components.Dispose();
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
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFile));
    this.groupBox1 = new System.Windows.Forms.GroupBox();
    this.labelNumberOfSets = new System.Windows.Forms.Label();
    this.ckbUseDefaultSyroZoDirectory = new System.Windows.Forms.CheckBox();
    this.btnCancel = new System.Windows.Forms.Button();
    this.btnOpenLastSavedFile = new System.Windows.Forms.Button();
    this.txtboxSavedOn = new System.Windows.Forms.TextBox();
    this.txtboxFileDescription = new System.Windows.Forms.TextBox();
    this.linkLabelViewFileSelectChange = new System.Windows.Forms.LinkLabel();
    this.txtboxFileSavedBy = new System.Windows.Forms.TextBox();
    this.txtboxFileDirectory = new System.Windows.Forms.TextBox();
    this.txtboxFileName = new System.Windows.Forms.TextBox();
    this.labelViewFileSelectDescription = new System.Windows.Forms.Label();
    this.labelViewFileSelectDataCollectedOn = new System.Windows.Forms.Label();
    this.labelViewFileSelectDataCollectedBy = new System.Windows.Forms.Label();
    this.labelViewFileSelectFromDirectory = new System.Windows.Forms.Label();
    this.labelViewFileSelectViewDataFile = new System.Windows.Forms.Label();
    this.btnCreateNewFile = new System.Windows.Forms.Button();
    this.toolTip18SecondsFile = new System.Windows.Forms.ToolTip(this.components);
    this.toolTip18SecondsDirectory = new System.Windows.Forms.ToolTip(this.components);
    this.labelTopforNewSet = new System.Windows.Forms.Label();
    this.groupBox1.SuspendLayout();
    this.SuspendLayout();
    // 
    // groupBox1
    // 
    this.groupBox1.AutoSize = true;
    this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(235)))));
    this.groupBox1.Controls.Add(this.labelNumberOfSets);
    this.groupBox1.Controls.Add(this.ckbUseDefaultSyroZoDirectory);
    this.groupBox1.Controls.Add(this.btnCancel);
    this.groupBox1.Controls.Add(this.btnOpenLastSavedFile);
    this.groupBox1.Controls.Add(this.txtboxSavedOn);
    this.groupBox1.Controls.Add(this.txtboxFileDescription);
    this.groupBox1.Controls.Add(this.linkLabelViewFileSelectChange);
    this.groupBox1.Controls.Add(this.txtboxFileSavedBy);
    this.groupBox1.Controls.Add(this.txtboxFileDirectory);
    this.groupBox1.Controls.Add(this.txtboxFileName);
    this.groupBox1.Controls.Add(this.labelViewFileSelectDescription);
    this.groupBox1.Controls.Add(this.labelViewFileSelectDataCollectedOn);
    this.groupBox1.Controls.Add(this.labelViewFileSelectDataCollectedBy);
    this.groupBox1.Controls.Add(this.labelViewFileSelectFromDirectory);
    this.groupBox1.Controls.Add(this.labelViewFileSelectViewDataFile);
    this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.groupBox1.Location = new System.Drawing.Point(0, 90);
    this.groupBox1.Name = "groupBox1";
    this.groupBox1.Size = new System.Drawing.Size(347, 311);
    this.groupBox1.TabIndex = 10;
    this.groupBox1.TabStop = false;
    this.groupBox1.Text = " Open saved file: ";
    // 
    // labelNumberOfSets
    // 
    this.labelNumberOfSets.AutoSize = true;
    this.labelNumberOfSets.Location = new System.Drawing.Point(78, 215);
    this.labelNumberOfSets.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.labelNumberOfSets.Name = "labelNumberOfSets";
    this.labelNumberOfSets.Size = new System.Drawing.Size(83, 13);
    this.labelNumberOfSets.TabIndex = 269;
    this.labelNumberOfSets.Text = "Number of Sets:";
    // 
    // ckbUseDefaultSyroZoDirectory
    // 
    this.ckbUseDefaultSyroZoDirectory.AutoSize = true;
    this.ckbUseDefaultSyroZoDirectory.Location = new System.Drawing.Point(151, 23);
    this.ckbUseDefaultSyroZoDirectory.Name = "ckbUseDefaultSyroZoDirectory";
    this.ckbUseDefaultSyroZoDirectory.Size = new System.Drawing.Size(181, 17);
    this.ckbUseDefaultSyroZoDirectory.TabIndex = 268;
    this.ckbUseDefaultSyroZoDirectory.Text = "Search in SyroZo default directory.";
    this.ckbUseDefaultSyroZoDirectory.UseVisualStyleBackColor = true;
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
    this.btnCancel.Location = new System.Drawing.Point(211, 245);
    this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
    this.btnCancel.Name = "btnCancel";
    this.btnCancel.Size = new System.Drawing.Size(118, 48);
    this.btnCancel.TabIndex = 103;
    this.btnCancel.Text = "Close";
    this.btnCancel.UseVisualStyleBackColor = false;
    this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
    // 
    // btnOpenLastSavedFile
    // 
    this.btnOpenLastSavedFile.AutoSize = true;
    this.btnOpenLastSavedFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
    this.btnOpenLastSavedFile.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.btnOpenLastSavedFile.FlatAppearance.BorderSize = 2;
    this.btnOpenLastSavedFile.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
    this.btnOpenLastSavedFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
    this.btnOpenLastSavedFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.btnOpenLastSavedFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnOpenLastSavedFile.Location = new System.Drawing.Point(13, 245);
    this.btnOpenLastSavedFile.Margin = new System.Windows.Forms.Padding(2);
    this.btnOpenLastSavedFile.Name = "btnOpenLastSavedFile";
    this.btnOpenLastSavedFile.Size = new System.Drawing.Size(118, 48);
    this.btnOpenLastSavedFile.TabIndex = 0;
    this.btnOpenLastSavedFile.Text = "Open";
    this.btnOpenLastSavedFile.UseVisualStyleBackColor = false;
    this.btnOpenLastSavedFile.Click += new System.EventHandler(this.BtnOpenLastSavedFile_Click);
    // 
    // txtboxSavedOn
    // 
    this.txtboxSavedOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(225)))));
    this.txtboxSavedOn.Cursor = System.Windows.Forms.Cursors.Arrow;
    this.txtboxSavedOn.ForeColor = System.Drawing.Color.Black;
    this.txtboxSavedOn.Location = new System.Drawing.Point(81, 123);
    this.txtboxSavedOn.Margin = new System.Windows.Forms.Padding(2);
    this.txtboxSavedOn.Name = "txtboxSavedOn";
    this.txtboxSavedOn.ReadOnly = true;
    this.txtboxSavedOn.Size = new System.Drawing.Size(252, 20);
    this.txtboxSavedOn.TabIndex = 267;
    this.txtboxSavedOn.TabStop = false;
    // 
    // txtboxFileDescription
    // 
    this.txtboxFileDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(225)))));
    this.txtboxFileDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.txtboxFileDescription.ForeColor = System.Drawing.Color.Black;
    this.txtboxFileDescription.Location = new System.Drawing.Point(81, 148);
    this.txtboxFileDescription.Margin = new System.Windows.Forms.Padding(2);
    this.txtboxFileDescription.Multiline = true;
    this.txtboxFileDescription.Name = "txtboxFileDescription";
    this.txtboxFileDescription.ReadOnly = true;
    this.txtboxFileDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
    this.txtboxFileDescription.Size = new System.Drawing.Size(251, 59);
    this.txtboxFileDescription.TabIndex = 266;
    this.txtboxFileDescription.TabStop = false;
    // 
    // linkLabelViewFileSelectChange
    // 
    this.linkLabelViewFileSelectChange.AutoSize = true;
    this.linkLabelViewFileSelectChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.linkLabelViewFileSelectChange.LinkVisited = true;
    this.linkLabelViewFileSelectChange.Location = new System.Drawing.Point(78, 23);
    this.linkLabelViewFileSelectChange.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.linkLabelViewFileSelectChange.Name = "linkLabelViewFileSelectChange";
    this.linkLabelViewFileSelectChange.Size = new System.Drawing.Size(39, 13);
    this.linkLabelViewFileSelectChange.TabIndex = 10;
    this.linkLabelViewFileSelectChange.TabStop = true;
    this.linkLabelViewFileSelectChange.Text = "search";
    this.linkLabelViewFileSelectChange.VisitedLinkColor = System.Drawing.Color.Blue;
    this.linkLabelViewFileSelectChange.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelViewFileSelectChange_LinkClicked);
    // 
    // txtboxFileSavedBy
    // 
    this.txtboxFileSavedBy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(225)))));
    this.txtboxFileSavedBy.Cursor = System.Windows.Forms.Cursors.Arrow;
    this.txtboxFileSavedBy.ForeColor = System.Drawing.Color.Black;
    this.txtboxFileSavedBy.Location = new System.Drawing.Point(81, 98);
    this.txtboxFileSavedBy.Margin = new System.Windows.Forms.Padding(2);
    this.txtboxFileSavedBy.Name = "txtboxFileSavedBy";
    this.txtboxFileSavedBy.ReadOnly = true;
    this.txtboxFileSavedBy.Size = new System.Drawing.Size(252, 20);
    this.txtboxFileSavedBy.TabIndex = 265;
    this.txtboxFileSavedBy.TabStop = false;
    // 
    // txtboxFileDirectory
    // 
    this.txtboxFileDirectory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(225)))));
    this.txtboxFileDirectory.Cursor = System.Windows.Forms.Cursors.Arrow;
    this.txtboxFileDirectory.ForeColor = System.Drawing.Color.Black;
    this.txtboxFileDirectory.Location = new System.Drawing.Point(81, 73);
    this.txtboxFileDirectory.Margin = new System.Windows.Forms.Padding(2);
    this.txtboxFileDirectory.Name = "txtboxFileDirectory";
    this.txtboxFileDirectory.ReadOnly = true;
    this.txtboxFileDirectory.Size = new System.Drawing.Size(251, 20);
    this.txtboxFileDirectory.TabIndex = 264;
    this.txtboxFileDirectory.TabStop = false;
    this.txtboxFileDirectory.Tag = "";
    // 
    // txtboxFileName
    // 
    this.txtboxFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(225)))));
    this.txtboxFileName.Cursor = System.Windows.Forms.Cursors.Arrow;
    this.txtboxFileName.ForeColor = System.Drawing.Color.Black;
    this.txtboxFileName.Location = new System.Drawing.Point(81, 48);
    this.txtboxFileName.Margin = new System.Windows.Forms.Padding(2);
    this.txtboxFileName.Name = "txtboxFileName";
    this.txtboxFileName.ReadOnly = true;
    this.txtboxFileName.Size = new System.Drawing.Size(251, 20);
    this.txtboxFileName.TabIndex = 263;
    this.txtboxFileName.TabStop = false;
    // 
    // labelViewFileSelectDescription
    // 
    this.labelViewFileSelectDescription.AutoSize = true;
    this.labelViewFileSelectDescription.Location = new System.Drawing.Point(10, 151);
    this.labelViewFileSelectDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.labelViewFileSelectDescription.Name = "labelViewFileSelectDescription";
    this.labelViewFileSelectDescription.Size = new System.Drawing.Size(63, 13);
    this.labelViewFileSelectDescription.TabIndex = 262;
    this.labelViewFileSelectDescription.Text = "Description:";
    // 
    // labelViewFileSelectDataCollectedOn
    // 
    this.labelViewFileSelectDataCollectedOn.AutoSize = true;
    this.labelViewFileSelectDataCollectedOn.Location = new System.Drawing.Point(40, 126);
    this.labelViewFileSelectDataCollectedOn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.labelViewFileSelectDataCollectedOn.Name = "labelViewFileSelectDataCollectedOn";
    this.labelViewFileSelectDataCollectedOn.Size = new System.Drawing.Size(24, 13);
    this.labelViewFileSelectDataCollectedOn.TabIndex = 261;
    this.labelViewFileSelectDataCollectedOn.Text = "On:";
    // 
    // labelViewFileSelectDataCollectedBy
    // 
    this.labelViewFileSelectDataCollectedBy.AutoSize = true;
    this.labelViewFileSelectDataCollectedBy.Location = new System.Drawing.Point(40, 101);
    this.labelViewFileSelectDataCollectedBy.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.labelViewFileSelectDataCollectedBy.Name = "labelViewFileSelectDataCollectedBy";
    this.labelViewFileSelectDataCollectedBy.Size = new System.Drawing.Size(22, 13);
    this.labelViewFileSelectDataCollectedBy.TabIndex = 260;
    this.labelViewFileSelectDataCollectedBy.Text = "By:";
    // 
    // labelViewFileSelectFromDirectory
    // 
    this.labelViewFileSelectFromDirectory.AutoSize = true;
    this.labelViewFileSelectFromDirectory.Location = new System.Drawing.Point(10, 76);
    this.labelViewFileSelectFromDirectory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.labelViewFileSelectFromDirectory.Name = "labelViewFileSelectFromDirectory";
    this.labelViewFileSelectFromDirectory.Size = new System.Drawing.Size(52, 13);
    this.labelViewFileSelectFromDirectory.TabIndex = 259;
    this.labelViewFileSelectFromDirectory.Text = "Directory:";
    // 
    // labelViewFileSelectViewDataFile
    // 
    this.labelViewFileSelectViewDataFile.AutoSize = true;
    this.labelViewFileSelectViewDataFile.Location = new System.Drawing.Point(10, 51);
    this.labelViewFileSelectViewDataFile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.labelViewFileSelectViewDataFile.Name = "labelViewFileSelectViewDataFile";
    this.labelViewFileSelectViewDataFile.Size = new System.Drawing.Size(57, 13);
    this.labelViewFileSelectViewDataFile.TabIndex = 258;
    this.labelViewFileSelectViewDataFile.Text = "File Name:";
    // 
    // btnCreateNewFile
    // 
    this.btnCreateNewFile.AutoSize = true;
    this.btnCreateNewFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
    this.btnCreateNewFile.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.btnCreateNewFile.FlatAppearance.BorderSize = 2;
    this.btnCreateNewFile.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
    this.btnCreateNewFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
    this.btnCreateNewFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.btnCreateNewFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnCreateNewFile.Location = new System.Drawing.Point(13, 19);
    this.btnCreateNewFile.Margin = new System.Windows.Forms.Padding(2);
    this.btnCreateNewFile.Name = "btnCreateNewFile";
    this.btnCreateNewFile.Size = new System.Drawing.Size(316, 48);
    this.btnCreateNewFile.TabIndex = 90;
    this.btnCreateNewFile.Text = "Create New Exercise";
    this.btnCreateNewFile.UseVisualStyleBackColor = false;
    this.btnCreateNewFile.Click += new System.EventHandler(this.BtnCreateNewFile_Click);
    // 
    // toolTip18SecondsFile
    // 
    this.toolTip18SecondsFile.AutoPopDelay = 18000;
    this.toolTip18SecondsFile.InitialDelay = 500;
    this.toolTip18SecondsFile.ReshowDelay = 500;
    // 
    // toolTip18SecondsDirectory
    // 
    this.toolTip18SecondsDirectory.AutoPopDelay = 18000;
    this.toolTip18SecondsDirectory.InitialDelay = 500;
    this.toolTip18SecondsDirectory.ReshowDelay = 500;
    // 
    // labelTopforNewSet
    // 
    this.labelTopforNewSet.AutoSize = true;
    this.labelTopforNewSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelTopforNewSet.Location = new System.Drawing.Point(23, 25);
    this.labelTopforNewSet.Name = "labelTopforNewSet";
    this.labelTopforNewSet.Size = new System.Drawing.Size(296, 36);
    this.labelTopforNewSet.TabIndex = 91;
    this.labelTopforNewSet.Text = "Add this file to the existing file.\r\nFile info will be added as a new set(s).";
    this.labelTopforNewSet.Visible = false;
    // 
    // SelectFile
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.AutoSize = true;
    this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(215)))));
    this.ClientSize = new System.Drawing.Size(347, 401);
    this.Controls.Add(this.labelTopforNewSet);
    this.Controls.Add(this.btnCreateNewFile);
    this.Controls.Add(this.groupBox1);
    this.ForeColor = System.Drawing.Color.Black;
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "SelectFile";
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = "SyroZo --> select file";
    this.Load += new System.EventHandler(this.SelectFile_Load);
    this.groupBox1.ResumeLayout(false);
    this.groupBox1.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();

}

#endregion

private System.Windows.Forms.GroupBox groupBox1;
private System.Windows.Forms.Button btnOpenLastSavedFile;
private System.Windows.Forms.TextBox txtboxFileDescription;
private System.Windows.Forms.LinkLabel linkLabelViewFileSelectChange;
private System.Windows.Forms.Label labelViewFileSelectDescription;
private System.Windows.Forms.Label labelViewFileSelectDataCollectedOn;
private System.Windows.Forms.Label labelViewFileSelectDataCollectedBy;
private System.Windows.Forms.Label labelViewFileSelectFromDirectory;
private System.Windows.Forms.Label labelViewFileSelectViewDataFile;
private System.Windows.Forms.Button btnCancel;
private System.Windows.Forms.Button btnCreateNewFile;
private System.Windows.Forms.ToolTip toolTip18SecondsFile;
private System.Windows.Forms.ToolTip toolTip18SecondsDirectory;
private System.Windows.Forms.CheckBox ckbUseDefaultSyroZoDirectory;
private System.Windows.Forms.Label labelTopforNewSet;
private System.Windows.Forms.Label labelNumberOfSets;
private System.Windows.Forms.TextBox txtboxSavedOn;
private System.Windows.Forms.TextBox txtboxFileSavedBy;
private System.Windows.Forms.TextBox txtboxFileDirectory;
private System.Windows.Forms.TextBox txtboxFileName;
}
}
