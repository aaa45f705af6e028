/*
 * Lets the user pick a license update file, preview what it contains, and then apply it.
 * button3_Click stores the chosen path in textBoxUpdateFile and, depending on the text in the
 * path, parses the file as a .v2c or .lic9d XML document into groupBoxV2CInfo (ID, type, feature
 * count and a feature list). button6_Click passes the stored path to UpdateInfoByFile. That method
 * copies .lic9d files into the directory reported by AdminAPIWrap and hands the text of any other
 * file to HaspAPI.UpdateInfo. An embedded OnlineActiveUpdateControl takes over the whole area when
 * the online link is clicked and the server check passes, and its OffLineLinkClicked event brings
 * back the file-based view.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Xml;
using BrightIdeasSoftware;

namespace SuperMap.License
{
    /// <summary>
    /// 在线激活与更新
    /// </summary>
    public class ActiveAndUpdateControl : UserControl
    {
        /// <summary>
        /// Assigned only in the constructor, so IsSerialCode1Actived and SendSerialCode always have
        /// a control to forward to.
        /// </summary>
        private OnlineActiveUpdateControl mc_onlineControl = null;

        public ActiveAndUpdateControl()
        {
            InitializeComponent();

            // The online view starts hidden and fills the control. linkLabelOnline_LinkClicked
            // swaps it in, and its OffLineLinkClicked event swaps it back out.
            mc_onlineControl = new OnlineActiveUpdateControl();
            mc_onlineControl.OffLineLinkClicked += new System.EventHandler(mc_onlineControl_OffLineLinkClicked);
            mc_onlineControl.Dock = System.Windows.Forms.DockStyle.Fill;
            mc_onlineControl.Visible = false;
            this.Controls.Add(mc_onlineControl);
        }

        /// <summary>
        /// 判断序列号1是否激活
        /// </summary>
        /// <returns></returns>
        public bool IsSerialCode1Actived()
        {
            // Answered entirely by the embedded online control.
            return mc_onlineControl.IsSerialCode1Actived();
        }

        /// <summary>
        /// 激活界面发送来的序列号
        /// </summary>
        /// <param name="serialCode"></param>
        public void SendSerialCode(string[] serialCode)
        {
            // Forwarded unchanged to the embedded online control.
            mc_onlineControl.SendSerialCode(serialCode);
        }

        #region UpdateInfoByFile

        /// <summary>
        /// 通过文件更新
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            // This only picks and previews a file. Nothing is applied until button6 is clicked,
            // and that works from whatever text is in textBoxUpdateFile at that moment.
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = Properties.Resources.UpdateFilter;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBoxUpdateFile.Text = dialog.FileName;

                // Both tests look for the substring anywhere in the full path and are independent
                // of each other, not an if/else pair.
                if (dialog.FileName.Contains(".v2c"))
                {
                    string context = string.Empty;
                    using (StreamReader reader = new StreamReader(dialog.FileName))
                    {
                        context = reader.ReadToEnd();

                        reader.Close();
                        reader.Dispose();
                    }

                    ReadV2CFileContext(context);
                }

                if (dialog.FileName.Contains(".lic9d"))
                {
                    string context = string.Empty;
                    using (StreamReader reader = new StreamReader(dialog.FileName))
                    {
                        context = reader.ReadToEnd();
                        reader.Close();
                        reader.Dispose();
                    }

                    // ReadLicFileContext catches its own exceptions and reports them in a message
                    // box.
                    ReadLicFileContext(context);
                }
            }
        }

        private void button6_Click(object sender, System.EventArgs e)
        {
            // The text box can be edited by hand, so this only guards against an empty path, not
            // against a missing file.
            if (string.IsNullOrEmpty(textBoxUpdateFile.Text))
            {
                MessageBox.Show(this, Properties.Resources.chooseFile, Properties.Resources.warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            UpdateInfoByFile(this.textBoxUpdateFile.Text);
        }

        /// <summary>
        /// 更新文件
        /// </summary>
        /// <param name="filePath"></param>
        private void UpdateInfoByFile(string filePath)
        {
            // The suffix test ignores case, so "A.LIC9D" takes the copy branch. Every other file,
            // including .v2c, is read as text and passed to HaspAPI.
            if (filePath.EndsWith("lic9d", System.StringComparison.CurrentCultureIgnoreCase))
            {
                try
                {
                    string LicensePath = string.Empty;
                    // Takes the file name, e.g. "a.lic9d" from "/lic/a.lic9d".
                    string fileName = Path.GetFileName(filePath);
                    // The target directory comes from AdminAPIWrap and is created when it does not
                    // exist, so the copy below has somewhere to go.
                    string tmp = AdminAPIWrap.GetLic7CDirectory();
                    if (!Directory.Exists(tmp))
                    {
                        Directory.CreateDirectory(tmp);
                    }
                    LicensePath = Path.Combine(tmp, fileName);
                    // Overwrite is true, so applying a file whose name already exists there
                    // replaces the old copy instead of throwing.
                    File.Copy(filePath, LicensePath, true);

                    MessageBox.Show(Properties.Resources.updateSuccess);
                }
                catch (System.Exception e)
                {
                    // Any failure while creating the directory or copying the file is reported
                    // with the full exception text.
                    MessageBox.Show(this, string.Format(Properties.Resources.UpdateFailed, e.ToString()), Properties.Resources.messageInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                string context = File.ReadAllText(filePath, System.Text.Encoding.UTF8);
                int result = HaspAPI.UpdateInfo(context);
                // A result of 0 is reported as success, 65 shows the repeatFile information
                // message, and any other code is inserted into the UpdateFailed text.
                if (result == 0)
                {
                    MessageBox.Show(Properties.Resources.updateSuccess);
                }
                else if (result == 65)
                {
                    MessageBox.Show(this, Properties.Resources.repeatFile, Properties.Resources.messageInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, string.Format(Properties.Resources.UpdateFailed, result.ToString()),
                        Properties.Resources.messageInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 通过查询物理地址获取Mac地址
        /// </summary>
        /// <returns></returns>
        private List<string> GetMacByIPConfig()
        {
            // Each entry is a whole trimmed ipconfig line, label included, not just the address.
            // Lines are kept when they begin with either the English label or the localized label
            // from resources.
            List<string> listMac = new List<string>();

            System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo("ipconfig", "/all");
            processStartInfo.UseShellExecute = false;//关闭Shell的使用
            processStartInfo.RedirectStandardInput = true;//重定向标准输入
            processStartInfo.RedirectStandardOutput = true;//重定向标准输出
            processStartInfo.RedirectStandardError = true;//重定向错误输出
            processStartInfo.CreateNoWindow = true;//设置不显示窗口
            // Standard output is read to the end before WaitForExit is called, so the child
            // process cannot stall on a full output pipe while this thread waits.
            System.Diagnostics.Process process = System.Diagnostics.Process.Start(processStartInfo);
            StreamReader reader = process.StandardOutput;//截取输出流
            // The first line is read before the loop. Each pass then handles the current line and
            // reads the next one.
            string line = reader.ReadLine();
            while (!reader.EndOfStream)
            {
                if (!string.IsNullOrEmpty(line))
                {
                    line = line.Trim();
                    if (line.StartsWith("Physical Address") || line.StartsWith(Properties.Resources.physicalAddress))
                    {
                        listMac.Add(line);
                    }
                }
                line = reader.ReadLine();
            }

            process.WaitForExit();
            process.Close();
            reader.Close();

            return listMac;
        }

        /// <summary>
        /// Parses a .lic9d document whose root is supermap_license. The signature text becomes the
        /// displayed ID, licmode selects the type label and a binding check, and the feature rows
        /// come from LicenseFeature.FromLic7C applied to the raw text. XmlResolver is null, so no
        /// external resources are resolved while the document loads.
        /// </summary>
        private void ReadLicFileContext(string context)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.LoadXml(context);

                // If the root element has another name this returns null, the next call throws,
                // and the catch below shows the UpdateFailed message.
                XmlNode hasp_infoNode = document.SelectSingleNode("supermap_license");

                XmlNode hasp_infoFatherNode = hasp_infoNode.SelectSingleNode("signature");
                string strID = hasp_infoFatherNode.InnerText;
                textBoxV2CHaspID.Text = strID;

                List<LicenseFeature> features = new List<LicenseFeature>();

                string licensemode = hasp_infoNode.SelectSingleNode("licmode").InnerText;
                string strHaspType = string.Empty;

                // Runs ipconfig on every call, but only the licmode "3" branch uses the result.
                List<string> macAddress = GetMacByIPConfig();

                // Modes "2" and "4" bind the license to this machine: the ID must end with the
                // local host name, compared case-sensitively. For example, the ID "X-WS01" on host
                // "WS01" passes. Mode "4" is labelled unlimited and mode "2" limited.
                if (licensemode == "2" || licensemode == "4")
                {
                    if (licensemode == "4")
                    {
                        strHaspType = Properties.Resources.UnlimitedLic7C;
                    }
                    else
                    {
                        strHaspType = Properties.Resources.LimitedLic7C;
                    }

                    //校验一下
                    if (!strID.EndsWith(Dns.GetHostName(), System.StringComparison.InvariantCulture))
                    {
                        MessageBox.Show(this, Properties.Resources.licenseMismatch, Properties.Resources.messageInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // By this point textBoxV2CHaspID already shows the new ID, while the type
                        // box and feature list keep their earlier values.
                        return;
                    }
                }
                else if (licensemode == "3")
                {
                    strHaspType = Properties.Resources.UnlimitedLic7C;
                    // Mode "3" joins the collected lines with commas and requires the ID to appear
                    // anywhere in that text. For example, the ID "00-1A-2B-3C-4D-5E" matches a
                    // line "Physical Address. . . : 00-1A-2B-3C-4D-5E". Any other mode gets no
                    // check and is labelled unlimited.
                    if (string.Join(",", macAddress.ToArray()).IndexOf(strID) < 0)
                    {
                        MessageBox.Show(this, Properties.Resources.licenseMismatch, Properties.Resources.messageInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    strHaspType = Properties.Resources.UnlimitedLic7C;
                }

                textBoxV2CHaspType.Text = strHaspType;
                features.AddRange(LicenseFeature.FromLic7C(context));

                // When no features are found, the whole info group is hidden, including the ID and
                // type just filled in.
                if (features.Count > 0)
                {
                    groupBoxV2CInfo.Visible = true;
                    textBoxV2CFeatureCount.Text = features.Count.ToString();

                    // GenerateAspectGetters builds getters from each column's AspectName (Name,
                    // StartEndTime, Capacity), so those must match LicenseFeature property names.
                    TypedObjectListView<LicenseFeature> featureList = new TypedObjectListView<LicenseFeature>(objectListViewV2CFeatureList);
                    featureList.GenerateAspectGetters();
                    objectListViewV2CFeatureList.ShowGroups = false;

                    objectListViewV2CFeatureList.SetObjects(features);
                }
                else
                {
                    groupBoxV2CInfo.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, string.Format(Properties.Resources.UpdateFailed, ex.ToString()), Properties.Resources.messageInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Parses a .v2c document rooted at hasp_info. The id attribute of haspscope/vendor/hasp is
        /// shown as the ID. One specific ID gets a single fixed feature row. Any other ID is read
        /// from v2c_content: enforcement_type sets the type label, and each feature of each product
        /// under v2c_readable becomes one row.
        /// </summary>
        private void ReadV2CFileContext(string context)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(context);

            XmlNode hasp_infoNode = document.SelectSingleNode("hasp_info");

            XmlNode hasp_infoFatherNode = hasp_infoNode.SelectSingleNode("haspscope/vendor/hasp");
            string strID = hasp_infoFatherNode.Attributes["id"].InnerText;
            textBoxV2CHaspID.Text = strID;

            List<LicenseFeature> features = new List<LicenseFeature>();
            LicenseFeature feature = null;

            // This ID skips content parsing entirely. It produces exactly one row, named through
            // Toolkit.GetProductName("65400"), with fixed resource texts for time and capacity.
            if (strID == "18446744073709551615")
            {
                feature = new LicenseFeature();
                feature.Name = Toolkit.GetProductName("65400");
                feature.StartEndTime = Properties.Resources.dataCount;
                textBoxV2CHaspType.Text = Properties.Resources.trailSoftLicense;
                feature.Capacity = Properties.Resources.alone;
                features.Add(feature);
            }
            else
            {
                XmlNode v2c_content = hasp_infoNode.SelectSingleNode("v2c_content");
                // Without v2c_content the group is shown with "unknown" texts and an error message
                // for an empty list, and the method returns without calling SetObjects.
                if (v2c_content == null)
                {
                    groupBoxV2CInfo.Visible = true;
                    textBoxV2CHaspType.Text = Properties.Resources.DateUnknown;
                    textBoxV2CFeatureCount.Text = Properties.Resources.DateUnknown;
                    this.objectListViewV2CFeatureList.EmptyListMsg = Properties.Resources.errorRead;
                    return;
                }

                hasp_infoFatherNode = v2c_content.SelectSingleNode("enforcement_type");
                strID = hasp_infoFatherNode.InnerText;
                // "SL" is tested before "HL", so a value containing both is labelled as a soft
                // license. A value containing neither leaves the type box as it was.
                if (strID.Contains("SL"))
                {
                    textBoxV2CHaspType.Text = Properties.Resources.SoftLicense;
                }
                else if (strID.Contains("HL"))
                {
                    textBoxV2CHaspType.Text = Properties.Resources.HL_SafeNet;
                }

                XmlNode v2c_readable = v2c_content.SelectSingleNode("v2c_readable");
                XmlNode tempNode = null;
                XmlNode tempNode2 = null;
                XmlNode tempNode3 = null;
                XmlNode tempNode4 = null;
                // Only product children of v2c_readable are walked, and inside them only feature
                // children. Each feature that is kept becomes one row.
                for (int i = 0; i < v2c_readable.ChildNodes.Count; i++)
                {
                    tempNode = v2c_readable.ChildNodes[i];
                    if (tempNode.Name == "product")
                    {
                        for (int j = 0; j < tempNode.ChildNodes.Count; j++)
                        {
                            tempNode2 = tempNode.ChildNodes[j];
                            if (tempNode2.Name == "feature")
                            {
                                feature = new LicenseFeature();
                                hasp_infoFatherNode = tempNode2.SelectSingleNode("id");
                                strID = hasp_infoFatherNode.InnerText;
                                if (strID == "0")//如果是无限授权ProductId=0
                                {
                                    // Skips to the next sibling in the same product, and the
                                    // partly built feature object is dropped.
                                    continue;
                                }

                                // Any id the Toolkit lookup returns nothing for falls back to the
                                // text of the feature's own name element.
                                string productName = Toolkit.GetProductName(strID);
                                if (!string.IsNullOrEmpty(productName))
                                {
                                    feature.Name = productName;
                                }
                                else
                                {
                                    //未知模块加载其名称显示
                                    hasp_infoFatherNode = tempNode2.SelectSingleNode("name");
                                    strID = hasp_infoFatherNode.InnerText;
                                    feature.Name = strID;
                                }

                                tempNode3 = tempNode2.SelectSingleNode("license_properties");
                                // A feature without license_properties is not added, and break
                                // stops scanning the rest of that product. Later products are
                                // still processed.
                                if (tempNode3 == null)
                                    break;

                                // Capacity stays at this default unless a concurrency child sets
                                // it. StartEndTime stays unset unless there is a perpetual or
                                // days_to_expiration child, and if both are present the later one
                                // wins.
                                feature.Capacity = Properties.Resources.alone;
                                for (int k = 0; k < tempNode3.ChildNodes.Count; k++)
                                {
                                    hasp_infoFatherNode = tempNode3.ChildNodes[k];
                                    if (hasp_infoFatherNode.Name == "perpetual")
                                    {
                                        feature.StartEndTime = Properties.Resources.Forever;
                                    }
                                    else if (hasp_infoFatherNode.Name == "days_to_expiration")
                                    {
                                        strID = hasp_infoFatherNode.InnerText;
                                        // For example, days_to_expiration "30" becomes "30"
                                        // followed by the day text from resources.
                                        feature.StartEndTime = string.Format("{0}" + Properties.Resources.day, strID);
                                    }
                                    else if (hasp_infoFatherNode.Name == "concurrency")
                                    {
                                        tempNode4 = hasp_infoFatherNode.SelectSingleNode("count");
                                        strID = tempNode4.InnerText;
                                        int nCount = -1;
                                        // A count that parses as an int is shown exactly as
                                        // written ("5" shows "5"). Non-numeric or out-of-range
                                        // text shows the Unlimited resource instead.
                                        if (int.TryParse(strID, out nCount))
                                        {
                                            feature.Capacity = strID;
                                        }
                                        else
                                        {
                                            feature.Capacity = Properties.Resources.Unlimited;
                                        }
                                    }
                                }

                                features.Add(feature);
                            }
                        }
                    }
                }
            }

            if (features.Count > 0)
            {
                groupBoxV2CInfo.Visible = true;
                textBoxV2CFeatureCount.Text = features.Count.ToString();

                TypedObjectListView<LicenseFeature> featureList = new TypedObjectListView<LicenseFeature>(objectListViewV2CFeatureList);
                featureList.GenerateAspectGetters();
                objectListViewV2CFeatureList.ShowGroups = false;

                objectListViewV2CFeatureList.SetObjects(features);
            }
            else
            {
                groupBoxV2CInfo.Visible = false;
            }
        }
        #endregion

        private void linkLabelOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The server check runs first, so the view only switches when it passes. The loop also
            // hides mc_onlineControl itself, which is why it is made visible afterwards.
            if (OnlineActiveUpdateControl.CheckServerIsOnline())
            {
                foreach (Control control in this.Controls)
                {
                    control.Visible = false;
                }
                mc_onlineControl.Visible = true;
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.linkLabelOnlineTip,Properties.Resources.messageInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void mc_onlineControl_OffLineLinkClicked(object sender, System.EventArgs e)
        {
            // Every child is made visible, including linkLabelOnline, which the designer starts
            // hidden. The online view and the info group are then hidden again, so returning
            // always clears the earlier preview.
            foreach (Control control in this.Controls)
            {
                control.Visible = true;
            }
            mc_onlineControl.Visible = false;
            groupBoxV2CInfo.Visible = false;
        }

        /// <summary>
        /// Label texts come from resources and are AutoSize, so the divider line and path box are
        /// placed from the measured label widths. For example, label4 at 112 wide gives a divider
        /// 648 wide at x 132, and label3 at 97 wide puts the path box at x 127 with width 483.
        /// </summary>
        private void ActiveAndUpdateControl_Load(object sender, System.EventArgs e)
        {
            int width;

            width = this.label4.Size.Width;
            this.pictureBox1.Size = new System.Drawing.Size(760 - width, 1);
            this.pictureBox1.Location = new System.Drawing.Point(width + 20, 93);

            width = this.label3.Size.Width;

            this.textBoxUpdateFile.Location = new System.Drawing.Point(width + 30, 124);
            this.textBoxUpdateFile.Size = new System.Drawing.Size(580 - width, 34);
        }

        #region Component Designer generated code

        /// <summary>
        /// components owns imageList1, so disposing it releases that list.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel linkLabelOnline;
        private System.Windows.Forms.GroupBox groupBoxV2CInfo;
        private System.Windows.Forms.TextBox textBoxV2CFeatureCount;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBoxV2CHaspType;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxV2CHaspID;
        private System.Windows.Forms.GroupBox groupBox2;
        private ObjectListView objectListViewV2CFeatureList;
        private OLVColumn olvColumn8;
        private OLVColumn olvColumn9;
        private OLVColumn olvColumn10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxUpdateFile;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Only components is disposed here, and child controls are left to base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout with texts and fonts taken from Properties.Resources.
        /// groupBoxV2CInfo (docked at the bottom) and linkLabelOnline start hidden, and the three
        /// list columns bind to LicenseFeature through their AspectName values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.linkLabelOnline = new System.Windows.Forms.LinkLabel();
            this.groupBoxV2CInfo = new System.Windows.Forms.GroupBox();
            this.textBoxV2CFeatureCount = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxV2CHaspType = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxV2CHaspID = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxUpdateFile = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.objectListViewV2CFeatureList = new ObjectListView();
            this.olvColumn8 = new OLVColumn();
            this.olvColumn9 = new OLVColumn();
            this.olvColumn10 = new OLVColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxV2CInfo.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewV2CFeatureList)).BeginInit();
            this.SuspendLayout();
            // 
            // linkLabelOnline
            // 
            this.linkLabelOnline.AutoSize = true;
            this.linkLabelOnline.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelOnline.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.linkLabelOnline.Location = new System.Drawing.Point(519, 31);
            this.linkLabelOnline.Name = "linkLabelOnline";
            this.linkLabelOnline.Size = new System.Drawing.Size(261, 20);
            this.linkLabelOnline.TabIndex = 24;
            this.linkLabelOnline.TabStop = true;
            this.linkLabelOnline.Text = Properties.Resources.linkLabelOnline;
            this.linkLabelOnline.Visible = false;
            this.linkLabelOnline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOnline_LinkClicked);
            // 
            // groupBoxV2CInfo
            // 
            this.groupBoxV2CInfo.Controls.Add(this.textBoxV2CFeatureCount);
            this.groupBoxV2CInfo.Controls.Add(this.label18);
            this.groupBoxV2CInfo.Controls.Add(this.textBoxV2CHaspType);
            this.groupBoxV2CInfo.Controls.Add(this.label17);
            this.groupBoxV2CInfo.Controls.Add(this.textBoxV2CHaspID);
            this.groupBoxV2CInfo.Controls.Add(this.groupBox2);
            this.groupBoxV2CInfo.Controls.Add(this.label16);
            this.groupBoxV2CInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxV2CInfo.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxV2CInfo.Location = new System.Drawing.Point(0, 199);
            this.groupBoxV2CInfo.Name = "groupBoxV2CInfo";
            this.groupBoxV2CInfo.Size = new System.Drawing.Size(800, 271);
            this.groupBoxV2CInfo.TabIndex = 23;
            this.groupBoxV2CInfo.TabStop = false;
            this.groupBoxV2CInfo.Text = Properties.Resources.licenseInfo;
            this.groupBoxV2CInfo.Visible = false;
            // 
            // textBoxV2CFeatureCount
            // 
            this.textBoxV2CFeatureCount.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxV2CFeatureCount.Location = new System.Drawing.Point(20, 240);
            this.textBoxV2CFeatureCount.Name = "textBoxV2CFeatureCount";
            this.textBoxV2CFeatureCount.Size = new System.Drawing.Size(168, 25);
            this.textBoxV2CFeatureCount.TabIndex = 18;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(16, 204);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(79, 20);
            this.label18.TabIndex = 17;
            this.label18.Text = Properties.Resources.moduleCount;
            // 
            // textBoxV2CHaspType
            // 
            this.textBoxV2CHaspType.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxV2CHaspType.Location = new System.Drawing.Point(20, 144);
            this.textBoxV2CHaspType.Name = "textBoxV2CHaspType";
            this.textBoxV2CHaspType.Size = new System.Drawing.Size(168, 25);
            this.textBoxV2CHaspType.TabIndex = 16;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(16, 121);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(79, 20);
            this.label17.TabIndex = 15;
            this.label17.Text = Properties.Resources.licenseType;
            // 
            // textBoxV2CHaspID
            // 
            this.textBoxV2CHaspID.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxV2CHaspID.Location = new System.Drawing.Point(20, 48);
            this.textBoxV2CHaspID.Name = "textBoxV2CHaspID";
            this.textBoxV2CHaspID.Size = new System.Drawing.Size(168, 25);
            this.textBoxV2CHaspID.TabIndex = 14;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.objectListViewV2CFeatureList);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox2.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(194, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(603, 243);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = Properties.Resources.licenseContext;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(16, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(66, 20);
            this.label16.TabIndex = 13;
            this.label16.Text = Properties.Resources.licenseID;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.label5.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(14, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(182, 31);
            this.label5.TabIndex = 22;
            this.label5.Text = Properties.Resources.licenseUpdate;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(15, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 27);
            this.label4.TabIndex = 21;
            this.label4.Text = Properties.Resources.chooseFile;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(15, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 27);
            this.label3.TabIndex = 20;
            this.label3.Text = Properties.Resources.filePath;
            // 
            // textBoxUpdateFile
            // 
            this.textBoxUpdateFile.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxUpdateFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxUpdateFile.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxUpdateFile.ForeColor = System.Drawing.Color.Black;
            this.textBoxUpdateFile.Location = new System.Drawing.Point(114, 124);
            this.textBoxUpdateFile.Size = new System.Drawing.Size(503, 34);
            this.textBoxUpdateFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxUpdateFile.Name = "textBoxUpdateFile";
            this.textBoxUpdateFile.TabIndex = 19;
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Image = Properties.Resources.OpenFile;
            this.button3.Location = new System.Drawing.Point(618, 124);
            this.button3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(39, 34);
            this.button3.TabIndex = 18;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button6.ForeColor = System.Drawing.Color.White;
            this.button6.Location = new System.Drawing.Point(662, 121);
            this.button6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(118, 39);
            this.button6.TabIndex = 17;
            this.button6.Text = Properties.Resources.update;
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Silver;
            this.pictureBox1.Location = new System.Drawing.Point(130, 93);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(650, 1);
            this.pictureBox1.TabIndex = 25;
            this.pictureBox1.TabStop = false;
            // 
            // objectListViewV2CFeatureList
            // 
            this.objectListViewV2CFeatureList.AllColumns.Add(this.olvColumn8);
            this.objectListViewV2CFeatureList.AllColumns.Add(this.olvColumn9);
            this.objectListViewV2CFeatureList.AllColumns.Add(this.olvColumn10);
            this.objectListViewV2CFeatureList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn8,
            this.olvColumn9,
            this.olvColumn10});
            this.objectListViewV2CFeatureList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListViewV2CFeatureList.Location = new System.Drawing.Point(3, 21);
            this.objectListViewV2CFeatureList.Name = "objectListViewV2CFeatureList";
            this.objectListViewV2CFeatureList.Size = new System.Drawing.Size(597, 219);
            this.objectListViewV2CFeatureList.TabIndex = 11;
            this.objectListViewV2CFeatureList.UseCompatibleStateImageBehavior = false;
            this.objectListViewV2CFeatureList.View = System.Windows.Forms.View.Details;
            this.objectListViewV2CFeatureList.SmallImageList = this.imageList1;
            // 
            // olvColumn8
            // 
            this.olvColumn8.AspectName = "Name";
            this.olvColumn8.Text = Properties.Resources.moduleName;
            this.olvColumn8.Width = 313;
            // 
            // olvColumn9
            // 
            this.olvColumn9.AspectName = "StartEndTime";
            this.olvColumn9.Text = Properties.Resources.startEndTime;
            this.olvColumn9.Width = 191;
            // 
            // olvColumn10
            // 
            this.olvColumn10.AspectName = "Capacity";
            this.olvColumn10.Text = Properties.Resources.capacity;
            this.olvColumn10.Width = 82;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 48);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ActiveAndUpdateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.linkLabelOnline);
            this.Controls.Add(this.groupBoxV2CInfo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxUpdateFile);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button6);
            this.Name = "ActiveAndUpdateControl";
            this.Size = new System.Drawing.Size(800, 470);
            this.Load += new System.EventHandler(this.ActiveAndUpdateControl_Load);
            this.groupBoxV2CInfo.ResumeLayout(false);
            this.groupBoxV2CInfo.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewV2CFeatureList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
