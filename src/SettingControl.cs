/*
 * Backs a settings panel for a license service reached through AdminAPIWrap. LoadCurrentServers
 * reads the service's XML configuration into a remote-access check box, a server-address box and
 * allow/deny lists, and Apply writes those controls back as one config XML. Every edit to those
 * controls goes through StartChangeTimer, a five-second timer that calls Apply only after a full
 * tick passes with no further edit, so a burst of typing is saved once. The recent-computers form
 * adds names to the lists through an event, which schedules the same save. SetToolStripLabel must
 * be called before loading or applying, since both report failures through that label. Other
 * handlers open links, raise UpdateLinkClicked and GenetateReportClicked for the host, restart the
 * hasplms service and write a feature login log on a double click.
 */
using SafeNet.Sentinel;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Aladdin.HASP;
using SuperMap.License.Properties;
using System.ServiceProcess;

namespace SuperMap.License
{
    #region 权限设置
    /// <summary>
    /// (许可)服务权限设置类
    /// </summary>
    public partial class SettingControl : UserControl
    {
        /// <summary>
        /// Status label supplied by the host through SetToolStripLabel; LoadCurrentServers and
        /// Apply write their failure text to it without a null check, so it must be set before
        /// either runs.
        /// </summary>
        private ToolStripStatusLabel m_toolstripLabel;
        private RecentConnectForm m_recentForm;
        /// <summary>
        /// Save timer, created in SettingControl_Load; until then it is null and StartChangeTimer
        /// counts nothing.
        /// </summary>
        private Timer m_textboxChangedTimer;
        /// <summary>
        /// Number of change events since the last save; StartChangeTimer raises it and the timer
        /// tick resets it to zero after Apply.
        /// </summary>
        private int m_changedCounter;
        /// <summary>
        /// Value of m_changedCounter seen at the previous tick; a tick that finds the counter still
        /// equal to it means a whole interval passed with no edit.
        /// </summary>
        private int m_changedJuger;

        #region 构造和析构

        /// <summary>
        /// 构造函数
        /// </summary>
        public SettingControl()
        {
            InitializeComponent();
            // The timer is built on Load rather than here, so control changes raised before the
            // control loads schedule no save.
            Load += SettingControl_Load;
            m_changedCounter = 0;
            m_changedJuger = 0;

            // A label raises Paint after drawing its own text, so these handlers paint the colored
            // word over the text already drawn.
            this.labelAllow.Paint += labelAllow_Paint;
            this.labelDeny.Paint += labelDeny_Paint;
        }
        #region 方法

        /// <summary>
        /// 变颜色
        /// </summary>
        void labelDeny_Paint(object sender, PaintEventArgs e)
        {
            PaintColorWord(e.Graphics, labelDeny, Resources.Deny, Color.Red);
        }

        /// <summary>
        /// 染色
        /// </summary>
        /// <param name="g">绘图对象</param>
        /// <param name="label">要染色的标签</param>
        /// <param name="word">要染色的文本</param>
        /// <param name="color">颜色</param>
        private void PaintColorWord(Graphics g, Label label, string word, Color color)
        {           
            // Only the first case-insensitive match is colored; when the word is absent the label
            // keeps its plain text.
            int strIndex = label.Text.IndexOf(word, StringComparison.CurrentCultureIgnoreCase);
            if (strIndex > -1)
            {
                Font font = new Font(label.Font.FontFamily, label.Font.Size, FontStyle.Bold);
                // The width of the text before the word gives the word's x offset. The y offset is
                // fixed at 1, so the overlay lines up only when the word sits on the label's first
                // line.
                SizeF firstSize = g.MeasureString(label.Text.Substring(0, strIndex), label.Font);
                SizeF size = g.MeasureString(word, this.labelDeny.Font);
                size.Width -= 3;
                PointF start = new PointF(firstSize.Width, 1);
                //先清除重复的
                using (Brush b = new SolidBrush(label.Parent.BackColor))
                {
                    // The plain word is first covered with the parent's back color so the bold
                    // copy does not overlap the regular glyphs; the labels are transparent, so the
                    // parent color is what shows behind them.
                    g.FillRectangle(b, new RectangleF(start, size));
                }

                using (Brush brush = new SolidBrush(color))
                {
                    g.DrawString(word, font, brush, start);
                }
                // The bold font is created on every paint and released here; the brushes are
                // released by their using blocks.
                font.Dispose();
            }
            
        }

