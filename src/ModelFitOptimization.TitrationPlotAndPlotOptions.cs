#pragma warning disable CA1416 // Validate platform compatibility

#pragma warning disable CA2000
#pragma warning disable CA2213

using System;
using System.Collections.Generic;
using System.Resources;
using System.Linq;
using System.Drawing;

using System.Windows.Forms;

using ZedGraph;

using SyroZo.Properties;


namespace SyroZo
{
    public partial class ModelFitOptimization : Form
    {
        private void PlotODTitration()
        {
            lastgraphshown = 9;

            // get min and max values of X-axis

            double xamin = 0;
            double xamax = 0;
            double xvalue = 1;
            bool firstvaluefound = true;

            // get min and max values of Y-axis

            double ymax;
            bool plotthispoint;

            // other variables

            bool flag = true;   // used to loop through pHs even if all pHs are slected for plot but not all pHs are in the fit

            double xstep;		// xstep is the X-axis major step
            double xsig;		// used to calculate extended major X-axis limits

            string XaxisFormat;
            string XaxisLabel;

            double xfactor = 1;     // mol/L or mmol/L or μmol/L

            double acidfactor;

            double ystep;		// ystep is the Y-axis major step
            double ysig;		// used to calculate extended major Y-axis limits
            double ymaxx;       // used to calculate extended major Y-axis limits
            double yminn;       // used to calculate extended major Y-axis limits

            string YaxisFormat;

            double PlotpHmin;
            double PlotpHmax;
            double pHrange;

            string pHvalue;

            double tlc;
            double multiplier;

            double delta1;
            double tempdelta1 = 0;
            double testdelta1 = 0;
            double delta2;
            double tempdelta2 = 0;
            double testdelta2 = 0;
            double delta3;
            double tempdelta3 = 0;
            double testdelta3 = 0;

            // preset the acid or base volume sign multiplier

            acidfactor = 1;

            // If chkBxPlotAcidMinusBase is checked, invert the sign of the acid volume calculated from the base volume.

            if (chkBxPlotAcidMinusBase.Checked)
                acidfactor = -1;

            // get end and start pH values from the "Display Controls" tab

            PlotpHmax = Convert.ToDouble(txtBxEndpH.Text);
            PlotpHmin = Convert.ToDouble(txtBxStartpH.Text);


            // if Analyze Each Loop is checked and Plot Loading Capacity is checked, set PlotpHmin to 0

            if (chkBxAnalyzeEachLoop.Checked && chkBxPlotLC.Checked)
                PlotpHmin = 0;

            // Index of the last column of a row, counted from the first row's length; every row is
            // read at this index, so all rows must be at least that long.
            int indextouse = (titrationList[0] as List<string>).Count - 1; // -1 because the first list is pHs so start at the last element of that list and count down
            string stringtouse;

            // get the values for pH at Titration pH Controls tab

            double pHepsonpoint1 = Convert.ToDouble(txtBxTitrtionpHpoint1.Text);
            double pHepsonpoint2 = Convert.ToDouble(txtBxTitrtionpHpoint2.Text);

            // get the values for plotting the analytical, IE or S-H error
            // calc'ed errors

            bool eoliessmallincluded;
            bool lcerroriscalced;
            string calculatederrorstyoe;
            int maxnoiterations = Convert.ToInt32(txtBxMaxNoOfIterations.Text);

            // Clear data

            for (int i = 0; i < 6; i++)
                (curveSetTitrationResults[i] as LineItem).Clear();

            (curveSetLCerror_ResultsData[7] as PointPairList).Clear();
            (curveSetIerror_ResultsData[7] as PointPairList).Clear();

            zgTitrationResults.GraphObjList.Clear();

            // Preset axes properties: X-axis max and min values and steps
            zgTitrationResults.XAxis.Scale.Max = 35;
            zgTitrationResults.XAxis.Scale.Min = -35;
            zgTitrationResults.XAxis.Scale.MajorStep = 10;
            zgTitrationResults.XAxis.Scale.MinorStep = 5;

            // Get the concentration multiplier for plotting

            if (rdbtPlotTitrant_mL.Checked)
            {
                if (rdbtPlotTitrant_mL.Text == "mL") // presently within ModelFitOptimization not using "L" to mean liters
                    xfactor = 1000; // 1e3
                else if (rdbtPlotTitrant_mL.Text == "m³")
                    xfactor = 0.001; // 1e-3
            }
            else if (rdbtPlotTitrant_molL.Checked)
            {
                if (rdbtPlotTitrant_molL.Text == "mmol/L")
                    xfactor = 1000; // 1e3
                else if (rdbtPlotTitrant_molL.Text == "μmol/L")
                    xfactor = 1000000; // 1e6
            }

            for (int j = 0; j < titrationList.Count; j++)
            {
                plotthispoint = false;

                //convert value in titrationList

                pHvalue = (titrationList[j] as List<string>)[0];
                ymax = Convert.ToDouble(pHvalue);  // ymax is EQUIVALENT for TITRATION TO PH

                // get rid of pHs configured to not be plotted

                if (chkBxAnalyzeEachLoop.Checked && chkBxPlotNormal.Checked && j < titrationList.Count - 1)
                {
                    if (Convert.ToDouble((titrationList[j + 1] as List<string>)[0]) == ymax)
                    {
                        plotthispoint = true;
                    }
                }
                else if (chkBxAnalyzeEachLoop.Checked && !chkBxPlotLC.Checked) // then chkBxPlotNormal is NOT checked
                { // This means chkBxPlotpHeachLoop is checked AND chkBxPlotLC is NOT checked
                  // Each loop is plotted except loop 0, as in the other result plots 

                    stringtouse = (titrationList[j] as List<string>)[indextouse];
                    // Keeps only the integer part before the first '.' of the loop counter; a
                    // value with no '.' makes IndexOf return -1 and Substring throw.
                    stringtouse = stringtouse.Substring(0, stringtouse.IndexOf("."));

                    if (stringtouse == "0")
                    {
                        plotthispoint = true;
                    }
                }
                else if (chkBxAnalyzeEachLoop.Checked && chkBxPlotLC.Checked)
                {
                    // In loading-capacity mode only rows at the highlighted pH are drawn, and the
                    // Y value becomes the integer part of the last column rather than the pH.
                    if (ymax == lastpHhighlighted)
                    {
                        stringtouse = (titrationList[j] as List<string>)[indextouse];
                        stringtouse = stringtouse.Substring(0, stringtouse.IndexOf("."));
                        ymax = Convert.ToDouble(stringtouse);
                        // PlotpHmax tracks the last drawn loading capacity, so the Y-axis top
                        // follows the data instead of the end-pH text box.
                        PlotpHmax = ymax; // Makes no sense plotting a LC graph beyond the range so set plot max/min to equal the loading capacity range
                    }
                    else
                        plotthispoint = true;
                }

                // DO THE PLOT

                if (!plotthispoint) // plot
                {
                    // get the equivalence of adsorption mol/L

                    if (rdbtPlotTitrant_mL.Checked)
                    {
                        xvalue = Convert.ToDouble((titrationList[j] as List<string>)[1]); // xvalue is EQUIVALENT for adsorption mol/L or complexvol
                    }
                    else if (rdbtPlotTitrant_molL.Checked)
                    {
                        xvalue = Convert.ToDouble((titrationList[j] as List<string>)[2]); // xvalue is EQUIVALENT for adsorption mol/L or complexvol
                    }

                    // Sign and unit scaling go together: for example, 0.0025 mol/L shown as mmol/L
                    // with Acid minus Base checked becomes 0.0025 * 1000 * -1 = -2.5.
                    xvalue *= xfactor * acidfactor;

                    // value for "Titration" plot

                    (curveSetTitrationResults[0] as LineItem).AddPoint(xvalue, ymax);  // xvalue is EQUIVALENT for adsorption mol/L

                    // value for "ß" plot

                    if (chkBxInclude_BufferCapacity.Checked)
                    {
                        delta1 = Convert.ToDouble((titrationList[j] as List<string>)[3]);
                        (curveSetTitrationResults[1] as LineItem).AddPoint(delta1, ymax);

                        // The min and max trackers start from row 0's value only when row 0 is
                        // drawn; otherwise they start from 0, and that 0 may become the min or
                        // max.
                        if (j == 0)
                        { testdelta1 = delta1; tempdelta1 = delta1; }

                        if (delta1 < testdelta1) testdelta1 = delta1;
                        if (delta1 > tempdelta1) tempdelta1 = delta1;
                    }

                    // value for "1/ß" plot

                    if (chkBxInclude_firstDerivative.Checked)
                    {
                        delta2 = Convert.ToDouble((titrationList[j] as List<string>)[4]);
                        (curveSetTitrationResults[2] as LineItem).AddPoint(delta2, ymax);

                        if (j == 0)
                        { testdelta2 = delta2; tempdelta2 = delta2; }

                        if (delta2 < testdelta2) testdelta2 = delta2;
                        if (delta2 > tempdelta2) tempdelta2 = delta2;
                    }

                    // value for "2nd Deriv." plot

                    if (chkBxInclude_secondDerivative.Checked)
                    {
                        delta3 = Convert.ToDouble((titrationList[j] as List<string>)[5]);
                        (curveSetTitrationResults[3] as LineItem).AddPoint(delta3, ymax);

                        if (j == 0)
                        { testdelta3 = delta3; tempdelta3 = delta3; }

                        if (delta3 < testdelta3) testdelta3 = delta3;
                        if (delta3 > tempdelta3) tempdelta3 = delta3;
                    }

                    // value for pH endpoint

                    if (chkBxTitrtionpHpoint1.Checked && ymax == pHepsonpoint1 && !chkBxAnalyzeEachLoop.Checked)
                    {
                        // Each marker is an L-shaped polyline: from the left edge at the endpoint
                        // pH, across to the curve, then down to the axis. The first and last
                        // points are moved to the real axis limits once the axes are set.
                        (curveSetTitrationResults[4] as LineItem).AddPoint(-20, ymax);
                        (curveSetTitrationResults[4] as LineItem).AddPoint(xvalue, ymax);
                        (curveSetTitrationResults[4] as LineItem).AddPoint(xvalue, 0);
                    }

                    // Exact double comparison, so the marker appears only when a stored pH equals
                    // the text-box value exactly.
                    if (chkBxTitrtionpHpoint2.Checked && ymax == pHepsonpoint2 && !chkBxAnalyzeEachLoop.Checked)
                    {
                        (curveSetTitrationResults[5] as LineItem).AddPoint(-20, ymax);
                        (curveSetTitrationResults[5] as LineItem).AddPoint(xvalue, ymax);
                        (curveSetTitrationResults[5] as LineItem).AddPoint(xvalue, 0);
                    }


                    // Get the calced error values

                    eoliessmallincluded = false;
                    lcerroriscalced = false; // lcerroriscalced tells whether we have to check to see if the pH is included in a low capacity

                    // check if the IE has been taken into account and corrected for and get boolean, list position for Error 7 curve, and store the ionic strength of that pH

                    ionicStrength = Convert.ToDouble((speciationgridpHIf[j + (1 + 1)] as List<string>)[1]);
                    if (ionicStrength > 0.5)
                        eoliessmallincluded = true;

                    // Check to see if the number of iterations exceeds the max allowed and store info if yes

                    calculatederrorstyoe = (titrationList[j] as List<string>)[(7)];
                    // Column 7 holds a number of iterations that must contain a '.'; only the
                    // integer part is compared to the maximum.
                    calculatederrorstyoe = calculatederrorstyoe.Substring(0, calculatederrorstyoe.IndexOf("."));

                    if (Convert.ToInt32(calculatederrorstyoe) > maxnoiterations)
                        lcerroriscalced = true;

                    // set flags for displaying the data on the graph

                    if (lcerroriscalced && Program.showLCerror)
                        (curveSetLCerror_Results[7] as LineItem).AddPoint(xvalue, ymax);
                    else if (eoliessmallincluded && Program.showIerror)
                        (curveSetIerror_Results[7] as LineItem).AddPoint(xvalue, ymax);

                    // get rid of pHs higher than or lower than allowed if desireable

                    if ((chkBx_pHmax.Checked && ymax > Convert.ToDouble(txtBx_pHmax.Text)) ||
                    (chkBx_pHmin.Checked && ymax < Convert.ToDouble(txtBx_pHmin.Text)))
                    {
                        flag = false;
                    }
                    else
                        flag = true;

                    // set the X-axis mins and maxes

                    if (flag == true && firstvaluefound != false)
                    {
                        xamax = xvalue;
                        xamin = xvalue;
                        firstvaluefound = false;
                    }
                    else if (flag == true)
                    {
                        if (xvalue > xamax)
                            xamax = xvalue;
                        if (xvalue < xamin)
                            xamin = xvalue;
                    }
                }
            }

            // Label the curves

            (curveSetTitrationResults[0] as LineItem).Label.Text = "Titration";
            if (chkBxInclude_BufferCapacity.Checked)
                (curveSetTitrationResults[1] as LineItem).Label.Text = "ß";
            else
                (curveSetTitrationResults[1] as LineItem).Label.Text = "";
            if (chkBxInclude_firstDerivative.Checked)
                (curveSetTitrationResults[2] as LineItem).Label.Text = "1/ß";
            else
                (curveSetTitrationResults[2] as LineItem).Label.Text = "";
            if (chkBxInclude_secondDerivative.Checked)
                (curveSetTitrationResults[3] as LineItem).Label.Text = "2nd Deriv.";
            else
                (curveSetTitrationResults[3] as LineItem).Label.Text = "";

            // get and set the factor for this value and the next

            ymax = xamax - xamin;

            // reduce the values to a manageable range while maintaining the ratio of the values to each other

            double xfactorfine = 0;
            int factorfactorfactor;

            // A zero range, as with a single point, would give Log10(0) = -infinity, so it is
            // replaced by 0.1.
            if (ymax == 0)
                ymax = 0.1; // so no log10 of zero

            // Very wide or very narrow ranges are rescaled to a mantissa of 1 to 10, and the axis
            // label then shows the power of ten. For example, a range of 2.5e-5 gives a floor log
            // of -5 and a factor of 1e5, so the range becomes 2.5. Only the titration and error
            // curves are rescaled here; the ß and derivative curves are mapped onto the axis
            // later.
            if (ymax > 1000000 || ymax < 0.0001)
            {
                factorfactorfactor = Convert.ToInt16(Math.Floor((Math.Log10(ymax))));
                xfactorfine = Math.Pow(10, -factorfactorfactor);

                for (int i = 0; i < (curveSetTitrationResults[0] as LineItem).Points.Count; i++)
                {
                    xvalue = (curveSetTitrationResults[0] as LineItem).Points[i].X;
                    xvalue = xvalue * xfactorfine;
                    (curveSetTitrationResults[0] as LineItem).Points[i].X = xvalue;
                }

                for (int i = 0; i < (curveSetLCerror_Results[7] as LineItem).Points.Count; i++)
                {
                    xvalue = (curveSetLCerror_Results[7] as LineItem).Points[i].X;
                    xvalue = xvalue * xfactorfine;
                    (curveSetLCerror_Results[7] as LineItem).Points[i].X = xvalue;
                }

                for (int i = 0; i < (curveSetIerror_Results[7] as LineItem).Points.Count; i++)
                {
                    xvalue = (curveSetIerror_Results[7] as LineItem).Points[i].X;
                    xvalue = xvalue * xfactorfine;
                    (curveSetIerror_Results[7] as LineItem).Points[i].X = xvalue;
                }

                ymax *= xfactorfine;
                xamax *= xfactorfine;
                xamin *= xfactorfine;
            }

            // Otherwise the step starts at the power of ten at or below the range, then is doubled
            // or halved until the range holds 4 to 12 steps. For example, a range of 37 starts at
            // 10 (3.7 steps) and is halved to 5, giving 7.4 steps.
            if (ymax == 1)
            {
                xstep = 0.1;
            }
            else
            {
                double greaterthanpowten;
                greaterthanpowten = Math.Floor((Math.Log10(ymax)));
                xstep = Math.Pow(10, greaterthanpowten);
            }

            while (ymax / xstep > 12) { xstep *= 2; }
            while (ymax / xstep < 4) { xstep /= 2; }

            factorfactorfactor = Convert.ToInt16(Math.Floor((Math.Log10(xstep))));

            // Rounding removes float noise left by the halvings. For steps below 1 it keeps as
            // many decimals as the step's leading digit position, so 0.25 rounded to 1 decimal
            // becomes 0.3 (banker's rounding would give 0.2).
            if (factorfactorfactor > 0 || xstep > 1)
                xstep = Math.Round(xstep, 0);
            else if (xstep < 1)
                xstep = Math.Round(xstep, -factorfactorfactor);

            factorfactorfactor = Convert.ToInt16(Math.Floor((Math.Log10(xstep))));

            // set X-axis minor steps

            if (xstep <= 1 && xstep / 5 == Math.Pow(10, Math.Floor((Math.Log10(xstep / 5)))))
            {
                xsig = xstep / 5;
            }
            else if (xstep > 1 && xstep % 4 == 0)
            {
                xsig = xstep / 4;
            }
            else if (xstep > 1 && xstep % 4 == 2)
            {
                xsig = xstep / 4;
            }
            else
                xsig = xstep / 2;

            // find the max extension factor of the X-axis

            tlc = xamin;

            if (tlc < 0 && xamax > 0)
                tlc = 0;

            while (tlc < xamax)
            {
                tlc += xstep;
            }

            ymaxx = tlc;

            // readjust ymaxx to round it off

            if (factorfactorfactor > 0)
                ymaxx = Math.Round(ymaxx, 0);
            else if (factorfactorfactor > -14)
                ymaxx = Math.Round(ymaxx, -factorfactorfactor + 1);
            else
                ymaxx = Math.Round(ymaxx, 15);

            // In percent mode the top is fixed at 100 whatever the data.
            if (rdBtAqueousPlotPercent.Checked)
            {
                ymaxx = 100;
            }

            // get min extension factor of the X-axis

            tlc = 0;

            while (tlc > xamin)
            {
                tlc -= xstep;
            }

            yminn = tlc;

            // readjust yminn to round it off

            if (factorfactorfactor > 0)
                yminn = Math.Round(yminn, 0);
            else if (factorfactorfactor > -14)
                yminn = Math.Round(yminn, -factorfactorfactor + 1);
            else
                yminn = Math.Round(yminn, 15);

            // When the largest value sits within a quarter of a minor step of the top, the top is
            // pushed out so the last point is not drawn on the border.
            if (xamax > (ymaxx - xsig / 4) && rdBtAqueousPlotPercent.Checked)
            {
                ymaxx += 2;
            }
            else if (xamax > (ymaxx - xsig / 4))
            {
                ymaxx += xsig;

            }

            // Makes the axis at least one major step wide.
            while ((ymaxx - yminn) < xstep)
            {
                ymaxx += xsig;
            }

            // set X-axis format

            if (!chkBx_Concincr.Checked)
            {
                if (xstep >= 1)
                {
                    XaxisFormat = "F" + "0";
                }
                else
                {
                    int placestouse = -factorfactorfactor;
                    XaxisFormat = "F" + placestouse.ToString();
                }
            }
            else // chkBx_Concincr is checked - text must be entered in txtBx_Concincr.text because there is no way to uncheck it if its not
            {
                XaxisFormat = txtBx_Concincr.Text;

                // The number of decimals is taken from the text after the first '.' or ',' with
                // trailing zeros dropped. For example, "0.250" gives "F2".
                if (XaxisFormat.Contains(".") || XaxisFormat.Contains(","))
                {
                    if (XaxisFormat.Contains("."))
                        XaxisFormat = XaxisFormat.Substring(XaxisFormat.IndexOf(".") + (1));
                    else if (XaxisFormat.Contains(","))
                        XaxisFormat = XaxisFormat.Substring(XaxisFormat.IndexOf(",") + (1));

                    while (XaxisFormat.EndsWith("0"))
                    {
                        XaxisFormat = XaxisFormat.Substring(0, XaxisFormat.Length - (1));
                    }

                    XaxisFormat = "F" + (XaxisFormat.Length).ToString();
                }
                else
                    XaxisFormat = "F0";
            }

            // Add the X-axis label

            if (rdbtPlotTitrant_mL.Checked)
                XaxisLabel = rdbtPlotTitrant_mL.Text;
            else
                XaxisLabel = rdbtPlotTitrant_molL.Text;

            // xfactorfine is nonzero only when the rescaling above ran, so the label shows the
            // power removed. For example, a factor of 1e5 shows as (10^-5).
            if (xfactorfine != 0)
            {
                factorfactorfactor = -Convert.ToInt16(Math.Log10(xfactorfine));
                XaxisLabel = XaxisLabel + " (10^" + factorfactorfactor.ToString() + ")";
            }

            if (!chkBxPlotAcidMinusBase.Checked)
            {
                if (rdbtPlotTitrant_mL.Checked)
                {
                    // The arrows show which side of zero belongs to acid and which to base; Acid
                    // minus Base swaps the sides because it negated the values.
                    if (xamin < 0 && xamax > 0)
                        XaxisLabel = "<--    Acid Vol., " + XaxisLabel + "             Base Vol., " + XaxisLabel + "    -->";
                    else if (xamin >= 0 && xamax > 0)
                        XaxisLabel = "             Base Vol., " + XaxisLabel + "    -->";
                    else
                        XaxisLabel = "<--    Acid Vol., " + XaxisLabel;
                }
                else
                {
                    if (xamin < 0 && xamax > 0)
                        XaxisLabel = "<--    Equivalent Acid Conc., " + XaxisLabel + "             Equivalent Base Conc., " + XaxisLabel + "    -->";
                    else if (xamin >= 0 && xamax > 0)
                        XaxisLabel = "             Equivalent Base Conc., " + XaxisLabel + "    -->";
                    else
                        XaxisLabel = "<--    Equivalent Acid Conc., " + XaxisLabel;
                }
            }
            else
            {
                if (rdbtPlotTitrant_mL.Checked)
                {
                    if (xamin < 0 && xamax > 0)
                        XaxisLabel = "<--    Base Vol., " + XaxisLabel + "             Acid Vol., " + XaxisLabel + "    -->";
                    else if (xamin >= 0 && xamax > 0)
                        XaxisLabel = "             Acid Vol., " + XaxisLabel + "    -->";
                    else
                        XaxisLabel = "<--    Base Vol., " + XaxisLabel;
                }
                else
                {
                    if (xamin < 0 && xamax > 0)
                        XaxisLabel = "<--    Equivalent Base Conc., " + XaxisLabel + "             Equivalent Acid Conc., " + XaxisLabel + "    -->";
                    else if (xamin >= 0 && xamax > 0)
                        XaxisLabel = "             Equivalent Acid Conc., " + XaxisLabel + "    -->";
                    else
                        XaxisLabel = "<--    Equivalent Base Conc., " + XaxisLabel;
                }
            }

            // Set ß curve properties

            if (chkBxInclude_BufferCapacity.Checked && tempdelta1 > testdelta1)
            {
                ymax = ymaxx - yminn; // xdif = Max - Min
                xamax = tempdelta1 - testdelta1;// Ymax - Ymin

                if (chkBxMultiplierBuffer.Checked)
                {
                    multiplier = Convert.ToDouble(txtBxMultiplierBuffer.Text);
                }
                else
                {
                    // The auto multiplier makes the curve's spread fill half the X-axis width. For
                    // example, an axis width of 20 and a spread of 0.8 give 12.5, which rounds to
                    // 12.
                    multiplier = 0.5 * ymax / xamax;

                    if (multiplier > 1 && multiplier < 10)
                        multiplier = Math.Round(multiplier, 1);
                    else if (multiplier > 10)
                        multiplier = Math.Round(multiplier, 0);
                    else if (multiplier < 0.0001)
                    {
                        // get digit and rounding factors

                        tlc = -Math.Round(Math.Log10(multiplier), 0) + 1;
                        ymax = multiplier * Math.Pow(10, tlc);
                        ymax = Math.Round(ymax, 1);
                        multiplier = ymax * Math.Pow(10, -tlc);
                    }
                    else
                        multiplier = Math.Round(multiplier, 4);

                    // The computed multiplier is written back to the text box, so it can be
                    // checked later and reused.
                    txtBxMultiplierBuffer.Text = multiplier.ToString();
                }

                // multiply Y axis values to get higher Y-axis values

                for (int i = 0; i < (curveSetTitrationResults[1] as LineItem).Points.Count; i++)
                {
                    ymax = (curveSetTitrationResults[1] as LineItem).Points[i].X;
                    // The curve is shifted so its smallest value lands on the left edge of the
                    // axis, then scaled.
                    ymax = ((ymax - testdelta1) * multiplier) + yminn;
                    (curveSetTitrationResults[1] as LineItem).Points[i].X = ymax;
                }
            }

            // Set 1/ß curve properties

            if (chkBxInclude_firstDerivative.Checked && tempdelta2 > testdelta2)
            {
                ymax = ymaxx - yminn; // xdif = Max - Min
                xamax = tempdelta2 - testdelta2; // Ymax - Ymin

                if (chkBxMultiplierInverseBuffer.Checked)
                {
                    multiplier = Convert.ToDouble(txtBxMultiplierInverseBuffer.Text);
                }
                else
                {
                    multiplier = 0.5 * ymax / xamax;

                    if (multiplier > 1 && multiplier < 10)
                        multiplier = Math.Round(multiplier, 1);
                    else if (multiplier > 10)
                        multiplier = Math.Round(multiplier, 0);
                    else if (multiplier < 0.0001)
                    {
                        // get digit and rounding factors

                        tlc = -Math.Round(Math.Log10(multiplier), 0) + 1;
                        ymax = multiplier * Math.Pow(10, tlc);
                        ymax = Math.Round(ymax, 1);
                        multiplier = ymax * Math.Pow(10, -tlc);
                    }
                    else
                        multiplier = Math.Round(multiplier, 4);

                    txtBxMultiplierInverseBuffer.Text = multiplier.ToString();
                }

                // multiply Y axis values to get higher Y-axis values

                for (int i = 0; i < (curveSetTitrationResults[2] as LineItem).Points.Count; i++)
                {
                    ymax = (curveSetTitrationResults[2] as LineItem).Points[i].X;
                    ymax = ((ymax - testdelta2) * multiplier) + yminn;
                    (curveSetTitrationResults[2] as LineItem).Points[i].X = ymax;
                }
            }

            // Set 2nd Deriv. curve properties

            if (chkBxInclude_secondDerivative.Checked && tempdelta3 > testdelta3)
            {
                ymax = ymaxx - yminn; // xdif = Max - Min
                xamax = tempdelta3 - testdelta3; // Ymax - Ymin

                if (chkBxMultiplierSecondDerivative.Checked)
                {
                    multiplier = Convert.ToDouble(txtBxMultiplierSecondDerivative.Text);
                }
                else
                {
                    multiplier = 0.5 * ymax / xamax;

                    if (multiplier > 1 && multiplier < 10)
                        multiplier = Math.Round(multiplier, 1);
                    else if (multiplier > 10)
                        multiplier = Math.Round(multiplier, 0);
                    else if (multiplier < 0.0001)
                    {
                        // get digit and rounding factors

                        tlc = -Math.Round(Math.Log10(multiplier), 0) + 1;
                        ymax = multiplier * Math.Pow(10, tlc);
                        ymax = Math.Round(ymax, 1);
                        multiplier = ymax * Math.Pow(10, -tlc);
                    }
                    else
                        multiplier = Math.Round(multiplier, 4);

                    txtBxMultiplierSecondDerivative.Text = multiplier.ToString();
                }

                // multiply Y axis values to get higher Y-axis values

                for (int i = 0; i < (curveSetTitrationResults[3] as LineItem).Points.Count; i++)
                {
                    ymax = (curveSetTitrationResults[3] as LineItem).Points[i].X;
                    // Unlike the ß and 1/ß curves, the second derivative is only scaled, not
                    // shifted, so that zero stays at the axis zero.
                    ymax = ymax * multiplier;
                    (curveSetTitrationResults[3] as LineItem).Points[i].X = ymax;
                }
            }

            if (chkBx_pHmax.Checked)
                PlotpHmax = Convert.ToDouble(txtBx_pHmax.Text);

            if (chkBx_pHmin.Checked)
                PlotpHmin = Convert.ToDouble(txtBx_pHmin.Text);

            pHrange = PlotpHmax - PlotpHmin;

            // A fixed step table is chosen from the pH range width. For example, a range of 3 pH
            // units gives a step of 0.5 with minor steps of 0.25.
            if (!chkbx_pHincr.Checked && !chkBxPlotLC.Checked)
            {
                if (pHrange < 1.4)
                {
                    ystep = 0.1;
                    ysig = 0.05;
                    YaxisFormat = "F" + "1";
                }
                else if (pHrange < 4)
                {
                    ystep = 0.5;
                    ysig = 0.25;
                    YaxisFormat = "F" + "1";
                }
                else if (pHrange < 10)
                {
                    ystep = 1;
                    ysig = 0.25;
                    YaxisFormat = "F" + "0";
                }
                else
                {
                    ystep = 1;
                    ysig = 0.5;
                    YaxisFormat = "F" + "0";
                }
            }
            else if (!chkbx_pHincr.Checked && chkBxPlotLC.Checked)
            {
                // In loading-capacity mode the Y values are capacities, so larger steps are used.
                if (pHrange > 100000)
                {
                    ystep = 25000;
                    ysig = 5000;
                    YaxisFormat = "F" + "0";
                }
                else if (pHrange > 50000)
                {
                    ystep = 10000;
                    ysig = 2500;
                    YaxisFormat = "F" + "0";
                }
                else if (pHrange > 10000)
                {
                    ystep = 2000;
                    ysig = 500;
                    YaxisFormat = "F" + "0";
                }
                else if (pHrange > 1000)
                {
                    ystep = 200;
                    ysig = 50;
                    YaxisFormat = "F" + "0";
                }
                else if (pHrange > 100)
                {
                    ystep = 20;
                    ysig = 5;
                    YaxisFormat = "F" + "0";
                }
                else if (pHrange > 10)
                {
                    ystep = 2;
                    ysig = 1;
                    YaxisFormat = "F" + "0";
                }
                else
                {
                    ystep = 1;
                    ysig = 1;
                    YaxisFormat = "F" + "0";
                }

            }
            else
            {
                // from the value entered in txtBx_pHincr

                ystep = Convert.ToDouble(txtBx_pHincr.Text);
                ysig = ystep / 2;
                YaxisFormat = txtBx_pHincr.Text;

                if (YaxisFormat.Contains(".") || YaxisFormat.Contains(","))
                {
                    if (YaxisFormat.Contains("."))
                        YaxisFormat = YaxisFormat.Substring(YaxisFormat.IndexOf(".") + (1));
                    else if (YaxisFormat.Contains(","))
                        YaxisFormat = YaxisFormat.Substring(YaxisFormat.IndexOf(",") + (1));

                    // Searches the decimals again for '.'. When none is found, IndexOf returns -1
                    // and the string is left unchanged.
                    YaxisFormat = YaxisFormat.Substring(YaxisFormat.IndexOf(".") + (1));

                    while (YaxisFormat.EndsWith("0"))
                    {
                        YaxisFormat = YaxisFormat.Substring(0, YaxisFormat.Length - (1));
                    }

                    YaxisFormat = "F" + (YaxisFormat.Length).ToString();
                }
                else
                    YaxisFormat = "F0";
            }

            // Set Left Y-axis title

            if (!chkBxAnalyzeEachLoop.Checked || !chkBxPlotLC.Checked)
            {
                zgTitrationResults.YAxis.Title.Text = "pH";
            }
            else
            {
                stringtouse = "LC for pH " + lastpHhighlighted.ToString();
                zgTitrationResults.YAxis.Title.Text = stringtouse;
            }

            zgTitrationResults.YAxis.Scale.Max = PlotpHmax;
            zgTitrationResults.YAxis.Scale.Min = PlotpHmin;
            zgTitrationResults.YAxis.Scale.MajorStep = ystep;
            zgTitrationResults.YAxis.Scale.MinorStep = ysig;
            zgTitrationResults.YAxis.Scale.Format = YaxisFormat;

            // Set the X-axis to mol/L

            zgTitrationResults.XAxis.Scale.Max = ymaxx;
            zgTitrationResults.XAxis.Scale.Min = yminn;
            zgTitrationResults.XAxis.Scale.MajorStep = xstep;
            zgTitrationResults.XAxis.Scale.MinorStep = xsig;
            zgTitrationResults.XAxis.Scale.Format = XaxisFormat;

            // Turn the legend on or off

            zgTitrationResults.Legend.IsVisible = Program.showlegend;

            zgTitrationResults.Legend.Border.IsVisible = false;
            zgTitrationResults.Legend.FontSpec.Size = 9;


            // Format the text object with the X-axis label

            TextObj text = new TextObj();
            text.Text = XaxisLabel;

            // set its relative position

            text.Location.X = 0;
            // The label sits below the plot area at 1.8/14 of the pH span, about 0.13 of the span
            // below PlotpHmin.
            xamin = -(PlotpHmax - PlotpHmin) * 1.8 / 14 + PlotpHmin;
            text.Location.Y = xamin;

            // no border and increase the Font size

            text.FontSpec.Border.IsVisible = false;
            text.FontSpec.Size = 14;
            text.FontSpec.IsBold = true;

            // Add newly formatted text item with the X-axis label

            zgTitrationResults.GraphObjList.Add(text);

            // The endpoint markers are only adjusted when not analysing each loop, because that is
            // the only case that added their points. The indexes assume exactly one match for each
            // marker.
            if (!chkBxAnalyzeEachLoop.Checked)
            {
                HighlightpointandVLine(currentpHvalueSelected, lastLChighlighted, 9);

                if (chkBxTitrtionpHpoint1.Checked)
                {
                    (curveSetTitrationResults[4] as LineItem)[0].X = yminn;
                    (curveSetTitrationResults[4] as LineItem)[2].Y = PlotpHmin;
                }

                if (chkBxTitrtionpHpoint2.Checked)
                {
                    (curveSetTitrationResults[5] as LineItem)[0].X = yminn;
                    (curveSetTitrationResults[5] as LineItem)[2].Y = PlotpHmin;
                }
            }

            zedGraphTitration.Refresh();
        }

