namespace SuperMap.License
{
    partial class CancelDetachControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Visual Studio 

        private void InitializeComponent()
        {
            this.panelMsgNoLic = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.buttonCancelDetach = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.mc_comboBoxProducts = new System.Windows.Forms.ComboBox();
            this.richTextBoxDetachInfo = new System.Windows.Forms.RichTextBox();
            this.panelMsgNoLic.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMsgNoLic
            // 
            this.panelMsgNoLic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMsgNoLic.Controls.Add(this.label13);
            this.panelMsgNoLic.Location = new System.Drawing.Point(184, 142);
            this.panelMsgNoLic.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelMsgNoLic.Name = "panelMsgNoLic";
            this.panelMsgNoLic.Size = new System.Drawing.Size(559, 46);
            this.panelMsgNoLic.TabIndex = 28;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(150)))), ((int)(((byte)(9)))));
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Font = new System.Drawing.Font("Microsoft YaHei", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(360, 45);
            this.label13.TabIndex = 8;
            this.label13.Text = global::SuperMap.License.Properties.Resources.NoDetachProduct;
            // 
            // buttonCancelDetach
            // 
            this.buttonCancelDetach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancelDetach.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(150)))), ((int)(((byte)(9)))));
            this.buttonCancelDetach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancelDetach.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonCancelDetach.ForeColor = System.Drawing.Color.White;
            this.buttonCancelDetach.Location = new System.Drawing.Point(648, 310);
            this.buttonCancelDetach.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonCancelDetach.Name = "buttonCancelDetach";
            this.buttonCancelDetach.Size = new System.Drawing.Size(120, 60);
            this.buttonCancelDetach.TabIndex = 31;
            this.buttonCancelDetach.Text = global::SuperMap.License.Properties.Resources.CancelDetach;
            this.buttonCancelDetach.UseVisualStyleBackColor = false;
            this.buttonCancelDetach.Click += new System.EventHandler(this.buttonCancelDetach_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(29, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(134, 31);
            this.label8.TabIndex = 30;
            this.label8.Text = global::SuperMap.License.Properties.Resources.BorrowProduct;
            // 
            // mc_comboBoxProducts
            // 
            this.mc_comboBoxProducts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_comboBoxProducts.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mc_comboBoxProducts.FormattingEnabled = true;
            this.mc_comboBoxProducts.Location = new System.Drawing.Point(185, 39);
            this.mc_comboBoxProducts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mc_comboBoxProducts.Name = "mc_comboBoxProducts";
            this.mc_comboBoxProducts.Size = new System.Drawing.Size(583, 39);
            this.mc_comboBoxProducts.TabIndex = 29;
            this.mc_comboBoxProducts.SelectedIndexChanged += new System.EventHandler(this.mc_comboBoxProducts_SelectedIndexChanged);
            // 
            // richTextBoxDetachInfo
            // 
            this.richTextBoxDetachInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxDetachInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.richTextBoxDetachInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxDetachInfo.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBoxDetachInfo.Location = new System.Drawing.Point(35, 94);
            this.richTextBoxDetachInfo.Name = "richTextBoxDetachInfo";
            this.richTextBoxDetachInfo.Size = new System.Drawing.Size(733, 196);
            this.richTextBoxDetachInfo.TabIndex = 32;
            this.richTextBoxDetachInfo.Text = "";
            // 
            // CancelDetachControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.buttonCancelDetach);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.mc_comboBoxProducts);
            this.Controls.Add(this.panelMsgNoLic);
            this.Controls.Add(this.richTextBoxDetachInfo);
            this.Name = "CancelDetachControl";
            this.Size = new System.Drawing.Size(800, 417);
            this.Load += new System.EventHandler(this.CancelDetachControl_Load);
            this.panelMsgNoLic.ResumeLayout(false);
            this.panelMsgNoLic.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelMsgNoLic;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button buttonCancelDetach;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox mc_comboBoxProducts;
        private System.Windows.Forms.RichTextBox richTextBoxDetachInfo;
    }
}
