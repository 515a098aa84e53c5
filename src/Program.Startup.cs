/*
 * Starts the desktop application by measuring the screens, checking the machine's number-format
 * settings, and making sure the program folders exist. It then loads saved preferences from
 * history\history.txt, checks the version recorded in SyroZoInfo.txt, records a .fit path given on
 * the command line, may query the server for a newer version, and finally runs the Welcome form.
 * The static fields are shared state: Readhistory fills them from "key:= value" lines, and
 * UpdateHistoryfile writes the same keys back. Call order matters. The root directory and
 * pcLocalLanguageEnglishName must be set before Readhistory, because Readhistory may create the
 * history file. Readhistory must run before CheckForUpdates, because it supplies the time of the
 * last check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Globalization;

namespace SyroZo
{
    static partial class Program
    {
        /// <summary>
        /// Set to "3.4" in Main. LicCodeRun compares it as a number with the version in
        /// SyroZoInfo.txt, and CheckForUpdates compares it as text with the server's reply.
        /// </summary>
        internal static string SyroZoVersionNumber;
        internal static bool FreeMode;
        /// <summary>
        /// Each of these defaults is used as is when history.txt has no matching line. Readhistory
        /// replaces a default only when it finds the key.
        /// </summary>
        internal static string lastfilemadeBy = "";
        internal static string lastFitSavedFilename = "";
        internal static string lastFitSavedFileDirectory = "";
        internal static bool lastPptAfterAdsModel = false;
        /// <summary>
        /// After reading, Readhistory accepts only "mol/L" or "mmol/L" here and resets any other
        /// text to "mol/L". The same rule applies to lastadsUnitOption.
        /// </summary>
        internal static string lastconcUnitOption = "mol/L";
        internal static bool lastConcShowpHonXaxis = true;
        internal static string lastadsUnitOption = "mol/L";
        internal static bool lastadsShowpHonXaxis = true;
        internal static bool lastUsingpeForRedoxUnits = true;
		internal static ArrayList lastWindowSize = new ArrayList(); // rows designated in order as follows: main cc, main ip, main ipo, main inic, solids, gases, redox, db, dbadd, ads, iem, mfo
                                                                    // sub list units are: width, height, sonicLength
		internal static int windowCenterLocationX =-1;
        internal static int windowCenterLocationY =-1;
        /// <summary>
        /// Set once in Main: the width comes from the union of all screens, the height from the
        /// primary screen's working area only.
        /// </summary>
        internal static int windowMaximumWidth = 0;
        internal static int windowMaximumHeight = 0;
        /// <summary>
        /// Stays DateTime.MinValue when history.txt has no "Last check for updates" line. That
        /// makes the day count in CheckForUpdates very large, so a check runs.
        /// </summary>
        internal static DateTime _lastupdateChecked;
        internal static DateTime _lastupdateCheckedNow;
        internal static bool hideUpgradeNow;
        internal static bool pcid_OKflag;
        /// <summary>
        /// Holds the trimmed first argument only when its extension is .fit; otherwise it is set to
        /// an empty string, never left null once Main gets past the argument check.
        /// </summary>
        internal static string fileNameFullAddress_UsingFileDoubleClick;
        internal static string programApplicationRootDirectory;
        internal static string decimalSeparationStr; // computer dc setting
        /// <summary>
        /// True for "." and false for ","; Main ends the program for any other separator, so these
        /// are the only two states later code sees.
        /// </summary>
        internal static bool usingPeriod_DecimalSeparation;
        internal static string thousandSepartionStr;

        internal static bool showlegend = true;
        internal static bool showLCerror = true;
        internal static bool showIerror = true;
        internal static string pcLocalLanguageEnglishName;

        [STAThread]
        static void Main(string[] args)
        {
	        #region // determine monitor screen size
	        // The seed has Right = MaxValue + MinValue = -1 and Bottom = -1, so the first Union
	        // takes that screen's edges. For example, two 1920-wide monitors at X 0 and X 1920
	        // give a total width of 3840.
	        Rectangle r = new Rectangle(
		        int.MaxValue, int.MaxValue,
		        int.MinValue, int.MinValue); // rep virt scr
	        foreach (Screen s in Screen.AllScreens)  // for all screens
		        r = Rectangle.Union(r, s.Bounds); // create rect for all screens
	        windowMaximumWidth = r.Width; // check all screen width
            // WorkingArea leaves out the taskbar, so the height is the usable height of the
            // primary monitor, even if another monitor is taller.
            windowMaximumHeight = Screen.PrimaryScreen.WorkingArea.Height; // use only primary screen height 
            #endregion

            #region // set decimal notation - system is using to keep track of decimal separation
            // reference http://msdn.microsoft.com/en-us/library/ee825488.aspx
            Application.EnableVisualStyles();
            // Windows Forms requires this call before the first window is created, so it must stay
            // ahead of every MessageBox and form below.
            Application.SetCompatibleTextRenderingDefault(false);
            // Every file and folder path in this class is built by appending a "\\name" to this
            // directory.
            programApplicationRootDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            // CurrentInfo follows the current culture, including the user's regional settings, so
            // the same build can see "." on one machine and "," on another.
            decimalSeparationStr = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            thousandSepartionStr  = NumberFormatInfo.CurrentInfo.NumberGroupSeparator;
            usingPeriod_DecimalSeparation = true; // periods = standard USA; commas = standard Europe
            if (decimalSeparationStr == ".")
            {
                    usingPeriod_DecimalSeparation = true;
            }
            else if (decimalSeparationStr == ",")
            {
                    usingPeriod_DecimalSeparation = false;
            }
            else
            {
				// Returning from Main here ends the process before the history is read or any file
				// is written.
				MessageBox.Show("Your computer setting for decimal places is: " + decimalSeparationStr +
                    "\r\n\r\nThis is not allowed when using SyroZo." +
                    "\r\nThe only choices allowed are periods (.) or commas (,). "+
                    "\r\n\r\nPlease change this computer setting to one of the allowed choices before starting SyroZo."+
                    "\r\n\r\nProgram will now end.", 
                    "Decimal Notation Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
					return;
            }

            // Reached only when the decimal separator was "." or ","; a group separator of ";" or
            // a space also stops the program.
            if (thousandSepartionStr == ";" || thousandSepartionStr == " ")
            {
                    MessageBox.Show("Your computer setting for number group separator is: " + thousandSepartionStr +
                    "\r\n\r\nThis is not allowed when using SyroZo." +
                    "\r\n\r\nPlease change this computer setting before starting SyroZo."+
                    "\r\n\r\nProgram will now end.",
					"Thousands/Group Notation Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
					return;
            }
            string txt = "[.] periods";
            if (!usingPeriod_DecimalSeparation)
                txt = "[,] commas";
			pcLocalLanguageEnglishName= CultureInfo.CurrentCulture.EnglishName;
			// Keeps the culture's English name up to the space before its last "(". For example,
			// "English (United States)" has "(" at index 8, so Substring(0, 7) gives "English".
			pcLocalLanguageEnglishName = pcLocalLanguageEnglishName.Substring(0, pcLocalLanguageEnglishName.LastIndexOf("(") - 1);
			// Continuing the example, the result is "English (decimals = [.] periods)".
			// UpdateHistoryfile writes this as the "Using pc language" line.
			pcLocalLanguageEnglishName= pcLocalLanguageEnglishName +" (decimals = " + txt + ")";
            #endregion

            #region // gen startup routines next    
            // Must be set before Readhistory, LicCodeRun and CheckForUpdates, which all write or
            // compare this value.
            SyroZoVersionNumber = "3.4";
            try
            {
                // Any failure here is swallowed, so startup continues even when this folder cannot
                // be created.
                DirectoryInfo rootinfo = new DirectoryInfo(programApplicationRootDirectory + "\\SAVED_SyroZo_Files");
                if (!rootinfo.Exists)
                    rootinfo.Create();

				// Only a warning: startup goes on without the file.
				if (!new FileInfo(programApplicationRootDirectory + "\\ZedGraph.dll").Exists)
				{
					MessageBox.Show("File \"ZedGraph.dll\" is not found.\r\nSyroZo is not able to properly open some of its windows without it.",
						"Warning", MessageBoxButtons.OK,  MessageBoxIcon.Warning);
				}

            }
            // no error handling here... everything in SyroZo will be handled if rootinfo is not there 
            catch
            {
            }
            #endregion
            // Resets the preferences to defaults, creates history.txt if missing, and overlays the
            // saved values.
            Readhistory();

            #region // license code follows
            // Leaves FreeMode true when the version file could be read, or when an error occurred
            // after it was opened.
            LicCodeRun();
            PreWelcomeVersionCheck();
            #endregion license code follows

            FreeMode = false;
            // Only args[0] is looked at. Path.GetExtension keeps the dot, so "C:\data\run1.fit"
            // gives ".fit". The comparison is case-sensitive, so ".FIT" leaves the path empty.
            if (args.Length > 0)
                if (Path.GetExtension(args[0]) == ".fit" | Path.GetExtension(args[0]) == "fit")
                {   fileNameFullAddress_UsingFileDoubleClick = args[0].Trim();
                }
                else
                {   fileNameFullAddress_UsingFileDoubleClick = "";
                }
            else
            {   fileNameFullAddress_UsingFileDoubleClick = "";}

            // Runs synchronously before the Welcome window is shown, so a slow server reply delays
            // the first window.
            CheckForUpdates();
            // Blocks until the Welcome form closes; Main ends after that.
            Application.Run(new Welcome());
        }

        #region // put app info file in program folder
        /// <summary>
        /// Overwrites SyroZoInfo.txt with fixed text plus the current version. LicCodeRun reads
        /// back only the "Program Version:=" line. Errors are swallowed, so the file may still be
        /// missing afterwards.
        /// </summary>
        internal static void CreateDefaultLicInfofile()
        {
            try
            {
                StreamWriter writer = new StreamWriter(programApplicationRootDirectory + "\\SyroZoInfo.txt");
                writer.WriteLine("==================  Begin Program information ==================");
                writer.WriteLine("Program Name:= SyroZo");
                writer.WriteLine("Program Version:= " + SyroZoVersionNumber);
                writer.WriteLine("Copyright © 2020 by J. Doe");
                writer.WriteLine("Distributed by Example Software, www.vendor.example");
                writer.WriteLine("Language:= English");
                writer.WriteLine("Edition:= Extended Edition");
                writer.WriteLine("==================  End Program information ==================");
                // Flush and Close run only when every WriteLine succeeded; the catch below does
                // nothing else.
                writer.Flush();
                writer.Close();
            }
            catch
            {}
        }
        #endregion
        #region // lic code run logic
        /// <summary>
        /// This reads the version recorded in SyroZoInfo.txt and rewrites the file when that
        /// version is older than the running one.
        /// </summary>
        internal static void LicCodeRun()
        {
            TextReader tr2;

            // read SyroZoInfo.txt for the program version
            string VerNumFromLicFile = SyroZoVersionNumber;
            // VerNumFromLicFile starts at the running version, so a file with no version line
            // compares as equal and is not rewritten.
            try
            {
                // Only FileNotFoundException leads to creating the file. Any other open failure
                // returns from the general catch below without changing FreeMode.
                tr2 = new StreamReader(programApplicationRootDirectory + "\\SyroZoInfo.txt");
            }
            catch (FileNotFoundException)
            {
                CreateDefaultLicInfofile();
                try
                {
                    // A second open attempt after the default file has been written; if it still
                    // fails, the method returns.
                    tr2 = new StreamReader(programApplicationRootDirectory + "\\SyroZoInfo.txt");
                }
                catch
                {
                    return;
                }
            }
            catch { return; }
            try
            {
                string s;
                RegistrationInfo ri = new RegistrationInfo();
                // Every line is scanned; if several lines start with "Program Version:=", the last
                // one wins.
                while ((s = tr2.ReadLine()) != null)
                {
                    if (s.StartsWith("Program Version:="))
                    {
                        // For example, "Program Version:= 3.3" gives the text after ":=", which is
                        // " 3.3", and Trim turns it into "3.3".
                        VerNumFromLicFile = s.Substring(s.IndexOf(":=") + 2).Trim();
                    }
                }
                tr2.Close();

                if (Convert.ToDouble(VerNumFromLicFile) < Convert.ToDouble(SyroZoVersionNumber))
                {
                    File.Delete(programApplicationRootDirectory + "\\SyroZoInfo.txt");
                    CreateDefaultLicInfofile();
                }
                // FreeMode becomes true whether or not the file was rewritten.
                FreeMode = true;
            }
            catch
            {
                // A bad number in the file ends up here. The file is not rewritten and the reader
                // is closed.
                FreeMode = true;
                if (tr2 != null) tr2.Close();
            }
        }// end of lic infor file read
        #endregion lic code run logic

        internal static void GetPCID()
        {
        }
        internal static void PreWelcomeVersionCheck()
        {
			pcid_OKflag = true;
			if (!pcid_OKflag && !FreeMode)
			{
				FreeMode = true;
			}
        }

        #region //===================== start code for history and updates
        /// <summary>
        /// Reads history.txt line by line and picks values by key prefix; lines that match no key,
        /// such as the section headers, are skipped. The first exception ends the reading, and
        /// values read before it are kept.
        /// </summary>
        private static void Readhistory()
        {
			// added 202005 no file = create
			lastfilemadeBy = "";
			lastFitSavedFilename = ""; // last fit file name, use with saveas on initial program window 
			lastFitSavedFileDirectory = "";
            hideUpgradeNow = false;
			// always start out with some window size and location.  define first.
			lastWindowSize.Clear();
			// Builds 12 rows in the order listed at the lastWindowSize field, each starting as {0,
			// 1200, 800}. The rows must exist before parsing, because the parser writes into them
			// by index.
			for (var jj=0; jj < 12; jj++)
			{
				lastWindowSize.Add(new List<Int32>());
				(lastWindowSize[jj] as List<Int32>).Add(0); // width
				(lastWindowSize[jj] as List<Int32>).Add(1200); // height
				(lastWindowSize[jj] as List<Int32>).Add(800); // sonic (media)
			}

            // CreateHistoryDirectory also writes history.txt, so the next check then finds the
            // file.
            if (!System.IO.Directory.Exists(programApplicationRootDirectory + "\\history"))
            {
                // user not run before.
                CreateHistoryDirectory();
            }
            // Covers a history folder whose file was removed. The new file holds the defaults just
            // set, so reading it back changes nothing.
            if (!System.IO.File.Exists(programApplicationRootDirectory + "\\history\\history.txt"))
            {
                // user not run before.
                UpdateHistoryfile();
            }

            TextReader tr2;
            try
            {
                // An open failure returns with the defaults set above.
                tr2 = new StreamReader(programApplicationRootDirectory + "\\history\\history.txt");
            }
            catch { return; }
            try
            {
                string s;
				while ((s = tr2.ReadLine()) != null)
                {
                    if (s.StartsWith("Last check for updates:="))// -- time
                    {
						if (s.Length > 0)
						{
							s = s.Substring(s.IndexOf(":=") + 2).Trim();
							// Parsed in the current culture, matching the DateTime.ToString() used
							// when UpdateHistoryfile writes it.
							_lastupdateChecked = DateTime.Parse(s);
						}
                    }
					else if (s.StartsWith("Fit filename:="))
					{
						lastFitSavedFilename = s.Substring(s.IndexOf(":=") + 2).Trim();
					}
					else if (s.StartsWith("Fit directory location:="))
					{
						lastFitSavedFileDirectory = s.Substring(s.IndexOf(":=") + 2).Trim();
					}
					else if (s.StartsWith("Last by:="))
					{
						lastfilemadeBy = s.Substring(s.IndexOf(":=") + 2).Trim();
					}
					else if (s.StartsWith("Last ppt option, ppt after ads model:="))
					{
						// The value text is not trimmed before Convert.ToBoolean, unlike the other
						// boolean keys below.
						lastPptAfterAdsModel = Convert.ToBoolean(s.Substring(s.IndexOf(":=") + 2));
					}
					else if (s.StartsWith("Last total conc, unit option:="))
					{
						lastconcUnitOption = s.Substring(s.IndexOf(":=") + 2).Trim();
					}
					else if (s.StartsWith("Last total conc, pH on x-axis:="))
					{
						lastConcShowpHonXaxis = Convert.ToBoolean(s.Substring(s.IndexOf(":=") + 2).Trim());
					}
					else if (s.StartsWith("Last adsorption data, unit option:="))
					{
						lastadsUnitOption = s.Substring(s.IndexOf(":=") + 2).Trim();
					}
					else if (s.StartsWith("Last adsorption data, pH on x-axis:="))
					{
						lastadsShowpHonXaxis = Convert.ToBoolean(s.Substring(s.IndexOf(":=") + 2).Trim());
					}
					else if (s.StartsWith("Last redox using pe units:="))
					{
						lastUsingpeForRedoxUnits = Convert.ToBoolean(s.Substring(s.IndexOf(":=") + 2).Trim());
					}

                    //so, we have the Welcome window location
					else if (s.StartsWith("Welcome Window location:="))
					{
						// main screen
						s = s.Substring(s.IndexOf(":=") + 2).Trim();
						// For example, "Welcome Window location:= 640 ; 360" leaves "640 ; 360".
						// s2 becomes "640" from the text before ";", then "360" from the text
						// after it.
						string s2 = s.Substring(0, s.IndexOf(";")).Trim();
						// Convert.ToInt16 accepts only -32768 to 32767; larger values or
						// non-numbers throw and stop the reading of later lines.
						windowCenterLocationX = (int)Convert.ToInt16(s2);
						s2 = s.Substring(s.IndexOf(";") + 1).Trim();
						windowCenterLocationY = (int)Convert.ToInt16(s2);
					} // ==============================================
					else if (s.StartsWith("Last window size, cc:="))
					{
						// For example, "Last window size, cc:= 900 ; 700 ; 0" leaves "900 ; 700 ;
						// 0". The first part gives index 0 = 900, s is cut to "700 ; 0", then
						// index 1 = 700 and index 2 = 0. A value with fewer than two ";" throws.
						s = s.Substring(s.IndexOf(":=") + 2).Trim();
						string s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[0] as List<Int32>)[0] = (int)Convert.ToInt16(s2);
						s = s.Substring(s.IndexOf(";") + 1).Trim();
						s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[0] as List<Int32>)[1] = (int)Convert.ToInt16(s2);
						s2 = s.Substring(s.IndexOf(";") + 1).Trim();
						(lastWindowSize[0] as List<Int32>)[2] = (int)Convert.ToInt16(s2);
					} // ==============================================
					else if (s.StartsWith("Last window size, ip:="))
					{
						s = s.Substring(s.IndexOf(":=") + 2).Trim();
						string s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[1] as List<Int32>)[0] = (int)Convert.ToInt16(s2);
						s = s.Substring(s.IndexOf(";") + 1).Trim();
						s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[1] as List<Int32>)[1] = (int)Convert.ToInt16(s2);
						s2 = s.Substring(s.IndexOf(";") + 1).Trim();
						(lastWindowSize[1] as List<Int32>)[2] = (int)Convert.ToInt16(s2);
					} // ==============================================
					else if (s.StartsWith("Last window size, ipo:="))
					{
						s = s.Substring(s.IndexOf(":=") + 2).Trim();
						string s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[2] as List<Int32>)[0] = (int)Convert.ToInt16(s2);
						s = s.Substring(s.IndexOf(";") + 1).Trim();
						s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[2] as List<Int32>)[1] = (int)Convert.ToInt16(s2);
						s2 = s.Substring(s.IndexOf(";") + 1).Trim();
						(lastWindowSize[2] as List<Int32>)[2] = (int)Convert.ToInt16(s2);
					} // ==============================================
					else if (s.StartsWith("Last window size, inic:="))
					{
						s = s.Substring(s.IndexOf(":=") + 2).Trim();
						string s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[3] as List<Int32>)[0] = (int)Convert.ToInt16(s2);
						s = s.Substring(s.IndexOf(";") + 1).Trim();
						s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[3] as List<Int32>)[1] = (int)Convert.ToInt16(s2);
						s2 = s.Substring(s.IndexOf(";") + 1).Trim();
						(lastWindowSize[3] as List<Int32>)[2] = (int)Convert.ToInt16(s2);
					} // ==============================================
					else if (s.StartsWith("Last window size, solids:="))
					{
						s = s.Substring(s.IndexOf(":=") + 2).Trim();
						string s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[4] as List<Int32>)[0] = (int)Convert.ToInt16(s2);
						s = s.Substring(s.IndexOf(";") + 1).Trim();
						s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[4] as List<Int32>)[1] = (int)Convert.ToInt16(s2);
						s2 = s.Substring(s.IndexOf(";") + 1).Trim();
						(lastWindowSize[4] as List<Int32>)[2] = (int)Convert.ToInt16(s2);
					} // ==============================================
					else if (s.StartsWith("Last window size, gases:="))
					{
						s = s.Substring(s.IndexOf(":=") + 2).Trim();
						string s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[5] as List<Int32>)[0] = (int)Convert.ToInt16(s2);
						s = s.Substring(s.IndexOf(";") + 1).Trim();
						s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[5] as List<Int32>)[1] = (int)Convert.ToInt16(s2);
						s2 = s.Substring(s.IndexOf(";") + 1).Trim();
						(lastWindowSize[5] as List<Int32>)[2] = (int)Convert.ToInt16(s2);
					} // ==============================================
					else if (s.StartsWith("Last window size, redox:="))
					{
						s = s.Substring(s.IndexOf(":=") + 2).Trim();
						string s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[6] as List<Int32>)[0] = (int)Convert.ToInt16(s2);
						s = s.Substring(s.IndexOf(";") + 1).Trim();
						s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[6] as List<Int32>)[1] = (int)Convert.ToInt16(s2);
						s2 = s.Substring(s.IndexOf(";") + 1).Trim();
						(lastWindowSize[6] as List<Int32>)[2] = (int)Convert.ToInt16(s2);
					} // ==============================================
					else if (s.StartsWith("Last window size, db:="))
					{
						s = s.Substring(s.IndexOf(":=") + 2).Trim();
						string s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[7] as List<Int32>)[0] = (int)Convert.ToInt16(s2);
						s = s.Substring(s.IndexOf(";") + 1).Trim();
						s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[7] as List<Int32>)[1] = (int)Convert.ToInt16(s2);
						s2 = s.Substring(s.IndexOf(";") + 1).Trim();
						(lastWindowSize[7] as List<Int32>)[2] = (int)Convert.ToInt16(s2);
					} // ==============================================
					else if (s.StartsWith("Last window size, dbadd:="))
					{
						s = s.Substring(s.IndexOf(":=") + 2).Trim();
						string s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[8] as List<Int32>)[0] = (int)Convert.ToInt16(s2);
						s = s.Substring(s.IndexOf(";") + 1).Trim();
						s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[8] as List<Int32>)[1] = (int)Convert.ToInt16(s2);
						s2 = s.Substring(s.IndexOf(";") + 1).Trim();
						(lastWindowSize[8] as List<Int32>)[2] = (int)Convert.ToInt16(s2);
					} // ==============================================
					else if (s.StartsWith("Last window size, adsdata:="))
					{
						// Row 9 is stored under the key "adsdata", which must match the key
						// UpdateHistoryfile writes.
						s = s.Substring(s.IndexOf(":=") + 2).Trim();
						string s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[9] as List<Int32>)[0] = (int)Convert.ToInt16(s2);
						s = s.Substring(s.IndexOf(";") + 1).Trim();
						s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[9] as List<Int32>)[1] = (int)Convert.ToInt16(s2);
						s2 = s.Substring(s.IndexOf(";") + 1).Trim();
						(lastWindowSize[9] as List<Int32>)[2] = (int)Convert.ToInt16(s2);
					} // ==============================================
					else if (s.StartsWith("Last window size, iem:="))
					{
						s = s.Substring(s.IndexOf(":=") + 2).Trim();
						string s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[10] as List<Int32>)[0] = (int)Convert.ToInt16(s2);
						s = s.Substring(s.IndexOf(";") + 1).Trim();
						s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[10] as List<Int32>)[1] = (int)Convert.ToInt16(s2);
						s2 = s.Substring(s.IndexOf(";") + 1).Trim();
						(lastWindowSize[10] as List<Int32>)[2] = (int)Convert.ToInt16(s2);
					} // ==============================================
					else if (s.StartsWith("Last window size, mfo:="))
					{
						s = s.Substring(s.IndexOf(":=") + 2).Trim();
						string s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[11] as List<Int32>)[0] = (int)Convert.ToInt16(s2);
						s = s.Substring(s.IndexOf(";") + 1).Trim();
						s2 = s.Substring(0, s.IndexOf(";")).Trim();
						(lastWindowSize[11] as List<Int32>)[1] = (int)Convert.ToInt16(s2);
						s2 = s.Substring(s.IndexOf(";") + 1).Trim();
						(lastWindowSize[11] as List<Int32>)[2] = (int)Convert.ToInt16(s2);
					} // ==============================================
					
				} // CLOSE READ HISTORY FILE LINE OUTER WHILE LOOP
				// Reached only when every line parsed; the unit checks below then clamp any
				// unknown unit text.
				tr2.Close();
                tr2.Dispose();
				if (lastconcUnitOption != "mol/L" && lastconcUnitOption != "mmol/L")
					lastconcUnitOption = "mol/L";
				if (lastadsUnitOption != "mol/L" && lastadsUnitOption != "mmol/L")
					lastadsUnitOption = "mol/L";
			} // ========================================================== CLOSE OUTER TRY STATEMENT
			catch
			{
				// Any parse error lands here, so lines after the failing one keep their defaults.
				tr2.Close();
                tr2.Dispose();
			}
		}
        /// <summary>
        /// Creates the history folder if needed, then writes a fresh history.txt from the current
        /// values. Failures are ignored, and Readhistory then falls back to its defaults.
        /// </summary>
        private static void CreateHistoryDirectory()
        {
            try
            {
                DirectoryInfo rootinfo = new DirectoryInfo(programApplicationRootDirectory + "\\history");
                if (!rootinfo.Exists)
                {
                    rootinfo.Create();
                }
                UpdateHistoryfile();
            }
            catch
            {
                // no error handling here.... won't be able to create for now
            } // end of error on save 
        } // end of createhistory directory
		/// <summary>
		/// Rewrites the whole of history.txt from the current static values. Each key here must
		/// match the prefix Readhistory looks for, or that value is lost on the next start. If the
		/// history folder is missing, nothing is written.
		/// </summary>
		internal static void UpdateHistoryfile()
        {
            try
            {
				// filewrite save

                string s = programApplicationRootDirectory + "\\history";
                string fullFileName = s + "\\history.txt";
				string s2 = "";
				

                if (!System.IO.Directory.Exists(s))
                {
                    return;
                }
                StreamWriter writer = new StreamWriter(fullFileName);
                // The version and language lines are written for reference; Readhistory has no
                // branch that reads them.
                writer.WriteLine("Using SyroZo version number:= " + SyroZoVersionNumber);
				writer.WriteLine("Using pc language:= " + pcLocalLanguageEnglishName);
                // Written in the current culture's date format; Readhistory reads it back with
                // DateTime.Parse.
                writer.WriteLine("Last check for updates:= " + _lastupdateChecked.ToString());
				writer.WriteLine("");
				writer.WriteLine("================== start SyroZo info on last fit performed ==================");
				writer.WriteLine("Fit filename:= " + lastFitSavedFilename);
				writer.WriteLine("Fit directory location:= " + lastFitSavedFileDirectory);
				writer.WriteLine("================== end SyroZo info on last fit performed ==================");
                writer.WriteLine("");

                writer.WriteLine("================== start SyroZo default parameters ==================");
				writer.WriteLine("Last by:= " + lastfilemadeBy);
				writer.WriteLine("Last ppt option, ppt after ads model:= " + lastPptAfterAdsModel.ToString());
				writer.WriteLine("Last total conc, unit option:= " + lastconcUnitOption);
				writer.WriteLine("Last total conc, pH on x-axis:= " + lastConcShowpHonXaxis.ToString());
				writer.WriteLine("Last adsorption data, unit option:= " + lastadsUnitOption);
				writer.WriteLine("Last adsorption data, pH on x-axis:= " + lastadsShowpHonXaxis.ToString());
				writer.WriteLine("Last redox using pe units:= " + lastUsingpeForRedoxUnits.ToString());
              
                // Window Location
                s2 = (windowCenterLocationX.ToString() + " ; " + windowCenterLocationY.ToString());
                // Written as "X ; Y"; the ";" is what Readhistory splits on.
                writer.WriteLine("Welcome Window location:= " + s2);
                // lastWindowSize; == 	ArrayList; // rows designated in order as follows: main cc, main ip, main ipo, main inic, solids, gases, redox, db, dbadd, ads, iem, mfo
                                                      // sub list units are: width, height, sonicLength
				// main cc
				s2 = (lastWindowSize[0] as List<Int32>)[0].ToString();
				// Each row is saved as width ; height ; third value, for example "0 ; 1200 ; 800"
				// for an untouched row.
				s2 = s2 + " ; " + (lastWindowSize[0] as List<Int32>)[1].ToString();
				s2 = s2 + " ; " + (lastWindowSize[0] as List<Int32>)[2].ToString();
				writer.WriteLine("Last window size, cc:= " + s2);

				// main ip
				s2 = (lastWindowSize[1] as List<Int32>)[0].ToString();
				s2 = s2 + " ; " + (lastWindowSize[1] as List<Int32>)[1].ToString();
				s2 = s2 + " ; " + (lastWindowSize[1] as List<Int32>)[2].ToString();
				writer.WriteLine("Last window size, ip:= " + s2);

				// main ipo
				s2 = (lastWindowSize[2] as List<Int32>)[0].ToString();
				s2 = s2 + " ; " + (lastWindowSize[2] as List<Int32>)[1].ToString();
				s2 = s2 + " ; " + (lastWindowSize[2] as List<Int32>)[2].ToString();
				writer.WriteLine("Last window size, ipo:= " + s2);

				// main inic
				s2 = (lastWindowSize[3] as List<Int32>)[0].ToString();
				s2 = s2 + " ; " + (lastWindowSize[3] as List<Int32>)[1].ToString();
				s2 = s2 + " ; " + (lastWindowSize[3] as List<Int32>)[2].ToString();
				writer.WriteLine("Last window size, inic:= " + s2); // this block is done 

				// solids
				s2 = (lastWindowSize[4] as List<Int32>)[0].ToString();
				s2 = s2 + " ; " + (lastWindowSize[4] as List<Int32>)[1].ToString();
				s2 = s2 + " ; " + (lastWindowSize[4] as List<Int32>)[2].ToString();
				writer.WriteLine("Last window size, solids:= " + s2); // this block is done 

				// gases
				s2 = (lastWindowSize[5] as List<Int32>)[0].ToString();
				s2 = s2 + " ; " + (lastWindowSize[5] as List<Int32>)[1].ToString();
				s2 = s2 + " ; " + (lastWindowSize[5] as List<Int32>)[2].ToString();
				writer.WriteLine("Last window size, gases:= " + s2); // this block is done 

				// redox
				s2 = (lastWindowSize[6] as List<Int32>)[0].ToString();
				s2 = s2 + " ; " + (lastWindowSize[6] as List<Int32>)[1].ToString();
				s2 = s2 + " ; " + (lastWindowSize[6] as List<Int32>)[2].ToString();
				writer.WriteLine("Last window size, redox:= " + s2); // this block is done 

				// db
				s2 = (lastWindowSize[7] as List<Int32>)[0].ToString();
				s2 = s2 + " ; " + (lastWindowSize[7] as List<Int32>)[1].ToString();
				s2 = s2 + " ; " + (lastWindowSize[7] as List<Int32>)[2].ToString();
				writer.WriteLine("Last window size, db:= " + s2); // this block is done 

				// dbadd
				s2 = (lastWindowSize[8] as List<Int32>)[0].ToString();
				s2 = s2 + " ; " + (lastWindowSize[8] as List<Int32>)[1].ToString();
				s2 = s2 + " ; " + (lastWindowSize[8] as List<Int32>)[2].ToString();
				writer.WriteLine("Last window size, dbadd:= " + s2); // this block is done 

				// ads
				s2 = (lastWindowSize[9] as List<Int32>)[0].ToString();
				s2 = s2 + " ; " + (lastWindowSize[9] as List<Int32>)[1].ToString();
				s2 = s2 + " ; " + (lastWindowSize[9] as List<Int32>)[2].ToString();
				// Row 9 uses the key "adsdata", not "ads", to match Readhistory.
				writer.WriteLine("Last window size, adsdata:= " + s2); // this block is done 

				// iem
				s2 = (lastWindowSize[10] as List<Int32>)[0].ToString();
				s2 = s2 + " ; " + (lastWindowSize[10] as List<Int32>)[1].ToString();
				s2 = s2 + " ; " + (lastWindowSize[10] as List<Int32>)[2].ToString();
				writer.WriteLine("Last window size, iem:= " + s2); // this block is done 

				// mfo
				s2 = (lastWindowSize[11] as List<Int32>)[0].ToString();
				s2 = s2 + " ; " + (lastWindowSize[11] as List<Int32>)[1].ToString();
				s2 = s2 + " ; " + (lastWindowSize[11] as List<Int32>)[2].ToString();
				writer.WriteLine("Last window size, mfo:= " + s2); // this block is done 

                // ------------------- end of setting
                writer.WriteLine("================== end SyroZo default parameters ==================");
                writer.WriteLine("");

                // Close runs only when every write succeeded; an exception skips straight to the
                // empty catch.
                writer.Flush();
                writer.Close();
                writer.Dispose();
            }
            catch
            {
                // no error handling here.... won't be able to create for now
            } // end of error on save 
        } //  end of update history file

        // check online for a newer version, at most once every 30 days
        internal static void CheckForUpdates()
        {
			try
			{
				_lastupdateCheckedNow = DateTime.Now;
				// Convert.ToInt32 rounds TotalDays to the nearest whole number, with halves going
				// to even. So 29.4 days gives 29 and no check, while 29.6 gives 30 and a check.
				int dayssincelastupdate = Convert.ToInt32(_lastupdateCheckedNow.Subtract(_lastupdateChecked).TotalDays);
				// The negative bound also triggers a check when the stored time is more than about
				// two and a half days ahead of the clock.
				if (dayssincelastupdate > 29 || dayssincelastupdate < -2)
				{
					StringBuilder sb = new StringBuilder(); // Used to hold the response page
					byte[] buffer = new byte[8192]; // read buffer, 8k at a time
					string tempString = null; //Holds temp string as we content buffer is assembled (8k at a time if needed)
					int count = 0; // Holds how many bytes were stored in our buffer
					// GetResponse blocks until the server replies. A failed request throws a
					// WebException, which the empty catch absorbs, leaving the last-check time
					// unchanged.
					var pagestream = ((HttpWebResponse)((HttpWebRequest)WebRequest.Create("http://www.vendor.example/Registration/VersionNumber.php?PN=SyroZo")).GetResponse()).GetResponseStream();
					do // Read data via the response stream
					{
						// Read returns 0 only at the end of the stream, which ends the loop; each
						// chunk is decoded as ASCII and appended.
						count = pagestream.Read(buffer, 0, buffer.Length);
						if (count != 0)
						{
							tempString = Encoding.ASCII.GetString(buffer, 0, count);
							sb.Append(tempString);
                        }
					} while (count > 0);// any more data to read = save to sb

					// The slice starts 8 characters after the index of "<body>", which is 6 long,
					// and runs to 10 characters before "</body>". With "<body>" at 100 and
					// "</body>" at 120 it takes index 108 to 117, skipping two characters on each
					// side. After Trim the text must equal SyroZoVersionNumber exactly, or the
					// notice is shown.
					if (sb.ToString().Substring(sb.ToString().IndexOf("<body>") + 8, sb.ToString().IndexOf("</body>") - sb.ToString().IndexOf("<body>") - 10).Trim()
						!= SyroZoVersionNumber)
					{
						MessageBox.Show("Note: A new SyroZo version is available.\r\nGo to www.vendor.example for more information.",
							"Update Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					// Updated only after a full fetch and comparison, so any error makes the next
					// start try again. The new time is saved only when UpdateHistoryfile is called
					// later.
					_lastupdateChecked = _lastupdateCheckedNow;
				}
			}
			catch
			{
				// any error don't stop the program, e.g. no connection
			}
        } // <--------- end sub for check for updates
        #endregion   

    }
}
