/*
 * Tests each dialog of the model fit window through the same handler a user triggers. WithWindow
 * starts the program with a project path as its argument, opens the file, then opens the model fit
 * window from the Control Center and runs the test's act there. Inside act, a dialog's answer is
 * always queued before the call that opens it. Most tests queue a Cancel first and check that
 * nothing changed, then queue a Done and check the plot. Some also check, after the window has
 * closed, the settings that ControlCenter's static lists keep for saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace SyroZo.Tests
{
    // The model fit window's dialogs, each opened through the window's own handler: the pe-pH
    // species choice, Export Results, Edit Symbols and the cross-link option. Projects: the
    // shipped example (Cd(2+) on FeOH), redox.fit (the example with the Fe(3+)/Fe(2+) couple) and
    // twosurface.fit (the example with a second reaction, FeOH + H(+) ⇌ FeOH2, pK 1).
    public class ModelDialogsTests
    {
        // Opens the project as a double-clicked file, runs act in the model fit window and closes
        // it, then leaves the program.
        static void WithWindow(string project, Action<ModelFitOptimization> act)
        {
            Ui.Start();
            Exception failure = null;
            Ui.OnDialog<SelectFile>(s => Ui.Click(s, "btnOpenLastSavedFile"));
            Ui.OnDialog<ControlCenter>(c => Ui.Click(c, "btnRunModelFitOptimization"));
            Ui.OnDialog<ModelFitOptimization>(f =>
            {
                // act queues its own dialogs; the closing steps come after them.
                try { act(f); } catch (Exception e) { failure = e; }
                // Queued after act's own dialogs, so that they meet the windows that appear once
                // the model fit window closes.
                Ui.OnDialog<ControlCenter>(c => c.Close());
                Ui.OnDialog<SelectFile>(s => s.Close());
                Ui.OnDialog<Welcome>(w => Ui.Click(w, "buttonWelcomeExit"));
                // The window is closed only if it is still visible.
                if (f.Visible) f.Close();
            });
            // example.fit comes from the shipped folder; the other projects come from the tests'
            // Data/modeldialogs folder, three levels above the application root.
            string path = project == "example.fit"
                ? Path.Combine(Program.programApplicationRootDirectory, "SAVED_SyroZo_Files", project)
                : Path.Combine(Program.programApplicationRootDirectory, "..", "..", "..", "Data", "modeldialogs", project);
            // The full path is passed as the program's argument, the same way a double-clicked
            // file is.
            Ui.RunMain(Path.GetFullPath(path));
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        static DataGridView Grid(Form f, string name) => Ui.Find<DataGridView>(f, name);

        static GraphPane FitPane(Form f) => Ui.Find<ZedGraphControl>(f, "zedGraphAdsOptimize").GraphPane;

        /// <summary>
        /// An item that is not listed gives index -1, and SetItemChecked then throws.
        /// </summary>
        static void Check(CheckedListBox list, string item) => list.SetItemChecked(list.Items.IndexOf(item), true);

        [Fact]
        public void PePHDiagramDrawsTheSpeciesChosen()
        {
            WithWindow("redox.fit", f =>
            {
                // The diagram needs a speciation run first.
                Ui.Find<TextBox>(f, "txtboxfinalpHincrements").Text = "1";
                Ui.Click(f, "btnDraw");
                // The last entry of the cross list is the user-defined species list; since this is
                // the same list object, later changes to it are seen here.
                var userdefined = (List<int>)ModelFitOptimization.listpepHmenuItems_crosslist[ModelFitOptimization.listpepHmenuItems_crosslist.Count - 1];
                var draw = Ui.Find<Button>(f, "btnpepHDraw");
                Color before = draw.BackColor;
                // Cancel leaves the list empty and the Draw button as it was.
                Ui.OnDialog<SelectpepHSpecies>(d => { Check(Ui.Find<CheckedListBox>(d, "clbSpecies"), "Cd(2+)"); Ui.Click(d, "btnCancel"); });
                // The link handler is private, so it is invoked by reflection with a null sender
                // and null arguments.
                typeof(ModelFitOptimization).GetMethod("Llb_selectSpeciesEdit_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(f, new object[] { null, null });
                Assert.Empty(userdefined);
                Assert.Equal(before, draw.BackColor);

                // "user defined" with no species yet opens the dialog; Fe(3+) is listed once
                // although the couple lists it twice.
                Ui.OnDialog<SelectpepHSpecies>(d =>
                {
                    var list = Ui.Find<CheckedListBox>(d, "clbSpecies");
                    Assert.Single(list.Items.Cast<string>(), s => s == "Fe(3+)");
                    Check(list, "Fe(3+)");
                    Check(list, "Fe(2+)");
                    Ui.Click(d, "btnDone");
                });
                // Choosing "user defined" while the list is empty opens the species dialog queued
                // above; the chosen species turn the Draw button light pink.
                Ui.Find<ComboBox>(f, "cmbBxpepHElement").SelectedItem = "user defined";
                Assert.Equal(Color.LightPink, draw.BackColor);

                Ui.Find<TextBox>(f, "txtBxStartpe").Text = "15";
                Ui.Find<TextBox>(f, "txtBxEndpe").Text = "11";
                // pe runs from 15 down to 11; the drawn diagram labels one region for each chosen
                // species.
                Ui.Click(f, "btnpepHDraw");
                var labels = Ui.Find<ZedGraphControl>(f, "zedGraphpepH").GraphPane.GraphObjList.OfType<TextObj>().Select(t => t.Text);
                // The labels are sorted, so the order in which they were drawn does not matter.
                Assert.Equal(new[] { "Fe(2+)", "Fe(3+)" }, labels.OrderBy(t => t));
            });
        }

        [Fact]
        public void ExportWritesTheFittedCurveAsPlotted()
        {
            // A fixed name in the temp directory; it is deleted first, so that a file left by an
            // earlier run cannot satisfy the checks.
            string file = Path.Combine(Path.GetTempPath(), "syrozo_export_test.txt");
            string cancelled = file + ".cancelled";
            File.Delete(file);
            WithWindow("example.fit", f =>
            {
                Ui.Click(f, "btnDraw");
                // The cancelled export names a different file, and that file must not exist
                // afterwards.
                Ui.OnDialog<ExportData>(d => { Ui.Find<TextBox>(d, "txtBxFileName").Text = cancelled; Ui.Click(d, "btnCancel"); });
                Ui.Click(f, "btnExportResults");
                Ui.OnDialog<ExportData>(d => { Ui.Find<TextBox>(d, "txtBxFileName").Text = file; Ui.Click(d, "btnExport"); });
                Ui.Click(f, "btnExportResults");

                var fit = FitPane(f).CurveList.First(c => c.Label.Text == "Cd(2+)");
                string[] lines = File.ReadAllLines(file);
                // Three header lines, then one line per fitted point with X and Y in default
                // formatting separated by a tab, then a blank line.
                Assert.Equal(new[] { "Fitted curves", "pH\tCd(2+)", "\tmmol/L" }, lines.Take(3));
                for (int k = 0; k < fit.NPts; k++)
                {
                    Assert.Equal(fit.Points[k].X + "\t" + fit.Points[k].Y, lines[3 + k]);
                }
                Assert.Equal("", lines[3 + fit.NPts]);
                // A later section holds a row for Cd(2+).
                Assert.Contains(lines, l => l.StartsWith("Cd(2+)\t"));
            });
            Assert.False(File.Exists(cancelled));
        }

        [Fact]
        public void EditSymbolsChangesThePlotAndTheSavedSettings()
        {
            WithWindow("example.fit", f =>
            {
                Ui.Click(f, "btnDraw");
                // The measured data curve is told apart by its 7 points, and the fitted curve by
                // its label Cd(2+).
                var data = FitPane(f).CurveList.OfType<LineItem>().First(c => c.NPts == 7);
                var fit = FitPane(f).CurveList.First(c => c.Label.Text == "Cd(2+)");
                SymbolType symbol = data.Symbol.Type;
                Color color = data.Color;

                // Cancel after edits changes nothing.
                Ui.OnDialog<ModelFitLineColorSymbols>(d =>
                {
                    Ui.Find<ComboBox>(d, "cmbBxAdsorbedIon").SelectedItem = "Cd(2+)";
                    Ui.Find<ComboBox>(d, "cmbBxSymbol").SelectedItem = "Star";
                    Ui.Click(d, "btnCancel");
                });
                Ui.Click(f, "btnEditSymbols");
                Assert.Equal(symbol, data.Symbol.Type);
                // Entry 2 of the symbol names still reads Circle after the Cancel.
                Assert.Equal("Circle", ModelFitOptimization.listadsorbedcomponent_symbolname[2]);

                Ui.OnDialog<ModelFitLineColorSymbols>(d =>
                {
                    Ui.Find<ComboBox>(d, "cmbBxAdsorbedIon").SelectedItem = "Cd(2+)";
                    Ui.Find<ComboBox>(d, "cmbBxSymbol").SelectedItem = "Square";
                    Ui.Find<CheckBox>(d, "chkBxSolidFill").Checked = true;
                    Ui.Find<ComboBox>(d, "cmbBxAdsorbedColor").SelectedItem = "Red";
                    Ui.Click(d, "btnDone");
                });
                Ui.Click(f, "btnEditSymbols");
                Assert.Equal(SymbolType.Square, data.Symbol.Type);
                Assert.Equal(FillType.Solid, data.Symbol.Fill.Type);
                // Red now colours both the data and the fitted curve; the next check shows that
                // red differs from the original colour, so the change is real.
                Assert.Equal(Color.Red.ToArgb(), data.Color.ToArgb());
                Assert.Equal(Color.Red.ToArgb(), fit.Color.ToArgb());
                Assert.NotEqual(color.ToArgb(), Color.Red.ToArgb());
            });
            // What the window leaves for Save: the symbol row and the curve colour of Cd(2+).
            var symbols = (List<string>)((ArrayList)ControlCenter.currentsettings_EditSymbols[0])[2];
            // Name, glyph, symbol name, solid fill and a last field, in this order.
            Assert.Equal(new[] { "Cd(2+)", "■", "Square", "True", "6" }, symbols);
            var curve = ((ArrayList)ControlCenter.currentsettings_EditCurves[0]).Cast<List<string>>().First(c => c[0] == "Cd(2+)");
            Assert.Equal("Red", curve[1]);
        }

        [Fact]
        public void CrossLinkedPKsStayEqualThroughOptimize()
        {
            WithWindow("twosurface.fit", f =>
            {
                var link = Ui.Find<CheckBox>(f, "ckbxCrossLink");
                var model = Grid(f, "dataGridIonAdsModelParameters");
                // Cancel: the option is unchecked again and nothing is linked.
                Ui.OnDialog<CrossLinkRxns>(d => { Grid(d, "dataGridCrossLink")[4, 0].Value = "1"; Ui.Click(d, "btnCancel"); });
                // Checking the box opens the dialog; Cancel unchecks it again.
                link.Checked = true;
                Assert.False(link.Checked);
                Assert.Empty(ControlCenter.currentsettings_crosslinkpK);

                Ui.OnDialog<CrossLinkRxns>(d =>
                {
                    // The same letter in column 4 of rows 0 and 1 links the two reactions, which
                    // the program records as "1.1 = 1.2".
                    Grid(d, "dataGridCrossLink")[4, 0].Value = "a";
                    Grid(d, "dataGridCrossLink")[4, 1].Value = "a";
                    Ui.Click(d, "btnDone");
                });
                link.Checked = true;
                Assert.Equal(new[] { "1.1 = 1.2" }, ControlCenter.currentsettings_crosslinkpK);
                Assert.Equal("-0.47", model[5, 1].Value.ToString());

                // Column 6 of row 2 in the data grid is ticked before optimizing.
                Grid(f, "dataGridAdsorptionDataToShowFit")[6, 2].Value = true;
                Ui.Click(f, "btnOptimize");
                // The optimizer moves row 0's pK away from -0.47, and row 1 follows it exactly.
                Assert.NotEqual("-0.47", model[5, 0].Value.ToString());
                Assert.Equal(model[5, 0].Value.ToString(), model[5, 1].Value.ToString());
            });
            Assert.True(ControlCenter.currentsettings_crosslinkUse);
            var rows = (ArrayList)ControlCenter.ionExchangeModel[0];
            // Field 4 of both reaction rows of set 1 stays equal in the stored model too.
            Assert.Equal(((List<string>)rows[0])[4], ((List<string>)rows[1])[4]);
        }
    }
}
