namespace SuperMap.License
{
    partial class AuthorizeInfoControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.flowLayoutPanelInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.labelSerialCode = new System.Windows.Forms.Label();
            this.labelCustomName = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.labelPhone = new System.Windows.Forms.Label();
            this.labelCode = new System.Windows.Forms.Label();
            this.labelCanActivate = new System.Windows.Forms.Label();
            this.labelUsed = new System.Windows.Forms.Label();
            this.labelUnused = new System.Windows.Forms.Label();
            this.labelMaxConnection = new System.Windows.Forms.Label();
            this.labelLockType = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelDone = new System.Windows.Forms.Label();
            this.buttonReturn = new System.Windows.Forms.Button();
            this.flowLayoutPanelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelInfo
            // 
            this.flowLayoutPanelInfo.Controls.Add(this.labelSerialCode);
            this.flowLayoutPanelInfo.Controls.Add(this.labelCustomName);
            this.flowLayoutPanelInfo.Controls.Add(this.labelUserName);
            this.flowLayoutPanelInfo.Controls.Add(this.labelPhone);
            this.flowLayoutPanelInfo.Controls.Add(this.labelCode);
            this.flowLayoutPanelInfo.Controls.Add(this.labelCanActivate);
            this.flowLayoutPanelInfo.Controls.Add(this.labelUsed);
            this.flowLayoutPanelInfo.Controls.Add(this.labelUnused);
            this.flowLayoutPanelInfo.Controls.Add(this.labelMaxConnection);
            this.flowLayoutPanelInfo.Controls.Add(this.labelLockType);
            this.flowLayoutPanelInfo.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flowLayoutPanelInfo.Location = new System.Drawing.Point(120, 10);
            this.flowLayoutPanelInfo.Name = "flowLayoutPanelInfo";
            this.flowLayoutPanelInfo.Size = new System.Drawing.Size(560, 300);
            this.flowLayoutPanelInfo.TabIndex = 0;
            // 
            // labelSerialCode
            // 
            this.labelSerialCode.AutoSize = true;
            this.labelSerialCode.Name = "labelSerialCode";
            this.labelSerialCode.TabIndex = 0;
            // 
            // labelCustomName
            // 
            this.labelCustomName.AutoSize = true;
            this.labelCustomName.Name = "labelCustomName";
            this.labelCustomName.TabIndex = 1;
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.TabIndex = 2;
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = true;
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.TabIndex = 3;
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.Name = "labelCode";
            this.labelCode.TabIndex = 4;
            // 
            // labelCanActivate
            // 
            this.labelCanActivate.AutoSize = true;
            this.labelCanActivate.Name = "labelCanActivate";
            this.labelCanActivate.TabIndex = 5;
            // 
            // labelUsed
            // 
            this.labelUsed.AutoSize = true;
            this.labelUsed.Name = "labelUsed";
            this.labelUsed.TabIndex = 6;
            // 
            // labelUnused
            // 
            this.labelUnused.AutoSize = true;
            this.labelUnused.Name = "labelUnused";
            this.labelUnused.TabIndex = 7;
            // 
            // labelMaxConnection
            // 
            this.labelMaxConnection.AutoSize = true;
            this.labelMaxConnection.Name = "labelMaxConnection";
            this.labelMaxConnection.TabIndex = 8;
            // 
            // labelLockType
            // 
            this.labelLockType.AutoSize = true;
            this.labelLockType.Name = "labelLockType";
            this.labelLockType.TabIndex = 9;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonOK.Location = new System.Drawing.Point(250, 330);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(120, 40);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确定激活";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonCancel.Location = new System.Drawing.Point(430, 330);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(120, 40);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelDone
            // 
            this.labelDone.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDone.Location = new System.Drawing.Point(0, 100);
            this.labelDone.Name = "labelDone";
            this.labelDone.Size = new System.Drawing.Size(800, 40);
            this.labelDone.TabIndex = 3;
            this.labelDone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDone.Visible = false;
            // 
            // buttonReturn
            // 
            this.buttonReturn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonReturn.Location = new System.Drawing.Point(340, 200);
            this.buttonReturn.Name = "buttonReturn";
            this.buttonReturn.Size = new System.Drawing.Size(120, 40);
            this.buttonReturn.TabIndex = 4;
            this.buttonReturn.Text = "返回";
            this.buttonReturn.Visible = false;
            this.buttonReturn.Click += new System.EventHandler(this.buttonReturn_Click);
            // 
            // AuthorizeInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.flowLayoutPanelInfo);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelDone);
            this.Controls.Add(this.buttonReturn);
            this.Name = "AuthorizeInfoControl";
            this.Size = new System.Drawing.Size(800, 400);
            this.flowLayoutPanelInfo.ResumeLayout(false);
            this.flowLayoutPanelInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelInfo;
        private System.Windows.Forms.Label labelSerialCode;
        private System.Windows.Forms.Label labelCustomName;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.Label labelCanActivate;
        private System.Windows.Forms.Label labelUsed;
        private System.Windows.Forms.Label labelUnused;
        private System.Windows.Forms.Label labelMaxConnection;
        private System.Windows.Forms.Label labelLockType;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelDone;
        private System.Windows.Forms.Button buttonReturn;
    }
}
