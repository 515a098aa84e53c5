using System;
using System.Windows.Forms;
using System.Media;

namespace SyroZo
{
    public partial class ControlCenter : Form
    {
        private void ReviseFileSavedOn(string filedatetime, string filemonthnumber, int fileoption)
        {
            /* Old Excel versions had a TSave entry format of
             * Friday, 22 September 06 10:15:40  
             * This had relevant day element upfront. New Excel 2013 format for the entry is 
             * Friday, 10 June 16 10:44:15 
             * Enclosed code was previously shared and WRONGLY interpreted with DD-MM-YY format regardless of geographical settings for Excel or PC that SyroZo 
             * will run on. Foolishly this particular piece of code was missed from thorough examination of SyroZo code
             * for the revision made in Nov 2014, which was required to allow for other period and thousand separators present in 
             * European format 
             * To fix for the new Excel 2013 entry above together with older entry formats as well as to allow users
             * in other geographical or time zones to have SyroZo display time in correct formats, code has been 
             * engineered for initial interpretation and display of dates in underlying MM-DD-YY format. Any display in native YY-MM-DD is asubsequent 
             * step when time zone differences are accounted for.*/ 

            try
            {
                string strfiledatetime = filedatetime;
                // Drops the weekday and its comma, e.g. "Friday, 10 June 16 10:44:15" becomes "10
                // June 16 10:44:15". With no comma, IndexOf gives -1 and the whole string is kept.
                strfiledatetime = strfiledatetime.Substring(strfiledatetime.IndexOf(",") + 1).Trim();
                string strFileDate = strfiledatetime.Substring(0, strfiledatetime.IndexOf(" "));
                string strFileMonth = filemonthnumber;
                // Two skips pass the day and month words, leaving "16 10:44:15". The month name in
                // the text is never read, because filemonthnumber supplies the month.
                strfiledatetime = strfiledatetime.Substring(strfiledatetime.IndexOf(" ") + 1).Trim();
                strfiledatetime = strfiledatetime.Substring(strfiledatetime.IndexOf(" ") + 1).Trim();
                string strFileTime = strfiledatetime.Substring(strfiledatetime.IndexOf(" ") + 1).Trim();
                // Keeps only the year token, e.g. "16", after the time has been split off above.
                strfiledatetime = strfiledatetime.Substring(0, strfiledatetime.IndexOf(" "));
                string strFileYear = strfiledatetime;

                //  Interpretation: PROPERLY
                DateTime dateinterpretation = Convert.ToDateTime(strFileMonth + ", " + strFileDate + ", " + strFileYear, syroZoCulture);

                // Day and month names follow the current thread culture, not syroZoCulture, so the
                // text reads in the PC's language.
                string displayformat = "dddd, d MMMM yyyy"; 
                viewFileDate_localformat = dateinterpretation.ToString(displayformat) + " " + strFileTime;

                if (fileoption == 1)
                {
                    viewFileCollectedOn = viewFileDate_localformat; 
                }
                else if (fileoption == 2)
                {
                    viewDatabaseEditedOn = viewFileDate_localformat; 
                }
            }
            catch
            {
                // Any parse or substring failure blanks the field chosen by fileoption. Other
                // option values change nothing, whether or not parsing works.
                if (fileoption == 1)
                {
                    viewFileCollectedOn = "";
                }
                else if (fileoption == 2)
                {
                    viewDatabaseEditedOn = "";
                }
            }
        }

        private string EditDecimalStringFromRegionalToPC(string strIN) {
            //This is convert data file and program display to Regional default setting in Windows

            string localThousandSep = Program.thousandSepartionStr;
            
            if (SelectFile.dataFileUsesPeriodsForDecimals && !Program.usingPeriod_DecimalSeparation){
                  
                // "w" is a placeholder so commas and periods can swap without colliding. Input
                // that already holds "w" would also be replaced.
                if (strIN.Contains(",")){ strIN = strIN.Replace(",", "w"); } //get rid of any commas that may be around
                if (strIN.Contains(".")){ strIN = strIN.Replace(".", ","); }
                // Example with a space as localThousandSep: "1,234.5" becomes "1 234,5".
                if (strIN.Contains("w")){ strIN = strIN.Replace("w", localThousandSep);  }
            }
            else if (!SelectFile.dataFileUsesPeriodsForDecimals && Program.usingPeriod_DecimalSeparation){
                  
                if (strIN.Contains(".")) { strIN = strIN.Replace(".", "w"); }
                if (strIN.Contains(",")) { strIN = strIN.Replace(",", "."); }
                // Example: "1.234,5" becomes "1,234.5".
                if (strIN.Contains("w")) { strIN = strIN.Replace("w", ","); }
            }
            return strIN.Trim();
        }
    }
}
