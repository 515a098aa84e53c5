/*
 * These tests drive the program's phase windows from a new project's Control Center and then check
 * what the program stored. Each test queues handlers with Ui.OnDialog and opens SelectFile
 * modally. The Ui timer then runs the handlers in queue order, each when a window of its type is
 * showing, so the order of OnDialog calls must match the order in which windows open. Once
 * ShowDialog returns, the assertions read ControlCenter's static per-set collections, indexed by
 * currentSetNumber. Every test shares static state with the others, which is why Ui turns off test
 * parallelization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace SyroZo.Tests
{
    public class PhasesTests
    {
        // A new project's Control Center opens the window with its button twice: the first visit
        // ends with Done, the second with Cancel. opened queues the dialogs the first visit opens.
        private static void OpenTwice<T>(string button, Action<T> beforeDone, Action<T> beforeCancel, Action opened = null) where T : Form
        {
            // Clears the captured messages and any leftover queued handlers. Only the first call
            // in the test run starts Program.Main.
            Ui.Start();
            // This static is set again on every run because statics outlive a single test.
            Welcome.newImportedFileForAddedSets = false;
            Ui.OnDialog<SelectFile>(s => Ui.Click(s, "btnCreateNewFile"));
            Ui.OnDialog<ControlCenter>(cc => Ui.Click(cc, button));
            Ui.OnDialog<T>(f => { beforeDone(f); Ui.Click(f, "btnDone"); });
            // Dialogs opened from inside beforeDone are shown while T's handler is still blocked
            // in their ShowDialog. T's handler has already left the queue by then, so the handlers
            // queued here come next and are matched first.
            opened?.Invoke();
            Ui.OnDialog<ControlCenter>(cc => Ui.Click(cc, button));
            Ui.OnDialog<T>(f => { beforeCancel(f); Ui.Click(f, "btnCancel"); });
            Ui.OnDialog<ControlCenter>(cc => cc.Close());
            Ui.OnDialog<SelectFile>(s => s.Close());
            // The whole scripted session runs inside this modal loop. It returns only after the
            // last queued handler closes SelectFile.
            new SelectFile().ShowDialog();
        }

        private static void Pick(Form f, string list, string name)
        {
            Ui.Find<ListBox>(f, list).SelectedItem = name;
        }

        private static void Enter(Form f, string box, string text)
        {
            Ui.Find<TextBox>(f, box).Text = text;
        }

        [Fact]
        public void SolidPickedWithAmountAndPrecipitationIsKeptAfterDoneNotCancel()
        {
            // The first visit adds the solid with the invalid amount "abc", which should give a
            // "Value ignored" message, and then adds it again with 2.5. The second visit removes
            // the solid and clears precipitation before Cancel, so none of that may be stored.
            OpenTwice<SolidPhases>("btnSolidPhases", f =>
            {
                Ui.Find<CheckBox>(f, "chkBxAllowPpt").Checked = true;
                Pick(f, "lstBxSolidsInDatabase", "Cd(OH)2(s)");
                Enter(f, "txtBxSolidAmount", "abc");
                Ui.Click(f, "btnAdd");
                Enter(f, "txtBxSolidAmount", "2.5");
                Ui.Click(f, "btnAdd");
                Ui.Find<CheckedListBox>(f, "chkLstBxPptList").SetItemChecked(0, true);
            }, f =>
            {
                Ui.Click(f, "btnRemove");
                Ui.Find<CheckBox>(f, "chkBxAllowPpt").Checked = false;
            });

            int set = ControlCenter.currentSetNumber;
            Assert.Contains(Ui.Messages, m => m.StartsWith("Value ignored: Ignoring value entered for solid Cd(OH)2(s)."));
            // Element 0 of the set's ArrayList is the first solid's row of strings.
            var solid = (List<string>)((ArrayList)ControlCenter.currentsettings_solidsPresent[set])[0];
            // The third value is 2.5 × 146.43 / 1000 = 0.366075. Both numbers go through ToString
            // so they match the current culture's formatting, as the stored strings do.
            Assert.Equal(new[] { "Cd(OH)2(s)", (2.5).ToString(), (2.5 * 146.43 / 1000).ToString(), "False", "1" }, solid);
            // Exactly one row is expected, so the rejected "abc" entry added nothing.
            Assert.Single((ArrayList)ControlCenter.currentsettings_solidsPresent[set]);
            Assert.Equal(new[] { true, false, true, false }, (List<bool>)ControlCenter.currentsettings_solidspptoptions[set]);
            Assert.Equal(new[] { "Cd(OH)2(s)" }, (List<string>)ControlCenter.currentsettings_solidspptlist[set]);
        }

        [Fact]
        public void GasesHeadspaceAndCurvatureAreKeptAfterDoneNotCancel()
        {
            // CO2(g) is first entered with "x", which should be ignored, and then with 0.04.
            // NH3(g) is added with 5, giving two gas pairs in the stored list.
            OpenTwice<GasPhases>("btnGasPhases", f =>
            {
                Ui.Find<CheckBox>(f, "chkBxGasesCanExist").Checked = true;
                Ui.Find<CheckBox>(f, "chkBxVolumeInfinite").Checked = false;
                Enter(f, "txtBxVolume", "250");
                Enter(f, "txtBxPressure", "2");
                Pick(f, "lstBxGasesInDatabase", "CO2(g)");
                Enter(f, "txtBxGasPercent", "x");
                Ui.Click(f, "btnAdd");
                Enter(f, "txtBxGasPercent", "0.04");
                Ui.Click(f, "btnAdd");
                Pick(f, "lstBxGasesInDatabase", "NH3(g)");
                Enter(f, "txtBxGasPercent", "5");
                Ui.Click(f, "btnAdd");
                Ui.Find<CheckBox>(f, "chkBxCurvature").Checked = true;
                // This opens pKHCurvatureParameters, which the handler passed as opened sets to nm
                // and closes with Done.
                Ui.Click(f, "btnCurvature");
            }, f =>
            {
                Ui.Click(f, "btnRemove");
                Ui.Find<CheckBox>(f, "chkBxGasesCanExist").Checked = false;
            }, () => Ui.OnDialog<pKHCurvatureParameters>(p =>
            {
                Ui.Find<ComboBox>(p, "cmbBxCurvedGasLiqRadiusUnit").SelectedItem = "nm";
                Ui.Click(p, "btnDone");
            }));

            int set = ControlCenter.currentSetNumber;
            Assert.Contains(Ui.Messages, m => m.StartsWith("Value ignored: Ignoring value entered for gas CO2(g)."));
            Assert.Equal(new[] { "True", "False", "250", "mL", "2", "True", "True", "1", "nm", "concave" },
                (List<string>)ControlCenter.currentsettings_initialGasParameters[set]);
            Assert.Equal(new[] { "CO2(g)", (0.04).ToString(), "NH3(g)", "5" }, (List<string>)ControlCenter.currentsettings_gasesPresent[set]);
            // β = exp(2γ·VL·cosθ / (rRT)) for water at 25 °C over a concave 1 nm radius.
            double beta = Convert.ToDouble(((List<string>)ControlCenter.currentsettings_KHcurvedsurfaceParameters[set])[0]);
            // A range is used instead of equality because beta is a computed floating value stored
            // as text.
            Assert.InRange(beta, 2.85, 2.86);
            // Saturated water vapour at 25 °C, in atm.
            Assert.Equal(0.0314, ControlCenter.saturatedH2OPartialPressure);
        }

        [Fact]
        public void CurvatureEditIsShownWhenTheWindowIsOpenedAgain()
        {
            // Both locals are assigned by handlers that run inside the modal loop and are read
            // after OpenTwice returns.
            string beta = null;
            string[] shown = null;
            OpenTwice<GasPhases>("btnGasPhases", f =>
            {
                Ui.Find<CheckBox>(f, "chkBxCurvature").Checked = true;
                Ui.Click(f, "btnCurvature");
                // Two clicks open the curvature window twice in a row. The first window is edited
                // and closed with Done, the second is only read and then cancelled.
                Ui.Click(f, "btnCurvature");
            }, f => { }, () =>
            {
                Ui.OnDialog<pKHCurvatureParameters>(p =>
                {
                    Ui.Find<CheckBox>(p, "chkBxUseDefaultValues").Checked = false;
                    Enter(p, "txtBxSurfaceTension", "50");
                    // Setting Text does not raise Leave, so the leave handler is called directly
                    // to run whatever the form does when the box loses focus.
                    Ui.Raise(Ui.Find<TextBox>(p, "txtBxSurfaceTension"), "OnLeave", EventArgs.Empty);
                    Enter(p, "txtBxMolarVolume", "20");
                    Ui.Raise(Ui.Find<TextBox>(p, "txtBxMolarVolume"), "OnLeave", EventArgs.Empty);
                    Ui.Click(p, "btnDone");
                    // This captures beta as GasPhases holds it after Done, so the second window's
                    // display can be compared with it.
                    beta = GasPhases.betaValueS;
                });
                Ui.OnDialog<pKHCurvatureParameters>(p =>
                {
                    shown = new[] { Ui.Find<TextBox>(p, "txtBxSurfaceTension").Text, Ui.Find<TextBox>(p, "txtBxMolarVolume").Text, p.betaValueS };
                    Ui.Click(p, "btnCancel");
                });
            });
            // The reopened window must show the edited values and the same beta, so the edit
            // persisted through Done.
            Assert.Equal(new[] { "50", "20", beta }, shown);
        }

        [Fact]
        public void ContactAngleSavedByDoneIsShownWhenTheWindowIsOpenedAgain()
        {
            string beta = null;
            string[] shown = null;
            OpenTwice<GasPhases>("btnGasPhases", f =>
            {
                Ui.Find<CheckBox>(f, "chkBxCurvature").Checked = true;
                Ui.Click(f, "btnCurvature");
                Ui.Click(f, "btnCurvature");
            }, f => { }, () =>
            {
                Ui.OnDialog<pKHCurvatureParameters>(p =>
                {
                    var angle = Ui.Find<TextBox>(p, "txtBxContactAngle");
                    // Enter is raised before typing and Leave after it, reproducing the order of
                    // focus events a user would cause.
                    Ui.Raise(angle, "OnEnter", EventArgs.Empty);
                    angle.Text = "60";
                    Ui.Raise(angle, "OnLeave", EventArgs.Empty);
                    Ui.Click(p, "btnDone");
                    beta = GasPhases.betaValueS;
                });
                Ui.OnDialog<pKHCurvatureParameters>(p =>
                {
                    shown = new[] { Ui.Find<TextBox>(p, "txtBxContactAngle").Text, Ui.Find<TextBox>(p, "txtBxCosTheta").Text, p.betaValueS };
                    Ui.Click(p, "btnCancel");
                });
            });
            // cos 60° = 0.5, so the cos θ box should show 0.5 formatted in the current culture.
            Assert.Equal(new[] { "60", (0.5).ToString(), beta }, shown);
        }

        [Fact]
        public void RedoxCoupleAndPeValueAreKeptAfterDoneNotCancel()
        {
            // The Cancel visit undoes both the couple and the pe choice. Only the Done visit's
            // values may remain.
            OpenTwice<RedoxCouples>("btnRedoxCouples", f =>
            {
                Pick(f, "lstBxCouplesInDatabase", "Fe(3+)/Fe(2+)");
                Ui.Click(f, "btnAdd");
                Ui.Find<RadioButton>(f, "rdBtnpe").Checked = true;
                Enter(f, "txtBxRedoxValue", "4");
            }, f =>
            {
                Pick(f, "lstBxCouplesPresent", "Fe(3+)/Fe(2+)");
                Ui.Click(f, "btnRemove");
                Ui.Find<RadioButton>(f, "rdBtnEh").Checked = true;
            });

            int set = ControlCenter.currentSetNumber;
            Assert.Equal(new[] { "Fe(3+)/Fe(2+)" }, (List<string>)ControlCenter.currentsettings_redoxCouplePresent[set]);
            Assert.Equal(new[] { "pe", "4" }, (List<string>)ControlCenter.currentsettings_redoxConditions[set]);
            // This static must still be true, because switching to Eh happened only in the
            // cancelled visit.
            Assert.True(Program.lastUsingpeForRedoxUnits);
        }

        [Fact]
        public void SpecialDefinitionsClosesWithoutDone()
        {
            // This starts as true so the assertion fails if the handler never runs.
            bool doneOnExit = true;
            Ui.Start();
            Welcome.newImportedFileForAddedSets = false;
            Ui.OnDialog<SelectFile>(s => Ui.Click(s, "btnCreateNewFile"));
            Ui.OnDialog<ControlCenter>(cc => Ui.Click(cc, "btnAddSpecialDefinitions"));
            // doneOnExit is read right after Cancel, while SpecialDefinitions is still the active
            // dialog, and before ControlCenter closes.
            Ui.OnDialog<SpecialDefinitions>(f => { Ui.Click(f, "btnCancel"); doneOnExit = ControlCenter.doneOnExit; });
            Ui.OnDialog<ControlCenter>(cc => cc.Close());
            Ui.OnDialog<SelectFile>(s => s.Close());
            new SelectFile().ShowDialog();
            Assert.False(doneOnExit);
        }
    }
}
