/*
 * A modeless window with a read-only text box; Show(owner, text) fills the box first, then opens
 * the window without blocking.
 */
using System.Windows.Forms;

namespace SuperMap.License
{
    /// <summary>
    /// 显示产品借出状态的窗口
    /// </summary>
    internal partial class DetachedInfoForm : Form
    {
        public DetachedInfoForm()
        {
            InitializeComponent();
        }

        public void Show(IWin32Window owner, string text)
        {
            textBoxInfo.Text = text;
            Show(owner);
        }
    }
}
