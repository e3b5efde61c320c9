using System.IO;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace calraLin.Tests
{
    public class AddInTests
    {
        [Fact]
        public void StartsAndShutsDownWritingItsLogs()
        {
            string log = Path.Combine(Utility.GetDataDirectoryPath(), "OutlookIntegratorLog.txt");
            File.Delete(log);
            ThisAddIn addIn = new ThisAddIn();
            addIn.ThisAddIn_Startup(new ApplicationClass());
            addIn.ThisAddIn_Shutdown();
            Assert.Contains("Outlook Integrator Log", File.ReadAllText(log));
            Assert.True(File.Exists(Path.Combine(Utility.GetDataDirectoryPath(), "OutlookIntegratorAPILog.txt")));
        }
    }
}
