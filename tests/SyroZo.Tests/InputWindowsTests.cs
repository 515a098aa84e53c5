using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
                    Ui.Click(l, "btnOther");
                    Ui.Click(l, "btnDone");
                });
                Ui.OnDialog<AddOtherComponents>(o =>
                {
                    Ui.Find<TextBox>(o, "txtBxDisplayName").Text = "Edta";
                    Ui.Find<TextBox>(o, "txtBxCharge").Text = "4-";
                    Ui.Click(o, "btnAdd");
                    Ui.Find<TextBox>(o, "txtBxDisplayName").Text = "Edta(4-)";
                    Ui.Click(o, "btnAdd");
                    Ui.Click(o, "btnDone");
                });
                OpenFromControlCenter<ListOfIonsPresent>("btnEnterIonsPresent", l =>
                {
                    Pick(l, "Element_20", "ckdListBoxCationsSelected", 0);
                    Ui.Click(l, "btnCancel");
                });
            });
            Assert.Equal(new[] { "Item entry denied.: The display name must end with the charge in parenthesis: (4-).\r\n\r\nAddition of this item is denied." }, Ui.Messages);
            Assert.Equal(new[] { "H(+) 1", "OH(-) -1", "Ca(2+) 2", "CO3(2-) -2", "Edta(4-) -4" },
                Rows(ControlCenter.concDataListAll).Select(r => r[0] + " " + r[1]));
            Assert.Equal(Rows(ControlCenter.concDataListAll).Select(r => r[0]), Rows(ControlCenter.adsDataListAll).Select(r => r[0]));
            Assert.Equal("Edta(4-)", Rows(ControlCenter.listofOthersAddedCC).Single()[0]);
        }

        // Runs the program from its start to a new project's Control Center, where the actions
        // queued by windows run, and closes it all again.
        static void InNewProject(Action windows)
        {
            Ui.Start();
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
            Ui.OnDialog<ControlCenter>(c => Ui.Click(c, button));
            Ui.OnDialog(act);
        }

        // Clicks an element of the periodic table and toggles one ion of its list.
        static void Pick(ListOfIonsPresent l, string element, string list, int index)
        {
            Ui.Click(l, element);
            var box = Ui.Find<CheckedListBox>(l, list);
            box.SetItemChecked(index, !box.GetItemChecked(index));
        }

        // The current set's rows of a ControlCenter list.
        static IEnumerable<List<string>> Rows(ArrayList sets)
        {
            return ((ArrayList)sets[ControlCenter.currentSetNumber]).Cast<List<string>>();
        }
    }
}
