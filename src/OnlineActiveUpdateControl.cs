/*
 * Lets the user type or paste a five-part serial number and checks it against the online
 * activation server. The license details it returns are shown in an embedded AuthorizeInfoControl,
 * and on OK an activation update is requested and handed to HaspAPI. Both network steps run on new
 * background threads and use Invoke to get back to the UI thread. The screen moves between the
 * input state (ResetUI), a waiting state (label and spinner), and the child control showing
 * license info or the final result. The child control's OK, Cancel and Return events drive these
 * moves.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.NetworkInformation;

namespace SuperMap.License
{
    internal class OnlineActiveUpdateControl : UserControl
    {
        #region Constructor
        /// <summary>
        /// ResetUI runs after InitializeComponent so the controls exist, and it forces the input
        /// state whatever the designer set.
        /// </summary>
        public OnlineActiveUpdateControl()
        {
            InitializeComponent();
            ResetUI();

            mc_authorizeInfoControl.OKClicked += new EventHandler(mc_authorizeInfoControl_OKClicked);
            mc_authorizeInfoControl.CancelClicked += new EventHandler(mc_authorizeInfoControl_CancelClicked);
            mc_authorizeInfoControl.ReturnClicked += new EventHandler(mc_authorizeInfoControl_ReturnClicked);
        }

        /// <summary>
        /// The input state is restored before Toolkit is asked to switch to the license info tab.
        /// </summary>
        private void mc_authorizeInfoControl_ReturnClicked(object sender, EventArgs e)
        {
            ResetUI();
            Toolkit.FireShowLicenseInfoTab();
        }

        /// <summary>
        /// Input state: serial boxes, Update button and offline link are shown, and the label,
        /// spinner and child control are hidden. Failed verification, Cancel and Return all come
        /// back here.
        /// </summary>
        private void ResetUI()
        {
            mc_authorizeInfoControl.Visible = false;
            labelInfo.Visible = false;
            pictureBoxProcess.Visible = false;
            buttonUpdate.Visible = true;
            panelSerialCode.Visible = true;
            linkLabelOffline.Visible = true;
        }
        #endregion

        #region Events

        /// <summary>
        /// Forwards the click with the link label as sender and null event args, so handlers must
        /// not read e.
        /// </summary>
        private void linkLabelOffline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OffLineLinkClicked != null)
            {
                OffLineLinkClicked(sender, null);
            }
        }

        public event EventHandler OffLineLinkClicked;

        #endregion

        #region Static Server Check

        /// <summary>
        /// Sends a query with an empty serial and returns true only when the reply is exactly
        /// "1006"; any other reply, null included, gives false.
        /// </summary>
        public static Boolean CheckServerIsOnline()
        {
            NameValueCollection query = WebServerRequest.CreateSerialNumQuery(string.Empty);
            string strResult = WebServerRequest.PostToActiveServer(query);

            return strResult == "1006";
        }

        #endregion

        #region SerialCode

        public bool IsSerialCode1Actived()
        {
            return textBoxSerialCode1.ContainsFocus;
        }

        /// <summary>
        /// Needs at least five parts: the first five are trimmed into the boxes in order and extra
        /// parts are ignored. With four or fewer, nothing changes and it returns false. Each
        /// assignment fires that box's TextChanged, so "ABCD1234 " becomes "ABCD1234", reaches the
        /// limit of 8 and moves focus to box 2.
        /// </summary>
        public bool SendSerialCode(string[] serialCode)
        {
            if (serialCode.Length > 4)
            {
                textBoxSerialCode1.Text = serialCode[0].Trim();
                textBoxSerialCode2.Text = serialCode[1].Trim();
                textBoxSerialCode3.Text = serialCode[2].Trim();
                textBoxSerialCode4.Text = serialCode[3].Trim();
                textBoxSerialCode5.Text = serialCode[4].Trim();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Only Ctrl+V in the first box is intercepted. When the clipboard splits into five or more
        /// parts, the normal paste is suppressed; otherwise it goes ahead into box 1.
        /// </summary>
        private void textBoxSerialCode1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                string text = Clipboard.GetText();
                string[] SerialCodes = text.Split('-');
                if (SendSerialCode(SerialCodes))
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// At limit characters, keeps the first limit and moves focus to next with its text
        /// selected, so new typing replaces it. Setting Text raises TextChanged again, but the
        /// length then equals limit and nothing more changes. Pasting "ABCDE" into a 4-character
        /// box leaves "ABCD" and drops the "E". A null next only truncates.
        /// </summary>
        private void LimitTextInput(TextBox input, TextBox next, int limit)
        {
            if (input.TextLength >= limit)
            {
                input.Text = input.Text.Substring(0, limit);
                if (next != null)
                {
                    next.Focus();
                    next.SelectAll();
                }
            }
        }

        /// <summary>
        /// Limits 8, 4, 4, 4 and 12 give 32 characters, or 36 with the hyphens GetInputSerialCode
        /// adds.
        /// </summary>
        private void textBoxSerialCode1_TextChanged(object sender, EventArgs e)
        {
            LimitTextInput(textBoxSerialCode1, textBoxSerialCode2, 8);
        }

        private void textBoxSerialCode2_TextChanged(object sender, EventArgs e)
        {
            LimitTextInput(textBoxSerialCode2, textBoxSerialCode3, 4);
        }

        private void textBoxSerialCode3_TextChanged(object sender, EventArgs e)
        {
            LimitTextInput(textBoxSerialCode3, textBoxSerialCode4, 4);
        }

        private void textBoxSerialCode4_TextChanged(object sender, EventArgs e)
        {
            LimitTextInput(textBoxSerialCode4, textBoxSerialCode5, 4);
        }

        private void textBoxSerialCode5_TextChanged(object sender, EventArgs e)
        {
            LimitTextInput(textBoxSerialCode5, null, 12);
        }

        #endregion

        #region Update

        /// <summary>
        /// Only emptiness is checked, not length. The inputs are hidden before the thread starts so
        /// they can't be edited or clicked again during the request.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (IsSerialCodeAnyIsEmpty())
            {
                return;
            }

            labelInfo.Visible = true;
            pictureBoxProcess.Visible = true;
            buttonUpdate.Visible = false;
            panelSerialCode.Visible = false;
            linkLabelOffline.Visible = false;
            labelInfo.Text = "连接到服务器，正在验证序列号。。。";

            m_verifyThread = new Thread(new ThreadStart(VerifySerialCodeThreadCall));
            m_verifyThread.Start();
        }

        /// <summary>
        /// Needs a JSON object with more than one property whose "Result" array's first element
        /// becomes the license info. A reply with fewer properties, or any exception from the
        /// request, parsing, casts or an empty array, leaves linfo null. Invoke is needed because
        /// WinForms controls belong to the thread that created them.
        /// </summary>
        private void VerifySerialCodeThreadCall()
        {
            NameValueCollection query;
            string strResult;

            ActiveLicenseInfo linfo = null;
            string serialCode = GetInputSerialCode();
            try
            {
                query = WebServerRequest.CreateSerialNumQuery(serialCode);
                strResult = WebServerRequest.PostToActiveServer(query);

                JObject jsonObj = (JObject)JsonConvert.DeserializeObject(strResult);
                if (jsonObj.Count > 1)
                {
                    JArray result = (JArray)jsonObj["Result"];
                    JObject licenseInfo = (JObject)result[0];
                    linfo = (ActiveLicenseInfo)ActiveLicenseInfo.FromJsonObject(licenseInfo);
                }
            }
            catch (Exception)
            {
                linfo = null;
            }

            if (linfo != null)
            {
                // The child control is filled with the verified serial, and the OK path re-reads
                // the same boxes to activate it.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    labelInfo.Visible = false;
                    pictureBoxProcess.Visible = false;

                    mc_authorizeInfoControl.SetShowLicenseInfoUI();
                    mc_authorizeInfoControl.FillLicenseInfo(serialCode, linfo);
                    mc_authorizeInfoControl.Visible = true;
                }
                ));
            }
            else
            {
                // No error text is shown; the screen simply returns to input.
                this.Invoke(new MethodInvoker(ResetUI));
            }
        }

        private string GetInputSerialCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(textBoxSerialCode1.Text);
            sb.Append("-");
            sb.Append(textBoxSerialCode2.Text);
            sb.Append("-");
            sb.Append(textBoxSerialCode3.Text);
            sb.Append("-");
            sb.Append(textBoxSerialCode4.Text);
            sb.Append("-");
            sb.Append(textBoxSerialCode5.Text);

            return sb.ToString();
        }

        private bool IsSerialCodeAnyIsEmpty()
        {
            return string.IsNullOrEmpty(textBoxSerialCode1.Text) ||
                string.IsNullOrEmpty(textBoxSerialCode2.Text) ||
                string.IsNullOrEmpty(textBoxSerialCode3.Text) ||
                string.IsNullOrEmpty(textBoxSerialCode4.Text) ||
                string.IsNullOrEmpty(textBoxSerialCode5.Text);
        }

        private void mc_authorizeInfoControl_CancelClicked(object sender, EventArgs e)
        {
            ResetUI();
            mc_authorizeInfoControl.Visible = false;
        }

        /// <summary>
        /// The serial boxes stay hidden from verification, so the activation thread reads the same
        /// code that was verified.
        /// </summary>
        private void mc_authorizeInfoControl_OKClicked(object sender, EventArgs e)
        {
            labelInfo.Visible = true;
            labelInfo.Text = "序列号已确认！正在激活。。。";
            pictureBoxProcess.Visible = true;
            mc_authorizeInfoControl.Visible = false;

            m_activeThread = new Thread(new ThreadStart(ActiveCodeThreadCall));
            m_activeThread.Start();
        }

        /// <summary>
        /// Each click replaces these with a new thread; earlier ones are not joined or stopped.
        /// </summary>
        Thread m_verifyThread;
        Thread m_activeThread;

        /// <summary>
        /// Sends the lid from GetHostInfo with the serial. status stays -1 when the reply is null
        /// or empty, which selects the server-error message below.
        /// </summary>
        private void ActiveCodeThreadCall()
        {
            string lid;
            string eth = string.Empty;
            HaspAPI.GetHostInfo(out lid, ref eth);
            string serialCode = GetInputSerialCode();

            int status = -1;
            string UpdateInfo = WebServerRequest.PostToActiveServer(WebServerRequest.CreateActiveQuery(serialCode, lid));
            if (!string.IsNullOrEmpty(UpdateInfo))
            {
                status = HaspAPI.UpdateInfo(UpdateInfo);
            }

            this.Invoke(new MethodInvoker(delegate ()
            {
                labelInfo.Visible = false;
                pictureBoxProcess.Visible = false;

                mc_authorizeInfoControl.SetDoneUI();
                // 0 is success; a positive status is the key runtime's error, shown with its number;
                // a negative status means the server sent no update and gets the server error text.
                if (status == 0)
                {
                    mc_authorizeInfoControl.SetDoneInfo(Properties.Resources.updateSuccess);
                }
                else if (status > 0)
                {
                    mc_authorizeInfoControl.SetDoneInfo(string.Format("更新失败，错误原因：{0}", status));
                }
                else if (status < 0)
                {
                    mc_authorizeInfoControl.SetDoneInfo("服务器返回错误，无法完成激活！");
                }
                mc_authorizeInfoControl.Visible = true;
            }
            ));
        }

        #endregion Update

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {                
                components.Dispose();                
            }
            base.Dispose(disposing);           
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.linkLabelOffline = new System.Windows.Forms.LinkLabel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.pictureBoxProcess = new System.Windows.Forms.PictureBox();
            this.labelInfo = new System.Windows.Forms.Label();
            this.panelSerialCode = new System.Windows.Forms.Panel();
            this.textBoxSerialCode2 = new System.Windows.Forms.TextBox();
            this.textBoxSerialCode1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxSerialCode3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxSerialCode4 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSerialCode5 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mc_authorizeInfoControl = new SuperMap.License.AuthorizeInfoControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProcess)).BeginInit();
            this.panelSerialCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.buttonUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpdate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonUpdate.ForeColor = System.Drawing.Color.White;
            this.buttonUpdate.Location = new System.Drawing.Point(332, 285);
            this.buttonUpdate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(135, 74);
            this.buttonUpdate.TabIndex = 23;
            this.buttonUpdate.Text = "更新";
            this.buttonUpdate.UseVisualStyleBackColor = false;
            this.buttonUpdate.Click += new System.EventHandler(this.button1_Click);
            // 
            // linkLabelOffline
            // 
            this.linkLabelOffline.AutoSize = true;
            this.linkLabelOffline.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelOffline.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.linkLabelOffline.Location = new System.Drawing.Point(472, 31);
            this.linkLabelOffline.Name = "linkLabelOffline";
            this.linkLabelOffline.Size = new System.Drawing.Size(303, 20);
            this.linkLabelOffline.TabIndex = 22;
            this.linkLabelOffline.TabStop = true;
            this.linkLabelOffline.Text = "我无法连接在线激活服务器，继续使用离线激活";
            this.linkLabelOffline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOffline_LinkClicked);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(14, 20);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(182, 31);
            this.labelTitle.TabIndex = 21;
            this.labelTitle.Text = "在线激活与更新";
            // 
            // pictureBoxProcess
            // 
            this.pictureBoxProcess.Image = global::SuperMap.License.Properties.Resources.Gif_Blue;
            this.pictureBoxProcess.Location = new System.Drawing.Point(366, 311);
            this.pictureBoxProcess.Name = "pictureBoxProcess";
            this.pictureBoxProcess.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxProcess.TabIndex = 25;
            this.pictureBoxProcess.TabStop = false;
            // 
            // labelInfo
            // 
            this.labelInfo.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelInfo.Location = new System.Drawing.Point(0, 130);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(800, 38);
            this.labelInfo.TabIndex = 30;
            this.labelInfo.Text = "正在连接服务器。。。";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSerialCode
            // 
            this.panelSerialCode.Controls.Add(this.textBoxSerialCode2);
            this.panelSerialCode.Controls.Add(this.textBoxSerialCode1);
            this.panelSerialCode.Controls.Add(this.label4);
            this.panelSerialCode.Controls.Add(this.textBoxSerialCode3);
            this.panelSerialCode.Controls.Add(this.label3);
            this.panelSerialCode.Controls.Add(this.textBoxSerialCode4);
            this.panelSerialCode.Controls.Add(this.label2);
            this.panelSerialCode.Controls.Add(this.textBoxSerialCode5);
            this.panelSerialCode.Controls.Add(this.label5);
            this.panelSerialCode.Controls.Add(this.label1);
            this.panelSerialCode.Location = new System.Drawing.Point(75, 150);
            this.panelSerialCode.Name = "panelSerialCode";
            this.panelSerialCode.Size = new System.Drawing.Size(665, 65);
            this.panelSerialCode.TabIndex = 35;
            // 
            // textBoxSerialCode2
            // 
            this.textBoxSerialCode2.BackColor = System.Drawing.Color.White;
            this.textBoxSerialCode2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxSerialCode2.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.textBoxSerialCode2.Location = new System.Drawing.Point(231, 18);
            this.textBoxSerialCode2.Name = "textBoxSerialCode2";
            this.textBoxSerialCode2.Size = new System.Drawing.Size(54, 33);
            this.textBoxSerialCode2.TabIndex = 24;
            this.textBoxSerialCode2.TextChanged += new System.EventHandler(this.textBoxSerialCode2_TextChanged);
            // 
            // textBoxSerialCode1
            // 
            this.textBoxSerialCode1.BackColor = System.Drawing.Color.White;
            this.textBoxSerialCode1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxSerialCode1.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.textBoxSerialCode1.Location = new System.Drawing.Point(111, 18);
            this.textBoxSerialCode1.Name = "textBoxSerialCode1";
            this.textBoxSerialCode1.Size = new System.Drawing.Size(96, 33);
            this.textBoxSerialCode1.TabIndex = 24;
            this.textBoxSerialCode1.TextChanged += new System.EventHandler(this.textBoxSerialCode1_TextChanged);
            this.textBoxSerialCode1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSerialCode1_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(457, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 27);
            this.label4.TabIndex = 29;
            this.label4.Text = "-";
            // 
            // textBoxSerialCode3
            // 
            this.textBoxSerialCode3.BackColor = System.Drawing.Color.White;
            this.textBoxSerialCode3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxSerialCode3.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.textBoxSerialCode3.Location = new System.Drawing.Point(310, 18);
            this.textBoxSerialCode3.Name = "textBoxSerialCode3";
            this.textBoxSerialCode3.Size = new System.Drawing.Size(54, 33);
            this.textBoxSerialCode3.TabIndex = 24;
            this.textBoxSerialCode3.TextChanged += new System.EventHandler(this.textBoxSerialCode3_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(370, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 27);
            this.label3.TabIndex = 28;
            this.label3.Text = "-";
            // 
            // textBoxSerialCode4
            // 
            this.textBoxSerialCode4.BackColor = System.Drawing.Color.White;
            this.textBoxSerialCode4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxSerialCode4.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.textBoxSerialCode4.Location = new System.Drawing.Point(397, 18);
            this.textBoxSerialCode4.Name = "textBoxSerialCode4";
            this.textBoxSerialCode4.Size = new System.Drawing.Size(54, 33);
            this.textBoxSerialCode4.TabIndex = 24;
            this.textBoxSerialCode4.TextChanged += new System.EventHandler(this.textBoxSerialCode4_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(288, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 27);
            this.label2.TabIndex = 27;
            this.label2.Text = "-";
            // 
            // textBoxSerialCode5
            // 
            this.textBoxSerialCode5.BackColor = System.Drawing.Color.White;
            this.textBoxSerialCode5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxSerialCode5.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.textBoxSerialCode5.Location = new System.Drawing.Point(484, 18);
            this.textBoxSerialCode5.Name = "textBoxSerialCode5";
            this.textBoxSerialCode5.Size = new System.Drawing.Size(142, 33);
            this.textBoxSerialCode5.TabIndex = 24;
            this.textBoxSerialCode5.TextChanged += new System.EventHandler(this.textBoxSerialCode5_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(13, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 25);
            this.label5.TabIndex = 26;
            this.label5.Text = "序列号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(208, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 27);
            this.label1.TabIndex = 26;
            this.label1.Text = "-";
            // 
            // mc_authorizeInfoControl
            // 
            this.mc_authorizeInfoControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mc_authorizeInfoControl.Location = new System.Drawing.Point(0, 70);
            this.mc_authorizeInfoControl.Name = "mc_authorizeInfoControl";
            this.mc_authorizeInfoControl.Size = new System.Drawing.Size(800, 400);
            this.mc_authorizeInfoControl.TabIndex = 36;
            this.mc_authorizeInfoControl.Visible = false;
            // 
            // OnlineActiveUpdateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panelSerialCode);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.pictureBoxProcess);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.linkLabelOffline);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.mc_authorizeInfoControl);
            this.Name = "OnlineActiveUpdateControl";
            this.Size = new System.Drawing.Size(800, 470);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProcess)).EndInit();
            this.panelSerialCode.ResumeLayout(false);
            this.panelSerialCode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region Private Fields

        private IContainer components;

        private Button buttonUpdate;
        private LinkLabel linkLabelOffline;
        private Label labelTitle;
        private PictureBox pictureBoxProcess;
        private Label labelInfo;
        private Panel panelSerialCode;
        private TextBox textBoxSerialCode2;
        private TextBox textBoxSerialCode1;
        private Label label4;
        private TextBox textBoxSerialCode3;
        private Label label3;
        private TextBox textBoxSerialCode4;
        private Label label2;
        private TextBox textBoxSerialCode5;
        private Label label5;
        private Label label1;
        /// <summary>
        /// Docked to the bottom and hidden by the designer, it serves as both the license
        /// confirmation view and the result view.
        /// </summary>
        private AuthorizeInfoControl mc_authorizeInfoControl; 
    

        #endregion
    }
}
