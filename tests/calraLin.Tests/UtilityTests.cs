using System.IO;
using calraLin.Utils;
using Xunit;

namespace calraLin.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void NumbersKeepTheirDigitsAndAreKeyedOnTheLastOnes()
        {
            Assert.Equal("15551234567", Utility.FormatNumber("sip:+1 (555) 123-4567@10.0.0.1"));
            Assert.Equal("", Utility.FormatNumber(null));
            Assert.Equal("4567", Utility.StripToMinimumDigits("15551234567"));
            Assert.Equal("567", Utility.StripToMinimumDigits("567"));
            Assert.Equal(7, new ContactEntry("+44 20 555 4567", "e", "s").GetRank("15554567", Config.MinDigitsToMatch));
            Assert.Equal(8, new ContactEntry("555 4567", "e", "s").GetRank("5554567", Config.MinDigitsToMatch));
        }

        [Fact]
        public void OptionsAreSavedToTheSettingsFile()
        {
            bool before = Config.JournalOutgoing;
            try
            {
                Config.JournalOutgoing = !before;
                Config.Save();
                ConfigFile file = new ConfigFile(Path.Combine(Utility.GetDataDirectoryPath(), "OutlookIntegratorConfig.xml"));
                file.Load();
                Assert.Equal((!before).ToString(), file.GetValue("JournalOutgoing"));
                Assert.Null(file.GetValue("NoSuchOption"));
            }
            finally
            {
                Config.JournalOutgoing = before;
                Config.Save();
            }
        }

        [Fact]
        public void EngineParametersAreReadFromItsConfigFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.WriteAllText(file, "<config><TcpKeepAliveTime> 30 </TcpKeepAliveTime></config>");
            Assert.Equal("30", Utility.GetParameterValueFromFile(file, "TcpKeepAliveTime"));
            Assert.Null(Utility.GetParameterValueFromFile(file, "TcpKeepAliveInterval"));
            File.WriteAllText(file, "not xml");
            Assert.Null(Utility.GetParameterValueFromFile(file, "TcpKeepAliveTime"));
            Assert.Null(Utility.GetParameterValueFromFile(file + ".missing", "TcpKeepAliveTime"));
        }
    }
}
