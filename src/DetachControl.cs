/*
 * A WinForms panel that detaches seats of Sentinel HASP network licenses to another machine for a
 * chosen number of days. On load it enables detaching on the local license manager; a caller then
 * fills the product list through LoadDetchableProduct. The target machine's ID data comes either
 * from a file the user picks or from a list of network computers. That list is filled by a
 * background thread draining a queue that NetComputerLoader events feed under a shared lock. A
 * detach calls Hasp.Transfer and saves the returned data to a file the user chooses, then reloads
 * the product list so the seat counts refresh.
 */
namespace SuperMap.License
{
    using Aladdin.HASP;
    using SafeNet.Sentinel;
    using SuperMap.License.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    internal class DetachControl : UserControl
    {
        /// <summary>
        /// Combo indices of products whose free seat count parsed below 1; selecting one of them
        /// disables the detach button.
        /// </summary>
        private List<int> m_emptyDetachList = new List<int>();
        /// <summary>
        /// Product IDs kept in the same order as the product combo items, so a combo index picks
        /// the matching ID.
        /// </summary>
        private List<string> m_productIDList = new List<string>();
        private bool m_showNetPCs = false;
        private bool m_hasLoadNetPCs = false;
        /// <summary>
        /// Queue of discovered computers: NetComputerLoader_ComputerLoaded adds to it and
        /// AddNetPCInvoker takes from it, both under g_lockObject.
        /// </summary>
        private List<NetComputer> m_NetPCList = new List<NetComputer>();
        private Thread m_NETPCAddThread;
        /// <summary>
        /// ID file paths added in the same UI callback as each network combo item, so the two lists
        /// stay index-aligned.
        /// </summary>
        private List<string> m_NetComputerIDFileList = new List<string>();
        private IContainer components;
        private Label label8;
        private ComboBox mc_comboBoxProducts;
        private Label mc_labelTargetInfo;
        private TextBox mc_textBoxIDFile;
        private Button mc_buttonIDFile;
        private GroupBox groupBox1;
        private RadioButton radioButtonForever;
        private Label label9;
        private TextBox textBoxDetachDays;
        private RadioButton radioButtonCustom;
        private RadioButton radioButton365d;
        private RadioButton radioButton90d;
        private RadioButton radioButton30d;
        private RadioButton radioButton7d;
        private Button buttonDetach;
        private Label mc_labelNetComputerCount;
        /// <summary>
        /// Static, so the count shown is shared by every instance of this control in the process.
        /// </summary>
        private static int g_NetComputerCount = 0;
        private static object g_lockObject = new object();
        private Panel panelMsgNoLic;
        private LinkLabel linkLabel4;
        private Label label13;
        private ErrorProvider errorProvider;
        private ComboBox mc_comboBoxNetComputers;
        private LinkLabel linkLabelChange;
        /// <summary>
        /// Product combo index to select again after LoadDetchableProduct repopulates the list
        /// following a detach.
        /// </summary>
        private int m_selectIndex = 0;
        private LinkLabel linkLabelDetachStatus;

        /// <summary>
        /// Subscribes to the static loader event here, so computers found before the network view
        /// is opened are already queued.
        /// </summary>
        public DetachControl()
        {
            this.InitializeComponent();
            this.panelMsgNoLic.Visible = false;
            this.radioButton7d.Checked = true;
            this.mc_comboBoxNetComputers.Visible = false;
            this.mc_labelNetComputerCount.Visible = false;
            NetComputerLoader.ComputerLoaded += new ComputerLoadedEventHandler(this.NetComputerLoader_ComputerLoaded);
        }

        /// <summary>
        /// Runs on its own thread, polling every 200 ms and moving the first queued computer into
        /// the combo through Invoke, because controls may only be changed on the UI thread. It
        /// exits once the control is hidden, or after 49 polls that found the queue empty; that
        /// counter is never reset, so idle polls add up across the whole run.
        /// </summary>
        private void AddNetPCInvoker()
        {
            int num = 0;
            while (true)
            {
                if (!base.Visible)
                {
                    return;
                }
                Thread.Sleep(200);
                if (this.m_NetPCList.Count > 0)
                {
                    bool lockTaken = false;
                    try
                    {
                        Monitor.Enter(g_lockObject, ref lockTaken);
                        NetComputer computer = this.m_NetPCList[0];
                        // Item text is the name, " - ", then a resource label and the IP, or
                        // another label if the IP is empty; buttonDetach_Click later cuts the name
                        // back off at " - ".
                        StringBuilder strBuilder = new StringBuilder();
                        strBuilder.Append(computer.Name);
                        if (!string.IsNullOrEmpty(computer.IP))
                        {
                            strBuilder.Append(" - " + Resources.DetachDes18);
                            strBuilder.Append(computer.IP);
                        }
                        else
                        {
                            strBuilder.Append(" - " + Resources.DetachDes19);
                        }
                        g_NetComputerCount++;
                        base.Invoke(new MethodInvoker(delegate {
                            this.mc_comboBoxNetComputers.Items.Add(strBuilder.ToString());
                            this.m_NetComputerIDFileList.Add(computer.IDFile);
                            this.mc_labelNetComputerCount.Text = string.Format(Resources.DetachDes20, g_NetComputerCount);
                        }));
                        // Removes the entry only after Invoke returns, which waits for the UI
                        // callback to finish.
                        this.m_NetPCList.RemoveAt(0);
                    }
                    finally
                    {
                        if (lockTaken)
                        {
                            Monitor.Exit(g_lockObject);
                        }
                    }
                }
                else if (++num >= 0x31)
                {
                    break;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog {
                Filter = Resources.FilterIDFile
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.mc_textBoxIDFile.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Reads the target's ID data, wraps the selected product ID in a HASP scope, turns the
        /// chosen days into seconds, and asks Hasp.Transfer for the detach data. Only when the
        /// status is OK is the result written to a file.
        /// </summary>
        private void buttonDetach_Click(object sender, EventArgs e)
        {
            string target = null;
            string IDData = string.Empty;
            // In network mode, an out-of-range selection or a missing file leaves IDData empty and
            // the transfer still runs; in file mode the text box path is read directly.
            if (this.m_showNetPCs)
            {
                int selectedIndex = this.mc_comboBoxNetComputers.SelectedIndex;
                if ((selectedIndex >= 0) && ((selectedIndex < this.m_NetComputerIDFileList.Count) && File.Exists(this.m_NetComputerIDFileList[selectedIndex])))
                {
                    IDData = File.ReadAllText(this.m_NetComputerIDFileList[selectedIndex]);
                }
            }
            else
            {
                IDData = File.ReadAllText(this.mc_textBoxIDFile.Text);
            }
            // Index into m_productIDList works because LoadDetchableProduct adds IDs in the same
            // order as the combo items.
            string productID = "<haspscope><product id=\"" + this.m_productIDList[this.mc_comboBoxProducts.SelectedIndex] + "\" /></haspscope>";
            int num2 = 0;
            if (this.radioButton7d.Checked)
            {
                num2 = 7;
            }
            else if (this.radioButton30d.Checked)
            {
                num2 = 30;
            }
            else if (this.radioButton90d.Checked)
            {
                num2 = 90;
            }
            else if (this.radioButton365d.Checked)
            {
                num2 = 0x16d;
            }
            else if (this.radioButtonForever.Checked)
            {
                num2 = 0x270f;
            }
            else if (this.radioButtonCustom.Checked)
            {
                // TryParse sets num2 to 0 when the text is not a number, so the request then
                // carries a duration of 0.
                int.TryParse(this.textBoxDetachDays.Text, out num2);
            }
            // Days to seconds: 7 days gives 7 * 24 * 60 * 60 = 604800; the "forever" value 9999
            // gives 863913600, which still fits in an int.
            int num3 = ((num2 * 0x18) * 60) * 60;
            string from = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><detach><duration>" + num3.ToString() + "</duration></detach>";
            HaspStatus status = Hasp.Transfer(from, productID, Program.VendorCode, IDData, ref target);
            if (status != HaspStatus.StatusOk)
            {
                MessageBox.Show(Resources.DetachDes11 + status.ToString());
            }
            else
            {
                SaveFileDialog dialog2 = new SaveFileDialog();
                if (this.m_showNetPCs)
                {
                    string str2 = this.mc_comboBoxNetComputers.SelectedItem as string;
                    // Default file name is the computer name, taken from the item text before the
                    // " - " that AddNetPCInvoker always adds.
                    dialog2.FileName = str2.Substring(0, str2.IndexOf(" - ")).Trim();
                }
                else
                {
                    dialog2.FileName = Path.GetFileNameWithoutExtension(this.mc_textBoxIDFile.Text);
                }
                dialog2.Filter = Resources.FilterH2R;
                dialog2.AddExtension = true;
                if (dialog2.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(dialog2.FileName, target, Encoding.UTF8);
                    MessageBox.Show(Resources.DetachDes12);
                    // Remembers the product selection before reloading, because
                    // LoadDetchableProduct restores m_selectIndex.
                    this.m_selectIndex = this.mc_comboBoxProducts.SelectedIndex;
                    this.LoadDetchableProduct();
                }
                else
                {
                    MessageBox.Show(Resources.DetachDes13);
                }
            }
        }

        /// <summary>
        /// Marks products with no free seats and disables detaching while one is selected; any
        /// other selection clears the mark and enables the button.
        /// </summary>
        private void comboBoxProducts_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.errorProvider.Clear();
            if (this.m_emptyDetachList.Contains(this.mc_comboBoxProducts.SelectedIndex))
            {
                this.errorProvider.SetError(this.mc_comboBoxProducts, Resources.DetachDes10);
                Toolkit.SetButtonEnable(this.buttonDetach, false);
            }
            else
            {
                Toolkit.SetButtonEnable(this.buttonDetach, true);
            }
        }

        /// <summary>
        /// If the license manager rejects the detach configuration, the detach controls are hidden
        /// and only the message panel is shown.
        /// </summary>
        private void DetachControl_Load(object sender, EventArgs e)
        {
            if (!this.SetDetachConfig())
            {
                this.panelMsgNoLic.Visible = true;
                this.SetDetchControlsVisible(false);
            }
            // For cultures other than zh-CN, moves the label 25 pixels to the left of the target
            // label's left edge, level with the product combo.
            if (Program.G_currentCulture != "zh-CN")
            {
                this.label8.Location = new Point(this.mc_labelTargetInfo.Left - 0x19, this.mc_comboBoxProducts.Top);
            }
        }

        /// <summary>
        /// Aborts the polling thread, if one was started, before the designer components are
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                if (this.m_NETPCAddThread != null)
                {
                    this.m_NETPCAddThread.Abort();
                }
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates and places the controls and wires the combo, button, link and
        /// Load handlers that the rest of the class relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label8 = new Label();
            this.mc_comboBoxProducts = new ComboBox();
            this.mc_labelTargetInfo = new Label();
            this.mc_textBoxIDFile = new TextBox();
            this.mc_buttonIDFile = new Button();
            this.groupBox1 = new GroupBox();
            this.radioButtonForever = new RadioButton();
            this.label9 = new Label();
            this.textBoxDetachDays = new TextBox();
            this.radioButtonCustom = new RadioButton();
            this.radioButton365d = new RadioButton();
            this.radioButton90d = new RadioButton();
            this.radioButton30d = new RadioButton();
            this.radioButton7d = new RadioButton();
            this.buttonDetach = new Button();
            this.mc_labelNetComputerCount = new Label();
            this.panelMsgNoLic = new Panel();
            this.linkLabel4 = new LinkLabel();
            this.label13 = new Label();
            this.errorProvider = new ErrorProvider(this.components);
            this.linkLabelChange = new LinkLabel();
            this.mc_comboBoxNetComputers = new ComboBox();
            this.linkLabelDetachStatus = new LinkLabel();
            this.groupBox1.SuspendLayout();
            this.panelMsgNoLic.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            base.SuspendLayout();
            this.label8.AutoSize = true;
            this.label8.Font = new Font(Resources.fontMicro, 14f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label8.Location = new Point(0x49, 0x2f);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x6b, 0x19);
            this.label8.TabIndex = 0x11;
            this.label8.Text = Resources.DetachDes1;
            this.mc_comboBoxProducts.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.mc_comboBoxProducts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mc_comboBoxProducts.FlatStyle = FlatStyle.Flat;
            this.mc_comboBoxProducts.Font = new Font(Resources.fontMicro, 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.mc_comboBoxProducts.FormattingEnabled = true;
            this.mc_comboBoxProducts.Location = new Point(0xba, 0x2d);
            this.mc_comboBoxProducts.Margin = new Padding(3, 2, 3, 2);
            this.mc_comboBoxProducts.Name = "mc_comboBoxProducts";
            this.mc_comboBoxProducts.Size = new Size(0x200, 0x21);
            this.mc_comboBoxProducts.TabIndex = 0x10;
            this.mc_comboBoxProducts.SelectedIndexChanged += new EventHandler(this.comboBoxProducts_SelectedIndexChanged);
            this.mc_labelTargetInfo.AutoSize = true;
            this.mc_labelTargetInfo.Font = new Font(Resources.fontMicro, 14f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.mc_labelTargetInfo.Location = new Point(30, 0x75);
            this.mc_labelTargetInfo.Name = "mc_labelTargetInfo";
            this.mc_labelTargetInfo.Size = new Size(0x91, 0x19);
            this.mc_labelTargetInfo.TabIndex = 20;
            this.mc_labelTargetInfo.Text = Resources.DetachDes2;
            this.mc_textBoxIDFile.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.mc_textBoxIDFile.Font = new Font(Resources.fontMicro, 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.mc_textBoxIDFile.Location = new Point(0xba, 0x72);
            this.mc_textBoxIDFile.Margin = new Padding(3, 2, 3, 2);
            this.mc_textBoxIDFile.Name = "mc_textBoxIDFile";
            this.mc_textBoxIDFile.Size = new Size(0x228, 0x21);
            this.mc_textBoxIDFile.TabIndex = 0x13;
            this.mc_buttonIDFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mc_buttonIDFile.FlatStyle = FlatStyle.Flat;
            this.mc_buttonIDFile.Image = Resources.OpenFile;
            this.mc_buttonIDFile.Location = new Point(0x2e4, 0x72);
            this.mc_buttonIDFile.Margin = new Padding(3, 2, 3, 2);
            this.mc_buttonIDFile.Name = "mc_buttonIDFile";
            this.mc_buttonIDFile.Size = new Size(0x21, 0x21);
            this.mc_buttonIDFile.TabIndex = 0x12;
            this.mc_buttonIDFile.UseVisualStyleBackColor = true;
            this.mc_buttonIDFile.Click += new EventHandler(this.button1_Click);
            this.groupBox1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.radioButtonForever);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBoxDetachDays);
            this.groupBox1.Controls.Add(this.radioButtonCustom);
            this.groupBox1.Controls.Add(this.radioButton365d);
            this.groupBox1.Controls.Add(this.radioButton90d);
            this.groupBox1.Controls.Add(this.radioButton30d);
            this.groupBox1.Controls.Add(this.radioButton7d);
            this.groupBox1.Font = new Font(Resources.fontMicro, 14f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.groupBox1.Location = new Point(0x1b, 0xc1);
            this.groupBox1.Margin = new Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 2, 3, 2);
            this.groupBox1.Size = new Size(0x2ea, 0x43);
            this.groupBox1.TabIndex = 0x18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = Resources.DetachDes3;
            this.radioButtonForever.AutoSize = true;
            this.radioButtonForever.FlatStyle = FlatStyle.Flat;
            this.radioButtonForever.Location = new Point(0x1a9, 0x1d);
            this.radioButtonForever.Margin = new Padding(3, 2, 3, 2);
            this.radioButtonForever.Name = "radioButtonForever";
            this.radioButtonForever.Size = new Size(0x43, 0x1d);
            this.radioButtonForever.TabIndex = 7;
            this.radioButtonForever.TabStop = true;
            this.radioButtonForever.Text = Resources.Forever;
            this.radioButtonForever.UseVisualStyleBackColor = true;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x29c, 0x1b);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x1f, 0x19);
            this.label9.TabIndex = 6;
            this.label9.Text = Resources.day;
            this.textBoxDetachDays.Font = new Font(Resources.fontMicro, 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.textBoxDetachDays.Location = new Point(0x269, 0x18);
            this.textBoxDetachDays.Margin = new Padding(3, 2, 3, 2);
            this.textBoxDetachDays.Name = "textBoxDetachDays";
            this.textBoxDetachDays.Size = new Size(0x31, 0x21);
            this.textBoxDetachDays.TabIndex = 5;
            this.radioButtonCustom.AutoSize = true;
            this.radioButtonCustom.FlatStyle = FlatStyle.Flat;
            this.radioButtonCustom.Location = new Point(0x20d, 0x1d);
            this.radioButtonCustom.Margin = new Padding(3, 2, 3, 2);
            this.radioButtonCustom.Name = "radioButtonCustom";
            this.radioButtonCustom.Size = new Size(0x56, 0x1d);
            this.radioButtonCustom.TabIndex = 4;
            this.radioButtonCustom.TabStop = true;
            this.radioButtonCustom.Text = Resources.DetachDes4;
            this.radioButtonCustom.UseVisualStyleBackColor = true;
            this.radioButton365d.AutoSize = true;
            this.radioButton365d.FlatStyle = FlatStyle.Flat;
            this.radioButton365d.Location = new Point(0x138, 0x1d);
            this.radioButton365d.Margin = new Padding(3, 2, 3, 2);
            this.radioButton365d.Name = "radioButton365d";
            this.radioButton365d.Size = new Size(0x51, 0x1d);
            this.radioButton365d.TabIndex = 3;
            this.radioButton365d.TabStop = true;
            this.radioButton365d.Text = "365" + Resources.day;
            this.radioButton365d.UseVisualStyleBackColor = true;
            this.radioButton90d.AutoSize = true;
            this.radioButton90d.FlatStyle = FlatStyle.Flat;
            this.radioButton90d.Location = new Point(0xd2, 0x1d);
            this.radioButton90d.Margin = new Padding(3, 2, 3, 2);
            this.radioButton90d.Name = "radioButton90d";
            this.radioButton90d.Size = new Size(0x46, 0x1d);
            this.radioButton90d.TabIndex = 2;
            this.radioButton90d.TabStop = true;
            this.radioButton90d.Text = "90" + Resources.day;
            this.radioButton90d.UseVisualStyleBackColor = true;
            this.radioButton30d.AutoSize = true;
            this.radioButton30d.FlatStyle = FlatStyle.Flat;
            this.radioButton30d.Location = new Point(0x6a, 0x1d);
            this.radioButton30d.Margin = new Padding(3, 2, 3, 2);
            this.radioButton30d.Name = "radioButton30d";
            this.radioButton30d.Size = new Size(0x46, 0x1d);
            this.radioButton30d.TabIndex = 1;
            this.radioButton30d.TabStop = true;
            this.radioButton30d.Text = "30" + Resources.day;
            this.radioButton30d.UseVisualStyleBackColor = true;
            this.radioButton7d.AutoSize = true;
            this.radioButton7d.FlatStyle = FlatStyle.Flat;
            this.radioButton7d.Location = new Point(13, 0x1d);
            this.radioButton7d.Margin = new Padding(3, 2, 3, 2);
            this.radioButton7d.Name = "radioButton7d";
            this.radioButton7d.Size = new Size(0x3b, 0x1d);
            this.radioButton7d.TabIndex = 0;
            this.radioButton7d.TabStop = true;
            this.radioButton7d.Text = "7" + Resources.day;
            this.radioButton7d.UseVisualStyleBackColor = true;
            this.buttonDetach.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonDetach.BackColor = Color.FromArgb(0x1b, 0xa1, 0xe2);
            this.buttonDetach.FlatStyle = FlatStyle.Flat;
            this.buttonDetach.Font = new Font(Resources.fontMicro, 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.buttonDetach.ForeColor = Color.White;
            this.buttonDetach.Location = new Point(0x28d, 0x13f);
            this.buttonDetach.Margin = new Padding(3, 2, 3, 2);
            this.buttonDetach.Name = "buttonDetach";
            this.buttonDetach.Size = new Size(120, 60);
            this.buttonDetach.TabIndex = 0x19;
            this.buttonDetach.Text = Resources.DetachDes5;
            this.buttonDetach.UseVisualStyleBackColor = false;
            this.buttonDetach.Click += new EventHandler(this.buttonDetach_Click);
            this.mc_labelNetComputerCount.AutoSize = true;
            this.mc_labelNetComputerCount.Font = new Font(Resources.fontMicro, 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.mc_labelNetComputerCount.Location = new Point(0x1be, 0x10c);
            this.mc_labelNetComputerCount.Name = "mc_labelNetComputerCount";
            this.mc_labelNetComputerCount.Size = new Size(0x1b, 20);
            this.mc_labelNetComputerCount.TabIndex = 0x1a;
            this.mc_labelNetComputerCount.Text = "___";
            this.panelMsgNoLic.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.panelMsgNoLic.Controls.Add(this.linkLabel4);
            this.panelMsgNoLic.Controls.Add(this.label13);
            this.panelMsgNoLic.Location = new Point(0x101, 0x97);
            this.panelMsgNoLic.Margin = new Padding(3, 2, 3, 2);
            this.panelMsgNoLic.Name = "panelMsgNoLic";
            this.panelMsgNoLic.Size = new Size(0x144, 0x2f);
            this.panelMsgNoLic.TabIndex = 0x1b;
            this.panelMsgNoLic.Visible = false;
            this.linkLabel4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.LinkColor = Color.FromArgb(0x1b, 0xa1, 0xe2);
            this.linkLabel4.Location = new Point(0x10c, 0x16);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new Size(0x35, 12);
            this.linkLabel4.TabIndex = 9;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "为什么？";
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.FromArgb(240, 150, 9);
            this.label13.Font = new Font(Resources.fontMicro, 20f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label13.ForeColor = Color.White;
            this.label13.Location = new Point(4, 6);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x102, 0x23);
            this.label13.TabIndex = 8;
            this.label13.Text = Resources.DetachDes6;
            this.errorProvider.ContainerControl = this;
            this.linkLabelChange.AutoSize = true;
            this.linkLabelChange.Font = new Font(Resources.fontMicro, 11f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.linkLabelChange.LinkColor = Color.FromArgb(0x1b, 0xa1, 0xe2);
            this.linkLabelChange.Location = new Point(0xb6, 0x97);
            this.linkLabelChange.Name = "linkLabelChange";
            this.linkLabelChange.Size = new Size(0x9f, 20);
            this.linkLabelChange.TabIndex = 0x1c;
            this.linkLabelChange.TabStop = true;
            this.linkLabelChange.Text = Resources.DetachDes7;
            this.linkLabelChange.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelChange_LinkClicked);
            this.mc_comboBoxNetComputers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mc_comboBoxNetComputers.FlatStyle = FlatStyle.Flat;
            this.mc_comboBoxNetComputers.Font = new Font(Resources.fontMicro, 14f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.mc_comboBoxNetComputers.FormattingEnabled = true;
            this.mc_comboBoxNetComputers.Location = new Point(0xc5, 0x109);
            this.mc_comboBoxNetComputers.Name = "mc_comboBoxNetComputers";
            this.mc_comboBoxNetComputers.Size = new Size(0xf3, 0x21);
            this.mc_comboBoxNetComputers.TabIndex = 0x1d;
            this.linkLabelDetachStatus.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.linkLabelDetachStatus.AutoSize = true;
            this.linkLabelDetachStatus.Font = new Font(Resources.fontMicro, 11f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.linkLabelDetachStatus.LinkColor = Color.FromArgb(0x1b, 0xa1, 0xe2);
            this.linkLabelDetachStatus.Location = new Point(0x2c0, 0x34);
            this.linkLabelDetachStatus.Name = "linkLabelDetachStatus";
            this.linkLabelDetachStatus.Size = new Size(0x45, 20);
            this.linkLabelDetachStatus.TabIndex = 30;
            this.linkLabelDetachStatus.TabStop = true;
            this.linkLabelDetachStatus.Text = Resources.DetachDes8;
            this.linkLabelDetachStatus.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelDetachStatus_LinkClicked);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            base.Controls.Add(this.linkLabelDetachStatus);
            base.Controls.Add(this.mc_comboBoxNetComputers);
            base.Controls.Add(this.linkLabelChange);
            base.Controls.Add(this.panelMsgNoLic);
            base.Controls.Add(this.mc_labelNetComputerCount);
            base.Controls.Add(this.buttonDetach);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.mc_labelTargetInfo);
            base.Controls.Add(this.mc_textBoxIDFile);
            base.Controls.Add(this.mc_buttonIDFile);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.mc_comboBoxProducts);
            base.Name = "DetachControl";
            base.Size = new Size(800, 0x1a1);
            base.Load += new EventHandler(this.DetachControl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelMsgNoLic.ResumeLayout(false);
            this.panelMsgNoLic.PerformLayout();
            ((ISupportInitialize)this.errorProvider).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Switches between the ID-file input and the network computer combo. The shown control is
        /// placed on the target label's row, aligned with the product combo. The first switch to
        /// network mode starts loading computers.
        /// </summary>
        private void linkLabelChange_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.m_showNetPCs = !this.m_showNetPCs;
            if (this.m_showNetPCs)
            {
                this.mc_textBoxIDFile.Visible = false;
                this.mc_buttonIDFile.Visible = false;
                this.mc_comboBoxNetComputers.Size = new Size(this.mc_comboBoxProducts.Width, this.mc_comboBoxProducts.Height);
                this.mc_comboBoxNetComputers.Visible = true;
                this.mc_labelNetComputerCount.Visible = true;
                this.mc_comboBoxNetComputers.Location = new Point(this.mc_comboBoxProducts.Left, this.mc_labelTargetInfo.Top);
                this.mc_labelNetComputerCount.Location = new Point(this.mc_comboBoxProducts.Right + 5, this.mc_labelTargetInfo.Top);
                this.linkLabelChange.Text = Resources.DetachDes14;
                this.LoadNetComputers();
            }
            else
            {
                this.mc_comboBoxNetComputers.Visible = false;
                this.mc_labelNetComputerCount.Visible = false;
                this.mc_textBoxIDFile.Visible = true;
                this.mc_buttonIDFile.Visible = true;
                this.mc_textBoxIDFile.Location = new Point(this.mc_comboBoxProducts.Left, this.mc_labelTargetInfo.Top);
                this.mc_buttonIDFile.Location = new Point(this.mc_textBoxIDFile.Right + 5, this.mc_labelTargetInfo.Top);
                this.linkLabelChange.Text = Resources.DetachDes15;
            }
        }

        private void linkLabelDetachStatus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the combo text and the ID at the same index, relying on the two lists staying
            // aligned.
            this.ShowDetachedInfo((string) this.mc_comboBoxProducts.SelectedItem, this.m_productIDList[this.mc_comboBoxProducts.SelectedIndex]);
        }

        /// <summary>
        /// Runs its body once per control instance, guarded by m_hasLoadNetPCs, and starts the
        /// polling thread whatever status the loader reports.
        /// </summary>
        private void LoadNetComputers()
        {
            if (!this.m_hasLoadNetPCs)
            {
                LoadStatus loadStatus = NetComputerLoader.LoadStatus;
                if (loadStatus == LoadStatus.NotStarted)
                {
                    loadStatus = NetComputerLoader.LoadNetComputers();
                }
                else if (((loadStatus == LoadStatus.Loading) && NetComputerLoader.IsLoadFinished()) && (this.m_NetPCList.Count < 1))
                {
                    this.m_NetPCList.AddRange(NetComputerLoader.NetPCList.ToArray());
                }
                if (loadStatus == LoadStatus.LMIDDirNotExists)
                {
                    this.errorProvider.SetError(this.mc_comboBoxNetComputers, Resources.DetachDes16);
                }
                else if (loadStatus == LoadStatus.NoIDFiles)
                {
                    this.errorProvider.SetError(this.mc_comboBoxNetComputers, Resources.DetachDes17);
                }
                this.m_NETPCAddThread = new Thread(new ThreadStart(this.AddNetPCInvoker));
                this.m_NETPCAddThread.Start();
                this.m_hasLoadNetPCs = true;
            }
        }

        /// <summary>
        /// Adds under the same lock the polling thread holds while it reads and removes queue
        /// entries.
        /// </summary>
        private void NetComputerLoader_ComputerLoaded(ComputerLoadedEventArgs args)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(g_lockObject, ref lockTaken);
                this.m_NetPCList.Add(args.NetComputer);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(g_lockObject);
                }
            }
        }

        /// <summary>
        /// Queries the license manager for all detach information and lists each product marked
        /// detachable ("1") with a non-empty maxseats. Each listed product's ID is recorded at the
        /// same position as its combo item. Returns false and leaves the combo as it was when none
        /// qualify.
        /// </summary>
        public bool LoadDetchableProduct()
        {
            List<string> collection = new List<string>();
            string response = string.Empty;
            AdminStatus status = AdminAPIWrap.AdminGet(AdminAPIWrap.Scope, AdminAPIWrap.GetAllDetachInfo, ref response);
            if (status == AdminStatus.OK)
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.LoadXml(response);
                XmlNodeList list2 = document.DocumentElement.SelectNodes("product");
                XmlNode node = null;
                XmlNode node2 = null;
                string str2 = string.Empty;
                string format = Resources.DetachDes9;
                // Counts only accepted products, so the indices stored in m_emptyDetachList match
                // combo positions rather than XML positions.
                int index = 0;
                for (int item = 0; item < list2.Count; item++)
                {
                    node = list2.Item(item);
                    node2 = node.SelectSingleNode("detachable");
                    str2 = node2.InnerText;
                    if (str2 == "1")
                    {
                        node2 = node.SelectSingleNode("maxseats");
                        string str3 = node2.InnerText;
                        if (!string.IsNullOrEmpty(str3))
                        {
                            node2 = node.SelectSingleNode("productname");
                            string str4 = node2.InnerText;
                            node2 = node.SelectSingleNode("productid");
                            this.m_productIDList.Add(node2.InnerText.Trim());
                            node2 = node.SelectSingleNode("seatsfree");
                            string s = node2.InnerText;
                            int result = -1;
                            // A non-numeric seatsfree is not treated as empty; only a parsed value
                            // of 0 or less disables the product.
                            if (int.TryParse(s, out result) && (result < 1))
                            {
                                this.m_emptyDetachList.Add(index);
                            }
                            node2 = node.SelectSingleNode("detachedcount");
                            string str6 = node2.InnerText;
                            // Format arguments, in order: max seats, detached count, free seats,
                            // product name.
                            collection.Add(string.Format(format, str3, str6, s, str4));
                            index++;
                        }
                    }
                }
            }
            if (collection.Count > 0)
            {
                this.mc_comboBoxProducts.DataSource = collection;
                // Setting SelectedIndex raises comboBoxProducts_SelectedIndexChanged, which
                // enables or disables the detach button for that product.
                this.mc_comboBoxProducts.SelectedIndex = this.m_selectIndex;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends a configuration that enables detaching with a 9998-day maximum and no reserved
        /// seats; the result is true only when the admin call reports OK.
        /// </summary>
        private bool SetDetachConfig()
        {
            string xmlString = "<config>  <enabledetach>1</enabledetach>   <detachmaxdays>9998</detachmaxdays>   <reservedseats>0</reservedseats>   <reservedpercent>0</reservedpercent>  <writeconfig /></config>";
            return (AdminAPIWrap.AdminSet(xmlString) == AdminStatus.OK);
        }

        /// <summary>
        /// Leaves the network combo and count label unchanged; those are toggled separately by
        /// linkLabelChange_LinkClicked.
        /// </summary>
        private void SetDetchControlsVisible(bool visible)
        {
            this.buttonDetach.Visible = visible;
            this.mc_buttonIDFile.Visible = visible;
            this.groupBox1.Visible = visible;
            this.mc_textBoxIDFile.Visible = visible;
            this.mc_labelTargetInfo.Visible = visible;
            this.label8.Visible = visible;
            this.mc_comboBoxProducts.Visible = visible;
            this.linkLabelChange.Visible = visible;
            this.linkLabelDetachStatus.Visible = visible;
        }

        /// <summary>
        /// Lists each detached entry for one product: the host name, then the length, start and end
        /// of the detach. Times are seconds counted from Toolkit.Hasp_Start_Time. If the query
        /// fails, nothing is shown.
        /// </summary>
        private void ShowDetachedInfo(string productInfo, string productID)
        {
            string target = string.Empty;
            string from = string.Format("<haspscope><product id=\"{0}\" /></haspscope>", productID);
            AdminStatus status = AdminAPIWrap.AdminGet(from, AdminAPIWrap.GetAllDetached, ref target);
            if (status == AdminStatus.OK)
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.LoadXml(target);
                XmlNodeList list = document.DocumentElement.SelectNodes("detached");
                XmlNode node = null;
                XmlNode node2 = null;
                string str2 = string.Empty;
                StringBuilder builder = new StringBuilder();
                builder.AppendLine(productInfo);
                builder.AppendLine();
                for (int i = 0; i < list.Count; i++)
                {
                    node = list.Item(i);
                    node2 = node.SelectSingleNode("hostname");
                    str2 = node2.InnerText;
                    builder.Append(Resources.DetachDes21);
                    builder.AppendLine(str2);
                    ulong result = 0L;
                    node2 = node.SelectSingleNode("detachtime");
                    str2 = node2.InnerText;
                    // Dates are shown only when both detachtime and expiration parse as non-zero;
                    // otherwise the entry shows just its host name.
                    if (ulong.TryParse(str2, out result) && (result != 0L))
                    {
                        DateTime time = Toolkit.Hasp_Start_Time.AddSeconds((double) result);
                        result = 0L;
                        node2 = node.SelectSingleNode("expiration");
                        str2 = node2.InnerText;
                        if (ulong.TryParse(str2, out result) && (result != 0L))
                        {
                            DateTime expirationTime = Toolkit.Hasp_Start_Time.AddSeconds((double) result);
                            TimeSpan span = (TimeSpan) (expirationTime - time);
                            builder.Append(Resources.DetachDes22);
                            // Span in days, rounded: detachtime 1000 and expiration 605800 differ
                            // by 604800 seconds, which shows as 7.
                            builder.Append(Math.Round(span.TotalDays));
                            builder.AppendLine(" " + Resources.day);
                            builder.Append(Resources.DetachDes23);
                            builder.Append(time.ToShortDateString());
                            builder.Append(" ");
                            builder.AppendLine(time.ToShortTimeString());
                            builder.Append(Resources.DetachDes24);
                            builder.Append(expirationTime.ToShortDateString());
                            builder.Append(" ");
                            builder.AppendLine(expirationTime.ToShortTimeString());
                            builder.AppendLine();
                        }
                    }
                }
                new DetachedInfoForm().Show(base.ParentForm, builder.ToString());
            }
        }
    }
}
