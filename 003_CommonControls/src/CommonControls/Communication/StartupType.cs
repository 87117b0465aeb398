namespace CommonControls.Communication
{
    /// <summary>
    /// 启动方式
    /// </summary>
    public enum StartupType
    {
        /// <summary>
        /// Manual start (the default)
        /// </summary>
        Manual = 0,

        /// <summary>
        /// <see cref="Revit"/>
        /// </summary>
        Revit = 1,

        /// <summary>
        /// <see cref="Standalone"/>
        /// </summary>
        Standalone = 2,

        /// <summary>
        /// 不可用
        /// </summary>
        NotAvailable = 999,
    }
}
