/*
 * Saves the ModelFitOptimization form's settings into ControlCenter's settings collections when
 * the form closes, and releases its components on disposal. Most collections are indexed by
 * ControlCenter.currentSetNumber. The reaction grid, ion-exchange columns, show/fit flags and
 * symbol rows are written only when that set is not aqueous-speciation-only. Graph ranges, axis
 * limits, stop conditions, curve styles and the grid flag are always written. Values are stored
 * mostly as strings, with check box states saved as "True" or "False" and the window state saved
 * into Program.lastWindowSize.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;
using System.Drawing.Drawing2D;

//codes for ModelFitOptimization form

#pragma warning disable 162  //suppress Warning CS0162  Unreachable code detected
#pragma warning disable 219  //suppress Warning CS0219  The variable "x" is assigned but its value is never used

namespace SyroZo
{
    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {
        private void ModelFitOptimization_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Focus is moved through several controls before any value is read. A DataGridView
            // that loses focus ends its current cell edit, so the values read below include an
            // edit still in progress.
            btnClose.Focus();
            btnCloseAtOptions.Focus();
            chkBxTitrtionpHpoint1.Focus();
            btnpepHDraw.Focus();

            // Reaction, ion-exchange and adsorption-data settings exist only for sets that model
            // adsorption, so speciation-only sets skip this block.
            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                // Grid columns 1, 4 and 6 of row i go into the Use, Gmax and fitpK lists at index
                // i. Each list must already hold at least RowCount entries, or the indexer throws,
                // and nothing here catches it. An empty cell converts to false.
                for (int i = 0; i < dataGridIonAdsModelParameters.RowCount; i++)
                {
                    (ControlCenter.currentsettings_ModelReactionGrid_Use[ControlCenter.currentSetNumber] as List<bool>)[i] = Convert.ToBoolean(dataGridIonAdsModelParameters[1, i].Value);
                    (ControlCenter.currentsettings_ModelReactionGrid_Gmax[ControlCenter.currentSetNumber] as List<bool>)[i] = Convert.ToBoolean(dataGridIonAdsModelParameters[4, i].Value);
                    (ControlCenter.currentsettings_ModelReactionGrid_fitpK[ControlCenter.currentSetNumber] as List<bool>)[i] = Convert.ToBoolean(dataGridIonAdsModelParameters[6, i].Value);
                }

                // This crosslink flag is a single value shared by all sets, unlike the per-set
                // lists around it.
                ControlCenter.currentsettings_crosslinkUse = ckbxCrossLink.Checked;
                // The loop runs over the model entries, not the grid rows. It writes column 5 to
                // slot 4, column 3 to slot 5 and the selected units to slot 6 of each entry's
                // string list. An empty cell makes Value.ToString() throw, and this loop has no
                // catch.
                for (int i = 0; i < (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
                {
                    (((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[4]) = dataGridIonAdsModelParameters[5, i].Value.ToString();
                    (((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[5]) = dataGridIonAdsModelParameters[3, i].Value.ToString();
                    (((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[6]) = cmbBxAdsorptionUnits.Text;
                }
                // Columns 3, 5 and 6 of the adsorption-data grid give the show-data, show-curve
                // and fit flags for each data row, index for index.
                for (int i = 0; i < dataGridAdsorptionDataToShowFit.RowCount; i++)
                {
                    (ControlCenter.currentsettings_showdata[ControlCenter.currentSetNumber] as List<bool>)[i] = Convert.ToBoolean(dataGridAdsorptionDataToShowFit[3, i].Value);
                    (ControlCenter.currentsettings_showcurve[ControlCenter.currentSetNumber] as List<bool>)[i] = Convert.ToBoolean(dataGridAdsorptionDataToShowFit[5, i].Value);
                    (ControlCenter.currentsettings_fitdata[ControlCenter.currentSetNumber] as List<bool>)[i] = Convert.ToBoolean(dataGridAdsorptionDataToShowFit[6, i].Value);
                }
            }
            // Slots 0 to 2 hold the pH start, end and increment as raw text. Slot 3 holds the
            // fast-track flag, slots 4 and 5 the adsorption and display units, and slot 6 the
            // pH-on-x-axis flag.
            ControlCenter.currentsettings_ModelGraphRange[0] = txtBxStartpH.Text;
            ControlCenter.currentsettings_ModelGraphRange[1] = txtBxEndpH.Text;
            ControlCenter.currentsettings_ModelGraphRange[2] = txtboxfinalpHincrements.Text;
            ControlCenter.currentsettings_ModelGraphRange[3] = Convert.ToString(chkBxFastTrack.Checked);
            ControlCenter.currentsettings_ModelGraphRange[4] = cmbBxAdsorptionUnits.Text;
            ControlCenter.currentsettings_ModelGraphRange[5] = cmbBxDisplayUnits.Text;
            ControlCenter.currentsettings_ModelGraphRange[6] = Convert.ToString(chkBxShowpHonXaxis.Checked);
            // The axis-limit array pairs each check box (even index) with the text box after it
            // (odd index). For example, 0/1 is pH max, 2/3 pH min and 10/11 adsorption increment.
            // Any exception stops the remaining writes without notice.
            try
            {
                ControlCenter.currentsettings_AdsGraphMinMax[1] = txtBx_pHmax.Text;
                ControlCenter.currentsettings_AdsGraphMinMax[3] = txtBx_pHmin.Text;
                ControlCenter.currentsettings_AdsGraphMinMax[5] = txtBx_pHincr.Text;
                ControlCenter.currentsettings_AdsGraphMinMax[7] = txtBx_Adsmax.Text;
                ControlCenter.currentsettings_AdsGraphMinMax[9] = txtBx_Adsmin.Text;
                ControlCenter.currentsettings_AdsGraphMinMax[11] = txtBx_Adsincr.Text;

                ControlCenter.currentsettings_AdsGraphMinMax[0] = Convert.ToString(chkBx_pHmax.Checked);
                ControlCenter.currentsettings_AdsGraphMinMax[2] = Convert.ToString(chkBx_pHmin.Checked);
                ControlCenter.currentsettings_AdsGraphMinMax[4] = Convert.ToString(chkbx_pHincr.Checked);
                ControlCenter.currentsettings_AdsGraphMinMax[6] = Convert.ToString(chkBx_Adsmax.Checked);
                ControlCenter.currentsettings_AdsGraphMinMax[8] = Convert.ToString(chkBx_Adsmin.Checked);
                ControlCenter.currentsettings_AdsGraphMinMax[10] = Convert.ToString(chkbx_Adsincr.Checked);
            }
            catch { }


            // The six stop conditions are stored as raw text without parsing, so invalid numbers
            // pass through unchanged.
            ControlCenter.currentsettings_stopconditions[0] = txtBx_pKprecision.Text;
            ControlCenter.currentsettings_stopconditions[1] = txtBx_Gmaxprecision.Text;
            ControlCenter.currentsettings_stopconditions[2] = txtbxMBPercentPrecision.Text;
            ControlCenter.currentsettings_stopconditions[3] = txtbxSCPercentDeltaTolerance.Text;
            ControlCenter.currentsettings_stopconditions[4] = txtBxMaxNoOfIterations.Text;
            ControlCenter.currentsettings_stopconditions[5] = txtbxLogSIcriteria.Text;


            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                try
                {
                    (ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList).Clear();

                    // The symbol list is cleared and rebuilt with one row per component. Rows not
                    // flagged in listadsorbedcomponent_showFitRow get the default entry. If an
                    // exception occurs, the list stays partly filled.
                    for (int i = 0; i < listadsorbedcomponent_ID.Count; i++)
                    {
                        // Each row is added to the list before it is filled. If an exception
                        // occurs midway, the list can end with a row shorter than the usual five
                        // strings: ID, symbol, name, solid-fill flag and size.
                        List<string> symbolRow = new List<string>();
                        (ControlCenter.currentsettings_EditSymbols[ControlCenter.currentSetNumber] as ArrayList).Add(symbolRow);
                        symbolRow.Add(listadsorbedcomponent_ID[i]);
                        if (listadsorbedcomponent_showFitRow[i])
                        {
                            symbolRow.Add(listadsorbedcomponent_symbol[i]);
                            symbolRow.Add(listadsorbedcomponent_symbolname[i]);
                            symbolRow.Add(listadsorbedcomponent_symbolsolidfill[i].ToString());
                            symbolRow.Add(listadsorbedcomponent_symbolsize[i]);
                        }
                        else
                        {
                            // Hidden components keep their slot with the default symbol entry.
                            symbolRow.Add("");
                            symbolRow.Add("");
                            symbolRow.Add("False");
                            symbolRow.Add("6");
                        }
                    }
                }
                catch { }
            }

            #region species curve color to settings module
            (ControlCenter.currentsettings_EditCurves[ControlCenter.currentSetNumber] as ArrayList).Clear();
            // The curve list is cleared and rebuilt so that row i matches listspeciescurve_ID[i].
            // Each row holds the ID, the color as an HTML string from ColorTranslator.ToHtml, the
            // line width and the dash style. The color, width and dash lists must be at least as
            // long as the ID list.
            for (int i = 0; i < listspeciescurve_ID.Count; i++)
            {
                (ControlCenter.currentsettings_EditCurves[ControlCenter.currentSetNumber] as ArrayList).Add(new List<string>());
                ((ControlCenter.currentsettings_EditCurves[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(listspeciescurve_ID[i]);
                ((ControlCenter.currentsettings_EditCurves[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(ColorTranslator.ToHtml(listspeciescurve_color[i]));
                ((ControlCenter.currentsettings_EditCurves[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(listspeciescurve_linewidth[i].ToString());
                ((ControlCenter.currentsettings_EditCurves[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(listspeciescurve_linedash[i].ToString());
            }
            #endregion
            // The grid-visibility flag is also a single shared value, not indexed by set.
            ControlCenter.currentsettings_showGraphGrid = chkBxShowGrid.Checked;

            // Slot 11 of Program.lastWindowSize belongs to this form, and element 0 is 1 when
            // maximized and 0 otherwise. Width and height are saved only when the form is not
            // maximized, so the stored values remain those of the last non-maximized close.
            if (WindowState.ToString() == "Maximized")
            {
                (Program.lastWindowSize[11] as List<int>)[0] = 1;
            }
            else
            {
                (Program.lastWindowSize[11] as List<int>)[0] = 0;
                (Program.lastWindowSize[11] as List<int>)[1] = Width;
                (Program.lastWindowSize[11] as List<int>)[2] = Height;
            }
        }

        /// <summary>
        /// In the standard Forms disposal pattern, disposing is true when called from Dispose(). In
        /// that case the components container is released before the base form frees its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