        private void RdbtAdsorption_CheckedChanged(object sender, EventArgs e)
        {
            // Replace all instances of "Adsorption" with "Removed"
            string tl;

            // No need to add units because the units must be the same no matter if "Adsorption" or "Removed" is plotted.

            // X- or Y-axis
            if (chkBxShowpHonXaxis.Checked)
            {
                tl = zgModelFit.YAxis.Title.Text;
                // The title must contain ','; everything from the comma onwards, with the units,
                // is kept and only the leading word is replaced.
                tl = tl.Substring(tl.IndexOf(","));
                
                if (rdbtAdsorption.Checked)
                {
                    zgModelFit.YAxis.Title.Text = "Adsorption" + tl;
                }
                else
                    zgModelFit.YAxis.Title.Text = "Removed" + tl;
            }
            else
            {
                tl = zgModelFit.XAxis.Title.Text;
                tl = tl.Substring(tl.IndexOf(","));
                
                if (rdbtAdsorption.Checked)
                {
                    zgModelFit.XAxis.Title.Text = "Adsorption" + tl;
                }
                else
                    zgModelFit.XAxis.Title.Text = "Removed" + tl;
            }

            // only do all this if the complexation optimization tab is active
            if (speciationgridpHIf.Count > 0)
            {
                PlotODAdsorption();
                
                MakeODDataAnalysisgrid();
            }
            else
                zedGraphAdsOptimize.Refresh();
        }

