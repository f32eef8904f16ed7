using Pity;
using Xunit;

namespace Pity.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void InstallFolderIsNextToTheProgram()
        {
            Assert.True(System.IO.File.Exists(Document.GetPathToSoftware() + "Wojewodztwa.txt"));
        }
    }
}
