/*
 * Opens the model fit window from the shipped example project for each test and checks its tabs,
 * grids, graphs and buttons. WithWindow lists the steps from Welcome, through SelectFile's
 * last-saved-file button, to the Control Center's Run button. It runs the test's action on the
 * window, then closes Control Center, SelectFile and Welcome; an optional before step runs in the
 * Control Center first. A failure inside the action is held and rethrown after the program has
 * ended, so the exit steps still run. Grid cells are addressed by column and then row, and row 2
 * of the adsorption data grid is Cd(2+).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace SyroZo.Tests
{
    // The model fit window, opened as a user does: START, the shipped example project (named in
    // the program's history as the last saved file), Open, then "3 Run" in the Control Center.
    // The example has Cd(2+) adsorption data at pH 5 to 8 (mmol/L) and one surface reaction,
    // FeOH + Cd(2+) ⇌ FeOCd + H(+), with pK -0.47.
    public class ModelFitTests
    {
        // Runs act on the window, then closes it (unless act did) and leaves the program. before
        // queues what the Control Center does first.
        static void WithWindow(Action<ModelFitOptimization> act, Action before = null)
        {
            Ui.Start();
            Exception failure = null;
            Ui.OnDialog<Welcome>(w =>
            {
                // These two statics point the last-saved-file button at the shipped example before
                // Run is clicked.
                Program.lastFitSavedFilename = "example";
                Program.lastFitSavedFileDirectory = "SAVED_SyroZo_Files";
                Ui.Click(w, "buttonWelcomeRun");
            });
            Ui.OnDialog<SelectFile>(s => Ui.Click(s, "btnOpenLastSavedFile"));
            before?.Invoke();
            Ui.OnDialog<ControlCenter>(c => Ui.Click(c, "btnRunModelFitOptimization"));
            Ui.OnDialog<ModelFitOptimization>(f =>
            {
                // The exception is held rather than thrown here so the close and exit steps still
                // follow. The window is closed only if the action left it open.
                try { act(f); } catch (Exception e) { failure = e; }
                if (f.Visible) f.Close();
            });
            Ui.OnDialog<ControlCenter>(c => Ui.Click(c, "btnClose"));
            Ui.OnDialog<SelectFile>(s => s.Close());
            Ui.OnDialog<Welcome>(w => Ui.Click(w, "buttonWelcomeExit"));
            Ui.RunMain();
            // ExceptionDispatchInfo rethrows the held failure with its own stack trace.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        static ZedGraphControl Graph(Form f, string name) => Ui.Find<ZedGraphControl>(f, name);

        static DataGridView Grid(Form f, string name) => Ui.Find<DataGridView>(f, name);

        // The fitted Cd(2+) curve of the model fit graph.
        static CurveItem FitCurve(Form f) => Graph(f, "zedGraphAdsOptimize").GraphPane.CurveList.First(c => c.Label.Text == "Cd(2+)");

        /// <summary>
        /// Column 7 of the Cd(2+) row holds the fit error sum that is compared before and after
        /// optimizing.
        /// </summary>
        static double ErrorSum(Form f) => Convert.ToDouble(Grid(f, "dataGridAdsorptionDataToShowFit")[7, 2].Value);

        // Ticks "Fit pK" for the reaction and "Fit" for Cd(2+).
        static void FitPK(Form f)
        {
            // Column 6 in both grids; row 0 is the example's only reaction.
            Grid(f, "dataGridIonAdsModelParameters")[6, 0].Value = true;
            Grid(f, "dataGridAdsorptionDataToShowFit")[6, 2].Value = true;
        }

        static void Select(Form f, string page)
        {
            var tabs = Ui.Find<TabControl>(f, "tabOptimizationControl");
            tabs.SelectedTab = tabs.TabPages[page];
        }

        [Fact]
        public void RunOpensTheWindowWithItsTabsGridsAndData()
        {
            WithWindow(f =>
            {
                var tabs = Ui.Find<TabControl>(f, "tabOptimizationControl");
                Assert.Equal(new[] { "tabPageOptParameters", "tabPageGraphOptions", "tabPagefpHMassBalance", "tabPagefpHAdsData", "tabPagefpHAdsorption", "tabPagefpHAqueous", "tabPagefpHSolids" },
                    tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.Equal("FeOH + Cd(2+) ⇌ FeOCd + H(+)", Grid(f, "dataGridIonAdsModelParameters")[2, 0].Value);
                Assert.Equal("Cd(2+)", Grid(f, "dataGridAdsorptionDataToShowFit")[1, 2].Value);
                // The data curve is the one with 7 points, one per data pH from 5 to 8 in steps of
                // 0.5. Its fourth point, pH 6.5, is 0.006.
                var data = Graph(f, "zedGraphAdsOptimize").GraphPane.CurveList.First(c => c.NPts == 7);
                Assert.Equal(0.006, data.Points[3].Y, 12);
            });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void DrawPlotsTheModelAndMeetsEachDataPHExactly()
        {
            WithWindow(f =>
            {
                // Steps of 0.1 from 2.05 miss the data pH values 5 to 8, which are added to them.
                Ui.Find<TextBox>(f, "txtBxStartpH").Text = "2.05";
                // The drawn steps give 100 points, and the 7 data pH values, which none of those
                // steps hit, are added to them, giving 107 points.
                Ui.Click(f, "btnDraw");
                var fit = FitCurve(f);
                Assert.Equal(100 + 7, fit.NPts);
                Assert.Equal(2.05, fit.Points[0].X, 10);
                // Adsorption at the last pH must be above that at the first.
                Assert.True(fit.Points[fit.NPts - 1].Y > fit.Points[0].Y);
                Select(f, "tabPagefpHAdsData");
                // The analysis grid has one row per data pH plus one more.
                Assert.Equal(1 + 7, Grid(f, "dataGridfpHOD_AdsorptionDataAnalysis").RowCount);
            });
        }

        [Fact]
        public void EachResultTabShowsItsGridAndPlot()
        {
            WithWindow(f =>
            {
                Ui.Click(f, "btnDraw");
                // Selecting each result tab must show its grid with more than one row and its
                // graph with at least one visible curve of more than one point. The page name is
                // used as the assertion message.
                foreach (var (page, grid, graph) in new[] {
                    ("tabPagefpHMassBalance", "dataGridfpHOD_MB", "zedGraphMassBalance"),
                    ("tabPagefpHAdsData", "dataGridfpHOD_AdsorptionDataAnalysis", "zedGraphAdsOptimize"),
                    ("tabPagefpHAdsorption", "dataGridfpHOD_Adsorbed", "zedGraphAdsorption"),
                    ("tabPagefpHAqueous", "dataGridfpHOD_Aqueous", "zedGraphAqueousSpecies"),
                    ("tabPagefpHSolids", "dataGridfpHOD_Solids", "zedGraphSolids") })
                {
                    Select(f, page);
                    Assert.True(Grid(f, grid).RowCount > 1, page);
                    Assert.True(Graph(f, graph).Visible, page);
                    Assert.Contains(Graph(f, graph).GraphPane.CurveList, c => c.NPts > 1 && c.IsVisible);
                }
            });
        }

        [Fact]
        public void OptimizeChangesThePKAndLowersTheFitError()
        {
            WithWindow(f =>
            {
                FitPK(f);
                Ui.Click(f, "btnDraw");
                double before = ErrorSum(f);
                Ui.Click(f, "btnOptimize");
                // Column 5 of row 0 holds the pK, which shows -0.47 before optimizing.
                Assert.NotEqual("-0.47", Grid(f, "dataGridIonAdsModelParameters")[5, 0].Value.ToString());
                // The optimized error sum must fall below a tenth of the one drawn first.
                Assert.True(ErrorSum(f) < before / 10);
            });
        }

        [Fact]
        public void HoveringADataPointShowsItsPHAndValue()
        {
            WithWindow(f =>
            {
                var zg = Graph(f, "zedGraphAdsOptimize");
                // Refresh draws the control so the scale used by GeneralTransform matches what is
                // on screen. The data point at pH 6.5 and 0.006 is then turned into pixel
                // coordinates for the mouse move.
                zg.Refresh();
                PointF at = zg.GraphPane.GeneralTransform(6.5, 0.006, CoordType.AxisXYScale);
                Ui.Raise(zg, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, (int)at.X, (int)at.Y, 0));
                // The tooltip is read from ZedGraphControl's private pointToolTip field through
                // reflection.
                var tip = (ToolTip)typeof(ZedGraphControl).GetField("pointToolTip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(zg);
                // The tip puts the pH and the value on two lines, with the value labelled by the
                // axis title and its mmol/L units.
                Assert.Equal("pH = 6.5\r\nAdsorption, mmol/L = 0.006", tip.GetToolTip(zg));
            });
        }

        [Fact]
        public void CloseWritesTheDisplaySettingsBack()
        {
            WithWindow(f =>
            {
                // Closing with btnClose must write the changed start pH and grid box back to the
                // ControlCenter settings, which are read after the program ends.
                Ui.Find<TextBox>(f, "txtBxStartpH").Text = "3";
                Ui.Find<CheckBox>(f, "chkBxShowGrid").Checked = false;
                Ui.Click(f, "btnClose");
            });
            Assert.Equal("3", ControlCenter.currentsettings_ModelGraphRange[0]);
            Assert.False(ControlCenter.currentsettings_showGraphGrid);
        }

        /// <summary>
        /// These libX11 and libXtst calls let EscStopsARun press Escape at the X server, where
        /// X11KeyState reads the keymap.
        /// </summary>
        [DllImport("libX11")]
        static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")]
        static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11")]
        static extern int XFlush(IntPtr display);
        [DllImport("libXtst.so.6")]
        static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool isPress, ulong delay);

        [Fact]
        public void EscStopsARun()
        {
            WithWindow(f =>
            {
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                // 0xff1b is the X keysym for Escape, the same one X11KeyState looks up.
                byte escape = XKeysymToKeycode(display, (IntPtr)0xff1b);
                // Escape is held down for the whole Draw and released in finally, so a failing
                // Draw still releases the key. XFlush sends each event to the server at once.
                XTestFakeKeyEvent(display, escape, true, 0);
                XFlush(display);
                try { Ui.Click(f, "btnDraw"); }
                finally { XTestFakeKeyEvent(display, escape, false, 0); XFlush(display); }
                // The run stops at the first pH, so the curve stays at zero up to pH 12.
                var fit = FitCurve(f);
                // A stopped run leaves the button reading Redraw.
                Assert.Equal("Redraw", Ui.Find<Button>(f, "btnRefresh").Text);
                Assert.Equal(0, fit.Points[fit.NPts - 1].Y);
            });
        }

        [Fact]
        public void AGammaMaxEditReachesTheNextDraw()
        {
            WithWindow(f =>
            {
                Ui.Click(f, "btnDraw");
                double before = FitCurve(f).Points[0].Y;
                // Editing column 3 of the reaction row must turn the button to Redraw. The next
                // Draw must use the larger value and lift the curve at the first pH.
                Grid(f, "dataGridIonAdsModelParameters")[3, 0].Value = "0.112";
                Assert.Equal("Redraw", Ui.Find<Button>(f, "btnRefresh").Text);
                Ui.Click(f, "btnDraw");
                Assert.True(FitCurve(f).Points[0].Y > before);
            });
        }

        [Fact]
        public void TheShowDataAndShowCurveBoxesHideWhatTheyName()
        {
            WithWindow(f =>
            {
                Ui.Click(f, "btnDraw");
                var fit = FitCurve(f);
                var grid = Grid(f, "dataGridAdsorptionDataToShowFit");
                // Columns 3 and 5 of the Cd(2+) row are the show-data and show-curve boxes.
                // Setting Value raises no click, so OnCellContentClick is raised after each
                // change.
                grid[3, 2].Value = false;
                Ui.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(3, 2));
                grid[5, 2].Value = false;
                Ui.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(5, 2));
                // The data curve's symbols and the fit curve's line must both be hidden.
                Assert.False(((LineItem)Graph(f, "zedGraphAdsOptimize").GraphPane.CurveList.First(c => c.NPts == 7)).Symbol.IsVisible);
                Assert.False(((LineItem)fit).Line.IsVisible);
            });
        }

        [Fact]
        public void RefreshRezoomsTheFitGraph()
        {
            WithWindow(f =>
            {
                Ui.Click(f, "btnDraw");
                GraphPane pane = Graph(f, "zedGraphAdsOptimize").GraphPane;
                // A zoom state is pushed by hand so the test can see Refresh clear the stack.
                pane.ZoomStack.Push(pane, ZoomState.StateType.Zoom);
                Ui.Find<CheckBox>(f, "chkBx_Adsmax").Checked = true;
                Ui.Find<TextBox>(f, "txtBx_Adsmax").Text = "0.02";
                // With the fixed maximum ticked at 0.02, Refresh must empty the zoom stack and set
                // the y axis maximum to 0.02.
                Ui.Click(f, "btnRefresh");
                Assert.True(pane.ZoomStack.IsEmpty);
                Assert.Equal(0.02, pane.YAxis.Scale.Max, 12);
            });
        }

        [Fact]
        public void AVariableConcentrationWithoutDataIsDrawnAsTheConstantOne()
        {
            WithWindow(f =>
            {
                Ui.Click(f, "btnDraw");
                var fit = FitCurve(f);
                // With the Cd(2+) concentration changed in ConcOfIonsPresent before Run, the curve
                // must still be above zero at the last pH.
                Assert.True(fit.Points[fit.NPts - 1].Y > 0);
            }, () =>
            {
                Ui.OnDialog<ControlCenter>(c => Ui.Click(c, "btnEnterIonConcPresent"));
                Ui.OnDialog<ConcOfIonsPresent>(c =>
                {
                    var grid = Grid(c, "dataGridIonsConcPresent");
                    grid.CurrentCell = grid[3, 2];                                  // Cd(2+)
                    // Only the click on column 3 of the Cd(2+) row is raised; no value is set on
                    // the cell first.
                    Ui.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(3, 2));
                    Ui.Click(c, "btnDone");
                });
            });
        }

        [Fact]
        public void AFitEditInACopiedSetLeavesTheFirstSet()
        {
            bool[][] fitPKBySet = null;
            WithWindow(f =>
            {
                FitPK(f);
                Ui.Click(f, "btnClose");
                // The fit pK flags are read for sets 0 and 1 after Close writes them back. The set
                // added before Run is set 1, where the boxes were ticked, so only set 1 may hold
                // true.
                fitPKBySet = new[] { 0, 1 }.Select(s => ((List<bool>)ControlCenter.currentsettings_ModelReactionGrid_fitpK[s]).ToArray()).ToArray();
            }, () => Ui.OnDialog<ControlCenter>(c => Ui.ClickLink(c, "linkLabelAddSet")));
            Assert.DoesNotContain(true, fitPKBySet[0]);
            Assert.Equal(new[] { true }, fitPKBySet[1]);
        }

        [Fact]
        public void AqueousOverlayIsTurnedOffWithIonicStrengthShown()
        {
            WithWindow(f =>
            {
                Ui.Click(f, "btnDraw");
                Select(f, "tabPagefpHAqueous");
                Ui.Find<ComboBox>(f, "cmbBxSelectAqueousIon").SelectedItem = "Ionic Strength";
                var overlay = Ui.Find<CheckBox>(f, "chkBxAqueousOverlay");
                // Turning the overlay on and then off while Ionic Strength is selected must leave
                // the include-solids box hidden.
                overlay.Checked = true;
                overlay.Checked = false;
                Assert.False(Ui.Find<CheckBox>(f, "chkBxIncludeSolids").Visible);
            });
        }

        [Fact]
        public void ALockedConcentrationMaximumIsScaledWithThePoints()
        {
            WithWindow(f =>
            {
                Ui.Click(f, "btnDraw");
                Select(f, "tabPagefpHAqueous");
                Ui.Find<ComboBox>(f, "cmbBxSelectAqueousIon").SelectedItem = "Cd(2+)";
                // In mol/L the Cd species stay below 1e-5, so they are drawn in units of 10^-6.
                Ui.Find<ComboBox>(f, "cmbBxDisplayUnits").SelectedItem = "mol/L";
                var max = Ui.Find<TextBox>(f, "txtBx_Concmax");
                // OnEnter and OnLeave are raised around the text change so the box's enter and
                // leave handling runs as for a user edit. 0.000005 mol/L is 5 in units of 10^-6,
                // which the y axis maximum must equal.
                Ui.Raise(max, "OnEnter", EventArgs.Empty);
                max.Text = "0.000005";
                Ui.Raise(max, "OnLeave", EventArgs.Empty);
                var pane = Graph(f, "zedGraphAqueousSpecies").GraphPane;
                Assert.EndsWith("(10^-6)", pane.YAxis.Title.Text);
                Assert.Equal(5, pane.YAxis.Scale.Max, 9);
            });
        }

        [Fact]
        public void FastTrackWithNoDataInRangeDoesNotOptimize()
        {
            WithWindow(f =>
            {
                FitPK(f);
                // Start pH 9 puts all the data, pH 5 to 8, outside the range. Optimize must then
                // show the no-data message and leave the pK at -0.47.
                Ui.Find<TextBox>(f, "txtBxStartpH").Text = "9";
                Ui.Click(f, "btnOptimize");
                Assert.Equal("-0.47", Grid(f, "dataGridIonAdsModelParameters")[5, 0].Value.ToString());
            });
            Assert.Contains(Ui.Messages, m => m.StartsWith("No data found to optimize fit."));
        }
    }
}
