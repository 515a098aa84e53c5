/*
 * Exercises the Welcome window, mostly through Program.Main, with Ui queuing one action for each
 * expected window in the order those windows appear. Each test begins with Ui.Start, which clears
 * the recorded message boxes and queued actions and resets the message answer to OK. Program's
 * statics persist between tests, so a test that depends on an edition or a stored value sets it
 * itself first. The update test routes web requests through a local Python stub reached as the
 * HTTP proxy. It restarts or stops that stub to produce each message, and the exit test reads the
 * history file the program writes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SyroZo.Tests
{
    public class WelcomeTests
    {
        [Fact]
        public void ProgramInformationShowsEditionVersionAndDisclaimer()
        {
            Ui.Start();
            string info = null, disclaimer = null;
            Point at = Point.Empty, expected = Point.Empty;
            // Nesting: the info click blocks in RegistrationInfo's ShowDialog, its disclaimer
            // click blocks in Disclaimer's, and only after both close does OnWelcome press EXIT.
            OnWelcome(w => Ui.Click(w, "buttonWelcomeProgramInfo"));
            Ui.OnDialog<RegistrationInfo>(r =>
            {
                info = Ui.Find<RichTextBox>(r, "txtInfo").Text;
                Ui.Click(r, "btnDisclaimer");
                Ui.Click(r, "btnCancel");
            });
            Ui.OnDialog<Disclaimer>(d =>
            {
                disclaimer = Ui.Find<Label>(d, "lblDisclaimer").Text;
                at = d.Location;
                // The Disclaimer must be centred on the stored centre point; with a centre of
                // (500, 400) and a 300×200 window, expected is (350, 300).
                expected = new Point(Program.windowCenterLocationX - d.Width / 2, Program.windowCenterLocationY - d.Height / 2);
                Ui.Click(d, "btnClose");
            });
            Ui.RunMain();
            Assert.Contains("Version 3.4", info);
            Assert.Contains("Edition: Extended Edition", info);
            Assert.Contains("without warranty", disclaimer);
            Assert.Equal(expected, at);
        }

        [Fact]
        public void UpgradeNowAnswersNotPaid()
        {
            Ui.Start();
            // These statics persist from earlier tests, so the free-edition state with a visible
            // upgrade button is set explicitly before the Welcome is built.
            Program.FreeMode = true;
            Program.hideUpgradeNow = false;
            Program.pcid_OKflag = true;
            Program.fileNameFullAddress_UsingFileDoubleClick = "";
            int shown = 0;
            bool buttonStays = false;
            string welcomeText = null, infoText = null;
            // The queue follows the window order: the Welcome's upgrade button opens the first
            // UpgradeNow, then program info opens RegistrationInfo, whose own upgrade button opens
            // the second.
            Ui.OnDialog<Welcome>(w =>
            {
                Ui.Click(w, "buttonUpgradeNow");
                Ui.Click(w, "buttonWelcomeProgramInfo");
                // This is read after both dialogs have closed without payment, so the button and
                // the free-edition text must still be there.
                buttonStays = Ui.Find<Button>(w, "buttonUpgradeNow").Visible;
                welcomeText = Ui.Find<Label>(w, "labelVersionInfo").Text;
                w.Close();
            });
            Ui.OnDialog<UpgradeNow>(u => { shown++; Ui.Click(u, "btnClose"); });
            Ui.OnDialog<RegistrationInfo>(r =>
            {
                Ui.Click(r, "btnUpgradeNow");
                infoText = Ui.Find<RichTextBox>(r, "txtInfo").Text;
                r.Close();
            });
            Ui.OnDialog<UpgradeNow>(u => { shown++; Ui.Click(u, "btnClose"); });
            // Application.Run returns once the queued Welcome action closes the window.
            Application.Run(new Welcome());
            Assert.Equal(2, shown);
            Assert.True(Program.FreeMode);
            Assert.False(Program.hideUpgradeNow);
            Assert.True(buttonStays);
            Assert.Contains("Basic (Free) Edition", welcomeText);
            Assert.Contains("Edition: Basic (Free) Edition", infoText);
        }

        [Fact]
        public void CheckForUpdatesAsksTheVersionServer()
        {
            Ui.Start();
            int port = FreePort();
            // Points http_proxy at the free port and reloads the default proxy, so the program's
            // version requests reach the stub listening there.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
            // No check saved yet, so the start itself asks for the version.
            Program._lastupdateChecked = DateTime.MinValue;
            Program.UpdateHistoryfile();
            // 3.5 is newer than the program's 3.4, so the start-up check and the first button
            // press both report an update (Messages[0] and [1]).
            Process server = StartVersionServer("3.5", port);
            try
            {
                OnWelcome(w => Ui.Click(w, "buttonWelcomeProgramInfo"));
                Ui.OnDialog<RegistrationInfo>(r =>
                {
                    Ui.Click(r, "btnCheckForUpdates");
                    // Restarting with 3.4 turns the next answers into "no updates" (Messages[2]
                    // and [3]); with the stub stopped, the last press fails to connect
                    // (Messages[4]).
                    Stop(server);
                    server = StartVersionServer("3.4", port);
                    // Pressed twice: each check gives its connection back.
                    Ui.Click(r, "btnCheckForUpdates");
                    Ui.Click(r, "btnCheckForUpdates");
                    Stop(server);
                    Ui.Click(r, "btnCheckForUpdates");
                    r.Close();
                });
                Ui.RunMain();
            }
            finally
            {
                // The stub, the variable and the proxy are restored even on failure, so later
                // tests do not send requests to the closed port.
                Stop(server);
                Environment.SetEnvironmentVariable("http_proxy", null);
                WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
            }
            Assert.Equal(5, Ui.Messages.Count);
            Assert.StartsWith("Update Found: Note: A new SyroZo version is available.", Ui.Messages[0]);
            Assert.Contains("Most recent version found: 3.5.\nUpdates are available.", Ui.Messages[1]);
            Assert.Contains("Most recent version found: 3.4.\nNo updates are available", Ui.Messages[2]);
            Assert.Equal(Ui.Messages[2], Ui.Messages[3]);
            Assert.Contains("Update Error: \r\n\r\nInternet connection failed.", Ui.Messages[4]);
            // A successful check also stores its time, so it must now be recent.
            Assert.True(DateTime.Now - Program._lastupdateChecked < TimeSpan.FromMinutes(5));
        }

        [Fact]
        public void TutorialWarnsOfTheMissingHelpFile()
        {
            Ui.Start();
            // No help file sits beside the program, so the tutorial button yields exactly one
            // warning box.
            OnWelcome(w => Ui.Click(w, "buttonWelcomeTutorial"));
            Ui.RunMain();
            Assert.Single(Ui.Messages);
            Assert.StartsWith("Warning: File \"SyroZo-Help.chm\" is not found.", Ui.Messages[0]);
        }

        [Fact]
        public void ExitSavesTheWindowPlaceAndTheNextStartReopensThere()
        {
            Ui.Start();
            int centerX = 0, centerY = 0;
            OnWelcome(w =>
            {
                w.Location = new Point(100, 120);
                // The history stores the window's centre: at (100, 120) with a 400×300 window, it
                // writes "300 ; 270".
                centerX = 100 + w.Width / 2;
                centerY = 120 + w.Height / 2;
            });
            Ui.RunMain();
            string history = File.ReadAllText(Path.Combine(Program.programApplicationRootDirectory, "history", "history.txt"));
            Assert.Contains("Welcome Window location:= " + centerX + " ; " + centerY, history);

            // Clearing the centre in memory means the reopened place must come from what Main
            // loads at start.
            Program.windowCenterLocationX = -1;
            Point reopened = Point.Empty;
            OnWelcome(w => reopened = w.Location);
            Ui.RunMain();
            // Reopening centres the window on the saved point, which gives back the original
            // top-left corner.
            Assert.Equal(new Point(100, 120), reopened);
        }

        // Queues act on the Welcome window, followed by EXIT.
        static void OnWelcome(Action<Welcome> act)
        {
            Ui.OnDialog<Welcome>(w => { act(w); Ui.Click(w, "buttonWelcomeExit"); });
        }

        static int FreePort()
        {
            // Port 0 lets the system pick an unused port; the listener is stopped so the stub can
            // bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // Starts stubs/version_server.py serving version and waits until it listens.
        static Process StartVersionServer(string version, int port)
        {
            // Five parent steps from the test output folder reach the folder that holds stubs.
            string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "version_server.py");
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + stub + "\" " + version + " " + port) { UseShellExecute = false, RedirectStandardError = true });
            // Polls for at most 100 × 50 ms, about five seconds, and returns the process even if
            // no connection succeeded.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { Thread.Sleep(50); }
            }
            return server;
        }

        static void Stop(Process server)
        {
            // Waits for exit after killing, so the stub is gone before another is started on the
            // same port.
            if (!server.HasExited) { server.Kill(); server.WaitForExit(); }
        }
    }
}
