/*
 * Drives the program's file handling end to end, the way a user would. Each test starts the
 * program, queues an action for each window in the order the windows will open, then calls Run so
 * that Ui.RunMain carries out the queue. Afterwards it checks the static state the program leaves
 * behind. Mono's file dialogs are answered by reflection on their private fields and methods. Open
 * dialogs go into Ui's queue with the other windows, while Save dialogs are answered by a polling
 * timer. The tests share static program state (the import flag, ControlCenter's lists and
 * Program's last-saved directory), so Start resets the flag before each run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SyroZo.Tests
{
    public class FilesTests
    {
        /// <summary>
        /// Reaches the private instance members of Mono's FileDialog and of the form that hosts it.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The shipped example project beside the executable; its lines are also the reference that
        /// saved files are compared against.
        /// </summary>
        static readonly string Example = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "SAVED_SyroZo_Files", "example.fit");

        // Program start as its user does it: Main, then START on the Welcome window. The import
        // flag is static: a test that left it raised would open every later SelectFile in "Add".
        static void Start()
        {
            Ui.Start();
            Welcome.newImportedFileForAddedSets = false;
            Ui.OnDialog<Welcome>(w => Ui.Click(w, "buttonWelcomeRun"));
        }

        // Closes SelectFile, then EXIT ends the program; runs all that was queued.
        static void Run()
        {
            Ui.OnDialog<SelectFile>(s => s.Close());
            Ui.OnDialog<Welcome>(w => Ui.Click(w, "buttonWelcomeExit"));
            Ui.RunMain();
        }

        /// <summary>
        /// Mono's private form class that hosts every file dialog; it is needed both to queue such
        /// a dialog in Ui and to find a visible one among Application.OpenForms.
        /// </summary>
        static readonly Type FileDialogForm = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
        /// <summary>
        /// Static and shared by every test: the timer is created once and keeps running, and each
        /// call to OnSaveDialogs replaces whatever answers an earlier test left unused.
        /// </summary>
        static readonly Queue<string> saveAnswers = new Queue<string>();
        static Timer saveTimer;

        // Answers a file dialog (Mono's own window) as its user does: types the path (Mono's
        // dialogs give '/' paths) and presses Open or Save; null presses Cancel.
        static void Answer(Form form, string path)
        {
            // The form's owner field is the FileDialog that showed it; that dialog's private combo
            // box and button handlers are reached through it.
            var dialog = FileDialogForm.GetField("owner", Hidden).GetValue(form);
            if (path != null)
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Hidden).GetValue(dialog)).Text = path;
            typeof(FileDialog).GetMethod(path == null ? "OnClickCancelButton" : "OnClickOpenSaveButton", Hidden).Invoke(dialog, new object[] { null, EventArgs.Empty });
        }

        // The next file dialog, in Ui's queue.
        static void OnFileDialog(string path)
        {
            // DialogForm is private, so it cannot be written as a type argument; MakeGenericMethod
            // builds OnDialog<DialogForm> at run time.
            typeof(Ui).GetMethod("OnDialog").MakeGenericMethod(FileDialogForm).Invoke(null, new object[] { (Action<Form>)(f => Answer(f, path)) });
        }

        // Save dialogs, answered in turn outside Ui's queue: a Save that shows no dialog leaves
        // its answer unused instead of holding up the queue.
        static void OnSaveDialogs(params string[] paths)
        {
            saveAnswers.Clear();
            foreach (var path in paths) saveAnswers.Enqueue(path);
            // A later call only refills the queue, because the running timer already serves it.
            if (saveTimer != null) return;
            saveTimer = new Timer { Interval = 50 };
            saveTimer.Tick += (sender, e) =>
            {
                // Each 50 ms tick answers at most one visible dialog; once the answers run out,
                // any further dialog is left open.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == FileDialogForm && f.Visible);
                if (form != null && saveAnswers.Count > 0) Answer(form, saveAnswers.Dequeue());
            };
            saveTimer.Start();
        }

        /// <summary>
        /// Searches nested controls too and takes the first match; a missing name throws, because
        /// element 0 of an empty array is read.
        /// </summary>
        static string Text(Form form, string name) => form.Controls.Find(name, true)[0].Text;

        /// <summary>
        /// Each species row of set 0, given as field 0 and field 4 joined by a space, for example
        /// "Cd(2+) 0.01".
        /// </summary>
        static List<string> Ions() => ((ArrayList)ControlCenter.concDataListAll[0]).Cast<List<string>>().Select(r => r[0] + " " + r[4]).ToList();

        [Fact]
        public void SelectFileReadsTheShippedDatabase()
        {
            Start();
            Run();
            Assert.Equal(11, SelectFile.databasefileSize);
            Assert.Equal(11, SelectFile.dbuserdefined.Count);
            var solid = (List<string>)SelectFile.dbuserdefined[4];
            // Entry 4's first nine fields must match this list exactly, in this order.
            Assert.Equal(new[] { "5", "pKso:=", "14.35", "Cd(OH)2(s)", "1", "Cd(2+)", "-1", "OH(-)", "-2" }, solid.GetRange(0, 9));
            var couple = (List<string>)SelectFile.dbuserdefined[10];
            Assert.Equal("pe°:=", couple[1]);
            // Field 3 of the couple holds an index into the same list, and the couple's name is
            // found at that index.
            Assert.Equal("Fe(3+)/Fe(2+)", couple[int.Parse(couple[3])]);
            Assert.StartsWith("pe° = 13.0", couple[couple.Count - 1]);
        }

        [Fact]
        public void CreateNewExerciseOpensOneSetWithHplusAndOHminus()
        {
            List<string> ions = null;
            string sets = null;
            Start();
            // A new file skips the file dialog and goes straight to the Control Center.
            Ui.OnDialog<SelectFile>(s => Ui.Click(s, "btnCreateNewFile"));
            Ui.OnDialog<ControlCenter>(c => { ions = Ions(); sets = Text(c, "labelTotalNumberOfSets"); Ui.Click(c, "btnClose"); });
            Run();
            Assert.Equal(new[] { "H(+) 0", "OH(-) 0" }, ions);
            Assert.Equal("Total number of sets = 1", sets);
        }

        [Fact]
        public void ExampleOpensFromSearchSavesTwiceAndReopensTheSame()
        {
            // A fresh directory for each run, so that saved files from different runs never meet.
            string dir = Path.Combine(Path.GetTempPath(), "syrozo-files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var info = new List<string>();
            List<string> ions = null, reopened = null;
            Start();
            // The link opens a file dialog answered with the example; SelectFile then comes back
            // with that file's details, which the next queued action reads.
            Ui.OnDialog<SelectFile>(s => Ui.ClickLink(s, "linkLabelViewFileSelectChange"));
            OnFileDialog(Example);
            Ui.OnDialog<SelectFile>(s =>
            {
                foreach (var box in new[] { "txtboxFileName", "txtboxFileDirectory", "txtboxFileSavedBy", "labelNumberOfSets" })
                    info.Add(Text(s, box));
                Ui.Click(s, "btnOpenLastSavedFile");
            });
            Ui.OnDialog<ControlCenter>(c =>
            {
                ions = Ions();
                // Three answers, one for each Save below: null cancels the first, and the other
                // two go to first.fit and second.fit.
                OnSaveDialogs(null, dir + "/first.fit", dir + "/second.fit");
                Ui.Click(c, "btnSave");  // cancelled in its dialog
                Ui.Click(c, "btnSave");
                Ui.Click(c, "btnSave");  // the save again
                Ui.Click(c, "btnClose");
            });
            // The last saved file is now second.fit in dir, so the reopened ions must equal those
            // loaded from the example.
            Ui.OnDialog<SelectFile>(s => Ui.Click(s, "btnOpenLastSavedFile"));
            Ui.OnDialog<ControlCenter>(c => { reopened = Ions(); Ui.Click(c, "btnClose"); });
            Run();
            Assert.Equal(new[] { "example", "SAVED_SyroZo_Files", "SyroZo example", "Number of Sets:   1" }, info);
            Assert.Equal(new[] { "H(+) 0", "OH(-) 0", "Cd(2+) 0.01", "NO3(-) 0.02" }, ions);
            Assert.Equal(ions, reopened);
            // Backslashes are replaced so that the comparison holds whichever separator the
            // program stored.
            Assert.Equal(dir, Program.lastFitSavedFileDirectory.Replace('\\', '/'));
            // Drops the header lines naming the file and its timestamp, which differ from save to
            // save; every other line must match the example.
            Func<string, IEnumerable<string>> content = f => File.ReadAllLines(f).Where(l => !l.StartsWith("SyroZo file:=") && !l.StartsWith("File saved timestamp"));
            Assert.Equal(content(Example), content(dir + "/first.fit"));
            Assert.Equal(content(Example), content(dir + "/second.fit"));
            // Only the cancelled first Save produces a message.
            Assert.Equal(new[] { "File saving was canceled.: File was not saved." }, Ui.Messages);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SetsAreAddedCopiedBlankFromFileAndRemoved()
        {
            var counts = new List<string>();
            bool addMode = true;
            Start();
            Ui.OnDialog<SelectFile>(s => Ui.Click(s, "btnCreateNewFile"));
            Ui.OnDialog<ControlCenter>(c =>
            {
                // Six steps in turn; "down" presses the set counter's arrow twice instead of
                // clicking a link.
                foreach (var link in new[] { "linkLabelAddSet", "linkLabelAddSetBlank", "down", "linkLabelRemoveSet", "linkLabelAddSetFromFile", "linkLabelAddSetFromFile" })
                {
                    var setCounter = Ui.Find<NumericUpDown>(c, "numericSetUpDown");
                    if (link == "down") { setCounter.DownButton(); setCounter.DownButton(); }  // its arrow, set 3 to 1
                    else Ui.ClickLink(c, link);
                    // Substring(23) cuts "Total number of sets = " (23 characters), so "Total
                    // number of sets = 3" becomes "3"; the short comment and infoForSet of the
                    // current set follow.
                    counts.Add(Text(c, "labelTotalNumberOfSets").Substring(23) + " " + Text(c, "lblShortCommentOnSet") + " " + ControlCenter.infoForSet[ControlCenter.currentSetNumber]);
                }
                addMode = Welcome.newImportedFileForAddedSets;
                c.Close();  // the window's own close box, not the Close button that clears the flag
            });
            // The first Add from File is answered with the example and confirmed in SelectFile;
            // the second is cancelled in both the file dialog and SelectFile.
            OnFileDialog(Example);
            Ui.OnDialog<SelectFile>(s => Ui.Click(s, "btnOpenLastSavedFile"));  // Add
            OnFileDialog(null);
            Ui.OnDialog<SelectFile>(s => Ui.Click(s, "btnCancel"));
            Run();
            // Traced: Add copies set 1, giving 2 sets; Add blank gives 3; the arrows go back to
            // set 1; Remove leaves 2; Add from File makes 3 with the example's description; the
            // cancelled second Add from File leaves it unchanged.
            Assert.Equal(new[] { "2 Description of Set #2: [copy of set 1] [empty set]", "3 Description of Set #3: [empty set]",
                "3 Description of Set #1: [empty set]", "2 Description of Set #1: [copy of set 1] [empty set]",
                "3 Description of Set #2: Cd(2+) 0.01 mmol/L with 1 g/L hydrous ferric oxide", "3 Description of Set #2: Cd(2+) 0.01 mmol/L with 1 g/L hydrous ferric oxide" }, counts);
            // Although the window was closed through its close box, the import flag is already
            // down.
            Assert.False(addMode);
        }
    }
}
