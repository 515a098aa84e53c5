/*
 * Writes the control center's whole working state to a plain-text .fit file chosen through a save
 * dialog, and copies every written value into the matching savedsettings_* field so those fields
 * mirror what is on disk. BtnSave_Click first settles the start folder from the directory text box
 * and the default-folder check box, then splits the chosen path into folder and name and shows
 * them back on the form. It then writes a basic-information block, a block shared by all sets, and
 * one block per set whose optional sections depend on flags in that set's data. Each data line has
 * the form "Label:= value ; value ; " between matching Start and End marker lines. Once the file
 * is closed, Program and SelectFile static fields record the save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using ZedGraph;
using System.Linq;

namespace SyroZo
{
    public partial class ControlCenter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles the Save button. The currentsettings_* lists and the per-set lists must hold at
        /// least totalNumberOfSets entries, in the shapes indexed below; a missing entry throws,
        /// lands in the catch and leaves a partly written file.
        /// </summary>
        private void BtnSave_Click(object sender, System.EventArgs e)
        {
            // Any exception from the dialog, the writer or the indexing below is shown as a
            // warning box. The early returns for a bad folder or a cancel leave the method before
            // the three Program assignments that follow the catch.
            try
            {
                //start by defining default file path
                string directoryPath = Program.programApplicationRootDirectory + "\\SAVED_SyroZo_Files";

                // Three cases decide the start folder. A custom folder that exists is used. A
                // custom folder that is missing, or a missing default folder while the default box
                // is checked, stops the save with an error. With the box checked and the default
                // folder present, directoryPath keeps its default value.
                if (Directory.Exists(txtbxSyroZoDirectory.Text.Trim()) && !ckbUseDefaultSyroZoDirectory.Checked)
                {
                    directoryPath = txtbxSyroZoDirectory.Text.Trim();
                    // Drops one trailing backslash, so the dialog gets the folder without it; for
                    // example C:\runs\ becomes C:\runs.
                    if (directoryPath.Trim().EndsWith("\\")) directoryPath = directoryPath.Substring(0, directoryPath.Length - 1);
                }
                else if (!Directory.Exists(txtbxSyroZoDirectory.Text.Trim()) && !ckbUseDefaultSyroZoDirectory.Checked)
                {
                    // Nothing has been written or cleared yet, so returning here leaves the file
                    // and all savedsettings fields untouched.
                    System.Windows.Forms.MessageBox.Show("Directory not found:" +
                                    "\r\n" + "\r\n" + txtbxSyroZoDirectory.Text.Trim() +
                                    "\r\n" + "\r\n" + "File " + txtboxFileName.Text.Trim() + " was not saved.",
                                    "File Not Saved", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                else if (!Directory.Exists(directoryPath) && ckbUseDefaultSyroZoDirectory.Checked)
                {
                    // Same early exit as the custom-folder case, but the message names the default
                    // folder path that is missing.
                    System.Windows.Forms.MessageBox.Show("Directory not found:" +
                                    "\r\n" + "\r\n" + directoryPath +
                                    "\r\n" + "\r\n" + "File " + txtboxFileName.Text.Trim() + " was not saved.",
                                    "File Not Saved", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // conditions are set to allow the user to save a file
                //      Selecting the OK button updates: information, grids to local arrays, saves all of these new local arrays to the parallel 
                //          arrays of the same instances and ahains, assigns the file the user named to the main instane of file name (so it appears 
                //          at the top of the control center, and saves the file to the diretory in the path treename file name the user named 
                //          with the ehtension .fit). The group box below where the file name is entered has the message "... (no) soruce file has 
                //          been entered but not saved." removed (to be reinserted after a new change is made that has not been saved.
                System.Windows.Forms.SaveFileDialog saveFile = new System.Windows.Forms.SaveFileDialog();
                saveFile.InitialDirectory = directoryPath;  // either default to Program.programApplicationRootDirectory + "\\SAVED_SyroZo_Files" 
                                                                                                        // or to the user supplied path.
                saveFile.Title = "Save Data ==> Enter name of data file:";
                // The dialog starts with the current name from the text box, which holds no folder
                // part.
                saveFile.FileName = txtboxFileName.Text;
                // With both checks off, the dialog accepts a name for a file that does not exist
                // yet and does not reject a folder it cannot verify. A folder that cannot be
                // written then shows up as a StreamWriter error in the catch.
                saveFile.CheckFileExists = false;
                saveFile.CheckPathExists = false;

                // These three stay empty unless the dialog returns OK, because only the OK branch
                // fills them.
                string filePathGivenByUser = "";
                string pathGivenByUser = "";
                string namechosen = "";
                // DefaultExt adds .fit only when the typed name has no extension, and the filter
                // lists only .fit files.
                saveFile.DefaultExt = "fit";
                saveFile.Filter = "saved data files (*.fit)|*.fit";
                saveFile.FilterIndex = 1;

                // make SAVED_SyroZo_Files visible as a clickable button 
                string saveDirectory = Program.programApplicationRootDirectory + "\\SAVED_SyroZo_Files";
                // Adds the default folder to the dialog's panel of places, so it can be reached in
                // one click from whatever folder the dialog opened in.
                saveFile.CustomPlaces.Add(saveDirectory);

                System.Windows.Forms.DialogResult dr = saveFile.ShowDialog();

                // Cancel ends the method with no file written. Any result other than Cancel or OK
                // leaves the three path strings empty; StreamWriter then throws on the empty path,
                // and the catch reports it.
                if (dr == System.Windows.Forms.DialogResult.Cancel)
                {
                    System.Windows.Forms.MessageBox.Show("File was not saved.",
                       "File saving was canceled.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                else if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // Forward slashes become backslashes, so the LastIndexOf("\\") splits below
                    // work for either separator.
                    filePathGivenByUser = saveFile.FileName.Trim().Replace('/', '\\'); //fullname of the file; Mono's dialog gives '/' paths
                    // Keeps everything up to and including the last backslash. For
                    // C:\runs\test.fit (length 16, last backslash at 7), Remove(8, 8) leaves
                    // C:\runs\ with its trailing backslash.
                    pathGivenByUser = filePathGivenByUser.Remove(filePathGivenByUser.LastIndexOf("\\") + 1, filePathGivenByUser.Length - filePathGivenByUser.LastIndexOf("\\") - 1); // pathsname of the file
                    // Removes the folder part; the same example gives test.fit.
                    namechosen = filePathGivenByUser.Remove(0, filePathGivenByUser.LastIndexOf("\\") + 1); // name of the file
                    // Only the last dot is cut, so my.run.fit becomes my.run, and a name without a
                    // dot is kept whole.
                    if (namechosen.Contains(".")) namechosen = namechosen.Remove(namechosen.LastIndexOf("."));
                }

                // This value is replaced again below, once dirPath has been compared with the
                // default folder.
                txtbxSyroZoDirectory.Text = pathGivenByUser;
                // make the directory be visible as being used as a default directory for now
                string dirPath = pathGivenByUser;
                // The tooltip gets the full folder path before any shortening, so it still shows
                // the real location when the text box shows only the short label.
                toolTip18SecondsDirectory.SetToolTip(this.txtbxSyroZoDirectory, dirPath);

                // following line causes SAVED_SyroZo_Files to be used as directory when the starting directory is used
                if (dirPath == (Program.programApplicationRootDirectory + "\\SAVED_SyroZo_Files").Replace('/', '\\') ||
                    dirPath == (Program.programApplicationRootDirectory + "\\SAVED_SyroZo_Files" + "\\").Replace('/', '\\'))
                    dirPath = "SAVED_SyroZo_Files";
                // txtbxSyroZoDirectory_old takes the same value as the text box: either the short
                // label or the full path with its trailing backslash.
                txtbxSyroZoDirectory_old = dirPath;
                txtbxSyroZoDirectory.Text = dirPath;
                // Saving into the default folder checks and hides the default box. Any other
                // folder unchecks and shows it, so the next save starts from that folder through
                // the first branch at the top.
                if (dirPath == "SAVED_SyroZo_Files") { ckbUseDefaultSyroZoDirectory.Checked = true; ckbUseDefaultSyroZoDirectory.Hide(); }
                else { ckbUseDefaultSyroZoDirectory.Checked = false; ckbUseDefaultSyroZoDirectory.Show(); }

                // remember the file name given in the group box right below the loading and saving buttons at the top
                txtboxFileName.Text = namechosen;
                // runingFileName gets the name without folder or extension, the same text the file
                // name box now holds.
                runingFileName = namechosen;

                // when a file is saved to disk, it has to record all of the following data onto one sheet
                savedsettings_ModelGraphRange.Clear();
                savedsettings_crosslinkpK.Clear();
                savedsettings_crosslinkGmax.Clear();
                savedsettings_AdsGraphMinMax.Clear();
                savedsettings_temperature.Clear();
                savedsettings_displayUsingH2CO3star.Clear();
                savedsettings_ionicStrengthFixed.Clear();
                savedsettings_ionicStrengthFixedValue.Clear();

                savedsettings_listofOthersAddedCC.Clear();
                savedsettings_concDataListAll.Clear();
                savedsettings_titrantInfo.Clear();
                savedsettings_solidsPresent.Clear();
                savedsettings_solidspptoptions.Clear();
                savedsettings_solidspptlist.Clear();
                savedsettings_solidsPptAfterAdsorption.Clear();
                savedsettings_initialGasParameters.Clear();
                savedsettings_KHcurvedsurfaceParameters.Clear();
                savedsettings_gasesPresent.Clear();
                savedsettings_initialRelativeHumidity.Clear();
                savedsettings_redoxCouplePresent.Clear();
                savedsettings_redoxConditions.Clear();
                savedsettings_adsDataListAll.Clear();
                savedsettings_modelType.Clear();
                savedsettings_mineral_conc.Clear();
                savedsettings_mineral_SSA.Clear();
                savedsettings_ionExchangeModel.Clear();
                savedsettings_ionExchangeModelList.Clear();
                savedsettings_EditSymbols.Clear();
                savedsettings_EditCurves.Clear();
                savedsettings_ModelReactionGrid_Use.Clear();
                savedsettings_ModelReactionGrid_Gmax.Clear();
                savedsettings_ModelReactionGrid_fitpK.Clear();
                savedsettings_showdata.Clear();
                savedsettings_showcurve.Clear();
                savedsettings_fitdata.Clear();
                // Adds one empty container per set to each per-set list, so index i exists for set
                // i below even when that set writes nothing into it.
                for (int i = 0; i < totalNumberOfSets; i++) // start for
                {
                    savedsettings_listofOthersAddedCC.Add(new ArrayList());
                    savedsettings_concDataListAll.Add(new ArrayList());
                    savedsettings_titrantInfo.Add(new ArrayList());
                    savedsettings_solidsPresent.Add(new ArrayList());
                    savedsettings_solidspptoptions.Add(new List<bool>());
                    savedsettings_solidspptlist.Add(new List<string>());
                    savedsettings_initialGasParameters.Add(new List<string>());
                    savedsettings_KHcurvedsurfaceParameters.Add(new List<string>());
                    savedsettings_gasesPresent.Add(new List<string>());
                    savedsettings_redoxCouplePresent.Add(new List<string>());
                    savedsettings_redoxConditions.Add(new List<string>());
                    savedsettings_adsDataListAll.Add(new ArrayList());
                    savedsettings_ionExchangeModel.Add(new ArrayList());
                    savedsettings_ionExchangeModelList.Add(new List<string>());
                    savedsettings_EditSymbols.Add(new ArrayList());
                    savedsettings_EditCurves.Add(new ArrayList());
                    savedsettings_ModelReactionGrid_Use.Add(new List<bool>());
                    savedsettings_ModelReactionGrid_Gmax.Add(new List<bool>());
                    savedsettings_ModelReactionGrid_fitpK.Add(new List<bool>());
                    savedsettings_showdata.Add(new List<bool>());
                    savedsettings_showcurve.Add(new List<bool>());
                    savedsettings_fitdata.Add(new List<bool>());

                }  // end for (inializes savedsettings new arrays.
                // Creates the file at the full path the dialog returned, or overwrites it if it
                // exists. The writer uses UTF-8, which covers the m² label written in the ion
                // exchange block.
                TextWriter tw = new StreamWriter(filePathGivenByUser);
                //                    the StreamWriter var indentifies the storage location of the new
                //                              text file.

                tw.WriteLine("======= Start Basic Information =======");
                // The version and the decimal separator choice are written ahead of every numeric
                // value in the file.
                tw.WriteLine("using SyroZo version:= " + Program.SyroZoVersionNumber);
                if (Program.usingPeriod_DecimalSeparation)
                    tw.WriteLine("For decimals, using periods or commas:= periods");
                else
                    tw.WriteLine("For decimals, using periods or commas:= commas");
                // The name comes from txtboxFileName, which was set above to the chosen name
                // without extension. .fit is always appended here, whatever extension the file on
                // disk has.
                tw.WriteLine("SyroZo file:= " + txtboxFileName.Text.Trim() + ".fit");
                tw.WriteLine("File saved by:= " + txtboxBy.Text.Trim());
                // One DateTime value feeds both the formatted text and the month number, so the
                // two timestamp lines always describe the same moment.
                DateTime timeEd = DateTime.Now;
                // The timestamp is formatted with syroZoCulture, so day and month names follow
                // that culture rather than the machine's. The month number is written on its own
                // as well, so it can be read without parsing names.
                string format = "dddd, d MMMM yyyy @ HH:mm:ss";
                // HH gives a 24-hour clock, while dddd and MMMM give the full day and month names
                // in syroZoCulture.
                timeEdited = timeEd.ToString(format, syroZoCulture);
                tw.WriteLine("File saved timestamp:= " + timeEdited);
                // The month is written as a plain number without a leading zero, for example 3 for
                // the third month.
                timeEdited_m = timeEd.Month.ToString();
                tw.WriteLine("File saved timestamp_m:= " + timeEdited_m);
                // Runs before txtboxOnDate is filled, so the text box shows viewFileCollectedOn as
                // it stands after this call.
                ReviseFileSavedOn(timeEdited, timeEdited_m, 1);
                // set the  file was saved on to match the date and time just selected and saved
                txtboxOnDate.Text = viewFileCollectedOn;

                // The set count goes in the header, ahead of the per-set blocks that the loop
                // further down writes, one block per set.
                tw.WriteLine("Total number of sets:= " + totalNumberOfSets.ToString());  // each data set can be thought of a one experimental
                // run with varying conditions, such as: adsorption capacity and surface site values.
                tw.WriteLine("File description:= " + txtboxDescription.Text);
                // Every block closes with its matching End marker followed by a blank line.
                tw.WriteLine("======= End Basic Information =======");
                tw.WriteLine("");// basically a carrage return - to make file easeir to read.

                tw.WriteLine("======= Start Info Shared by All Sets =======");
                // Units and the pH-on-x-axis flags are written once here, not repeated per set.
                tw.WriteLine("Ion concentration units:= " + concDataUnits);  // universal for all optimization methods
                tw.WriteLine("Concentration, pH on x-axis:= " + concpHonXaxis.ToString());  // agian universal for all optimization methods --- these choices
                // control only how the data is displayed, not the analysis of the going on in the analysis.
                tw.WriteLine("Adsorption units:= " + adsDataUnits);
                tw.WriteLine("Adsorption, pH on x-axis:= " + adspHonXaxis.ToString());

                // These four saved values are plain assignments, unlike the list fields, which are
                // cleared and rebuilt.
                savedsettings_concDataUnits = concDataUnits;
                savedsettings_concpHonXaxis = concpHonXaxis;
                savedsettings_adsDataUnits = adsDataUnits;
                savedsettings_adspHonXaxis = adspHonXaxis;

                string aWriteline;
                // Value lines follow the pattern Label:= v1 ; v2 ; with a trailing ' ; ' after the
                // last value. A two-entry pK list holding 4.5 and 6.2 becomes "Cross-link pK
                // parameters:= 4.5 ; 6.2 ; ".
                aWriteline = "Cross-link reaction parameters:= ";
                aWriteline = aWriteline + currentsettings_crosslinkUse.ToString() + " ; ";
                savedsettings_crosslinkUse = currentsettings_crosslinkUse;
                tw.WriteLine(aWriteline);
                aWriteline = "Cross-link pK parameters:= ";
                // An empty list still writes its label line, with nothing after ':= '.
                for (int i = 0; i < currentsettings_crosslinkpK.Count; i++)
                {
                    aWriteline = aWriteline + currentsettings_crosslinkpK[i].ToString() + " ; ";
                    savedsettings_crosslinkpK.Add(currentsettings_crosslinkpK[i]);
                }
                tw.WriteLine(aWriteline);
                aWriteline = "Cross-link Gamma max parameters:= ";
                for (int i = 0; i < currentsettings_crosslinkGmax.Count; i++)
                {
                    aWriteline = aWriteline + currentsettings_crosslinkGmax[i].ToString() + " ; ";
                    savedsettings_crosslinkGmax.Add(currentsettings_crosslinkGmax[i]);
                }
                tw.WriteLine(aWriteline);
                aWriteline = "Model fit range, start/end pH:= ";
                // Indexes 0 to 6 of currentsettings_ModelGraphRange are read by fixed position, so
                // the list needs at least seven entries. Entries 0 and 1 go on the start/end pH
                // line, 2 on the increment line, 3 on fast track, and 4 to 6 on the three display
                // lines.
                aWriteline = aWriteline + currentsettings_ModelGraphRange[0] + " ; " + currentsettings_ModelGraphRange[1] + " ; ";
                tw.WriteLine(aWriteline);
                aWriteline = "Model fit range, final pH increment:= " + currentsettings_ModelGraphRange[2] + " ; ";
                tw.WriteLine(aWriteline);
                aWriteline = "Model fit range, fast track:= " + currentsettings_ModelGraphRange[3] + " ; ";
                tw.WriteLine(aWriteline);
                aWriteline = "Model Display, adsorption units:= " + currentsettings_ModelGraphRange[4] + " ; ";
                tw.WriteLine(aWriteline);
                aWriteline = "Model Display, concentration units:= " + currentsettings_ModelGraphRange[5] + " ; ";
                tw.WriteLine(aWriteline);
                aWriteline = "Model Display, pH on x-axis:= " + currentsettings_ModelGraphRange[6] + " ; ";
                tw.WriteLine(aWriteline);
                // Every entry is copied to the saved list, including any beyond index 6 that were
                // not written to the file.
                for (int i = 0; i < currentsettings_ModelGraphRange.Count; i++)
                    savedsettings_ModelGraphRange.Add(currentsettings_ModelGraphRange[i]);
                aWriteline = "Model Display, show grid:= " + currentsettings_showGraphGrid.ToString() + " ; ";
                tw.WriteLine(aWriteline);
                savedsettings_showGraphGrid = currentsettings_showGraphGrid;
                // For an empty list the section is skipped, so the file then has neither the key
                // line nor the values line.
                if (currentsettings_AdsGraphMinMax.Count > 0) // settings saved only as string - not as double
                {
                    // The key line names nine fields, while the values line writes however many
                    // strings the list holds, in list order.
                    tw.WriteLine("Graphs min max(key):= pH max; pH min; pH incr; Ads max; Ads min; Ads incr; Conc max; Conc min; Conc incr");
                    aWriteline = "Graphs min max:= ";
                    string graphMinMaxString = "";
                    for (int i = 0; i < currentsettings_AdsGraphMinMax.Count; i++)
                    {
                        graphMinMaxString = currentsettings_AdsGraphMinMax[i];
                        savedsettings_AdsGraphMinMax.Add(graphMinMaxString);
                        aWriteline = aWriteline + graphMinMaxString + " ; ";
                    }
                    tw.WriteLine(aWriteline);
                }
                // The six stop conditions are read by fixed index 0 to 5, so the list needs six
                // entries.
                aWriteline = "Stop conditions, pK precision:= " + currentsettings_stopconditions[0];
                tw.WriteLine(aWriteline);
                aWriteline = "Stop conditions, Gmax precision:= " + currentsettings_stopconditions[1];
                tw.WriteLine(aWriteline);
                aWriteline = "Stop conditions, MB % error criteria:= " + currentsettings_stopconditions[2];
                tw.WriteLine(aWriteline);
                aWriteline = "Stop conditions, SC % delta C criteria:= " + currentsettings_stopconditions[3];
                tw.WriteLine(aWriteline);
                aWriteline = "Stop conditions, max. # of iterations:= " + currentsettings_stopconditions[4];
                tw.WriteLine(aWriteline);
                aWriteline = "Stop conditions, log SI criteria:= " + currentsettings_stopconditions[5];
                tw.WriteLine(aWriteline);
                // savedsettings_stopconditions is filled by index rather than cleared and
                // refilled, so it must already have six slots.
                savedsettings_stopconditions[0] = currentsettings_stopconditions[0];
                savedsettings_stopconditions[1] = currentsettings_stopconditions[1];
                savedsettings_stopconditions[2] = currentsettings_stopconditions[2];
                savedsettings_stopconditions[3] = currentsettings_stopconditions[3];
                savedsettings_stopconditions[4] = currentsettings_stopconditions[4];
                savedsettings_stopconditions[5] = currentsettings_stopconditions[5];

                tw.WriteLine("======= End Info Shared by All Sets =======");
                tw.WriteLine("");


                // Each set writes its own block. Sections whose condition fails are left out,
                // while the display parameters section at the end is always written.
                for (int i = 0; i < totalNumberOfSets; i++) // start for -- single instane of set
                {
                    // Set numbers in the file start at 1, so set index 0 is written as Set:= 1.
                    tw.WriteLine("***** Info for Set:= " + (i + 1) + " ; " + infoForSet[i]);

                    tw.WriteLine("======= Start ID & Total Conc of Ions Present =======");

                    // These four values are read by set index, so each of their lists needs
                    // totalNumberOfSets entries.
                    tw.WriteLine("Using H2CO3*:= " + displayUsingH2CO3star[i]);
                    tw.WriteLine("Ionic strength fixed:= " + ionicStrengthFixed[i]);
                    tw.WriteLine("Ionic strength fixed value:= " + ionicStrengthFixedValue[i].Trim());
                    tw.WriteLine("Temperature (celcius):= " + temperature[i].Trim());

                    // Section containing "others" - species determined by user that are non-standarnd - all have default paramters.
                    // These appear in the normal grid after the "10" species and before the auto-titrate displays.

                    tw.WriteLine("Number of species present:= " + (concDataListAll[i]
                                                                 as ArrayList).Count);
                    // Both counts come before the lines they count. The species count matches the
                    // Species present lines below, and this one matches the Other description
                    // lines.
                    tw.WriteLine("Number of other species present:= " + (listofOthersAddedCC[i]
                                                                as ArrayList).Count);

                    // Unlike the flat lists filled only inside optional sections, these four gain
                    // one entry for every set.
                    savedsettings_displayUsingH2CO3star.Add(displayUsingH2CO3star[i]);
                    savedsettings_ionicStrengthFixed.Add(ionicStrengthFixed[i]);
                    savedsettings_ionicStrengthFixedValue.Add(ionicStrengthFixedValue[i].Trim());
                    savedsettings_temperature.Add(temperature[i].Trim());

                    // Each other species is a List<string> with at least five entries: display
                    // name, charge, proper name, formula and formula weight. They are written
                    // trimmed and copied trimmed into the saved list.
                    if ((listofOthersAddedCC[i] as ArrayList).Count > 0)
                    {
                        tw.WriteLine("Other species description(key):= display name; charge; proper name; chemical formula; formula weight");
                        for (int a = 0; a < (listofOthersAddedCC[i] as ArrayList).Count; a++)
                        {
                            string writelineString = "Other description:= ";
                            writelineString = writelineString + ((listofOthersAddedCC[i] as ArrayList)[a] as List<string>)[0].Trim() + " ; ";
                            writelineString = writelineString + ((listofOthersAddedCC[i] as ArrayList)[a] as List<string>)[1].Trim() + " ; ";
                            writelineString = writelineString + ((listofOthersAddedCC[i] as ArrayList)[a] as List<string>)[2].Trim() + " ; ";
                            writelineString = writelineString + ((listofOthersAddedCC[i] as ArrayList)[a] as List<string>)[3].Trim() + " ; ";
                            writelineString = writelineString + ((listofOthersAddedCC[i] as ArrayList)[a] as List<string>)[4].Trim() + " ; ";
                            tw.WriteLine(writelineString);
                            (savedsettings_listofOthersAddedCC[i] as ArrayList).Add(new List<string>());
                            ((savedsettings_listofOthersAddedCC[i] as ArrayList)[a] as List<string>).Add(((listofOthersAddedCC[i] as ArrayList)[a] as List<string>)[0].Trim());
                            ((savedsettings_listofOthersAddedCC[i] as ArrayList)[a] as List<string>).Add(((listofOthersAddedCC[i] as ArrayList)[a] as List<string>)[1].Trim());
                            ((savedsettings_listofOthersAddedCC[i] as ArrayList)[a] as List<string>).Add(((listofOthersAddedCC[i] as ArrayList)[a] as List<string>)[2].Trim());
                            ((savedsettings_listofOthersAddedCC[i] as ArrayList)[a] as List<string>).Add(((listofOthersAddedCC[i] as ArrayList)[a] as List<string>)[3].Trim());
                            ((savedsettings_listofOthersAddedCC[i] as ArrayList)[a] as List<string>).Add(((listofOthersAddedCC[i] as ArrayList)[a] as List<string>)[4].Trim());
                        }
                    }

                    // Each species row is written whole with every field trimmed. The trimmed
                    // values are also what goes into the saved list, so the list matches the file
                    // text.
                    if ((concDataListAll[i] as ArrayList).Count > 0)
                    {
                        tw.WriteLine("Species present(key):= ID; charge; category; variable conc (t/f); conc added; #XY counter; XY values OK (t/f); brief comment; native conc; pH ; conc ; ...");
                        for (int a = 0; a < (concDataListAll[i] as ArrayList).Count; a++)
                        {
                            string writelineString = "Species present:= ";
                            string writelinestringN = "";
                            // Rows can differ in length: after the fixed fields come the native
                            // concentration and then pH and concentration pairs, as many as the
                            // row holds.
                            int numberOfConc = ((concDataListAll[i] as ArrayList)[a] as List<string>).Count;
                            (savedsettings_concDataListAll[i] as ArrayList).Add(new List<string>());
                            for (int counterList = 0; counterList < numberOfConc; counterList++)
                            {
                                writelinestringN = ((concDataListAll[i] as ArrayList)[a] as List<string>)[counterList].Trim();
                                ((savedsettings_concDataListAll[i] as ArrayList)[a] as List<string>).Add(writelinestringN);
                                // Field 7, the brief comment, ends with ' _end_;_ ' instead of ' ;
                                // ' when it is not empty, marking where the free text stops even
                                // if it contains semicolons. For the comment stock, the line reads
                                // "... ; stock _end_;_ 0.1 ; ...". An empty comment keeps the
                                // plain separator.
                                if (counterList == 7 && writelinestringN.Length > 0)
                                    writelineString = writelineString + writelinestringN + " _end_;_ ";
                                else
                                    writelineString = writelineString + writelinestringN + " ; ";
                            }
                            tw.WriteLine(writelineString);

                        }
                    }
                    //note that auto-titrate might not have 4 species - if there are no auto-titrate species.

                    aWriteline = "Auto-titrate:= " + ((currentsettings_titrantInfo[i] as ArrayList)[0] as List<string>)[0];
                    tw.WriteLine(aWriteline);
                    if (((currentsettings_titrantInfo[i] as ArrayList)[0] as List<string>)[0] == "True")
                    {
                        // The container line starts at index 1, skipping the flag already written
                        // above.
                        aWriteline = "Auto-titrate (container):= ";
                        for (int j = 1; j < ((currentsettings_titrantInfo[i] as ArrayList)[0] as List<string>).Count; j++)
                        {
                            aWriteline = aWriteline + ((currentsettings_titrantInfo[i] as ArrayList)[0] as List<string>)[j] + " ; ";
                        }
                        tw.WriteLine(aWriteline);
                        // Lists [1] and [2] are both written under the label Auto-titrate
                        // (titrant), so only their order in the file tells them apart.
                        aWriteline = "Auto-titrate (titrant):= ";
                        for (int j = 0; j < ((currentsettings_titrantInfo[i] as ArrayList)[1] as List<string>).Count; j++)
                        {
                            aWriteline = aWriteline + ((currentsettings_titrantInfo[i] as ArrayList)[1] as List<string>)[j] + " ; ";
                        }
                        tw.WriteLine(aWriteline);
                        aWriteline = "Auto-titrate (titrant):= ";
                        for (int j = 0; j < ((currentsettings_titrantInfo[i] as ArrayList)[2] as List<string>).Count; j++)
                        {
                            aWriteline = aWriteline + ((currentsettings_titrantInfo[i] as ArrayList)[2] as List<string>)[j] + " ; ";
                        }
                        tw.WriteLine(aWriteline);
                    }

                    (savedsettings_titrantInfo[i] as ArrayList).Add(new List<string>());
                    (savedsettings_titrantInfo[i] as ArrayList).Add(new List<string>());
                    (savedsettings_titrantInfo[i] as ArrayList).Add(new List<string>());
                    for (int j = 0; j < ((currentsettings_titrantInfo[i] as ArrayList)[0] as List<string>).Count; j++)
                    {
                        ((savedsettings_titrantInfo[i] as ArrayList)[0] as List<string>).Add(((currentsettings_titrantInfo[i] as ArrayList)[0] as List<string>)[j]);
                    }
                    for (int j = 0; j < ((currentsettings_titrantInfo[i] as ArrayList)[1] as List<string>).Count; j++)
                    {
                        ((savedsettings_titrantInfo[i] as ArrayList)[1] as List<string>).Add(((currentsettings_titrantInfo[i] as ArrayList)[1] as List<string>)[j]);
                    }
                    for (int j = 0; j < ((currentsettings_titrantInfo[i] as ArrayList)[2] as List<string>).Count; j++)
                    {
                        ((savedsettings_titrantInfo[i] as ArrayList)[2] as List<string>).Add(((currentsettings_titrantInfo[i] as ArrayList)[2] as List<string>)[j]);
                    }
                    tw.WriteLine("======= End ID & Total Conc of Ions Present =======");
                    tw.WriteLine("");
                    //it is assumed that the solids grid will always have atleast one empty row -and if not no record
                    // will be created and the options rows will not be created either, which would lead to reading errors, unless
                    // in the same way there is a test for the number of rows containing created solids.

                    // based on the readFileStart option, the program knows whether to create a precipitation list
                    //  solidspptoptionsList will always contain the same number of elements (4), therefore solidspptolistCC as well -
                    //     since it will only record items that can and are ppted as well as dissolved.
                    //     if no ppt TRUE was selectged only the 4 rdb's and check boxes will be recorded no solid ppt options, and nothing to list
                    //     below.
                    if ((currentsettings_solidspptoptions[i] as List<bool>)[0]) // rdbt allow solids ppt true? then record the 6 conc readouts and options below
                    {
                        // This whole block, including the options, the list and the
                        // after-adsorption flag, is written only when option 0 of the set's
                        // precipitation options is true. Otherwise the matching saved lists stay
                        // empty for that set.
                        tw.WriteLine("======= Start Solids Present & Precipitation Options =======");
                        aWriteline = "Solids present(key):= ID; conc (mmol/L); conc (g/L); infinite (t/f); type (1=ppt;2=redox;3=both)";
                        tw.WriteLine(aWriteline);
                        // All solids go on one line with five fields each, so two solids give ten
                        // values that group in fives.
                        aWriteline = "Solids present:= ";
                        for (int j = 0; j < (currentsettings_solidsPresent[i] as ArrayList).Count; j++)
                        {
                            aWriteline = aWriteline + ((currentsettings_solidsPresent[i] as ArrayList)[j] as List<string>)[0] + " ; ";
                            aWriteline = aWriteline + ((currentsettings_solidsPresent[i] as ArrayList)[j] as List<string>)[1] + " ; ";
                            aWriteline = aWriteline + ((currentsettings_solidsPresent[i] as ArrayList)[j] as List<string>)[2] + " ; ";
                            aWriteline = aWriteline + ((currentsettings_solidsPresent[i] as ArrayList)[j] as List<string>)[3] + " ; ";
                            aWriteline = aWriteline + ((currentsettings_solidsPresent[i] as ArrayList)[j] as List<string>)[4] + " ; ";
                            (savedsettings_solidsPresent[i] as ArrayList).Add(new List<string>());
                            ((savedsettings_solidsPresent[i] as ArrayList)[j] as List<string>).Add(((currentsettings_solidsPresent[i] as ArrayList)[j] as List<string>)[0]);
                            ((savedsettings_solidsPresent[i] as ArrayList)[j] as List<string>).Add(((currentsettings_solidsPresent[i] as ArrayList)[j] as List<string>)[1]);
                            ((savedsettings_solidsPresent[i] as ArrayList)[j] as List<string>).Add(((currentsettings_solidsPresent[i] as ArrayList)[j] as List<string>)[2]);
                            ((savedsettings_solidsPresent[i] as ArrayList)[j] as List<string>).Add(((currentsettings_solidsPresent[i] as ArrayList)[j] as List<string>)[3]);
                            ((savedsettings_solidsPresent[i] as ArrayList)[j] as List<string>).Add(((currentsettings_solidsPresent[i] as ArrayList)[j] as List<string>)[4]);
                        }
                        tw.WriteLine(aWriteline);
                        aWriteline = "Solids ppt options(key):= allow ppt of solids; allow all; allow selected; rdbt allow all except";
                        tw.WriteLine(aWriteline);
                        aWriteline = "Solids ppt options:= ";
                        // Every option in the list is written, not only the four named in the key
                        // line.
                        for (int j = 0; j < (currentsettings_solidspptoptions[i] as List<bool>).Count; j++)
                        {
                            aWriteline = aWriteline + (currentsettings_solidspptoptions[i] as List<bool>)[j].ToString() + " ; ";
                            (savedsettings_solidspptoptions[i] as List<bool>).Add((currentsettings_solidspptoptions[i] as List<bool>)[j]);
                        }
                        tw.WriteLine(aWriteline);
                        aWriteline = "Solids allowed/exempted list:= ";
                        for (int j = 0; j < (currentsettings_solidspptlist[i] as List<string>).Count; j++)
                        {
                            aWriteline = aWriteline + (currentsettings_solidspptlist[i] as List<string>)[j] + " ; ";
                            (savedsettings_solidspptlist[i] as List<string>).Add((currentsettings_solidspptlist[i] as List<string>)[j]);
                        }
                        tw.WriteLine(aWriteline);
                        // savedsettings_solidsPptAfterAdsorption gains an entry only for sets that
                        // reach this line.
                        aWriteline = "Calculate solids ppt after adsorption:= ";
                        aWriteline = aWriteline + currentsettings_solidsPptAfterAdsorption[i].ToString();
                        savedsettings_solidsPptAfterAdsorption.Add(currentsettings_solidsPptAfterAdsorption[i]);
                        tw.WriteLine(aWriteline);
                        tw.WriteLine("======= End Solids Present & Precipitation Options =======");
                        tw.WriteLine("");
                    }

                    // the length of this grid is predetermined - so the exact number of rows is fixed by the inputs readin
                    if ((currentsettings_initialGasParameters[i] as List<string>)[0] == "True")
                    {
                        // This block is written only when entry 0 of the gas parameters is the
                        // exact string True. The list is read at fixed positions (0 the flag, 1 to
                        // 3 headspace volume, 4 and 5 pressure, 6 to 9 curvature), so it needs ten
                        // entries.
                        tw.WriteLine("======= Start Gases Present & Options =======");

                        aWriteline = "Gas Can Exist:= " + (currentsettings_initialGasParameters[i] as List<string>)[0] + " ; ";
                        (savedsettings_initialGasParameters[i] as List<string>).Add((currentsettings_initialGasParameters[i] as List<string>)[0]);
                        tw.WriteLine(aWriteline);
                        aWriteline = "Gas Headspace Volume Options:= ";
                        for (int j = 1; j < 4; j++)
                        {
                            aWriteline = aWriteline + (currentsettings_initialGasParameters[i] as List<string>)[j] + " ; ";
                            (savedsettings_initialGasParameters[i] as List<string>).Add((currentsettings_initialGasParameters[i] as List<string>)[j]);
                        }
                        tw.WriteLine(aWriteline);
                        aWriteline = "Gas Headspace Pressure Options:= ";
                        for (int j = 4; j < 6; j++)
                        {
                            aWriteline = aWriteline + (currentsettings_initialGasParameters[i] as List<string>)[j] + " ; ";
                            (savedsettings_initialGasParameters[i] as List<string>).Add((currentsettings_initialGasParameters[i] as List<string>)[j]);
                        }
                        tw.WriteLine(aWriteline);

                        aWriteline = "Gas-Liquid Curvature of Boundary:= ";
                        for (int j = 6; j < 10; j++)
                        {
                            aWriteline = aWriteline + (currentsettings_initialGasParameters[i] as List<string>)[j] + " ; ";
                            (savedsettings_initialGasParameters[i] as List<string>).Add((currentsettings_initialGasParameters[i] as List<string>)[j]);
                        }
                        tw.WriteLine(aWriteline);
                        // The curved-surface list is read at positions 0 to 4, so it needs five
                        // entries.
                        aWriteline = "Gas-Liquid Curvature Parameters:= ";
                        for (int j = 0; j < 5; j++)
                        {
                            aWriteline = aWriteline + (currentsettings_KHcurvedsurfaceParameters[i] as List<string>)[j] + " ; ";
                            (savedsettings_KHcurvedsurfaceParameters[i] as List<string>).Add((currentsettings_KHcurvedsurfaceParameters[i] as List<string>)[j]);
                        }


                        tw.WriteLine(aWriteline);
                        aWriteline = "Gases present(key):= ID; percent;";
                        tw.WriteLine(aWriteline);
                        aWriteline = "Gases present:= ";
                        // Gases are stored as ID and percent pairs, so the loop steps by two and
                        // reads j + 1. An odd-length list throws on its last ID.
                        for (int j = 0; j < (currentsettings_gasesPresent[i] as List<string>).Count; j = j + 2)
                        {
                            aWriteline = aWriteline + (currentsettings_gasesPresent[i] as List<string>)[j] + " ; ";
                            aWriteline = aWriteline + (currentsettings_gasesPresent[i] as List<string>)[j + 1] + " ; ";
                            (savedsettings_gasesPresent[i] as List<string>).Add((currentsettings_gasesPresent[i] as List<string>)[j]);
                            (savedsettings_gasesPresent[i] as List<string>).Add((currentsettings_gasesPresent[i] as List<string>)[j + 1]);
                        }
                        tw.WriteLine(aWriteline);
                        // Humidity is written, and appended to its flat saved list, only inside
                        // this block.
                        aWriteline = "Relative Humidity (rh%):= " + currentsettings_initialRelativeHumidity[i];
                        tw.WriteLine(aWriteline);
                        savedsettings_initialRelativeHumidity.Add(currentsettings_initialRelativeHumidity[i]);
                        tw.WriteLine("======= End Gases Present & Options =======");
                        tw.WriteLine("");
                    }
                    // The redox block is written only when the set has at least one couple. The
                    // couples are collected first, and the label is put in front afterwards.
                    if ((currentsettings_redoxCouplePresent[i] as List<string>).Count > 0)
                    {
                        tw.WriteLine("======= Start Redox Conditions & Options =======");
                        aWriteline = "";
                        for (int j = 0; j < (currentsettings_redoxCouplePresent[i] as List<string>).Count; j++)
                        {
                            aWriteline = aWriteline + (currentsettings_redoxCouplePresent[i] as List<string>)[j] + " ; ";
                            (savedsettings_redoxCouplePresent[i] as List<string>).Add((currentsettings_redoxCouplePresent[i] as List<string>)[j]);

                        }
                        aWriteline = "Redox Couples Present:= " + aWriteline;
                        tw.WriteLine(aWriteline);
                        // This is a fixed text line with no ':= ', written as is ahead of the line
                        // holding the two redox values.
                        tw.WriteLine("Using Eh (volts) or pe");
                        aWriteline = "Current Redox Value:= ";
                        // Only entries 0 and 1 of the redox conditions are written and saved.
                        aWriteline = aWriteline + (currentsettings_redoxConditions[i] as List<string>)[0] + " ; ";
                        aWriteline = aWriteline + (currentsettings_redoxConditions[i] as List<string>)[1] + " ; ";
                        tw.WriteLine(aWriteline);
                        (savedsettings_redoxConditions[i] as List<string>).Add((currentsettings_redoxConditions[i] as List<string>)[0]);
                        (savedsettings_redoxConditions[i] as List<string>).Add((currentsettings_redoxConditions[i] as List<string>)[1]);
                        tw.WriteLine("======= End Redox Conditions & Options =======");
                        tw.WriteLine("");
                    }

                    // data recorded before this stage realted to grids displayed 
                    if ((adsDataListAll[i] as ArrayList).Count > 0) // this does not write unless there is atleast one item to fit to.
                    {
                        // Adsorption rows are handled like species rows. Each field is trimmed,
                        // written and copied to the saved list, and a row can hold any number of X
                        // and Y values after the offset.
                        tw.WriteLine("======= Start Adsorption Data =======");
                        tw.WriteLine("Adsorption data(key):= ID; data exists (t/f); #XY values; XY values OK (t/f); brief comment; offset; X1 ; Y1 ; ...");
                        for (int a = 0; a < (adsDataListAll[i] as ArrayList).Count; a++)
                        {
                            string writelineString = "Adsorption data:= ";
                            string writelinestringN = "";
                            int numberOfConc = ((adsDataListAll[i] as ArrayList)[a] as List<string>).Count;
                            (savedsettings_adsDataListAll[i] as ArrayList).Add(new List<string>());
                            for (int counterList = 0; counterList < numberOfConc; counterList++)
                            {
                                writelinestringN = ((adsDataListAll[i] as ArrayList)[a] as List<string>)[counterList].Trim();
                                ((savedsettings_adsDataListAll[i] as ArrayList)[a] as List<string>).Add(writelinestringN);
                                // Here field 4, the brief comment, takes the ' _end_;_ '
                                // terminator when it is not empty, in the same way as field 7 of
                                // the species rows.
                                if (counterList == 4 && writelinestringN.Length > 0)
                                    writelineString = writelineString + writelinestringN + " _end_;_ ";
                                else
                                    writelineString = writelineString + writelinestringN + " ; ";
                            }
                            tw.WriteLine(writelineString);
                        }
                        tw.WriteLine("======= End Adsorption Data =======");
                        tw.WriteLine("");
                    }
                    // The ion exchange block is written only for sets with at least one parameter
                    // set. modelType, mineral_conc and mineral_SSA are read by set index and
                    // appended to their flat saved lists only here.
                    if ((ionExchangeModel[i] as ArrayList).Count > 0) // only writes this section if the program has been set up for model fitting
                    {
                        tw.WriteLine("======= Start Ion Exchange Model =======");

                        savedsettings_modelType.Add(modelType[i]);
                        savedsettings_mineral_conc.Add(mineral_conc[i]);
                        savedsettings_mineral_SSA.Add(mineral_SSA[i]);
                        string aWriteline16 = "Mineral Concentrations (g/L):= " + mineral_conc[i] + " ; ";
                        string aWriteline17 = "Mineral SSAs (m²/g):= " + mineral_SSA[i] + " ; ";
                        string aWriteline18 = "Type of Model:= " + modelType[i] + " ; ";
                        if (modelType.Count > 0)
                        {
                            tw.WriteLine(aWriteline16);
                            tw.WriteLine(aWriteline17);
                            tw.WriteLine(aWriteline18);
                        }
                        // This count comes from ionExchangeModel[i]. The Model reaction lines come
                        // from the separate ionExchangeModelList[i] and may number differently.
                        tw.WriteLine("Number of model parameter sets:= " + (ionExchangeModel[i] as ArrayList).Count);

                        for (int a = 0; a < (ionExchangeModelList[i] as List<string>).Count; a++)
                        {
                            string aWriteline19 = "Model reaction:= " + (ionExchangeModelList[i] as List<string>)[a];
                            tw.WriteLine(aWriteline19);
                            (savedsettings_ionExchangeModelList[i] as List<string>).Add((ionExchangeModelList[i] as List<string>)[a]);
                        }

                        tw.WriteLine("Model parameters(key):= ini surface; number; prod surface; number; pK; ads max; units; model type; reactant; number; ...");

                        for (int a = 0; a < (ionExchangeModel[i] as ArrayList).Count; a++)
                        {
                            string writelineString = "Model parameters:= ";
                            int numberOfConc = ((ionExchangeModel[i] as ArrayList)[a] as List<string>).Count;
                            (savedsettings_ionExchangeModel[i] as ArrayList).Add(new List<string>());
                            for (int b = 0; b < numberOfConc; b++)
                            {
                                // Parameter values are written as stored, without trimming, unlike
                                // species and adsorption fields.
                                string writelinestringN = ((ionExchangeModel[i] as ArrayList)[a] as List<string>)[b];

                                writelineString = writelineString + writelinestringN + " ; ";
                                ((savedsettings_ionExchangeModel[i] as ArrayList)[a] as List<string>).Add(writelinestringN);
                            }
                            tw.WriteLine(writelineString);
                        }
                        tw.WriteLine("======= End Ion Exchange Model =======");
                        tw.WriteLine("");
                    }
                    // Written for every set, whatever the flags checked above.
                    tw.WriteLine("======= Start Optimization Method Display Parameters =======");
                    tw.WriteLine("Display adsorption symbol(key):= ID; symbol; symbol name; solid (t/f); size;");  // until this and next line repeated as needed,

                    // A saved symbol list is added for every entry, even an empty one, so saved
                    // and current indexes stay aligned. An empty entry writes the label with no
                    // values.
                    for (int a = 0; a < (currentsettings_EditSymbols[i] as ArrayList).Count; a++)
                    {
                        (savedsettings_EditSymbols[i] as ArrayList).Add(new List<string>());
                        string symbolEdit = "";
                        string aWriteline20;
                        aWriteline20 = "Display adsorption symbol:= ";  // then all of this redone for a whole collection of symbols
                        // A non-empty symbol entry must hold at least five strings, read by
                        // position.
                        if (((currentsettings_EditSymbols[i] as ArrayList)[a] as List<string>).Count > 0)
                        {
                            symbolEdit = ((currentsettings_EditSymbols[i] as ArrayList)[a] as List<string>)[0];
                            ((savedsettings_EditSymbols[i] as ArrayList)[a] as List<string>).Add(symbolEdit);
                            aWriteline20 = aWriteline20 + symbolEdit + " ; ";
                            symbolEdit = ((currentsettings_EditSymbols[i] as ArrayList)[a] as List<string>)[1];
                            ((savedsettings_EditSymbols[i] as ArrayList)[a] as List<string>).Add(symbolEdit);
                            aWriteline20 = aWriteline20 + symbolEdit + " ; ";
                            symbolEdit = ((currentsettings_EditSymbols[i] as ArrayList)[a] as List<string>)[2];
                            ((savedsettings_EditSymbols[i] as ArrayList)[a] as List<string>).Add(symbolEdit);
                            aWriteline20 = aWriteline20 + symbolEdit + " ; ";
                            symbolEdit = ((currentsettings_EditSymbols[i] as ArrayList)[a] as List<string>)[3];
                            ((savedsettings_EditSymbols[i] as ArrayList)[a] as List<string>).Add(symbolEdit);
                            aWriteline20 = aWriteline20 + symbolEdit + " ; ";
                            symbolEdit = ((currentsettings_EditSymbols[i] as ArrayList)[a] as List<string>)[4];
                            ((savedsettings_EditSymbols[i] as ArrayList)[a] as List<string>).Add(symbolEdit);
                            aWriteline20 = aWriteline20 + symbolEdit + " ; ";
                        }
                        tw.WriteLine(aWriteline20);
                    }
                    tw.WriteLine("Display curve(key):= ID; color; line width; line style;");

                    // Curve entries have no empty check, so each must hold at least four strings.
                    for (int a = 0; a < (currentsettings_EditCurves[i] as ArrayList).Count; a++)
                    {
                        (savedsettings_EditCurves[i] as ArrayList).Add(new List<string>());
                        string curvesEdit = "";
                        string aWriteline20;
                        aWriteline20 = "Display curve:= ";  // then all of this redone for a whole collection of curves
                        curvesEdit = ((currentsettings_EditCurves[i] as ArrayList)[a] as List<string>)[0];
                        ((savedsettings_EditCurves[i] as ArrayList)[a] as List<string>).Add(curvesEdit);
                        aWriteline20 = aWriteline20 + curvesEdit + " ; ";
                        curvesEdit = ((currentsettings_EditCurves[i] as ArrayList)[a] as List<string>)[1];
                        ((savedsettings_EditCurves[i] as ArrayList)[a] as List<string>).Add(curvesEdit);
                        aWriteline20 = aWriteline20 + curvesEdit + " ; ";
                        curvesEdit = ((currentsettings_EditCurves[i] as ArrayList)[a] as List<string>)[2];
                        ((savedsettings_EditCurves[i] as ArrayList)[a] as List<string>).Add(curvesEdit);
                        aWriteline20 = aWriteline20 + curvesEdit + " ; ";
                        curvesEdit = ((currentsettings_EditCurves[i] as ArrayList)[a] as List<string>)[3];
                        ((savedsettings_EditCurves[i] as ArrayList)[a] as List<string>).Add(curvesEdit);
                        aWriteline20 = aWriteline20 + curvesEdit + " ; ";
                        tw.WriteLine(aWriteline20);
                    }

                    // The six lists below are written in a fixed order. bool.ToString gives True
                    // or False, the same spelling that the True checks above compare against.
                    aWriteline = "Model reaction use:= ";
                    for (int j = 0; j < (currentsettings_ModelReactionGrid_Use[i] as List<bool>).Count; j++)
                    {
                        aWriteline = aWriteline + (currentsettings_ModelReactionGrid_Use[i] as List<bool>)[j].ToString() + " ; ";
                        (savedsettings_ModelReactionGrid_Use[i] as List<bool>).Add((currentsettings_ModelReactionGrid_Use[i] as List<bool>)[j]);
                    }
                    tw.WriteLine(aWriteline);
                    aWriteline = "Model reaction fit Gamma max:= ";
                    for (int j = 0; j < (currentsettings_ModelReactionGrid_Gmax[i] as List<bool>).Count; j++)
                    {
                        aWriteline = aWriteline + (currentsettings_ModelReactionGrid_Gmax[i] as List<bool>)[j].ToString() + " ; ";
                        (savedsettings_ModelReactionGrid_Gmax[i] as List<bool>).Add((currentsettings_ModelReactionGrid_Gmax[i] as List<bool>)[j]);
                    }
                    tw.WriteLine(aWriteline);
                    aWriteline = "Model reaction fit pK:= ";
                    for (int j = 0; j < (currentsettings_ModelReactionGrid_fitpK[i] as List<bool>).Count; j++)
                    {
                        aWriteline = aWriteline + (currentsettings_ModelReactionGrid_fitpK[i] as List<bool>)[j].ToString() + " ; ";
                        (savedsettings_ModelReactionGrid_fitpK[i] as List<bool>).Add((currentsettings_ModelReactionGrid_fitpK[i] as List<bool>)[j]);
                    }
                    tw.WriteLine(aWriteline);
                    aWriteline = "Model show data:= ";
                    for (int j = 0; j < (currentsettings_showdata[i] as List<bool>).Count; j++)
                    {
                        aWriteline = aWriteline + (currentsettings_showdata[i] as List<bool>)[j].ToString() + " ; ";
                        (savedsettings_showdata[i] as List<bool>).Add((currentsettings_showdata[i] as List<bool>)[j]);
                    }
                    tw.WriteLine(aWriteline);
                    aWriteline = "Model show curve fit:= ";
                    for (int j = 0; j < (currentsettings_showcurve[i] as List<bool>).Count; j++)
                    {
                        aWriteline = aWriteline + (currentsettings_showcurve[i] as List<bool>)[j].ToString() + " ; ";
                        (savedsettings_showcurve[i] as List<bool>).Add((currentsettings_showcurve[i] as List<bool>)[j]);
                    }
                    tw.WriteLine(aWriteline);
                    aWriteline = "Model fit data:= ";
                    for (int j = 0; j < (currentsettings_fitdata[i] as List<bool>).Count; j++)
                    {
                        aWriteline = aWriteline + (currentsettings_fitdata[i] as List<bool>)[j].ToString() + " ; ";
                        (savedsettings_fitdata[i] as List<bool>).Add((currentsettings_fitdata[i] as List<bool>)[j]);
                    }
                    tw.WriteLine(aWriteline);

                    tw.WriteLine("======= End Optimization Method Display Parameters =======");
                    tw.WriteLine("");

                }// end for (loop number of sets)
                // Flush runs before Close, and Close releases the file handle so the file can be
                // opened again.
                tw.Flush();  // makes sure all the data has been pushed through to the data file
                tw.Close();
                tw = null;
                // These statics are updated only once the file is complete.
                // Program.lastFitSavedFileDirectory gets the folder with its trailing backslash.
                Program.lastFitSavedFilename = namechosen;
                Program.lastFitSavedFileDirectory = pathGivenByUser;
                // The SelectFile fields take the same values that were just written to the header.
                SelectFile.controlCenterResavedFile = true;
                SelectFile.fileSavedWithVersionNumber = Program.SyroZoVersionNumber;
                SelectFile.dataFileUsesPeriodsForDecimals = Program.usingPeriod_DecimalSeparation;
                SelectFile.fileSavedBy = txtboxBy.Text.Trim();
                SelectFile.fileDescription = txtboxDescription.Text;
                SelectFile.fileSavedOn = timeEdited;
                SelectFile.fileSaveOnMonth_m = timeEdited_m;
                // Marks the form as matching the saved file and hides the unsaved-changes note.
                fileWasModified = false;
                fileNotSavedMemo.Hide();
                // The version string is parsed with the invariant culture, so a period is its
                // decimal separator whatever the decimal setting. A string it cannot parse throws
                // into the catch after the file has already been written.
                savedsettings_fileVersionNumber = Convert.ToDouble(Program.SyroZoVersionNumber, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception ex)  //a catch is always needed with a try
            {
                // A failure partway through leaves the file holding only the lines written so far,
                // and the savedsettings lists only partly refilled.
                System.Windows.Forms.MessageBox.Show("Error writing the file \"" + txtboxFileName.Text + "\r\n\r\n" + ex.Message,
                    "File Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

            // These run after both a completed save and a caught error, but not after the early
            // returns. After a save into the default folder the text box holds the short label, so
            // lastFitSavedFileDirectory ends up as that label instead of the full path assigned
            // after the writer closed.
            Program.lastFitSavedFilename = txtboxFileName.Text;
            Program.lastFitSavedFileDirectory = txtbxSyroZoDirectory.Text;
            Program.lastfilemadeBy = txtboxBy.Text;
        }
    }
}
