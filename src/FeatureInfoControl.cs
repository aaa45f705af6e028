/*
 * Reads the license manager's feature list through AdminAPIWrap, adds features from a local lic9d
 * file, and shows them in a list view grouped by product. FillFeatureList drives each refresh:
 * GetFeatureInfoFromKey builds a new feature list and ProductList, AreEquals compares it with the
 * list shown last, and the result picks a full re-render plus summary update or a refresh of one
 * row. The static fields are shared counters, key dictionaries and lists that the summary text,
 * grouping and report code read. The Set methods must run before InitializeListView and
 * FillFeatureList, which use the stored controls directly. Group task clicks either back up local
 * license files or export a key's update information to a file, and GenetateReport writes a
 * license report with a minimal fallback.
 */
using SafeNet.Sentinel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BrightIdeasSoftware;
using SuperMap.License.Properties;
using Aladdin.HASP;
using System.Net;
using Microsoft.Win32;

namespace SuperMap.License
{
    public partial class FeatureInfoControl : UserControl
    {
        #region 字段
        
        //从硬件Key读取支持的产品膜块情况
        internal static int g_OfficalFeatureCount;//用户单机可发卡产品功能数量（不包括试用Key里的软件膜块）
        /// <summary>
        /// Reset to zero by each successful read in GetFeatureInfoFromKey, like the other counters
        /// here; the summary text prints this value and g_TrialLicDayLift.
        /// </summary>
        internal static int g_TrialLicUseingCount;//试用Key已用次数
        internal static int g_TrialLicUnusableCount;//试用Key不可用Key数量
        internal static int g_TrialLicNotStartCount;//尚未获取到的试用时间点
        internal static int g_TrialLicDayLift;//试用Key的剩余天数

        //硬件Key或者软件或者AdminAPI授权功能类型标示
        internal static Dictionary<string, KeyType> g_dicHaspKeyType;

        //Key与所属公司的字典，Key为硬件Key的硬件信息，值为用户使用此Key时输入的公司名称
        internal static Dictionary<string, string> g_dicHaspKeyUserCompany;

        //Key为NetHasp，值为序列号
        internal static List<string> g_netKeyList;

        //每次读取硬件锁的信息后会刷新，存储本机插入的硬件Key信息
        internal static List<string> g_localHWKeyList;

        //AdminAPI获取的授权产品ID的列表
        internal static List<string> g_productIDList;


        /// <summary>
        /// Stored by SetImageList and read once by InitializeListView as the small image list, so
        /// it must be set before that call.
        /// </summary>
        private ImageList m_imageList;
        /// <summary>
        /// Receives the key-count summary whenever FillFeatureList does a full render.
        /// </summary>
        private RichTextBox m_richTextBox;
        /// <summary>
        /// Made visible only while g_localHWKeyList has entries.
        /// </summary>
        private Button m_button;
        /// <summary>
        /// Shows the error text when AdminGet fails in GetFeatureInfoFromKey.
        /// </summary>
        private ToolStripStatusLabel m_toolstripLabel;
        /// <summary>
        /// Last list given to the view; null before the first render, which makes the first
        /// AreEquals call return false with no differing item and so forces a full render.
        /// </summary>
        private List<LicenseFeature> m_featureList;
        
        #endregion 字段

        /// <summary>
        /// Creates the three shared lists once per process; the two dictionaries are instead
        /// created anew in each GetFeatureInfoFromKey call that gets past the AdminGet status
        /// check.
        /// </summary>
        static FeatureInfoControl()
        {
            g_productIDList = new List<string>();
            g_netKeyList = new List<string>();
            g_localHWKeyList = new List<string>();
        }



        #region 方法

        public FeatureInfoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置用于ListView本地显示产品名称时相关的产品名称图片
        /// </summary>
        /// <param name="imageList"></param>
        public void SetImageList(ImageList imageList)
        {
            this.m_imageList = imageList;
        }