        private void RdBtMBPlotConc_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreedits) return;
            PlotODMassBalancegrid();
            dataGridfpHOD_MB.Focus();
        }

        private void RdBtAdsorptionPlotConc_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreedits) return;

            zgAdsorptionResultsGlobalYmax = 0;
            zgAdsorptionResultsGlobalYmin = 0;

            (curveSetLCerror_ResultsData[2] as PointPairList).Clear();
            (curveSetIerror_ResultsData[2] as PointPairList).Clear();

            // prepare y-axis text labels
            for (int i = 0; i<zgAdsorptionResultsList.Count; i++)
            {
                // Only the last grid call gets true.
                if (i == zgAdsorptionResultsList.Count - 1)
					PlotODAdsorptiongrid(zgAdsorptionResultsList [i], true);
				else
                    PlotODAdsorptiongrid(zgAdsorptionResultsList[i], false);
			}

            dataGridfpHOD_Adsorbed.Focus();
        }

        private void RdBtAqueousPlotConc_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreedits) return;

            zgAqueousResultsGlobalYmax = 0;
            zgAqueousResultsGlobalYmin = 0;

            if (!ignoreedits2)
            {
                (curveSetLCerror_ResultsData[3] as PointPairList).Clear();
                (curveSetIerror_ResultsData[3] as PointPairList).Clear();

                // prepare y-axis text labels
                for (int i = 0; i<zgAqueousResultsList.Count; i++)
                {
                    if (i == zgAqueousResultsList.Count - 1)
						PlotODAqueousgrid(zgAqueousResultsList [i], true);
				else
                        PlotODAqueousgrid(zgAqueousResultsList[i], false);
				}

                dataGridfpHOD_Aqueous.Focus();

                // The two radio buttons both raise CheckedChanged on one click, so this flag makes
                // the second call skip the redraw and reset the flag.
                ignoreedits2 = true; // this forces the checked changed event on the other check box to be ignored

            }
            else
                ignoreedits2 = false;
        }
    }
}
