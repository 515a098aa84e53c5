/*
 * Exercises the Control Center's input windows by running the whole program once per test through
 * InNewProject. It opens a new project from Welcome and SelectFile, runs the test's window steps,
 * then closes Control Center, SelectFile and Welcome in that order. OpenFromControlCenter pairs a
 * Control Center button with the action for the window that button opens, so each test lists its
 * window steps in the order the windows appear. The assertions run after the program has ended.
 * They read the static ControlCenter lists of the current set through Rows, checking both what
 * Done wrote and that a later Cancel left those lists as they were.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SyroZo.Tests
{
    // The Control Center's input windows, opened from its buttons in a new project.
    public class InputWindowsTests
    {
        [Fact]
        public void IonsPickedAndOneOtherAreWrittenByDoneAndKeptByCancel()
        {
            InNewProject(() =>
            {
                OpenFromControlCenter<ListOfIonsPresent>("btnEnterIonsPresent", l =>
                {
                    Pick(l, "Element_20", "ckdListBoxCationsSelected", 0);   // Ca(2+)
                    Pick(l, "Element_6", "ckdListBoxAnionsSelected", 1);     // CO3(2-)
                    // btnOther is clicked before Done, and the next action is for
                    // AddOtherComponents, so the test expects that window to follow once the ions
                    // window closes.
                    Ui.Click(l, "btnOther");
                    Ui.Click(l, "btnDone");
                });
                Ui.OnDialog<AddOtherComponents>(o =>
                {
                    // The first Add uses the name Edta without the charge suffix. It is expected
                    // to be denied with the single message asserted at the end, and the corrected
                    // name Edta(4-) is then added with the same charge.
                    Ui.Find<TextBox>(o, "txtBxDisplayName").Text = "Edta";
                    Ui.Find<TextBox>(o, "txtBxCharge").Text = "4-";
                    Ui.Click(o, "btnAdd");
                    Ui.Find<TextBox>(o, "txtBxDisplayName").Text = "Edta(4-)";
                    Ui.Click(o, "btnAdd");
                    Ui.Click(o, "btnDone");
                });
                // The second visit toggles the same Ca(2+) item again and cancels; the assertions
                // still expect Ca(2+) in every list, so Cancel must not write that toggle.
                OpenFromControlCenter<ListOfIonsPresent>("btnEnterIonsPresent", l =>
                {
                    Pick(l, "Element_20", "ckdListBoxCationsSelected", 0);
                    Ui.Click(l, "btnCancel");
                });
            });
            // Only the denied first Add produces a message; the corrected Add and both Done clicks
            // produce none.
            Assert.Equal(new[] { "Item entry denied.: The display name must end with the charge in parenthesis: (4-).\r\n\r\nAddition of this item is denied." }, Ui.Messages);
            // H(+) and OH(-) lead the list ahead of the picked ions, and the second field holds
            // the charge as a signed number, so 2+ becomes 2 and 4- becomes -4.
            Assert.Equal(new[] { "H(+) 1", "OH(-) -1", "Ca(2+) 2", "CO3(2-) -2", "Edta(4-) -4" },
                Rows(ControlCenter.concDataListAll).Select(r => r[0] + " " + r[1]));
            // The adsorption list must carry the same species names, in the same order, as the
            // concentration list.
            Assert.Equal(Rows(ControlCenter.concDataListAll).Select(r => r[0]), Rows(ControlCenter.adsDataListAll).Select(r => r[0]));
            // Only the accepted other component is kept here, not the denied Edta entry.
            Assert.Equal("Edta(4-)", Rows(ControlCenter.listofOthersAddedCC).Single()[0]);
        }

        [Fact]
        public void AnOtherComponentTaggedSolidFlagsNoIonAsSolid()
        {
            // The text is captured while the window is still open, since the window is closed
            // before the assertions run.
            string shown = null;
            InNewProject(() =>
            {
                OpenFromControlCenter<ListOfIonsPresent>("btnEnterIonsPresent", l =>
                {
                    Pick(l, "Element_20", "ckdListBoxCationsSelected", 0);   // Ca(2+)
                    Ui.Click(l, "btnOther");
                    Ui.Click(l, "btnDone");
                });
                Ui.OnDialog<AddOtherComponents>(o =>
                {
                    Ui.Find<TextBox>(o, "txtBxDisplayName").Text = "Edta(4-)";
                    Ui.Find<TextBox>(o, "txtBxCharge").Text = "4-";
                    Ui.Click(o, "btnAdd");
                    Ui.Click(o, "btnDone");
                });
                // Edta(4-) takes part in a solid, as the Control Center tags it then.
                Ui.OnDialog<ControlCenter>(c =>
                {
                    // Sets the third field of the Edta(4-) row directly in the static list, then
                    // reopens the ions window from the same Control Center step.
                    Rows(ControlCenter.concDataListAll).Single(r => r[0] == "Edta(4-)")[2] = "other/solid";
                    Ui.Click(c, "btnEnterIonsPresent");
                });
                Ui.OnDialog<ListOfIonsPresent>(l =>
                {
                    shown = Ui.Find<TextBox>(l, "textBoxIonsSelected").Text;
                    Ui.Click(l, "btnCancel");
                });
            });
            // Ca(2+) must still be listed, and no solids wording may appear, because the solid tag
            // sits on an other component rather than on a picked ion.
            Assert.Contains("Ca(2+)", shown);
            Assert.DoesNotContain("with Solids", shown);
        }

        [Fact]
        public void AdsorptionDataOfOneIonIsWrittenByDoneAndKeptByCancel()
        {
            InNewProject(() =>
            {
                OpenFromControlCenter<ListOfIonsPresent>("btnEnterIonsPresent", l =>
                {
                    Pick(l, "Element_20", "ckdListBoxCationsSelected", 0);
                    Ui.Click(l, "btnDone");
                });
                OpenFromControlCenter<AdsOfIonsPresent>("btnEnterIonAdsData", a =>
                {
                    var ions = Ui.Find<DataGridView>(a, "dataGridAdsPresent");
                    ions.CurrentCell = ions[0, 2];                                   // Ca(2+)
                    // Row 2 is Ca(2+), after H(+) and OH(-). Setting the checkbox value raises no
                    // click, so OnCellContentClick is raised by hand for the same cell.
                    ions[1, 2].Value = true;
                    Ui.Raise(ions, "OnCellContentClick", new DataGridViewCellEventArgs(1, 2));
                    var data = Ui.Find<DataGridView>(a, "dataGridAds_fpH");
                    data.Focus();
                    Type(data, 1, 0, "7");
                    Type(data, 2, 0, "0.4");
                    // abc in a pH cell is expected to be rejected with the "Value ignored"
                    // message. The 0.5 then typed into row 0 replaces 0.4 as that row's value.
                    Type(data, 1, 1, "abc");
                    Type(data, 2, 0, "0.5");
                    // Each Type commits the previous cell by moving CurrentCell, so the last edit,
                    // 0.5, is committed only when focus moves to btnDone.
                    Ui.Find<Button>(a, "btnDone").Focus();
                    Ui.Click(a, "btnDone");
                });
                OpenFromControlCenter<AdsOfIonsPresent>("btnEnterIonAdsData", a =>
                {
                    var ions = Ui.Find<DataGridView>(a, "dataGridAdsPresent");
                    ions.CurrentCell = ions[0, 2];
                    // Clearing the grid asks for confirmation, which is the second expected
                    // message. Cancel must then keep the row that Done saved.
                    Ui.Click(a, "btnClearGrid");
                    Ui.Click(a, "btnCancel");
                });
            });
            // Only the text before the first colon of each message is compared.
            Assert.Equal(new[] { "Value ignored", "please confirm" }, Ui.Messages.Select(m => m.Substring(0, m.IndexOf(':'))));
            // Index 2 holds the number of pH/value pairs: 1 here, because the abc row was ignored.
            // The pairs start at index 6, so pH 7 with the replaced value 0.5 follows.
            Assert.Equal(new[] { "Ca(2+)", "True", "1", "True", " ", "0", "7", "0.5" }, Rows(ControlCenter.adsDataListAll).ElementAt(2));
        }

        [Fact]
        public void AdsorptionDataSortedOnLeaveKeepsEqualPHRowsAndDropsABlankRow()
        {
            InNewProject(() =>
            {
                OpenFromControlCenter<ListOfIonsPresent>("btnEnterIonsPresent", l =>
                {
                    Pick(l, "Element_20", "ckdListBoxCationsSelected", 0);
                    Ui.Click(l, "btnDone");
                });
                OpenFromControlCenter<AdsOfIonsPresent>("btnEnterIonAdsData", a =>
                {
                    var ions = Ui.Find<DataGridView>(a, "dataGridAdsPresent");
                    ions.CurrentCell = ions[0, 2];
                    ions[1, 2].Value = true;
                    Ui.Raise(ions, "OnCellContentClick", new DataGridViewCellEventArgs(1, 2));
                    var data = Ui.Find<DataGridView>(a, "dataGridAds_fpH");
                    data.Focus();
                    Type(data, 1, 0, "7");
                    Type(data, 2, 0, "0.1");
                    // Rows 1 and 2 both have pH 5, written as 5 and 5.0, so the sort has to keep
                    // two equal keys.
                    Type(data, 1, 1, "5");
                    Type(data, 2, 1, "0.2");
                    Type(data, 1, 2, "5.0");
                    Type(data, 2, 2, "0.3");
                    // Inserting a row at row 1 adds a blank row between the data; leaving the grid
                    // through btnDone is what sorts it and drops the blank row.
                    data.CurrentCell = data[1, 1];
                    Ui.Click(a, "btnInsertRow");
                    Ui.Find<Button>(a, "btnDone").Focus();
                    Ui.Click(a, "btnDone");
                });
            });
            var calcium = Rows(ControlCenter.adsDataListAll).ElementAt(2);
            // Three pairs remain; the inserted blank row is not counted.
            Assert.Equal("3", calcium[2]);
            // The pairs are sorted ascending by pH. The two pH 5 rows keep their entry order, 5
            // before 5.0, ahead of pH 7.
            Assert.Equal(new[] { "5", "0.2", "5.0", "0.3", "7", "0.1" }, calcium.Skip(6));
        }

        [Fact]
        public void SurfaceReactionIsWrittenByDoneAsTheModelFitReadsItAndKeptByCancel()
        {
            InNewProject(() =>
            {
                OpenFromControlCenter<ListOfIonsPresent>("btnEnterIonsPresent", l =>
                {
                    Pick(l, "Element_20", "ckdListBoxCationsSelected", 0);
                    Ui.Click(l, "btnDone");
                });
                OpenFromControlCenter<IonAdsorptionModel>("btnEnterIonExchangeModel", m =>
                {
                    Ui.Click(m, "btnAddNewReaction");
                    // Enter moves focus to the other box to run the Leave check. 1abc is expected
                    // to be rejected with the asserted message, and SOCa is then accepted.
                    Enter(m, "txtbxSurfaceName", "SOH", "txtbxProductName");
                    Enter(m, "txtbxProductName", "1abc", "txtbxSurfaceName");
                    Enter(m, "txtbxProductName", "SOCa", "txtbxSurfaceName");
                    var ion = Ui.Find<ComboBox>(m, "cmbBxSelectIon");
                    ion.SelectedIndex = 2;                                           // Ca(2+)
                    Ui.Click(m, "btnAddIonAsReactant");
                    ion.SelectedIndex = 0;                                           // H(+)
                    Ui.Click(m, "btnAddIonAsProduct");
                    Ui.Click(m, "btnDone");
                });
                OpenFromControlCenter<IonAdsorptionModel>("btnEnterIonExchangeModel", m =>
                {
                    // Deleting the reaction and then cancelling must leave the saved reaction,
                    // which the single-row assertions check.
                    Ui.Click(m, "btnDeleteReaction");
                    Ui.Click(m, "btnCancel");
                });
            });
            // Only the rejected product name produces a message.
            Assert.Equal(new[] { "Product name is not valid: Product name cannot start with a number.\r\nPlease try again." }, Ui.Messages);
            // ModelFitOptimization.MaketheReactionGrid reads [0] surface, [1] its stoichiometry, [2]
            // product, [3] its stoichiometry, [4] pK, [5] maximum and ion pairs from [8].
            Assert.Equal(new[] { "SOH", "1", "SOCa", "-1", "0", "1", ControlCenter.adsDataUnits, "Ads", "Ca(2+)", "1", "H(+)", "-1" },
                Rows(ControlCenter.ionExchangeModel).Single());
            // The display text lists reactants and then products in the order they were added,
            // joined by ⇌.
            Assert.Equal("SOH + Ca(2+) ⇌ SOCa + H(+)", ((List<string>)ControlCenter.ionExchangeModelList[ControlCenter.currentSetNumber]).Single());
        }

        [Fact]
        public void HPlusCanBeAddedAgainOnceEverySpeciesIsDeleted()
        {
            string shown = null;
            InNewProject(() =>
            {
                OpenFromControlCenter<DatabaseReview>("btnReviewDatabase", d =>
                {
                    // The next action is for DatabaseReviewAdd, so the test expects that window to
                    // follow once DatabaseReview is cancelled.
                    Ui.Click(d, "btnAddNewRxn");
                    Ui.Click(d, "btnCancel");
                });
                Ui.OnDialog<DatabaseReviewAdd>(a =>
                {
                    var ion = Ui.Find<ComboBox>(a, "cmbBxSelectIon");
                    ion.SelectedItem = "H(+)";
                    Ui.Click(a, "btnAddIonAsReactant");
                    // Once H(+) is used, the combo box lists it with the suffix "  (in use)", with
                    // two spaces, so it is selected under that text to delete it.
                    ion.SelectedItem = "H(+)  (in use)";
                    Ui.Click(a, "btnDeleteIonFromReaction");
                    // After the delete, the plain H(+) item must be selectable again. Adding it
                    // must raise no message and show H(+) in the reaction label.
                    ion.SelectedItem = "H(+)";
                    Ui.Click(a, "btnAddIonAsReactant");
                    shown = Ui.Find<Label>(a, "lblReactionDisplay").Text;
                    Ui.Click(a, "btnCancel");
                });
            });
            Assert.Empty(Ui.Messages);
            Assert.Contains("H(+)", shown);
        }

        [Fact]
        public void DatabaseBlockEditAndAddAreWrittenByDoneAndReadBack()
        {
            Ui.Start();
            string file = Program.programApplicationRootDirectory + "/Database/userdefined.adb";
            // The shipped database bytes are read before the run and written back in the finally
            // block, so this test's edits do not outlive it even when the run throws.
            byte[] shipped = File.ReadAllBytes(file);
            try
            {
                InNewProject(() =>
                {
                    OpenFromControlCenter<ListOfIonsPresent>("btnEnterIonsPresent", l =>
                    {
                        Pick(l, "Element_20", "ckdListBoxCationsSelected", 0);
                        Pick(l, "Element_6", "ckdListBoxAnionsSelected", 1);
                        Ui.Click(l, "btnDone");
                    });
                    OpenFromControlCenter<DatabaseReview>("btnReviewDatabase", d =>
                    {
                        var grid = Ui.Find<DataGridView>(d, "rxnGridSummary");
                        // Row finds the HCO3(-) reaction by its text. The later message names
                        // 10.33 as the previous pK, so selecting the row loads that value into the
                        // box.
                        grid.CurrentCell = grid[0, Row(grid, "HCO3(-)")];
                        grid.Focus();
                        // abc is rejected and 10.33 restored; then 10.4 is accepted, which the
                        // database assertion expects as the HCO3(-) pK.
                        Enter(d, "txtbxpK", "abc", "txtbxdH");
                        Enter(d, "txtbxpK", "10.4", "txtbxdH");
                        int co2 = Row(grid, "CO2(0)");
                        // Unticking column 1 of the CO2(0) row is expected to be saved as a
                        // leading minus on that reaction's first field.
                        grid[1, co2].Value = false;
                        Ui.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(1, co2));
                        // btnAddNewRxn is clicked before Done, and the following action is for
                        // DatabaseReviewAdd, so that window is expected once DatabaseReview
                        // closes.
                        Ui.Click(d, "btnAddNewRxn");
                        Ui.Click(d, "btnDone");
                    });
                    Ui.OnDialog<DatabaseReviewAdd>(a =>
                    {
                        Ui.Find<RadioButton>(a, "radioBtnNewSpecies").Checked = true;
                        // CaCO3(0) is entered as a new species and placed on the reactant side,
                        // with Ca(2+) and CO3(2-) on the product side.
                        Enter(a, "txtbxProductName", "CaCO3(0)", "txtbxStoichiometry");
                        Ui.Click(a, "btnAddIonAsReactant");
                        var ion = Ui.Find<ComboBox>(a, "cmbBxSelectIon");
                        ion.SelectedItem = "Ca(2+)";
                        Ui.Click(a, "btnAddIonAsProduct");
                        ion.SelectedItem = "CO3(2-)";
                        Ui.Click(a, "btnAddIonAsProduct");
                        Enter(a, "txtBxFormulaWeight", "100.09", "txtbxStoichiometry");
                        Enter(a, "txtbxpK", "-3.2", "txtbxStoichiometry");
                        Ui.Click(a, "btnDone");
                    });
                    OpenFromControlCenter<DatabaseReview>("btnReviewDatabase", d =>
                    {
                        Ui.Find<DataGridView>(d, "rxnGridSummary").Focus();
                        // Dropping a reaction asks for confirmation, which is the second expected
                        // message. Cancel then keeps the database as Done saved it, so CaCO3(0) is
                        // still found below.
                        Ui.Click(d, "btnDropRxnFromUserdefineddb");
                        Ui.Click(d, "btnCancel");
                    });
                });
                // The test relies on a new SelectFile window reading dbuserdefined back from the
                // file while the edited file is still in place. databaseUseOptionEditedOn is
                // cleared first so the last assertion shows that it was set again during this
                // load.
                Welcome.newImportedFileForAddedSets = false;
                SelectFile.databaseUseOptionEditedOn = "";
                var select = new SelectFile();
                select.Show();
                select.Close();
            }
            finally
            {
                File.WriteAllBytes(file, shipped);
            }
            Assert.Equal(new[] { "Value ignored: The value [ abc ] is not a valid number.\r\nPrevious value [ 10.33 ] reentered.",
                "Warning:: You are about to delete this reaction from the database." }, Ui.Messages);
            var db = SelectFile.dbuserdefined.Cast<List<string>>().ToList();
            // Twelve reactions are expected in the reloaded database, with the new CaCO3(0)
            // reaction first.
            Assert.Equal(12, db.Count);
            // These are the first nine fields of the added reaction: 1, the pK label and -3.2,
            // then each species with its stoichiometry, the product at 1 and the two ions at -1.
            Assert.Equal(new[] { "1", "pK:=", "-3.2", "CaCO3(0)", "1", "Ca(2+)", "-1", "CO3(2-)", "-1" }, db[0].GetRange(0, 9));
            Assert.Equal("10.4", db.Single(r => r[3] == "HCO3(-)")[2]);
            Assert.StartsWith("-", db.Single(r => r[3] == "CO2(0)")[0]);
            Assert.NotEqual("", SelectFile.databaseUseOptionEditedOn);
        }

        // Runs the program from its start to a new project's Control Center, where the actions
        // queued by windows run, and closes it all again.
        static void InNewProject(Action windows)
        {
            Ui.Start();
            // The test's own window steps run between the new-project step and the three closing
            // steps, so every test ends back at Welcome's exit.
            Ui.OnDialog<Welcome>(w => Ui.Click(w, "buttonWelcomeRun"));
            Ui.OnDialog<SelectFile>(s => Ui.Click(s, "btnCreateNewFile"));
            windows();
            Ui.OnDialog<ControlCenter>(c => Ui.Click(c, "btnClose"));
            Ui.OnDialog<SelectFile>(s => s.Close());
            Ui.OnDialog<Welcome>(w => Ui.Click(w, "buttonWelcomeExit"));
            Ui.RunMain();
        }

        // Clicks a Control Center button and runs act in the window it opens.
        static void OpenFromControlCenter<T>(string button, Action<T> act) where T : Form
        {
            // Both actions are listed back to back: first the click on the Control Center, then
            // the action for the window it opens.
            Ui.OnDialog<ControlCenter>(c => Ui.Click(c, button));
            Ui.OnDialog(act);
        }

        // Clicks an element of the periodic table and toggles one ion of its list.
        static void Pick(ListOfIonsPresent l, string element, string list, int index)
        {
            Ui.Click(l, element);
            var box = Ui.Find<CheckedListBox>(l, list);
            // The item is flipped rather than set, so picking the same index twice unticks it.
            box.SetItemChecked(index, !box.GetItemChecked(index));
        }

        // Types text into a box and moves on to the next, which runs the box's Leave check.
        static void Enter(Form form, string box, string text, string next)
        {
            Ui.Find<TextBox>(form, box).Focus();
            Ui.Find<TextBox>(form, box).Text = text;
            Ui.Find<TextBox>(form, next).Focus();
        }

        // The grid row whose reaction starts with the species.
        static int Row(DataGridView grid, string species)
        {
            // The species must be followed by a space at the start of column 2's text, so a longer
            // name that begins with the same letters does not match. First throws if no row
            // matches.
            return grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].Value.ToString().StartsWith(species + " ")).Index;
        }

        // Types text into a cell as the user does, leaving the cell entered before.
        static void Type(DataGridView grid, int column, int row, string text)
        {
            // Making the cell current commits any edit still open on the previous cell. The cell
            // typed last stays in edit until focus leaves the grid.
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
        }

        // The current set's rows of a ControlCenter list.
        static IEnumerable<List<string>> Rows(ArrayList sets)
        {
            // Each ControlCenter list holds one ArrayList per set, indexed by currentSetNumber,
            // whose rows are string lists.
            return ((ArrayList)sets[ControlCenter.currentSetNumber]).Cast<List<string>>();
        }
    }
}