        public void SetRichTextBox(RichTextBox richTextBox)
        {
            this.m_richTextBox = richTextBox;
        }

        public void SetHWButton(Button button)
        {
            this.m_button = button;
        }

        public void SetToolStripLabel(ToolStripStatusLabel toolstripLabel)
        {
            this.m_toolstripLabel = toolstripLabel;
        }

        /// <summary>
        /// Each call reads all features again, then redraws as little as the comparison allows;
        /// nothing changes on screen when the lists match.
        /// </summary>
        public void FillFeatureList()
        {
            List<LicenseFeature> featureList = new List<LicenseFeature>();
            ProductList productList = new ProductList();
            GetFeatureInfoFromKey(featureList, productList);

            LicenseFeature differentFeature = null;
            // AreEquals returns false when either list is null, the counts differ, or an item
            // differs; only in the last case does it set differentFeature, to the item from the
            // old list.
            if (!AreEquals(this.m_featureList, featureList, ref differentFeature))
            {
                // A null differing item means the shape changed (first load or a different count),
                // so the list, groups and summary are all rebuilt.
                if (differentFeature == null)
                {
                    this.m_featureList = featureList;
                    RenderListView(this.m_featureList, productList);
                    // The summary is built inside a delegate passed to Invoke, so it runs on the
                    // thread that owns the control's handle.
                    MethodInvoker renturnUserCountInvoker = () =>
                    {
                        int localHardKeyCount = 0;   //视图控件显示的本地主锁总个数
                        int localSoftKeyCount = 0;   //视图控件显示的本地软锁总个数
                        int localHardMaxKeyCount = 0;   //视图控件显示的本地硬件MAX主锁总个数
                        int localHardNetKeyCount = 0;   //视图控件显示的本地硬件NET主锁总个数
                        // SoftOffical, HardNet and HardMax each add to the total and to their own
                        // counter; any other type, such as SoftTrial, is not counted. Example: one
                        // HardMax and two SoftOffical give total 3, soft 2, Max 1, Net 0.
                        foreach (string hwKeyUserCompany in g_dicHaspKeyType.Keys)
                        {
                            switch (g_dicHaspKeyType[hwKeyUserCompany])
                            {
                                case KeyType.SoftOffical:
                                    localHardKeyCount++;   //视图控件显示的本地主锁总个数
                                    localSoftKeyCount++;
                                    break;
                                case KeyType.HardNet:
                                    localHardKeyCount++;
                                    localHardNetKeyCount++;
                                    break;
                                case KeyType.HardMax:
                                    localHardKeyCount++;
                                    localHardMaxKeyCount++;
                                    break;
                            }

                        }
                        string strKeysInfo = Resources.FeatureInfoDes1 + "        " +
                         Resources.FeatureInfoDes2 + "\n" +
                         Resources.FeatureInfoDes3 + "        " +
                         Resources.FeatureInfoDes4 + "   \n\n" +
                         Resources.FeatureInfoDes5 + "              " +
                         Resources.FeatureInfoDes6 + "          " +
                         Resources.FeatureInfoDes7;
                        // Placeholders {0} to {7} across the resource strings take, in order:
                        // total keys, g_OfficalFeatureCount, trial uses, trial days left, soft
                        // keys, Max plus Net, Max, Net.
                        this.m_richTextBox.Text = string.Format(strKeysInfo, localHardKeyCount, g_OfficalFeatureCount,
                          g_TrialLicUseingCount, g_TrialLicDayLift, localSoftKeyCount, localHardMaxKeyCount + localHardNetKeyCount, localHardMaxKeyCount, localHardNetKeyCount);
                        this.m_button.Visible = FeatureInfoControl.g_localHWKeyList.Count > 0;//主锁存在则允许制作升级包               
                    };
                    this.Invoke(renturnUserCountInvoker);
                }
                else
                {
                    //如果两者不同则说明有的硬件Key信息改变了
                    int index = m_featureList.IndexOf(differentFeature);
                    // The old object stays in the view and m_featureList, is updated from the new
                    // item, and only its row is redrawn; only the first differing item is handled
                    // per call.
                    differentFeature.CopyFrom(featureList[index]);
                    this.listViewFeatureInfos.RefreshObject(differentFeature);
                }
            }
        }

