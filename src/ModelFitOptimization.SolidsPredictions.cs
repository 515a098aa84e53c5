/*
 * Estimates, for each solid listed in listsolids_allowed, its concentration at the pH passed in by
 * extrapolating from up to three rows of the shared speciation grids. The pH comes from column 0
 * of speciationgridpHIf, and concentrations come from speciationgridConcentration, with the
 * solid's index as the column. A line through the low and mid points and a line through the mid
 * and high points are each evaluated at the target pH. The gap between the two results is added
 * again to the mid–high value. Each result is written into listsolids_predict123 at the slot that
 * listsolids_allCrosslistingNotRedox maps the solid to.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

namespace SyroZo
{
	public partial class ModelFitOptimization : Form
    {
        private void UpdatefpHsolidspredictions(double ppH)
        {
            // With fewer than three rows there is nothing to extrapolate from, so the predictions
            // are left as they were.
            if (speciationgridpHIf.Count - 1 < 2)
            {
                return;
            }
            double lowpH = 0.0;
            double midpH = 0.0;
            double lastpH;
            double targetpH = ppH;
            int lowIndex = 0;
            int midIndex = 0;
            int highIndex = 0;
            lastpH = ppH;
            // Unless per-loop analysis is requested, the last three rows are used in order. With
            // exactly three rows, low and mid fall to indices 0 and 1 and are treated as absent
            // below.
            if (!chkBxAnalyzeEachLoop.Checked || ignoreAnalyzeLoopRequest)
            {
                highIndex = ModelFitOptimization.speciationgridConcentration.Count - 1;
                midIndex = highIndex - 1;
                lowIndex = midIndex - 1;
            }
            else if (chkBxAnalyzeEachLoop.Checked && !ignoreAnalyzeLoopRequest)
            {
                highIndex = ModelFitOptimization.speciationgridConcentration.Count - 1;
                // Scans backward for the newest row whose pH is below the target. If none is
                // found, highIndex stays at the last row.
                for (int i = ModelFitOptimization.speciationgridpHIf.Count - 1; i > 3; i--)
                {
                    double rowpH = Convert.ToDouble((ModelFitOptimization.speciationgridpHIf[i] as List<string>)[0]);
                    if (rowpH < targetpH)
                    {
                        lastpH = rowpH;
                        highIndex = i;
                        break;
                    }
                }
                // An index of 1 marks "not found". Only indices of 2 or more are read as data rows
                // below.
                midIndex = 1;
                for (int j = highIndex - 1; j > 2; j--)
                {
                    double rowpH = Convert.ToDouble((ModelFitOptimization.speciationgridpHIf[j] as List<string>)[0]);
                    if (rowpH < lastpH)
                    {
                        lastpH = rowpH;
                        midIndex = j;
                        break;
                    }
                }
                // The low row must have a pH below lastpH. That is the mid row's pH when a mid row
                // was found, otherwise the high row's.
                lowIndex = 1;
                for (int k = midIndex - 1; k > 1; k--)
                {
                    if (Convert.ToDouble((ModelFitOptimization.speciationgridpHIf[k] as List<string>)[0]) < lastpH)
                    {
                        lowIndex = k;
                        break;
                    }
                }
            }
            double highpH = Convert.ToDouble((ModelFitOptimization.speciationgridpHIf[highIndex] as List<string>)[0]);
            if (midIndex > 1)
            {
                midpH = Convert.ToDouble((ModelFitOptimization.speciationgridpHIf[midIndex] as List<string>)[0]);
            }
            if (lowIndex > 1)
            {
                lowpH = Convert.ToDouble((ModelFitOptimization.speciationgridpHIf[lowIndex] as List<string>)[0]);
            }
            // "Infinite" cells are read as 10, so they still give a finite line.
            foreach (int item in listsolids_allowed)
            {
                string text = (ModelFitOptimization.speciationgridConcentration[highIndex] as List<string>)[item];
                double lowConc = 0.0;
                double midConc = 0.0;
                double highConc = 0.0;
                if (text != "Infinite")
                {
                    highConc = Convert.ToDouble(text);
                }
                else
                {
                    highConc = 1E+01;
                }
                if (midIndex > 1)
                {
                    text = (ModelFitOptimization.speciationgridConcentration[midIndex] as List<string>)[item];
                    if (text != "Infinite")
                    {
                        midConc = Convert.ToDouble(text);
                    }
                    else
                    {
                        midConc = 1E+01;
                    }
                }
                if (lowIndex > 1)
                {
                    text = (ModelFitOptimization.speciationgridConcentration[lowIndex] as List<string>)[item];
                    if (text != "Infinite")
                    {
                        lowConc = Convert.ToDouble(text);
                    }
                    else
                    {
                        lowConc = 1E+01;
                    }
                }
                // A zero mid concentration forces zero, and equal pH values avoid a division by
                // zero by using the mid value.
                double lowMidPrediction;
                if (lowIndex > 1)
                {
                    if (midConc == 0.0)
                    {
                        lowMidPrediction = 0.0;
                    }
                    else if (midpH == lowpH)
                    {
                        lowMidPrediction = midConc;
                    }
                    else
                    {
                        // Example: low (pH 4, 0.1), mid (5, 0.2) and high (6, 0.4) with a target
                        // of 6.5 give a slope of 0.1, an intercept of −0.3, and 0.35 at the
                        // target.
                        double slopeLowMid = (midConc - lowConc) / (midpH - lowpH);
                        double interceptLowMid = midConc - slopeLowMid * midpH;
                        lowMidPrediction = slopeLowMid * targetpH + interceptLowMid;
                    }
                }
                else
                {
                    lowMidPrediction = 0.0;
                }
                double midHighPrediction;
                if (midIndex > 1)
                {
                    if (highConc == 0.0)
                    {
                        midHighPrediction = 0.0;
                    }
                    else if (highpH == midpH)
                    {
                        midHighPrediction = highConc;
                    }
                    else
                    {
                        // For the same example, the slope is 0.2 and the intercept is −0.8, giving
                        // 0.5 at pH 6.5.
                        double slopeMidHigh = (highConc - midConc) / (highpH - midpH);
                        double interceptMidHigh = highConc - slopeMidHigh * highpH;
                        midHighPrediction = slopeMidHigh * targetpH + interceptMidHigh;
                    }
                }
                else
                {
                    // Without a mid row there is no second point, so the high concentration is
                    // carried forward as is.
                    midHighPrediction = highConc;
                }
                // In the example, 0.5 − 0.35 = 0.15 is added to 0.5, giving 0.65. Rising curvature
                // therefore pushes the estimate further up.
                double difference = midHighPrediction - lowMidPrediction;
                double prediction = midHighPrediction + difference;
                // Extrapolation can go below zero, and a negative concentration is clamped to 0.
                if (prediction < 0.0)
                {
                    prediction = 0.0;
                }
                // When only the high row is usable, it is the prediction, overriding the
                // extrapolated sum.
                if (lowIndex < 2 && midIndex < 2)
                {
                    prediction = highConc;
                }
                listsolids_predict123[listsolids_allCrosslistingNotRedox[item]] = prediction;
            }
        }
    }
}
