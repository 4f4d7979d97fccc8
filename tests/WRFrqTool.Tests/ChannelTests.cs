using WRFrqTool_WpfApp.Resources.MyUserControl;
using Xunit;

namespace WRFrqTool.Tests
{
    public class ChannelTests
    {
        [Fact]
        public void Frequencies_are_written_with_five_decimals_and_non_frequencies_are_cleared()
        {
            Assert.Equal("400.10000", StringCheck.FrqStringCheck("400.1"));
            Assert.Equal("136.00000", StringCheck.FrqStringCheck("136"));
            Assert.Equal("", StringCheck.FrqStringCheck("4a0"));
            Assert.Equal("", StringCheck.FrqStringCheck("0"));
            Assert.Equal("", StringCheck.FrqStringCheck(null));
        }
    }
}