        /// <summary>
        /// Builds one group per product value with optional task text, then loads the features
        /// grouped and sorted by the product column.
        /// </summary>
        private void RenderListView(List<LicenseFeature> featureList, ProductList productList)
        {
            var listTyped = new TypedObjectListView<LicenseFeature>(listViewFeatureInfos);
            // Has ObjectListView generate typed getters for each column's AspectName on
            // LicenseFeature instead of looking the members up by reflection.
            listTyped.GenerateAspectGetters();//这个方法很重要

            // Kept parallel to productList's values: entry i is the task text of group i, or null
            // for no task link.
            List<string> hasKeyUserDescrip = new List<string>();//拟生成显示使用公司的集合

            //循环填充硬件Key信息（包括具体硬件信息，所属公司信息）表格的显示模块
            for (int i = 0; i < productList.GetValueArray().Length; i++)
            {
                string hasKeyIndex = productList.GetValueArray()[i];
                //判断是否是硬件锁的情况
                if (!string.IsNullOrEmpty(hasKeyIndex) && g_dicHaspKeyType.ContainsKey(hasKeyIndex))
                {
                    // Trial keys and keys in g_netKeyList get no task; any other key found in
                    // g_dicHaspKeyType gets the update-package text; value 65400 gets the
                    // clear-license text; anything else gets null.
                    if (g_dicHaspKeyType[hasKeyIndex] == KeyType.SoftTrial || FeatureInfoControl.g_netKeyList.Contains(hasKeyIndex))
                    {
                        hasKeyUserDescrip.Add(null);//试用锁和NET锁均没有使用公司信息
                    }
                    else
                    {
                        hasKeyUserDescrip.Add(Resources.makeUpdateInfo);//普通锁类型的，显示制作升级包按钮，以便于升级包制作
                    }
                }
                else if (!string.IsNullOrEmpty(hasKeyIndex) && hasKeyIndex.Equals("65400"))//如果目标是用户许可
                {
                    hasKeyUserDescrip.Add(Resources.clearLicense);
                }
                else
                {
                    hasKeyUserDescrip.Add(null);
                }
            }

            //设置分组
            this.columnHeader3.MakeEqualGroupies(productList.GetValueArray(), productList.GetNameArray(), productList.GetImageKeys(),
                productList.GetDescriptionArray(), hasKeyUserDescrip.ToArray(), productList.GetValueArray());
            // Grouping stays on this column even though InitializeListView hides it.
            this.listViewFeatureInfos.AlwaysGroupByColumn = this.columnHeader3;
            this.listViewFeatureInfos.SetObjects(featureList);
            // Groups are ordered by product value, descending.
            this.listViewFeatureInfos.Sort(this.columnHeader3, SortOrder.Descending);

            // Each render subscribes again, so the earlier subscription is removed first and a
            // click is handled once.
            this.listViewFeatureInfos.GroupTaskClicked -= new EventHandler<GroupTaskClickedEventArgs>(listViewFeatureInfos_GroupTaskClicked);
            this.listViewFeatureInfos.GroupTaskClicked += new EventHandler<GroupTaskClickedEventArgs>(listViewFeatureInfos_GroupTaskClicked);
        }

