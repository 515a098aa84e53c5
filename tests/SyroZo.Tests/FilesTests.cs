using System.Collections.Generic;
using Xunit;

namespace SyroZo.Tests
{
    public class FilesTests
    {
        [Fact]
        public void SelectFileReadsTheShippedDatabase()
        {
            Ui.Start();
            Welcome.newImportedFileForAddedSets = false;
            var select = new SelectFile();
            select.Show();
            select.Close();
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
