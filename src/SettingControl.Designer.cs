namespace SuperMap.License
{
    partial class SettingControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.linkLabelSupport = new System.Windows.Forms.LinkLabel();
            this.labelVersion = new System.Windows.Forms.Label();
            this.linkLabelVersion = new System.Windows.Forms.LinkLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonReport = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxServer = new System.Windows.Forms.PictureBox();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxBlack = new System.Windows.Forms.PictureBox();
            this.checkBoxRemote = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxServer = new System.Windows.Forms.TextBox();
            this.groupBoxAccess = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxBlackList = new System.Windows.Forms.TextBox();
            this.labelAllow = new System.Windows.Forms.Label();
            this.mc_checkBoxAllowConnect = new System.Windows.Forms.CheckBox();
            this.textBoxWhiteList = new System.Windows.Forms.TextBox();
            this.linkLabelRecentPC = new System.Windows.Forms.LinkLabel();
            this.labelDeny = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonRestartServer = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBlack)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBoxAccess.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkLabelSupport
            // 
            this.linkLabelSupport.AutoSize = true;
            this.linkLabelSupport.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelSupport.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.linkLabelSupport.Location = new System.Drawing.Point(503, 439);
            this.linkLabelSupport.Name = "linkLabelSupport";
            this.linkLabelSupport.Size = new System.Drawing.Size(301, 17);
            this.linkLabelSupport.TabIndex = 32;
            this.linkLabelSupport.TabStop = true;
            this.linkLabelSupport.Text = global::SuperMap.License.Properties.Resources.copyright;
            this.linkLabelSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSupport_LinkClicked);
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelVersion.Location = new System.Drawing.Point(14, 439);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(45, 17);
            this.labelVersion.TabIndex = 30;
            this.labelVersion.Text = "7.0.0.0";
            // 
            // linkLabelVersion
            // 
            this.linkLabelVersion.AutoSize = true;
            this.linkLabelVersion.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelVersion.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.linkLabelVersion.Location = new System.Drawing.Point(213, 439);
            this.linkLabelVersion.Name = "linkLabelVersion";
            this.linkLabelVersion.Size = new System.Drawing.Size(0, 17);
            this.linkLabelVersion.TabIndex = 21;
            this.linkLabelVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelVersion_LinkClicked);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Silver;
            this.panel3.Location = new System.Drawing.Point(84, 416);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(710, 1);
            this.panel3.TabIndex = 27;
            // 
            // buttonReport
            // 
            this.buttonReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.buttonReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReport.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonReport.ForeColor = System.Drawing.Color.White;
            this.buttonReport.Location = new System.Drawing.Point(13, 117);
            this.buttonReport.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.buttonReport.Name = "buttonReport";
            this.buttonReport.Size = new System.Drawing.Size(205, 45);
            this.buttonReport.TabIndex = 18;
            this.buttonReport.Text = global::SuperMap.License.Properties.Resources.buttonReport;
            this.buttonReport.UseVisualStyleBackColor = false;
            this.buttonReport.Click += new System.EventHandler(this.buttonReport_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label14.Location = new System.Drawing.Point(11, 400);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(62, 31);
            this.label14.TabIndex = 25;
            this.label14.Text = global::SuperMap.License.Properties.Resources.about;
            this.label14.DoubleClick += new System.EventHandler(this.label14_DoubleClick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(7, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 45);
            this.label1.TabIndex = 26;
            this.label1.Text = global::SuperMap.License.Properties.Resources.crossnet;
            // 
            // pictureBoxServer
            // 
            this.pictureBoxServer.Image = global::SuperMap.License.Properties.Resources.info;
            this.pictureBoxServer.Location = new System.Drawing.Point(167, 38);
            this.pictureBoxServer.Name = "pictureBoxServer";
            this.pictureBoxServer.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxServer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxServer.TabIndex = 23;
            this.pictureBoxServer.TabStop = false;
            // 
            // m_toolTip
            // 
            this.m_toolTip.AutoPopDelay = 20000;
            this.m_toolTip.InitialDelay = 500;
            this.m_toolTip.ReshowDelay = 100;
            // 
            // pictureBoxBlack
            // 
            this.pictureBoxBlack.Image = global::SuperMap.License.Properties.Resources.info;
            this.pictureBoxBlack.Location = new System.Drawing.Point(293, 196);
            this.pictureBoxBlack.Name = "pictureBoxBlack";
            this.pictureBoxBlack.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxBlack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxBlack.TabIndex = 38;
            this.pictureBoxBlack.TabStop = false;
            this.m_toolTip.SetToolTip(this.pictureBoxBlack, global::SuperMap.License.Properties.Resources.settingContralDes5 + "\r\n" + global::SuperMap.License.Properties.Resources.settingContralDes6 + "\r\n" + global::SuperMap.License.Properties.Resources.settingContralDes7 + global::SuperMap.License.Properties.Resources.settingContralDes8 + "\r\n" + global::SuperMap.License.Properties.Resources.settingContralDes9);
            // 
            // checkBoxRemote
            // 
            this.checkBoxRemote.AutoSize = true;
            this.checkBoxRemote.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxRemote.Location = new System.Drawing.Point(11, -1);
            this.checkBoxRemote.Name = "checkBoxRemote";
            this.checkBoxRemote.Size = new System.Drawing.Size(232, 25);
            this.checkBoxRemote.TabIndex = 34;
            this.checkBoxRemote.Text = global::SuperMap.License.Properties.Resources.allowremotecomputer;
            this.checkBoxRemote.UseVisualStyleBackColor = true;
            this.checkBoxRemote.CheckedChanged += new System.EventHandler(this.checkBoxRemote_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxServer);
            this.groupBox1.Controls.Add(this.checkBoxRemote);
            this.groupBox1.Controls.Add(this.pictureBoxServer);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(303, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(255, 380);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            // 
            // textBoxServer
            // 
            this.textBoxServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxServer.Location = new System.Drawing.Point(9, 95);
            this.textBoxServer.Multiline = true;
            this.textBoxServer.Name = "textBoxServer";
            this.textBoxServer.Size = new System.Drawing.Size(230, 281);
            this.textBoxServer.TabIndex = 41;
            this.textBoxServer.TextChanged += new System.EventHandler(this.textBoxServer_TextChanged);
            // 
            // groupBoxAccess
            // 
            this.groupBoxAccess.Controls.Add(this.label2);
            this.groupBoxAccess.Controls.Add(this.textBoxBlackList);
            this.groupBoxAccess.Controls.Add(this.pictureBoxBlack);
            this.groupBoxAccess.Controls.Add(this.labelAllow);
            this.groupBoxAccess.Controls.Add(this.mc_checkBoxAllowConnect);
            this.groupBoxAccess.Controls.Add(this.textBoxWhiteList);
            this.groupBoxAccess.Controls.Add(this.linkLabelRecentPC);
            this.groupBoxAccess.Controls.Add(this.labelDeny);
            this.groupBoxAccess.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxAccess.Location = new System.Drawing.Point(10, 11);
            this.groupBoxAccess.Name = "groupBoxAccess";
            this.groupBoxAccess.Size = new System.Drawing.Size(283, 384);
            this.groupBoxAccess.TabIndex = 36;
            this.groupBoxAccess.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(7, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 42;
            this.label2.Text = global::SuperMap.License.Properties.Resources.shortkey;
            // 
            // textBoxBlackList
            // 
            this.textBoxBlackList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBlackList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxBlackList.Location = new System.Drawing.Point(11, 125);
            this.textBoxBlackList.Multiline = true;
            this.textBoxBlackList.Name = "textBoxBlackList";
            this.textBoxBlackList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxBlackList.Size = new System.Drawing.Size(266, 255);
            this.textBoxBlackList.TabIndex = 40;
            this.textBoxBlackList.TextChanged += new System.EventHandler(this.textBoxBlackList_TextChanged);
            // 
            // labelAllow
            // 
            this.labelAllow.BackColor = System.Drawing.Color.Transparent;
            this.labelAllow.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelAllow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelAllow.Location = new System.Drawing.Point(7, 28);
            this.labelAllow.Name = "labelAllow";
            this.labelAllow.Size = new System.Drawing.Size(270, 67);
            this.labelAllow.TabIndex = 36;
            this.labelAllow.Text = global::SuperMap.License.Properties.Resources.labelAllow;
            // 
            // mc_checkBoxAllowConnect
            // 
            this.mc_checkBoxAllowConnect.AutoSize = true;
            this.mc_checkBoxAllowConnect.Location = new System.Drawing.Point(11, -1);
            this.mc_checkBoxAllowConnect.Name = "mc_checkBoxAllowConnect";
            this.mc_checkBoxAllowConnect.Size = new System.Drawing.Size(237, 28);
            this.mc_checkBoxAllowConnect.TabIndex = 41;
            this.mc_checkBoxAllowConnect.Text = global::SuperMap.License.Properties.Resources.allowConnect;
            this.mc_checkBoxAllowConnect.UseVisualStyleBackColor = true;
            this.mc_checkBoxAllowConnect.CheckedChanged += new System.EventHandler(this.mc_checkBoxAllowConnect_CheckedChanged);
            // 
            // textBoxWhiteList
            // 
            this.textBoxWhiteList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWhiteList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWhiteList.Location = new System.Drawing.Point(11, 125);
            this.textBoxWhiteList.Multiline = true;
            this.textBoxWhiteList.Name = "textBoxWhiteList";
            this.textBoxWhiteList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxWhiteList.Size = new System.Drawing.Size(266, 255);
            this.textBoxWhiteList.TabIndex = 37;
            this.textBoxWhiteList.TextChanged += new System.EventHandler(this.textBoxWhiteList_TextChanged);
            // 
            // linkLabelRecentPC
            // 
            this.linkLabelRecentPC.AutoSize = true;
            this.linkLabelRecentPC.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelRecentPC.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.linkLabelRecentPC.Location = new System.Drawing.Point(139, 98);
            this.linkLabelRecentPC.Name = "linkLabelRecentPC";
            this.linkLabelRecentPC.Size = new System.Drawing.Size(128, 17);
            this.linkLabelRecentPC.TabIndex = 39;
            this.linkLabelRecentPC.TabStop = true;
            this.linkLabelRecentPC.Text = global::SuperMap.License.Properties.Resources.viewrectComputer;
            this.linkLabelRecentPC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRecentPC_LinkClicked);
            // 
            // labelDeny
            // 
            this.labelDeny.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDeny.BackColor = System.Drawing.Color.Transparent;
            this.labelDeny.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDeny.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelDeny.Location = new System.Drawing.Point(7, 28);
            this.labelDeny.Name = "labelDeny";
            this.labelDeny.Size = new System.Drawing.Size(270, 67);
            this.labelDeny.TabIndex = 35;
            this.labelDeny.Text = global::SuperMap.License.Properties.Resources.labelDeny;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonRestartServer);
            this.groupBox2.Controls.Add(this.buttonReport);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(568, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(224, 386);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = global::SuperMap.License.Properties.Resources.toolbox;
            // 
            // buttonRestartServer
            // 
            this.buttonRestartServer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.buttonRestartServer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRestartServer.Font = new System.Drawing.Font(global::SuperMap.License.Properties.Resources.fontMicro, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonRestartServer.ForeColor = System.Drawing.Color.White;
            this.buttonRestartServer.Location = new System.Drawing.Point(13, 215);
            this.buttonRestartServer.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.buttonRestartServer.Name = "buttonRestartServer";
            this.buttonRestartServer.Size = new System.Drawing.Size(205, 45);
            this.buttonRestartServer.TabIndex = 19;
            this.buttonRestartServer.Text = global::SuperMap.License.Properties.Resources.restartservice;
            this.buttonRestartServer.UseVisualStyleBackColor = false;
            this.buttonRestartServer.Click += new System.EventHandler(this.buttonRestartServer_Click);
            // 
            // SettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBoxAccess);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.linkLabelSupport);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.linkLabelVersion);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label14);
            this.Name = "SettingControl";
            this.Size = new System.Drawing.Size(807, 471);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBlack)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxAccess.ResumeLayout(false);
            this.groupBoxAccess.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel linkLabelSupport;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.LinkLabel linkLabelVersion;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button buttonReport;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBoxServer;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.CheckBox checkBoxRemote;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxAccess;
        private System.Windows.Forms.PictureBox pictureBoxBlack;
        private System.Windows.Forms.Label labelAllow;
        private System.Windows.Forms.Label labelDeny;
        private System.Windows.Forms.LinkLabel linkLabelRecentPC;
        private System.Windows.Forms.TextBox textBoxWhiteList;
        private System.Windows.Forms.TextBox textBoxBlackList;
        private System.Windows.Forms.TextBox textBoxServer;
        private System.Windows.Forms.CheckBox mc_checkBoxAllowConnect;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonRestartServer;
        private System.Windows.Forms.Label label2;
    }
}
