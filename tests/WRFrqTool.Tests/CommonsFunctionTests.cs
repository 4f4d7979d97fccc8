/*
 * Checks that CommonsFunction.DataStepIncreate steps a value by a fixed step and clamps it to the
 * range.
 */
using WRFrqTool_WpfApp.Resources.MyUserControl;
using Xunit;

namespace WRFrqTool.Tests
{
    public class CommonsFunctionTests
    {
        [Fact]
        public void DataStepIncreate_steps_and_stops_at_the_range_ends()
        {
            int data = 4;
            // From 4 with step 3, direction 1 gives 7, then 10. Direction 0 gives 7 again.
            // Direction -1 from 2 gives 0, clamped rather than -1.
            CommonsFunction.DataStepIncreate(0, 10, 3, ref data, 1);
            Assert.Equal(7, data);
            CommonsFunction.DataStepIncreate(0, 10, 3, ref data, 1);
            Assert.Equal(10, data);
            CommonsFunction.DataStepIncreate(0, 10, 3, ref data, 0);
            Assert.Equal(7, data);
            data = 2;
            CommonsFunction.DataStepIncreate(0, 10, 3, ref data, -1);
            Assert.Equal(0, data);
        }
    }
}
