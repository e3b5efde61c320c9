/*
 * Checks that every named etConfigParameter member maps back to itself, that an unknown name gives
 * eCONFIG_UNDEFINED and that an undefined enum value gives null.
 */
using System;
using Xunit;

namespace calraLin.Tests
{
    public class SparkConfigTests
    {
        [Fact]
        public void NameAndMemberMapBothWaysForEveryMember()
        {
            foreach (SparkConfig.etConfigParameter p in Enum.GetValues(typeof(SparkConfig.etConfigParameter)))
            {
                string name = SparkConfig.GetParamNameFromParamEnum(p);
                // Members that have no name are skipped.
                if (name != null)
                {
                    Assert.Equal(p, SparkConfig.GetParamEnumFromParamName(name));
                }
            }
            Assert.Equal(SparkConfig.etConfigParameter.eCONFIG_UNDEFINED, SparkConfig.GetParamEnumFromParamName("NoSuchSetting"));
            Assert.Null(SparkConfig.GetParamNameFromParamEnum((SparkConfig.etConfigParameter)123456));
        }
    }
}
