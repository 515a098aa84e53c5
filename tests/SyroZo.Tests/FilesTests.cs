using System.Collections.Generic;
using System.Reflection;
using Xunit;

namespace SyroZo.Tests
{
    public class FilesTests
    {
        // Starts the program as its user does: Main, then START on the Welcome window; act runs
        // on the SelectFile window that START opens, and EXIT ends the program afterwards.
        static void FromStart(System.Action<SelectFile> act)
        {
            Ui.Start();
            Ui.OnDialog<Welcome>(w => Ui.Click(w, "buttonWelcomeRun"));
            Ui.OnDialog<SelectFile>(act);
            Ui.OnDialog<Welcome>(w => Ui.Click(w, "buttonWelcomeExit"));
            typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { new string[0] });
        }

        [Fact]
        public void SelectFileReadsTheShippedDatabase()
        {
            FromStart(s => s.Close());
            Assert.Equal(11, SelectFile.databasefileSize);
            Assert.Equal(11, SelectFile.dbuserdefined.Count);
            var solid = (List<string>)SelectFile.dbuserdefined[4];
            Assert.Equal(new[] { "5", "pKso:=", "14.35", "Cd(OH)2(s)", "1", "Cd(2+)", "-1", "OH(-)", "-2" }, solid.GetRange(0, 9));
            var couple = (List<string>)SelectFile.dbuserdefined[10];
            Assert.Equal("pe°:=", couple[1]);
            Assert.Equal("Fe(3+)/Fe(2+)", couple[int.Parse(couple[3])]);
            Assert.StartsWith("pe° = 13.0", couple[couple.Count - 1]);
        }
    }
}
