/*
 * Exposes two fixed stock brushes for interface icons through a single shared instance.
 */
using System.Windows.Media;

namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// 界面图标用的画刷
    /// </summary>
    public class BrushResources
    {
        /// <summary>
        /// Created once by the static initializer and never replaced, since it has no setter.
        /// </summary>
        public static BrushResources Instance { get; } = new BrushResources();

        /// <summary>
        /// 数字信道
        /// </summary>
        public Brush DigitalChannelBrush { get; } = Brushes.SteelBlue;

        /// <summary>
        /// 信道（右键菜单图标）
        /// </summary>
        public Brush ChannelBrush { get; } = Brushes.SeaGreen;
    }
}
