namespace LanveRia
{
    partial class MainForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panHeader = new System.Windows.Forms.Panel();
            this.picCenter = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picMin = new System.Windows.Forms.PictureBox();
            this.labAppName = new System.Windows.Forms.Label();
            this.labAppTitle = new System.Windows.Forms.Label();
            this.picHelp = new System.Windows.Forms.PictureBox();
            this.picQzyy = new System.Windows.Forms.PictureBox();
            this.picJyxt = new System.Windows.Forms.PictureBox();
            this.picYwbl = new System.Windows.Forms.PictureBox();
            this.picYjjc = new System.Windows.Forms.PictureBox();
            this.picHome = new System.Windows.Forms.PictureBox();
            this.panMain = new System.Windows.Forms.Panel();
            this.panHome = new System.Windows.Forms.Panel();
            this.panHelp = new System.Windows.Forms.Panel();
            this.panYjjc = new System.Windows.Forms.Panel();
            this.panQzyy = new System.Windows.Forms.Panel();
            this.panYwbl = new System.Windows.Forms.Panel();
            this.panJyxt = new System.Windows.Forms.Panel();
            this.panBottom = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblKfdh = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.显示主界面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panCenter = new System.Windows.Forms.Panel();
            this.panHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQzyy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJyxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picYwbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picYjjc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHome)).BeginInit();
            this.panMain.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.BackColor = System.Drawing.Color.DodgerBlue;
            this.panHeader.Controls.Add(this.picCenter);
            this.panHeader.Controls.Add(this.picClose);
            this.panHeader.Controls.Add(this.picMin);
            this.panHeader.Controls.Add(this.labAppName);
            this.panHeader.Controls.Add(this.labAppTitle);
            this.panHeader.Controls.Add(this.picHelp);
            this.panHeader.Controls.Add(this.picQzyy);
            this.panHeader.Controls.Add(this.picJyxt);
            this.panHeader.Controls.Add(this.picYwbl);
            this.panHeader.Controls.Add(this.picYjjc);
            this.panHeader.Controls.Add(this.picHome);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(900, 105);
            this.panHeader.TabIndex = 0;
            this.panHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panHeader_MouseDown);
            // 
            // picCenter
            // 
            this.picCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCenter.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCenter.Image = global::LanveRia.Properties.Resources.icon_06;
            this.picCenter.Location = new System.Drawing.Point(540, 0);
            this.picCenter.Name = "picCenter";
            this.picCenter.Size = new System.Drawing.Size(90, 105);
            this.picCenter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCenter.TabIndex = 9;
            this.picCenter.TabStop = false;
            // 
            // picClose
            // 
            this.picClose.Image = global::LanveRia.Properties.Resources.关闭;
            this.picClose.Location = new System.Drawing.Point(880, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(21, 17);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picClose.TabIndex = 8;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // picMin
            // 
            this.picMin.Image = global::LanveRia.Properties.Resources.最小化;
            this.picMin.Location = new System.Drawing.Point(850, 3);
            this.picMin.Name = "picMin";
            this.picMin.Size = new System.Drawing.Size(21, 17);
            this.picMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMin.TabIndex = 7;
            this.picMin.TabStop = false;
            this.picMin.Click += new System.EventHandler(this.picMin_Click);
            // 
            // labAppName
            // 
            this.labAppName.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labAppName.ForeColor = System.Drawing.Color.White;
            this.labAppName.Location = new System.Drawing.Point(636, 66);
            this.labAppName.Name = "labAppName";
            this.labAppName.Size = new System.Drawing.Size(258, 35);
            this.labAppName.TabIndex = 7;
            this.labAppName.Text = "CA投标助手";
            this.labAppName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labAppTitle
            // 
            this.labAppTitle.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labAppTitle.ForeColor = System.Drawing.Color.White;
            this.labAppTitle.Location = new System.Drawing.Point(636, 23);
            this.labAppTitle.Name = "labAppTitle";
            this.labAppTitle.Size = new System.Drawing.Size(258, 35);
            this.labAppTitle.TabIndex = 6;
            this.labAppTitle.Text = "示例客户专用";
            this.labAppTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picHelp
            // 
            this.picHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.picHelp.Image = global::LanveRia.Properties.Resources.在线帮助;
            this.picHelp.Location = new System.Drawing.Point(450, 0);
            this.picHelp.Name = "picHelp";
            this.picHelp.Size = new System.Drawing.Size(90, 105);
            this.picHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHelp.TabIndex = 5;
            this.picHelp.TabStop = false;
            // 
            // picQzyy
            // 
            this.picQzyy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picQzyy.Dock = System.Windows.Forms.DockStyle.Left;
            this.picQzyy.Image = ((System.Drawing.Image)(resources.GetObject("picQzyy.Image")));
            this.picQzyy.Location = new System.Drawing.Point(360, 0);
            this.picQzyy.Name = "picQzyy";
            this.picQzyy.Size = new System.Drawing.Size(90, 105);
            this.picQzyy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picQzyy.TabIndex = 4;
            this.picQzyy.TabStop = false;
            // 
            // picJyxt
            // 
            this.picJyxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picJyxt.Dock = System.Windows.Forms.DockStyle.Left;
            this.picJyxt.Image = global::LanveRia.Properties.Resources.交易系统;
            this.picJyxt.Location = new System.Drawing.Point(270, 0);
            this.picJyxt.Name = "picJyxt";
            this.picJyxt.Size = new System.Drawing.Size(90, 105);
            this.picJyxt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picJyxt.TabIndex = 3;
            this.picJyxt.TabStop = false;
            // 
            // picYwbl
            // 
            this.picYwbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picYwbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.picYwbl.Image = global::LanveRia.Properties.Resources.业务办理;
            this.picYwbl.Location = new System.Drawing.Point(180, 0);
            this.picYwbl.Name = "picYwbl";
            this.picYwbl.Size = new System.Drawing.Size(90, 105);
            this.picYwbl.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picYwbl.TabIndex = 2;
            this.picYwbl.TabStop = false;
            // 
            // picYjjc
            // 
            this.picYjjc.BackColor = System.Drawing.Color.DodgerBlue;
            this.picYjjc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picYjjc.Dock = System.Windows.Forms.DockStyle.Left;
            this.picYjjc.Image = global::LanveRia.Properties.Resources.检测修复;
            this.picYjjc.Location = new System.Drawing.Point(90, 0);
            this.picYjjc.Name = "picYjjc";
            this.picYjjc.Size = new System.Drawing.Size(90, 105);
            this.picYjjc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picYjjc.TabIndex = 1;
            this.picYjjc.TabStop = false;
            // 
            // picHome
            // 
            this.picHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(106)))), ((int)(((byte)(255)))));
            this.picHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picHome.Dock = System.Windows.Forms.DockStyle.Left;
            this.picHome.Image = global::LanveRia.Properties.Resources.icon_01;
            this.picHome.Location = new System.Drawing.Point(0, 0);
            this.picHome.Name = "picHome";
            this.picHome.Size = new System.Drawing.Size(90, 105);
            this.picHome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHome.TabIndex = 0;
            this.picHome.TabStop = false;
            // 
            // panMain
            // 
            this.panMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panMain.BackColor = System.Drawing.Color.White;
            this.panMain.Controls.Add(this.panCenter);
            this.panMain.Controls.Add(this.panHome);
            this.panMain.Controls.Add(this.panHelp);
            this.panMain.Controls.Add(this.panYjjc);
            this.panMain.Controls.Add(this.panQzyy);
            this.panMain.Controls.Add(this.panYwbl);
            this.panMain.Controls.Add(this.panJyxt);
            this.panMain.Location = new System.Drawing.Point(0, 105);
            this.panMain.Name = "panMain";
            this.panMain.Padding = new System.Windows.Forms.Padding(1);
            this.panMain.Size = new System.Drawing.Size(900, 460);
            this.panMain.TabIndex = 3;
            this.panMain.Paint += new System.Windows.Forms.PaintEventHandler(this.panMain_Paint);
            // 
            // panHome
            // 
            this.panHome.Location = new System.Drawing.Point(33, 63);
            this.panHome.Name = "panHome";
            this.panHome.Size = new System.Drawing.Size(134, 129);
            this.panHome.TabIndex = 1;
            // 
            // panHelp
            // 
            this.panHelp.Location = new System.Drawing.Point(242, 229);
            this.panHelp.Name = "panHelp";
            this.panHelp.Size = new System.Drawing.Size(134, 129);
            this.panHelp.TabIndex = 2;
            // 
            // panYjjc
            // 
            this.panYjjc.Location = new System.Drawing.Point(190, 63);
            this.panYjjc.Name = "panYjjc";
            this.panYjjc.Size = new System.Drawing.Size(134, 129);
            this.panYjjc.TabIndex = 2;
            // 
            // panQzyy
            // 
            this.panQzyy.Location = new System.Drawing.Point(702, 63);
            this.panQzyy.Name = "panQzyy";
            this.panQzyy.Size = new System.Drawing.Size(134, 129);
            this.panQzyy.TabIndex = 2;
            // 
            // panYwbl
            // 
            this.panYwbl.Location = new System.Drawing.Point(357, 63);
            this.panYwbl.Name = "panYwbl";
            this.panYwbl.Size = new System.Drawing.Size(134, 129);
            this.panYwbl.TabIndex = 2;
            // 
            // panJyxt
            // 
            this.panJyxt.Location = new System.Drawing.Point(517, 63);
            this.panJyxt.Name = "panJyxt";
            this.panJyxt.Size = new System.Drawing.Size(134, 129);
            this.panJyxt.TabIndex = 2;
            // 
            // panBottom
            // 
            this.panBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panBottom.BackColor = System.Drawing.SystemColors.Control;
            this.panBottom.Controls.Add(this.label2);
            this.panBottom.Controls.Add(this.lblKfdh);
            this.panBottom.Controls.Add(this.lblVersion);
            this.panBottom.Location = new System.Drawing.Point(0, 565);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(900, 35);
            this.panBottom.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(363, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 17);
            this.label2.TabIndex = 10;
            this.label2.Text = "客服QQ：4000000000";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // lblKfdh
            // 
            this.lblKfdh.AutoSize = true;
            this.lblKfdh.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblKfdh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblKfdh.Location = new System.Drawing.Point(723, 10);
            this.lblKfdh.Name = "lblKfdh";
            this.lblKfdh.Size = new System.Drawing.Size(148, 17);
            this.lblKfdh.TabIndex = 8;
            this.lblKfdh.Text = "客服电话：400-000-0000";
            this.lblKfdh.Click += new System.EventHandler(this.lblKfdh_Click);
            this.lblKfdh.DoubleClick += new System.EventHandler(this.lblKfdh_DoubleClick);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVersion.Location = new System.Drawing.Point(30, 10);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(107, 17);
            this.lblVersion.TabIndex = 6;
            this.lblVersion.Text = "当前版本号：1.0.1";
            this.lblVersion.Click += new System.EventHandler(this.lblVersion_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "CA投标助手";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示主界面ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 48);
            // 
            // 显示主界面ToolStripMenuItem
            // 
            this.显示主界面ToolStripMenuItem.Name = "显示主界面ToolStripMenuItem";
            this.显示主界面ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.显示主界面ToolStripMenuItem.Text = "显示主界面";
            this.显示主界面ToolStripMenuItem.Click += new System.EventHandler(this.显示主界面ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // panCenter
            // 
            this.panCenter.Location = new System.Drawing.Point(450, 229);
            this.panCenter.Name = "panCenter";
            this.panCenter.Size = new System.Drawing.Size(134, 129);
            this.panCenter.TabIndex = 3;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CA投标助手";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.MainForm_Layout);
            this.panHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQzyy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJyxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picYwbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picYjjc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHome)).EndInit();
            this.panMain.ResumeLayout(false);
            this.panBottom.ResumeLayout(false);
            this.panBottom.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.PictureBox picHome;
        private System.Windows.Forms.PictureBox picHelp;
        private System.Windows.Forms.PictureBox picQzyy;
        private System.Windows.Forms.PictureBox picJyxt;
        private System.Windows.Forms.PictureBox picYwbl;
        private System.Windows.Forms.PictureBox picYjjc;
        private System.Windows.Forms.Label labAppTitle;
        private System.Windows.Forms.Label labAppName;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picMin;
        private System.Windows.Forms.Panel panMain;
        private System.Windows.Forms.Panel panHome;
        private System.Windows.Forms.Panel panHelp;
        private System.Windows.Forms.Panel panYjjc;
        private System.Windows.Forms.Panel panQzyy;
        private System.Windows.Forms.Panel panYwbl;
        private System.Windows.Forms.Panel panJyxt;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblKfdh;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 显示主界面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.PictureBox picCenter;
        private System.Windows.Forms.Panel panCenter;
    }
}
