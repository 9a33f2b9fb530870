namespace LanveRia.Ywbl
{
    partial class DeferApplyEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeferApplyEditForm));
            this.panLoading = new System.Windows.Forms.Panel();
            this.labLoading = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.panDetail = new System.Windows.Forms.Panel();
            this.panInfo = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.picFj01 = new System.Windows.Forms.PictureBox();
            this.picSqd = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.gbFpInfo = new System.Windows.Forms.Panel();
            this.panFpInfo = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtGmf_dwdh = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtGmf_dwzh = new System.Windows.Forms.TextBox();
            this.txtGmf_dwyh = new System.Windows.Forms.TextBox();
            this.txtGmf_dzyx = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtGmf_dwdz = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtGmf_mc = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtGmf_nssbh = new System.Windows.Forms.TextBox();
            this.chkNeedFp = new System.Windows.Forms.CheckedListBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.panReason = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labReason = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.panLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.panDetail.SuspendLayout();
            this.panInfo.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFj01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSqd)).BeginInit();
            this.gbFpInfo.SuspendLayout();
            this.panFpInfo.SuspendLayout();
            this.panReason.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panLoading
            // 
            this.panLoading.BackColor = System.Drawing.Color.White;
            this.panLoading.Controls.Add(this.labLoading);
            this.panLoading.Controls.Add(this.picLoading);
            this.panLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panLoading.Location = new System.Drawing.Point(0, 0);
            this.panLoading.Name = "panLoading";
            this.panLoading.Size = new System.Drawing.Size(1024, 617);
            this.panLoading.TabIndex = 1;
            // 
            // labLoading
            // 
            this.labLoading.Font = new System.Drawing.Font("微软雅黑", 21F);
            this.labLoading.Location = new System.Drawing.Point(25, 576);
            this.labLoading.Name = "labLoading";
            this.labLoading.Size = new System.Drawing.Size(974, 36);
            this.labLoading.TabIndex = 3;
            this.labLoading.Text = "处理中，请稍后。。。";
            this.labLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picLoading
            // 
            this.picLoading.Image = global::LanveRia.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(337, 156);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(350, 350);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLoading.TabIndex = 2;
            this.picLoading.TabStop = false;
            // 
            // panDetail
            // 
            this.panDetail.Controls.Add(this.panInfo);
            this.panDetail.Controls.Add(this.panReason);
            this.panDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDetail.Location = new System.Drawing.Point(0, 0);
            this.panDetail.Name = "panDetail";
            this.panDetail.Size = new System.Drawing.Size(1024, 617);
            this.panDetail.TabIndex = 2;
            // 
            // panInfo
            // 
            this.panInfo.Controls.Add(this.btnSave);
            this.panInfo.Controls.Add(this.chkNeedFp);
            this.panInfo.Controls.Add(this.panel12);
            this.panInfo.Controls.Add(this.gbFpInfo);
            this.panInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panInfo.Location = new System.Drawing.Point(0, 90);
            this.panInfo.Name = "panInfo";
            this.panInfo.Size = new System.Drawing.Size(1024, 522);
            this.panInfo.TabIndex = 35;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(412, 463);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(200, 36);
            this.btnSave.TabIndex = 28;
            this.btnSave.Text = "重新提交";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.White;
            this.panel12.Controls.Add(this.picFj01);
            this.panel12.Controls.Add(this.picSqd);
            this.panel12.Controls.Add(this.label19);
            this.panel12.Location = new System.Drawing.Point(690, 5);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(324, 440);
            this.panel12.TabIndex = 33;
            // 
            // picFj01
            // 
            this.picFj01.Image = global::LanveRia.Properties.Resources.重新上传;
            this.picFj01.Location = new System.Drawing.Point(116, 45);
            this.picFj01.Name = "picFj01";
            this.picFj01.Size = new System.Drawing.Size(92, 28);
            this.picFj01.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFj01.TabIndex = 101;
            this.picFj01.TabStop = false;
            this.picFj01.Click += new System.EventHandler(this.picFj01_Click);
            // 
            // picSqd
            // 
            this.picSqd.Location = new System.Drawing.Point(43, 82);
            this.picSqd.Name = "picSqd";
            this.picSqd.Size = new System.Drawing.Size(239, 319);
            this.picSqd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSqd.TabIndex = 96;
            this.picSqd.TabStop = false;
            this.picSqd.Tag = "1";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label19.Location = new System.Drawing.Point(13, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(266, 24);
            this.label19.TabIndex = 95;
            this.label19.Text = "业务申请单(支持上传png、jpg)";
            // 
            // gbFpInfo
            // 
            this.gbFpInfo.BackColor = System.Drawing.Color.White;
            this.gbFpInfo.Controls.Add(this.panel5);
            this.gbFpInfo.Controls.Add(this.panFpInfo);
            this.gbFpInfo.Controls.Add(this.label57);
            this.gbFpInfo.Controls.Add(this.label25);
            this.gbFpInfo.Location = new System.Drawing.Point(10, 5);
            this.gbFpInfo.Name = "gbFpInfo";
            this.gbFpInfo.Size = new System.Drawing.Size(670, 440);
            this.gbFpInfo.TabIndex = 31;
            // 
            // panFpInfo
            // 
            this.panFpInfo.Controls.Add(this.label28);
            this.panFpInfo.Controls.Add(this.label27);
            this.panFpInfo.Controls.Add(this.label21);
            this.panFpInfo.Controls.Add(this.txtGmf_dwdh);
            this.panFpInfo.Controls.Add(this.label15);
            this.panFpInfo.Controls.Add(this.label20);
            this.panFpInfo.Controls.Add(this.txtGmf_dwzh);
            this.panFpInfo.Controls.Add(this.txtGmf_dwyh);
            this.panFpInfo.Controls.Add(this.txtGmf_dzyx);
            this.panFpInfo.Controls.Add(this.label23);
            this.panFpInfo.Controls.Add(this.label44);
            this.panFpInfo.Controls.Add(this.txtGmf_dwdz);
            this.panFpInfo.Controls.Add(this.label45);
            this.panFpInfo.Controls.Add(this.txtGmf_mc);
            this.panFpInfo.Controls.Add(this.label22);
            this.panFpInfo.Controls.Add(this.label24);
            this.panFpInfo.Controls.Add(this.txtGmf_nssbh);
            this.panFpInfo.Location = new System.Drawing.Point(0, 82);
            this.panFpInfo.Name = "panFpInfo";
            this.panFpInfo.Size = new System.Drawing.Size(667, 355);
            this.panFpInfo.TabIndex = 54;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(611, 320);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(42, 21);
            this.label28.TabIndex = 89;
            this.label28.Text = "必填";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.Red;
            this.label27.Location = new System.Drawing.Point(611, 47);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(42, 21);
            this.label27.TabIndex = 88;
            this.label27.Text = "必填";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(611, 10);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(42, 21);
            this.label21.TabIndex = 87;
            this.label21.Text = "必填";
            // 
            // txtGmf_dwdh
            // 
            this.txtGmf_dwdh.Location = new System.Drawing.Point(178, 187);
            this.txtGmf_dwdh.Name = "txtGmf_dwdh";
            this.txtGmf_dwdh.Size = new System.Drawing.Size(431, 29);
            this.txtGmf_dwdh.TabIndex = 86;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(81, 191);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 21);
            this.label15.TabIndex = 85;
            this.label15.Text = "单位电话";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(81, 277);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 21);
            this.label20.TabIndex = 84;
            this.label20.Text = "银行账号";
            // 
            // txtGmf_dwzh
            // 
            this.txtGmf_dwzh.Location = new System.Drawing.Point(178, 273);
            this.txtGmf_dwzh.Name = "txtGmf_dwzh";
            this.txtGmf_dwzh.Size = new System.Drawing.Size(431, 29);
            this.txtGmf_dwzh.TabIndex = 83;
            // 
            // txtGmf_dwyh
            // 
            this.txtGmf_dwyh.Location = new System.Drawing.Point(178, 231);
            this.txtGmf_dwyh.Name = "txtGmf_dwyh";
            this.txtGmf_dwyh.Size = new System.Drawing.Size(431, 29);
            this.txtGmf_dwyh.TabIndex = 82;
            // 
            // txtGmf_dzyx
            // 
            this.txtGmf_dzyx.Location = new System.Drawing.Point(178, 316);
            this.txtGmf_dzyx.Name = "txtGmf_dzyx";
            this.txtGmf_dzyx.Size = new System.Drawing.Size(431, 29);
            this.txtGmf_dzyx.TabIndex = 81;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(81, 320);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(74, 21);
            this.label23.TabIndex = 80;
            this.label23.Text = "接收邮箱";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(81, 235);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(74, 21);
            this.label44.TabIndex = 79;
            this.label44.Text = "开户银行";
            // 
            // txtGmf_dwdz
            // 
            this.txtGmf_dwdz.Location = new System.Drawing.Point(178, 86);
            this.txtGmf_dwdz.Multiline = true;
            this.txtGmf_dwdz.Name = "txtGmf_dwdz";
            this.txtGmf_dwdz.Size = new System.Drawing.Size(431, 87);
            this.txtGmf_dwdz.TabIndex = 78;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(81, 89);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(74, 21);
            this.label45.TabIndex = 77;
            this.label45.Text = "单位地址";
            // 
            // txtGmf_mc
            // 
            this.txtGmf_mc.Location = new System.Drawing.Point(178, 6);
            this.txtGmf_mc.Name = "txtGmf_mc";
            this.txtGmf_mc.Size = new System.Drawing.Size(431, 29);
            this.txtGmf_mc.TabIndex = 32;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(81, 10);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(74, 21);
            this.label22.TabIndex = 31;
            this.label22.Text = "发票抬头";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(49, 47);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(106, 21);
            this.label24.TabIndex = 37;
            this.label24.Text = "纳税人识别号";
            // 
            // txtGmf_nssbh
            // 
            this.txtGmf_nssbh.Location = new System.Drawing.Point(178, 43);
            this.txtGmf_nssbh.Name = "txtGmf_nssbh";
            this.txtGmf_nssbh.Size = new System.Drawing.Size(431, 29);
            this.txtGmf_nssbh.TabIndex = 38;
            // 
            // chkNeedFp
            // 
            this.chkNeedFp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkNeedFp.CheckOnClick = true;
            this.chkNeedFp.ColumnWidth = 80;
            this.chkNeedFp.FormattingEnabled = true;
            this.chkNeedFp.Location = new System.Drawing.Point(12, 475);
            this.chkNeedFp.MultiColumn = true;
            this.chkNeedFp.Name = "chkNeedFp";
            this.chkNeedFp.Size = new System.Drawing.Size(173, 24);
            this.chkNeedFp.TabIndex = 53;
            this.chkNeedFp.Visible = false;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(81, 51);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(74, 21);
            this.label57.TabIndex = 52;
            this.label57.Text = "需要发票";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label25.Location = new System.Drawing.Point(17, 10);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(82, 24);
            this.label25.TabIndex = 7;
            this.label25.Text = "发票信息";
            // 
            // panReason
            // 
            this.panReason.BackColor = System.Drawing.SystemColors.Control;
            this.panReason.Controls.Add(this.panel1);
            this.panReason.Dock = System.Windows.Forms.DockStyle.Top;
            this.panReason.Location = new System.Drawing.Point(0, 0);
            this.panReason.Name = "panReason";
            this.panReason.Size = new System.Drawing.Size(1024, 90);
            this.panReason.TabIndex = 32;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.labReason);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(10, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1002, 79);
            this.panel1.TabIndex = 0;
            // 
            // labReason
            // 
            this.labReason.AutoSize = true;
            this.labReason.ForeColor = System.Drawing.Color.Red;
            this.labReason.Location = new System.Drawing.Point(81, 38);
            this.labReason.Name = "labReason";
            this.labReason.Size = new System.Drawing.Size(58, 21);
            this.labReason.TabIndex = 103;
            this.labReason.Text = "不通过";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(17, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 24);
            this.label1.TabIndex = 101;
            this.label1.Text = "不通过原因";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radioButton2);
            this.panel5.Controls.Add(this.radioButton1);
            this.panel5.Location = new System.Drawing.Point(178, 40);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(433, 39);
            this.panel5.TabIndex = 115;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(92, 7);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(76, 25);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "不需要";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(6, 8);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(60, 25);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "需要";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // DeferApplyEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 617);
            this.Controls.Add(this.panDetail);
            this.Controls.Add(this.panLoading);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeferApplyEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查看原因";
            this.panLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.panDetail.ResumeLayout(false);
            this.panInfo.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFj01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSqd)).EndInit();
            this.gbFpInfo.ResumeLayout(false);
            this.gbFpInfo.PerformLayout();
            this.panFpInfo.ResumeLayout(false);
            this.panFpInfo.PerformLayout();
            this.panReason.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panLoading;
        private System.Windows.Forms.Label labLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Panel panDetail;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panInfo;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.PictureBox picSqd;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel gbFpInfo;
        private System.Windows.Forms.Panel panFpInfo;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtGmf_dwdh;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtGmf_dwzh;
        private System.Windows.Forms.TextBox txtGmf_dwyh;
        private System.Windows.Forms.TextBox txtGmf_dzyx;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtGmf_dwdz;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtGmf_mc;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtGmf_nssbh;
        private System.Windows.Forms.CheckedListBox chkNeedFp;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel panReason;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labReason;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picFj01;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
    }
}
