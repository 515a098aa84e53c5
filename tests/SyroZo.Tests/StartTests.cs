/*
 * Runs Program.Main with queued actions: the first Welcome presses RUN, which must open a
 * SelectFile window, and the Welcome shown again afterwards presses EXIT so that Main returns.
 */
using System.Windows.Forms;
using Xunit;

namespace SyroZo.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensWelcomeAndStartOpensSelectFile()
        {
            Ui.Start();
            bool selectFileShown = false;
            // Queued actions fire in order, each on the next visible form of its type.
            Ui.OnDialog<Welcome>(w => Ui.Click(w, "buttonWelcomeRun"));
            Ui.OnDialog<SelectFile>(s => { selectFileShown = true; s.Close(); });
            Ui.OnDialog<Welcome>(w => Ui.Click(w, "buttonWelcomeExit"));
            Ui.RunMain();
            Assert.True(selectFileShown);
            Assert.Equal("3.4", Program.SyroZoVersionNumber);
            Assert.Empty(Ui.Messages);
        }
    }
}
