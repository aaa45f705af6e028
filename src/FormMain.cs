/*
 * Builds the main window and connects its tab controls to shared widgets and to each other. The
 * constructor hands the status label, summary box, master key button and image list to the child
 * controls and wires their events; Load then fills every tab once and starts the updater. After
 * that only the Licences and Sessions tabs re-read on selection, and the Licences list also after
 * a cancel detach. Closing unhooks the static Toolkit event and disposes the updater.
 */
using SafeNet.Sentinel;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SuperMap.License.Properties;

namespace SuperMap.License
{
    /// <summary>
    /// 主窗口：六个页面分别承载许可信息、会话、激活与更新、借出、取消借出和设置控件
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// Configured in the constructor, started in Load and disposed in FormClosed; Update runs
        /// at load and on every update-link click.
        /// </summary>
        private Updater m_updater = new Updater();

        public FormMain()
        {
            InitializeComponent();
            // toolStripStatusInfo goes to three child controls, so any of them can overwrite the
            // others' status text; the last writer wins.
            featureInfoControl.SetImageList(imageList);
            featureInfoControl.SetRichTextBox(richTextBoxSummary);
            featureInfoControl.SetHWButton(buttonMasterKey);
            featureInfoControl.SetToolStripLabel(toolStripStatusInfo);
            sessionInfoControl.SetImageList(imageList);
            sessionInfoControl.SetDispalyLabel(toolStripStatusInfo);
            settingControl.SetToolStripLabel(toolStripStatusInfo);

            m_updater.SetForm(this);
            m_updater.SetToolStripStatusVersion(toolStripStatusVersion);
            m_updater.SetToolStripStatusUpdate(toolStripStatusUpdate);
            m_updater.SetLabelVersion(settingControl.LabelVersion);
            m_updater.SetLinkLabelUpdate(settingControl.LinkLabelVersion);

            // ShowLicenseInfoTab is static, so this subscription keeps the form referenced until
            // FormMain_FormClosed removes it.
            Toolkit.ShowLicenseInfoTab += Toolkit_ShowLicenseInfoTab;
            // The same handler serves the status-strip update link and the link on the settings
            // page.
            settingControl.UpdateLinkClicked += UpdateClicked;
            settingControl.GenetateReportClicked += settingControl_GenetateReportClicked;
            cancelDetachControl.CacelDetachFinished += cancelDetachControl_CacelDetachFinished;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            featureInfoControl.InitializeListView();
            RefreshFeatureList();
            sessionInfoControl.FillSessionList();
            detachControl.LoadDetchableProduct();
            cancelDetachControl.LoadDetchedProduct();
            settingControl.LoadCurrentServers();
            m_updater.Start();
            m_updater.Update();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Toolkit.ShowLicenseInfoTab -= Toolkit_ShowLicenseInfoTab;
            m_updater.Dispose();
        }

        /// <summary>
        /// 连接不上许可管理器时不刷新许可列表（摘要依赖读取成功后才有的g_dicHaspKeyType），只在状态栏提示
        /// </summary>
        private void RefreshFeatureList()
        {
            // On any status other than OK the list keeps its previous content and the error text
            // goes only to the status bar.
            AdminStatus status = AdminAPIWrap.AdminConnect();
            if (status != AdminStatus.OK)
            {
                toolStripStatusInfo.Text = string.Format(Resources.GetInfoFailed, AdminAPIWrap.GetErrorText(status));
                return;
            }
            featureInfoControl.FillFeatureList();
        }

        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The other tabs are loaded once in FormMain_Load and are not refreshed on selection.
            if (tabControlMain.SelectedTab == tabPageLicense)
            {
                RefreshFeatureList();
            }
            else if (tabControlMain.SelectedTab == tabPageSession)
            {
                sessionInfoControl.FillSessionList();
            }
        }

        private void Toolkit_ShowLicenseInfoTab(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageLicense;
        }

        private void UpdateClicked(object sender, EventArgs e)
        {
            m_updater.Update();
        }

        private void settingControl_GenetateReportClicked(object sender, EventArgs e)
        {
            featureInfoControl.GenetateReport();
        }

        /// <summary>
        /// The Licences list is re-read when a cancel detach finishes, whichever tab is showing.
        /// </summary>
        private void cancelDetachControl_CacelDetachFinished(object sender, EventArgs e)
        {
            RefreshFeatureList();
        }

        /// <summary>
        /// 制作本地主锁的升级请求文件
        /// </summary>
        private void buttonMasterKey_Click(object sender, EventArgs e)
        {
            string info;
            string error = string.Empty;
            if (!HaspAPI.GetHareWareHostInfo(out info, ref error))
            {
                MessageBox.Show(this, Resources.makefail + error, Resources.messageInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = Resources.FilterC2V;
            // The default file name is the first entry of g_localHWKeyList, so that list must hold
            // an entry here or the indexing throws.
            saveFileDialog.FileName = FeatureInfoControl.g_localHWKeyList[0];
            saveFileDialog.AddExtension = true;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Writes the host info as UTF-8 with a byte order mark, replacing any file already
                // at the chosen path.
                File.WriteAllText(saveFileDialog.FileName, info, Encoding.UTF8);
                MessageBox.Show(this, Resources.makeSuccess);
            }
        }
    }
}
