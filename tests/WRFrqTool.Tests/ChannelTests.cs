/*
 * Checks two conversions. Transform maps a tone type and code to its flat position in the code
 * list and back. StringCheck.FrqStringCheck normalises frequency text.
 */
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Resources.MyUserControl;
using Xunit;

namespace WRFrqTool.Tests
{
    public class ChannelTests
    {
        [Fact]
        public void A_tone_position_in_the_code_list_maps_to_its_type_and_code_and_back()
        {
            // none; CTCSS 0..54; CDCSS normal 0..83; CDCSS inverted 0..83
            int[][] cases = { new[] { 0, 0, 0 }, new[] { 1, 0, 1 }, new[] { 1, 54, 55 }, new[] { 2, 0, 56 }, new[] { 2, 83, 139 }, new[] { 3, 0, 140 }, new[] { 3, 83, 223 } };
            // Each case is {type, code, index}. CTCSS starts at 1, normal CDCSS at 56 (1 + 55) and
            // inverted CDCSS at 140 (56 + 84). So type 2 code 83 gives 56 + 83 = 139.
            foreach (int[] c in cases)
            {
                Assert.Equal(c[2], Transform.CodeListIndex(c[0], c[1]));
                Assert.Equal(c[0], Transform.CodeListType(c[2]));
                Assert.Equal(c[1], Transform.CodeListCode(c[2]));
            }
        }

        [Fact]
        public void Frequencies_are_written_with_five_decimals_and_non_frequencies_are_cleared()
        {
            Assert.Equal("400.10000", StringCheck.FrqStringCheck("400.1"));
            Assert.Equal("136.00000", StringCheck.FrqStringCheck("136"));
            // Text with a letter, a zero value and null all come back empty rather than being
            // formatted.
            Assert.Equal("", StringCheck.FrqStringCheck("4a0"));
            Assert.Equal("", StringCheck.FrqStringCheck("0"));
            Assert.Equal("", StringCheck.FrqStringCheck(null));
        }
    }
}
