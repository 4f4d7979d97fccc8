/*
 * Holds a static BitSet helper that returns 0 for every index.
 */
namespace WRFrqTool_WpfApp.DataService
{
    public class BitHandleService
    {
        public static byte BitSet(byte index)
        {
            return 0;
        }
        public BitHandleService()
        {
        }

    }
}
