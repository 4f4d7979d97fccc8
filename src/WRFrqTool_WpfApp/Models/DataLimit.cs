/*
 * Groups an integer minimum, maximum and step in public fields, which the constructor sets in that
 * order.
 */
namespace WRFrqTool_WpfApp.Models
{
    public class DataLimit
    {
        public int MinVal;
        public int MaxVal;
        public int StepVal;

        public DataLimit(int minval, int macval, int stepval)
        {
            this.MinVal = minval;
            this.MaxVal = macval;
            this.StepVal = stepval;
        }
    }
}
