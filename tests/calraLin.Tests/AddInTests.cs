using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace calraLin.Tests
{
    public class AddInTests
    {
        [Fact]
        public void StartsAndShutsDownThroughTheHostWritingItsLogs()
        {
            string home = Path.Combine(Path.GetTempPath(), "host" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, "calraLin"));
            File.WriteAllText(Path.Combine(home, "calraLin", "OutlookIntegratorConfig.xml"), "<Config><Param name=\"LogLevel\" value=\"1\" /></Config>");
            string dir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/OutlookHost/"));
            ProcessStartInfo start = new ProcessStartInfo("mono", dir + "bin/Debug/net48/OutlookHost.exe " + dir + "contacts.txt") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = home;
            using (Process host = Process.Start(start))
            {
                host.StandardInput.WriteLine("quit");
                Assert.Contains("Outlook stand-in closed.", host.StandardOutput.ReadToEnd() + host.StandardError.ReadToEnd());
                host.WaitForExit();
            }
            string log = File.ReadAllText(Path.Combine(home, "calraLin", "OutlookIntegratorLog.txt"));
            Assert.Contains("ThisAddIn: started", log);
            Assert.Contains("ThisAddIn: shutting down", log);
            Assert.True(File.Exists(Path.Combine(home, "calraLin", "OutlookIntegratorAPILog.txt")));
        }
    }
}
