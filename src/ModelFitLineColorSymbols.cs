using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SyroZo
{
    /// <summary>
    /// Edits the model fit window's symbols, colours, line widths and line styles: per shown
    /// adsorbed ion (data symbols and fitted curve) and per species curve of the result tabs, and
    /// the legend and error-marker switches. Edits are made on copies; DONE writes back what
    /// changed and sets ModelFitOptimization.symbolswereedited, CANCEL leaves everything as it was.
    /// List lengths never change.
    /// </summary>
    public partial class ModelFitLineColorSymbols : Form
    {
        public ModelFitLineColorSymbols()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index in the listadsorbedcomponent_* lists behind each item of cmbBxAdsorbedIon; only
        /// components with a fit row are offered.
        /// </summary>
        private List<int> adsorbedIndex = new List<int>();
        private int shownAdsorbed = -1;
        private int shownSpecies = -1;

        private List<string> symbolname = new List<string>(ModelFitOptimization.listadsorbedcomponent_symbolname);
        private List<bool> symbolsolidfill = new List<bool>(ModelFitOptimization.listadsorbedcomponent_symbolsolidfill);
        private List<string> symbolsize = new List<string>(ModelFitOptimization.listadsorbedcomponent_symbolsize);
        private List<Color> color = new List<Color>(ModelFitOptimization.listadsorbedcomponent_color);
        private List<string> linewidth = new List<string>(ModelFitOptimization.listadsorbedcomponent_linewidth);
        private List<DashStyle> linedash = new List<DashStyle>(ModelFitOptimization.listadsorbedcomponent_linedash);
        private List<Color> curvecolor = new List<Color>(ModelFitOptimization.listspeciescurve_color);
        private List<int> curvelinewidth = new List<int>(ModelFitOptimization.listspeciescurve_linewidth);
        private List<DashStyle> curvelinedash = new List<DashStyle>(ModelFitOptimization.listspeciescurve_linedash);

        /// <summary>
        /// The character shown in the fit grid for each symbol name, open and solid.
        /// </summary>
        private static readonly string[] symbolnames = { "Circle", "Diamond", "HDash", "Plus", "Square", "Star", "Triangle", "TriangleDown", "VDash", "XCross" };
        private static readonly string[] symbolopen = { "○", "◇", "–", "+", "□", "☆", "△", "▽", "|", "×" };
        private static readonly string[] symbolsolid = { "●", "◆", "–", "+", "■", "★", "▲", "▼", "|", "×" };

        private void ModelFitLineColorSymbols_Load(object sender, EventArgs e)
        {
            int xpos = Program.windowCenterLocationX - (this.Width / 2);
            if ((xpos + this.Width) > Program.windowMaximumWidth) { xpos = Program.windowMaximumWidth - this.Width; }
            if (xpos < 0) { xpos = 0; }
            int ypos = Program.windowCenterLocationY - (this.Height / 2);
            if ((ypos + this.Height) > Program.windowMaximumHeight) { ypos = Program.windowMaximumHeight - this.Height; }
            if (ypos < 0) { ypos = 0; }
            this.Location = new System.Drawing.Point(xpos, ypos);

            cmbBxSymbol.Items.AddRange(symbolnames);
            foreach (KnownColor k in Enum.GetValues(typeof(KnownColor)))
            {
                Color c = Color.FromKnownColor(k);
                if (!c.IsSystemColor && c.A == 255)
                {
                    cmbBxAdsorbedColor.Items.Add(c.Name);
                    cmbBxSpeciesColor.Items.Add(c.Name);
                }
            }

            chkBxShowLegend.Checked = Program.showlegend;
            chkBxShowLCerror.Checked = Program.showLCerror;
            chkBxShowIerror.Checked = Program.showIerror;

            for (int i = 0; i < ModelFitOptimization.listadsorbedcomponent_ID.Count; i++)
            {
                // The style lists can be shorter than the ID list before the graphs are prepared.
                if (ModelFitOptimization.listadsorbedcomponent_showFitRow[i] && i < color.Count && i < linewidth.Count && i < linedash.Count)
                {
                    adsorbedIndex.Add(i);
                    cmbBxAdsorbedIon.Items.Add(ModelFitOptimization.listadsorbedcomponent_ID[i]);
                }
            }
            for (int j = 0; j < ModelFitOptimization.listspeciescurve_ID.Count; j++)
            {
                cmbBxSpecies.Items.Add(ModelFitOptimization.listspeciescurve_ID[j]);
            }
            if (cmbBxAdsorbedIon.Items.Count > 0) cmbBxAdsorbedIon.SelectedIndex = 0;
            else grpBxAdsorbed.Enabled = false;
            if (cmbBxSpecies.Items.Count > 0) cmbBxSpecies.SelectedIndex = 0;
            else grpBxSpecies.Enabled = false;
        }

        private void CmbBxAdsorbedIon_SelectedIndexChanged(object sender, EventArgs e)
        {
            StoreAdsorbed();
            shownAdsorbed = cmbBxAdsorbedIon.SelectedIndex;
            int i = adsorbedIndex[shownAdsorbed];
            // A hidden symbol has a blank name; it is then left as it is unless one is picked.
            cmbBxSymbol.SelectedIndex = Array.IndexOf(symbolnames, symbolname[i].Trim());
            chkBxSolidFill.Checked = symbolsolidfill[i];
            nudSymbolSize.Value = ToUpDown(nudSymbolSize, symbolsize[i]);
            ShowColor(cmbBxAdsorbedColor, color[i]);
            nudAdsorbedLineWidth.Value = ToUpDown(nudAdsorbedLineWidth, linewidth[i]);
            cmbBxAdsorbedLineDash.SelectedItem = linedash[i].ToString();
        }

        private void CmbBxSpecies_SelectedIndexChanged(object sender, EventArgs e)
        {
            StoreSpecies();
            shownSpecies = cmbBxSpecies.SelectedIndex;
            ShowColor(cmbBxSpeciesColor, curvecolor[shownSpecies]);
            nudSpeciesLineWidth.Value = ToUpDown(nudSpeciesLineWidth, curvelinewidth[shownSpecies].ToString());
            cmbBxSpeciesLineDash.SelectedItem = curvelinedash[shownSpecies].ToString();
        }

        private void BtnDone_Click(object sender, EventArgs e)
        {
            StoreAdsorbed();
            StoreSpecies();
            bool edited = false;

            foreach (int i in adsorbedIndex)
            {
                // The fitted curve of an ion and its species curve show the same quantity, and
                // the adsorbed ion's style takes precedence (as when the window prepares its
                // graphs), so its curve style goes to the species curve too. Only the species
                // curve styles are saved with the project.
                if (color[i].ToArgb() != ModelFitOptimization.listadsorbedcomponent_color[i].ToArgb() ||
                    linewidth[i] != ModelFitOptimization.listadsorbedcomponent_linewidth[i] ||
                    linedash[i] != ModelFitOptimization.listadsorbedcomponent_linedash[i])
                {
                    int j = ModelFitOptimization.listspeciescurve_ID.IndexOf(ModelFitOptimization.listadsorbedcomponent_ID[i]);
                    if (j > -1)
                    {
                        curvecolor[j] = color[i];
                        curvelinewidth[j] = (int)Convert.ToDecimal(linewidth[i]);
                        curvelinedash[j] = linedash[i];
                    }
                    ModelFitOptimization.listadsorbedcomponent_color[i] = color[i];
                    ModelFitOptimization.listadsorbedcomponent_linewidth[i] = linewidth[i];
                    ModelFitOptimization.listadsorbedcomponent_linedash[i] = linedash[i];
                    edited = true;
                }
                if (symbolname[i] != ModelFitOptimization.listadsorbedcomponent_symbolname[i] ||
                    symbolsolidfill[i] != ModelFitOptimization.listadsorbedcomponent_symbolsolidfill[i] ||
                    symbolsize[i] != ModelFitOptimization.listadsorbedcomponent_symbolsize[i])
                {
                    int k = Array.IndexOf(symbolnames, symbolname[i]);
                    ModelFitOptimization.listadsorbedcomponent_symbol[i] = symbolsolidfill[i] ? symbolsolid[k] : symbolopen[k];
                    ModelFitOptimization.listadsorbedcomponent_symbolname[i] = symbolname[i];
                    ModelFitOptimization.listadsorbedcomponent_symbolsolidfill[i] = symbolsolidfill[i];
                    ModelFitOptimization.listadsorbedcomponent_symbolsize[i] = symbolsize[i];
                    edited = true;
                }
            }
            for (int j = 0; j < curvecolor.Count; j++)
            {
                if (curvecolor[j].ToArgb() != ModelFitOptimization.listspeciescurve_color[j].ToArgb() ||
                    curvelinewidth[j] != ModelFitOptimization.listspeciescurve_linewidth[j] ||
                    curvelinedash[j] != ModelFitOptimization.listspeciescurve_linedash[j])
                {
                    ModelFitOptimization.listspeciescurve_color[j] = curvecolor[j];
                    ModelFitOptimization.listspeciescurve_linewidth[j] = curvelinewidth[j];
                    ModelFitOptimization.listspeciescurve_linedash[j] = curvelinedash[j];
                    edited = true;
                }
            }

            Program.showlegend = chkBxShowLegend.Checked;
            Program.showLCerror = chkBxShowLCerror.Checked;
            Program.showIerror = chkBxShowIerror.Checked;
            ModelFitOptimization.symbolswereedited = edited;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps the shown adsorbed ion's control values in the copies.
        /// </summary>
        private void StoreAdsorbed()
        {
            if (shownAdsorbed < 0) return;
            int i = adsorbedIndex[shownAdsorbed];
            if (cmbBxSymbol.SelectedIndex > -1)
            {
                symbolname[i] = cmbBxSymbol.SelectedItem.ToString();
                symbolsolidfill[i] = chkBxSolidFill.Checked;
                symbolsize[i] = nudSymbolSize.Value.ToString();
            }
            color[i] = ColorTranslator.FromHtml(cmbBxAdsorbedColor.Text);
            linewidth[i] = nudAdsorbedLineWidth.Value.ToString();
            linedash[i] = (DashStyle)Enum.Parse(typeof(DashStyle), cmbBxAdsorbedLineDash.SelectedItem.ToString());
        }

        private void StoreSpecies()
        {
            if (shownSpecies < 0) return;
            curvecolor[shownSpecies] = ColorTranslator.FromHtml(cmbBxSpeciesColor.Text);
            curvelinewidth[shownSpecies] = (int)nudSpeciesLineWidth.Value;
            curvelinedash[shownSpecies] = (DashStyle)Enum.Parse(typeof(DashStyle), cmbBxSpeciesLineDash.SelectedItem.ToString());
        }

        /// <summary>
        /// Selects the colour's name; a colour without a name is added by its HTML value.
        /// </summary>
        private static void ShowColor(ComboBox cmbBx, Color c)
        {
            string name = ColorTranslator.ToHtml(c);
            if (!cmbBx.Items.Contains(name)) cmbBx.Items.Add(name);
            cmbBx.SelectedItem = name;
        }

        /// <summary>
        /// A blank or unreadable size shows as the box's smallest value.
        /// </summary>
        private static decimal ToUpDown(NumericUpDown nud, string value)
        {
            decimal d;
            if (!decimal.TryParse(value, out d)) d = nud.Minimum;
            return Math.Max(nud.Minimum, Math.Min(nud.Maximum, d));
        }
    }
}
