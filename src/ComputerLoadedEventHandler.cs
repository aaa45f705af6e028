namespace SuperMap.License
{
    /// <summary>
    /// Invoked on a thread-pool thread, once for each server found.
    /// </summary>
    internal delegate void ComputerLoadedEventHandler(ComputerLoadedEventArgs arg);
    /// <summary>
    /// Carries one server that has finished loading.
    /// </summary>
    internal class ComputerLoadedEventArgs
    {
        /// <summary>
        /// 加载完成的机器对象
        /// </summary>
        public NetComputer NetComputer { get; set; }
    }
    /// <summary>
    /// 网络授权机器类
    /// </summary>
    internal class NetComputer
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// IP地址
        /// </summary>
        public string IP { get; set; }
        /// <summary>
        /// ID文件的绝对路径
        /// </summary>
        public string IDFile { get; set; }
    }
}
