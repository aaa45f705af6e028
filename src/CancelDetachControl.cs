/*
 * Lists the features detached to this machine and lets the user cancel a detach for one key id.
 * LoadDetchedProduct must be called before use: it reads all features as XML through AdminAPIWrap,
 * groups the qualifying ones by key id into two dictionaries, and fills the combo box. Changing
 * the combo selection shows the stored text for that key. The cancel button sends a cancel request
 * for the selected key through Hasp.Transfer, offers to save the returned text to a file, and
 * raises CacelDetachFinished on success.
 */
using SafeNet.Sentinel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Aladdin.HASP;
using System.IO;
using System.Xml;


namespace SuperMap.License
{
    /// <summary>
    /// 取消授权控件
    /// </summary>
    public partial class CancelDetachControl : UserControl
    {
        /// <summary>
        /// Maps each key id to the feature ids found under it, in document order.
        /// </summary>
        Dictionary<string, List<string>> m_detacheProductList;
        /// <summary>
        /// Maps each key id to the text shown in the rich text box: the expiry line followed by the
        /// product name list.
        /// </summary>
        Dictionary<string, string> m_detacheInfoList;
        public CancelDetachControl()
        {
            InitializeComponent();
            // The no-product panel stays hidden until LoadDetchedProduct finds nothing to list.
            panelMsgNoLic.Visible = false;
        }
         #region  public function
        public void LoadDetchedProduct()
        {
            // Both dictionaries are rebuilt on each call, so earlier results are dropped.
            m_detacheProductList = new Dictionary<string, List<string>>();
            m_detacheInfoList = new Dictionary<string, string>();

            string retAdmin = string.Empty;
            AdminStatus RetVal = AdminAPIWrap.AdminGet(AdminAPIWrap.Scope, AdminAPIWrap.GetAllFeature, ref retAdmin);
            if (RetVal == AdminStatus.OK)
            {
                //解析xml
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(retAdmin);
                XmlElement root = xmlDoc.DocumentElement;
                XmlNodeList features = root.SelectNodes("feature");
                XmlNode nodeFeature = null;
                XmlNode node = null;
                string result = string.Empty;
                StringBuilder des = new StringBuilder();
                des.AppendLine(Properties.Resources.CancelDetachDes1);
                des.AppendLine(Properties.Resources.CancelDetachDes2);
                string stemp = des.ToString();
                // A feature is kept only if locked and islocal are both "1", license_type is
                // "expiration" and featureid is not "0"; any other feature is skipped.
                for (int iNode = 0; iNode < features.Count; iNode++)
                {
                    nodeFeature = features.Item(iNode);
                    node = nodeFeature.SelectSingleNode("locked");
                    result = node.InnerText;

                    if (result != "1")
                        continue;
                    node = nodeFeature.SelectSingleNode("islocal");
                    result = node.InnerText;
                    if (result != "1")
                        continue;
                    node = nodeFeature.SelectSingleNode("licenserestrictions/license_type");
                    result = node.InnerText;//Expiration
                    if (result != "expiration")
                        continue;
                    node = nodeFeature.SelectSingleNode("featureid");
                    string id = node.InnerText;
                    if (id == "0")
                        continue;

                    node = nodeFeature.SelectSingleNode("haspid");
                    string haspid = node.InnerText;

                    // The first feature seen for a key creates its list, its combo entry and its
                    // expiry text; later features for that key only add their id.
                    if (!m_detacheProductList.ContainsKey(haspid))
                    {
                        List<string> featurenamelist = new List<string>();
                        featurenamelist.Add(id);
                        m_detacheProductList.Add(haspid, featurenamelist);

                        ulong expdate = 0;
                        node = nodeFeature.SelectSingleNode("licenserestrictions/exp_date");
                        result = node.InnerText;
                        // exp_date is a count of seconds after Toolkit.Hasp_Start_Time. For
                        // example, 864000 gives a date ten days after that start. A value of 0 or
                        // unparsable text adds no expiry text.
                        if (ulong.TryParse(result, out expdate)&&expdate!=0)
                        {
                            DateTime hasp_start_time = Toolkit.Hasp_Start_Time;
                            DateTime expirationDate = hasp_start_time.AddSeconds(expdate);
                            TimeSpan ts = expirationDate - DateTime.Now;
                            // The format slots receive, in order, the key id, the days left
                            // rounded to a whole number, the short date and the short time. For
                            // example, 2.6 days left shows as 3.
                            m_detacheInfoList.Add(haspid, string.Format(stemp, haspid, Math.Round(ts.TotalDays, 0), expirationDate.ToShortDateString(),expirationDate.ToShortTimeString()));

                        }
                        mc_comboBoxProducts.Items.Add(haspid);
                    }
                    else
                    {
                        m_detacheProductList[haspid].Add(id);
                    }
                }
            }

            StringBuilder temp = null;
            // Adds a heading and one product name per feature id to each key's text, resolving
            // names through Toolkit.GetProductName.
            foreach (KeyValuePair<string, List<string>> hasp in m_detacheProductList)
            {
                temp = new StringBuilder();
                temp.AppendLine(Environment.NewLine);
                temp.AppendLine(Properties.Resources.CancelDetachDes3);
                foreach (string id in hasp.Value)
                {
                    temp.AppendLine(Toolkit.GetProductName(id));
                }
                m_detacheInfoList[hasp.Key] += temp.ToString();

            }

            if (m_detacheProductList.Count < 1)
            {
                // With nothing to list, every child control is hidden and only the message panel
                // is shown.
                foreach (Control control in this.Controls)
                    control.Visible = false;
                panelMsgNoLic.Visible = true;
                return;
            }
            else
            {
                // Setting index 0 raises SelectedIndexChanged, which fills the text box for the
                // first key.
                mc_comboBoxProducts.SelectedIndex = 0;
            }
        }
        #endregion
        #region  private function
        private void mc_comboBoxProducts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is the key id string added during loading, so it indexes
            // m_detacheInfoList directly.
            richTextBoxDetachInfo.Text = m_detacheInfoList[(string)mc_comboBoxProducts.SelectedItem];
        }
        private void CancelDetachControl_Load(object sender, EventArgs e)
        {

        }

