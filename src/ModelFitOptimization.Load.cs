/*
 * Prepares the model-fit form each time it opens. It restores the saved window size and position,
 * resets its working fields, and reads the current set's settings from the static ControlCenter
 * lists, which are all indexed by ControlCenter.currentSetNumber. Those settings become working
 * values for redox, titrant, gas, solids and unit factors, and missing per-row entries are padded
 * back into ControlCenter. The reaction-parameter grid, the adsorption-data grid, the graph curves
 * and the selection menus are then built in that order. A failed unit or titrant check closes the
 * form early; when aqueous speciation is enabled, the method ends by drawing at once and reporting
 * the run time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs when the form loads, and everything it reads comes from ControlCenter and Program
        /// statics, so those must already describe the current set. Two unit checks and one titrant
        /// check each show a message, close the form and return, which leaves the rest of the setup
        /// undone.
        /// </summary>
        private void ModelFitOptimization_Load(object sender, System.EventArgs e)
        {
            // Load the form after instancing it from the calling module
            string Txt;

            // -----------------------------------------------

            // Define the window maximized variable when opening a different model type
            if ((int)(Program.lastWindowSize[11] as List<int>)[0] == 1)
            {
                // Program.lastWindowSize[11] is a List<int> read as [0], which is 1 when the form
                // was maximized, [1] the width and [2] the height. Width and height are applied
                // only in the normal branch below.
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                this.Width = (int)(Program.lastWindowSize[11] as List<int>)[1];
                this.Height = (int)(Program.lastWindowSize[11] as List<int>)[2];

                // Opening in the same location, not in the upper left corner
                int tempX;
                int tempXmax;
                int tempY;
                int tempYmax;
                // Centers the form on the saved center point, then clamps it inside
                // 0..windowMaximumWidth. Example with width 800 and a maximum of 1920: a center of
                // 1800 gives 1400, and 1400 + 800 exceeds 1920, so X becomes 1120; a center of 300
                // gives -100, which is raised to 0. A form wider than the maximum ends at 0
                // because the lower clamp runs last.
                tempX = Program.windowCenterLocationX - (int)(this.Width / 2);
                tempXmax = Program.windowMaximumWidth;
                if (tempX + this.Width > tempXmax) { tempX = tempXmax - this.Width; }
                if (tempX < 0) { tempX = 0; }

                // Applies the same clamping on the vertical axis against windowMaximumHeight, so a
                // form taller than that limit also ends at Y = 0.
                tempY = Program.windowCenterLocationY - (int)(this.Height / 2);
                tempYmax = Program.windowMaximumHeight;
                if (tempY + this.Height > tempYmax) { tempY = tempYmax - this.Height; }
                if (tempY < 0) { tempY = 0; }

                this.Location = new System.Drawing.Point(tempX, tempY);
            }

            // -----------------------------------------------
            // Adjust titlebar
            Txt = "SyroZo --> Model Fit Optimization (";
            // Builds the title from the running file name and, only when there is more than one
            // set, adds the 1-based set number and that set's info text. For example, file
            // data.txt with three sets, currentSetNumber 1 and info Batch B gives "SyroZo -->
            // Model Fit Optimization (data.txt), Set #2: Batch B".
            if (ControlCenter.runingFileName == "") 
            {
                Txt += "file not named yet)";
            }
            else
            {
                Txt = Txt + ControlCenter.runingFileName + ")";
            }
            if (ControlCenter.totalNumberOfSets > 1)
            {
                Txt += ", Set #" + (ControlCenter.currentSetNumber + 1) + ": " + ControlCenter.infoForSet[ControlCenter.currentSetNumber];
            }
            this.Text = Txt;

            // -----------------------------------------------

            // some initial values
            dataGridIonAdsModelParameters.Rows.Clear();
            // Both grids and the row color list are emptied, so the rows built below start from an
            // empty grid and reactionmodelRowcolors stays at one entry per parameter row.
            dataGridAdsorptionDataToShowFit.Rows.Clear();
            reactionmodelRowcolors.Clear();

            // firstLoadInProgress stays true until the menus are built near the end of this
            // method, where it is lowered together with ignoreedits.
            firstLoadInProgress = true;
            ignoreoptimizationedits = false;

            lastiRowclicked1 = 1;
            lastiRowclicked2 = 1;

            // Working defaults for the solver are a pH step of 0.1, a mass-balance precision and
            // delta criterion of 0.01, at most 1000 iterations and a log SI criterion of 0.0001.
            // The iteration limit and the pH step are replaced later from the saved settings, and
            // the other three are replaced too when six stop conditions were saved.
            pHincrements = 0.1;
            percentMBprecision = 0.01;
            percentDCcriteria = 0.01;
            maxNoOfIterations = 1000;
            logSIcriteria = 0.0001;

            // These reset the pause flag and the three event counters that the execution-time
            // label reports after a draw at the end of this method.
            keypressnext = false;

            _shouldStop = false;            // stop value unless pause is clicked
            eventCounter = 0;               // to show execution time loop counter
            eventErrorCounter = 0;          // to show execution time loop counter
            eventErrorCounterPink = 0;      // to show execution time green loop counter

            symbolswereedited = false;      // currently nothing has been edited

            // -1, -1.0 and empty text mark that no pH row, pH value or concentration is selected
            // or highlighted yet.
            lastpHrowselectedonODgrids = -1;
            lastpHhighlighted = -1.0;
            lastLChighlighted = -1;
            currentpHvalueSelected = 0.0;
            currentLCvalueSelected = "";

            // pH distribution defaults to start at row 0 (pH = 0), goes to row 50 [pH = 14]
            // for what if edit data, default to start at 200
            currentStartpHrow = 0;
            currentMaxpHrowdefault = 50;
            currentMaxpHrowdefaultData = 200;
            // The end row starts at the default limit of 50, while currentMaxpHrow starts at 0.
            currentEndpHrow = currentMaxpHrowdefault;
            currentMaxpHrow = 0;

            // The vertical-line highlight flag is true during loading and is set to false just
            // before the final drawing step.
            zgHighlightIfTrue_VLineCurve = true;

            // for the titration 
            ignoreedits2 = false;
            titrationListOfValidGoTopHValues.Clear(); 
            titrationZPTvalue = "";

            // for all the current start/end pH rows
            // so if there is a speciation table/graph, 
            // it keeps the current values when changing between tabs
            for (int j = 0; j < 10; ++j)
            {
                // Appends ten entries to each per-view list. Every view starts as needing an
                // update, starts at row 0 and ends at row 50, except index 3, which ends at row
                // 200, the edit-data default.
                dataGridAndPlotsNeedUpdating.Add(true);
                currentStartpHrowlist.Add(0);
                if (j == 3)
                {
                    currentEndpHrowlist.Add(currentMaxpHrowdefaultData);
                }
                else
                {
                    currentEndpHrowlist.Add(currentMaxpHrowdefault);
                }
            }

            // ignoreedits is raised while the code writes to the controls, and is lowered and
            // raised again several times below around the blocks that fill grids and boxes.
            ignoreedits = true;

            autocrosslinkON = true;

            // for changing the stop conditions
            ignoreAnalyzeLoopRequest = true;

            // The counter label stays hidden after loading.
            counterlabel.Hide();

            // for calculating  and checking on solid saturation
            zgAqueousResultsList.Clear();
            // The adsorption result list is emptied, and the shared aqueous y range starts at zero
            // before any speciation run fills it.
            zgAdsorptionResultsList.Clear();
            zgAqueousResultsGlobalYmax = 0.0;
            zgAqueousResultsGlobalYmin = 0.0;

            // a tracker for all the graphs/curvelists, so can set the % depending on which is shown first
            lastcmbBxItemSelected = "";
            // -1 marks that no graph has been shown yet; adsorption sets change it to 0 further
            // down.
            lastgraphshown = -1;

            // reset for the if the data units need to convert to mol/L for the go->ST section
            crosslinkdone = false;
            // The crosslink-done flag and the pH progress text both start off.
            showpHprogresstext = false;

            // for speciation of the gases, there will definitely be some inert gas in the system
            //  1 - sum of all specified gases = inert amount
            gasInertPartialPressure = 0.0;
            gasInertPercent = 0.0;
            gasInertConc = 0.0;
            gasinitialInertPartialPressure = 0.0;
            gasinitialInertConc = 0.0;

            // clear the speciation tables, if coming back from text file editing
            speciationgridGases.Clear();
            // All speciation tables and the data analysis list are emptied so that a new run does
            // not start on top of earlier results.
            speciationgrid_maxPercentdc.Clear();
            speciationgridTotalMB.Clear();

            speciationgridAqueous.Clear();
            speciationgridAdsorbed.Clear();
            speciationgridpHIf.Clear();
            speciationgridConcentration.Clear();
            dataanalysisArrayList.Clear();

            // The solid and redox flags start false. redoxCanExist is tested near the end of this
            // method to decide whether the water stability lines are added.
            solidSpeciesAllowedtoPpt = false;
            solidSpeciesExist = false;

            redoxCanExist = false;
            redoxpepHDraw = false;

            // also for speciation of the gases, get the factor for
            // the limiting Pi for the route in go->ST
            try
            {
                // gasinitialInertConc was set to 0.0 just above, so these double divisions give
                // positive and negative infinity. ToString writes them with the current culture's
                // infinity symbols, and the catch supplies fixed text if the conversion throws.
                infinitysymbolpositive = (1.0/gasinitialInertConc).ToString();
                infinitysymbolnegative = (-1.0/gasinitialInertConc).ToString();
            }
            catch
            {
                infinitysymbolpositive = "Infinity";
                infinitysymbolnegative = "-Infinity";
            }

            // Convert from earlier data entry of either pe or Eh to the other via reaction stoichiometry;
            // T is in K, not C
            double RgasConstant = 8.314462175;		        // from Davies, 1962, p. 179

            // R in J/(mol·K), the Faraday constant in C/mol, the set's temperature converted from
            // Celsius to kelvin, and ln 10 together give the factor that links Eh in volts to pe.
            double Frdycnst = 96484.6;			            // from Davies, 1962, p. 179
            double Temperatureinkelvins = System.Convert.ToDouble(ControlCenter.temperature[ControlCenter.currentSetNumber]) + 273.15;
            double slnof10 = System.Math.Log(10);

            // The set's redox entry is a List<string> holding [0] "Eh" or "pe" and [1] the value
            // text, and the value is copied unchanged into the reset box. If the choice is neither
            // text, both branches are skipped, and the redox fields, labels and range boxes keep
            // whatever they held.
            string redoxchoice = (ControlCenter.currentsettings_redoxConditions[ControlCenter.currentSetNumber] as List<string>)[0];
            string redoxvalue = (ControlCenter.currentsettings_redoxConditions[ControlCenter.currentSetNumber] as List<string>)[1];

            this.txtBxpe_reset.Text = redoxvalue;

            if (redoxchoice == "Eh")
            {
                redoxValue_Eh = System.Convert.ToDouble(redoxvalue);
                // pe = Eh·F / (ln10·R·T). At 25 °C, with T = 298.15 K, ln10·R·T is about 5708
                // J/mol, so Eh = 0.5 V gives pe ≈ 48242 / 5708 ≈ 8.45.
                redoxValue_pe = redoxValue_Eh * Frdycnst / slnof10 / RgasConstant / Temperatureinkelvins;
                useOriginalEntryAspe = false;
                originalEntrypeEh = redoxvalue;

                // to update the redox grid
                rdBnUsingpevalues.Checked = false;
                rdBnUsingEhvalues.Checked = true;

                lblStartpe.Text = "Start Eh:";
                lblEndpe.Text = "End Eh:";
                lblpeSteps.Text = "Eh steps:";
                lblUsingpe.Text = "Using Eh =";
                tabPagepepH.Text = "Eh-pH";

                // The default Eh scan runs from 1.3 down to -1.0 in steps of 0.1.
                this.txtBxStartpe.Text = "1.3";
                this.txtBxEndpe.Text = "-1.0";
                this.txtboxfinalpeincrements.Text = "0.1";
            }
            else if (redoxchoice == "pe")
            {
                redoxValue_pe = System.Convert.ToDouble(redoxvalue);
                // This is the inverse of the Eh branch, Eh = pe·ln10·R·T / F, so pe 8.45 at 25 °C
                // gives back about 0.5 V.
                redoxValue_Eh = redoxValue_pe * slnof10 * RgasConstant * Temperatureinkelvins / Frdycnst;
                useOriginalEntryAspe = true;
                originalEntrypeEh = redoxvalue;

                // to update the redox grid
                rdBnUsingpevalues.Checked = true;
                rdBnUsingEhvalues.Checked = false;

                lblStartpe.Text = "Start pe:";
                lblEndpe.Text = "End pe:";
                lblpeSteps.Text = "pe steps:";
                lblUsingpe.Text = "Using pe =";
                tabPagepepH.Text = "pe-pH";

                // The default pe scan runs from 22 down to -16 in steps of 1.
                this.txtBxStartpe.Text = "22";
                this.txtBxEndpe.Text = "-16";
                this.txtboxfinalpeincrements.Text = "1";
            }

            // set these variables, as with regular model fit
            // only change will be here if user goes to acid/base titrant edit panel
            titrationCurveDesired = System.Convert.ToBoolean((((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[0]) as string);
            titrationVolumeInitial = System.Convert.ToDouble((((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[1]) as string);                            // titrationVolumeInitial is defined at the start of the program
            titrationVolumeMax = System.Convert.ToDouble((((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[4]) as string);                                  // titrationVolumeMax is defined at the start of the program
            titrationVolumeIsConstant = System.Convert.ToBoolean((((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[3]) as string);               // titrationVolumeIsConstant is defined at the start of the program
            titrationConcAcid = System.Convert.ToDouble((((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[1] as List<string>)[3]) as string);                                  // titrationConcAcid is defined at the start of the program
            titrationConcBase = System.Convert.ToDouble((((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[2] as List<string>)[3]) as string);                                  // titrationConcBase is defined at the start of the program

            titrationVolumeUnits = (((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[2]) as string;                                               // titrationVolumeUnits is defined at the start of the program
            titrationVolumeUnitConversion = 1.0d;
            // Titrant volumes are multiplied by 1.0 by default, 0.001 for mL and 1000 for m³, so
            // 25 mL becomes 0.025 in the default unit.
            if (titrationVolumeUnits == "mL") { titrationVolumeUnitConversion = 0.001; }
            if (titrationVolumeUnits == "m³") { titrationVolumeUnitConversion = 1000.0; }

            // since there was no way to edit the gas phase and/or acid/base titrations earlier
            // there is no need to save the marker of Vtitrant
            titrationVolumeAddedAcid = 0.0;
            titrationVolumeAddedBase = 0.0;

            // Acid/Base titration graph tabpage
            if (!titrationCurveDesired) { this.tabOptimizationControl.TabPages.RemoveAt(9); }
            // Optional tabs are removed from the highest index down (9, 8, 7, 6, then 4, 3, 0), so
            // each removal leaves the indexes of the tabs still to be checked where they were.
            // Removing a lower index first would shift the later indexes onto the wrong pages.
            if (!(ControlCenter.runRedoxSpeciation[ControlCenter.currentSetNumber])) { this.tabOptimizationControl.TabPages.RemoveAt(8); }
            if (!(ControlCenter.runGasSpeciation[ControlCenter.currentSetNumber])) { this.tabOptimizationControl.TabPages.RemoveAt(7); }
            if (!(ControlCenter.runSolidSpeciation[ControlCenter.currentSetNumber])) { this.tabOptimizationControl.TabPages.RemoveAt(6); }
            // Aqueous-only sets also lose tabs 4, 3 and 0, along with the fast-track, pK
            // precision, Gmax precision and display controls, because the adsorption steps below
            // are all skipped for these sets.
            if (ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                this.tabOptimizationControl.TabPages.RemoveAt(4);
                this.tabOptimizationControl.TabPages.RemoveAt(3);
                this.tabOptimizationControl.TabPages.RemoveAt(0);
                chkBxFastTrack.Hide();
                labelpKprecision.Hide();
                txtBx_pKprecision.Hide();
                labelGmaxprecision.Hide();
                txtBx_Gmaxprecision.Hide();

                grpBxDisplay.Hide();
            }

            // The lists are cleared before the ten sentinels of -1111 are appended, so each holds
            // exactly ten entries after loading; the backup index uses -1 for the same not-drawn
            // state.
            lastgraphdrawnoption.Clear();
            lastgriddrawnoption.Clear();
            lastgraphdrawnVP_backup = -1;

            for (int j = 0; j < 10; ++j)
            {
                lastgraphdrawnoption.Add(-1111);        // the default value for whether a graph has been drawn or not
                lastgriddrawnoption.Add(-1111);
            }

            // lastgraphshown stays -1 for aqueous-only sets and becomes 0 for sets with
            // adsorption.
            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                lastgraphshown = 0;
            }

            // Things are defined in the variables at the start again, 
            //  since have the possibilities of going back to Input: Chemical reactions
            gasesCanExist = System.Convert.ToBoolean(((ControlCenter.currentsettings_initialGasParameters[ControlCenter.currentSetNumber] as List<string>)[0]) as string);
            // The set's gas settings are a List<string> holding [0] gases can exist, [1] infinite
            // volume, [2] volume, [3] volume units, [4] total pressure and [5] whether the total
            // pressure is fixed.
            gasVolumeIsInfinite = System.Convert.ToBoolean(((ControlCenter.currentsettings_initialGasParameters[ControlCenter.currentSetNumber] as List<string>)[1]) as string);
            gasVolumevalue = System.Convert.ToDouble(((ControlCenter.currentsettings_initialGasParameters[ControlCenter.currentSetNumber] as List<string>)[2]) as string);

            // gasVolumeunits is defined at the start of the program
            gasVolumeunits = ((ControlCenter.currentsettings_initialGasParameters[ControlCenter.currentSetNumber] as List<string>)[3]) as string;
            // The volume is rescaled before its initial copy is taken: 250 mL becomes 0.25 and 2
            // m³ becomes 2000, and any other unit is used as given.
            if (gasVolumeunits == "mL") { gasVolumevalue = gasVolumevalue / 1000.0; }
            if (gasVolumeunits == "m³") { gasVolumevalue = gasVolumevalue * 1000.0; }
            gasVolumevalueInitial = gasVolumevalue;

            gastotalPressure = System.Convert.ToDouble(((ControlCenter.currentsettings_initialGasParameters[ControlCenter.currentSetNumber] as List<string>)[4]) as string);
            gastotalPressureInitial = gastotalPressure;

            gastotalPressureIsFixed = System.Convert.ToBoolean(((ControlCenter.currentsettings_initialGasParameters[ControlCenter.currentSetNumber] as List<string>)[5]) as string);

            // gasRTvalue is R·T in atm·L/mol, using R = 0.0820574614 L·atm/(mol·K); at 25 °C this
            // is 298.15 × 0.08206 ≈ 24.47.
            gasRTvalue = System.Convert.ToDouble(ControlCenter.temperature[ControlCenter.currentSetNumber])  + 273.15;		// Kelvin instead of Celsius
            gasRTvalue = gasRTvalue * 0.0820574614;					                                        // atm*L/mol
            
            // Things are defined in the variables at the start again, 
            //  since have the possibilities of going back to Input: Chemical reactions
            if (ControlCenter.currentsettings_ModelGraphRange.Count < 7)
            {
                // A range list with fewer than seven entries is rebuilt whole with defaults. The
                // entries are [0] start pH 0, [1] end pH 14, [2] pH step 0.1 written with the
                // program's decimal separator, [3] fast-track flag, [4] adsorption units, [5]
                // concentration units and [6] the pH-on-x-axis flag.
                ControlCenter.currentsettings_ModelGraphRange.Clear();
                ControlCenter.currentsettings_ModelGraphRange.Add("0");
                ControlCenter.currentsettings_ModelGraphRange.Add("14");
                if (Program.decimalSeparationStr == ".")
                {
                    ControlCenter.currentsettings_ModelGraphRange.Add("0.1");
                }
                else
                {
                    ControlCenter.currentsettings_ModelGraphRange.Add("0,1");
                }
                ControlCenter.currentsettings_ModelGraphRange.Add("True");
                ControlCenter.currentsettings_ModelGraphRange.Add(ControlCenter.adsDataUnits);
                ControlCenter.currentsettings_ModelGraphRange.Add(ControlCenter.concDataUnits);
                ControlCenter.currentsettings_ModelGraphRange.Add("True");
            }

            string tempvar2 = ControlCenter.concDataUnits; 
            // The factor from raw concentration units to mol/L is 1.0 unless the units are mmol/L
            // (0.001) or μmol/L (0.000001).
            rawConcUnitConversionToMolperLiter = 1.0; 
            if (tempvar2 == "mmol/L") { rawConcUnitConversionToMolperLiter = 0.001; }
            if (tempvar2 == "μmol/L") { rawConcUnitConversionToMolperLiter = 0.000001; }

            // Get the solid mass and SSA; need this for ALL the adorption modeling
            totalMineralsMass_gramsperliter = 0.0;
            totalMineralsSSA_m2pergram = 0.0;
            double totalMineralsSurfaceArea = 0.0;

            // Mass units need a solids concentration, and area units need both the concentration
            // and the specific surface area. An empty concentration disables both, and an empty
            // SSA disables area units only.
            allowMassUnits = true;
            allowAreaUnits = true;

            tempvar2 = (ControlCenter.mineral_conc[ControlCenter.currentSetNumber]).Trim();
            if (tempvar2 == "")
            {
                allowMassUnits = false;
                allowAreaUnits = false;
            }
            else
            {
                totalMineralsMass_gramsperliter = System.Convert.ToDouble(tempvar2);
            }

            string tempvar3 = (ControlCenter.mineral_SSA[ControlCenter.currentSetNumber]).Trim();
            if (tempvar3 == "")
            {
                allowAreaUnits = false;
            }
            else
            {
                // Surface area per liter is SSA times mass, and the SSA is then recovered as area
                // over mass, rounded to 8 decimals; 2 g/L with SSA 50 gives an area of 100 and an
                // SSA of 50. With no mass the area is 0, and the SSA stays 0 because the division
                // is skipped.
                totalMineralsSurfaceArea = System.Convert.ToDouble(tempvar3) * totalMineralsMass_gramsperliter;
            }

            if (totalMineralsMass_gramsperliter > 0.0)
            {
                totalMineralsSSA_m2pergram = totalMineralsSurfaceArea / totalMineralsMass_gramsperliter;
                totalMineralsSSA_m2pergram = System.Math.Round(totalMineralsSSA_m2pergram, 8);
            }

            // only need this for the adsorption and data raw units display
            adsDataUnits = ControlCenter.adsDataUnits;

            // Adsorption units per square meter need the area data, so the form is closed at once.
            // The return stops the rest of the setup from running on a closing form.
            if (!allowAreaUnits)
            {
                if (adsDataUnits.Contains("m2") || adsDataUnits.Contains("m²"))
                {
                    string stringforerrormessage = ControlCenter.adsDataUnits;
                    MessageBox.Show("The adsorption data units entered [" + stringforerrormessage + "] requires that all of the minerals entered for the adsorption model also contain solids concentration data and specific surface area data."
                        + "\r\n\r\nPlease go back and complete this required information, or else change the adsorption data units to mol/L or mmol/L or μmol/L units.",
                        "Adsorption Unit Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }
            }

            // Any unit text containing g, which includes mol/kg as well as mol/g, mmol/g and
            // μmol/g, needs a solids concentration; without one, the form closes the same way.
            if (!allowMassUnits)
            {
                if (ControlCenter.adsDataUnits.Contains("g"))
                {
                    string stringforerrormessage = ControlCenter.adsDataUnits;
                    MessageBox.Show("The adsorption data units entered [" + stringforerrormessage + "] requires that all of the minerals entered for the adsorption model also contain solids concentration data."
                        + "\r\n\r\nPlease go back and complete this required information, or else change the adsorption data units to mol/L or mmol/L or μmol/L units.",
                        "Adsorption Unit Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }
            }

            // Complete all the calculations to get the exchange model into uniform numbers: mol/kg (same as mmol/g)
            listExchangeModelMaxValueIn_molperLiter.Clear();
            listExchangeModelMaxMultiplierTo_molperLiter.Clear();

            List<string> tempExchAdsUnits = new List<string>();
            tempExchAdsUnits.Clear();

            string graphXaxisUnits = (ControlCenter.currentsettings_ModelGraphRange[4]) as string;
            string graphYaxisUnits = (ControlCenter.currentsettings_ModelGraphRange[5]) as string;

            // Collects each exchange reaction's data units from field [5] of its entry. Near the
            // end, these are written into column 3 of the parameter grid, row j taking entry j, so
            // the grid must not have more rows than there are exchange reactions.
            int exchcount = (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count;
            for (int j = 0; j < exchcount; ++j)
            {
                string tempDataUnits = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[j] as List<string>)[5];
                tempExchAdsUnits.Add(tempDataUnits);
                // Both the max-value list and the multiplier list get 1.0 per reaction, which
                // keeps them the same length as the reaction list.
                listExchangeModelMaxValueIn_molperLiter.Add(1.0);
                listExchangeModelMaxMultiplierTo_molperLiter.Add(1.0);
            }


            adsRawDataConversionTomolperLiter = 1.0;

            // The row count comes from the set's reaction text list. Rows.Add(count) creates that
            // many empty rows at once, and the call is skipped for 0 because that overload rejects
            // a count below 1.
            int paramRowCount = (ControlCenter.ionExchangeModelList[ControlCenter.currentSetNumber] as List<string>).Count;

            if (paramRowCount > 0)
            {
                this.dataGridIonAdsModelParameters.Rows.Add(paramRowCount);
            }

            ckbxCrossLink.Checked = ControlCenter.currentsettings_crosslinkUse;

            // Cross-linking needs at least two reactions, so the checkbox is hidden when there are
            // fewer.
            if (paramRowCount < 2)
            {
                ckbxCrossLink.Hide();
            }

            // if needed, setup the crosslink parameters
            // must happen after counting up the exchange reactions and before they get entered in the grid
            if (ControlCenter.currentsettings_crosslinkUse) 
            {     
                // need something in list ahead of time to enter
                MakecrosslinkParameters(); 
            }

            // The crosslink notice is revised only when crosslinking is on, there are at least two
            // reactions, and at least one crosslink pK or Gmax entry exists.
            if (ckbxCrossLink.Checked && paramRowCount > 1 &&
                (ControlCenter.currentsettings_crosslinkpK.Count + ControlCenter.currentsettings_crosslinkGmax.Count) > 0)
            {
                // only if the crosslinkpK and Gmax have been calculated
                ReviseCrossLinkNotice();
            }

            txtbxMBPercentPrecision.Text = percentMBprecision.ToString();

            txtboxfinalpHincrements.Text = pHincrements.ToString();

            // lastMineralID and Txtswitchcolorcounter drive the alternating row colors in the loop
            // below.
            string lastMineralID = "";      // remember what the previous reaction was, so can color alternate input reactions uniquely
            int Txtswitchcolorcounter = 0;
            bool reactionshow = false;

            ignoreedits = true;

            // no breaks in the data, so that the listPreModelReactionGrid_Print index number match is exact
            for (int i = 0; i < paramRowCount; ++i)
            {
                // The set's Use, Gmax and fitpK lists may be shorter than the grid. When a list
                // holds exactly i entries, one default is appended (Use true, Gmax and fitpK
                // false), so row i can always be read; because i rises by one each pass, a short
                // list grows by one entry per row until it matches.
                if ((ControlCenter.currentsettings_ModelReactionGrid_Use[ControlCenter.currentSetNumber] as List<bool>).Count == i) { (ControlCenter.currentsettings_ModelReactionGrid_Use[ControlCenter.currentSetNumber] as List<bool>).Add(true); }
                if ((ControlCenter.currentsettings_ModelReactionGrid_Gmax[ControlCenter.currentSetNumber] as List<bool>).Count == i) { (ControlCenter.currentsettings_ModelReactionGrid_Gmax[ControlCenter.currentSetNumber] as List<bool>).Add(false); }
                if ((ControlCenter.currentsettings_ModelReactionGrid_fitpK[ControlCenter.currentSetNumber] as List<bool>).Count == i) { (ControlCenter.currentsettings_ModelReactionGrid_fitpK[ControlCenter.currentSetNumber] as List<bool>).Add(false); }

                // The columns are 0 the one-based row number, 1 the use flag, 2 the reaction text,
                // 3 a placeholder of 1 that is overwritten with the reaction's units near the end,
                // 4 fit Gmax, 5 field [4] of the reaction, and 6 fit pK.
                this.dataGridIonAdsModelParameters[0, i].Value = (i + 1).ToString();

                this.dataGridIonAdsModelParameters[1, i].Value = (ControlCenter.currentsettings_ModelReactionGrid_Use[ControlCenter.currentSetNumber] as List<bool>)[i];

                // this gets updated later after pressing 'Refresh' to build the reaction equation
                Txt = (ControlCenter.ionExchangeModelList[ControlCenter.currentSetNumber] as List<string>)[i];
                this.dataGridIonAdsModelParameters[2, i].Value = Txt;
                this.dataGridIonAdsModelParameters[3, i].Value = 1;

                this.dataGridIonAdsModelParameters[4, i].Value = (ControlCenter.currentsettings_ModelReactionGrid_Gmax[ControlCenter.currentSetNumber] as List<bool>)[i];

                Txt = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[4];
                if (Txt.Trim() == "")
                {
                    ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[4] = "1";
                }
                this.dataGridIonAdsModelParameters[5, i].Value = Txt;

                this.dataGridIonAdsModelParameters[6, i].Value = (ControlCenter.currentsettings_ModelReactionGrid_fitpK[ControlCenter.currentSetNumber] as List<bool>)[i];

                // The color counter rises whenever the mineral ID in field [0] differs from the
                // previous row's. IDs A, A, B, C give counts 1, 1, 2, 3 and colors White, White,
                // LightGreen, White, and each color name is stored in reactionmodelRowcolors at
                // the row's index.
                Txt = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0];
                if (Txt != lastMineralID)
                {
                    Txtswitchcolorcounter += 1;
                }
                lastMineralID = Txt;

                if (Txtswitchcolorcounter % 2 == 0)
                {
                    this.dataGridIonAdsModelParameters.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                    reactionmodelRowcolors.Add("LightGreen");
                }
                else
                {
                    this.dataGridIonAdsModelParameters.Rows[i].DefaultCellStyle.BackColor = Color.White;
                    reactionmodelRowcolors.Add("White");
                }
            }

            // Selecting column 5 of the first row is guarded so that an empty grid is never
            // indexed.
            if (this.dataGridIonAdsModelParameters.ColumnCount > 0 && this.dataGridIonAdsModelParameters.RowCount > 0)
            {
                this.dataGridIonAdsModelParameters[5, 0].Selected = true;
            }

            // Both grids are built before the graph pane is configured and before the adsorption
            // data rows are read; the adsorption grid's selection is cleared right after.
            MaketheReactionGrid();
            MaketheAdsorbedIonGrid();
            dataGridAdsorptionDataToShowFit.ClearSelection();

            // modify the curve graph parameters after creating:
            zgModelFit = zedGraphAdsOptimize.GraphPane;
            // The pane gets a pH axis from 0 to 14 with major steps of 1 and minor steps of 0.5,
            // and no border, title or legend. Turning MagAuto off keeps ZedGraph from adding a
            // magnitude factor to the axis labels.
            zgModelFit.Border.IsVisible = false;
            zgModelFit.Title.Text = "";
            zgModelFit.YAxis.Title.Text = "Adsorption, mol/L";
            zgModelFit.XAxis.Title.Text = "pH";
            zgModelFit.XAxis.Scale.MagAuto = false;
            zgModelFit.XAxis.Scale.Max = 14.0d;
            zgModelFit.XAxis.Scale.Min = 0.0;
            zgModelFit.XAxis.Scale.MajorStep = 1.0;
            zgModelFit.XAxis.Scale.MinorStep = 0.5;
            zgModelFit.Legend.IsVisible = false;

            // if started a model fit, but then went back and forth to other parts of SyroZo
            if (ControlCenter.currentsettings_AdsGraphMinMax.Count > 17)
            {
                // The saved min/max list holds 18 entries as flag/text pairs, with even indexes
                // for checkbox states and odd indexes for text. They cover pH max, min and step
                // (0-5), adsorption max, min and step (6-11), and concentration max, min and step
                // (12-17). The first six text boxes are refilled from the graph scale further
                // down.
                txtBx_pHmax.Text = ControlCenter.currentsettings_AdsGraphMinMax[1];
                txtBx_pHmin.Text = ControlCenter.currentsettings_AdsGraphMinMax[3];
                txtBx_pHincr.Text = ControlCenter.currentsettings_AdsGraphMinMax[5];
                txtBx_Adsmax.Text = ControlCenter.currentsettings_AdsGraphMinMax[7];
                txtBx_Adsmin.Text = ControlCenter.currentsettings_AdsGraphMinMax[9];
                txtBx_Adsincr.Text = ControlCenter.currentsettings_AdsGraphMinMax[11];
                chkBx_pHmax.Checked = Convert.ToBoolean(ControlCenter.currentsettings_AdsGraphMinMax[0]);
                chkBx_pHmin.Checked = Convert.ToBoolean(ControlCenter.currentsettings_AdsGraphMinMax[2]);
                chkbx_pHincr.Checked = Convert.ToBoolean(ControlCenter.currentsettings_AdsGraphMinMax[4]);
                chkBx_Adsmax.Checked = Convert.ToBoolean(ControlCenter.currentsettings_AdsGraphMinMax[6]);
                chkBx_Adsmin.Checked = Convert.ToBoolean(ControlCenter.currentsettings_AdsGraphMinMax[8]);
                chkbx_Adsincr.Checked = Convert.ToBoolean(ControlCenter.currentsettings_AdsGraphMinMax[10]);

                txtBx_Concmax.Text = ControlCenter.currentsettings_AdsGraphMinMax[13];
                txtBx_Concmin.Text = ControlCenter.currentsettings_AdsGraphMinMax[15];
                txtBx_Concincr.Text = ControlCenter.currentsettings_AdsGraphMinMax[17];
                chkBx_Concmax.Checked = Convert.ToBoolean(ControlCenter.currentsettings_AdsGraphMinMax[12]);
                chkBx_Concmin.Checked = Convert.ToBoolean(ControlCenter.currentsettings_AdsGraphMinMax[14]);
                chkBx_Concincr.Checked = Convert.ToBoolean(ControlCenter.currentsettings_AdsGraphMinMax[16]);
            }

            // ignoreedits is lowered here and raised again after the data points are read, so
            // control changes made while those points are inserted are not ignored.
            ignoreedits = false;        // If stop ignoring changes in data set

            // ---

            adsDataUnitsOld = "mol/L";
            // The adsorption unit starts as mol/L, with mol/L also recorded as its previous value;
            // the saved x-axis units are written into this combo box near the end.
            cmbBxAdsorptionUnits.Text = "mol/L"; // this will change depending on the preset value

            // only needed to graph the adsorption-pH, then the 'concentration' units at the last step of binding to 100%.
            concDataUnits = ControlCenter.concDataUnits;
            cmbBxDisplayUnits.Text = concDataUnits;    // this will change depending on the preset value
            
            // reset the conversion values
            if (ControlCenter.adsDataUnits == "mol/L")
            {
                // This factor takes raw adsorption data to mol/L: per-gram and per-kilogram units
                // scale by the solids mass per liter, and μmol/m² also scales by the SSA. With 2
                // g/L and SSA 50, mmol/g gives 0.002, so 5 mmol/g is 0.01 mol/L, and μmol/m² gives
                // 1e-6 × 2 × 50 = 1e-4. Units not listed keep the 1.0 set earlier.
                adsRawDataConversionTomolperLiter = 1.0;
            }
            else if (ControlCenter.adsDataUnits == "mmol/L")
            {
                adsRawDataConversionTomolperLiter = 0.001;
            }
            else if (ControlCenter.adsDataUnits == "μmol/L")
            {
                adsRawDataConversionTomolperLiter = 0.000001;
            }
            else if (ControlCenter.adsDataUnits == "mol/g")
            {
                adsRawDataConversionTomolperLiter = totalMineralsMass_gramsperliter;
            }
            else if (ControlCenter.adsDataUnits == "mmol/g")
            {
                adsRawDataConversionTomolperLiter = 0.001 * totalMineralsMass_gramsperliter;
            }
            else if (ControlCenter.adsDataUnits == "mol/kg")
            {
                adsRawDataConversionTomolperLiter = 0.001 * totalMineralsMass_gramsperliter;
            }
            else if (ControlCenter.adsDataUnits == "μmol/g")
            {
                adsRawDataConversionTomolperLiter = 0.000001 * totalMineralsMass_gramsperliter;
            }
            else if (ControlCenter.adsDataUnits == "μmol/m²")
            {
                adsRawDataConversionTomolperLiter = 0.000001 * totalMineralsMass_gramsperliter * totalMineralsSSA_m2pergram;
            }

            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                // Data points are read only for sets with an adsorption model, and only after the
                // conversion factor above is known.
                ReadandinsertAdsorptiondatapoints();
            }

            ignoreedits = true;

            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                // An empty min/max list is seeded with twelve flag/text pairs taken from the
                // current boxes. That makes the count twelve, so the next line appends the six
                // concentration entries and one pass fills all eighteen.
                if (ControlCenter.currentsettings_AdsGraphMinMax.Count == 0) { ControlCenter.currentsettings_AdsGraphMinMax.Add("False"); ControlCenter.currentsettings_AdsGraphMinMax.Add(txtBx_pHmax.Text); ControlCenter.currentsettings_AdsGraphMinMax.Add("False"); ControlCenter.currentsettings_AdsGraphMinMax.Add(txtBx_pHmin.Text); ControlCenter.currentsettings_AdsGraphMinMax.Add("False"); ControlCenter.currentsettings_AdsGraphMinMax.Add(txtBx_pHincr.Text); ControlCenter.currentsettings_AdsGraphMinMax.Add("False"); ControlCenter.currentsettings_AdsGraphMinMax.Add(txtBx_Adsincr.Text); ControlCenter.currentsettings_AdsGraphMinMax.Add("False"); ControlCenter.currentsettings_AdsGraphMinMax.Add(txtBx_Adsincr.Text); ControlCenter.currentsettings_AdsGraphMinMax.Add("False"); ControlCenter.currentsettings_AdsGraphMinMax.Add(txtBx_Adsincr.Text); }
                if (ControlCenter.currentsettings_AdsGraphMinMax.Count == 12) { ControlCenter.currentsettings_AdsGraphMinMax.Add("False"); ControlCenter.currentsettings_AdsGraphMinMax.Add(txtBx_Concmax.Text); ControlCenter.currentsettings_AdsGraphMinMax.Add("False"); ControlCenter.currentsettings_AdsGraphMinMax.Add(txtBx_Concmin.Text); ControlCenter.currentsettings_AdsGraphMinMax.Add("False"); ControlCenter.currentsettings_AdsGraphMinMax.Add(txtBx_Concincr.Text); }

                // The pH and adsorption boxes are refilled from the graph's current scales. When
                // pH is not on the x axis the axes are swapped, so the pH limits come from the y
                // scale and the adsorption limits from the x scale.
                if (chkBxShowpHonXaxis.Checked)
                {
                    txtBx_pHmax.Text = zgModelFit.XAxis.Scale.Max.ToString();
                    txtBx_pHmin.Text = zgModelFit.XAxis.Scale.Min.ToString();
                    txtBx_pHincr.Text = zgModelFit.XAxis.Scale.MajorStep.ToString();
                    txtBx_Adsmax.Text = zgModelFit.YAxis.Scale.Max.ToString();
                    txtBx_Adsmin.Text = zgModelFit.YAxis.Scale.Min.ToString();
                    txtBx_Adsincr.Text = zgModelFit.YAxis.Scale.MajorStep.ToString();
                }
                else
                {
                    txtBx_pHmax.Text = zgModelFit.YAxis.Scale.Max.ToString();
                    txtBx_pHmin.Text = zgModelFit.YAxis.Scale.Min.ToString();
                    txtBx_pHincr.Text = zgModelFit.YAxis.Scale.MajorStep.ToString();
                    txtBx_Adsmax.Text = zgModelFit.XAxis.Scale.Max.ToString();
                    txtBx_Adsmin.Text = zgModelFit.XAxis.Scale.Min.ToString();
                    txtBx_Adsincr.Text = zgModelFit.XAxis.Scale.MajorStep.ToString();
                }
            }

            ignoreedits = false;

            // For each adsorption dataset in order; fix marked data
            reactionshow = false;

            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                // Each adsorption data row is checked against the set's show-data, show-curve and
                // fit-data lists, and a missing entry (count equal to the row index) is appended.
                // Editable rows default to shown data and curve and no fitting. Rows whose show
                // cell is read-only get all three false, and padding such a row's show-data entry
                // sets reactionshow.
                for (int i = 0; i < dataGridAdsorptionDataToShowFit.RowCount; ++i)
                {
                    if (!dataGridAdsorptionDataToShowFit[3, i].ReadOnly)
                    {
                        if ((ControlCenter.currentsettings_showdata[ControlCenter.currentSetNumber] as List<bool>).Count == i) { (ControlCenter.currentsettings_showdata[ControlCenter.currentSetNumber] as List<bool>).Add(true); }
                        if ((ControlCenter.currentsettings_showcurve[ControlCenter.currentSetNumber] as List<bool>).Count == i) { (ControlCenter.currentsettings_showcurve[ControlCenter.currentSetNumber] as List<bool>).Add(true); }
                        if ((ControlCenter.currentsettings_fitdata[ControlCenter.currentSetNumber] as List<bool>).Count == i) { (ControlCenter.currentsettings_fitdata[ControlCenter.currentSetNumber] as List<bool>).Add(false); }
                    }
                    else
                    {
                        if ((ControlCenter.currentsettings_showdata[ControlCenter.currentSetNumber] as List<bool>).Count == i) { reactionshow = true; (ControlCenter.currentsettings_showdata[ControlCenter.currentSetNumber] as List<bool>).Add(false); }
                        if ((ControlCenter.currentsettings_showcurve[ControlCenter.currentSetNumber] as List<bool>).Count == i) { (ControlCenter.currentsettings_showcurve[ControlCenter.currentSetNumber] as List<bool>).Add(false); }
                        if ((ControlCenter.currentsettings_fitdata[ControlCenter.currentSetNumber] as List<bool>).Count == i) { (ControlCenter.currentsettings_fitdata[ControlCenter.currentSetNumber] as List<bool>).Add(false); }
                    }

                    // correct marked data
                    if ((ControlCenter.currentsettings_showdata[ControlCenter.currentSetNumber] as List<bool>)[i] && dataGridAdsorptionDataToShowFit[3, i].ReadOnly)
                    {
                        (ControlCenter.currentsettings_showdata[ControlCenter.currentSetNumber] as List<bool>)[i] = false;
                    }
                    // A saved fit flag on a row whose fit cell in column 6 is read-only is
                    // cleared, just as the show-data flag is cleared above for column 3.
                    if ((ControlCenter.currentsettings_fitdata[ControlCenter.currentSetNumber] as List<bool>)[i] && dataGridAdsorptionDataToShowFit[6, i].ReadOnly)
                    {
                        (ControlCenter.currentsettings_fitdata[ControlCenter.currentSetNumber] as List<bool>)[i] = false;
                    }

                    // Columns 3, 5 and 6 receive the corrected show-data, show-curve and fit
                    // flags, so the grid matches ControlCenter.
                    dataGridAdsorptionDataToShowFit[3, i].Value = (ControlCenter.currentsettings_showdata[ControlCenter.currentSetNumber] as List<bool>)[i];

                    dataGridAdsorptionDataToShowFit[5, i].Value = (ControlCenter.currentsettings_showcurve[ControlCenter.currentSetNumber] as List<bool>)[i];
                    dataGridAdsorptionDataToShowFit[6, i].Value = (ControlCenter.currentsettings_fitdata[ControlCenter.currentSetNumber] as List<bool>)[i];
                }

                // if one of the editing deleted one of the reactions used, then need to go back and show all the data
                if (reactionshow)
                {
                    // When a locked row had to be padded, every editable row is switched back to
                    // shown, both in ControlCenter and in column 3.
                    for (int i = 0; i < dataGridAdsorptionDataToShowFit.RowCount; ++i)
                    {
                        if (!dataGridAdsorptionDataToShowFit[3, i].ReadOnly)
                        {
                            (ControlCenter.currentsettings_showdata[ControlCenter.currentSetNumber] as List<bool>)[i] = true;
                            dataGridAdsorptionDataToShowFit[3, i].Value = true;
                        }
                    }
                }

                // The axes are adjusted only when adsorption point curves exist.
                if (pointSetAdsorption.Count > 0)
                {
                    EditAdsorptionGraphXYaxis();
                }

                for (int i = 0; i < paramRowCount; ++i)
                {
                    //  Verify the checkbox pair works and make them 'use' if it fits
                    dataGridIonAdsModelParameters[1, i].Value = (ControlCenter.currentsettings_ModelReactionGrid_Use[ControlCenter.currentSetNumber] as List<bool>)[i];
                    // EditedFormattedValue reads what the Use cell currently shows, including the
                    // value written on the line above. An unused reaction cannot have its Gmax or
                    // pK fitted, so both checkboxes are cleared, locked and grayed.
                    bool tempuse = Convert.ToBoolean(dataGridIonAdsModelParameters[1, i].EditedFormattedValue);
                    if (!tempuse)
                    {
                        dataGridIonAdsModelParameters[4, i].Value = false;				    // Gmax is checked
                        dataGridIonAdsModelParameters[4, i].ReadOnly = true;                // Don't allow editing, and color it
                        dataGridIonAdsModelParameters[4, i].Style.BackColor = Color.Gray;

                        dataGridIonAdsModelParameters[6, i].Value = false;				    // pK is checked
                        dataGridIonAdsModelParameters[6, i].ReadOnly = true;                // Don't allow editing, and color it
                        dataGridIonAdsModelParameters[6, i].Style.BackColor = Color.Gray;
                    }
                }
            }

            // Stop conditions are six strings: [0] pK precision, [1] Gmax precision, [2]
            // mass-balance percent, [3] percent delta tolerance, [4] maximum iterations and [5]
            // log SI criterion. With exactly six saved, they fill the boxes and four working
            // fields. Any other count rebuilds the list from the boxes and parses only the
            // iteration limit, so the other working values keep their defaults.
            if (ControlCenter.currentsettings_stopconditions.Count == 6)
            {
                txtBx_pKprecision.Text = ControlCenter.currentsettings_stopconditions[0];
                txtBx_Gmaxprecision.Text = ControlCenter.currentsettings_stopconditions[1];
                txtbxMBPercentPrecision.Text = ControlCenter.currentsettings_stopconditions[2];
                txtbxSCPercentDeltaTolerance.Text = ControlCenter.currentsettings_stopconditions[3];
                txtBxMaxNoOfIterations.Text = ControlCenter.currentsettings_stopconditions[4];
                txtbxLogSIcriteria.Text = ControlCenter.currentsettings_stopconditions[5];

                percentMBprecision = System.Convert.ToDouble(ControlCenter.currentsettings_stopconditions[2]);
                percentDCcriteria = System.Convert.ToDouble(ControlCenter.currentsettings_stopconditions[3]);
                maxNoOfIterations = System.Convert.ToInt32(ControlCenter.currentsettings_stopconditions[4]);
                logSIcriteria = System.Convert.ToDouble(ControlCenter.currentsettings_stopconditions[5]);
            }
            else
            {
                ControlCenter.currentsettings_stopconditions.Clear();
                ControlCenter.currentsettings_stopconditions.Add(txtBx_pKprecision.Text);
                ControlCenter.currentsettings_stopconditions.Add(txtBx_Gmaxprecision.Text);
                ControlCenter.currentsettings_stopconditions.Add(txtbxMBPercentPrecision.Text);
                ControlCenter.currentsettings_stopconditions.Add(txtbxSCPercentDeltaTolerance.Text);
                ControlCenter.currentsettings_stopconditions.Add(txtBxMaxNoOfIterations.Text);
                ControlCenter.currentsettings_stopconditions.Add(txtbxLogSIcriteria.Text);

                maxNoOfIterations = System.Convert.ToInt32(txtBxMaxNoOfIterations.Text);
            }

            // settings_stopconditions is refilled as a copy of the six entries, in the same order.
            settings_stopconditions.Clear();
            settings_stopconditions.Add(ControlCenter.currentsettings_stopconditions[0]);
            settings_stopconditions.Add(ControlCenter.currentsettings_stopconditions[1]);
            settings_stopconditions.Add(ControlCenter.currentsettings_stopconditions[2]);
            settings_stopconditions.Add(ControlCenter.currentsettings_stopconditions[3]);
            settings_stopconditions.Add(ControlCenter.currentsettings_stopconditions[4]);
            settings_stopconditions.Add(ControlCenter.currentsettings_stopconditions[5]);

            // Opening the pe-pH diagram; is done to start up
            if (ControlCenter.currentsettings_ModelGraphRange.Count == 0)
            {
                // A range list with no entries gets the same seven defaults as the earlier
                // rebuild.
                ControlCenter.currentsettings_ModelGraphRange.Add("0");
                ControlCenter.currentsettings_ModelGraphRange.Add("14");
                if (Program.decimalSeparationStr == ".")
                {
                    ControlCenter.currentsettings_ModelGraphRange.Add("0.1");
                }
                else
                {
                    ControlCenter.currentsettings_ModelGraphRange.Add("0,1");
                }
                ControlCenter.currentsettings_ModelGraphRange.Add("True");
                ControlCenter.currentsettings_ModelGraphRange.Add(ControlCenter.adsDataUnits);
                ControlCenter.currentsettings_ModelGraphRange.Add(ControlCenter.concDataUnits);
                ControlCenter.currentsettings_ModelGraphRange.Add("True");
            }

            txtBxStartpH.Text = ControlCenter.currentsettings_ModelGraphRange[0];
            txtBxEndpH.Text = ControlCenter.currentsettings_ModelGraphRange[1];
            txtboxfinalpHincrements.Text = ControlCenter.currentsettings_ModelGraphRange[2];
            pHincrements = Convert.ToDouble(txtboxfinalpHincrements.Text);
            chkBxFastTrack.Checked = Convert.ToBoolean(ControlCenter.currentsettings_ModelGraphRange[3]);

            // show the model values so can see what to fit
            // has to happen after the grid has been created and the Adsorption values have been put into place
            MaketheReactionGrid();

            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                UpdatetheAdsorbedIonGrid();
            }

            // The log SI controls are shown only when solid species exist and at least one solid
            // is allowed.
            if (!solidSpeciesExist || listsolids_allowed.Count == 0)
            {
                labelLogSIcriteria.Hide();
                txtbxLogSIcriteria.Hide();
            }
            else
            {
                labelLogSIcriteria.Show();
                txtbxLogSIcriteria.Show();
            }
            // Things are defined in the variables at the start again, 
            //  since have the possibilities of going back to Input: Chemical reactions

            // for the output -> pe-pH haven't run anything yet
            PrepThepHpeDiagramMenu();        // Send the defined reactions and pe defined choice into the graph generator

            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                // For adsorption sets, the display units are replaced with the saved y-axis units
                // from range entry [5].
                cmbBxDisplayUnits.Text = graphYaxisUnits;
            }

            // The three curve lists are rebuilt together, one entry per flag in
            // listadsorbedcomponent_showFitRow, so index k in each list refers to the same
            // component.
            curveSetComponentsData.Clear();
            curveSetComponents.Clear();
            curveSetComponents_ID.Clear();

            bool atleastone = false;
            // Counts the false flags met so far. The adsorption grid has rows only for true flags,
            // so flag i maps to grid row i minus this count; flags true, false, true map index 0
            // to row 0, skip index 1, and map index 2 to row 1.
            int rowdifferenceAtAdsorptionselected = 0;

            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                for (int i = 0; i < listadsorbedcomponent_showFitRow.Count; ++i)
                {
                    if (listadsorbedcomponent_showFitRow[i])
                    {
                        curveSetComponentsData.Add(new PointPairList());
                        string tempsymbol = dataGridAdsorptionDataToShowFit[1, i - rowdifferenceAtAdsorptionselected].Value.ToString();
                        bool tempshow = Convert.ToBoolean(dataGridAdsorptionDataToShowFit[3, i - rowdifferenceAtAdsorptionselected].Value);

                        // tempobs is the position of this symbol in listadsorbedcomponent_ID, and
                        // it stays 0 when no data points exist or the symbol is not found.
                        int tempobs = 0;
                        if (pointSetAdsorption.Count > 0)
                        {
                            for (int j = 0; j < listadsorbedcomponent_ID.Count; ++j)
                            {
                                if (listadsorbedcomponent_ID[j] == tempsymbol)
                                {
                                    tempobs = j;
                                    break;
                                }
                            }
                        }

                        curveSetComponents_ID.Add(tempsymbol);
                        // Each model curve is black with no symbols. The data-point curve for the
                        // same component follows the row's show checkbox, and atleastone records
                        // that some data series is hidden.
                        curveSetComponents.Add(zgModelFit.AddCurve(tempsymbol, (PointPairList)curveSetComponentsData[curveSetComponentsData.Count - 1], System.Drawing.Color.Black, SymbolType.None));
                        (pointSetAdsorption[tempobs] as LineItem).Symbol.IsVisible = tempshow;
                        if (!tempshow)
                        {
                            atleastone = true;
                        }
                    }
                    else
                    {
                        ++rowdifferenceAtAdsorptionselected;

                        // A false flag still gets an empty, unnamed curve, so the three lists stay
                        // aligned with the flag list.
                        curveSetComponentsData.Add(new PointPairList());
                        curveSetComponents_ID.Add("");
                        curveSetComponents.Add(zgModelFit.AddCurve("", (PointPairList)curveSetComponentsData[curveSetComponentsData.Count - 1], System.Drawing.Color.Black, SymbolType.None));
                    }
                }

                if (pointSetAdsorption.Count > 0)
                {
                    // When some series is hidden, the shown ones are counted with the same row
                    // mapping, and the axes are refitted only if at least one data series is still
                    // visible.
                    if (atleastone)
                    {
                        // see if should edit the x/yaxis
                        int jkl = 0;                        
                        rowdifferenceAtAdsorptionselected = 0;
                        for (int j = 0; j < listadsorbedcomponent_showFitRow.Count; ++j)
                        {
                            if (listadsorbedcomponent_showFitRow[j])
                            {
                                if (Convert.ToBoolean(dataGridAdsorptionDataToShowFit[3, j - rowdifferenceAtAdsorptionselected].Value))
                                {
                                    jkl += 1;
                                }
                            }
                            else
                            {
                                ++rowdifferenceAtAdsorptionselected;
                            }
                        }
                        if (jkl > 0)
                        {
                            EditAdsorptionGraphXYaxis();
                        }
                    }
                }

                // create a curve for highlighting the point when mouse is clicked on the grid view above
                zgHighlightDataPPList.Clear();
                // The point highlight is a single light-blue filled circle of size 18 with no
                // line, and it is added after all the model curves.
                zgHighlightDataPointCurve = zgModelFit.AddCurve("", zgHighlightDataPPList, System.Drawing.Color.LightBlue, SymbolType.Circle);
                zgHighlightDataPointCurve.Symbol.Fill = new ZedGraph.Fill(System.Drawing.Color.LightBlue);
                zgHighlightDataPointCurve.Symbol.Size = 18.0F;
                zgHighlightDataPointCurve.Line.IsVisible = false;
            }

            // create a curve for highlighting the point when mouse is clicked on the grid view above
            zgHighlightDataVLinePPList.Clear();
            // Two highlight lines are created empty, light blue and 3 wide with no symbols; unlike
            // the point highlight, they are added for every kind of set.
            zgHighlightVLineCurve_Data = zgModelFit.AddCurve("", zgHighlightDataVLinePPList, System.Drawing.Color.LightBlue, ZedGraph.SymbolType.None);
            zgHighlightVLineCurve_Data.Line.Width = 3.0F;
            zgHighlightVLineCurve_Data.Line.IsVisible = true;

            // create a curve for highlighting the point when mouse is clicked on the grid view above
            zgHighlightDataTLinePPList.Clear();
            zgHighlightTLineCurve_Data = zgModelFit.AddCurve("", zgHighlightDataTLinePPList, System.Drawing.Color.LightBlue, ZedGraph.SymbolType.None);
            zgHighlightTLineCurve_Data.Line.Width = 3.0F;
            zgHighlightTLineCurve_Data.Line.IsVisible = true;

            // Things are defined in the variables at the start again, 
            //  since have the possibilities of going back to Input: Chemical reactions, but doesn't have an adsorption model
            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                // The adsorption units combo box gets the saved x-axis units from range entry [4],
                // and column 3 of each parameter row is set to the units of the matching exchange
                // reaction. lastCellvalue1 keeps the cell's text from before that write.
                cmbBxAdsorptionUnits.Text = graphXaxisUnits;

                // Have to reset the values in each of the outer shell(s) too -- this is also only used when graphing the data
                for (int j = 0; j < dataGridIonAdsModelParameters.RowCount; ++j)
                {
                    Txt = dataGridIonAdsModelParameters[3, j].FormattedValue.ToString();
                    this.lastCellvalue1 = Txt;
                    this.dataGridIonAdsModelParameters[3, j].Value = tempExchAdsUnits[j];
                }
                dataGridIonAdsModelParameters.Refresh();
            }

            // The pH-on-x-axis checkbox takes range entry [6], and the adsorption graph is
            // repainted only for sets that show it.
            chkBxShowpHonXaxis.Checked = Convert.ToBoolean(ControlCenter.currentsettings_ModelGraphRange[6]);
            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                zedGraphAdsOptimize.Refresh();
            }

            autocrosslinkON = false;        // after adsorption points have been entered, if couldn't do crosslinking b/c of missing data, do it now.
            ignoreedits = true;

            // get the titration information - NOT run if titration is not included
            Txt = "";       // this will store the previous species string so can draw the species table correctly
            bool titrationissueexists = false;
            string tempchoice;
            int componentIndex;
            double tempstringconcdouble;

            // make sure the original arraylists are empty
            titrationListSpeciesIDnumbersAcid.Clear();
            titrationListSpeciesStoichiometryAcid.Clear();
            titrationListSpeciesIDnumbersBase.Clear();
            titrationListSpeciesStoichiometryBase.Clear();
            titrationChargeEquivalencyOfAcid = 0.0;
            titrationChargeEquivalencyOfBase = 0.0;

            // From index 7 onward, the acid list ([1]) holds pairs of component ID and
            // stoichiometry. Each ID must match an entry in listcomponent_ID, and its index and
            // stoichiometry go into parallel lists; the first unknown ID stops the scan and flags
            // an error.
            if (titrationCurveDesired)
            {
                for (int i = 7; i < ((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[1] as List<string>).Count; i += 2)
                {
                    tempchoice = (((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[1] as List<string>)[i]) as String;

                    componentIndex = -1;
                    for (int k = 0; k < listcomponent_ID.Count; ++k)
                    {
                        if (tempchoice == listcomponent_ID[k])
                        {
                            componentIndex = k;
                            Txt = (((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[1] as List<string>)[i + 1]) as String;
                            break;
                        }
                    }
                    if (componentIndex > -1)
                    {
                        titrationListSpeciesIDnumbersAcid.Add(componentIndex);

                        // A stoichiometry may be written as a fraction: "1/2" is split at the
                        // slash and gives 0.5, while plain text such as "2" is parsed directly.
                        if (Txt.Contains("/"))
                        {
                            string firstnum = Txt.Substring(0, Txt.IndexOf("/")).Trim();
                            string secondnum = Txt.Substring(Txt.IndexOf("/") + 1).Trim();
                            tempstringconcdouble = System.Convert.ToDouble(firstnum) / System.Convert.ToDouble(secondnum);
                        }
                        else
                        {
                            tempstringconcdouble = System.Convert.ToDouble(Txt);
                        }

                        titrationListSpeciesStoichiometryAcid.Add(tempstringconcdouble);

                        // The acid's H(+) stoichiometry becomes its charge equivalency; an acid
                        // without H(+) leaves the equivalency at 0.
                        if (tempchoice == "H(+)")
                        {
                            titrationChargeEquivalencyOfAcid = tempstringconcdouble;
                        }
                    }
                    else
                    {
                        titrationissueexists = true;
                        break;
                    }
                }

                for (int i = 7; i < ((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[2] as List<string>).Count; i += 2)
                {
                    tempchoice = (((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[2] as List<string>)[i]) as String;

                    componentIndex = -1;
                    for (int k = 0; k < listcomponent_ID.Count; ++k)
                    {
                        if (tempchoice == listcomponent_ID[k])
                        {
                            componentIndex = k;
                            Txt = (((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[2] as List<string>)[i + 1]) as String;
                            break;
                        }
                    }
                    if (componentIndex > -1)
                    {
                        titrationListSpeciesIDnumbersBase.Add(componentIndex);

                        if (Txt.Contains("/"))
                        {
                            string firstnum = Txt.Substring(0, Txt.IndexOf("/")).Trim();
                            string secondnum = Txt.Substring(Txt.IndexOf("/") + 1).Trim();
                            tempstringconcdouble = System.Convert.ToDouble(firstnum) / System.Convert.ToDouble(secondnum);
                        }
                        else
                        {
                            tempstringconcdouble = System.Convert.ToDouble(Txt);
                        }

                        titrationListSpeciesStoichiometryBase.Add(tempstringconcdouble);

                        // In the base list, parsed the same way, the OH(-) stoichiometry becomes
                        // the base's charge equivalency.
                        if (tempchoice == "OH(-)")
                        {
                            titrationChargeEquivalencyOfBase = tempstringconcdouble;
                        }
                    }
                    else
                    {
                        titrationissueexists = true;
                        break;
                    }
                }

                // A titrant component that is no longer defined closes the form before any
                // titration data are used.
                if (titrationissueexists)
                {
                    MessageBox.Show("A component of the acid/base titration is no longer present."
                                + "\r\n\r\nPlease fix this before you continue with the SyroZo calculations.",
                                "acid/base titration error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }

                // The multiplier is (base conc × base equivalency) / (acid conc × acid
                // equivalency). A base of 0.1 with equivalency 1 against an acid of 0.05 with
                // equivalency 2 gives 0.1 / 0.1 = 1, and a zero acid equivalency sets it to 0
                // instead of dividing by zero.
                if (titrationChargeEquivalencyOfAcid != 0.0)
                {
                    titrationConcAcidtoBaseVolumeEquivalencyMultiplier = (titrationConcBase * titrationChargeEquivalencyOfBase) / (titrationConcAcid * titrationChargeEquivalencyOfAcid);
                }
                else
                {
                    titrationConcAcidtoBaseVolumeEquivalencyMultiplier = 0;
                }

                // get the Volume option for the graph
                tempchoice = (((ControlCenter.currentsettings_titrantInfo[ControlCenter.currentSetNumber] as ArrayList)[0] as List<string>)[2]) as String;
                // The two plot radio buttons are labelled with the titrant volume units and the
                // selected display unit.
                rdbtPlotTitrant_mL.Text = tempchoice;
                tempchoice = cmbBxDisplayUnits.SelectedItem.ToString();
                rdbtPlotTitrant_molL.Text = tempchoice;
            }
            // - - - - - - - - - - - - - - - - - - - - - - 

            // get the items for the menu's:            
            cmbBxSelectMBIon.Items.Clear();
            // The menus are rebuilt from scratch with their fixed first entries: Ionic Strength
            // for aqueous, log(SI) and ALL Solids for solids, and ALL Gases for gases.
            cmbBxSelectAqueousIon.Items.Clear();
            cmbBxSelectAqueousIon.Items.Add("Ionic Strength");

            cmbBxSelectSolidIon.Items.Clear();
            cmbBxSelectSolidIon.Items.Add("log(SI)");
            cmbBxSelectSolidIon.Items.Add("ALL Solids");

            cmbBxSelectGasSpecies.Items.Clear();
            cmbBxSelectGasSpecies.Items.Add("ALL Gases");
            // The inert share is 100 minus the percentages at the odd indexes of the gas list,
            // which holds name/percent pairs. Percentages of 20 and 0.04 leave 79.96, so "ALL
            // (g)+(inert)" is inserted at index 0, ahead of ALL Gases.
            gasInertPercent = 100.0;
            for (int j = 1; j < (ControlCenter.currentsettings_gasesPresent[ControlCenter.currentSetNumber] as List<string>).Count; j = j + 2)
            {
                gasInertPercent -= Convert.ToDouble((ControlCenter.currentsettings_gasesPresent[ControlCenter.currentSetNumber] as List<string>)[j]);
            }
            if (gasInertPercent > 0)
            {
                cmbBxSelectGasSpecies.Items.Insert(0, "ALL (g)+(inert)");
            }

            bool selectAqZero = false;
            bool selectSZero = false;
            for (int i = 0; i < listspecies_ID.Count; ++i)
            {
                // Every species whose ID ends in (g) becomes a gas menu item.
                tempchoice = listspecies_ID[i];
                if (tempchoice.EndsWith("(g)"))
                {
                    cmbBxSelectGasSpecies.Items.Add(tempchoice);
                }
            }

            // With a finite gas volume, a fixed total pressure adds a total V item and a free
            // pressure adds a total P item; an infinite volume adds neither.
            if (!gasVolumeIsInfinite && gastotalPressureIsFixed)
            {
                cmbBxSelectGasSpecies.Items.Add("total V");
            }
            else if (!gasVolumeIsInfinite && !gastotalPressureIsFixed)
            {
                cmbBxSelectGasSpecies.Items.Add("total P");
            }
            // Index 0 is ALL (g)+(inert) when some inert gas remains, and ALL Gases otherwise.
            cmbBxSelectGasSpecies.SelectedIndex = 0;
            rdBtGasPlotPartialPressure.Checked = true;

            // tempshowsolidcount counts the solid or liquid species found for the menu components,
            // and it decides below whether the ALL Solids item stays.
            int tempshowsolidcount = 0;

            for (int i = 0; i < listcomponent_ID.Count; ++i)
            {
                tempchoice = listcomponent_ID[i];
                // H(+) and OH(-) each get their own mass-balance item, while the aqueous and
                // solids menus get one shared "H(+) & OH(-)" item, added the first time either is
                // met. The solids item is added only when a finite solid qualifies.
                if (tempchoice == "H(+)" || tempchoice == "OH(-)")
                {
                    bool tempshowsolid = false;             // needs to be false here
                    for (int j = 0; j < listspecies_ID.Count; ++j)
                    {
                        // A species qualifies when its ID ends in (s) or (ℓ), its label is not 4,
                        // and it has a positive stoichiometry on this component. If a coupled
                        // species has infinite concentration, it is counted without enabling the
                        // menu item and the search continues; otherwise a finite species enables
                        // the item and ends the search.
                        if (listspecies_ID[j].EndsWith("(s)") || listspecies_ID[j].EndsWith("(ℓ)"))
                        {
                            if (listspecies_labelHowIsSolidUsed[j] != 4 && Convert.ToDouble(speciesXcomponent[j, i]) > 0.0)
                            {
                                bool tempisrelevant = false;
                                foreach (int kL in listspecies_redoxSolidsCoupled[j] as List<int>)
                                {
                                    if (listspecies_concIsInfinite[kL])
                                    {
                                        // it is in log units, so fine if not on the graph
                                        // it is involved in a reaction that allows it to have infinite mass. Infinite < V mass
                                        tempisrelevant = true;
                                        ++tempshowsolidcount;       // this shows several species 
                                        break;
                                    }
                                }
                                if (!tempisrelevant)
                                {
                                    if (listspecies_concIsInfinite[j] == false)
                                    {
                                        // only print out if there is a finite amount of solid to be formed
                                        tempshowsolid = true;
                                        ++tempshowsolidcount;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    cmbBxSelectMBIon.Items.Add(tempchoice);

                    if (!selectAqZero)
                    {
                        tempchoice = "H(+) & OH(-)";
                        selectAqZero = true;
                        cmbBxSelectAqueousIon.Items.Add(tempchoice);
                    }

                    if (!selectSZero)
                    {
                        if (tempshowsolid)
                        {
                            tempchoice = "H(+) & OH(-)";
                            selectSZero = true;
                            cmbBxSelectSolidIon.Items.Add(tempchoice);
                        }
                    }
                }
            }

            for (int i = 0; i < listcomponent_ID.Count; ++i)
            {
                // Components ending in -), +) or 0), other than H(+), OH(-) and e(-), get
                // mass-balance and aqueous items, plus a solids item when a finite solid qualifies
                // by the same test as above.
                if (listcomponent_ID[i].EndsWith("-)") || listcomponent_ID[i].EndsWith("+)") || listcomponent_ID[i].EndsWith("0)"))
                {
                    tempchoice = listcomponent_ID[i];
                    bool tempshowsolid = false;             // needs to be false here
                    if (tempchoice != "H(+)" && tempchoice != "OH(-)" && tempchoice != "e(-)")
                    {
                        for (int j = 0; j < listspecies_ID.Count; ++j)
                        {
                            if (listspecies_ID[j].EndsWith("(s)") || listspecies_ID[j].EndsWith("(ℓ)"))
                            {
                                if (listspecies_labelHowIsSolidUsed[j] != 4 && Convert.ToDouble(speciesXcomponent[j, i]) > 0.0)
                                {
                                    bool tempisrelevant = false;
                                    foreach (int kL in listspecies_redoxSolidsCoupled[j] as List<int>)
                                    {
                                        if (listspecies_concIsInfinite[kL])
                                        {
                                            // it is in log units, so fine if not on the graph
                                            // it is involved in a reaction that allows it to have infinite mass. Infinite < V mass
                                            tempisrelevant = true;
                                            ++tempshowsolidcount;
                                            break;
                                        }
                                    }
                                    if (!tempisrelevant)
                                    {
                                        if (listspecies_concIsInfinite[j] == false)
                                        {
                                            // only print out if there is a finite amount of solid to be formed
                                            tempshowsolid = true;
                                            ++tempshowsolidcount;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        cmbBxSelectMBIon.Items.Add(tempchoice);
                        cmbBxSelectAqueousIon.Items.Add(tempchoice);
                        if (tempshowsolid)
                        {
                            cmbBxSelectSolidIon.Items.Add(tempchoice);
                        }
                    }
                }
            }

            // Error Summary is always the last mass-balance item.
            cmbBxSelectMBIon.Items.Add("Error Summary");

            // showmenuitemALLSOLIDS is only raised here and is never lowered in this method.
            if (tempshowsolidcount > 0)
            {
                showmenuitemALLSOLIDS = true;
            }

            // Exactly two items means only log(SI) and ALL Solids are present, so no component got
            // a solids item. If no solid was counted either, ALL Solids is removed and the solids
            // tab is limited to log concentration, with the other plot modes and overlays hidden
            // and unchecked.
            if (cmbBxSelectSolidIon.Items.Count == 2 && !showmenuitemALLSOLIDS)
            {
                cmbBxSelectSolidIon.Items.RemoveAt(1);
                rdBtSolidsPlotLogConc.Checked = true;
                rdBtSolidsPlotConc.Visible = false;
                rdBtSolidsPlotPercent.Visible = false;
                chkBxSolidsOverlay.Checked = false;
                chkBxSolidsOverlay.Visible = false;
                chkBxIncludeAqueous.Checked = false;
                chkBxIncludeAqueous.Visible = false;
            }

            this.cmbBxSelectMBIon.SelectedIndex = 0;
            // The aqueous menu selects its last item, which is Ionic Strength only when no
            // component item was added.
            this.cmbBxSelectAqueousIon.SelectedIndex = this.cmbBxSelectAqueousIon.Items.Count - 1;
            this.cmbBxSelectSolidIon.SelectedIndex = 0;
            lastSOLIDtabitemshown = this.cmbBxSelectSolidIon.SelectedIndex;

            if (ControlCenter.runSolidSpeciation[ControlCenter.currentSetNumber] || ControlCenter.runGasSpeciation[ControlCenter.currentSetNumber])
            {
                // The include labels depend on the selected aqueous item, and napd is that item's
                // index in listcomponent_ID.
                string tempvar5 = this.cmbBxSelectAqueousIon.SelectedItem.ToString();
                string tempvar6;
                bool include1 = false;
                bool include2 = false;
                bool include3 = false;

                int napd = -1;
                for (int j = 0; j < listcomponent_ID.Count; ++j)
                {
                    if (listcomponent_ID[j] == tempvar5)
                    {
                        napd = j;
                        break;
                    }
                }

                // napd is -1 when the selected item is not a component, such as Ionic Strength.
                // The solids loop below then skips the component lookup.
                if (napd > -1 && gasesCanExist && listcomponent_useGas[napd] > -1)
                {
                    //((g) only! not g + inert)
                    if (!gasVolumeIsInfinite)
                    {
                        // Gas inclusion needs gases that can exist, a gas link for the component,
                        // and a finite gas volume.
                        include3 = true;
                    }
                }

                for (int j = 0; j < listspecies_ID.Count; ++j)
                {
                    if (listspecies_ID[j].EndsWith("(s)"))
                    {
                        if (napd > -1 && speciesXcomponent[j, napd] != "0" && listspecies_labelHowIsSolidUsed[j] != 4)
                        {
                            include1 = true;
                        }
                    }
                    if (listspecies_ID[j].EndsWith("(ℓ)"))
                    {
                        if (napd > -1 && speciesXcomponent[j, napd] != "0" && listspecies_labelHowIsSolidUsed[j] != 4)
                        {
                            include2 = true;
                        }
                    }
                }

                // "include " is 8 characters long, so a length over 9 means a suffix was added.
                // Solid only gives "include (s)", solid and liquid give "include (s)+(ℓ)", liquid
                // only gives "include (ℓ)", and gas appends "+(g)" or "(g)"; with nothing added,
                // both checkboxes are hidden.
                tempvar6 = "include ";
                if (include1)
                {
                    tempvar6 += "(s)";
                }
                if (include2 && tempvar6.Length > 9)
                {
                    tempvar6 += "+(ℓ)";
                }
                else if (include2)
                {
                    tempvar6 += "(ℓ)";
                }
                if (include3 && tempvar6.Length > 9)
                {
                    tempvar6 += "+(g)";
                }
                else if (include3)
                {
                    tempvar6 += "(g)";
                }

                if (tempvar6.Length > 9)
                {
                    chkBxIncludeSolids.Text = tempvar6;
                    chkBxIncludeSolids.Show();
                    chkBxIncludeSolidsAtAds.Text = tempvar6;
                    chkBxIncludeSolidsAtAds.Show();
                }
                else
                {
                    chkBxIncludeSolids.Hide();
                    chkBxIncludeSolidsAtAds.Hide();
                }

                // The aqueous-plus-solids label lists solid and liquid, and the aqueous label
                // lists gas, each added only when the flag above was set.
                tempvar6 = "include (aq)";
                if (include1)
                {
                    tempvar6 += "+(s)";
                }
                if (include2)
                {
                    tempvar6 += "+(ℓ)";
                }
                chkBxInclude_Aqueous_Solids.Text = tempvar6;

                tempvar6 = "include (aq)";
                if (include3)
                {
                    tempvar6 += "+(g)";
                }
                chkBxIncludeAqueous.Text = tempvar6;
                chkBxIncludeAqueous.Show();
            }

            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                // Get all the different units used on the data adsorption dataGrid and put in combobox
                this.cmbBxSelectAdsDataAnalysis.Items.Clear();
                selectAqZero = false;
                // Data-analysis items come from adsorption data entries with a positive count in
                // field [2] and a non-blank symbol. The same index napd is used on
                // listcomponent_ID, so both lists follow the component order. The first H(+) or
                // OH(-) met becomes "H(+) & OH(-)", and a later one of the pair is added under its
                // own name.
                for (int napd = 0; napd < (ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; ++napd)
                {
                    if (Convert.ToInt16((((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[napd]) as List<string>)[2]) > 0 &&
                        listadsorbedcomponent_symbol[napd].Trim() != "")
                    {
                        if (listcomponent_ID[napd].EndsWith("-)") || listcomponent_ID[napd].EndsWith("+)") || listcomponent_ID[napd].EndsWith("0)"))
                        {
                            tempchoice = listcomponent_ID[napd];
                            if (tempchoice == "H(+)" || tempchoice == "OH(-)")
                            {
                                if (!selectAqZero)
                                {
                                    tempchoice = "H(+) & OH(-)";
                                    selectAqZero = true;
                                    cmbBxSelectAdsDataAnalysis.Items.Add(tempchoice);
                                    continue;
                                }
                            }
                            cmbBxSelectAdsDataAnalysis.Items.Add(tempchoice);
                        }
                    }
                }
                // Index 0 is selected only when the menu has items, because setting SelectedIndex
                // 0 on an empty combo box throws.
                if (cmbBxSelectAdsDataAnalysis.Items.Count > 0)
                {
                    cmbBxSelectAdsDataAnalysis.SelectedIndex = 0;
                }


                // Get all the different variables that can be modified as part of the adsorption reactions
                this.cmbBxSelectAdsorption.Items.Clear();
                selectAqZero = false;
                // A component is listed when it equals field [0] of some exchange reaction, or any
                // entry at index 8, 10, 12 and so on of that reaction's list, and the first match
                // ends the search. H(+) and OH(-) are merged in the same way as in the menu above.
                for (int napd = 0; napd < listcomponent_ID.Count; ++napd)
                {
                    tempchoice = listcomponent_ID[napd];
                    bool varhashowed = false;
                    string tempchoice2;
                    for (int ee = 0; ee < (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count; ++ee)
                    {
                        tempchoice2 = (((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[ee]) as List<string>)[0];
                        if (tempchoice == tempchoice2)
                        {
                            varhashowed = true;
                        }
                        else
                        {
                            for (int aaa = 8; aaa < (((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[ee]) as List<string>).Count; aaa = aaa + 2)
                            {
                                tempchoice2 = (((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList)[ee]) as List<string>)[aaa];
                                if (tempchoice == tempchoice2)
                                {
                                    varhashowed = true;
                                    break;
                                }
                            }
                        }
                        if (varhashowed) { break; }
                    }
                    if (varhashowed)
                    {
                        if (tempchoice == "H(+)" || tempchoice == "OH(-)")
                        {
                            if (!selectAqZero)
                            {
                                tempchoice = "H(+) & OH(-)";
                                selectAqZero = true;
                                cmbBxSelectAdsorption.Items.Add(tempchoice);
                                continue;
                            };
                        }
                        cmbBxSelectAdsorption.Items.Add(tempchoice);
                    }
                }
                if (cmbBxSelectAdsorption.Items.Count > 0)
                {
                    cmbBxSelectAdsorption.SelectedIndex = 0;
                }
            }

            // The current aqueous item is recorded before CmbMakeThemAllTheSame runs.
            lastcmbBxItemSelected = this.cmbBxSelectAqueousIon.SelectedItem.ToString();
            CmbMakeThemAllTheSame();         // chose Ionic Strength in the options from above

            // The radio button labels read like "plot { mol/L }", taken from the units combo boxes
            // set earlier.
            rdBtAdsorptionPlotConcAlt.Text = "plot { " + cmbBxAdsorptionUnits.SelectedItem.ToString() + " }";
            rdBtAdsorptionPlotConc.Text = "plot { " + cmbBxDisplayUnits.SelectedItem.ToString() + " }";

            // Loading is over here: both flags are lowered before the speciation graphs are
            // prepared.
            firstLoadInProgress = false;
            ignoreedits = false;


            PrepAlltheSpeciationGraphs();             // to show/not show different tab graphs - show/graph/drawn will end up being ignored


            editRefreshToRedraw = false;      // so that we don't redraw every time anything is changed in the Editor
            btnRefresh.Text = "Refresh";

            // These are the water stability lines for the pe-pH view. The upper line is y = (1.8 +
            // 18.97) - pH and the lower line is y = -pH, each drawn from the start pH to the end
            // pH. With pH 0 to 14, the upper line runs from (0, 20.77) to (14, 6.77) and the lower
            // from (0, 0) to (14, -14).
            if (redoxCanExist)
            {
                // Highlight zones of stability of water in pe-pH:  Have to do it in two pieces:
                zgHighlightDataHLinePPList.Clear();
                zgHighlightH2O_O2DataLinePPList.Clear();
                zgHighlightH2O_H2DataLinePPList.Clear();
                zgHighlightH2O_cropPPList.Clear();

                double tempStartpH = System.Convert.ToDouble(txtBxStartpH.Text);
                double tempEndpH = System.Convert.ToDouble(txtBxEndpH.Text);
                double tempEndpE = System.Convert.ToDouble(txtBxEndpe.Text);
                double tempStartpE = System.Convert.ToDouble(txtBxStartpe.Text);

                double tepH = 0.0;
                if (chkBxShowpHonXaxis.Checked)
                {
                    tepH = (1.8 + 18.97) - tempStartpH;
                    zgHighlightLineCurve_H2O_O2.AddPoint(tempStartpH, tepH);          // the diagonal // upper
                    tepH = (1.8 + 18.97) - tempEndpH;
                    zgHighlightLineCurve_H2O_O2.AddPoint(tempEndpH, tepH);            // the diagonal

                    tepH = -tempStartpH;
                    zgHighlightLineCurve_H2O_H2.AddPoint(tempStartpH, tepH);          // the diagonal // lower
                    tepH = -tempEndpH;
                    zgHighlightLineCurve_H2O_H2.AddPoint(tempEndpH, tepH);            // the diagonal

                    // The crop outline is a chain of points through the upper line, the start pe
                    // level, the upper line again, the lower line and the end pe level, and it
                    // finishes on its first point.
                    tepH = (1.8 + 18.97) - tempStartpH;
                    zgHighlightLineCurve_crop.AddPoint(tempStartpH, tepH);            // the diagonal

                    zgHighlightLineCurve_crop.AddPoint(tempStartpH, tempStartpE);
                    zgHighlightLineCurve_crop.AddPoint(tempEndpH, tempStartpE);

                    tepH = (1.8 + 18.97) - tempEndpH;
                    zgHighlightLineCurve_crop.AddPoint(tempEndpH, tepH);              // the diagonal
                    tepH = (1.8 + 18.97) - tempStartpH;
                    zgHighlightLineCurve_crop.AddPoint(tempStartpH, tepH);            // the diagonal
                    tepH = -tempStartpH;
                    zgHighlightLineCurve_crop.AddPoint(tempStartpH, tepH);            // the diagonal
                    tepH = -tempEndpH;
                    zgHighlightLineCurve_crop.AddPoint(tempEndpH, tepH);              // the diagonal

                    zgHighlightLineCurve_crop.AddPoint(tempEndpH, tempEndpE);
                    zgHighlightLineCurve_crop.AddPoint(tempStartpH, tempEndpE);
                    tepH = (1.8 + 18.97) - tempStartpH;
                    zgHighlightLineCurve_crop.AddPoint(tempStartpH, tepH);

                }
                else
                {
                    // The same points are added with x and y swapped, for pe on the x axis and pH
                    // on the y axis.
                    tepH = (1.8 + 18.97) - tempStartpH;
                    zgHighlightLineCurve_H2O_O2.AddPoint(tepH, tempStartpH);          // the diagonal // upper
                    tepH = (1.8 + 18.97) - tempEndpH;
                    zgHighlightLineCurve_H2O_O2.AddPoint(tepH, tempEndpH);            // the diagonal

                    tepH = -tempStartpH;
                    zgHighlightLineCurve_H2O_H2.AddPoint(tepH, tempStartpH);          // the diagonal // lower
                    tepH = -tempEndpH;
                    zgHighlightLineCurve_H2O_H2.AddPoint(tepH, tempEndpH);            // the diagonal

                    tepH = (1.8 + 18.97) - tempStartpH;
                    zgHighlightLineCurve_crop.AddPoint(tepH, tempStartpH);            // the diagonal

                    zgHighlightLineCurve_crop.AddPoint(tempStartpE, tempStartpH);
                    zgHighlightLineCurve_crop.AddPoint(tempStartpE, tempEndpH);

                    tepH = (1.8 + 18.97) - tempEndpH;
                    zgHighlightLineCurve_crop.AddPoint(tepH, tempEndpH);              // the diagonal
                    tepH = (1.8 + 18.97) - tempStartpH;
                    zgHighlightLineCurve_crop.AddPoint(tepH, tempStartpH);            // the diagonal
                    tepH = -tempStartpH;
                    zgHighlightLineCurve_crop.AddPoint(tepH, tempStartpH);            // the diagonal
                    tepH = -tempEndpH;
                    zgHighlightLineCurve_crop.AddPoint(tepH, tempEndpH);              // the diagonal

                    zgHighlightLineCurve_crop.AddPoint(tempEndpE, tempEndpH);
                    zgHighlightLineCurve_crop.AddPoint(tempEndpE, tempStartpH);
                    tepH = (1.8 + 18.97) - tempStartpH;
                    zgHighlightLineCurve_crop.AddPoint(tepH, tempStartpH);
                }
            }

            // The grid checkbox and both major grids follow the single saved grid setting.
            chkBxShowGrid.Checked = ControlCenter.currentsettings_showGraphGrid;
            zgModelFit.XAxis.MajorGrid.IsVisible = ControlCenter.currentsettings_showGraphGrid;
            zgModelFit.YAxis.MajorGrid.IsVisible = ControlCenter.currentsettings_showGraphGrid;

            // Nine values are stored in order: start pH, end pH, pH step, the analyze-each-loop
            // flag, mass-balance precision, delta tolerance, iteration limit, log SI criterion,
            // and "False".
            listeditRefreshToRedraw.Clear();
            listeditRefreshToRedraw.Add(txtBxStartpH.Text);
            listeditRefreshToRedraw.Add(txtBxEndpH.Text);
            listeditRefreshToRedraw.Add(txtboxfinalpHincrements.Text);
            listeditRefreshToRedraw.Add(chkBxAnalyzeEachLoop.Checked.ToString());
            listeditRefreshToRedraw.Add(txtbxMBPercentPrecision.Text);
            listeditRefreshToRedraw.Add(txtbxSCPercentDeltaTolerance.Text);
            listeditRefreshToRedraw.Add(txtBxMaxNoOfIterations.Text);
            listeditRefreshToRedraw.Add(txtbxLogSIcriteria.Text);
            listeditRefreshToRedraw.Add("False");

            // Without adsorption data there is nothing to optimize, so the button and the Gmax and
            // pK fit columns are hidden, and adsorption sets also lose the tab now at index 3.
            if (!adsorptionDataExists)
            {
                btnOptimize.Hide();
                lblNoDataFound.Show();
                dataGridIonAdsModelParameters.Columns[6].Visible = false;
                dataGridIonAdsModelParameters.Columns[4].Visible = false;
                if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
                {
                    this.tabOptimizationControl.TabPages.RemoveAt(3);
                }
            }

            // The vertical-line highlight flag raised at the start of loading is lowered before
            // drawing.
            zgHighlightIfTrue_VLineCurve = false;

            // refresh and draw all the graphs
            if (ControlCenter.runAqueousSpeciation[ControlCenter.currentSetNumber])
            {
                // then get to the regular drawing of the Ads
                pHincrements = System.Convert.ToDouble(txtboxfinalpHincrements.Text);

                // Ticks are 100-ns units, so dividing by 10,000,000 gives seconds, and 25,000,000
                // ticks show as 2.5 s. this.Refresh() paints the form before BtnDrawEventDoIt
                // runs, and the label then shows the pink, red and total event counters.
                PCtimeMark1 = System.DateTime.Now.Ticks;
                PCtimeMarkStart1 = PCtimeMark1;
                lblProgresspHValue.Text = "";           // no progress to show on which step it ran
                this.Refresh();

                BtnDrawEventDoIt();

                PCtimeMarkEnd1 = System.DateTime.Now.Ticks;
                double tempact = System.Math.Round((double)(PCtimeMarkEnd1 - PCtimeMarkStart1) / 10000000, 3);
                string tempstring = "execution time: " + tempact.ToString() + " s";
                tempstring = tempstring + "\r\npink/red/event count: " + eventErrorCounterPink.ToString() + " / " + eventErrorCounter.ToString() + " / " + eventCounter.ToString();
                lblExecutionTime.Text = tempstring;
                // When _shouldStop is set after the draw, the button offers Redraw instead of
                // Refresh.
                if (_shouldStop)
                {
                    btnRefresh.Text = "Redraw";
                    // Reset the pause/stop button, so can continue if click refresh
                    btnDraw.Focus();
                }

                // Now that thinks are working, Select the graph tabPage to show the adsorption opimization
                if (ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
                {
                    // Aqueous-only sets open tab 2 and adsorption sets open tab 5, and
                    // lasttabopenned keeps the same index.
                    tabOptimizationControl.SelectedIndex = 2;
                    lasttabopenned = 2;
                }
                else
                {
                    tabOptimizationControl.SelectedIndex = 5;
                    lasttabopenned = 5;
                }
            }
            else
            {
                // Without aqueous speciation nothing is drawn while loading: the button reads Draw
                // and the first tab is recorded as open.
                btnRefresh.Text = "Draw";
                btnDraw.Focus();
                lasttabopenned = 0;
            }

            // Both progress panels are hidden once loading ends, whichever branch ran.
            progressPanel.Hide();
            progressGridUpdatePanel.Hide();
        }
    }
}
