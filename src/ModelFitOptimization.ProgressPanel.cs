/*
 * Builds a text progress readout for the fit: a ten-place star bar for overall progress, an
 * optional second bar for sub-progress on long runs, then the current pH, an optional redox value
 * and error/event counters. It then shows the progress panel and repaints its label straight away.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using ZedGraph;

namespace SyroZo
{
    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {
        private void ProgressPanelupdate(double progressPercent, double progressSubPercent, double progressPH)
        {
            // Carries the later time mark over into the earlier one before the panel is redrawn.
            PCtimeMark1 = PCtimeMark2;


            string rowstar;
            // Each step of 10 percent adds one star, so 47 gives four stars; the tenth star needs
            // 95 or more, so 90–94.99 shows nine.
            if (progressPercent < 10)
                rowstar = "_ _ _ _ _ _ _ _ _ _";
            else if (progressPercent < 20)
                rowstar = "* _ _ _ _ _ _ _ _ _";
            else if (progressPercent < 30)
                rowstar = "* * _ _ _ _ _ _ _ _";
            else if (progressPercent < 40)
                rowstar = "* * * _ _ _ _ _ _ _";
            else if (progressPercent < 50)
                rowstar = "* * * * _ _ _ _ _ _";
            else if (progressPercent < 60)
                rowstar = "* * * * * _ _ _ _ _";
            else if (progressPercent < 70)
                rowstar = "* * * * * * _ _ _ _";
            else if (progressPercent < 80)
                rowstar = "* * * * * * * _ _ _";
            else if (progressPercent < 90)
                rowstar = "* * * * * * * * _ _";
            else if (progressPercent < 95)
                rowstar = "* * * * * * * * * _";
            else
                rowstar = "* * * * * * * * * *";
            rowstar = rowstar + "\r\n";
            // The second bar appears only when the iteration limit is above 50000 and sub-progress
            // is positive. Otherwise the line break from above is left with nothing on its line.
            if (maxNoOfIterations > 50000 && progressSubPercent > 0)
            {
                if (progressSubPercent < 10)
                    rowstar = rowstar + "_ _ _ _ _ _ _ _ _ _";
                else if (progressSubPercent < 20)
                    rowstar = rowstar + "* _ _ _ _ _ _ _ _ _";
                else if (progressSubPercent < 30)
                    rowstar = rowstar + "* * _ _ _ _ _ _ _ _";
                else if (progressSubPercent < 40)
                    rowstar = rowstar + "* * * _ _ _ _ _ _ _";
                else if (progressSubPercent < 50)
                    rowstar = rowstar + "* * * * _ _ _ _ _ _";
                else if (progressSubPercent < 60)
                    rowstar = rowstar + "* * * * * _ _ _ _ _";
                else if (progressSubPercent < 70)
                    rowstar = rowstar + "* * * * * * _ _ _ _";
                else if (progressSubPercent < 80)
                    rowstar = rowstar + "* * * * * * * _ _ _";
                else if (progressSubPercent < 90)
                    rowstar = rowstar + "* * * * * * * * _ _";
                else if (progressSubPercent < 95)
                    rowstar = rowstar + "* * * * * * * * * _";
                else
                    rowstar = rowstar + "* * * * * * * * * *";
            }
            // The double break leaves a blank line between the bars and the pH text.
            rowstar = rowstar + "\r\n\r\nCalculating pH = " + progressPH.ToString();
            if (redoxCanExist)
            {
                // The radio button chooses whether pe or Eh is shown.
                if (rdBnUsingpevalues.Checked == true)
                {
                    rowstar = rowstar + "\r\npe = " + redoxValue_pe.ToString();
                }
                else
                {
                    rowstar = rowstar + "\r\nEh = " + redoxValue_Eh.ToString();
                }
            }
            // Counts appear in the order pink, red, total events.
            rowstar = rowstar + "\r\npink/red/event count = " + eventErrorCounterPink.ToString() + " / " + eventErrorCounter.ToString() + " / " + eventCounter.ToString();
            rowstar = rowstar + "\r\n\r\nPlease wait, or\r\npress <esc> to stop." ;

            progressPanel.Show();
            lblProgresspHValue.Text = rowstar;
            // Refresh repaints the label at once rather than waiting for the message loop to get
            // to it.
            lblProgresspHValue.Refresh();
        }

    }
}
