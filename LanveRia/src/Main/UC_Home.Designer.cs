namespace LanveRia.Main
{
    partial class UC_Home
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labCert = new System.Windows.Forms.Label();
            this.labTip = new System.Windows.Forms.Label();
            this.panMain = new System.Windows.Forms.Panel();
            this.uC_Btn1 = new LanveRia.Main.UC_Btn();
            this.groupBox1.SuspendLayout();
            this.panMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labCert);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.groupBox1.Location = new System.Drawing.Point(10, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(880, 246);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "证书信息";
            // 
            // labCert
            // 
            this.labCert.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labCert.Location = new System.Drawing.Point(30, 36);
            this.labCert.Name = "labCert";
            this.labCert.Size = new System.Drawing.Size(830, 196);
            this.labCert.TabIndex = 0;
            this.labCert.Text = "未检测到CA锁";
            // 
            // labTip
            // 
            this.labTip.ForeColor = System.Drawing.Color.Red;
            this.labTip.Location = new System.Drawing.Point(10, 258);
            this.labTip.Name = "labTip";
            this.labTip.Size = new System.Drawing.Size(880, 36);
            this.labTip.TabIndex = 1;
            this.labTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panMain
            // 
            this.panMain.AutoScroll = true;
            this.panMain.Controls.Add(this.uC_Btn1);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panMain.Location = new System.Drawing.Point(0, 300);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(900, 160);
            this.panMain.TabIndex = 2;
            // 
            // uC_Btn1
            // 
            this.uC_Btn1.Location = new System.Drawing.Point(0, 0);
            this.uC_Btn1.Name = "uC_Btn1";
            this.uC_Btn1.Size = new System.Drawing.Size(900, 160);
            this.uC_Btn1.TabIndex = 0;
            // 
            // UC_Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labTip);
            this.Controls.Add(this.panMain);
            this.Name = "UC_Home";
            this.Size = new System.Drawing.Size(900, 460);
            this.groupBox1.ResumeLayout(false);
            this.panMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labCert;
        private System.Windows.Forms.Label labTip;
        private System.Windows.Forms.Panel panMain;
        public LanveRia.Main.UC_Btn uC_Btn1;
    }
}
