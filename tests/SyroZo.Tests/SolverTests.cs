/*
 * Each test opens a project from the tests' Data/solver folder through Draw. Draw reads the model
 * fit window's speciation grid from private fields: for each row it keeps the pH, the ionic
 * strength and the concentrations by species ID. The tests then recompute each concentration from
 * mass action, using Davies activity coefficients, and compare with a relative tolerance of 1e-4.
 * Draw also asserts that no message was shown during the run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Xunit;

namespace SyroZo.Tests
{
    // The aqueous solver through the model fit window's Draw, checked against mass action
    // computed here: log K from the textbook values of the shipped database, Davies activity
    // coefficients from the ionic strength of each row.
    public class SolverTests
    {
        [Fact]
        public void CadmiumHydrolysisFrompH2To12MeetsMassActionAndTotal()
        {
            var run = Draw("cadmium.fit");
            Assert.Equal(new double[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, run.pH);
            // Cumulative log β for Cd(OH)n with n from 1 to 4; the complex's charge is 2 − n.
            double[] logBeta = { 3.92, 7.65, 8.7, 8.65 };
            int[] charge = { 1, 0, -1, -2 };
            string[] names = { "CdOH(+)", "Cd(OH)2(0)", "Cd(OH)3(-)", "Cd(OH)4(2-)" };
            for (int r = 0; r < run.pH.Count; r++)
            {
                double cd = run.Conc(r, "Cd(2+)"), oh = Math.Pow(10, run.pH[r] - 14), total = cd;
                for (int n = 0; n < 4; n++)
                {
                    // With n + 1 hydroxides, [Cd(OH)m] = β × [Cd]·γ(2) × a(OH)^m / γ(z), where
                    // a(OH) is taken as 10^(pH − 14); for example, at pH 8 that gives 10^-6.
                    double expected = Math.Pow(10, logBeta[n]) * cd * Gamma(2, run.I[r]) * Math.Pow(oh, n + 1) / Gamma(charge[n], run.I[r]);
                    Close(expected, run.Conc(r, names[n]), 1e-4);
                    total += run.Conc(r, names[n]);
                }
                // Free Cd plus the four complexes must add up to the total of 1e-3 in every row.
                Close(1e-3, total, 1e-4);
            }
            // Row 10 is pH 12, where the neutral complex exceeds free Cd(2+).
            Assert.True(run.Conc(10, "Cd(OH)2(0)") > run.Conc(10, "Cd(2+)"));
        }

        [Fact]
        public void SurfaceComplexRisesWithpHAndBothTotalsBalance()
        {
            var run = Draw("surface.fit");
            for (int r = 0; r < run.pH.Count; r++)
            {
                double cd = run.Conc(r, "Cd(2+)"), site = run.Conc(r, "FeOH"), bound = run.Conc(r, "FeOCd");
                // FeOH + Cd(2+) ⇌ FeOCd + H(+), pK -0.47
                Close(Math.Pow(10, 0.47) * site * cd * Gamma(2, run.I[r]) / Math.Pow(10, -run.pH[r]), bound, 1e-4);
                // The site total, free FeOH plus bound FeOCd, is 0.056e-3 in every row.
                Close(0.056e-3, site + bound, 1e-4);
                double dissolved = cd + run.Conc(r, "CdOH(+)") + run.Conc(r, "Cd(OH)2(0)") + run.Conc(r, "Cd(OH)3(-)") + run.Conc(r, "Cd(OH)4(2-)");
                Close(0.01e-3, dissolved + bound, 1e-4);
                // Up to pH 10; above it the hydroxo complexes take back a little.
                if (r > 0 && run.pH[r] <= 10)
                    Assert.True(bound > run.Conc(r - 1, "FeOCd"));
            }
            // Under 2% of the Cd is bound in the first row and over 99% in the last.
            Assert.True(run.Conc(0, "FeOCd") < 0.02 * 0.01e-3 && run.Conc(run.pH.Count - 1, "FeOCd") > 0.99 * 0.01e-3);
        }

        [Fact]
        public void CarbonateFollowsCO2InAnOpenHeadspace()
        {
            var run = Draw("carbonate.fit");
            // 0.04% of the headspace, that is, 4e-4.
            double pCO2 = 0.04 / 100;
            for (int r = 0; r < run.pH.Count; r++)
            {
                double h = Math.Pow(10, -run.pH[r]);
                // Activities from pCO2: a(CO3) = 10^-18.15 × pCO2 / a(H)², a(HCO3) = 10^10.33 ×
                // a(CO3) × a(H), and CO2(0) = 10^-1.47 × pCO2, which needs no coefficient because
                // it is uncharged.
                double co3 = Math.Pow(10, -18.15) * pCO2 / (h * h);
                Close(co3 / Gamma(-2, run.I[r]), run.Conc(r, "CO3(2-)"), 1e-4);
                Close(Math.Pow(10, 10.33) * co3 * h / Gamma(-1, run.I[r]), run.Conc(r, "HCO3(-)"), 1e-4);
                Close(Math.Pow(10, -1.47) * pCO2, run.Conc(r, "CO2(0)"), 1e-4);
            }
        }

        static double Gamma(int z, double I)
        {
            // Davies with A = 0.5: for example, z = 2 and I = 0.01 give √I = 0.1 and 0.1/1.1 −
            // 0.002 ≈ 0.0889, so log γ ≈ −0.178 and γ ≈ 0.664.
            return Math.Pow(10, -0.5 * z * z * (Math.Sqrt(I) / (1 + Math.Sqrt(I)) - 0.2 * I));
        }

        static void Close(double expected, double actual, double relative)
        {
            // The tolerance is relative to the expected value, so an expected 0 would need an
            // exact match.
            Assert.True(Math.Abs(actual - expected) <= relative * Math.Abs(expected), "expected " + expected + ", got " + actual);
        }

        class Run
        {
            public List<string> Ids;
            public List<double> pH = new List<double>(), I = new List<double>();
            public List<List<string>> Rows = new List<List<string>>();
            /// <summary>
            /// Looks the column up by species ID; an ID that is not present gives index -1 and
            /// throws.
            /// </summary>
            public double Conc(int row, string id) { return double.Parse(Rows[row][Ids.IndexOf(id)]); }
        }

        // Opens the project as a double-clicked file: SelectFile, Open, then "3 Run" in the
        // Control Center and Draw in the model fit window. The grid rows of the run are kept.
        static Run Draw(string project)
        {
            Ui.Start();
            var run = new Run();
            Ui.OnDialog<SelectFile>(s => Ui.Click(s, "btnOpenLastSavedFile"));
            Ui.OnDialog<ControlCenter>(c => Ui.Click(c, "btnRunModelFitOptimization"));
            Ui.OnDialog<ModelFitOptimization>(m =>
            {
                // btnRefresh fills the speciation grid, which is then read through private fields.
                Ui.Click(m, "btnRefresh");
                var flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;
                run.Ids = (List<string>)typeof(ModelFitOptimization).GetField("listspecies_ID", flags).GetValue(m);
                var pHIf = (ArrayList)typeof(ModelFitOptimization).GetField("speciationgridpHIf", flags).GetValue(m);
                var rows = (ArrayList)typeof(ModelFitOptimization).GetField("speciationgridConcentration", flags).GetValue(m);
                for (int r = 0; r < rows.Count; r++)
                {
                    var info = (List<string>)pHIf[r];
                    if (double.TryParse(info[0], out double pH))
                    {
                        run.pH.Add(pH);
                        run.I.Add(double.Parse(info[1]));
                        run.Rows.Add((List<string>)rows[r]);
                    }
                }
                m.Close();
            });
            Ui.OnDialog<ControlCenter>(c => c.Close());
            Ui.OnDialog<SelectFile>(s => s.Close());
            Ui.OnDialog<Welcome>(w => Ui.Click(w, "buttonWelcomeExit"));
            // The solver projects lie three levels above the application root.
            string path = Path.Combine(Program.programApplicationRootDirectory, "..", "..", "..", "Data", "solver", project);
            Ui.RunMain(Path.GetFullPath(path));
            Assert.Empty(Ui.Messages);
            return run;
        }
    }
}
