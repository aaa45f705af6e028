/*
 * Checks for a newer release of the entry program on a background thread and drives an update link
 * and a status-bar label through a small state machine. Callers hand over the form and controls
 * through the Set methods before calling Start or Update, since both write to them without null
 * checks. Update starts CheckUpdate on a worker, which loads the neighbouring UpdateTool.exe by
 * reflection and asks it for the latest version. The worker records the outcome in m_updateStatus
 * and marshals label changes through the form's Invoke. A later Update call acts on that status,
 * and in the NewUpdate state launches the tool and exits.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using SuperMap.License.Properties;
using System.Diagnostics;

namespace SuperMap.License
{
    internal class Updater : IDisposable
    {
        /// <summary>
        /// The flow is Ready or OutOfServer, then Searching, then OutOfServer, NoUpdate, NewUpdate
        /// or Error. Only Ready and OutOfServer let Update start a search, so OutOfServer allows a
        /// retry while NoUpdate and Error stay put.
        /// </summary>
        public enum UpdateStatus
        {
            Ready,          //未开始
            Searching,      //正在搜索更新
            Error,          //搜索时遇到的错误
            OutOfServer,    //无法连接到更新服务器
            NoUpdate,       //当前已经是最新版本
            NewUpdate       //有新版本
        }

        /// <summary>
        /// The update tool beside the program; CheckUpdate loads it and StartUpdate launches it.
        /// </summary>
        private string m_updateToolsPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateTool.exe");

        /// <summary>
        /// Kept so Update can tell whether a search is still running and Dispose can abort it.
        /// </summary>
        private Thread m_updateThread = null;

        /// <summary>
        /// Written by the worker thread and read by Update; it decides what the next Update call
        /// does.
        /// </summary>
        private UpdateStatus m_updateStatus = UpdateStatus.Ready;

        /// <summary>
        /// Owner of the message boxes and target of Invoke, so the worker's label changes run on
        /// the thread that owns the form.
        /// </summary>
        private Form m_parentForm = null;

        private ToolStripStatusLabel m_toolStripStatusVersion = null;

        private ToolStripStatusLabel m_toolStripStatusUpdate = null;

        private Label m_labelVersion = null;

        private LinkLabel m_linkLabelUpdate = null;

        public void SetForm(Form form)
        {
            m_parentForm = form;
        }

        public void SetToolStripStatusVersion(ToolStripStatusLabel label)
        {
            m_toolStripStatusVersion = label;
        }

        public void SetToolStripStatusUpdate(ToolStripStatusLabel label)
        {
            m_toolStripStatusUpdate = label;
        }

        public void SetLabelVersion(Label label)
        {
            m_labelVersion = label;
        }

        public void SetLinkLabelUpdate(LinkLabel label)
        {
            m_linkLabelUpdate = label;
        }

        public void Start()
        {
            string currentVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
            m_toolStripStatusVersion.Text = Resources.CurrentVersion + currentVersion;
            m_labelVersion.Text = Resources.CurrentVersion + currentVersion;
        }

        public void Update()
        {
            switch (m_updateStatus)
            {
                case UpdateStatus.Ready:
                case UpdateStatus.OutOfServer:
                    // A thread still alive means a check is running, so no second thread is
                    // started. The searching text is shown before the check starts, so a quick
                    // check's result is not overwritten by it.
                    if (m_updateThread == null || !m_updateThread.IsAlive)
                    {
                        m_linkLabelUpdate.Text = "从服务器获取更新信息";
                        m_toolStripStatusUpdate.Text = "从服务器获取更新信息";
                        StartUpdateThread();
                    }
                    break;
                case UpdateStatus.Searching:
                    m_linkLabelUpdate.Text = "从服务器获取更新信息";
                    m_toolStripStatusUpdate.Text = "从服务器获取更新信息";
                    break;
                // An empty LinkArea and IsLink false leave both labels as plain text with nothing
                // to click.
                case UpdateStatus.NoUpdate:
                    m_linkLabelUpdate.Text = "当前是最新版本";
                    m_linkLabelUpdate.LinkBehavior = LinkBehavior.NeverUnderline;
                    m_linkLabelUpdate.LinkColor = System.Drawing.Color.Black;
                    m_linkLabelUpdate.LinkArea = new LinkArea(0, 0);
                    m_toolStripStatusUpdate.Text = "当前是最新版本";
                    m_toolStripStatusUpdate.IsLink = false;
                    break;
                case UpdateStatus.NewUpdate:
                    StartUpdate();
                    break;
                // CheckUpdate has already hidden both labels after an error, so nothing more is
                // done.
                case UpdateStatus.Error:
                    break;
            }
        }

        private void StartUpdateThread()
        {
            // The status is set to Searching before Start, so a quick check's result is not
            // overwritten by it.
            this.m_updateStatus = UpdateStatus.Searching;
            this.m_updateThread = new Thread(this.CheckUpdate);
            this.m_updateThread.Start();
        }

        /// <summary>
        /// Runs on the worker thread. If the tool file, the UpdatePreparer type or the
        /// GetLastestVersion method is missing, a later call throws and the catch block sets Error.
        /// </summary>
        private void CheckUpdate()
        {
            try
            {
                MethodInvoker mi = null;

                string currentVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
                Assembly updateToolsAssembly = Assembly.LoadFile(m_updateToolsPath);
                Type updateType = updateToolsAssembly.GetType("SuperMap.Update.UpdatePreparer");
                MethodInfo mt = updateType.GetMethod("GetLastestVersion", BindingFlags.Public | BindingFlags.Static);
                object updateVersion = mt.Invoke(null, new object[] { 6, currentVersion });
                if (updateVersion == null)  //无法连接服务器
                {
                    m_updateStatus = UpdateStatus.OutOfServer;
                    // Invoke blocks the worker until the UI thread has run the delegate, since
                    // controls may only be changed from the thread that created them.
                    m_parentForm.Invoke(new MethodInvoker(delegate()
                    {
                        m_linkLabelUpdate.Text = "无法连接到更新服务器";
                        m_toolStripStatusUpdate.Text = "无法连接到更新服务器";
                    }));
                }
                else
                {
                    // A non-null result is cast to string, so a result of any other type throws
                    // and ends as Error. Any non-empty text is shown as the new version.
                    string newVersion = (string)updateVersion;
                    if (string.IsNullOrEmpty(newVersion))
                    {
                        //没有新版本
                        m_updateStatus = UpdateStatus.NoUpdate;

                        mi = delegate()
                        {
                            m_linkLabelUpdate.Text = "当前是最新版本";
                            m_linkLabelUpdate.LinkBehavior = LinkBehavior.NeverUnderline;
                            m_linkLabelUpdate.LinkColor = System.Drawing.Color.Black;
                            m_linkLabelUpdate.LinkArea = new LinkArea(0, 0);
                            m_toolStripStatusUpdate.Text = "当前是最新版本";
                            m_toolStripStatusUpdate.IsLink = false;
                        };
                    }
                    else
                    {
                        //有新版本
                        m_updateStatus = UpdateStatus.NewUpdate;

                        mi = delegate()
                        {
                            m_linkLabelUpdate.Text = string.Format("检查到新版本:{0}，点击升级", newVersion);
                            m_toolStripStatusUpdate.Text = string.Format("检查到新版本:{0}，点击升级", newVersion);
                        };
                    }

                    // A single Invoke serves both outcomes; mi holds the delegate from whichever
                    // branch ran.
                    m_parentForm.Invoke(mi);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including an abort from Dispose, leaves the status at Error, so
                // Update never searches again.
                m_updateStatus = UpdateStatus.Error;

                // An abort from Dispose skips the UI call; other failures hide both update labels
                // instead of reporting the exception.
                if (!(ex is ThreadAbortException))
                {
                    MethodInvoker mi = delegate()
                    {
                        m_linkLabelUpdate.Visible = false;
                        m_toolStripStatusUpdate.Visible = false;
                    };
                    m_parentForm.Invoke(mi);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first; Cancel changes nothing.
        /// </summary>
        private void StartUpdate()
        {
            if (!string.IsNullOrEmpty(m_updateToolsPath))
            {
                DialogResult rtn = MessageBox.Show(m_parentForm, "更新需要关闭当前程序，是否继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (rtn == DialogResult.Cancel)
                    return;

                try
                {
                    Process updateProcess = new Process();
                    updateProcess.StartInfo.FileName = m_updateToolsPath;
                    // The path is quoted so that a location containing spaces stays one argument
                    // after /p.
                    updateProcess.StartInfo.Arguments = "/p \"" + Assembly.GetExecutingAssembly().Location + "\"";
                    updateProcess.Start();

                    // Exit is reached only if the process started; if Start throws, the program
                    // stays open and only a warning is shown.
                    Application.Exit();
                }
                catch (Exception ex)
                {
                    string blank = Environment.NewLine;
                    // Three newlines separate the headline from the detail caption, and a fourth
                    // precedes the exception message.
                    MessageBox.Show(m_parentForm, string.Format("更新程序错误，无法运行！{0}{1}{2}详细信息：{3}{4}", blank, blank, blank, blank, ex.Message),
                        "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        public void Dispose()
        {
            if (this.m_updateThread != null)
            {
                // Aborting a running CheckUpdate raises ThreadAbortException inside it, which its
                // catch block answers only by setting Error.
                this.m_updateThread.Abort();
            }
        }
    }
}