        void labelAllow_Paint(object sender, PaintEventArgs e)
        {
            PaintColorWord(e.Graphics, labelAllow, Resources.Allow, Color.ForestGreen);
        }

        void SettingControl_Load(object sender, EventArgs e)
        {
            m_textboxChangedTimer = new Timer();
            // Five seconds between ticks; a save therefore comes between one and two intervals
            // after the last edit, as traced in m_textboxChangedTimer_Tick.
            m_textboxChangedTimer.Interval = 5000;
            m_textboxChangedTimer.Tick += m_textboxChangedTimer_Tick;

            //根据语言环境处理 窗体的显示
            if (Program.G_currentCulture == "zh-CN")
            {
                // Chinese layout: the same positions InitializeComponent sets, the shortcut label
                // shown, and 12-point fonts with GDI charset 134, which is GB2312.
                this.linkLabelSupport.Location = new Point(503, 439);
                this.linkLabelRecentPC.Location = new Point(139, 98);
                this.linkLabelRecentPC.Size = new Size(128,17);
                this.label2.Visible = true;
                this.checkBoxRemote.Font = new System.Drawing.Font(Resources.fontMicro, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.mc_checkBoxAllowConnect.Font = new System.Drawing.Font(Resources.fontMicro, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            }
            else
            {
                // Any other culture hides the shortcut label and the server info icon, moves the
                // recent-computers link to the left edge at full row width, and switches to
                // smaller Arial fonts with charset 0, the ANSI charset.
                this.linkLabelSupport.Location = new Point(473, 439);
                this.label2.Visible = false;
                this.pictureBoxServer.Visible = false;
                this.linkLabelRecentPC.Location = new Point(7, 98);
                this.linkLabelRecentPC.Size = new Size(270, 17);
                this.checkBoxRemote.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.mc_checkBoxAllowConnect.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label1.Location = new Point(3,33);
            }
        }

        /// <summary>
        /// 设置显示状态信息的标签
        /// </summary>
        public void SetToolStripLabel(ToolStripStatusLabel toolstripLabel)
        {
            m_toolstripLabel = toolstripLabel;
        }

        /// <summary>
        /// 版本的连接
        /// </summary>
        public LinkLabel LinkLabelVersion
        {
            get { return linkLabelVersion; }
        }

        /// <summary>
        /// 显示当前版本
        /// </summary>
        public Label LabelVersion
        {
            get { return labelVersion; }
        }

        /// <summary>
        /// 加载当前的
        /// </summary>
        public void LoadCurrentServers()
        {
            // All three boxes are emptied first, so a failed connect or query leaves them empty.
            // These clears and the appends below raise TextChanged, and once the control has
            // loaded they schedule a save like any user edit.
            textBoxServer.Clear();
            textBoxWhiteList.Clear();
            textBoxBlackList.Clear();

            //连接
            AdminStatus status = AdminAPIWrap.AdminConnect();
            if (AdminStatus.OK != status)
            {
                m_toolstripLabel.Text = String.Format(Resources.GetInfoFailed,
                    AdminAPIWrap.GetErrorText(status));
                return;
            }

            var result = String.Empty;
            // The reply is XML. The code below expects admin_response/config with accesstoremote
            // and accessfromremote children; if one is missing, a NullReferenceException leaves
            // this method.
            status = AdminAPIWrap.AdminGet(AdminAPIWrap.Scope, AdminAPIWrap.GetServerStatus, ref result);
            if (AdminStatus.OK != status)
            {
                m_toolstripLabel.Text = String.Format(Resources.GetInfoFailed,
                    AdminAPIWrap.GetErrorText(status));
                return;
            }
            var xdoc = new XmlDocument();
            xdoc.LoadXml(result);

            var rootNode = xdoc.SelectSingleNode("admin_response/config");
            XmlNode connectNode = rootNode.SelectSingleNode("accesstoremote");
            string value = connectNode.InnerText;
            // Only the text "1" checks the box; any other value clears it.
            checkBoxRemote.Checked = (value == "1");
            XmlNodeList serversNode = rootNode.SelectNodes("serveraddr");
            foreach (XmlNode node in serversNode)
            {
                value = node.InnerText;
                // Each serveraddr becomes one line ending in a newline, the format Apply splits
                // on.
                textBoxServer.AppendText(value);
                textBoxServer.AppendText(Environment.NewLine);
            }
            connectNode = rootNode.SelectSingleNode("accessfromremote");
            value= connectNode.InnerText;            
            bool ip = (value=="1");
            // Only a 0 is applied here directly. A 1 reaches the check box inside the restriction
            // loop, so with no restriction entries the box keeps whatever state it had.
            if (!ip)
            {
                mc_checkBoxAllowConnect.Checked = false;
            }
            XmlNodeList restricList = rootNode.SelectNodes("access_restriction");
            if(restricList!=null)
            {
                // Restriction entries set the checkbox to accessfromremote. Entries that split
                // into exactly two parts around '=' go to the white or black list, and "all"
                // entries are left out of both. The checkbox ends unchecked when the last entry
                // is "deny=all", as Apply writes it for a cleared checkbox with a white list, or
                // when the last two entries are "deny=all" then "allow=all".
                for (int i = 0; i < restricList.Count; i++)
                {
                    mc_checkBoxAllowConnect.Checked = ip;
                    connectNode = restricList[i];
                    value = connectNode.InnerText.Trim();
                    string[] result1 = value.Split(new char[] { '=' });
                    if (result1.Length == 2)
                    {
                        if (result1[0] == "allow" && result1[1] != "all")
                        {
                            textBoxWhiteList.AppendText(result1[1]);
                            textBoxWhiteList.AppendText(Environment.NewLine);
                        }
                        else if (result1[0] == "deny" && result1[1] != "all")
                        {
                            textBoxBlackList.AppendText(result1[1]);
                            textBoxBlackList.AppendText(Environment.NewLine);
                        }
                    }
                    if (i == restricList.Count - 1 && value == "deny=all")
                    {
                        mc_checkBoxAllowConnect.Checked = false;
                    }
                    if (i == restricList.Count - 1 && value == "allow=all")//不允许任何人,但是允许黑名单例外
                    {
                        mc_checkBoxAllowConnect.Checked = true;
                        // Example: entries "deny=x", "deny=all", "allow=all" end unchecked.
                        // Entries "deny=x", "allow=all" end checked, which is what Apply writes
                        // for a checked box with a black list.
                        if (restricList.Count >= 2)
                        {
                            connectNode = restricList[restricList.Count - 2];
                            value = connectNode.InnerText.Trim();
                            if (value == "deny=all")//允许任何人,但是黑名单任何人都不允许
                            {
                                mc_checkBoxAllowConnect.Checked = false;
                            }
                        }
                    }
                }
            }
            //tooltip
            StringBuilder sb = new StringBuilder();
            try
            {
                // Reads every adapter configuration through WMI. Only IP-enabled adapters with at
                // least one default gateway are listed, using their first address and first subnet
                // mask.
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                string[] gateway = null;
                sb.AppendLine(Resources.localNetInfo);    //配置
                foreach (ManagementObject mo in moc)
                {
                    if (Convert.ToBoolean(mo["ipEnabled"]) == true)
                    {
                        // The gateway variable is reused for the address and mask arrays;
                        // GetDestIp reads only the first four bytes of each parsed value.
                        gateway = mo["DefaultIPGateway"] as string[];
                        if (gateway != null && gateway.Length > 0)
                        {
                            gateway = mo["IPAddress"] as string[];
                            sb.Append("IP:");
                            string localip = gateway[0];
                            sb.Append(localip);
                            gateway = mo["IPSubnet"] as string[];
                            sb.Append("  " + Resources.mask);
                            string submask = gateway[0];
                            sb.AppendLine(submask);

                            sb.Append(string.Format(Resources.segment,GetDestIp(localip, submask)));
                            sb.AppendLine();
                        }

                    }
                }
            }
            catch (Exception e)
            {
            }
            
            // Reached even when the WMI query throws, since the catch above is empty. The adapter
            // lines then stop where the exception occurred, and these help lines still follow.
            sb.AppendLine(Resources.settingContralDes1);
            sb.AppendLine(Resources.settingContralDes2);
            sb.AppendLine(Resources.settingContralDes3);
            sb.AppendLine(Resources.settingContralDes4
                                      );  
            sb.AppendLine("192.168.1.5" );
            sb.AppendLine("Test-PC");

            // The tool tip is rebuilt on every load because it includes the local network lines.
            m_toolTip.SetToolTip(pictureBoxServer, sb.ToString());

            // Replaces the black-list tool tip set in InitializeComponent. That text runs
            // settingContralDes7 and settingContralDes8 together; here every resource ends with
            // its own line break.
            StringBuilder bw = new StringBuilder();
            bw.AppendLine(Resources.settingContralDes5);
            bw.AppendLine(Resources.settingContralDes6);
            bw.AppendLine(Resources.settingContralDes7);
            bw.AppendLine(Resources.settingContralDes8);
            bw.AppendLine(Resources.settingContralDes9);
            m_toolTip.SetToolTip(pictureBoxBlack,bw.ToString());


           
        }


        /// <summary>
        /// 该函数的功能是将传入的localip的IP地址和submask的子网掩码作位运算，结果存放在netip数据里。
        /// </summary>
        /// <param name="localip">本机IP</param>
        /// <param name="submask">子网掩码</param>
        /// <returns>返回IP地址与子网掩码位运算的结果</returns>
        private byte[] NetIPDeal(byte[] localip, byte[] submask)
        {
            byte[] netip = new byte[4];
            int[] result = new int[4];
            for (int i = 0; i < 4; i++)
            {
                result[i] = localip[i] & submask[i];  //数组netip中的每一个元素都是IP地址数组localip与子网掩码数组submask中每个相应元素进行&运算的结果
                netip[i] = (byte)result[i];
            }
            return netip;
        }

        /// <summary>
        /// 该函数首先产生广播IP，再通过广播IP得出IP范围
        /// </summary>
        /// <param name="strlocalip"> 本机IP地址</param>
        /// <param name="strsubmask">子网掩码</param>
        /// <returns>返回IP范围</returns>
        private string GetDestIp(string strlocalip, string strsubmask)
        {
            var localip = new byte[4];       //声明一个存放本地IP地址变量
            var submask = new byte[4];        //存放子网掩码
            var result = new int[4];//地址变化范围
            var destMaxIp = new byte[4];//最大地址
            var destMinIp = new byte[4];//最小地址
            var Ip = new byte[4];
            var netip = new byte[4];        //声明网络地址变量
            var tempResult = new int[4];

            // IPAddress.Parse throws on text that is not an address; the exception goes to the
            // caller, whose try block catches it.
            IPAddress IP = IPAddress.Parse(strlocalip);//将strlocalip处理成IPAddress类型
            localip = IP.GetAddressBytes();     //获取IPAddress类型IP地址的字节形式
            IP = IPAddress.Parse(strsubmask);   //将strsubmask处理成IPAddress类型
            submask = IP.GetAddressBytes();      //获取IPAddress类型子网掩码的字节形式

            for (int i = 0; i < 4; i++)
            {
                // A byte whose mask is 255 keeps result 0 and is copied unchanged to both ends of
                // the range below. Otherwise the result is the block size: mask 192 gives 64, and
                // mask 0 gives 256.
                if (submask[i] != 255)
                {
                    result[i] = (255 - submask[i]) + 1;
                    /*把255-当前字节的值+1赋给当前字节的值，产生地址的变化范围，如：255.255.255.0子网掩码，和192.168.20.1的本机IP地址，
                     * 则处理后的广播域为192.168.20.[255-0+1]也就变为了192.168.20.[1-255]这样一个变化域，即192.168.20.0为网络地址，
                     * 广播地址为192.168.20.255，主机地址从192.168.20.1-192.168.20.254
                     */
                }
            }
            netip = NetIPDeal(localip, submask);
            for (int i = 0; i < 4; i++)
            {
                Ip[i] = localip[i];
                if (result[i] != 0)
                {
                    tempResult[i] = Ip[i] & submask[i];
                    // For a partial mask byte, the address byte is stepped up until it leaves the
                    // current block, and the byte before that is the block's top. For example, 70
                    // with mask 192 steps to 128, so max is 127 and min is 127 - 64 + 1 = 64. In
                    // the last block the byte wraps: 200 with mask 192 steps through 255 to 0, and
                    // (byte)(0 - 1) gives max 255 and min 192.
                    if (result[i] != 256)
                    {
                        while (tempResult[i] == netip[i])
                        {
                            Ip[i]++;
                            tempResult[i] = Ip[i] & submask[i];
                        }
                        destMaxIp[i] = (byte)(Ip[i] - 1);
                        destMinIp[i] = (byte) (destMaxIp[i] - result[i] + 1);
                    }
                    else
                    {
                        // A zero mask byte gives a fixed span of 0 to 254 for that byte, whatever
                        // the address byte is.
                        destMaxIp[i] = 254;
                        destMinIp[i] = 0;
                    }
                }
                else
                {
                    destMaxIp[i] = Ip[i];
                    destMinIp[i] = destMaxIp[i];
                }
            }

            return string.Format("{0}.{1}.{2}.{3} ~ {4}.{5}.{6}.{7}", destMinIp[0], destMinIp[1], destMinIp[2], destMinIp[3],
                destMaxIp[0], destMaxIp[1], destMaxIp[2], destMaxIp[3]);
        }




        /// <summary>
        /// 应用服务信息
        /// </summary>
        void Apply()
        {
            // Builds one config element and sends it in a single AdminSet. Each clear element
            // comes before the entries it resets and writeconfig comes last, so the new lists
            // replace the old ones instead of being added to them.
            var configBuilder = new StringBuilder();
            configBuilder.Append("<config>");
            // The remote check box drives both accesstoremote and broadcastsearch with the same 0
            // or 1.
            var dwValue = checkBoxRemote.Checked ? 1 : 0;
            configBuilder.Append(String.Format("<accesstoremote>{0}</accesstoremote>", dwValue));
            configBuilder.Append(String.Format("<broadcastsearch>{0}</broadcastsearch>", dwValue));
            configBuilder.Append("<access_restrictions_clear/>");
            // Both lists are written whichever one is visible. Each line is trimmed and escaped,
            // and empty lines are dropped by the split.
            string[] ipList = textBoxWhiteList.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < ipList.Length; i++)
            {
                configBuilder.Append(String.Format("<access_restriction>allow={0}</access_restriction>", System.Security.SecurityElement.Escape(ipList[i].Trim())));
            }
            ipList = textBoxBlackList.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < ipList.Length; i++)
            {
                configBuilder.Append(String.Format("<access_restriction>deny={0}</access_restriction>", System.Security.SecurityElement.Escape(ipList[i].Trim())));
            }

            if (mc_checkBoxAllowConnect.Checked)
            {
                configBuilder.Append("<accessfromremote>1</accessfromremote>");
                if (!string.IsNullOrEmpty(textBoxBlackList.Text.Trim()))
                {
                    configBuilder.Append("<access_restriction>allow=all</access_restriction>");
                }
            }
            else
            {
                if (string.IsNullOrEmpty(textBoxWhiteList.Text.Trim()))
                {
                    configBuilder.Append("<accessfromremote>0</accessfromremote>");
                }
                else
                {
                    configBuilder.Append("<accessfromremote>1</accessfromremote>");
                    configBuilder.Append("<access_restriction>deny=all</access_restriction>");
                }
            }
            configBuilder.Append("<serveraddrs_clear/>");
            // Server addresses are replaced the same way, one serveraddr for each non-empty line.
            ipList = textBoxServer.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < ipList.Length; i++)
            {
                configBuilder.Append(String.Format("<serveraddr>{0}</serveraddr>", System.Security.SecurityElement.Escape(ipList[i].Trim())));
            }
            configBuilder.Append("<writeconfig />");
            configBuilder.Append("</config>");
            // Failures are reported with the GetInfoFailed text; a successful save shows nothing.
            AdminStatus status = AdminAPIWrap.AdminConnect();
            if (AdminStatus.OK != status)
            {
                m_toolstripLabel.Text = String.Format(Resources.GetInfoFailed, AdminAPIWrap.GetErrorText(status));
                return;
            }
            status = AdminAPIWrap.AdminSet(configBuilder.ToString());
            if (AdminStatus.OK != status)
            {
                m_toolstripLabel.Text = String.Format(Resources.GetInfoFailed, AdminAPIWrap.GetErrorText(status));
                return;
            }
        }
        #endregion


