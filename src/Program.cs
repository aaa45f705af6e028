/*
 * Starts either a command-line task or the main window, and holds static values read elsewhere in
 * the program.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace SuperMap.License
{
    /// <summary>
    /// Static fields are set once when the class initializes, so G_currentCulture keeps the UI
    /// culture of that moment even if the thread culture changes later.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 开发商代码（占位符，发布时替换为开发商的Vendor Code）
        /// </summary>
        internal static readonly string VendorCode = "YOUR_VENDOR_CODE";

        /// <summary>
        /// 只访问本机授权管理器的范围
        /// </summary>
        internal static readonly string Scope_LocalOnly = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><haspscope><license_manager hostname=\"localhost\" /></haspscope>";

        /// <summary>
        /// 界面线程的语言名称，例如"zh-CN"
        /// </summary>
        internal static readonly string G_currentCulture = Thread.CurrentThread.CurrentUICulture.Name;

        /// <summary>
        /// 有参数时按命令行执行（第一个参数为任务，其余为任务参数），否则打开主窗口
        /// </summary>
        [STAThread]
        internal static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                // For args {"a","b","c"} the task is "a" and taskArgs is {"b","c"}; a single
                // argument gives an empty array, which Array.Copy handles with length 0.
                string[] taskArgs = new string[args.Length - 1];
                Array.Copy(args, 1, taskArgs, 0, taskArgs.Length);
                ConsoleRuner.run(args[0], taskArgs);
                return;
            }
            Toolkit.Download_ReadDefine();
            Application.EnableVisualStyles();
            // SetCompatibleTextRenderingDefault throws once any window exists in the application,
            // so it must stay ahead of new FormMain().
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
