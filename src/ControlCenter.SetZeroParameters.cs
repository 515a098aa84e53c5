/*
 * Resets the control center's working settings to defaults. The unit options come from the last
 * choices held by Program, crosslinking is switched off with empty lists, and the model graph
 * range, adsorption graph limits and stop conditions are rebuilt as string lists. Each list holds
 * its values by position, as the trailing comments mark, so the order of the Add calls fixes the
 * layout. Decimal numbers are written as text using Program.decimalSeparationStr. When
 * saveFirstRead is set, the same defaults are also written into the savedsettings_ fields, so
 * saved and current settings start out equal.
 */
using System.Windows.Forms;

namespace SyroZo
{
    public partial class ControlCenter
    {
        void AddSetZeroBasicParameters()
        {
            // The unit and axis choices are taken from Program's last options, but the adsorbate
            // pH axis flag is forced to true whatever was last chosen.
            concDataUnits = Program.lastconcUnitOption;
            concpHonXaxis = Program.lastConcShowpHonXaxis;
            adsDataUnits = Program.lastadsUnitOption;
            adspHonXaxis = true;

            // Crosslinking is switched off and both of its lists are left empty rather than filled
            // with default entries.
            currentsettings_crosslinkUse = false;
            currentsettings_crosslinkpK.Clear();
            currentsettings_crosslinkGmax.Clear();

            // The list is cleared first so that repeated calls rebuild it instead of appending a
            // second set of seven entries.
            currentsettings_ModelGraphRange.Clear();
            currentsettings_ModelGraphRange.Add("0");                                       // minimummodelpH
            currentsettings_ModelGraphRange.Add("14");                                      // maximummodelpH
            // Only "." or "," adds a step size entry. Any other separator skips it, which leaves
            // the list six entries long and moves every later value up one position.
            if (Program.decimalSeparationStr == ".")
            {
                currentsettings_ModelGraphRange.Add("0.1");                                 // modelpHstepsize
            }
            else if (Program.decimalSeparationStr == ",")
            {
                currentsettings_ModelGraphRange.Add("0,1");                                 // modelpHstepsize
            }
            currentsettings_ModelGraphRange.Add("True");                                    // automaticmodelrange
            // An empty unit string falls back to "mol/L". Any other value, including one Program
            // kept from an earlier session, is stored unchanged.
            if (adsDataUnits == "")
            {
                currentsettings_ModelGraphRange.Add("mol/L");                               // adsorbate datafile unit
            }
            else
            {
                currentsettings_ModelGraphRange.Add(adsDataUnits);                          // adsorbate datafile unit
            }
            if (concDataUnits == "")
            {
                currentsettings_ModelGraphRange.Add("mol/L");                               // equilibrium concentrations datafile unit
            }
            else
            {
                currentsettings_ModelGraphRange.Add(concDataUnits);                         // equilibrium concentrations datafile unit
            }
            // The flags are stored as the text "True" or "False", which is the same text
            // bool.ToString() produces.
            currentsettings_ModelGraphRange.Add("True");                                    // overwritequivalenceconcfile
            
            currentsettings_showGraphGrid = true;

            // Eighteen entries are added in three groups of six. Each group is three flag and
            // value pairs, with every flag set to "False". The first group's values are 14, 0 and
            // 1, and the other two groups' values are 10, 0 and 1.
            currentsettings_AdsGraphMinMax.Clear();
            currentsettings_AdsGraphMinMax.Add("False");
            currentsettings_AdsGraphMinMax.Add("14");
            currentsettings_AdsGraphMinMax.Add("False");
            currentsettings_AdsGraphMinMax.Add("0");
            currentsettings_AdsGraphMinMax.Add("False");
            currentsettings_AdsGraphMinMax.Add("1");

            // The second group differs from the first only in its leading value, which is 10
            // instead of 14.
            currentsettings_AdsGraphMinMax.Add("False");
            currentsettings_AdsGraphMinMax.Add("10");
            currentsettings_AdsGraphMinMax.Add("False");
            currentsettings_AdsGraphMinMax.Add("0");
            currentsettings_AdsGraphMinMax.Add("False");
            currentsettings_AdsGraphMinMax.Add("1");

            // The third group repeats the second group exactly.
            currentsettings_AdsGraphMinMax.Add("False");
            currentsettings_AdsGraphMinMax.Add("10");
            currentsettings_AdsGraphMinMax.Add("False");
            currentsettings_AdsGraphMinMax.Add("0");
            currentsettings_AdsGraphMinMax.Add("False");
            currentsettings_AdsGraphMinMax.Add("1");

            // Six stop values are stored in a fixed order. Unlike the model step size, every
            // separator other than "." takes the comma branch, so this list always gets six
            // entries.
            currentsettings_stopconditions.Clear();
            if (Program.decimalSeparationStr == ".")
            {
                currentsettings_stopconditions.Add("0.1");                                  // goodnessoffit
                currentsettings_stopconditions.Add("0.1");                                  // redchi2
                currentsettings_stopconditions.Add("0.01");                                 // Hiteratdiv
                currentsettings_stopconditions.Add("0.001");                                // pKiteratdiv
                // This whole number carries no separator, so it is the same text in both branches.
                currentsettings_stopconditions.Add("1000");                                 // maxiterat
                currentsettings_stopconditions.Add("0.0001");                               // fittoler
            }
            else
            {
                currentsettings_stopconditions.Add("0,1");                                  // goodnessoffit
                currentsettings_stopconditions.Add("0,1");                                  // redchi2
                currentsettings_stopconditions.Add("0,01");                                 // Hiteratdiv
                currentsettings_stopconditions.Add("0,001");                                // pKiteratdiv
                currentsettings_stopconditions.Add("1000");                                 // maxiterat
                currentsettings_stopconditions.Add("0,0001");                               // fittoler
            }

            // The saved lists are filled from the same literals instead of being copied from the
            // current lists. Any change to the defaults above must therefore be repeated here, or
            // saved and current settings will differ right after a reset.
            if (saveFirstRead)
            {
                // The saved unit fields copy the values already chosen above, including the forced
                // true for the adsorbate pH axis.
                savedsettings_concDataUnits = concDataUnits;
                savedsettings_concpHonXaxis = concpHonXaxis;
                savedsettings_adsDataUnits = adsDataUnits;
                savedsettings_adspHonXaxis = adspHonXaxis;

                savedsettings_crosslinkUse = currentsettings_crosslinkUse;
                // The saved crosslink lists are cleared to match the empty current lists.
                savedsettings_crosslinkpK.Clear();
                savedsettings_crosslinkGmax.Clear();

                savedsettings_ModelGraphRange.Clear();
                savedsettings_ModelGraphRange.Add("0");                                     // minimummodelpH
                savedsettings_ModelGraphRange.Add("14");                                    // maximummodelpH
                // The same separator rule as the current list applies: a separator other than "."
                // or "," leaves out the step size entry here too.
                if (Program.decimalSeparationStr == ".")
                {
                    savedsettings_ModelGraphRange.Add("0.1");                               // modelpHstepsize
                }
                else if (Program.decimalSeparationStr == ",")
                {
                    savedsettings_ModelGraphRange.Add("0,1");                               // modelpHstepsize
                }
                savedsettings_ModelGraphRange.Add("True");                                  // automaticmodelrange
                // The "mol/L" fallback is applied again here because the stored unit fields may
                // still hold an empty string.
                if (adsDataUnits == "")
                {
                    savedsettings_ModelGraphRange.Add("mol/L");                             // adsorbate datafile unit
                }
                else
                {
                    savedsettings_ModelGraphRange.Add(adsDataUnits);                        // adsorbate datafile unit
                }
                if (concDataUnits == "")
                {
                    savedsettings_ModelGraphRange.Add("mol/L");                             // equilibrium concentrations datafile unit
                }
                else
                {
                    savedsettings_ModelGraphRange.Add(concDataUnits);                       // equilibrium concentrations datafile unit
                }
                savedsettings_ModelGraphRange.Add("True");                                  // overwritequivalenceconcfile

                // The grid flag is set to true directly rather than copied, which matches the
                // current setting above.
                savedsettings_showGraphGrid = true;

                // This mirrors the current adsorption limits with the same eighteen entries in the
                // same order.
                savedsettings_AdsGraphMinMax.Clear();
                savedsettings_AdsGraphMinMax.Add("False");
                savedsettings_AdsGraphMinMax.Add("14");
                savedsettings_AdsGraphMinMax.Add("False");
                savedsettings_AdsGraphMinMax.Add("0");
                savedsettings_AdsGraphMinMax.Add("False");
                savedsettings_AdsGraphMinMax.Add("1");

                savedsettings_AdsGraphMinMax.Add("False");
                savedsettings_AdsGraphMinMax.Add("10");
                savedsettings_AdsGraphMinMax.Add("False");
                savedsettings_AdsGraphMinMax.Add("0");
                savedsettings_AdsGraphMinMax.Add("False");
                savedsettings_AdsGraphMinMax.Add("1");

                savedsettings_AdsGraphMinMax.Add("False");
                savedsettings_AdsGraphMinMax.Add("10");
                savedsettings_AdsGraphMinMax.Add("False");
                savedsettings_AdsGraphMinMax.Add("0");
                savedsettings_AdsGraphMinMax.Add("False");
                savedsettings_AdsGraphMinMax.Add("1");

                savedsettings_stopconditions.Clear();
                // This follows the same rule as the current stop conditions: "." picks point
                // decimals, and anything else picks comma decimals.
                if (Program.decimalSeparationStr == ".")
                {
                    savedsettings_stopconditions.Add("0.1");                                // goodnessoffit
                    savedsettings_stopconditions.Add("0.1");                                // redchi2
                    savedsettings_stopconditions.Add("0.01");                               // Hiteratdiv
                    savedsettings_stopconditions.Add("0.001");                              // pKiteratdiv
                    savedsettings_stopconditions.Add("1000");                               // maxiterat
                    savedsettings_stopconditions.Add("0.0001");                             // fittoler
                }
                else
                {
                    savedsettings_stopconditions.Add("0,1");                                // goodnessoffit
                    savedsettings_stopconditions.Add("0,1");                                // redchi2
                    savedsettings_stopconditions.Add("0,01");                               // Hiteratdiv
                    savedsettings_stopconditions.Add("0,001");                              // pKiteratdiv
                    savedsettings_stopconditions.Add("1000");                               // maxiterat
                    savedsettings_stopconditions.Add("0,0001");                             // fittoler
                }
            }
        }
    }
}
