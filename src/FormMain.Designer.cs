namespace SuperMap.License
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageLicense = new System.Windows.Forms.TabPage();
            this.featureInfoControl = new FeatureInfoControl();
            this.tabPageSession = new System.Windows.Forms.TabPage();
            this.sessionInfoControl = new SessionInfoControl();
            this.tabPageActive = new System.Windows.Forms.TabPage();
            this.activeAndUpdateControl = new ActiveAndUpdateControl();
            this.tabPageDetach = new System.Windows.Forms.TabPage();
            this.detachControl = new DetachControl();
            this.tabPageCancelDetach = new System.Windows.Forms.TabPage();
            this.cancelDetachControl = new CancelDetachControl();
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.settingControl = new SettingControl();
            this.panelSummary = new System.Windows.Forms.Panel();
            this.richTextBoxSummary = new System.Windows.Forms.RichTextBox();
            this.buttonMasterKey = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUpdate = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControlMain.SuspendLayout();
            this.tabPageLicense.SuspendLayout();
            this.tabPageSession.SuspendLayout();
            this.tabPageActive.SuspendLayout();
            this.tabPageDetach.SuspendLayout();
            this.tabPageCancelDetach.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.panelSummary.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageLicense);
            this.tabControlMain.Controls.Add(this.tabPageSession);
            this.tabControlMain.Controls.Add(this.tabPageActive);
            this.tabControlMain.Controls.Add(this.tabPageDetach);
            this.tabControlMain.Controls.Add(this.tabPageCancelDetach);
            this.tabControlMain.Controls.Add(this.tabPageSetting);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabPageLicense
            // 
            this.tabPageLicense.Controls.Add(this.featureInfoControl);
            this.tabPageLicense.Controls.Add(this.panelSummary);
            this.tabPageLicense.Name = "tabPageLicense";
            this.tabPageLicense.TabIndex = 0;
            this.tabPageLicense.Text = "Licences";
            // 
            // featureInfoControl
            // 
            this.featureInfoControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.featureInfoControl.Name = "featureInfoControl";
            this.featureInfoControl.TabIndex = 0;
            // 
            // tabPageSession
            // 
            this.tabPageSession.Controls.Add(this.sessionInfoControl);
            this.tabPageSession.Name = "tabPageSession";
            this.tabPageSession.TabIndex = 1;
            this.tabPageSession.Text = "Sessions";
            // 
            // sessionInfoControl
            // 
            this.sessionInfoControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sessionInfoControl.Name = "sessionInfoControl";
            this.sessionInfoControl.TabIndex = 0;
            // 
            // tabPageActive
            // 
            this.tabPageActive.Controls.Add(this.activeAndUpdateControl);
            this.tabPageActive.Name = "tabPageActive";
            this.tabPageActive.TabIndex = 2;
            this.tabPageActive.Text = "Activation and update";
            // 
            // activeAndUpdateControl
            // 
            this.activeAndUpdateControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activeAndUpdateControl.Name = "activeAndUpdateControl";
            this.activeAndUpdateControl.TabIndex = 0;
            // 
            // tabPageDetach
            // 
            this.tabPageDetach.Controls.Add(this.detachControl);
            this.tabPageDetach.Name = "tabPageDetach";
            this.tabPageDetach.TabIndex = 3;
            this.tabPageDetach.Text = "Detach";
            // 
            // detachControl
            // 
            this.detachControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detachControl.Name = "detachControl";
            this.detachControl.TabIndex = 0;
            // 
            // tabPageCancelDetach
            // 
            this.tabPageCancelDetach.Controls.Add(this.cancelDetachControl);
            this.tabPageCancelDetach.Name = "tabPageCancelDetach";
            this.tabPageCancelDetach.TabIndex = 4;
            this.tabPageCancelDetach.Text = "Cancel detach";
            // 
            // cancelDetachControl
            // 
            this.cancelDetachControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelDetachControl.Name = "cancelDetachControl";
            this.cancelDetachControl.TabIndex = 0;
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.Controls.Add(this.settingControl);
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.TabIndex = 5;
            this.tabPageSetting.Text = "Settings";
            // 
            // settingControl
            // 
            this.settingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingControl.Name = "settingControl";
            this.settingControl.TabIndex = 0;
            // 
            // panelSummary
            // 
            this.panelSummary.Controls.Add(this.richTextBoxSummary);
            this.panelSummary.Controls.Add(this.buttonMasterKey);
            this.panelSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSummary.Name = "panelSummary";
            this.panelSummary.Size = new System.Drawing.Size(800, 80);
            this.panelSummary.TabIndex = 1;
            // 
            // richTextBoxSummary
            // 
            this.richTextBoxSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxSummary.Name = "richTextBoxSummary";
            this.richTextBoxSummary.ReadOnly = true;
            this.richTextBoxSummary.TabIndex = 0;
            // 
            // buttonMasterKey
            // 
            this.buttonMasterKey.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonMasterKey.Name = "buttonMasterKey";
            this.buttonMasterKey.Size = new System.Drawing.Size(160, 80);
            this.buttonMasterKey.TabIndex = 1;
            this.buttonMasterKey.Text = Properties.Resources.makeUpdateInfo;
            this.buttonMasterKey.Visible = false;
            this.buttonMasterKey.Click += new System.EventHandler(this.buttonMasterKey_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(1, 32);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusInfo,
            this.toolStripStatusVersion,
            this.toolStripStatusUpdate});
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.TabIndex = 1;
            // 
            // toolStripStatusInfo
            // 
            this.toolStripStatusInfo.Name = "toolStripStatusInfo";
            this.toolStripStatusInfo.Spring = true;
            this.toolStripStatusInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusVersion
            // 
            this.toolStripStatusVersion.Name = "toolStripStatusVersion";
            // 
            // toolStripStatusUpdate
            // 
            this.toolStripStatusUpdate.IsLink = true;
            this.toolStripStatusUpdate.Name = "toolStripStatusUpdate";
            this.toolStripStatusUpdate.Click += new System.EventHandler(this.UpdateClicked);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 560);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.statusStrip);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence management";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageLicense.ResumeLayout(false);
            this.tabPageSession.ResumeLayout(false);
            this.tabPageActive.ResumeLayout(false);
            this.tabPageDetach.ResumeLayout(false);
            this.tabPageCancelDetach.ResumeLayout(false);
            this.tabPageSetting.ResumeLayout(false);
            this.panelSummary.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageLicense;
        private FeatureInfoControl featureInfoControl;
        private System.Windows.Forms.TabPage tabPageSession;
        private SessionInfoControl sessionInfoControl;
        private System.Windows.Forms.TabPage tabPageActive;
        private ActiveAndUpdateControl activeAndUpdateControl;
        private System.Windows.Forms.TabPage tabPageDetach;
        private DetachControl detachControl;
        private System.Windows.Forms.TabPage tabPageCancelDetach;
        private CancelDetachControl cancelDetachControl;
        private System.Windows.Forms.TabPage tabPageSetting;
        private SettingControl settingControl;
        private System.Windows.Forms.Panel panelSummary;
        private System.Windows.Forms.RichTextBox richTextBoxSummary;
        private System.Windows.Forms.Button buttonMasterKey;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusInfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusVersion;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUpdate;
    }
}
