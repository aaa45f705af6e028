/*
 * Four states with NotStarted first, so a default LoadStatus is NotStarted.
 */
namespace SuperMap.License
{
    /// <summary>
    /// 网络授权服务器的加载状态
    /// </summary>
    internal enum LoadStatus
    {
        NotStarted,
        Loading,
        NoIDFiles,
        LMIDDirNotExists
    }
}
