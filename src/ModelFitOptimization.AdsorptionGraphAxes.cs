/*
 * Sets the scales of the zgModelFit ZedGraph chart from the current set's adsorption data and the
 * ticked model parameters, while keeping any bound or step the user has fixed through a checkbox
 * and textbox pair. EditAdsorptionGraphXYaxis works in a fixed order: it gathers the data
 * extremes, widens any range that has collapsed to one value, applies the typed bounds and picks a
 * major step. It then snaps unfixed bounds to multiples of that step and writes the results to the
 * textboxes and the chart. GetStepDecimals and GetMinorDivisions turn each major step into a label
 * format and a minor tick count. chkBxShowpHonXaxis decides whether pH goes on X and adsorption on
 * Y, or the reverse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing; //https://learn.microsoft.com/en-us/dotnet/api/system.drawing?view=dotnet-plat-ext-6.0
using System.Windows.Forms;
using System.Resources; //https://learn.microsoft.com/en-us/dotnet/api/system.resources?view=dotnet-plat-ext-6.0
using System.IO; //https://learn.microsoft.com/en-us/dotnet/api/system.io?view=dotnet-plat-ext-6.0

using ZedGraph;

namespace SyroZo;


//https://learn.microsoft.com/en-us/dotnet/framework/winforms/advanced/walkthrough-creating-free-form-windows-forms-applications
//https://stackoverflow.com/questions/27794544/c-sharp-why-public-partial-class
//https://learn.microsoft.com/en-us/dotnet/standard/microsoft-visual-basic-compatibility
public partial class ModelFitOptimization : System.Windows.Forms.Form
{

    /// <summary>
    /// Every bound starts at 0, and the "count == 1" tests below let the first value found set both
    /// the minimum and the maximum.
    /// </summary>
    private void EditAdsorptionGraphXYaxis()
    {
        int adsPointCount = 0;
        int selectedParameterCount = 0;
        double pHValue, adsValue;
        double pHMax = 0d;
        double pHMin = 0d;
        double adsMax = 0d;
        double adsMin = 0d;
        // Holds the largest column 3 value among parameter rows ticked in column 1, and is used as
        // a fallback adsorption bound when a range has no width.
        double maxParameterValue = 0d;
        double adsRange, adsStep, tickValue, pHRange, pHStep;
        string adsFormat, pHFormat;
        int adsMinorDivisions, pHMinorDivisions;

        for (int parameterRow = 0; parameterRow < dataGridIonAdsModelParameters.RowCount; parameterRow++)
        {
            if (Convert.ToBoolean(dataGridIonAdsModelParameters[1, parameterRow].Value))
            {
                adsValue = Convert.ToDouble(dataGridIonAdsModelParameters[3, parameterRow].Value);
                selectedParameterCount++;
                // The first ticked row sets the maximum even when it is negative, so a list of
                // negative values gives the largest of them rather than 0.
                if (adsValue > maxParameterValue || selectedParameterCount == 1)
                {
                    maxParameterValue = adsValue;
                }
            }
        }

        // The data scan runs only while at least one of the four bounds is still to be derived;
        // when all four are fixed, the typed values below replace the extremes.
        if (!chkBx_Adsmax.Checked || !chkBx_Adsmin.Checked || !chkBx_pHmax.Checked || !chkBx_pHmin.Checked)
        {
            for (int fitRow = 0; fitRow < dataGridAdsorptionDataToShowFit.RowCount; fitRow++)
            {
                int dataIndex = -1;
                {
                    // Each entry of the current set is a List<string> with the component name in
                    // element 0. The first entry whose name equals the grid's column 1 text is
                    // used; a name with no match leaves dataIndex at -1 and the row is skipped.
                    ArrayList currentSet = ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList;
                    string componentName = dataGridAdsorptionDataToShowFit[1, fitRow].Value.ToString();
                    for (int dataRow = 0; dataRow < currentSet.Count; dataRow++)
                    {
                        string dataName = (currentSet[dataRow] as List<string>)[0];
                        if (componentName == dataName)
                        {
                            dataIndex = dataRow;
                            break;
                        }
                    }

                    // A row adds points only when it is ticked in grid column 3 and its entry's
                    // element 1 parses as true, element 2 as a positive integer and element 3 as
                    // true.
                    if (dataIndex > -1
                        && Convert.ToBoolean(dataGridAdsorptionDataToShowFit[3, fitRow].Value)
                        && Convert.ToBoolean((currentSet[dataIndex] as List<string>)[1])
                        && Convert.ToInt32((currentSet[dataIndex] as List<string>)[2]) > 0
                        && Convert.ToBoolean((currentSet[dataIndex] as List<string>)[3]))
                    {
                        // The point list is read from currentSet[dataIndex], the same entry whose
                        // flags were checked above.
                        List<string> rowData = currentSet[dataIndex] as List<string>;
                        // Element 5 holds an offset added to each raw adsorption value before
                        // conversion. The points follow from element 6 as alternating pH and
                        // adsorption strings.
                        double offset = Convert.ToDouble(rowData[5]);
                        // Stepping by 2 while the index is below Count - 1 ignores a trailing pH
                        // that has no adsorption partner, and a pair with either half blank is
                        // skipped.
                        for (int pointIndex = 6; pointIndex < rowData.Count - 1; pointIndex += 2)
                        {
                            string pHText = rowData[pointIndex].Trim();
                            string adsText = rowData[pointIndex + 1].Trim();
                            if (pHText != "" && adsText != "")
                            {
                                pHValue = Convert.ToDouble(pHText);
                                // The offset is added before both conversion factors are applied.
                                // Example: a raw value of 2 with offset 0.5 and both factors equal
                                // to 1 gives 2.5.
                                adsValue = adsRawDataConversionTomolperLiter * adsDataUnitsConversionFrommolesperLiter * (Convert.ToDouble(adsText) + offset);
                                adsPointCount++;
                                if (pHValue > pHMax || adsPointCount == 1)
                                {
                                    pHMax = pHValue;
                                }
                                if (pHValue < pHMin || adsPointCount == 1)
                                {
                                    pHMin = pHValue;
                                }
                                if (adsValue > adsMax || adsPointCount == 1)
                                {
                                    adsMax = adsValue;
                                }
                                if (adsValue < adsMin || adsPointCount == 1)
                                {
                                    adsMin = adsValue;
                                }
                            }
                        }
                    }
                }
            }

            // With no points and no ticked parameters, pH runs from txtBxStartpH to txtBxEndpH and
            // adsorption runs from 0 to 1.
            if (adsPointCount == 0 && selectedParameterCount == 0)
            {
                pHMax = Convert.ToDouble(txtBxEndpH.Text);
                pHMin = Convert.ToDouble(txtBxStartpH.Text);
                adsMax = 1d;
                adsMin = 0d;
            }
            else if (adsPointCount == 0)
            {
                // adsMax stays 0 here, so the collapse handling below raises it to
                // maxParameterValue when that is positive, or to 1 when it is 0.
                pHMax = Convert.ToDouble(txtBxEndpH.Text);
                pHMin = Convert.ToDouble(txtBxStartpH.Text);
                adsMin = 0d;
            }

            // An adsorption range with no width is opened up. Two zeros give 0 to 1 or 0 to
            // maxParameterValue; a single negative value v gives v to -v, or v to
            // maxParameterValue; a single positive value v gives 0 to v. Example: one point at
            // -0.3 with no positive parameter gives -0.3 to 0.3.
            if (adsMin == adsMax)
            {
                if (adsMax == 0d && maxParameterValue == 0d)
                {
                    adsMax = 1d;
                }
                else if (adsMax == 0d && maxParameterValue > 0d)
                {
                    adsMax = maxParameterValue;
                }
                else if (adsMax < 0d && maxParameterValue == 0d)
                {
                    adsMax = -adsMax;
                }
                else if (adsMax < 0d && maxParameterValue > 0d)
                {
                    adsMax = maxParameterValue;
                }
                else if (adsMax > 0d)
                {
                    adsMin = 0d;
                }
            }

            // A pH range with no width is widened around the single value. Example: 7 becomes 3 to
            // 11, 12 becomes 8 to 14, 16 becomes 12 to 16, -1 becomes -1 to 7, and any value from
            // 0 to 4 becomes 0 to 8.
            if (pHMin == pHMax)
            {
                if (pHMin > 4d)
                {
                    pHMin -= 4d;
                    if (pHMax >= 10d && pHMax <= 14d)
                    {
                        pHMax = 14d;
                    }
                    else if (pHMax < 10d)
                    {
                        pHMax += 4d;
                    }
                }
                else if (pHMin < 0d)
                {
                    pHMax += 8d;
                }
                else
                {
                    pHMax = 8d;
                    pHMin = 0d;
                }
            }
        }

        // The typed minimum is applied before the typed maximum, so when both are ticked the
        // maximum block below sees the typed minimum and may move it.
        if (chkBx_Adsmin.Checked)
        {
            adsMin = Convert.ToDouble(txtBx_Adsmin.Text);
            if (adsMax < adsMin)
            {
                // A derived maximum below the typed minimum is moved above it. Example: a typed
                // minimum of 5 with a maximum of 3 gives 7, and a typed minimum of -1 with a
                // maximum of -3 gives 2.
                if (adsMin <= 0d)
                {
                    adsMax = adsMin - adsMax;
                }
                else
                {
                    adsMax = adsMin + (adsMin - adsMax);
                }
            }
            else if (adsMax == adsMin)
            {
                // An equal pair is opened upward. At 0 the top becomes maxParameterValue or 0.01;
                // otherwise it becomes maxParameterValue if that is higher, or else the value plus
                // its magnitude, so 2 becomes 4 and -2 becomes 0.
                if (adsMin == 0d)
                {
                    if (maxParameterValue > 0d)
                    {
                        adsMax = maxParameterValue;
                    }
                    else
                    {
                        adsMax = 0.01;
                    }
                }
                else if (maxParameterValue > adsMin)
                {
                    adsMax = maxParameterValue;
                }
                else
                {
                    adsMax += Math.Abs(adsMax);
                }
            }
        }

        // This mirrors the minimum handling. Example: a typed maximum of 3 with a minimum of 5
        // gives a minimum of -2; a typed maximum of -2 with a minimum of 1 gives -5. An equal pair
        // at 0 opens down to -maxParameterValue or -0.01, a positive pair drops the minimum to 0,
        // and -2 drops it to -4.
        if (chkBx_Adsmax.Checked)
        {
            adsMax = Convert.ToDouble(txtBx_Adsmax.Text);
            if (adsMax < adsMin)
            {
                if (adsMax <= 0d)
                {
                    adsMin = adsMax - (adsMin - adsMax);
                }
                else
                {
                    adsMin = adsMax - adsMin;
                }
            }
            else if (adsMax == adsMin)
            {
                if (adsMax == 0d)
                {
                    if (maxParameterValue > 0d)
                    {
                        adsMin = -maxParameterValue;
                    }
                    else
                    {
                        adsMin = -0.01;
                    }
                }
                else if (adsMax > 0d)
                {
                    adsMin = 0d;
                }
                else
                {
                    adsMin -= Math.Abs(adsMax);
                }
            }
        }

        // Typed pH bounds only repair an inverted pair, by placing the other bound 4 units away;
        // an equal pair is left as it is.
        if (chkBx_pHmin.Checked)
        {
            pHMin = Convert.ToDouble(txtBx_pHmin.Text);
            if (pHMax < pHMin)
            {
                pHMax = pHMin + 4d;
            }
        }

        if (chkBx_pHmax.Checked)
        {
            pHMax = Convert.ToDouble(txtBx_pHmax.Text);
            if (pHMax < pHMin)
            {
                pHMin = pHMax - 4d;
            }
        }

        adsRange = adsMax - adsMin;
        if (!chkbx_Adsincr.Checked || Convert.ToDouble(txtBx_Adsincr.Text) <= 0d)
        {
            // A range of exactly 1 gets a step of 0.1 and 10 ticks; the general rule would end at
            // 0.25 and 4 ticks.
            if (adsRange == 1d)
            {
                adsStep = 0.1;
            }
            else
            {
                // The step starts at the power of ten at or below the range, and the loops then
                // keep the tick count between 4 and 12. Example: a range of 0.37 starts at 0.1
                // with 3.7 ticks and is halved to 0.05 for 7.4 ticks; a range of 25 starts at 10
                // and is halved to 5 for 5 ticks.
                adsStep = Math.Pow(10d, Math.Floor(Math.Log10(adsRange)));
            }
            while (adsRange / adsStep > 12d)
            {
                adsStep *= 2d;
            }
            while (adsRange / adsStep < 4d)
            {
                adsStep /= 2d;
            }
        }
        else
        {
            // A typed positive step is taken as is; zero or a negative value falls back to the
            // automatic step above.
            adsStep = Convert.ToDouble(txtBx_Adsincr.Text);
        }

        // An unfixed minimum is moved down to a multiple of the step, counted from 0. Example with
        // a step of 0.05: -0.23 becomes -0.25 and 0.23 becomes 0.2; a minimum of 0 stays 0.
        if (!chkBx_Adsmin.Checked)
        {
            tickValue = 0d;
            if (adsMin < 0d)
            {
                while (tickValue > adsMin)
                {
                    tickValue -= adsStep;
                }
            }
            else if (adsMin > 0d)
            {
                while (tickValue + adsStep < adsMin)
                {
                    tickValue += adsStep;
                }
            }
            adsMin = tickValue;
        }

        // An unfixed maximum is moved up to the nearest multiple of the step at or above it.
        // Example with a step of 0.05: 0.23 becomes 0.25 and -0.23 becomes -0.2.
        if (!chkBx_Adsmax.Checked)
        {
            tickValue = 0d;
            if (adsMax < 0d)
            {
                while (tickValue - adsStep > adsMax)
                {
                    tickValue -= adsStep;
                }
            }
            else if (adsMax > 0d)
            {
                while (tickValue < adsMax)
                {
                    tickValue += adsStep;
                }
            }
            adsMax = tickValue;
        }

        // The pH step starts at 1 for any range above 1, at 0.1 for a range of exactly 1, and at
        // the power of ten below the range otherwise; the loops then keep 4 to 18 ticks. Example:
        // a range of 14 keeps 1 for 14 ticks, 30 doubles to 2 for 15 ticks, and 2 halves to 0.5
        // for 4 ticks.
        pHRange = pHMax - pHMin;
        if (!chkbx_pHincr.Checked || Convert.ToDouble(txtBx_pHincr.Text) <= 0d)
        {
            if (pHRange == 1d)
            {
                pHStep = 0.1;
            }
            else if (pHRange > 1d)
            {
                pHStep = 1d;
            }
            else
            {
                pHStep = Math.Pow(10d, Math.Floor(Math.Log10(pHRange)));
            }
            while (pHRange / pHStep > 18d)
            {
                pHStep *= 2d;
            }
            while (pHRange / pHStep < 4d)
            {
                pHStep /= 2d;
            }
        }
        else
        {
            pHStep = Convert.ToDouble(txtBx_pHincr.Text);
        }

        // This uses the same snapping as the adsorption bounds, with pHStep. Example: with a step
        // of 1, the range 2.7 to 11.2 becomes 2 to 12.
        if (!chkBx_pHmin.Checked)
        {
            tickValue = 0d;
            if (pHMin < 0d)
            {
                while (tickValue > pHMin)
                {
                    tickValue -= pHStep;
                }
            }
            else if (pHMin > 0d)
            {
                while (tickValue + pHStep < pHMin)
                {
                    tickValue += pHStep;
                }
            }
            pHMin = tickValue;
        }

        if (!chkBx_pHmax.Checked)
        {
            tickValue = 0d;
            if (pHMax < 0d)
            {
                while (tickValue - pHStep > pHMax)
                {
                    tickValue -= pHStep;
                }
            }
            else if (pHMax > 0d)
            {
                while (tickValue < pHMax)
                {
                    tickValue += pHStep;
                }
            }
            pHMax = tickValue;
        }

        // Labels show as many decimals as the step needs. Minor divisions default to 5 for
        // adsorption and 2 for pH when the step's digits match none of the tested divisors.
        adsFormat = "F" + Convert.ToString(GetStepDecimals(adsStep));
        adsMinorDivisions = GetMinorDivisions(adsStep, 5);
        pHMinorDivisions = GetMinorDivisions(pHStep, 2);
        pHFormat = "F" + Convert.ToString(GetStepDecimals(pHStep));

        // Only unticked boxes are overwritten, so a ticked box keeps what the user typed. Each
        // step box follows only its own checkbox, so a ticked step box holding zero or less keeps
        // its text while the automatic step is used.
        if (!chkBx_Adsmax.Checked)
        {
            txtBx_Adsmax.Text = adsMax.ToString();
        }
        if (!chkBx_Adsmin.Checked)
        {
            txtBx_Adsmin.Text = adsMin.ToString();
        }
        if (!chkbx_Adsincr.Checked)
        {
            txtBx_Adsincr.Text = adsStep.ToString();
        }
        if (!chkBx_pHmax.Checked)
        {
            txtBx_pHmax.Text = pHMax.ToString();
        }
        if (!chkBx_pHmin.Checked)
        {
            txtBx_pHmin.Text = pHMin.ToString();
        }
        if (!chkbx_pHincr.Checked)
        {
            txtBx_pHincr.Text = pHStep.ToString();
        }

        // The minor step is the major step divided by the division count, so a step of 0.05 split
        // 5 ways gives minor ticks every 0.01. The branch below sets the same values with the axes
        // swapped.
        if (chkBxShowpHonXaxis.Checked)
        {
            zgModelFit.YAxis.Scale.Max = adsMax;
            zgModelFit.YAxis.Scale.Min = adsMin;
            zgModelFit.XAxis.Scale.Max = pHMax;
            zgModelFit.XAxis.Scale.Min = pHMin;
            zgModelFit.YAxis.Scale.MajorStep = adsStep;
            zgModelFit.XAxis.Scale.MajorStep = pHStep;
            zgModelFit.YAxis.Scale.MinorStep = zgModelFit.YAxis.Scale.MajorStep / adsMinorDivisions;
            zgModelFit.XAxis.Scale.MinorStep = zgModelFit.XAxis.Scale.MajorStep / pHMinorDivisions;
            zgModelFit.YAxis.Scale.Format = adsFormat;
            zgModelFit.XAxis.Scale.Format = pHFormat;
            return;
        }

        zgModelFit.YAxis.Scale.Max = pHMax;
        zgModelFit.YAxis.Scale.Min = pHMin;
        zgModelFit.XAxis.Scale.Max = adsMax;
        zgModelFit.XAxis.Scale.Min = adsMin;
        zgModelFit.YAxis.Scale.MajorStep = pHStep;
        zgModelFit.XAxis.Scale.MajorStep = adsStep;
        zgModelFit.YAxis.Scale.MinorStep = zgModelFit.YAxis.Scale.MajorStep / pHMinorDivisions;
        zgModelFit.XAxis.Scale.MinorStep = zgModelFit.XAxis.Scale.MajorStep / adsMinorDivisions;
        zgModelFit.YAxis.Scale.Format = pHFormat;
        zgModelFit.XAxis.Scale.Format = adsFormat;
    }

    /// <summary>
    /// Counts the decimal places needed to print step in fixed-point form from its current-culture
    /// ToString text. The count is the digits after the separator in the mantissa plus the exponent
    /// of an "E-" suffix. Example: "0.05" gives 2, "1E-05" gives 5, "2.5E-05" gives 1 + 5 = 6, and
    /// "2" gives 0.
    /// </summary>
    private static int GetStepDecimals(double step)
    {
        int decimals = 0;
        int exponentDigits = 0;
        string stepText = step.ToString();
        if (stepText.Contains("E-"))
        {
            exponentDigits = Convert.ToInt16(stepText.Substring(stepText.IndexOf("E-") + 2));
            stepText = stepText.Substring(0, stepText.IndexOf("E-"));
            decimals = exponentDigits;
        }
        else if (stepText.Contains("E"))
        {
            // A positive-exponent form such as "1E+16" keeps only its mantissa, so its exponent
            // adds no decimals.
            stepText = stepText.Substring(0, stepText.IndexOf("E"));
        }

        // Both "." and "," are checked so the count also works where the current culture uses a
        // comma as the decimal separator.
        if (stepText.Contains("."))
        {
            stepText = stepText.Substring(stepText.IndexOf(".") + 1);
            decimals = stepText.Length + exponentDigits;
        }
        else if (stepText.Contains(","))
        {
            stepText = stepText.Substring(stepText.IndexOf(",") + 1);
            decimals = stepText.Length + exponentDigits;
        }
        return decimals;
    }

    /// <summary>
    /// Picks how many minor ticks split one major step. It removes the decimal separator from the
    /// step text and tests the remaining digits as a number against 9, 8, 7, 6, 5, 3 and 2 in that
    /// order, and the first divisor that fits wins. Example: 0.05 becomes "005", which is 5 and
    /// gives 5; 0.2 gives 4; 0.25 gives 5; 12 gives 3, because 6 is tested before 2; and 0.1 or 1
    /// gives defaultDivisions.
    /// </summary>
    private static int GetMinorDivisions(double step, int defaultDivisions)
    {
        string digitsText = step.ToString();
        if (digitsText.Contains("."))
        {
            digitsText = digitsText.Replace(".", "");
        }
        else if (digitsText.Contains(","))
        {
            digitsText = digitsText.Replace(",", "");
        }
        // Leading zeros left after the separator is removed disappear on parsing, so only the
        // significant digits decide the result.
        double digitsValue = Convert.ToDouble(digitsText);

        if (digitsValue % 9d == 0d)
        {
            return 4;
        }
        if (digitsValue % 8d == 0d)
        {
            return 4;
        }
        if (digitsValue % 7d == 0d)
        {
            return 2;
        }
        if (digitsValue % 6d == 0d)
        {
            return 3;
        }
        if (digitsValue % 5d == 0d)
        {
            return 5;
        }
        if (digitsValue % 3d == 0d)
        {
            return 3;
        }
        if (digitsValue % 2d == 0d)
        {
            return 4;
        }
        return defaultDivisions;
    }

}
