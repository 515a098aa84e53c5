using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    /// <summary>
    /// Writes the model fit window's results to a tab-delimited text file: the fitted curves as
    /// plotted, the fit errors, the speciation grids and the data analysis tables. It reads the
    /// window's static lists, so it needs nothing passed in.
    /// </summary>
    public partial class ExportData : Form
    {
        public ExportData()
        {
            InitializeComponent();
        }

        private void ExportData_Load(object sender, EventArgs e)
        {
            int xpos = Program.windowCenterLocationX - (this.Width / 2);
            if ((xpos + this.Width) > Program.windowMaximumWidth) { xpos = Program.windowMaximumWidth - this.Width; }
            if (xpos < 0) { xpos = 0; }
            int ypos = Program.windowCenterLocationY - (this.Height / 2);
            if ((ypos + this.Height) > Program.windowMaximumHeight) { ypos = Program.windowMaximumHeight - this.Height; }
            if (ypos < 0) { ypos = 0; }
            this.Location = new System.Drawing.Point(xpos, ypos);

            string name = ControlCenter.runingFileName == "" ? "SyroZo" : ControlCenter.runingFileName;
            txtBxFileName.Text = Program.programApplicationRootDirectory + "\\SAVED_SyroZo_Files\\" + name + "_results.txt";
        }

        private void LlbBrowse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Title = "Export Results ==> Enter name of text file:";
            saveFile.Filter = "tab-delimited text files (*.txt)|*.txt";
            saveFile.DefaultExt = "txt";
            saveFile.FileName = Path.GetFileName(txtBxFileName.Text.Replace('\\', '/'));
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                // Mono's dialog gives '/' paths.
                txtBxFileName.Text = saveFile.FileName.Replace('/', '\\');
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                using (TextWriter tw = new StreamWriter(txtBxFileName.Text.Trim()))
                {
                    if (chkBxFittedCurves.Checked) WriteFittedCurves(tw);
                    if (chkBxFitErrors.Checked) WriteFitErrors(tw);
                    if (chkBxSpeciation.Checked)
                    {
                        WriteTable(tw, "Speciation", ModelFitOptimization.speciationgridpHIf, ModelFitOptimization.speciationgridConcentration);
                        WriteTable(tw, "Gases", ModelFitOptimization.speciationgridGases);
                        WriteTable(tw, "Largest concentration change", ModelFitOptimization.speciationgrid_maxPercentdc);
                    }
                    if (chkBxDataAnalysis.Checked)
                    {
                        // Only ions with data rows below the two header rows are written.
                        for (int j = 0; j < ModelFitOptimization.dataanalysisArrayList.Count && j < ModelFitOptimization.listadsorbedcomponent_ID.Count; j++)
                        {
                            if ((ModelFitOptimization.dataanalysisArrayList[j] as ArrayList).Count > 2)
                                WriteTable(tw, "Data analysis, " + ModelFitOptimization.listadsorbedcomponent_ID[j], ModelFitOptimization.dataanalysisArrayList[j] as ArrayList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Results Not Exported", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// One pH column and one column per fitted curve shown in the plot (a curve with an empty
        /// label is hidden). With adsorption on the x axis, the curve points are (value, pH).
        /// </summary>
        private void WriteFittedCurves(TextWriter tw)
        {
            List<LineItem> shown = new List<LineItem>();
            for (int i = 0; i < ModelFitOptimization.curveSetComponents.Count; i++)
            {
                LineItem curve = ModelFitOptimization.curveSetComponents[i] as LineItem;
                if (curve.Label.Text != "" && curve.NPts > 0) shown.Add(curve);
            }
            if (shown.Count == 0) return;

            tw.WriteLine("Fitted curves");
            string names = "pH";
            string units = "";
            foreach (LineItem curve in shown)
            {
                names += "\t" + curve.Label.Text;
                units += "\t" + ModelFitOptimization.adsorptionUnits_exportData;
            }
            tw.WriteLine(names);
            tw.WriteLine(units);
            for (int k = 0; k < shown[0].NPts; k++)
            {
                PointPair p = shown[0].Points[k];
                string row = (ModelFitOptimization.pHonXaxis_exportData ? p.X : p.Y).ToString();
                foreach (LineItem curve in shown)
                {
                    row += "\t";
                    if (k < curve.NPts)
                    {
                        p = curve.Points[k];
                        row += (ModelFitOptimization.pHonXaxis_exportData ? p.Y : p.X).ToString();
                    }
                }
                tw.WriteLine(row);
            }
            tw.WriteLine("");
        }

        /// <summary>
        /// One row per adsorbed ion with a fit row: sum of error, sum of error² and pseudo-R², for
        /// the adsorbed amount (summary items 0 to 2) and the removed amount (items 4 to 6).
        /// </summary>
        private void WriteFitErrors(TextWriter tw)
        {
            double c = ModelFitOptimization.adsDataUnitsConversionFrommolesperLiter;
            string u = ModelFitOptimization.adsorptionUnits_exportData;
            tw.WriteLine("Fit errors");
            tw.WriteLine("Adsorbed ion\tSum of Error, adsorbed\tSum of (Error²), adsorbed\tpseudo-R², adsorbed\tSum of Error, removed\tSum of (Error²), removed\tpseudo-R², removed");
            tw.WriteLine("\t" + u + "\t(" + u + ")²\t\t" + u + "\t(" + u + ")²\t");
            for (int j = 0; j < ModelFitOptimization.adsorptionErrorSummary.Count && j < ModelFitOptimization.listadsorbedcomponent_ID.Count; j++)
            {
                if (!ModelFitOptimization.listadsorbedcomponent_showFitRow[j]) continue;
                List<double> s = ModelFitOptimization.adsorptionErrorSummary[j] as List<double>;
                tw.WriteLine(ModelFitOptimization.listadsorbedcomponent_ID[j] + "\t" + (s[0] * c) + "\t" + (s[1] * c * c) + "\t" + s[2]
                    + "\t" + (s[4] * c) + "\t" + (s[5] * c * c) + "\t" + s[6]);
            }
            tw.WriteLine("");
        }

        /// <summary>
        /// Writes tables row by row, side by side: row r of the output joins row r of each table.
        /// Each table starts with its two header rows, names and units.
        /// </summary>
        private void WriteTable(TextWriter tw, string title, params ArrayList[] tables)
        {
            int rows = 0;
            foreach (ArrayList table in tables)
            {
                if (table.Count > rows) rows = table.Count;
            }
            if (rows == 0) return;

            tw.WriteLine(title);
            for (int r = 0; r < rows; r++)
            {
                List<string> cells = new List<string>();
                foreach (ArrayList table in tables)
                {
                    if (r < table.Count) cells.AddRange(table[r] as List<string>);
                }
                tw.WriteLine(string.Join("\t", cells));
            }
            tw.WriteLine("");
        }
    }
}
