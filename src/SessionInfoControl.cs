/*
 * Lists the license sessions reported by the Sentinel admin API and lets a user end one.
 * FillSessionList fetches every session through AdminAPIWrap and parses each session element into
 * a SessionInfo with FormXml. It rebinds the ObjectListView only when the new list differs from
 * the last one shown, compared field by field and in order. Fetch failures are written to the
 * status label passed to SetDispalyLabel, so that label must be set before FillSessionList runs.
 * Clicking the end-session cell sends a delete request with the session's whole ID.
 */
using SafeNet.Sentinel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BrightIdeasSoftware;
namespace SuperMap.License
{
    /// <summary>
    /// 会话信息展示列表。
    /// </summary>
    public partial class SessionInfoControl : UserControl
    {
        /// <summary>
        /// One row of the list. Its public field names match the columns' AspectName values, which
        /// is how the list view reads each cell.
        /// </summary>
        private class SessionInfo
        {
            public string ID;
            /// <summary>
            /// The whole sessionaccid; ID may show only its last four characters.
            /// </summary>
            public string AccID;

            public string Feature;

            public string Address;

            public string User;

            public string Process;

            public string LoginTime;
            /// <summary>
            /// 强制注销列
            /// </summary>
            public string Break;

            /// <summary>
            /// Compares ID, Feature, Address, User, Process and LoginTime with ordinal string
            /// equality. AccID and Break are not compared.
            /// </summary>
            public bool AreEquals(SessionInfo session)
            {
                if (this.ID != session.ID)
                {
                    return false;
                }

                if (this.Feature != session.Feature)
                {
                    return false;
                }

                if (this.Address != session.Address)
                {
                    return false;
                }

                if (this.User!= session.User)
                {
                    return false;
                }

                if (this.Process != session.Process)
                {
                    return false;
                }

                if (this.LoginTime!= session.LoginTime)
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// 通过xml字符串构建一个SessionInfo对象，将其展示在Session列表上。
            /// </summary>
            /// <param name="xml"></param>
            /// <returns></returns>
            public static SessionInfo FormXml(string xml)
            {
                // Every element read below must be present, because InnerText is read from each
                // SelectSingleNode result without a null check.
                SessionInfo aSession = new SessionInfo();
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(xml);
                // The caller passes one session element's OuterXml, so the document's first child
                // is that element.
                XmlNode node = xmlDocument.FirstChild;
                XmlNode tmpNode = node.SelectSingleNode("sessionaccid");
                string value = tmpNode.InnerText;
                aSession.ID = value;
                aSession.AccID = value;
                int tmp = value.Length;
                // Shows only the last four characters: "123456" becomes "3456". The end-session
                // link sends the whole ID kept in AccID.
                if (tmp > 4)
                {
                    aSession.ID = value.Substring(tmp - 4, 4);
                }
                tmpNode = node.SelectSingleNode("featureid");
                value = tmpNode.InnerText;
                // Feature starts null, and appending to null gives just the appended text. A
                // product name from Toolkit is preferred, and featurename is read only when none
                // is found.
                string productName = Toolkit.GetProductName(value);
                if (!string.IsNullOrEmpty(productName))
                {
                    aSession.Feature += productName;
                }
                else
                {
                    tmpNode = node.SelectSingleNode("featurename");
                    value = tmpNode.InnerText;
                    aSession.Feature += value;
                }

                tmpNode = node.SelectSingleNode("client");
                value = tmpNode.InnerText;
                aSession.Address = value;
                // A local client is shown with the address resource text. That same text later
                // decides whether the process name is looked up.
                if (value == "Local")
                {
                    aSession.Address = Properties.Resources.address;
                }

                // User becomes machine@user, for example machine M1 and user u1 give "M1@u1".
                tmpNode = node.SelectSingleNode("machine");
                value = tmpNode.InnerText;
                aSession.User = value;

                tmpNode = node.SelectSingleNode("user");
                value = tmpNode.InnerText;
                aSession.User += "@";
                aSession.User += value;

                tmpNode = node.SelectSingleNode("processid");
                value = tmpNode.InnerText;
                int pid = -1;
                StringBuilder sbPID = new StringBuilder();
                // A non-numeric processid leaves Process empty. A numeric one gives "PID:1234" and
                // a line break, followed by the process name only for local sessions.
                if (int.TryParse(value, out pid))
                {
                    sbPID.AppendFormat("PID:{0}\r\n", pid);
                    if (aSession.Address == Properties.Resources.address)
                    {
                        string procName = string.Empty;
                        // Looks the process up on this machine. When the lookup throws, the name
                        // stays empty and only the PID line is shown.
                        try
                        {
                            System.Diagnostics.Process proc = System.Diagnostics.Process.GetProcessById(pid);
                            procName = proc.ProcessName;
                        }
                        catch (Exception)
                        {

                        }
                        sbPID.Append(procName);
                    }
                }
                aSession.Process = sbPID.ToString();

                tmpNode = node.SelectSingleNode("logintime");
                value = tmpNode.InnerText;
                // Only the part after the first comma is used, and only when it contains a colon.
                // For "x,10:30:00" the time is parsed with the current culture, a time alone takes
                // today's date, and it is shown as a long date, a new line and a long time.
                // Otherwise LoginTime stays null.
                string[] dateTimeStr = value.Split(',');
                if (dateTimeStr.Length > 1 && dateTimeStr[1].Contains(":"))
                {
                    DateTime dataTime = DateTime.Parse(dateTimeStr[1]);
                    aSession.LoginTime = dataTime.ToLongDateString();
                    aSession.LoginTime += Environment.NewLine;
                    aSession.LoginTime += dataTime.ToLongTimeString();
                }
                // This is the cell text the click handler matches to end this session.
                aSession.Break = Properties.Resources.sessionbreak;

                return aSession;
            }
        }

