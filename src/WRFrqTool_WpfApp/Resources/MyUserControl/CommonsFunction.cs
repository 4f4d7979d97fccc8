using System.Windows;
using System.Windows.Controls;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    class CommonsFunction
    {

        /// <summary>
        /// Moves data by stepval up when direction is positive, down otherwise, clamped to the range;
        /// for example min 0, max 10, step 3, data 9 up gives 10.
        /// </summary>
        public static void DataStepIncreate(double minval, double maxval, int stepval, ref int data, int direction)
        {
            //数值增加
            if (direction > 0)
            {
                //数据增加
                data += stepval;

                //到达最大值后
                if (data >= maxval)
                {
                    // The clamp happens after adding, so the bounds must fit in an int; a
                    // fractional maxval is truncated.
                    data = (int)maxval;
                }
            }
            else//数值减小
            {
                //数据减小
                data -= stepval;

                //到达最小值后
                if (data <= minval)
                {
                    // Zero or a negative direction both decrease; for example data 2, step 3, min 0
                    // gives 0.
                    data = (int)minval;
                }
            }
        }
    }
}