        private void buttonCancelDetach_Click(object sender, EventArgs e)
        {
             string hasp=(string)mc_comboBoxProducts.SelectedItem;
             StringBuilder description = new StringBuilder();
             description.AppendLine(Properties.Resources.CancelDetachDes4);
             description.AppendLine(Properties.Resources.CancelDetachDes5);
             description.AppendLine(Properties.Resources.CancelDetachDes6);
             description.AppendLine(Properties.Resources.CancelDetachDes7);
             // The four resource lines are joined and the selected key id fills slot {0}.
             string des = String.Format(description.ToString(), hasp);
             DialogResult dr = MessageBox.Show(this,des, Properties.Resources.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
             if (dr == System.Windows.Forms.DialogResult.Yes)
             {
                 string output = null;
                 // Escape keeps characters such as quotes or angle brackets in the id from
                 // breaking the XML attribute.
                 string inputcommand = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><cancel><hasp id=\"" + System.Security.SecurityElement.Escape(hasp) + "\" /></cancel>";

                 string inputscope = "<haspscope/>";

                 // Runs the cancel request with the vendor code and an empty destination. On
                 // success, output holds the text that is offered for saving.
                 HaspStatus status = Hasp.Transfer(inputcommand, inputscope, Program.VendorCode, string.Empty, ref output);

                 if (status != HaspStatus.StatusOk)
                 {
                     MessageBox.Show(Properties.Resources.CancelDetachDes8+status.ToString());
                 }
                 else
                 {
                     SaveFileDialog saveFileDialog = new SaveFileDialog();
                     saveFileDialog.Filter = Properties.Resources.FilterR2H;
                     saveFileDialog.AddExtension = true;
                     // If the user declines to save, the completion message still shows and the
                     // event still fires.
                     if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                     {
                         File.WriteAllText(saveFileDialog.FileName, output, Encoding.UTF8);
                     }
                     MessageBox.Show(Properties.Resources.CancelDetachDes9);
                     // The event is raised with null event args, so handlers must not read them.
                     if(CacelDetachFinished!=null)
                          CacelDetachFinished(this,null);
                 }
             }
        }

       #endregion
        /// <summary>
        /// Raised after a cancel succeeds, whether or not the output was saved.
        /// </summary>
        public event EventHandler CacelDetachFinished;
    }
}
