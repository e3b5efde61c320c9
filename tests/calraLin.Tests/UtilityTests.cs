/*
 * Checks how Utility formats numbers and keys them by their last digits, and that a changed Config
 * option is written to the settings file in the data directory.
 */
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
            // Only the digits before the @ are kept, so the host's digits are dropped.
            Assert.Equal("15551234567", Utility.FormatNumber("sip:+1 (555) 123-4567@10.0.0.1"));
            Assert.Equal("", Utility.FormatNumber(null));
            // The key is the last four digits; a shorter number is kept whole.
            Assert.Equal("4567", Utility.StripToMinimumDigits("15551234567"));
            Assert.Equal("567", Utility.StripToMinimumDigits("567"));
        }

        [Fact]
        public void OptionsAreSavedToTheSettingsFile()
        {
            bool before = Config.JournalOutgoing;
            try
            {
                // Flipping the current value ensures the saved file actually changes. The finally
                // block restores the value and saves it again.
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
    }
}
