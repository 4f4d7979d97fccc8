namespace WRFrqTool_WpfApp.CGXMethod
{
    /// <summary>
    /// 区域列表页“生成”的区域名称
    /// </summary>
    public static class GeneratedZoneName
    {
        /// <summary>
        /// 生成的区域名称为行的区域名加此后缀 (无后缀：与行的区域名相同)
        /// </summary>
        public const string ZoneNameSuffix = "";
    }
}
