/*
 * Shows the license details of an online activation for confirmation, then the activation result.
 * Two groups of controls take turns on screen: the info panel with OK and Cancel, and the result
 * label with Return. SetShowLicenseInfoUI and SetDoneUI each set all five visibilities, so either
 * mode can follow the other in any order. The button handlers only forward clicks as events and
 * leave the activation work to subscribers.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.License
{
    /// <summary>
    /// 在线激活的授权信息确认与结果展示控件
    /// </summary>
    internal partial class AuthorizeInfoControl : UserControl
    {
        public AuthorizeInfoControl()
        {
            InitializeComponent();
        }

        public event EventHandler OKClicked;
        public event EventHandler CancelClicked;
        public event EventHandler ReturnClicked;

        /// <summary>
        /// 显示授权信息及确定、取消按钮
        /// </summary>
        public void SetShowLicenseInfoUI()
        {
            flowLayoutPanelInfo.Visible = true;
            buttonOK.Visible = true;
            buttonCancel.Visible = true;
            labelDone.Visible = false;
            buttonReturn.Visible = false;
        }

        /// <summary>
        /// Each label is built by string concatenation, so a null serialCode prints as empty after
        /// its prefix, while a null info throws on the first property read.
        /// </summary>
        public void FillLicenseInfo(string serialCode, ActiveLicenseInfo info)
        {
            labelSerialCode.Text = "序列号：" + serialCode;
            labelCustomName.Text = "单位名称：" + info.LockCustomName;
            labelUserName.Text = "用户名称：" + info.LockUserName;
            labelPhone.Text = "联系电话：" + info.LinkManPhone;
            labelCode.Text = "授权编号：" + info.Code;
            labelCanActivate.Text = "可激活次数：" + info.CanActivateCount;
            labelUsed.Text = "已激活次数：" + info.UsedCount;
            labelUnused.Text = "剩余次数：" + info.UnusedCount;
            labelMaxConnection.Text = "最大连接数：" + info.MaxConnection;
            labelLockType.Text = "授权类型：" + info.LockType;
        }

        /// <summary>
        /// 隐藏授权信息，显示激活结果及返回按钮
        /// </summary>
        public void SetDoneUI()
        {
            flowLayoutPanelInfo.Visible = false;
            buttonOK.Visible = false;
            buttonCancel.Visible = false;
            labelDone.Visible = true;
            buttonReturn.Visible = true;
        }

        /// <summary>
        /// Only the text changes here; the label stays hidden until SetDoneUI runs, and its fixed
        /// 800×40 size with centred alignment limits how much fits.
        /// </summary>
        public void SetDoneInfo(string info)
        {
            labelDone.Text = info;
        }

        /// <summary>
        /// The null check skips raising when nothing is subscribed, and the sender passed on is
        /// this control rather than the button.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (OKClicked != null)
                OKClicked(this, e);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (CancelClicked != null)
                CancelClicked(this, e);
        }

        private void buttonReturn_Click(object sender, EventArgs e)
        {
            if (ReturnClicked != null)
                ReturnClicked(this, e);
        }
    }
}
