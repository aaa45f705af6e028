/*
 * Shows one computer's host name and IP in a row with Allow, Deny and Clear buttons, and re-raises
 * each button click as its own public event. The events pass the panel itself as sender, not the
 * button. A parent listening to several rows can then tell which row was clicked and read its
 * HostName and IP.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.License
{
    public class RecentComputerPanel : UserControl
    {
        public RecentComputerPanel()
        {
            InitializeComponent();
        }

        public event EventHandler AllowButtonClicked;

        public event EventHandler DenyButtonClicked;

        public event EventHandler ClearButtonClicked;

        #region Public Var
        /// <summary>
        /// HostName and IP store nothing of their own; they read and write label text directly, so
        /// the designer's "name" and "IP" show until set.
        /// </summary>
        public String HostName
        {
            get
            {
                return labelName.Text;
            }
            set
            {
                labelName.Text = value;
            }
        }

        public String IP
        {
            get
            {
                return labelIP.Text;
            }
            set
            {
                labelIP.Text = value;
            }
        }

        #endregion

        #region Mouse Events
        /// <summary>
        /// Each handler raises its event only when there are subscribers; with none, the click does
        /// nothing.
        /// </summary>
        private void buttonAllow_Click(object sender, EventArgs e)
        {
            if (AllowButtonClicked != null)
            {
                AllowButtonClicked(this, e);
            }            
        }

        private void buttonDeny_Click(object sender, EventArgs e)
        {
            if (DenyButtonClicked != null)
            {
                DenyButtonClicked(this, e);
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            if (ClearButtonClicked != null)
            {
                ClearButtonClicked(this, e);
            }
        }

        #endregion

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
            this.buttonDeny = new System.Windows.Forms.Button();
            this.buttonAllow = new System.Windows.Forms.Button();
            this.labelIP = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.buttonClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonDeny
            // 
            this.buttonDeny.AutoSize = true;
            this.buttonDeny.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.buttonDeny.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeny.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonDeny.Location = new System.Drawing.Point(280, 3);
            this.buttonDeny.Name = "buttonDeny";
            this.buttonDeny.Size = new System.Drawing.Size(42, 28);
            this.buttonDeny.TabIndex = 0;
            this.buttonDeny.Text = Properties.Resources.Deny;
            this.buttonDeny.UseVisualStyleBackColor = false;
            this.buttonDeny.Click += new System.EventHandler(this.buttonDeny_Click);
            // 
            // buttonAllow
            // 
            this.buttonAllow.AutoSize = true;
            this.buttonAllow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buttonAllow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAllow.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonAllow.Location = new System.Drawing.Point(232, 3);
            this.buttonAllow.Name = "buttonAllow";
            this.buttonAllow.Size = new System.Drawing.Size(42, 28);
            this.buttonAllow.TabIndex = 0;
            this.buttonAllow.Text = Properties.Resources.Allow;
            this.buttonAllow.UseVisualStyleBackColor = false;
            this.buttonAllow.Click += new System.EventHandler(this.buttonAllow_Click);
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelIP.Location = new System.Drawing.Point(130, 9);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(18, 16);
            this.labelIP.TabIndex = 1;
            this.labelIP.Text = "IP";
            // 
            // labelName
            // 
            this.labelName.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelName.Location = new System.Drawing.Point(3, 9);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(121, 16);
            this.labelName.TabIndex = 1;
            this.labelName.Text = "name";
            // 
            // buttonClear
            // 
            this.buttonClear.AutoSize = true;
            this.buttonClear.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClear.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonClear.Location = new System.Drawing.Point(328, 3);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(42, 28);
            this.buttonClear.TabIndex = 2;
            this.buttonClear.Text = Properties.Resources.Clear;
            this.buttonClear.UseVisualStyleBackColor = false;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // RecentComputerPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelIP);
            this.Controls.Add(this.buttonAllow);
            this.Controls.Add(this.buttonDeny);
            this.Name = "RecentComputerPanel";
            this.Size = new System.Drawing.Size(376, 35);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Private Fields
        private IContainer components;
        private Button buttonDeny;
        private Button buttonAllow;
        private Label labelIP;
        private Label labelName;
        private Button buttonClear;
        #endregion
    }
}