        /// <summary>
        /// The group's Tag carries the product value: 65400 selects the local user-license group,
        /// any other value is treated as a key id.
        /// </summary>
        void listViewFeatureInfos_GroupTaskClicked(object sender, GroupTaskClickedEventArgs e)
        {
            string product = e.Group.Tag as string;
            if (product.Equals("65400"))  //若点击的是用户许可集合相关按钮
            {
                //为当前系统中所有用户创建的C盘下SuperMap文件夹目录创建一个Backup目录
                string newPath = Path.Combine(AdminAPIWrap.GetLic7CDirectory(), "Backup");
                // The Backup folder sits inside the license directory and is created only when
                // absent.
                if (!Directory.Exists(newPath))
                {
                    Directory.CreateDirectory(newPath);
                }

                //获取当前目录下所有lic9d文件，并将其移到刚刚创建文件夹的目录
                List<string> strArrFiles = new List<string>();
                // The lic9d files are moved first; GetFeatureInfoFromKey adds the 65400 group only
                // while such files exist, so that group is gone after the next refresh.
                strArrFiles.AddRange(Directory.GetFiles(AdminAPIWrap.GetLic7CDirectory(), "*.lic9d"));
                foreach (string strFile in strArrFiles)
                {
                    FileInfo file = new FileInfo(strFile);
                    DateTime nowTime = DateTime.Now;
                    // The current tick count is prefixed to each name, so a file a.lic9d becomes
                    // <ticks>a.lic9d and repeated backups of the same name do not collide.
                    file.MoveTo(Path.Combine(newPath, nowTime.Ticks + file.Name));
                }

                //获取当前目录下所有lic文件，并将其移到刚刚创建文件夹的目录
                List<string> strLicFiles = new List<string>();
                // Runs after the lic9d move, so those files are already gone from the directory
                // when the lic pattern is listed.
                strLicFiles.AddRange(Directory.GetFiles(AdminAPIWrap.GetLic7CDirectory(), "*.lic"));
                foreach (string strFile in strLicFiles)
                {
                    FileInfo file = new FileInfo(strFile);
                    DateTime nowTime = DateTime.Now;
                    file.MoveTo(Path.Combine(newPath, nowTime.Ticks + file.Name));
                }
            }
            else if (!product.Equals("65400"))      //若不是用户许可，则是硬件Key
            {
                // Asks for confirmation before any key is read; answering No does nothing.
                string message = string.Format(Resources.viewFeatureInfoMessage, product);
                if (MessageBox.Show(this, message, Resources.tip, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    //生成扩展型的查询语句
                    string scope = string.Format("<haspscope><hasp id=\"{0}\" /></haspscope>", product);
                    string format = @"<haspformat format=""updateinfo""/>";  //让其生成扩展型的查询语句的信息c2v文件
                    string v2c = null; //返回参数

                    // Despite its name, v2c receives the update information read from the key,
                    // which is saved below as the c2v file.
                    HaspStatus haspStatus = Hasp.GetInfo(scope, format, Program.VendorCode, ref v2c);
                    // A failed read shows the status appended to the failure text and stops before
                    // any dialog or file write.
                    if (haspStatus != HaspStatus.StatusOk)  //判断读取Key内容的API是否调用失败，失败报错
                    {
                        MessageBox.Show(this, Resources.makefail + haspStatus, Resources.messageInfo,
                         MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = Resources.FilterC2V;
                    // The suggested file name is the key id.
                    saveFileDialog.FileName = product;   //文件名为用户序列号
                    saveFileDialog.AddExtension = true;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)  //保存文件并弹出提示框
                    {
                        File.WriteAllText(saveFileDialog.FileName, v2c, Encoding.UTF8);
                        MessageBox.Show(Resources.makeSuccess);
                    }
                }
            }
        }

        /// <summary>
        /// Fills both caller-supplied collections. When AdminGet fails only the status label
        /// changes: both stay empty, and the counters and dictionaries keep their values from the
        /// previous read.
        /// </summary>
        private void GetFeatureInfoFromKey(List<LicenseFeature> featureList, ProductList productList)
        {
            string message = string.Empty;
            AdminStatus status = AdminAPIWrap.AdminGet(AdminAPIWrap.Scope, AdminAPIWrap.GetAllFeature, ref message);
            if (status != AdminStatus.OK)
            {
                m_toolstripLabel.Text = string.Format(Resources.GetInfoFailed, AdminAPIWrap.GetErrorText(status)); ;
                return;
            }
            XmlDocument xmlDoc = new XmlDocument();
            // Without a resolver, loading does not fetch any external resource the response refers
            // to.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(message);

            //获取返回的内容根节点，根节点中包含Feature节点信息
            XmlNode rootNode = xmlDoc.SelectSingleNode("admin_response");
            XmlNode node = null;

            // Counters are zeroed here on each successful read, before the features are parsed.
            FeatureInfoControl.g_OfficalFeatureCount = 0;//从授权Key总授权功能且明确授权了权限的功能数量
            FeatureInfoControl.g_TrialLicUseingCount = 0;//试用许可已被使用次数
            FeatureInfoControl.g_TrialLicUnusableCount = 0;//不可使用的试用许可个数
            FeatureInfoControl.g_TrialLicNotStartCount = 0;//试用Key未启动次数
            FeatureInfoControl.g_TrialLicDayLift = 0;//试用版的剩余时间

            //授权服务器Key的类型信息
            FeatureInfoControl.g_dicHaspKeyType = new Dictionary<string, KeyType>();

            //硬件Key——使用的公司名称的字典映射
            FeatureInfoControl.g_dicHaspKeyUserCompany = new Dictionary<string, string>();

            //从AdminAPI读取功能模块的授权信息
            for (int index = 0; index < rootNode.ChildNodes.Count; index++)
            {
                node = rootNode.ChildNodes[index];
                // Only feature elements are parsed; FormXml also receives productList, and a null
                // result is skipped.
                if (node.Name == "feature")
                {
                    //根据XML的数据结构依次读取授权的功能信息
                    LicenseFeature feature = LicenseFeature.FormXml(node.OuterXml, productList);
                    if (feature != null)
                    {
                        featureList.Add(feature);
                    }
                }
            }

            // Any exception while reading the local license file is swallowed, leaving the
            // features already read from AdminAPI in the list.
            try
            {
                //读取系统目录下非授权产品许可文件
                if (Directory.Exists(AdminAPIWrap.GetLic7CDirectory()))
                {
                    // The loop stops at the first pattern that finds files.
                    string[] strLicFileArr = { "*.lic9d" };
                    for (int i = 0; i < strLicFileArr.Length; i++)
                    {
                        //获取lic9d文件目录
                        string[] strArrFiles = Directory.GetFiles(AdminAPIWrap.GetLic7CDirectory(), strLicFileArr[i]);

                        //判断是否存在非授权产品许可文件
                        if (strArrFiles.Length > 0)
                        {
                            string strXML = string.Empty;
                            // Only the first file returned is parsed, even when several lic9d
                            // files exist.
                            using (StreamReader reader = new StreamReader(strArrFiles[0]))
                            {
                                strXML = reader.ReadToEnd();
                                reader.Close();
                                reader.Dispose();
                            }
                            //获取lic9d功能模块的授权信息
                            List<LicenseFeature> fea = SuperMap.License.LicenseFeature.FromLic7C(strXML);
                            featureList.AddRange(fea);

                            //如果该目录下有许可文件，生成“用户许可”集合相关信息
                            productList.Add("65400", Resources.SuperMapUserLicense, Resources.liceneseInLocation, 3);
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 供FormMain调用的初始化ListView的设置属性和样式的接口
        /// </summary>
        public void InitializeListView()
        {
            // Called after SetImageList, since the image list is read only here.
            listViewFeatureInfos.View = View.Details;
            listViewFeatureInfos.SmallImageList = this.m_imageList;
            listViewFeatureInfos.EmptyListMsg = Resources.EmptyListMsg;
            listViewFeatureInfos.UseAlternatingBackColors = true;
            listViewFeatureInfos.UseHotItem = true;
            listViewFeatureInfos.UseHyperlinks = true;
            listViewFeatureInfos.UseTranslucentHotItem = true;
            listViewFeatureInfos.ShowFilterMenuOnRightClick = false;
            listViewFeatureInfos.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            listViewFeatureInfos.GroupImageList = groupImageList; //分组图片列表
            // Hidden, but still used for grouping and sorting; RebuildColumns applies the
            // visibility change.
            this.columnHeader3.IsVisible = false;
            listViewFeatureInfos.RebuildColumns();
        }


        /// <summary>
        /// 生成许可报告的文件
        /// </summary>
        public void GenetateReport()
        {
            // Connection failure ends the call before any dialog is shown.
            if (AdminAPIWrap.AdminConnect() != AdminStatus.OK)
            {
                MessageBox.Show(Resources.connectLicenseFail);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The suggested file name is the DNS host name.
            saveFileDialog.FileName = Dns.GetHostName();
            saveFileDialog.Filter = Resources.ReportFilter;
            saveFileDialog.AddExtension = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string message = string.Empty;
                try
                {
                    AdminStatus status = AdminAPIWrap.AdminGet(AdminAPIWrap.Scope, AdminAPIWrap.GetLMData, ref message);
                    // The full report needs both a successful AdminGet and at least one product
                    // id; otherwise the minimal report is written.
                    if (status == AdminStatus.OK && g_productIDList.Count > 0)  //判断AdminAPI是否正常工作且有授权产品ID
                    {
                        //将授权产品ID加入目标字符串，这部分是为了生成产品列表产生的数据
                        g_productIDList.Sort();  //升序排序
                        StringBuilder produce = new StringBuilder();
                        produce.Append(g_productIDList[0]);
                        for (int i = 1; i < g_productIDList.Count; i++)
                        {
                            produce.Append(",");
                            produce.Append(g_productIDList[i]);
                        }
                        // Example: ids "1" and "2" give <products>1,2</products>, inserted with a
                        // newline before each closing admin_response tag.
                        string strPartLicense = string.Format("<products>{0}</products>", produce.ToString());
                        string admin_end = @"</admin_response>";
                        message = message.Replace(admin_end, strPartLicense + Environment.NewLine + admin_end);
                        // The text is encoded with the system default code page, those bytes are
                        // converted as if they were UTF-8 into the default code page, and the
                        // result decoded again before the file write.
                        byte[] data = Encoding.Default.GetBytes(message);
                        byte[] dataUTF8 = Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Default, data, 0, data.Length);
                        message = Encoding.Default.GetString(dataUTF8, 0, dataUTF8.Length);
                        // Swaps the machine name in servername for the DNS host name, the same
                        // name the fallback report and file name use.
                        message = message.Replace("<servername>" + Environment.MachineName + "</servername>", "<servername>" + Dns.GetHostName() + "</servername>");
                    }
                    else//当AdminAPI出错，或许可服务器空的时候走此逻辑。此种情况下是提供一种比较极限的方案
                    {
                        // Fallback report holding only the host name.
                        message = GenetateLic7CReport();
                    }
                    File.WriteAllText(saveFileDialog.FileName, message, Encoding.UTF8);
                    MessageBox.Show(Resources.makeSuccess);
                }
                catch (Exception)
                {
                    // Any exception in the try, including a failed file write, leads to the
                    // minimal report and the same success message; an exception from this second
                    // write is not caught here.
                    message = GenetateLic7CReport();
                    
                    File.WriteAllText(saveFileDialog.FileName, message, Encoding.UTF8);
                    MessageBox.Show(Resources.makeSuccess);
                }
            }
        }

        /// <summary>
        /// 将XML转换成字符串
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public string ConvertXmlToString(XmlDocument xmlDoc)
        {
            // Writes indented XML into memory; XmlTextWriter with a null encoding writes UTF-8,
            // which the reader below decodes.
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, null);
            writer.Formatting = Formatting.Indented;
            xmlDoc.Save(writer);
            StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);
            // Save leaves the stream positioned at its end, so it is rewound before reading;
            // otherwise ReadToEnd returns an empty string.
            stream.Position = 0;
            string xmlString = sr.ReadToEnd();
            sr.Close();
            stream.Close();
            return xmlString;
        }


        /// <summary>
        /// 生成lic7c的报告格式
        /// </summary>
        private string GenetateLic7CReport()
        {
            // Produces
            // <admin_response><license_manager><servername>host</servername></license_manager></admin_response>
            // as indented text; the catch only rethrows, so failures reach GenetateReport.
            try
            {
                string message = string.Empty;
                //创建XMLDoucment文档.
                XmlDocument xmlDoc = new XmlDocument();
                //创建节点
                XmlNode admin_response = xmlDoc.CreateNode(System.Xml.XmlNodeType.Element, "admin_response", "");
                xmlDoc.AppendChild(admin_response);
                
                XmlNode license_manager = xmlDoc.CreateNode(System.Xml.XmlNodeType.Element, "license_manager", "");
                admin_response.AppendChild(license_manager);

                XmlNode servername = xmlDoc.CreateNode(System.Xml.XmlNodeType.Element, "servername", "");
                servername.InnerText = Dns.GetHostName();
                license_manager.AppendChild(servername);

                //将XML转换成字符串
                message = ConvertXmlToString(xmlDoc);
                return message;
            }
            catch (Exception)
            {
                throw;
            }
        }



        /// <summary>
        /// 比较两个FeatureList是否相同
        /// </summary>
        /// <param name="featureListA"></param>
        /// <param name="featureListB"></param>
        /// <param name="differentFeature"></param>
        /// <returns></returns>
        private static bool AreEquals(List<LicenseFeature> featureListA, List<LicenseFeature> featureListB, ref LicenseFeature differentFeature)
        {
            // Example: with 3 items in each list and index 1 differing, differentFeature becomes
            // A[1] and the result is false; with counts 3 and 4 the result is false and
            // differentFeature is left unchanged.
            bool flag = false;
            if (featureListA != null && featureListB != null && featureListA.Count == featureListB.Count)
            {
                flag = true;
                for (int i = 0; i < featureListA.Count; i++)
                {
                    if (!featureListA[i].AreEquals(featureListB[i]))
                    {
                        differentFeature = featureListA[i];
                        flag = false;
                        break;
                    }
                }
            }
            return flag;
        }

        #endregion 方法
    }


    /// <summary>
    /// Keeps four parallel lists in which index i describes one product across every getter; Add
    /// performs no duplicate check.
    /// </summary>
    internal class ProductList
    {
        #region 字段
        private List<string> m_values;
        private List<string> m_Names;
        private List<string> m_Description;
        /// <summary>
        /// Image keys are stored as boxed ints, used as indexes into groupImageList.
        /// </summary>
        private List<object> m_imageKeys;
        #endregion 字段

        #region 方法
        public ProductList()
        {
            m_values = new List<string>();
            m_Names = new List<string>();
            m_Description = new List<string>();
            m_imageKeys = new List<object>();
        }

        public void Add(string value, string name, string des, int imageKey)
        {
            m_values.Add(value);
            m_Names.Add(name);
            m_Description.Add(des);
            m_imageKeys.Add(imageKey);
        }

        /// <summary>
        /// Each getter returns a new array copy, so callers cannot change the stored lists through
        /// it.
        /// </summary>
        public string[] GetValueArray()
        {
            return m_values.ToArray();
        }

        public string[] GetNameArray()
        {
            return m_Names.ToArray();
        }

        public string[] GetDescriptionArray()
        {
            return m_Description.ToArray();
        }

        public object[] GetImageKeys()
        {
            return m_imageKeys.ToArray();
        }
        #endregion 方法
    }
}
