namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// 模式枚举（中文）
    /// </summary>
    public enum OrderStatus_cn
    {
        /// <summary>
        /// 无
        /// </summary>
        无,

        /// <summary>
        /// 模拟
        /// </summary>
        模拟,

        /// <summary>
        /// 数字
        /// </summary>
        数字
    }

    /// <summary>
    /// 模式枚举（英文）
    /// </summary>
    public enum OrderStatus_en
    {
        /// <summary>
        /// 无
        /// </summary>
        None,

        /// <summary>
        /// 模拟
        /// </summary>
        Analog,

        /// <summary>
        /// 数字
        /// </summary>
        Digital
    }
}
