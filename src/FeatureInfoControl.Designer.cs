using BrightIdeasSoftware;
using SuperMap.License.Properties;

namespace SuperMap.License
{
    partial class FeatureInfoControl
    {
        private System.ComponentModel.IContainer components;
        private ObjectListView listViewFeatureInfos;
        private OLVColumn columnHeader1;
        private OLVColumn columnHeader2;
        private OLVColumn columnHeader5;
        private OLVColumn columnHeader6;
        private OLVColumn columnHeader4;
        private OLVColumn columnHeader3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ImageList groupImageList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeatureInfoControl));
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupImageList = new System.Windows.Forms.ImageList(this.components);
            this.listViewFeatureInfos = new ObjectListView();
            this.columnHeader1 = new OLVColumn();
            this.columnHeader2 = new OLVColumn();
            this.columnHeader5 = new OLVColumn();
            this.columnHeader6 = new OLVColumn();
            this.columnHeader4 = new OLVColumn();
            this.columnHeader3 = new OLVColumn();
            ((System.ComponentModel.ISupportInitialize)(this.listViewFeatureInfos)).BeginInit();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(807, 15);
            this.panel5.TabIndex = 3;
            // 
            // groupImageList
            // 
            this.groupImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("groupImageList.ImageStream")));
            this.groupImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.groupImageList.Images.SetKeyName(0, "SL");
            this.groupImageList.Images.SetKeyName(1, "Max");
            this.groupImageList.Images.SetKeyName(2, "Net");
            this.groupImageList.Images.SetKeyName(3, "Trial");
            // 
            // listViewFeatureInfos
            // 
            this.listViewFeatureInfos.AllColumns.Add(this.columnHeader1);
            this.listViewFeatureInfos.AllColumns.Add(this.columnHeader2);
            this.listViewFeatureInfos.AllColumns.Add(this.columnHeader5);
            this.listViewFeatureInfos.AllColumns.Add(this.columnHeader6);
            this.listViewFeatureInfos.AllColumns.Add(this.columnHeader4);
            this.listViewFeatureInfos.AllColumns.Add(this.columnHeader3);
            this.listViewFeatureInfos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewFeatureInfos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader4,
            this.columnHeader3});
            this.listViewFeatureInfos.CopySelectionOnControlC = false;
            this.listViewFeatureInfos.CopySelectionOnControlCUsesDragSource = false;
            this.listViewFeatureInfos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFeatureInfos.Font = new System.Drawing.Font(Resources.fontMicro, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewFeatureInfos.FullRowSelect = true;
            this.listViewFeatureInfos.GridLines = true;
            this.listViewFeatureInfos.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewFeatureInfos.Location = new System.Drawing.Point(0, 15);
            this.listViewFeatureInfos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listViewFeatureInfos.Name = "listViewFeatureInfos";
            this.listViewFeatureInfos.Size = new System.Drawing.Size(807, 455);
            this.listViewFeatureInfos.TabIndex = 2;
            this.listViewFeatureInfos.UseCompatibleStateImageBehavior = false;
            this.listViewFeatureInfos.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.AspectName = "Name";
            this.columnHeader1.HeaderForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.columnHeader1.MaximumWidth = 500;
            this.columnHeader1.MinimumWidth = 300;
            this.columnHeader1.Text = Resources.name;
            this.columnHeader1.ToolTipText = Resources.currentmodule;
            this.columnHeader1.UseInitialLetterForGroup = true;
            this.columnHeader1.Width = 300;
            // 
            // columnHeader2
            // 
            this.columnHeader2.AspectName = "Type";
            this.columnHeader2.HeaderForeColor = System.Drawing.Color.FromArgb(1, 0, 92);
            this.columnHeader2.MaximumWidth = 120;
            this.columnHeader2.MinimumWidth = 80;
            this.columnHeader2.Text = Resources.type;
            this.columnHeader2.ToolTipText = Resources.typeTip;
            this.columnHeader2.UseInitialLetterForGroup = true;
            this.columnHeader2.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.AspectName = "StartEndTime";
            this.columnHeader5.HeaderForeColor = System.Drawing.Color.FromArgb(1, 0, 92);
            this.columnHeader5.MaximumWidth = 360;
            this.columnHeader5.MinimumWidth = 220;
            this.columnHeader5.Text = Resources.startEndTimeText;
            this.columnHeader5.ToolTipText = Resources.startEndTimeTextTip;
            this.columnHeader5.UseInitialLetterForGroup = true;
            this.columnHeader5.Width = 220;
            // 
            // columnHeader6
            // 
            this.columnHeader6.AspectName = "Capacity";
            this.columnHeader6.HeaderForeColor = System.Drawing.Color.FromArgb(1, 0, 92);
            this.columnHeader6.MaximumWidth = 150;
            this.columnHeader6.MinimumWidth = 90;
            this.columnHeader6.Text = Resources.useInfo;
            this.columnHeader6.ToolTipText = Resources.useInfoTip;
            this.columnHeader6.UseInitialLetterForGroup = true;
            this.columnHeader6.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.AspectName = "DetachedCount";
            this.columnHeader4.HeaderForeColor = System.Drawing.Color.FromArgb(1, 0, 92);
            this.columnHeader4.MaximumWidth = 120;
            this.columnHeader4.MinimumWidth = 80;
            this.columnHeader4.Text = Resources.loan;
            this.columnHeader4.ToolTipText = Resources.loanTip;
            this.columnHeader4.UseInitialLetterForGroup = true;
            this.columnHeader4.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.AspectName = "HaspKey";
            this.columnHeader3.HeaderForeColor = System.Drawing.Color.FromArgb(1, 0, 92);
            this.columnHeader3.MaximumWidth = 300;
            this.columnHeader3.MinimumWidth = 200;
            this.columnHeader3.Text = Resources.belongProduct;
            this.columnHeader3.ToolTipText = Resources.belongProductTip;
            this.columnHeader3.UseInitialLetterForGroup = true;
            this.columnHeader3.Width = 200;
            // 
            // FeatureInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewFeatureInfos);
            this.Controls.Add(this.panel5);
            this.Name = "FeatureInfoControl";
            this.Size = new System.Drawing.Size(807, 470);
            ((System.ComponentModel.ISupportInitialize)(this.listViewFeatureInfos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