        /// <summary>
        /// 打开官方网页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts the link text from the resources as a process, so the system's default
            // handler opens it.
            var sInfo = new ProcessStartInfo(Resources.supermaplink);
            Process.Start(sInfo);
        }

        /// <summary>
        /// 版本链接点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (UpdateLinkClicked != null)
            {
                UpdateLinkClicked(sender, null);
            }
        }

        /// <summary>
        /// 生成报告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonReport_Click(object sender, EventArgs e)
        {
            if (GenetateReportClicked != null)
            {
                GenetateReportClicked(sender, null);
            }
        }

        #region 最近连接计算机
        #region 事件

        /// <summary>
        /// 最近桌面点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelRecentPC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The form is created once and reused; its handlers are attached only at creation, so
            // reopening it adds no duplicate subscriptions.
            if (m_recentForm == null)
            {
                m_recentForm = new RecentConnectForm();
                m_recentForm.StartPosition = FormStartPosition.CenterParent;
                m_recentForm.AllowOrDenyPCAdded += m_recentForm_AllowOrDenyPCAdded;
                m_recentForm.FormClosing += m_recentForm_FormClosing;
            }
            // Shown modeless with the parent form as owner, and kept on top.
            m_recentForm.Show(ParentForm);
            m_recentForm.TopMost = true;
        }

        /// <summary>
        /// 窗体关闭就隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_recentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close is turned into a hide, so the single instance and its state survive for
            // the next open. Closes for other reasons, such as the owner closing, go ahead
            // normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                m_recentForm.Hide();
            }
        }

        /// <summary>
        /// 添加到黑白名单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void m_recentForm_AllowOrDenyPCAdded(object sender, AllowDenyClearPCEventArgs args)
        {
            // Both texts are read before any change; the later HasLine and RemoveLine calls work
            // on these snapshots.
            var whiteList = textBoxWhiteList.Text;
            var blackList = textBoxBlackList.Text;
            // Adding a name to one list removes it from the other. Names are matched as whole
            // lines. Every text change here raises TextChanged and so schedules a save.
            switch (args.Status)
            {
                case AllowDenyClearPCEventArgs.ButtonStatus.Allow:
                    if (HasLine(whiteList, args.Name)) return;
                    // A last line typed without a newline is ended first, so the names stay apart.
                    if (whiteList.Length > 0 && !whiteList.EndsWith(Environment.NewLine)) textBoxWhiteList.AppendText(Environment.NewLine);
                    textBoxWhiteList.AppendText(args.Name);
                    textBoxWhiteList.AppendText(Environment.NewLine);
                    if (HasLine(blackList, args.Name))
                    {
                        textBoxBlackList.Text = RemoveLine(blackList, args.Name);
                    }
                    break;
                case AllowDenyClearPCEventArgs.ButtonStatus.Deny:
                    if (HasLine(blackList, args.Name)) return;
                    if (blackList.Length > 0 && !blackList.EndsWith(Environment.NewLine)) textBoxBlackList.AppendText(Environment.NewLine);
                    textBoxBlackList.AppendText(args.Name);
                    textBoxBlackList.AppendText(Environment.NewLine);
                    if (HasLine(whiteList, args.Name))
                    {
                        textBoxWhiteList.Text = RemoveLine(whiteList, args.Name);
                    }
                    break;
                // Clear removes the name from both lists and adds it to neither.
                case AllowDenyClearPCEventArgs.ButtonStatus.Clear:
                    if (HasLine(blackList, args.Name))
                    {
                        textBoxBlackList.Text = RemoveLine(blackList, args.Name);
                    }
                    if (HasLine(whiteList, args.Name))
                    {
                        textBoxWhiteList.Text = RemoveLine(whiteList, args.Name);
                    }
                    break;
            }
        }

        /// <summary>
        /// Whether one line of the list is the name.
        /// </summary>
        private static bool HasLine(string list, string name)
        {
            // The split keeps empty entries, so "a\r\nb\r\n" on Windows gives a, b and an empty
            // entry. Matching is exact and case-sensitive, with no trimming.
            return list.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).Contains(name);
        }

        /// <summary>
        /// The list without the lines that are the name.
        /// </summary>
        private static string RemoveLine(string list, string name)
        {
            // Example: removing b from "a\r\nb\r\nc\r\n" gives "a\r\nc\r\n". The other lines and
            // the trailing newline are kept, and every matching line is removed.
            return String.Join(Environment.NewLine, list.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).Where(line => line != name));
        }

        /// <summary>
        /// Ip访问属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mc_checkBoxAllowConnect_CheckedChanged(object sender, EventArgs e)
        {
            // Both text boxes sit at the same position, and so do both labels, so one pair is
            // visible at a time. Checked shows the allow label and the black list; unchecked shows
            // the deny label and the white list.
            bool allowAaccess = mc_checkBoxAllowConnect.Checked;
            labelAllow.Visible = allowAaccess;
            textBoxBlackList.Visible = allowAaccess;
            labelDeny.Visible = !allowAaccess;
            textBoxWhiteList.Visible = !allowAaccess;
            // Toggling counts as an edit and schedules a save, since Apply writes a different
            // access mode for each state.
            StartChangeTimer();
        }

        /// <summary>
        /// 定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_textboxChangedTimer_Tick(object sender, EventArgs e)
        {
            // Each tick compares the counter with the value recorded at the last tick. Example:
            // one edit at 0 s sets the counter to 1; the tick at 5 s sees 0 ≠ 1 and records 1; the
            // tick at 10 s sees 1 = 1 and applies. A save therefore lands 5 to 10 seconds after
            // the last edit.
            if (m_changedJuger == m_changedCounter)
            {
                Apply();
                m_changedJuger = 0;
                m_changedCounter = 0;
                // Stopping the timer lets the next edit start it again for a full interval.
                m_textboxChangedTimer.Stop();
            }
            else
            {
                m_changedJuger = m_changedCounter;
            }
        }
        #endregion
        #endregion
       
        /// <summary>
        /// TextChange事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>       
        private void textBoxBlackList_TextChanged(object sender, EventArgs e)
        {
            StartChangeTimer();
        }

        private void textBoxServer_TextChanged(object sender, EventArgs e)
        {
            StartChangeTimer();
        }

        private void checkBoxRemote_CheckedChanged(object sender, EventArgs e)
        {
            StartChangeTimer();
        }

        /// <summary>
        /// 定时器开始
        /// </summary>
        private void StartChangeTimer()
        {
            if (m_textboxChangedTimer != null)
            {
                // Every call is counted, even while the timer runs, which delays the save by at
                // least one more tick.
                m_changedCounter++;
                if (!m_textboxChangedTimer.Enabled)
                {
                    m_textboxChangedTimer.Start();
                }
            }
        }

        private void textBoxWhiteList_TextChanged(object sender, EventArgs e)
        {
            StartChangeTimer();
        }

        private void buttonRestartServer_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Only a running service is restarted. WaitForStatus has no timeout, so the UI
                // thread blocks until the service reaches each state. An exception's message is
                // shown and the cursor is still reset.
                ServiceController serviceController = new ServiceController("hasplms");
                if (serviceController.Status == ServiceControllerStatus.Running)
                {
                    if (MessageBox.Show(this, Resources.restartServerTip, Resources.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        serviceController.Stop();
                        serviceController.WaitForStatus(ServiceControllerStatus.Stopped);
                        serviceController.Start();
                        serviceController.WaitForStatus(ServiceControllerStatus.Running);
                        MessageBox.Show(Resources.restartlicensesuccess);
                    }
                }
                else
                {
                    MessageBox.Show(Resources.licensenotrun);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// 写日志文件
        /// </summary>
        public void WriteLog(string text)
        {
            // Writes debug.log in the application's base directory. Any old file is deleted first,
            // so each call replaces the whole file with this text, encoded with Encoding.Default.
            string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "debug.log");
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);//存在则删除
            }
            System.IO.FileStream nFileStream = new System.IO.FileStream(path, System.IO.FileMode.CreateNew);
            System.IO.StreamWriter nStreamWriter = new System.IO.StreamWriter(nFileStream, System.Text.Encoding.Default);
            nStreamWriter.Write(text);
            nStreamWriter.Close();
            nFileStream.Close();
        }
      
        private void label14_DoubleClick(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Feature ids tried one by one; the log records each id with the status its login
                // returns.
                int[] featureIds = new int[]
                {
                    10001, 10002, 10003, 10004, 10005, 10006, 10007, 10008, 10009, 10010,
                    10011, 10012, 10013, 10014, 10015, 10016, 10017, 10018, 10019, 10020,
                    10021, 10022, 10023, 10024, 10025, 10026, 10027, 10028, 10029, 10030,
                    10031, 10501, 10502, 10503, 10504, 10505, 10506, 10507, 10508, 10509,
                    10510, 10511, 10512, 10513,
                    11000, 11001, 11002, 11003, 11004, 11005, 11006, 11007, 11008, 11009, 11010, 11011, 11012,
                    11031, 11032, 11041, 11042, 11043, 11044, 11051
                };
                DateTime now = DateTime.Now;
                sb.Append(now.ToString("F") + "\r\n");
                // When the directory AdminAPIWrap reports exists, the full path of each .lic9d
                // file in it is listed.
                string licdir = AdminAPIWrap.GetLic7CDirectory();
                if ((System.IO.Directory.Exists(licdir)))
                {
                    string[] licFiles = System.IO.Directory.GetFiles(licdir, "*.lic9d");
                    for (int p = 0; p < licFiles.Length; p++)
                    {
                        sb.Append("lic9d:" + licFiles[p]);
                        sb.Append("\r\n");
                    }
                }
                for (int i = 0; i < featureIds.Length; i++)
                {
                    HaspFeature feature = new HaspFeature(featureIds[i]);
                    Hasp hasp = new Hasp(feature);
                    // Each feature gets its own Hasp object and a login with Program.VendorCode;
                    // the status is recorded whether or not the login succeeds.
                    HaspStatus status = hasp.Login(Program.VendorCode);
                    sb.Append("Connect featureID: " + featureIds[i] + " result is " + status);
                    sb.Append("\r\n");
                }
                // By this point the builder always holds at least the timestamp line, so the log
                // is written whenever no exception occurs.
                if (!string.IsNullOrEmpty(sb.ToString()))
                {
                    WriteLog(sb.ToString());
                }
            }
            catch (Exception ex)
            {
                // On an exception the file holds only the exception text, because WriteLog
                // replaces the file and the builder's lines are not written.
                WriteLog(ex.ToString());
            }
        }


        /// <summary>
        /// Both events are raised with the original sender and a null EventArgs, so subscribers
        /// must not read e.
        /// </summary>
        public event EventHandler UpdateLinkClicked;
        public event EventHandler GenetateReportClicked;

        #endregion
    }
    #endregion
}
