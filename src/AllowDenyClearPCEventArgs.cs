namespace SuperMap.License
{
    /// <summary>
    /// 允许、拒绝、清除PC按钮操作的事件处理
    /// </summary>
    delegate void AllowDenyClearPCEventHandler(object sender, AllowDenyClearPCEventArgs args);

    /// <summary>
    /// 允许、拒绝、清除PC按钮操作的类型类
    /// </summary>
    class AllowDenyClearPCEventArgs
    {
        /// <summary>
        /// 按钮操作的状态
        /// </summary>
        public enum ButtonStatus
        {
            /// <summary>
            /// 允许按钮
            /// </summary>
            Allow,
            /// <summary>
            /// 拒绝按钮
            /// </summary>
            Deny,
            /// <summary>
            /// 清除按钮
            /// </summary>
            Clear
        }
        /// <summary>
        /// Which of the allow, deny or clear buttons was pressed.
        /// </summary>
        public ButtonStatus Status { get; set; }
        
        /// <summary>
        /// Name of the client machine the button action applies to.
        /// </summary>
        public string Name { get; set; }
    }
}
