namespace Framework
{
    /// <summary>
    /// 设置项目
    /// </summary>
    public class SettingItem
    {
        /// <summary>
        /// 键
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public object Value { get; set; }
    }
}
