using BrightIdeasSoftware;

namespace SuperMap.License
{
    partial class SessionInfoControl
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
            this.panel6 = new System.Windows.Forms.Panel();
            this.listViewSessions = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn3 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn4 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn5 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn6 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn7 = new BrightIdeasSoftware.OLVColumn();
            ((System.ComponentModel.ISupportInitialize)(this.listViewSessions)).BeginInit();
            this.SuspendLayout();
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(807, 15);
            this.panel6.TabIndex = 4;
            // 
            // listViewSessions
            // 
            this.listViewSessions.AllColumns.Add(this.olvColumn1);
            this.listViewSessions.AllColumns.Add(this.olvColumn2);
            this.listViewSessions.AllColumns.Add(this.olvColumn3);
            this.listViewSessions.AllColumns.Add(this.olvColumn4);
            this.listViewSessions.AllColumns.Add(this.olvColumn5);
            this.listViewSessions.AllColumns.Add(this.olvColumn6);
            this.listViewSessions.AllColumns.Add(this.olvColumn7);
            this.listViewSessions.BackColor = System.Drawing.Color.White;
            this.listViewSessions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewSessions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvColumn2,
            this.olvColumn3,
            this.olvColumn4,
            this.olvColumn5,
            this.olvColumn6,
            this.olvColumn7});
            this.listViewSessions.CopySelectionOnControlC = false;
            this.listViewSessions.CopySelectionOnControlCUsesDragSource = false;
            this.listViewSessions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSessions.Font = new System.Drawing.Font(Properties.Resources.fontMicro, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewSessions.FullRowSelect = true;
            this.listViewSessions.UseHyperlinks = true;
            this.listViewSessions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSessions.Location = new System.Drawing.Point(0, 15);
            this.listViewSessions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listViewSessions.Name = "listViewSessions";
            this.listViewSessions.ShowGroups = false;
            this.listViewSessions.Size = new System.Drawing.Size(807, 455);
            this.listViewSessions.TabIndex = 3;
            this.listViewSessions.UseCompatibleStateImageBehavior = false;
            this.listViewSessions.View = System.Windows.Forms.View.Details;
            this.listViewSessions.CellClick += new System.EventHandler<BrightIdeasSoftware.CellClickEventArgs>(this.listViewSessions_CellClick);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "ID";
            this.olvColumn1.HeaderForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.olvColumn1.MaximumWidth = 100;
            this.olvColumn1.MinimumWidth = 40;
            this.olvColumn1.Text = "ID";
            this.olvColumn1.ToolTipText = Properties.Resources.SessionInfoControl1;
            this.olvColumn1.UseInitialLetterForGroup = true;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "Feature";
            this.olvColumn2.HeaderForeColor = System.Drawing.Color.FromArgb(1, 0, 92);
            this.olvColumn2.MaximumWidth = 500;
            this.olvColumn2.MinimumWidth = 150;
            this.olvColumn2.Text = Properties.Resources.SessionInfoControl2;
            this.olvColumn2.ToolTipText = Properties.Resources.SessionInfoControlTip2;
            this.olvColumn2.UseInitialLetterForGroup = true;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "Address";
            this.olvColumn3.HeaderForeColor = System.Drawing.Color.FromArgb(1, 0, 92);
            this.olvColumn3.MaximumWidth = 250;
            this.olvColumn3.MinimumWidth = 100;
            this.olvColumn3.Text = Properties.Resources.SessionInfoControl3;
            this.olvColumn3.ToolTipText = Properties.Resources.SessionInfoControlTip3;
            this.olvColumn3.UseInitialLetterForGroup = true;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "User";
            this.olvColumn4.HeaderForeColor = System.Drawing.Color.FromArgb(1, 0, 92);
            this.olvColumn4.MaximumWidth = 350;
            this.olvColumn4.MinimumWidth = 140;
            this.olvColumn4.Text = Properties.Resources.SessionInfoControl4;
            this.olvColumn4.ToolTipText = Properties.Resources.SessionInfoControlTip4;
            this.olvColumn4.UseInitialLetterForGroup = true;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = "Process";
            this.olvColumn5.HeaderForeColor = System.Drawing.Color.FromArgb(1, 0, 92);
            this.olvColumn5.MaximumWidth = 400;
            this.olvColumn5.MinimumWidth = 120;
            this.olvColumn5.Text = Properties.Resources.SessionInfoControl5;
            this.olvColumn5.ToolTipText = Properties.Resources.SessionInfoControlTip5;
            this.olvColumn5.UseInitialLetterForGroup = true;
            // 
            // olvColumn6
            // 
            this.olvColumn6.AspectName = "LoginTime";
            this.olvColumn6.HeaderForeColor = System.Drawing.Color.FromArgb(1, 0, 92);
            this.olvColumn6.MaximumWidth = 300;
            this.olvColumn6.MinimumWidth = 100;
            this.olvColumn6.Text = Properties.Resources.SessionInfoControl6;
            this.olvColumn6.ToolTipText = Properties.Resources.SessionInfoControlTip6;
            this.olvColumn6.UseInitialLetterForGroup = true;
            // 
            // olvColumn7
            // 
            this.olvColumn7.AspectName = "Break";
            this.olvColumn7.HeaderForeColor = System.Drawing.Color.FromArgb(1, 0, 92);
            this.olvColumn7.MaximumWidth = 300;
            this.olvColumn7.MinimumWidth = 120;
            this.olvColumn7.Text = Properties.Resources.SessionInfoControl7;
            this.olvColumn7.ToolTipText = Properties.Resources.SessionInfoControl7;
            this.olvColumn7.Hyperlink = true;
            this.olvColumn7.UseInitialLetterForGroup = true;
            // 
            // SessionInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewSessions);
            this.Controls.Add(this.panel6);
            this.Name = "SessionInfoControl";
            this.Size = new System.Drawing.Size(807, 470);
            ((System.ComponentModel.ISupportInitialize)(this.listViewSessions)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BrightIdeasSoftware.ObjectListView listViewSessions;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private BrightIdeasSoftware.OLVColumn olvColumn2;
        private BrightIdeasSoftware.OLVColumn olvColumn3;
        private BrightIdeasSoftware.OLVColumn olvColumn4;
        private BrightIdeasSoftware.OLVColumn olvColumn5;
        private BrightIdeasSoftware.OLVColumn olvColumn6;
        private BrightIdeasSoftware.OLVColumn olvColumn7;
        private System.Windows.Forms.Panel panel6;
    }
}
