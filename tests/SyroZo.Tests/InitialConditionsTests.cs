/*
 * Exercises the "Initial conditions" window (ConcOfIonsPresent) on the shipped example. Each test
 * passes Run one action per opening of the window, then reads the set back from ControlCenter's
 * static per-set lists. Grid cells and text boxes are changed through the same steps a user takes:
 * entering a cell or box, editing it and moving on. This way the window's own handlers for those
 * events run. A second visit checks what the reopened window shows, so a value that reached the
 * window but was not kept in the set fails there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace SyroZo.Tests
{
    public class InitialConditionsTests
    {
        [Fact]
        public void TotalConcentrationKeptAfterDoneWithOHRebalanced()
        {
            Run(f =>
            {
                var grid = Ui.Find<DataGridView>(f, "dataGridIonsConcPresent");
                // Column 1 of the Cd(2+) row (row 2); entering 1 there makes column 2 of the OH(-)
                // row show 2.
                EditCell(grid, 1, 2, "1");
                Assert.Equal("2", grid[2, 1].Value);
                Ui.Click(f, "btnDone");
            }, f =>
            {
                // The reopened window shows the 1 again in column 1 of row 2.
                Assert.Equal("1", Ui.Find<DataGridView>(f, "dataGridIonsConcPresent")[1, 2].Value);
                Ui.Click(f, "btnCancel");
            });
            // In the stored rows, field 8 of Cd(2+) keeps the 1 that was entered, and field 4
            // keeps the example's 0.01. Field 4 of OH(-) becomes 2, and H(+) stays at 0.
            Assert.Equal("1", Ion(2)[8]);
            Assert.Equal("0.01", Ion(2)[4]);
            Assert.Equal("2", Ion(1)[4]);
            Assert.Equal("0", Ion(0)[4]);
        }

        [Fact]
        public void FpHTableIsPlottedAndKeptForTheSaveFile()
        {
            Run(f =>
            {
                var grid = Ui.Find<DataGridView>(f, "dataGridIonsConcPresent");
                var fpH = Ui.Find<DataGridView>(f, "dataGridIonsConc_fpH");
                // Column 3 of the NO3(-) row (row 3) is a check box; clicking it shows the f(pH)
                // table.
                ClickCell(grid, 3, 3);
                Assert.True(fpH.Visible);
                EditCell(fpH, 1, 0, "5");
                EditCell(fpH, 2, 0, "0.1");
                EditCell(fpH, 1, 1, "7");
                EditCell(fpH, 2, 1, "0.2");
                // Leaving the table makes the window read it; two filled rows give two points in
                // the plot.
                Ui.Raise(fpH, "OnLeave", EventArgs.Empty);
                Assert.Equal(2, Ui.Find<ZedGraph.ZedGraphControl>(f, "zedGraphfpH").GraphPane.CurveList[0].Points.Count);
                Assert.Equal("f(pH)", grid[2, 3].Value);
                Ui.Click(f, "btnDone");
            }, f =>
            {
                Assert.Equal(true, Ui.Find<DataGridView>(f, "dataGridIonsConcPresent")[3, 3].Value);
                Ui.Click(f, "btnCancel");
            });
            // The stored NO3(-) row ends with the table's pairs in row order: 5, 0.1, 7, 0.2.
            Assert.Equal(new[] { "NO3(-)", "-1", "inorg", "True", "0.02", "2", "True", "", "0", "5", "0.1", "7", "0.2" }, Ion(3));
        }

        [Fact]
        public void FixedIonicStrengthAndTemperatureKept()
        {
            Run(f =>
            {
                Assert.True(Ui.Find<RadioButton>(f, "radiobtnCalculateIonicStr").Checked);
                Ui.Click(f, "radiobtnUseFixedIonicStr");
                Type(Ui.Find<TextBox>(f, "txtBxIonicStrengthValue"), "0.05");
                Type(Ui.Find<TextBox>(f, "txtbxTemperature"), "30");
                Ui.Click(f, "btnDone");
            });
            // Index 0 is set 1, the only set in the example.
            Assert.True(ControlCenter.ionicStrengthFixed[0]);
            Assert.Equal("0.05", ControlCenter.ionicStrengthFixedValue[0]);
            Assert.Equal("30", ControlCenter.temperature[0]);
        }

        [Fact]
        public void AcidAutoTitrationIsCheckedSetUpAndReloaded()
        {
            Run(f =>
            {
                var components = Ui.Find<ComboBox>(f, "cmbBxTitrantComponents");
                Ui.Click(f, "btnEditAutoTitrate");
                Type(Ui.Find<TextBox>(f, "txtBxNameOfAcidBaseAdded"), "HNO3");
                Type(Ui.Find<TextBox>(f, "txtBxTitrantConcentration"), "0.1");
                components.SelectedItem = "H(+)";
                Ui.ClickLink(f, "lkLblComponentAdd");
                Ui.Click(f, "btnADDAutoTitrate");
                // With only H(+) added, the titrant's charge is 1, so ADD is refused with this
                // message (recorded as title, colon, text).
                Assert.Equal("Acid titrant is not charge neutral.: Acid titrant must have a net zero charge\r\nin order to activate this Auto-Titrate option.\r\n\r\nCharge = 1", Ui.Messages[0]);
                components.SelectedItem = "NO3(-)";
                Ui.ClickLink(f, "lkLblComponentAdd");
                // Adding NO3(-) brings the charge to zero, so this ADD is accepted; the single
                // message checked below shows that no second refusal occurred.
                Ui.Click(f, "btnADDAutoTitrate");
                Ui.Click(f, "btnDone");
            }, f =>
            {
                Assert.Equal("Auto-Titrate is ON", Ui.Find<Label>(f, "lblAutoTitrateStatus").Text);
                Assert.Equal("HNO3", Ui.Find<TextBox>(f, "txtBxNameOfAcidBaseAdded").Text);
                Assert.Equal("Formula of Titrant:   HNO3", Ui.Find<Label>(f, "lblFormulaOfTitrant").Text);
                Ui.Click(f, "btnCancel");
            });
            // Entry 0 holds the on/off flag, and entry 1 the acid's name, formula and
            // concentration, followed from field 7 by species and coefficient pairs.
            var titrant = (ArrayList)ControlCenter.currentsettings_titrantInfo[0];
            Assert.Equal("True", ((List<string>)titrant[0])[0]);
            var acid = (List<string>)titrant[1];
            Assert.Equal(new[] { "acid", "HNO3", "HNO3", "0.1" }, acid.GetRange(0, 4));
            Assert.Equal(new[] { "H(+)", "1", "NO3(-)", "1" }, acid.GetRange(7, 4));
            Assert.Single(Ui.Messages);
        }

        [Fact]
        public void RejectedConcentrationAndTemperatureShowTheirMessageAndChangeNothing()
        {
            Run(f =>
            {
                // "abc" is not a number, and 150 lies outside 0 to 100; each shows its message and
                // puts back the previous value, and the text box shows 25 at once.
                EditCell(Ui.Find<DataGridView>(f, "dataGridIonsConcPresent"), 1, 2, "abc");
                Type(Ui.Find<TextBox>(f, "txtbxTemperature"), "150");
                Assert.Equal("25", Ui.Find<TextBox>(f, "txtbxTemperature").Text);
                Ui.Click(f, "btnDone");
            });
            Assert.Equal(new[] {
                "Value ignored: Ignoring value entered for species Cd(2+).\r\n\r\nThe value [ abc ] is not a valid number.\r\nPrevious value [ 0 ] reentered.",
                "Value ignored: The temperature value must be between 0 and 100 °C.\r\nPrevious value [ 25 ] reentered." }, Ui.Messages);
            Assert.Equal("0", Ion(2)[8]);
            Assert.Equal("25", ControlCenter.temperature[0]);
        }

        [Fact]
        public void CancelLeavesTheSetUnchanged()
        {
            Run(f =>
            {
                // Edits made before Cancel must reach neither the set nor the temperature.
                EditCell(Ui.Find<DataGridView>(f, "dataGridIonsConcPresent"), 1, 2, "3");
                Type(Ui.Find<TextBox>(f, "txtbxTemperature"), "40");
                Ui.Click(f, "btnCancel");
            });
            Assert.Equal("0", Ion(2)[8]);
            Assert.Equal("0", Ion(1)[4]);
            Assert.Equal("25", ControlCenter.temperature[0]);
        }

        // Runs the program from its start, opens the shipped example project (H(+), OH(-), Cd(2+)
        // with 0.01 added, NO3(-) with 0.02 added) as the last saved file named in the program's
        // history, and opens
        // "2 Initial conditions" from its Control Center once per visit. A visit that fails
        // closes the window, and its failure is raised at the end.
        static void Run(params Action<ConcOfIonsPresent>[] visits)
        {
            // Only the first failure is kept; any later visit that fails still closes its window.
            Exception failure = null;
            Ui.Start();
            Welcome.newImportedFileForAddedSets = false;
            Ui.OnDialog<Welcome>(w =>
            {
                // Set before START, so that SelectFile's "open last saved" button loads the
                // shipped example.
                Program.lastFitSavedFilename = "example";
                Program.lastFitSavedFileDirectory = "SAVED_SyroZo_Files";
                Ui.Click(w, "buttonWelcomeRun");
            });
            Ui.OnDialog<SelectFile>(s => Ui.Click(s, "btnOpenLastSavedFile"));
            // Each visit queues its own Control Center click, so the window opens once per visit.
            foreach (var visit in visits)
            {
                Ui.OnDialog<ControlCenter>(c => Ui.Click(c, "btnEnterIonConcPresent"));
                Ui.OnDialog<ConcOfIonsPresent>(f =>
                {
                    // Closing the window on failure lets the queued steps go on to EXIT, so
                    // RunMain returns and the failure can be raised.
                    try { visit(f); }
                    catch (Exception e) { failure = failure ?? e; f.Close(); }
                });
            }
            Ui.OnDialog<ControlCenter>(c => Ui.Click(c, "btnClose"));
            Ui.OnDialog<SelectFile>(s => Ui.Click(s, "btnCancel"));
            Ui.OnDialog<Welcome>(w => Ui.Click(w, "buttonWelcomeExit"));
            Ui.RunMain();
            // Rethrows the failure with its original stack trace.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// The rows of the current set; each row is one species.
        /// </summary>
        static ArrayList Set() { return (ArrayList)ControlCenter.concDataListAll[ControlCenter.currentSetNumber]; }

        static List<string> Ion(int row) { return (List<string>)Set()[row]; }

        // Types into a cell as a user does: enter the cell, edit it, move on to column 0.
        static void EditCell(DataGridView grid, int col, int row, string text)
        {
            // Moving CurrentCell back to column 0 ends the edit, the same way a user's moving on
            // would.
            grid.CurrentCell = grid[col, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.CurrentCell = grid[0, row];
        }

        // Clicks a cell's content as a user does: the cell becomes current, then its content is
        // clicked (a check box toggles).
        static void ClickCell(DataGridView grid, int col, int row)
        {
            grid.CurrentCell = grid[col, row];
            // The event is raised directly, because no mouse click reaches the grid.
            Ui.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(col, row));
        }

        static void Type(TextBox box, string text)
        {
            // Enter and Leave surround the change, so that the window's check on leaving sees both
            // the old value and the new one.
            Ui.Raise(box, "OnEnter", EventArgs.Empty);
            box.Text = text;
            Ui.Raise(box, "OnLeave", EventArgs.Empty);
        }

    }
}