        #region 数据成员
        /// <summary>
        /// The list last rendered. It is null until the first FillSessionList, so that first call
        /// always renders.
        /// </summary>
        List<SessionInfo> m_sessionList;
        /// <summary>
        /// Status label for fetch errors, set through SetDispalyLabel.
        /// </summary>
        ToolStripStatusLabel m_label;
        #endregion
        
        #region 构造函数
        /// <summary>
        /// 会话信息展示控件构造函数
        /// </summary>
        public SessionInfoControl()
        {
            InitializeComponent();
        }
        #endregion 
        
        #region 公共函数
        /// <summary>
        /// 设置会话信息列表中的ImageList
        /// </summary>
        /// <param name="imageList">图片信息集合</param>
        public void SetImageList(ImageList imageList)
        {
            this.listViewSessions.SmallImageList = imageList;
        }
        /// <summary>
        /// 设置状态信息上展示信息得标签。
        /// </summary>
        /// <param name="label"></param>
        public void SetDispalyLabel(ToolStripStatusLabel label)
        {
            this.m_label = label;
        }
        #endregion

        #region  加载读取显示会话数据
        /// <summary>
        /// 刷新会话列表信息。
        /// </summary>
        public void FillSessionList()
        {
            // On a failed fetch this list stays empty, so a view that had rows is cleared. An
            // empty result after an earlier empty one renders nothing new.
            List<SessionInfo> newSessionList = new List<SessionInfo>();
            this.GetSessionInfo(newSessionList);
            if (!AreEquals(newSessionList, this.m_sessionList))
            {
                this.RenderSessionListView(newSessionList);
                this.m_sessionList = newSessionList;
            }
        }
        /// <summary>
        /// 获取会话列表数据。
        /// </summary>
        /// <param name="sessionList"></param>
        private void GetSessionInfo(List<SessionInfo> sessionList)
        {
            // Both the connect and the get must return OK. On either failure the error text is
            // shown and no session is added.
            AdminStatus adminStatus = AdminAPIWrap.AdminConnect();
            if (adminStatus!=AdminStatus.OK )
            {
                this.m_label.Text = string.Format( Properties.Resources.GetInfoFailed, AdminAPIWrap.GetErrorText(adminStatus));
                return;
            }
            string result = string.Empty;
            adminStatus = AdminAPIWrap.AdminGet(AdminAPIWrap.Scope, AdminAPIWrap.GetAllSession,ref result);
            if (adminStatus != AdminStatus.OK)
            {
                this.m_label.Text = string.Format(Properties.Resources.GetInfoFailed, AdminAPIWrap.GetErrorText(adminStatus));
                return;
            }
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(result);
            // Only direct children named session under admin_response become rows. Other children
            // are skipped.
            XmlNode node = xmlDocument.SelectSingleNode("admin_response");
            XmlNode xmlNode = null;
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                xmlNode = node.ChildNodes[i];
                if (xmlNode.Name == "session")
                {
                    string xmlStr = xmlNode.OuterXml;
                    SessionInfo newSession = SessionInfo.FormXml(xmlStr);
                    if (newSession!=null)
                    {
                        sessionList.Add(newSession);
                    }
                    
                }
            }
        }
        /// <summary>
        /// 设置会话数据。
        /// </summary>
        /// <param name="sessionList"></param>
        private void RenderSessionListView(List<SessionInfo> sessionList)
        {
            // The typed wrapper generates aspect getters for SessionInfo before SetObjects
            // replaces the whole row set.
            TypedObjectListView<SessionInfo> typedListView = new TypedObjectListView<SessionInfo>(this.listViewSessions);
            typedListView.GenerateAspectGetters();
            listViewSessions.SetObjects(sessionList);
        }

        /// <summary>
        /// 判断两个会话列表是否相等。
        /// </summary>
        /// <param name="sessionListA"></param>
        /// <param name="sessionListB"></param>
        /// <returns></returns>
        private static bool AreEquals(List<SessionInfo> sessionListA, List<SessionInfo> sessionListB)
        {
            // True only when both lists are non-null, have the same count and match pairwise in
            // the same order. A reordering alone counts as a change.
            bool flag = false;
            if (sessionListA!=null && sessionListB!=null)
            {
                if (sessionListA.Count == sessionListB.Count)
                {
                    flag = true;
                    for (int i = 0; i < sessionListA.Count; i++)
                    {
                        if (!sessionListA[i].AreEquals(sessionListB[i]))
                        {
                            flag = false;
                            break;
                        }
                    }
                    
                }
            }
            return flag;
        }
        #endregion
        #region UserControl事件响应
        private void listViewSessions_CellClick(object sender, BrightIdeasSoftware.CellClickEventArgs e)
        {
            // Acts only on a cell whose text equals the sessionbreak resource, and ends the row's
            // session by its whole ID. The call's status is ignored, and the list changes only on
            // the next FillSessionList.
            if (e.SubItem != null && e.SubItem.Text == Properties.Resources.sessionbreak)
            {
                // DeleteSession is a format string filled with the full AccID, not the shortened
                // ID shown in the row.
                string url = string.Format(AdminAPIWrap.DeleteSession, ((SessionInfo)e.Model).AccID);
                AdminAPIWrap.AdminGet(AdminAPIWrap.Scope, url);
            }
        }
        #endregion
    }
}
