/*
 * Finds license manager ID files and turns each into a NetComputer record on a thread-pool worker.
 * LoadNetComputers checks the lmid folder under the common program files directory once and queues
 * one work item per .id file. Each worker reads the host name from the file's XML, resolves an
 * IPv4 address, raises ComputerLoaded, and appends the record to the shared static list under
 * g_ListLock.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Threading;
using System.Net;
using System;
using System.Net.Sockets;
namespace SuperMap.License
{
    /// <summary>
    /// 网络授权管理服务器加载类
    /// </summary>
    internal class NetComputerLoader
    {
        /// <summary>
        /// Shared by all workers; writes take g_ListLock.
        /// </summary>
        private static List<NetComputer> g_NetPCList;
        /// <summary>
        /// Stays NotStarted until the first LoadNetComputers call, then holds the outcome of that
        /// call.
        /// </summary>
        private static LoadStatus g_LoadStatus;
        private static readonly object g_ListLock = new object();

        static NetComputerLoader()
        {
            g_NetPCList = new List<NetComputer>();
            g_LoadStatus = LoadStatus.NotStarted;
        }

        /// <summary>
        /// 所有已加载完成的网络授权服务器
        /// </summary>
        internal static List<NetComputer> NetPCList
        {
            get { return g_NetPCList; }
        }

        /// <summary>
        /// 加载状态
        /// </summary>
        internal static LoadStatus LoadStatus
        {
            get { return g_LoadStatus; }
        }
        /// <summary>
        /// 一台计算机加载完成
        /// </summary>
        public static event ComputerLoadedEventHandler ComputerLoaded;

        #region 所有方法

        /// <summary>
        /// 开始加载网络授权服务器，加载状态是LoadStatus.Loading，每台计算机加载完成后会触发ComputerLoaded事件。
        /// </summary>
        /// <returns></returns>
        public static LoadStatus LoadNetComputers()
        {
            // Only the first call scans; later calls just return the stored status, so files added
            // afterward are not picked up.
            if (g_LoadStatus == LoadStatus.NotStarted)
            {
                string strFilesPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
                string lmidDir = Path.Combine(strFilesPath, "Aladdin Shared/HASP/lmid");
                if (Directory.Exists(lmidDir))
                {
                    // Only the folder itself is searched, not its subfolders.
                    string[] idFiles = Directory.GetFiles(lmidDir, "*.id", SearchOption.TopDirectoryOnly);
                    if (idFiles.Length > 0)
                    {
                        // Set before queuing so a caller sees Loading even before any worker has
                        // run.
                        g_LoadStatus = LoadStatus.Loading;
                        for (int i = 0; i < idFiles.Length; i++)
                        {
                            //为每个机器生成一个对象。
                            ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadRunLoadIDFile), idFiles[i]);
                        }
                    }
                    else
                    {
                        g_LoadStatus = LoadStatus.NoIDFiles;
                    }
                }
                else
                {
                    g_LoadStatus = LoadStatus.LMIDDirNotExists;
                }
            }
            return g_LoadStatus;
        }

        /// <summary>
        /// 判断加载是否完成
        /// </summary>
        /// <returns></returns>
        public static bool IsLoadFinished()
        {
            // GetAvailableThreads reports free worker and I/O completion threads; the method
            // returns true when the two counts are equal.
            int worker = -1;
            int complete = -1;
            ThreadPool.GetAvailableThreads(out worker, out complete);
            return worker == complete;
        }

        private static void ThreadRunLoadIDFile(Object objIDFile)
        {
            try
            {
                string fileName = objIDFile as string;
                // A file removed between listing and loading is skipped without raising the event.
                if (!File.Exists(fileName))
                {
                    return;
                }
                //去XML文件中找到那台计算机的名字。
                XmlDocument document = new XmlDocument();
                // No resolver, so external references in the XML are not fetched.
                document.XmlResolver = null;
                document.Load(fileName);
                XmlNode nodeHostName = document.SelectSingleNode("location/license_manager/hostname");
                // If the hostname element is missing, SelectSingleNode returns null and this
                // throws; the outer catch then drops the file.
                string strMachineName = nodeHostName.InnerText;
                if (string.IsNullOrEmpty(strMachineName))
                {
                    return;
                }
                NetComputer netPC = new NetComputer();
                netPC.Name = strMachineName;
                netPC.IDFile = fileName;
                //找到IP
                try
                {
                    // A name that cannot be resolved leaves IP null but the computer is still
                    // reported and listed.
                    IPAddress[] addresses = Dns.GetHostAddresses(strMachineName);
                    foreach (IPAddress ip in addresses)
                    {
                        // Only the first IPv4 address is kept; IPv6 entries are passed over.
                        if (ip.AddressFamily == AddressFamily.InterNetwork)
                        {
                            netPC.IP = ip.ToString();
                            break;
                        }
                    }
                }
                catch
                {
                }
                //触发一台计算机加载完成的事件
                if (ComputerLoaded != null)
                {
                    ComputerLoadedEventArgs args = new ComputerLoadedEventArgs();
                    args.NetComputer = netPC;
                    // Handlers run on the pool thread, before the record is added to the list.
                    ComputerLoaded(args);
                }
                //添加到列表中去
                lock (g_ListLock)
                {
                    g_NetPCList.Add(netPC);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
