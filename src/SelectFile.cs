/*
 * Lets the user pick a saved .fit file, shows its header details (saved by, timestamp,
 * description, set count) and hands control to ControlCenter, or, when
 * Welcome.newImportedFileForAddedSets is set, passes the chosen file back to ControlCenter through
 * its static imported_ fields. On load the form either restores the last or double-clicked file
 * through GetSavedFileAddresses, which resolves the folder and calls ReadSavedFileParameters then
 * PostSavedFileParameters, and also reads the userdefined.adb database, or in import mode opens
 * the file dialog at once. The path, name and header values live in static fields shared by these
 * steps, so the reader must run before the method that fills the text boxes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using ZedGraph;

namespace SyroZo
{
public partial class SelectFile : Form
{ 
// ________________________________________________________________________
// ________________________________________________________________________

    // instance variables

  public static string fileName = "";    // constructed from controlled entries
  /// <summary>
  /// Holds either the marker value "SAVED_SyroZo_Files", meaning the default folder under the
  /// application root, or a real path; after a dialog pick it keeps a trailing backslash.
  /// </summary>
  public static string fileDirectoryName = "";  // full address to last directory entered with ".\\" entries
  /// <summary>
  /// Built as directory + "\\" + fileName + ".fit" or taken from the dialog;
  /// ReadSavedFileParameters opens this path.
  /// </summary>
  public static string fileFullAddressName = "";
  public static string fileSavedBy = "";
  public static string fileSavedOn = "";
  /// <summary>
  /// Month number that ReviseFileSavedOn pairs with fileSavedOn, since the saved timestamp carries
  /// the month only as a name.
  /// </summary>
  public static string fileSaveOnMonth_m = "";
  public static string fileDescription = "";
  public static string fileSavedWithVersionNumber = "0";
  /// <summary>
  /// Instance field, reset to "1" at the start of each header read so a file without the set-count
  /// line shows one set.
  /// </summary>
  public string fileNumberOfSets = "1";
  public static bool dataFileUsesPeriodsForDecimals = false;
  /// <summary>
  /// Set from the userdefined.adb header; EditDatabaseDecimalStringFromRegionalToPC compares it
  /// with Program.usingPeriod_DecimalSeparation to choose a conversion direction.
  /// </summary>
  public bool databaseFilesUsePeriodsForDecimals = false;

  /// <summary>
  /// Output slot 1 of ReviseFileSavedOn; PostSavedFileParameters copies it into the On: box.
  /// </summary>
  public static String viewFileCollectedOn = "";

  public static bool creatingNewFile = false;
  /// <summary>
  /// Cleared before ControlCenter is shown; if it is true once that dialog closes, this form
  /// reloads the saved file details.
  /// </summary>
  public static bool controlCenterResavedFile = false;

  /// <summary>
  /// One List&lt;string&gt; per data line of userdefined.adb, each holding the line's tokens in
  /// order.
  /// </summary>
  public static ArrayList dbuserdefined = new ArrayList();

  public static string databasefileSavedOn = "";
  public static string databasefileSaveOnMonth_m = "";
  /// <summary>
  /// Parsed with Convert.ToInt16, so a value above 32767 throws and ends the database read in the
  /// catch.
  /// </summary>
  public static int databasefileSize = 0;

  /// <summary>
  /// Fixed en-US culture so ReviseFileSavedOn parses the rebuilt "month, day, year" string the same
  /// way on every machine.
  /// </summary>
  public System.IFormatProvider syroZoCulture = new System.Globalization.CultureInfo("en-US", true);

  /// <summary>
  /// The _m fields hold month numbers; these pairs feed ReviseFileSavedOn options 2 and 3, which
  /// write viewDatabaseDate and viewDatabaseUseDate.
  /// </summary>
  public static string databaseUseOptionEditedOn = "";
  public static string databaseUseOptionEditedOn_m = "";
  public static String viewDatabaseDate = "";
  public static String viewDatabaseUseDate = "";

// ________________________________________________________________________
// ________________________________________________________________________

  public SelectFile()
  {
    InitializeComponent();
  }

  private void SelectFile_Load(object sender, EventArgs e)
  {

     // put form in window

     int x = Program.windowCenterLocationX - Width / 2;  // center form
     // Clamps the centered position inside the program window: with center 500, width 347 and
     // maximum 600, x is 327, 327+347 exceeds 600, so x becomes 253.
     int edgemax = Program.windowMaximumWidth;
     if (x + Width > edgemax) x = edgemax - Width;
     if (x < 0) x = 0;

     int y = Program.windowCenterLocationY - Height / 2;
     edgemax = Program.windowMaximumHeight;
     if (y + Height > edgemax) y = edgemax - Height;
     if (y < 0) y = 0;

     Location = new System.Drawing.Point(x, y);

   // -----------------------------------------

   // clear dates for review

   viewFileCollectedOn = "";

     // Cleared on every load because ReviseFileSavedOn is only called when both parts of a
     // timestamp exist, so older values would otherwise linger.
     databaseUseOptionEditedOn = "";
     databaseUseOptionEditedOn_m = "";
     viewDatabaseDate = "";
     viewDatabaseUseDate = "";

   // -----------------------------------------

   // get file data

   if (!Welcome.newImportedFileForAddedSets)
     {
      // Normal mode: hide the import banner and offer create, open and close.
      labelTopforNewSet.Hide();

      btnCreateNewFile.Show();
      btnCancel.Text = "Close";
      btnOpenLastSavedFile.Text = "Open";

      // Order matters: the addresses and header are read first, then the database header fills the
      // date strings that the two reformat calls below use.
      GetSavedFileAddresses();
      ReadUserdefinedDB();

      if (databasefileSavedOn != "" && databasefileSaveOnMonth_m != "")
        {
         ReviseFileSavedOn(databasefileSavedOn, databasefileSaveOnMonth_m, 2);
        }
      if (databaseUseOptionEditedOn != "" && databaseUseOptionEditedOn_m != "")
        {
         ReviseFileSavedOn(databaseUseOptionEditedOn, databaseUseOptionEditedOn_m, 3);
        }
     }
       else
     {
      // Import mode: the buttons become Cancel and Add, creating is hidden, and the file dialog
      // opens immediately.
      btnCancel.Text = "Cancel";
      btnOpenLastSavedFile.Text = "Add";
      btnCreateNewFile.Hide();

      labelTopforNewSet.Show();

      LinkLabelViewFileSelectChange_goto();
     }

  }

// ________________________________________________________________________
// ________________________________________________________________________

  private void ReadUserdefinedDB()
  {

   // The database path is fixed under the application root; a missing folder leaves dbuserdefined
   // empty, and a missing file throws and is absorbed by the catch.
   string userdefinedDirectoryName = Program.programApplicationRootDirectory + "\\Database";
   string userdefinedFullAddressName = userdefinedDirectoryName + "\\userdefined.adb";

   DirectoryInfo dirUserdefinedInfo = new DirectoryInfo(userdefinedDirectoryName);

   // Cleared first so a repeated load does not append a second copy of the records.
   dbuserdefined.Clear();

   if (dirUserdefinedInfo.Exists)
     {

      string str1, str2;
      bool quit;
      int dbint;

      bool fileUseDifferentDecimalSeparation = false;
      bool doFormatData = false;

      try
        {
         System.IO.TextReader reader = new StreamReader(userdefinedFullAddressName);

         // Header pass: each key line is matched by its prefix, and the pass stops at the start
         // marker, leaving the reader positioned for the record pass.
         while ((str1 = reader.ReadLine()) != null)
           {
            if (str1.StartsWith("For decimals, using periods or commas:="))
               {
                // this part MUST correspond to WriteFileSavedParameters

                str1 = str1.Substring(str1.IndexOf(":=") + 2).Trim();
                if (str1 == "periods")
                  {
                   databaseFilesUsePeriodsForDecimals = true;
                  }
                 else
                  {
                   databaseFilesUsePeriodsForDecimals = false;
                  }
               }
            else
            if (str1.StartsWith("Last update timestamp:="))
               {
                databasefileSavedOn = str1.Substring(str1.IndexOf(":=") + 2).Trim();
               }
            else
            if (str1.StartsWith("Last update timestamp_m:="))
               {
                databasefileSaveOnMonth_m = str1.Substring(str1.IndexOf(":=") + 2).Trim();
               }
             else
            if (str1.StartsWith("Last do-not-use-reaction update timestamp:="))
               {
                databaseUseOptionEditedOn = str1.Substring(str1.IndexOf(":=") + 2).Trim();
               }
             else
            if (str1.StartsWith("Last do-not-use-reaction update timestamp_m:="))
               {
                databaseUseOptionEditedOn_m = str1.Substring(str1.IndexOf(":=") + 2).Trim();
               }
            else
            if (str1.StartsWith("Size of database:="))
                databasefileSize = Convert.ToInt16(str1.Substring(str1.IndexOf(":=") + 2));
            else
            if (str1.StartsWith("================== start userdefined alternate database (adb)"))
              {
               // The line right after the start marker is read and discarded before records begin.
               str1 = reader.ReadLine();
               break;
              }
           }

         // Conversion is needed only when the database and this machine disagree on the decimal
         // separator.
         if (databaseFilesUsePeriodsForDecimals != Program.usingPeriod_DecimalSeparation)
            {
             fileUseDifferentDecimalSeparation = true;
            }

         // Record pass: runs until the end marker or end of file; each line becomes one list in
         // dbuserdefined.
         while ((str1 = reader.ReadLine()) != null)

         // all entries given as "name:= value ; name:= value ; name:= value ; name:= value"
         // if given "name:= ; name:= value ; name:= value ; name:= value"
         // then name := value is a string attached to the name
         //      for this case name := is allowed as a "legal" value

           {
            str1 = str1.Trim();

            if (str1.StartsWith("================== end userdefined alternate database (adb)"))
              break;

            dbuserdefined.Add(new List<string>());
            // dbint is the 1-based count, so dbint-1 indexes the list just added.
            dbint = dbuserdefined.Count;

            quit = false;
            // Tokens are cut at each " ;"; a line with no ";" adds an empty list. Once a token
            // equal to "ref:=" is seen, the next token takes everything up to the last ";" as one
            // piece, and the loop ends after storing it.
            while (str1.Contains(";"))  // if nothing, read and discard line
              {
               if (!quit)
                   str2 = str1.Substring(0, str1.IndexOf(" ;")).Trim();
               else
                   str2 = str1.Substring(0, str1.LastIndexOf(";")).Trim();

               // Conversion applies to the token that follows a flagged one, because doFormatData
               // was set while handling the previous token.
               if (fileUseDifferentDecimalSeparation)
                 {
                  if (doFormatData)
                      str2 = EditDatabaseDecimalStringFromRegionalToPC(str2);
                 }

               // A bare name ending in ":=" flags the next token as numeric, except ref, altName
               // and coupleName, whose following tokens are text.
               if (str2.EndsWith(":=") && str2 != "ref:=" && str2 != "altName:=" && str2 != "coupleName:=")
                     doFormatData = true;
                else
                     doFormatData = false;

               (dbuserdefined[dbint-1] as List<string>).Add(str2);

               //remove from the string
               str1 = str1.Substring(str1.IndexOf(" ;") + 2);

               if (quit)
                  break;
               // Set after ref:= is stored, so the next pass switches to the last-";" cut and then
               // breaks.
               if (str2 == "ref:=")
                  quit = true;

              } // end while for reading out data
           } // end while condition for stream end check

         reader.Close();
        }
        catch
        {
        }
     }
  }

// ________________________________________________________________________
// ________________________________________________________________________

  private void GetSavedFileAddresses()
  {

   // A path passed by double-clicking a file wins over the last saved file and is cleared so it is
   // used only once.
   if (Program.fileNameFullAddress_UsingFileDoubleClick.Length > 0)
     {
      fileName = Path.GetFileNameWithoutExtension(Program.fileNameFullAddress_UsingFileDoubleClick);
      fileDirectoryName = Path.GetDirectoryName(Program.fileNameFullAddress_UsingFileDoubleClick);
      Program.fileNameFullAddress_UsingFileDoubleClick = "";
     }
    else
     {
      fileName = Program.lastFitSavedFilename;
      fileDirectoryName = Program.lastFitSavedFileDirectory;
     }

   // An empty directory falls back to the default-folder marker.
   if (fileDirectoryName == "")
        fileDirectoryName = "SAVED_SyroZo_Files";

   try
     {
      // Drops a trailing backslash so later joins with "\\" do not double it.
      if (fileDirectoryName.EndsWith("\\"))
           fileDirectoryName = fileDirectoryName.Substring(0,fileDirectoryName.Length-1);

      bool YN;

      // default is from user directory or working directory
      //
           string dirname = fileDirectoryName;
           // "SAVED_SyroZo_Files" alone marks the default folder and is resolved under the
           // application root; any other value is used as a full path.
           if (fileDirectoryName == "SAVED_SyroZo_Files")
             {
              dirname = Program.programApplicationRootDirectory + "\\" + fileDirectoryName;
              ckbUseDefaultSyroZoDirectory.Checked = true;
             }
            else
             {
              ckbUseDefaultSyroZoDirectory.Checked = false;
             }


      // With no file name nothing is read and the boxes stay empty.
      if (fileDirectoryName != "" &&  fileName != "" )
        {
      // get proper directory

         if (Directory.Exists(dirname) == false)
           {
            // Walks up parent folders until one exists: a missing root\a\b tries root\a, then
            // root; if no level exists, the default folder is used instead.
            bool goodDir = false;
            while (goodDir == false && dirname.Length > 0 && dirname.Contains("\\"))
              {
               dirname = dirname.Substring(0,dirname.LastIndexOf("\\"));
               if (Directory.Exists(dirname))
                 {
                  goodDir = true;
                 }
              }

            if (goodDir == true)
              {
               fileDirectoryName = dirname;
               txtboxFileDirectory.Text = dirname;
              }
                else
              {
               fileDirectoryName = "SAVED_SyroZo_Files";
               txtboxFileDirectory.Text = fileDirectoryName;
               dirname = Program.programApplicationRootDirectory + "\\" + fileDirectoryName;
              }
           }

        // The tooltip shows the resolved full folder even when the box shows only the marker name.
        toolTip18SecondsDirectory.SetToolTip(txtboxFileDirectory, dirname);

      // . . . . . . . . . . . . . . . . . . . . . .

        fileFullAddressName = dirname + "\\" + fileName + ".fit";

        // A missing file clears the name and its box, and the tooltip tells the user to browse
        // instead.
        if (File.Exists(fileFullAddressName) == false)
          {
           fileName = "";
           txtboxFileName.Text = "";

           string toolTip = "No file present." + "\r\n" + "Click browse to select a file.";
           toolTip18SecondsFile.SetToolTip(txtboxFileName, toolTip);

           YN = false;
          }
        else
          {
           toolTip18SecondsFile.SetToolTip(txtboxFileName, fileName);

           YN = true;
          }

      // . . . . . . . . . . . . . . . . . . . . . .

        if (YN == true)
          {
           // Header values must be read before they are posted to the boxes.
           ReadSavedFileParameters();
           PostSavedFileParameters();
          }
        }
     }
   catch {}

  }

// ________________________________________________________________________
// ________________________________________________________________________

  private void ReadSavedFileParameters()
  {

   // Reads only header lines up to "======= End Basic Information"; any exception stops the read,
   // and fields set so far keep their values.
   try
     {
      System.IO.TextReader reader = new StreamReader(fileFullAddressName);

      string loadstr = "";

      // set default

      fileNumberOfSets = "1";

      while ( (loadstr = reader.ReadLine()) != null && loadstr != "======= End Basic Information" )
        {
      //==========Basic Information

      //========parameters from control center

      // this part MUST correspond to WriteBasicInformation in Control Center

         if (loadstr.StartsWith("using SyroZo version:="))
             {
              loadstr = loadstr.Substring(loadstr.IndexOf(":=") + 2).Trim();
              fileSavedWithVersionNumber = loadstr;

              // Only in import mode is the version checked: a value below 3.3, parsed with the
              // invariant culture, marks the imported file as older; text that does not parse ends
              // the read through the catch.
              if (Welcome.newImportedFileForAddedSets == true && Convert.ToDouble(loadstr, System.Globalization.CultureInfo.InvariantCulture) < 3.3 )
                   ControlCenter.imported_readFileIsOlderVersion = true;
              else
              if (Welcome.newImportedFileForAddedSets == true )
                   ControlCenter.imported_readFileIsOlderVersion = false;
                }
         else
         if (loadstr.StartsWith("For decimals, using periods or commas:="))
              {
             // this part MUST correspond to WriteFileSavedParameters

               loadstr = loadstr.Substring(loadstr.IndexOf(":=") + 2).Trim();
               if (loadstr == "periods")
                 {
                  dataFileUsesPeriodsForDecimals = true;
                 }
               else
                 {
                  dataFileUsesPeriodsForDecimals = false;
                 }
         }
         else
         if (loadstr.StartsWith("File saved by:="))
             {
              fileSavedBy = loadstr.Substring(loadstr.IndexOf(":=") + 2).Trim();
             }
         else
         if (loadstr.StartsWith("File saved timestamp:="))
             {
              fileSavedOn = loadstr.Substring(loadstr.IndexOf(":=") + 2).Trim();
             }
         else
         if (loadstr.StartsWith("File saved timestamp_m:="))
             {
              fileSaveOnMonth_m = loadstr.Substring(loadstr.IndexOf(":=") + 2).Trim();
             }

         else
         if (loadstr.StartsWith("File description:= "))
             {
              // The description starts after ":= " and takes every following line up to the end
              // marker, joined with CRLF; the break then ends the header read, so keys placed
              // after the description are never seen.
              fileDescription = loadstr.Substring(loadstr.IndexOf(":= ") + 3);
              while ( (loadstr = reader.ReadLine()) != null )
                    {
                     if (loadstr.StartsWith("======= End Basic Information"))
                          break;
                     else
                          fileDescription = fileDescription + "\r\n" + loadstr;
                    }
             break;
             }
         else
         if (loadstr.StartsWith("Total number of sets:="))
             {
              loadstr = loadstr.Substring(loadstr.IndexOf(":=") + 2).Trim();
              fileNumberOfSets = loadstr;
             }
        }

      reader.Close();
     }
   catch
     {
     }
  }

// ________________________________________________________________________
// ________________________________________________________________________

  private string EditDatabaseDecimalStringFromRegionalToPC(string strIN)
  {
   // Swaps separators through the placeholder "w". Periods file on a comma machine: "1,234.5"
   // becomes "1w234.5", then "1w234,5", then 1, the thousands string, "234,5". The reverse case
   // turns "1.234,5" into "1,234.5".
   string thousandsString = Program.thousandSepartionStr;

   if (this.databaseFilesUsePeriodsForDecimals == true &&
       Program.usingPeriod_DecimalSeparation == false )
    {
     if (strIN.Contains(",")) strIN = strIN.Replace(",", "w");
     if (strIN.Contains(".")) strIN = strIN.Replace(".", ",");
     if (strIN.Contains("w")) strIN = strIN.Replace("w", thousandsString);
    }
    else
    if (this.databaseFilesUsePeriodsForDecimals == false &&
        Program.usingPeriod_DecimalSeparation == true )
     {
      if (strIN.Contains(".")) strIN = strIN.Replace(".", "w");
      if (strIN.Contains(",")) strIN = strIN.Replace(",", ".");
      if (strIN.Contains("w")) strIN = strIN.Replace("w", ",");
     }

   return strIN.Trim();
  }

// ________________________________________________________________________
// ________________________________________________________________________

  private void ReviseFileSavedOn(string filedatetime, string filemonthnumber, int fileoption)
  {
   // Reformats a saved timestamp of the form "weekday, day monthname year rest" into "dddd, d MMMM
   // yyyy" followed by the rest, using the month number instead of the month name. Any parsing
   // failure blanks the chosen output.
   try
     {
   // converted to culture free format

      string tempstr;
      string filesavedon = filedatetime;

      // Drops the weekday, keeping "day monthname year rest".
      filesavedon = filesavedon.Substring(filesavedon.IndexOf(",") + 1).Trim();
      string temp_day = filesavedon.Substring(0, filesavedon.IndexOf(" "));

      string filesavedonMonth_m = filemonthnumber;

      // These two steps skip the day and the month name, leaving "year rest".
      filesavedon = filesavedon.Substring(filesavedon.IndexOf(" ") + 1).Trim();
      filesavedon = filesavedon.Substring(filesavedon.IndexOf(" ") + 1).Trim();

      // Everything after the year is kept as the time part, spaces included.
      string filesavedontime = filesavedon.Substring(filesavedon.IndexOf(" ") + 1).Trim();

      filesavedon = filesavedon.Substring(0, filesavedon.IndexOf(" "));
      string temp_dayofyear = filesavedon;

      System.DateTime date = new System.DateTime();
      // The year token, held in temp_dayofyear, is joined with the month number and day and parsed
      // as en-US month-first text.
      date = System.Convert.ToDateTime(filesavedonMonth_m + ", " + temp_day + ", " + temp_dayofyear, syroZoCulture);

      string fmt = "dddd, d MMMM yyyy";
      tempstr = date.ToString(fmt) + " " + filesavedontime;

      // fileoption selects the output: 1 the file timestamp, 2 the database update time, 3 the
      // do-not-use-reaction edit time; any other value changes nothing.
      if (fileoption == 1) viewFileCollectedOn = tempstr;
      if (fileoption == 2) viewDatabaseDate = tempstr;
      if (fileoption == 3) viewDatabaseUseDate = tempstr;
     }
   catch
     {
      if (fileoption == 1) viewFileCollectedOn = "";
      if (fileoption == 2) viewDatabaseDate = "";
      if (fileoption == 3) viewDatabaseUseDate = "";
     }
  }

// ________________________________________________________________________
// ________________________________________________________________________

  private void PostSavedFileParameters()
  {
   // Copies the static header fields into the read-only boxes; call it only after
   // ReadSavedFileParameters has filled them.
   txtboxFileName.Text = fileName;
   txtboxFileDirectory.Text = fileDirectoryName;

   //================

   txtboxFileSavedBy.Text = fileSavedBy;

   //================

   ReviseFileSavedOn(fileSavedOn, fileSaveOnMonth_m, 1);

   // Takes the string that the ReviseFileSavedOn call just above wrote for option 1; it is blank
   // if the timestamp could not be parsed.
   txtboxSavedOn.Text = viewFileCollectedOn;

   //================

   txtboxFileDescription.Text = fileDescription;

   //================

   labelNumberOfSets.Text = "Number of Sets:   " + fileNumberOfSets;
  }

// ________________________________________________________________________
// ________________________________________________________________________

  private void BtnCancel_Click(object sender, EventArgs e)
  {
   // In import mode the imported name and path are blanked so ControlCenter gets no file from this
   // form.
   if (Welcome.newImportedFileForAddedSets)
     {
      ControlCenter.imported_fileName = "";
      ControlCenter.imported_fileFullAddressName = "";
     }

   Close();
  }

// ________________________________________________________________________
// ________________________________________________________________________

  private void BtnCreateNewFile_Click(object sender, EventArgs e)
  {
   // Flags are set before ControlCenter is built; this form stays hidden while that dialog is
   // modal and reappears after it closes.
   creatingNewFile = true;
   controlCenterResavedFile = false;
   this.Visible = false;
   ControlCenter ctrcenter = new ControlCenter();
   ctrcenter.ShowDialog();
   this.Visible = true;

   // Reloads from the last saved name and folder only when ControlCenter reported a save.
   if (controlCenterResavedFile)
     {
      GetSavedFileAddresses();
      PostSavedFileParameters();
     }
  }

// ________________________________________________________________________
// ________________________________________________________________________

  private void BtnOpenLastSavedFile_Click(object sender, EventArgs e)
  {
   // open last saved file

   if (Welcome.newImportedFileForAddedSets == false )
     {
      // Same hand-off as creating, but with creatingNewFile cleared.
      creatingNewFile = false;
      controlCenterResavedFile = false;
      this.Visible = false;
      ControlCenter ctrcenter = new ControlCenter();
      ctrcenter.ShowDialog();
      this.Visible = true;

      if (controlCenterResavedFile)
        {
         GetSavedFileAddresses();
         PostSavedFileParameters();
        }
     }
   else
     {
      // Import mode: the chosen file and its decimal setting are passed back through static
      // fields, and the form closes.
      ControlCenter.imported_fileName = fileName;
      ControlCenter.imported_fileFullAddressName = fileFullAddressName;
      ControlCenter.imported_dataFileUsesPeriodsForDecimals = dataFileUsesPeriodsForDecimals;

      Close();
     }
  }

// ________________________________________________________________________
// ________________________________________________________________________

  private void LinkLabelViewFileSelectChange_goto()
  {
   // get starter directory

   string fullFileAddress;
   OpenFileDialog openFileDialog1 = new OpenFileDialog();

   // when in this form fileDirectoryName may be empty, unless working with a fit file

   if (fileDirectoryName == "" || fileDirectoryName == "SAVED_SyroZo_Files" || ckbUseDefaultSyroZoDirectory.Checked)
       fullFileAddress = Program.programApplicationRootDirectory + "\\SAVED_SyroZo_Files";
      else
       fullFileAddress = fileDirectoryName;

   openFileDialog1.InitialDirectory = fullFileAddress;

   string savedFilesDirectoryName = Program.programApplicationRootDirectory + "\\SAVED_SyroZo_Files";
   // Adds the default saved-files folder to the dialog's shortcut list whatever the start folder
   // is.
   openFileDialog1.CustomPlaces.Add(savedFilesDirectoryName);

   // rest of open file

   openFileDialog1.Title = "Select a data file:";
   openFileDialog1.CheckFileExists = true;
   openFileDialog1.CheckPathExists = true;
   openFileDialog1.DefaultExt = "fit";
   openFileDialog1.Filter = "data files (*.fit)|*.fit|All files (*.*)|*.*";
   openFileDialog1.FilterIndex = 1;

   if (openFileDialog1.ShowDialog() == DialogResult.OK)
     {
      // pick up some information for information box

      // Mono's dialog gives '/' paths, and the code below splits on backslashes.
      fileFullAddressName = openFileDialog1.FileName.Replace('/', '\\');

      // Splits the path at the last backslash: root\sub\run1.fit gives directory "root\sub\" with
      // its trailing backslash and name "run1", the last extension removed.
      fileDirectoryName = fileFullAddressName.Remove(
           fileFullAddressName.LastIndexOf("\\") + 1,
           fileFullAddressName.Length - fileFullAddressName.LastIndexOf("\\") - 1);
      fileName = fileFullAddressName.Remove(0, fileFullAddressName.LastIndexOf("\\") + 1);
      if (fileName.LastIndexOf(".") >= 0)
          fileName = fileName.Remove(fileName.LastIndexOf("."));

      toolTip18SecondsDirectory.SetToolTip(txtboxFileDirectory, fileDirectoryName);

      // The compare includes a trailing backslash because the directory above keeps one; a match
      // is stored as the marker so the default folder is remembered by name.
      if ((Program.programApplicationRootDirectory + "\\SAVED_SyroZo_Files\\").Replace('/', '\\') == fileDirectoryName)
       {
        fileDirectoryName = "SAVED_SyroZo_Files";
        ckbUseDefaultSyroZoDirectory.Checked = true;
       }
      else
       {
        ckbUseDefaultSyroZoDirectory.Checked = false;
       }

      toolTip18SecondsFile.SetToolTip(txtboxFileName, fileName);

      ReadSavedFileParameters();
      PostSavedFileParameters();

      // Shows Add again, since an earlier cancelled pick may have hidden it.
      btnOpenLastSavedFile.Show();
      labelTopforNewSet.Text = "Add this file to the existing file." + "\r\n" + "File info will be added as a new set(s).";
     }

   else
     {
      // A cancel in import mode with no file already shown hides Add, so nothing can be added.
      if (Welcome.newImportedFileForAddedSets && txtboxFileName.Text.Trim() == "")
        {
         btnOpenLastSavedFile.Hide();
         labelTopforNewSet.Text = "Please select a file to add." + "\r\n" + "Unable to add a file as a new set(s).";
        }
     }

  }

// ________________________________________________________________________
// ________________________________________________________________________

  private void LinkLabelViewFileSelectChange_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
  {
   // Link clicks reuse the same dialog routine that import mode opens on load.
   LinkLabelViewFileSelectChange_goto();
  }
}
}
