/*
 * Handles a new choice in the adsorption unit combo box by rescaling the values this form shows in
 * that unit. It first turns the combo box text into a factor that converts mol/L into the chosen
 * unit. Mass units use the current set's mineral concentration and area units also use its
 * specific surface area. If the needed data are not allowed, the choice is reverted with an error
 * message. It then resets the per-row multipliers that convert back to mol/L and rescales the Γmax
 * grid column from the previous unit. When the unit really changed, one old-to-new factor rescales
 * the plotted data, model curves, error curves, averages, axis range boxes, highlight markers and
 * the error column of the fit grid. The fields ignoreedits and adsDataUnitsOld carry state between
 * calls: the first blocks nested runs and the second records which unit the stored values are in.
 */
using System;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        private void CmbBxAdsorptionUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting cmbBxAdsorptionUnits.Text in the fallback branch below can raise this event
            // again. The flag makes that nested call return at once, so the rescaling runs only
            // once per real change.
            if (ignoreedits) { return; }
            ignoreedits = true;

            // The unit is chosen by comparing this text exactly against fixed strings. Any text
            // that matches none of them, or a mass or area unit that is not allowed, reaches the
            // final else branch.
            string tempstring = cmbBxAdsorptionUnits.Text;
            // Both divisors start at 1, so they stay neutral when mass or area units are not
            // allowed. Those unit branches are then skipped anyway.
            double molesperliterTogramsperliter = 1;
            double molesperliterTosquaremeters = 1;
            if (allowMassUnits)
            {
                // The current set's mineral concentration is read as grams of solid per litre.
                // Dividing a mol/L value by it gives mol per gram. For example, 2 g/L turns 1
                // mol/L into 0.5 mol/g.
                molesperliterTogramsperliter = Convert.ToDouble(ControlCenter.mineral_conc[ControlCenter.currentSetNumber]);
            }
            if (allowAreaUnits)
            {
                // The specific surface area of the current set is read as square metres per gram.
                // It is only used to reach μmol/m² from μmol/g.
                molesperliterTosquaremeters = Convert.ToDouble(ControlCenter.mineral_SSA[ControlCenter.currentSetNumber]);
            }
            // adsDataUnitsConversionFrommolesperLiter is the factor that multiplies a value in
            // mol/L to express it in the chosen unit. It is used later to scale the squared error
            // column.
            if (tempstring == "mol/L")
            {
                adsDataUnitsConversionFrommolesperLiter = 1;
            }
            else if (tempstring == "mmol/L")
            {
                adsDataUnitsConversionFrommolesperLiter = 1e3;
            }
            else if (tempstring == "μmol/L")
            {
                adsDataUnitsConversionFrommolesperLiter = 1e6;
            }
            else if (tempstring == "mol/g" && allowMassUnits)
            {
                // mol/g equals mol/L divided by grams per litre. With 2 g/L the factor is 1 / 2 =
                // 0.5.
                adsDataUnitsConversionFrommolesperLiter = 1 / molesperliterTogramsperliter;
            }
            else if (tempstring == "mmol/g" && allowMassUnits)
            {
                adsDataUnitsConversionFrommolesperLiter = 1e3 / molesperliterTogramsperliter;
            }
            else if (tempstring == "mol/kg" && allowMassUnits)
            {
                // mol/kg gets the same factor as mmol/g, because one mol per kilogram equals one
                // millimole per gram.
                adsDataUnitsConversionFrommolesperLiter = 1e3 / molesperliterTogramsperliter;
            }
            else if (tempstring == "μmol/g" && allowMassUnits)
            {
                adsDataUnitsConversionFrommolesperLiter = 1e6 / molesperliterTogramsperliter;
            }
            else if (tempstring == "μmol/m²" && allowAreaUnits)
            {
                // The factor is divided by both the mineral concentration and the surface area.
                // With 2 g/L and 50 m²/g it is 1e6 / 2 / 50 = 1e4, so 1 mol/L becomes 1e4 μmol/m².
                adsDataUnitsConversionFrommolesperLiter = 1e6 / molesperliterTogramsperliter / molesperliterTosquaremeters;
            }
            else
            {
                // The message is chosen by whether the text contains a "g". That covers mol/g,
                // mmol/g, μmol/g and mol/kg. Any other rejected text, such as μmol/m² when area
                // units are not allowed, gets the area message.
                if (tempstring.Contains("g"))
                {
                    MessageBox.Show("Unable to use g or kg units because the ion adsorption model entered did not give the concentrations of the solids present in your experiment.", "Cannot use this unit choice.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Unable to use area units because the ion adsorption model entered did not give the specific surface area value of the solids present in your experiment.", "Cannot use this unit choice.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The previous unit is put back into the combo box.
                // adsDataUnitsConversionFrommolesperLiter is not assigned in this branch, so it
                // keeps its old value.
                cmbBxAdsorptionUnits.Text = adsDataUnits;
            }
            // The unit is read back from the combo box, so after a revert it returns to the
            // previous unit. When that matches adsDataUnitsOld, the old-to-new rescaling block
            // further down is skipped.
            adsDataUnits = cmbBxAdsorptionUnits.Text;
            // The Γmax column header is updated to the unit label now in force.
            Column4.HeaderText = "Γmax, " + adsDataUnits;
            // This loop runs on every call, even when the unit did not change. Row i of
            // dataGridIonAdsModelParameters is paired with entry i of
            // listExchangeModelMaxMultiplierTo_molperLiter, so the grid needs at least as many
            // rows as the list.
            for (int i = 0; i < listExchangeModelMaxMultiplierTo_molperLiter.Count; ++i)
            {
                // tempdouble starts at 1. Any old/new pair not listed in the table below, such as
                // mol/L to mol/L, leaves the grid value unchanged.
                double tempdouble = 1;
                // tempmultiplier converts a value in the new unit back to mol/L, and it is the
                // reciprocal of the forward factor set above. For μmol/m² with 2 g/L and 50 m²/g
                // it is 1e-6 × 2 × 50 = 1e-4, the inverse of 1e4. For mol/L it stays 1.
                double tempmultiplier = 1;
                if (adsDataUnits == "mmol/L")
                {
                    tempmultiplier = 1e-3;
                }
                else if (adsDataUnits == "μmol/L")
                {
                    tempmultiplier = 1e-6;
                }
                else if (adsDataUnits == "mol/g")
                {
                    // Unlike the forward factor above, this branch and the other mass and area
                    // branches read mineral_conc without checking allowMassUnits or
                    // allowAreaUnits.
                    tempmultiplier = Convert.ToDouble(ControlCenter.mineral_conc[ControlCenter.currentSetNumber]);
                }
                else if (adsDataUnits == "mmol/g")
                {
                    tempmultiplier = Convert.ToDouble(ControlCenter.mineral_conc[ControlCenter.currentSetNumber]) * 1e-3;
                }
                else if (adsDataUnits == "mol/kg")
                {
                    tempmultiplier = Convert.ToDouble(ControlCenter.mineral_conc[ControlCenter.currentSetNumber]) * 1e-3;
                }
                else if (adsDataUnits == "μmol/g")
                {
                    tempmultiplier = Convert.ToDouble(ControlCenter.mineral_conc[ControlCenter.currentSetNumber]) * 1e-6;
                }
                else if (adsDataUnits == "μmol/m²")
                {
                    tempmultiplier = 1e-6 * Convert.ToDouble(ControlCenter.mineral_conc[ControlCenter.currentSetNumber]) * Convert.ToDouble(ControlCenter.mineral_SSA[ControlCenter.currentSetNumber]);
                }
                // Every entry in the list gets the same multiplier, because it depends only on the
                // unit and the current set.
                listExchangeModelMaxMultiplierTo_molperLiter[i] = tempmultiplier;
                // This chain maps each (new, old) unit pair to the factor that converts a value
                // from the old unit into the new one. Molar pairs use powers of ten. Pairs that
                // cross between per-litre and per-gram units multiply or divide by
                // totalMineralsMass_gramsperliter, and pairs involving μmol/m² also use
                // totalMineralsSSA_m2pergram.
                if (adsDataUnits == "mol/L" && adsDataUnitsOld == "mmol/L")
                {
                    tempdouble = 1e-3;
                }
                else if (adsDataUnits == "mol/L" && adsDataUnitsOld == "μmol/L")
                {
                    tempdouble = 1e-6;
                }
                else if (adsDataUnits == "mol/L" && adsDataUnitsOld == "mol/g")
                {
                    // Going from mol/g to mol/L multiplies by grams per litre. For example, 0.5
                    // mol/g at 2 g/L gives 1 mol/L.
                    tempdouble = totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/L" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = totalMineralsMass_gramsperliter * 1e-3;
                }
                else if (adsDataUnits == "mol/L" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = totalMineralsMass_gramsperliter * 1e-3;
                }
                else if (adsDataUnits == "mol/L" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = totalMineralsMass_gramsperliter * 1e-6;
                }
                else if (adsDataUnits == "mol/L" && adsDataUnitsOld == "μmol/m²")
                {
                    // μmol/m² times m²/g gives μmol/g, times g/L gives μmol/L, and 1e-6 turns that
                    // into mol/L.
                    tempdouble = 1e-6 * totalMineralsMass_gramsperliter * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "mol/L")
                {
                    tempdouble = 1e3;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "μmol/L")
                {
                    // mmol/L is per litre and μmol/L is a thousand times smaller, so a value from
                    // μmol/L is scaled by 1e-3.
                    tempdouble = 1e-3;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "mol/g")
                {
                    tempdouble = 1e3 * totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = totalMineralsMass_gramsperliter * 1e-3;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "μmol/m²")
                {
                    tempdouble = 1e-3 * totalMineralsMass_gramsperliter * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "mol/L")
                {
                    tempdouble = 1e6;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "mmol/L")
                {
                    tempdouble = 1e3;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "mol/g")
                {
                    // One mol/g at the given grams per litre is that many mol/L, and 1e6 turns mol
                    // into μmol.
                    tempdouble = 1e6 * totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = 1e3 * totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = 1e3 * totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "μmol/g")
                {
                    // Going from μmol/g to μmol/L multiplies by grams per litre only, because the
                    // amount unit is already μmol.
                    tempdouble = totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "μmol/m²")
                {
                    tempdouble = totalMineralsMass_gramsperliter * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "mol/L")
                {
                    // Converting a per-litre value into a per-gram unit divides by the total
                    // mineral mass. A mass of zero gives an infinite factor under double division.
                    tempdouble = 1.0 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "mmol/L")
                {
                    tempdouble = 1e-3 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "μmol/L")
                {
                    tempdouble = 1e-6 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "mol/g")
                {
                    tempdouble = 1;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = 1e-3;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = 1e-3;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = 1e-6;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "μmol/m²")
                {
                    // μmol/m² times m²/g gives μmol/g, and 1e-6 turns that into mol/g.
                    tempdouble = 1e-6 * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "mol/L")
                {
                    tempdouble = 1e3 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "mmol/L")
                {
                    tempdouble = 1.0 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "μmol/L")
                {
                    tempdouble = 1e-3 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "mol/g")
                {
                    tempdouble = 1e3;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = 1;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "mol/kg")
                {
                    // mol/kg and mmol/g express the same quantity, so switching between them uses
                    // a factor of 1.
                    tempdouble = 1;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = 1e-3;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "μmol/m²")
                {
                    tempdouble = 1e-3 * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "mol/L")
                {
                    tempdouble = 1e3 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "mmol/L")
                {
                    tempdouble = 1.0 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "μmol/L")
                {
                    tempdouble = 1e-3 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "mol/g")
                {
                    tempdouble = 1e3;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = 1;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = 1;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = 1e-3;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "μmol/m²")
                {
                    tempdouble = 1e-3 * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "mol/L")
                {
                    // For example, from mmol/L... from mol/L at 4 g/L the factor is 1e6 / 4 =
                    // 250000, so 1 mol/L becomes 250000 μmol/g.
                    tempdouble = 1e6 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "mmol/L")
                {
                    // For example, 2 mmol/L at 4 g/L becomes 2 × 1e3 / 4 = 500 μmol/g.
                    tempdouble = 1e3 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "μmol/L")
                {
                    tempdouble = 1.0 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "mol/g")
                {
                    tempdouble = 1e6;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = 1e3;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = 1e3;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = 1;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "μmol/m²")
                {
                    tempdouble = 1 * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "mol/L")
                {
                    // Reaching μmol/m² from mol/L divides by both the mass per litre and the area
                    // per gram. There is no branch for μmol/L in the middle of this list; its pair
                    // is handled at the end of the chain.
                    tempdouble = 1e6 / totalMineralsMass_gramsperliter / totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "mmol/L")
                {
                    tempdouble = 1e3 / totalMineralsMass_gramsperliter / totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "mol/g")
                {
                    // mol/g divided by m²/g gives mol/m², and 1e6 turns that into μmol/m².
                    tempdouble = 1e6 / totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = 1e3 / totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = 1e3 / totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = 1.0 / totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "μmol/L")
                {
                    // This last branch handles μmol/L to μmol/m². The amount unit is the same, so
                    // only the mass and area divide.
                    tempdouble = 1.0 / totalMineralsMass_gramsperliter / totalMineralsSSA_m2pergram;
                }

                // The cell text is parsed, scaled from the old unit to the new one, and written
                // back as text. Each parameter row therefore keeps its value in the current unit.
                string sitevaluestring = dataGridIonAdsModelParameters[3, i].Value.ToString();
                double sitevaluenumber = tempdouble * Convert.ToDouble(sitevaluestring);
                dataGridIonAdsModelParameters[3, i].Value = sitevaluenumber.ToString();
            }
            // The display data are rescaled only when the unit really changed. Otherwise they are
            // already in adsDataUnits.
            if (adsDataUnits != adsDataUnitsOld)
            {
                // This chain repeats the old-to-new factor table from the loop above. If the two
                // tables are ever edited, they must be kept in step, or the grid and the graph
                // will end up in different units.
                double tempdouble = 1;
                if (adsDataUnits == "mol/L" && adsDataUnitsOld == "mmol/L")
                {
                    tempdouble = 1e-3;
                }
                else if (adsDataUnits == "mol/L" && adsDataUnitsOld == "μmol/L")
                {
                    tempdouble = 1e-6;
                }
                else if (adsDataUnits == "mol/L" && adsDataUnitsOld == "mol/g")
                {
                    tempdouble = totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/L" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = totalMineralsMass_gramsperliter * 1e-3;
                }
                else if (adsDataUnits == "mol/L" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = totalMineralsMass_gramsperliter * 1e-3;
                }
                else if (adsDataUnits == "mol/L" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = totalMineralsMass_gramsperliter * 1e-6;
                }
                else if (adsDataUnits == "mol/L" && adsDataUnitsOld == "μmol/m²")
                {
                    tempdouble = 1e-6 * totalMineralsMass_gramsperliter * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "mol/L")
                {
                    tempdouble = 1e3;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "μmol/L")
                {
                    tempdouble = 1e-3;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "mol/g")
                {
                    tempdouble = 1e3 * totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = totalMineralsMass_gramsperliter * 1e-3;
                }
                else if (adsDataUnits == "mmol/L" && adsDataUnitsOld == "μmol/m²")
                {
                    tempdouble = 1e-3 * totalMineralsMass_gramsperliter * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "mol/L")
                {
                    tempdouble = 1e6;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "mmol/L")
                {
                    tempdouble = 1e3;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "mol/g")
                {
                    tempdouble = 1e6 * totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = 1e3 * totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = 1e3 * totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/L" && adsDataUnitsOld == "μmol/m²")
                {
                    tempdouble = totalMineralsMass_gramsperliter * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "mol/L")
                {
                    tempdouble = 1.0 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "mmol/L")
                {
                    tempdouble = 1e-3 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "μmol/L")
                {
                    tempdouble = 1e-6 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "mol/g")
                {
                    tempdouble = 1;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = 1e-3;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = 1e-3;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = 1e-6;
                }
                else if (adsDataUnits == "mol/g" && adsDataUnitsOld == "μmol/m²")
                {
                    tempdouble = 1e-6 * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "mol/L")
                {
                    tempdouble = 1e3 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "mmol/L")
                {
                    tempdouble = 1.0 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "μmol/L")
                {
                    tempdouble = 1e-3 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "mol/g")
                {
                    tempdouble = 1e3;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = 1;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = 1;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = 1e-3;
                }
                else if (adsDataUnits == "mmol/g" && adsDataUnitsOld == "μmol/m²")
                {
                    tempdouble = 1e-3 * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "mol/L")
                {
                    tempdouble = 1e3 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "mmol/L")
                {
                    tempdouble = 1.0 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "μmol/L")
                {
                    tempdouble = 1e-3 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "mol/g")
                {
                    tempdouble = 1e3;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = 1;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = 1;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = 1e-3;
                }
                else if (adsDataUnits == "mol/kg" && adsDataUnitsOld == "μmol/m²")
                {
                    tempdouble = 1e-3 * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "mol/L")
                {
                    tempdouble = 1e6 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "mmol/L")
                {
                    tempdouble = 1e3 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "μmol/L")
                {
                    tempdouble = 1.0 / totalMineralsMass_gramsperliter;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "mol/g")
                {
                    tempdouble = 1e6;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = 1e3;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = 1e3;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = 1;
                }
                else if (adsDataUnits == "μmol/g" && adsDataUnitsOld == "μmol/m²")
                {
                    tempdouble = 1 * totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "mol/L")
                {
                    tempdouble = 1e6 / totalMineralsMass_gramsperliter / totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "mmol/L")
                {
                    tempdouble = 1e3 / totalMineralsMass_gramsperliter / totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "mol/g")
                {
                    tempdouble = 1e6 / totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "mmol/g")
                {
                    tempdouble = 1e3 / totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "mol/kg")
                {
                    tempdouble = 1e3 / totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "μmol/g")
                {
                    tempdouble = 1.0 / totalMineralsSSA_m2pergram;
                }
                else if (adsDataUnits == "μmol/m²" && adsDataUnitsOld == "μmol/L")
                {
                    tempdouble = 1.0 / totalMineralsMass_gramsperliter / totalMineralsSSA_m2pergram;
                }
                // When the checkbox is set, adsorption is on the Y axis, so Y values and the Y
                // axis title are updated. Otherwise adsorption is on the X axis and the X values
                // are updated.
                if (chkBxShowpHonXaxis.Checked)
                {
                    ((Axis)zgModelFit.YAxis).Title.Text = "Adsorption, " + adsDataUnits;
                    // Each point of each measured adsorption series is multiplied in place, so the
                    // plotted data change units without being rebuilt.
                    for (int j = 0; j < pointSetAdsorption.Count; ++j)
                    {
                        for (int i = 0; i < ((LineItem)pointSetAdsorption[j]).Points.Count; ++i)
                        {
                            double tempyvalue = tempdouble * ((PointPairBase)((LineItem)pointSetAdsorption[j])[i]).Y;
                            ((PointPairBase)((LineItem)pointSetAdsorption[j])[i]).Y = tempyvalue;
                        }
                    }
                    // The model component curves are scaled by the same factor, so they stay
                    // aligned with the measured points.
                    for (int j = 0; j < curveSetComponents.Count; ++j)
                    {
                        for (int i = 0; i < ((LineItem)curveSetComponents[j]).Points.Count; ++i)
                        {
                            double tempyvalue = tempdouble * ((PointPairBase)((LineItem)curveSetComponents[j])[i]).Y;
                            ((PointPairBase)((LineItem)curveSetComponents[j])[i]).Y = tempyvalue;
                        }
                    }
                    // Only the curve at index 1 of the LC error results is rescaled. An empty list
                    // is skipped.
                    if (curveSetLCerror_Results.Count > 0)
                    {
                        for (int i = 0; i < ((LineItem)curveSetLCerror_Results[1]).Points.Count; ++i)
                        {
                            double tempyvalue = tempdouble * ((PointPairBase)((LineItem)curveSetLCerror_Results[1]).Points[i]).Y;
                            ((PointPairBase)((LineItem)curveSetLCerror_Results[1]).Points[i]).Y = tempyvalue;
                        }
                    }
                    if (curveSetIerror_Results.Count > 0)
                    {
                        for (int i = 0; i < ((LineItem)curveSetIerror_Results[1]).Points.Count; ++i)
                        {
                            double tempyvalue = tempdouble * ((PointPairBase)((LineItem)curveSetIerror_Results[1]).Points[i]).Y;
                            ((PointPairBase)((LineItem)curveSetIerror_Results[1]).Points[i]).Y = tempyvalue;
                        }
                    }
                }
                else
                {
                    ((Axis)zgModelFit.XAxis).Title.Text = "Adsorption, " + adsDataUnits;
                    // This mirrors the Y-axis branch, scaling X coordinates for the layout where
                    // adsorption is plotted horizontally.
                    for (int j = 0; j < pointSetAdsorption.Count; ++j)
                    {
                        for (int i = 0; i < ((LineItem)pointSetAdsorption[j]).Points.Count; ++i)
                        {
                            double tempxvalue = tempdouble * ((PointPairBase)((LineItem)pointSetAdsorption[j])[i]).X;
                            ((PointPairBase)((LineItem)pointSetAdsorption[j])[i]).X = tempxvalue;
                        }
                    }
                    for (int j = 0; j < curveSetComponents.Count; ++j)
                    {
                        for (int i = 0; i < ((LineItem)curveSetComponents[j]).Points.Count; ++i)
                        {
                            double tempxvalue = tempdouble * ((PointPairBase)((LineItem)curveSetComponents[j])[i]).X;
                            ((PointPairBase)((LineItem)curveSetComponents[j])[i]).X = tempxvalue;
                        }
                    }
                    if (curveSetLCerror_Results.Count > 0)
                    {
                        for (int i = 0; i < ((LineItem)curveSetLCerror_Results[1]).Points.Count; ++i)
                        {
                            double tempxvalue = tempdouble * ((PointPairBase)((LineItem)curveSetLCerror_Results[1]).Points[i]).X;
                            ((PointPairBase)((LineItem)curveSetLCerror_Results[1]).Points[i]).X = tempxvalue;
                        }
                    }
                    if (curveSetIerror_Results.Count > 0)
                    {
                        for (int i = 0; i < ((LineItem)curveSetIerror_Results[1]).Points.Count; ++i)
                        {
                            double tempxvalue = tempdouble * ((PointPairBase)((LineItem)curveSetIerror_Results[1]).Points[i]).X;
                            ((PointPairBase)((LineItem)curveSetIerror_Results[1]).Points[i]).X = tempxvalue;
                        }
                    }
                }
                // The stored average adsorbed values are converted as well. Later comparisons with
                // plotted data then use the same unit.
                for (int i = 0; i < listadsorbedcomponent_averagevalue.Count; ++i)
                {
                    listadsorbedcomponent_averagevalue[i] = tempdouble * listadsorbedcomponent_averagevalue[i];
                }
                // The manual axis range boxes are converted only after the first load and only
                // when their checkbox is set. This way a value the user has fixed keeps the same
                // physical range. For example, a maximum of 2 in mmol/L becomes 2000 after a
                // switch to μmol/L.
                if (!firstLoadInProgress)
                {
                    if (chkBx_Adsmax.Checked)
                    {
                        txtBx_Adsmax.Text = (Convert.ToDouble(txtBx_Adsmax.Text) * tempdouble).ToString();
                    }
                    if (chkBx_Adsmin.Checked)
                    {
                        txtBx_Adsmin.Text = (Convert.ToDouble(txtBx_Adsmin.Text) * tempdouble).ToString();
                    }
                    if (chkbx_Adsincr.Checked)
                    {
                        txtBx_Adsincr.Text = (Convert.ToDouble(txtBx_Adsincr.Text) * tempdouble).ToString();
                    }
                }
                // The axis update is called only after the curves and range boxes hold values in
                // the new unit.
                EditAdsorptionGraphXYaxis();
                // Any exception while adjusting the highlight markers is ignored. For example, a
                // missing highlight curve or a vertical line with fewer than two points leaves the
                // rest of the update intact.
                try
                {
                    // The highlight marker uses only its first point, scaled on the same axis as
                    // the adsorption data.
                    if (((CurveItem)zgHighlightDataPointCurve).Points.Count > 0)
                    {
                        if (chkBxShowpHonXaxis.Checked)
                        {
                            double tempyvalue = ((PointPairBase)((CurveItem)zgHighlightDataPointCurve)[0]).Y * tempdouble;
                            ((PointPairBase)((CurveItem)zgHighlightDataPointCurve)[0]).Y = tempyvalue;
                        }
                        else
                        {
                            double tempxvalue = ((PointPairBase)((CurveItem)zgHighlightDataPointCurve)[0]).X * tempdouble;
                            ((PointPairBase)((CurveItem)zgHighlightDataPointCurve)[0]).X = tempxvalue;
                        }
                    }
                    // The vertical highlight line is defined by two points, and both are scaled so
                    // the line keeps matching the rescaled data.
                    if (((CurveItem)zgHighlightVLineCurve_Data).Points.Count > 0)
                    {
                        if (chkBxShowpHonXaxis.Checked)
                        {
                            double tempyvalue1 = ((PointPairBase)((CurveItem)zgHighlightVLineCurve_Data)[0]).Y * tempdouble;
                            double tempyvalue2 = ((PointPairBase)((CurveItem)zgHighlightVLineCurve_Data)[1]).Y * tempdouble;
                            ((PointPairBase)((CurveItem)zgHighlightVLineCurve_Data)[0]).Y = tempyvalue1;
                            ((PointPairBase)((CurveItem)zgHighlightVLineCurve_Data)[1]).Y = tempyvalue2;
                        }
                        else
                        {
                            double tempxvalue1 = ((PointPairBase)((CurveItem)zgHighlightVLineCurve_Data)[0]).X * tempdouble;
                            double tempxvalue2 = ((PointPairBase)((CurveItem)zgHighlightVLineCurve_Data)[1]).X * tempdouble;
                            ((PointPairBase)((CurveItem)zgHighlightVLineCurve_Data)[0]).X = tempxvalue1;
                            ((PointPairBase)((CurveItem)zgHighlightVLineCurve_Data)[1]).X = tempxvalue2;
                        }
                    }
                }
                catch
                {
                }
                // The graph is repainted once, after all coordinate changes, so the user never
                // sees a mix of old and new units.
                zedGraphAdsOptimize.Refresh();
                // Column 7 is filled only for rows with a value. Each filled cell is rebuilt from
                // the stored error list for the active mode rather than from the cell text.
                for (int i = 0; i < dataGridAdsorptionDataToShowFit.RowCount; ++i)
                {
                    if (dataGridAdsorptionDataToShowFit[7, i].Value != null)
                    {
                        double tempdouble2;
                        if (rdbtAdsorption.Checked)
                        {
                            // The forward factor is applied twice, so the stored value is scaled
                            // as a squared quantity. With mmol/L, a stored value of 1e-6 becomes
                            // 1e-6 × 1e3 × 1e3 = 1.
                            tempdouble2 = listadsorbedcomponent_error2[i] * adsDataUnitsConversionFrommolesperLiter * adsDataUnitsConversionFrommolesperLiter;
                        }
                        else
                        {
                            // When the adsorption radio button is not checked, the solid-phase
                            // error list supplies the value, scaled the same squared way.
                            tempdouble2 = listadsorbedcomponent_error2Solid[i] * adsDataUnitsConversionFrommolesperLiter * adsDataUnitsConversionFrommolesperLiter;
                        }
                        dataGridAdsorptionDataToShowFit[7, i].Value = Convert.ToString(tempdouble2);
                    }
                }
            }
            // The current unit is recorded as the old unit. The next change then converts from it,
            // both in the grid loop and in the display rescaling.
            adsDataUnitsOld = adsDataUnits;
            // The guard is cleared only at the end, so changes made during the method do not
            // re-enter it.
            ignoreedits = false;
        }
    }
}
