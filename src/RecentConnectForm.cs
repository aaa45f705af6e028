/*
 * Shows network computers as a list of panels, each with allow, deny and clear buttons whose
 * clicks are passed on through one event. Computers reach a shared pending list from two sources:
 * the static loader's ComputerLoaded event, and a copy of the loader's list taken in Load when a
 * load has already started. A worker thread started in Load takes them from that list one at a
 * time and uses Invoke to add each panel on the UI thread. Each change to the pending list is made
 * under a static lock that every instance of the form shares.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace SuperMap.License
{
    internal partial class RecentConnectForm : Form
    {
        #region 数据成员
        
        /// <summary>
        /// Computers waiting to be shown. The worker removes from the front, while the loader event
        /// and Load append to the end.
        /// </summary>
        private List<NetComputer> m_NetComputerList;
        /// <summary>
        /// The polling worker started at the end of Load. It ends on its own once the form is not
        /// Visible or after 49 empty polls.
        /// </summary>
        private Thread m_recentPCAddThread;
        /// <summary>
        /// 最近连接主机窗口默认宽度
        /// </summary>
        private int m_formDefultWidth;
        #endregion

        #region 构造函数和析构函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public RecentConnectForm()
        {
            InitializeComponent();
            this.Load += new EventHandler(RecentConnectForm_Load);
            this.FormClosing += new FormClosingEventHandler(RecentConnectForm_FormClosing);
            this.m_NetComputerList = new List<NetComputer>();
            // Subscribed in the constructor, so computers reported after construction are queued
            // even before Load. The handler locks the list because the worker thread reads it.
            NetComputerLoader.ComputerLoaded += new ComputerLoadedEventHandler(NetComputerLoader_ComputerLoaded);
        }

        #endregion

        #region 自定义事件
        /// <summary>
        /// 允许、拒绝、清除主机连接事件。
        /// </summary>
        public event AllowDenyClearPCEventHandler AllowOrDenyPCAdded;
        #endregion

         #region 窗体事件处理
        //窗体关闭
        void RecentConnectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the worker at close instead of waiting for its loop to see that the form is no
            // longer Visible.
            this.m_recentPCAddThread.Abort();
        }
        //未加载网络计算机时，直接加载查找网络计算机；加载完成后增加主机列表
        void RecentConnectForm_Load(object sender, EventArgs e)
        {
            // The width before any panels exist. It is the base for the widened width used once
            // the list grows past ten panels.
            this.m_formDefultWidth = this.Width;

            // When no load has started, computers arrive only through the ComputerLoaded handler.
            // Otherwise the computers loaded so far are copied in, finished or not, skipping those
            // the handler has already queued; the handler feeds the rest.
            if (NetComputerLoader.LoadStatus == LoadStatus.NotStarted)
            {
                NetComputerLoader.LoadNetComputers();
            }
            else
            {
                lock (g_lockObject)
                {
                    this.m_NetComputerList.AddRange(NetComputerLoader.NetPCList.ToArray().Except(this.m_NetComputerList));
                }
            }
            this.m_recentPCAddThread = new Thread( new ThreadStart(AddRecentPCInvoker));
            this.m_recentPCAddThread.Start();
        }
        #endregion

        /// <summary>
        /// 实例化一个主机信息的启动线程
        /// </summary>
        private void AddRecentPCInvoker()
        {
            // Counts empty polls over the thread's whole life and is never reset. After 49 empty
            // passes at 200 ms each, about 9.8 seconds in all, the loop ends, even if computers
            // were shown in between.
            int tryAddTime = 0;
            MethodInvoker addPCMethodInvoker = null;
            while (this.Visible)
            {
                lock (g_lockObject)
                {
                    if (m_NetComputerList.Count > 0)
                    {
                        // Built once and reused. It always reads index 0, which is the entry
                        // removed right after Invoke returns.
                        if (addPCMethodInvoker == null)
                        {
                            addPCMethodInvoker = delegate
                            {
                                RecentComputerPanel newItemPanel = new RecentComputerPanel();
                                NetComputer newPc = m_NetComputerList[0];
                                newItemPanel.HostName = newPc.Name;
                                newItemPanel.IP = newPc.IP;
                                newItemPanel.AllowButtonClicked += new EventHandler(itemPanel_AllowButtonClicked);
                                newItemPanel.DenyButtonClicked += new EventHandler(itemPanel_DenyButtonClicked);
                                newItemPanel.ClearButtonClicked += new EventHandler(itemPanel_ClearButtonClicked);
                                this.flowLayoutPanel.Controls.Add(newItemPanel);
                                // Past ten panels the form is set 20 pixels wider than its loaded
                                // width. Later panels set the same width again.
                                if (this.flowLayoutPanel.Controls.Count > 10)
                                {
                                    this.Width = this.m_formDefultWidth + 20;
                                
                                }
                                return;
                            };
                        }
                        // Invoke waits until the UI thread has added the panel, and the lock is
                        // held throughout, so no append can happen while index 0 is read. The
                        // entry is removed only afterwards.
                        this.Invoke(addPCMethodInvoker);
                        m_NetComputerList.RemoveAt(0);
                    }
                    else
                    {
                        tryAddTime++;
                        if (tryAddTime >= 49)
                        {
                            break;
                        }
                    }
                }

                Thread.Sleep(200);
            }
        }
        /// <summary>
        /// The clear, deny and allow handlers differ only in the status they send. Each raises
        /// AllowOrDenyPCAdded with the clicked panel's host name and does nothing when no handler
        /// is subscribed.
        /// </summary>
        void itemPanel_ClearButtonClicked(object sender, EventArgs e)
        {
            RecentComputerPanel tmp = sender as RecentComputerPanel;
            if (AllowOrDenyPCAdded != null)
            {
                AllowDenyClearPCEventArgs args = new AllowDenyClearPCEventArgs();
                args.Status = AllowDenyClearPCEventArgs.ButtonStatus.Clear;
                args.Name = tmp.HostName;
                AllowOrDenyPCAdded(this, args);
            }
        }

        void itemPanel_DenyButtonClicked(object sender, EventArgs e)
        {
            RecentComputerPanel tmp = sender as RecentComputerPanel;
            if (AllowOrDenyPCAdded != null)
            {
                AllowDenyClearPCEventArgs args = new AllowDenyClearPCEventArgs();
                args.Status =  AllowDenyClearPCEventArgs.ButtonStatus.Deny;
                args.Name = tmp.HostName;
                AllowOrDenyPCAdded(this, args);
            }
        }

        void itemPanel_AllowButtonClicked(object sender, EventArgs e)
        {
            RecentComputerPanel tmp = sender as RecentComputerPanel;
            if (AllowOrDenyPCAdded != null)
            {
                AllowDenyClearPCEventArgs args = new AllowDenyClearPCEventArgs();
                args.Status = AllowDenyClearPCEventArgs.ButtonStatus.Allow;
                args.Name = tmp.HostName;
                AllowOrDenyPCAdded(this, args);
            }
        }
        /// <summary>
        /// 锁机制,用于处理网络主机获取的线程相应函数（添加列表）
        /// </summary>
        private static object g_lockObject = new object();
        /// <summary>
        /// Runs each time the loader reports a computer. Entries queued here before Load are
        /// skipped by the Except copy in Load.
        /// </summary>
        void NetComputerLoader_ComputerLoaded(ComputerLoadedEventArgs args)
        {
            lock (RecentConnectForm.g_lockObject)
            {
                this.m_NetComputerList.Add(args.NetComputer);
            }
        }
    }
    
}
