using System.Drawing;
using System.Windows.Forms;

namespace LanveRia.Ywbl
{
    partial class DeferSLForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeferSLForm));
            panPay = new Panel();
            panel4 = new Panel();
            label68 = new Label();
            label69 = new Label();
            label70 = new Label();
            label71 = new Label();
            label72 = new Label();
            label73 = new Label();
            panel3 = new Panel();
            labRefresh = new Label();
            picPay = new PictureBox();
            lblYinLian = new Label();
            panel10 = new Panel();
            labLineFp = new Label();
            labHeadFp5 = new Label();
            labHeadFp4 = new Label();
            labHeadFp3 = new Label();
            labHeadFp2 = new Label();
            labHeadFp1 = new Label();
            btnFp = new Button();
            panFp = new Panel();
            btnFpPre = new Button();
            gbFpInfo = new Panel();
            label76 = new Label();
            label5 = new Label();
            panFpInfo = new Panel();
            label79 = new Label();
            label78 = new Label();
            label77 = new Label();
            txtGmf_dwdh = new TextBox();
            label15 = new Label();
            label20 = new Label();
            txtGmf_dwzh = new TextBox();
            txtGmf_dwyh = new TextBox();
            txtGmf_dzyx = new TextBox();
            label23 = new Label();
            label44 = new Label();
            txtGmf_dwdz = new TextBox();
            label45 = new Label();
            txtGmf_mc = new TextBox();
            label22 = new Label();
            label24 = new Label();
            txtGmf_nssbh = new TextBox();
            chkNeedFp = new CheckedListBox();
            label57 = new Label();
            label25 = new Label();
            panel12 = new Panel();
            label80 = new Label();
            labSqd = new Label();
            labsqdmb = new Label();
            picSqd = new PictureBox();
            label19 = new Label();
            panel2 = new Panel();
            label75 = new Label();
            label67 = new Label();
            panYq = new Panel();
            label74 = new Label();
            cbYear = new ComboBox();
            label39 = new Label();
            txtFreeMonth = new TextBox();
            label37 = new Label();
            txtJine = new TextBox();
            label59 = new Label();
            label6 = new Label();
            panel6 = new Panel();
            labLineDw = new Label();
            labHeadDw5 = new Label();
            labHeadDw4 = new Label();
            labHeadDw3 = new Label();
            labHeadDw2 = new Label();
            labHeadDw1 = new Label();
            panKey = new Panel();
            btnKey = new Button();
            gbKeyInfo = new Panel();
            panBgName = new Panel();
            label32 = new Label();
            txtNewName = new TextBox();
            txtNewName2 = new TextBox();
            label33 = new Label();
            cbItem = new ComboBox();
            label36 = new Label();
            labKeyCertDate = new Label();
            labKeySerialNo = new Label();
            labKeyNo = new Label();
            txtKeyCusZjhm = new TextBox();
            txtKeyCusName = new TextBox();
            label7 = new Label();
            panKeySeal = new Panel();
            labKeySeal103 = new Label();
            labKeySeal102 = new Label();
            labKeySeal101 = new Label();
            picKeySeal103 = new PictureBox();
            picKeySeal102 = new PictureBox();
            picKeySeal101 = new PictureBox();
            labKeySealDate = new Label();
            labKeySealProjectName = new Label();
            label9 = new Label();
            label10 = new Label();
            label29 = new Label();
            label43 = new Label();
            label48 = new Label();
            label49 = new Label();
            label52 = new Label();
            label54 = new Label();
            label61 = new Label();
            label62 = new Label();
            label63 = new Label();
            label64 = new Label();
            gbJbrInfo = new Panel();
            label58 = new Label();
            label60 = new Label();
            label65 = new Label();
            label66 = new Label();
            btnChangeTel = new Button();
            txtJbrTel = new TextBox();
            label8 = new Label();
            txtJbrEmail = new TextBox();
            label14 = new Label();
            txtJbrZjhm = new TextBox();
            txtJbrName = new TextBox();
            label16 = new Label();
            label26 = new Label();
            label13 = new Label();
            panel1 = new Panel();
            panHeadDw = new Panel();
            labHeadJbr1 = new Label();
            labHeadJbr2 = new Label();
            labHeadJbr3 = new Label();
            labHeadJbr4 = new Label();
            labHeadJbr5 = new Label();
            labLineJbr = new Label();
            panHeadGr = new Panel();
            gbJbrSfz = new Panel();
            btnJbrSfz2 = new PictureBox();
            btnJbrSfz1 = new PictureBox();
            label12 = new Label();
            pictJbrSfz1 = new PictureBox();
            pictJbrSfz2 = new PictureBox();
            btnJbr = new Button();
            panJbr = new Panel();
            btnJbrPre = new Button();
            labLoading = new Label();
            panLoading = new Panel();
            picLoading = new PictureBox();
            panel18 = new Panel();
            labLineQr = new Label();
            labHeadQr5 = new Label();
            labHeadQr4 = new Label();
            labHeadQr3 = new Label();
            labHeadQr2 = new Label();
            labHeadQr1 = new Label();
            panel17 = new Panel();
            panQrFp = new Panel();
            labGmf_dzyx = new Label();
            labGmf_dwyh = new Label();
            labGmf_dwdz = new Label();
            labGmf_nssbh = new Label();
            labGmf_mc = new Label();
            label31 = new Label();
            label53 = new Label();
            label51 = new Label();
            label40 = new Label();
            label50 = new Label();
            label47 = new Label();
            label46 = new Label();
            label41 = new Label();
            label56 = new Label();
            labNeedFp = new Label();
            label38 = new Label();
            labYear = new Label();
            label30 = new Label();
            labJine = new Label();
            label42 = new Label();
            labItemName = new Label();
            label34 = new Label();
            labPackName = new Label();
            label35 = new Label();
            labCusZjhm = new Label();
            label17 = new Label();
            labCusName = new Label();
            lab = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            label55 = new Label();
            btnOrder = new Button();
            panQr = new Panel();
            btnOrderPre = new Button();
            timerPay = new Timer(this.components);
            panTip = new Panel();
            label18 = new Label();
            label11 = new Label();
            picKf = new PictureBox();
            btnClose = new Button();
            panel5 = new Panel();
            radioButton2 = new RadioButton();
            radioButton1 = new RadioButton();
            panPay.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picPay)).BeginInit();
            panel10.SuspendLayout();
            panFp.SuspendLayout();
            gbFpInfo.SuspendLayout();
            panFpInfo.SuspendLayout();
            panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picSqd)).BeginInit();
            panel2.SuspendLayout();
            panYq.SuspendLayout();
            panel6.SuspendLayout();
            panKey.SuspendLayout();
            gbKeyInfo.SuspendLayout();
            panBgName.SuspendLayout();
            panKeySeal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picKeySeal103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picKeySeal102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picKeySeal101)).BeginInit();
            gbJbrInfo.SuspendLayout();
            panel1.SuspendLayout();
            panHeadDw.SuspendLayout();
            gbJbrSfz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(btnJbrSfz2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnJbrSfz1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictJbrSfz1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictJbrSfz2)).BeginInit();
            panJbr.SuspendLayout();
            panLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picLoading)).BeginInit();
            panel18.SuspendLayout();
            panel17.SuspendLayout();
            panQrFp.SuspendLayout();
            panQr.SuspendLayout();
            panTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picKf)).BeginInit();
            panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panPay
            // 
            panPay.Controls.Add(panel4);
            panPay.Controls.Add(panel3);
            panPay.Dock = DockStyle.Fill;
            panPay.Location = new Point(0, 0);
            panPay.Name = "panPay";
            panPay.Size = new Size(1024, 768);
            panPay.TabIndex = 0;
            // 
            // panel4
            // 
            panel4.BackColor = Color.White;
            panel4.Controls.Add(label68);
            panel4.Controls.Add(label69);
            panel4.Controls.Add(label70);
            panel4.Controls.Add(label71);
            panel4.Controls.Add(label72);
            panel4.Controls.Add(label73);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(0, 0);
            panel4.Margin = new Padding(5);
            panel4.Name = "panel4";
            panel4.Size = new Size(1024, 80);
            panel4.TabIndex = 24;
            // 
            // label68
            // 
            label68.BackColor = Color.DodgerBlue;
            label68.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label68.ForeColor = Color.FromArgb(51, 51, 51);
            label68.Location = new Point(715, 77);
            label68.Name = "label68";
            label68.Size = new Size(117, 2);
            label68.TabIndex = 6;
            // 
            // label69
            // 
            label69.AutoSize = true;
            label69.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label69.ForeColor = Color.FromArgb(51, 51, 51);
            label69.Location = new Point(719, 26);
            label69.Name = "label69";
            label69.Size = new Size(96, 28);
            label69.TabIndex = 4;
            label69.Text = "支付提交";
            // 
            // label70
            // 
            label70.AutoSize = true;
            label70.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label70.ForeColor = Color.FromArgb(51, 51, 51);
            label70.Location = new Point(559, 26);
            label70.Name = "label70";
            label70.Size = new Size(96, 28);
            label70.TabIndex = 3;
            label70.Text = "信息确认";
            // 
            // label71
            // 
            label71.AutoSize = true;
            label71.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label71.ForeColor = Color.FromArgb(51, 51, 51);
            label71.Location = new Point(390, 26);
            label71.Name = "label71";
            label71.Size = new Size(96, 28);
            label71.TabIndex = 2;
            label71.Text = "延期信息";
            // 
            // label72
            // 
            label72.AutoSize = true;
            label72.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label72.ForeColor = Color.FromArgb(51, 51, 51);
            label72.Location = new Point(218, 26);
            label72.Name = "label72";
            label72.Size = new Size(117, 28);
            label72.TabIndex = 1;
            label72.Text = "经办人信息";
            // 
            // label73
            // 
            label73.AutoSize = true;
            label73.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label73.ForeColor = Color.FromArgb(51, 51, 51);
            label73.Location = new Point(50, 26);
            label73.Name = "label73";
            label73.Size = new Size(96, 28);
            label73.TabIndex = 0;
            label73.Text = "锁内信息";
            // 
            // panel3
            // 
            panel3.BackColor = Color.White;
            panel3.Controls.Add(labRefresh);
            panel3.Controls.Add(picPay);
            panel3.Controls.Add(lblYinLian);
            panel3.Location = new Point(10, 90);
            panel3.Name = "panel3";
            panel3.Size = new Size(1004, 602);
            panel3.TabIndex = 25;
            // 
            // labRefresh
            // 
            labRefresh.AutoSize = true;
            labRefresh.Cursor = Cursors.Hand;
            labRefresh.Font = new Font("微软雅黑", 14F);
            labRefresh.Location = new Point(477, 486);
            labRefresh.Name = "labRefresh";
            labRefresh.Size = new Size(50, 25);
            labRefresh.TabIndex = 7;
            labRefresh.Text = "刷新";
            labRefresh.Click += new System.EventHandler(labRefresh_Click);
            // 
            // picPay
            // 
            picPay.Location = new Point(352, 151);
            picPay.Name = "picPay";
            picPay.Size = new Size(300, 300);
            picPay.SizeMode = PictureBoxSizeMode.Zoom;
            picPay.TabIndex = 4;
            picPay.TabStop = false;
            // 
            // lblYinLian
            // 
            lblYinLian.AutoSize = true;
            lblYinLian.Font = new Font("微软雅黑", 16F);
            lblYinLian.Location = new Point(331, 99);
            lblYinLian.Name = "lblYinLian";
            lblYinLian.Size = new Size(343, 30);
            lblYinLian.TabIndex = 3;
            lblYinLian.Text = "支持微信、支付宝、银联扫码支付";
            // 
            // panel10
            // 
            panel10.BackColor = Color.White;
            panel10.Controls.Add(labLineFp);
            panel10.Controls.Add(labHeadFp5);
            panel10.Controls.Add(labHeadFp4);
            panel10.Controls.Add(labHeadFp3);
            panel10.Controls.Add(labHeadFp2);
            panel10.Controls.Add(labHeadFp1);
            panel10.Dock = DockStyle.Top;
            panel10.Location = new Point(0, 0);
            panel10.Margin = new Padding(5);
            panel10.Name = "panel10";
            panel10.Size = new Size(1024, 80);
            panel10.TabIndex = 24;
            // 
            // labLineFp
            // 
            labLineFp.BackColor = Color.DodgerBlue;
            labLineFp.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labLineFp.ForeColor = Color.FromArgb(51, 51, 51);
            labLineFp.Location = new Point(380, 77);
            labLineFp.Name = "labLineFp";
            labLineFp.Size = new Size(117, 2);
            labLineFp.TabIndex = 6;
            // 
            // labHeadFp5
            // 
            labHeadFp5.AutoSize = true;
            labHeadFp5.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadFp5.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadFp5.Location = new Point(719, 26);
            labHeadFp5.Name = "labHeadFp5";
            labHeadFp5.Size = new Size(96, 28);
            labHeadFp5.TabIndex = 4;
            labHeadFp5.Text = "支付提交";
            // 
            // labHeadFp4
            // 
            labHeadFp4.AutoSize = true;
            labHeadFp4.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadFp4.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadFp4.Location = new Point(559, 26);
            labHeadFp4.Name = "labHeadFp4";
            labHeadFp4.Size = new Size(96, 28);
            labHeadFp4.TabIndex = 3;
            labHeadFp4.Text = "信息确认";
            // 
            // labHeadFp3
            // 
            labHeadFp3.AutoSize = true;
            labHeadFp3.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadFp3.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadFp3.Location = new Point(390, 26);
            labHeadFp3.Name = "labHeadFp3";
            labHeadFp3.Size = new Size(96, 28);
            labHeadFp3.TabIndex = 2;
            labHeadFp3.Text = "延期信息";
            // 
            // labHeadFp2
            // 
            labHeadFp2.AutoSize = true;
            labHeadFp2.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadFp2.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadFp2.Location = new Point(218, 26);
            labHeadFp2.Name = "labHeadFp2";
            labHeadFp2.Size = new Size(117, 28);
            labHeadFp2.TabIndex = 1;
            labHeadFp2.Text = "经办人信息";
            // 
            // labHeadFp1
            // 
            labHeadFp1.AutoSize = true;
            labHeadFp1.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadFp1.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadFp1.Location = new Point(50, 26);
            labHeadFp1.Name = "labHeadFp1";
            labHeadFp1.Size = new Size(96, 28);
            labHeadFp1.TabIndex = 0;
            labHeadFp1.Text = "锁内信息";
            // 
            // btnFp
            // 
            btnFp.BackColor = Color.DodgerBlue;
            btnFp.FlatStyle = FlatStyle.Flat;
            btnFp.ForeColor = Color.White;
            btnFp.Location = new Point(535, 715);
            btnFp.Name = "btnFp";
            btnFp.Size = new Size(200, 36);
            btnFp.TabIndex = 28;
            btnFp.Text = "下一步";
            btnFp.UseVisualStyleBackColor = false;
            btnFp.Click += new System.EventHandler(btnFp_Click);
            // 
            // panFp
            // 
            panFp.Controls.Add(btnFpPre);
            panFp.Controls.Add(gbFpInfo);
            panFp.Controls.Add(panel12);
            panFp.Controls.Add(chkNeedFp);
            panFp.Controls.Add(panel2);
            panFp.Controls.Add(btnFp);
            panFp.Controls.Add(panel10);
            panFp.Dock = DockStyle.Fill;
            panFp.Location = new Point(0, 0);
            panFp.Name = "panFp";
            panFp.Size = new Size(1024, 768);
            panFp.TabIndex = 0;
            // 
            // btnFpPre
            // 
            btnFpPre.BackColor = Color.DodgerBlue;
            btnFpPre.FlatStyle = FlatStyle.Flat;
            btnFpPre.ForeColor = Color.White;
            btnFpPre.Location = new Point(289, 715);
            btnFpPre.Name = "btnFpPre";
            btnFpPre.Size = new Size(200, 36);
            btnFpPre.TabIndex = 33;
            btnFpPre.Text = "上一步";
            btnFpPre.UseVisualStyleBackColor = false;
            // 
            // gbFpInfo
            // 
            gbFpInfo.BackColor = Color.White;
            gbFpInfo.Controls.Add(panel5);
            gbFpInfo.Controls.Add(label76);
            gbFpInfo.Controls.Add(label5);
            gbFpInfo.Controls.Add(panFpInfo);
            gbFpInfo.Controls.Add(label57);
            gbFpInfo.Controls.Add(label25);
            gbFpInfo.Location = new Point(10, 257);
            gbFpInfo.Name = "gbFpInfo";
            gbFpInfo.Size = new Size(670, 440);
            gbFpInfo.TabIndex = 31;
            // 
            // label76
            // 
            label76.AutoSize = true;
            label76.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label76.ForeColor = Color.Red;
            label76.Location = new Point(154, 55);
            label76.Name = "label76";
            label76.Size = new Size(17, 21);
            label76.TabIndex = 112;
            label76.Text = "*";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = Color.Red;
            label5.Location = new Point(105, 12);
            label5.Name = "label5";
            label5.Size = new Size(289, 21);
            label5.TabIndex = 56;
            label5.Text = "（证书/签章发票一小时内分两次推送）";
            // 
            // panFpInfo
            // 
            panFpInfo.Controls.Add(label79);
            panFpInfo.Controls.Add(label78);
            panFpInfo.Controls.Add(label77);
            panFpInfo.Controls.Add(txtGmf_dwdh);
            panFpInfo.Controls.Add(label15);
            panFpInfo.Controls.Add(label20);
            panFpInfo.Controls.Add(txtGmf_dwzh);
            panFpInfo.Controls.Add(txtGmf_dwyh);
            panFpInfo.Controls.Add(txtGmf_dzyx);
            panFpInfo.Controls.Add(label23);
            panFpInfo.Controls.Add(label44);
            panFpInfo.Controls.Add(txtGmf_dwdz);
            panFpInfo.Controls.Add(label45);
            panFpInfo.Controls.Add(txtGmf_mc);
            panFpInfo.Controls.Add(label22);
            panFpInfo.Controls.Add(label24);
            panFpInfo.Controls.Add(txtGmf_nssbh);
            panFpInfo.Location = new Point(0, 82);
            panFpInfo.Name = "panFpInfo";
            panFpInfo.Size = new Size(667, 355);
            panFpInfo.TabIndex = 54;
            // 
            // label79
            // 
            label79.AutoSize = true;
            label79.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label79.ForeColor = Color.Red;
            label79.Location = new Point(154, 322);
            label79.Name = "label79";
            label79.Size = new Size(17, 21);
            label79.TabIndex = 115;
            label79.Text = "*";
            // 
            // label78
            // 
            label78.AutoSize = true;
            label78.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label78.ForeColor = Color.Red;
            label78.Location = new Point(154, 46);
            label78.Name = "label78";
            label78.Size = new Size(17, 21);
            label78.TabIndex = 114;
            label78.Text = "*";
            // 
            // label77
            // 
            label77.AutoSize = true;
            label77.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label77.ForeColor = Color.Red;
            label77.Location = new Point(154, 14);
            label77.Name = "label77";
            label77.Size = new Size(17, 21);
            label77.TabIndex = 113;
            label77.Text = "*";
            // 
            // txtGmf_dwdh
            // 
            txtGmf_dwdh.Location = new Point(178, 187);
            txtGmf_dwdh.Name = "txtGmf_dwdh";
            txtGmf_dwdh.Size = new Size(431, 29);
            txtGmf_dwdh.TabIndex = 86;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(81, 191);
            label15.Name = "label15";
            label15.Size = new Size(74, 21);
            label15.TabIndex = 85;
            label15.Text = "单位电话";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(81, 277);
            label20.Name = "label20";
            label20.Size = new Size(74, 21);
            label20.TabIndex = 84;
            label20.Text = "银行账号";
            // 
            // txtGmf_dwzh
            // 
            txtGmf_dwzh.Location = new Point(178, 273);
            txtGmf_dwzh.Name = "txtGmf_dwzh";
            txtGmf_dwzh.Size = new Size(431, 29);
            txtGmf_dwzh.TabIndex = 83;
            // 
            // txtGmf_dwyh
            // 
            txtGmf_dwyh.Location = new Point(178, 231);
            txtGmf_dwyh.Name = "txtGmf_dwyh";
            txtGmf_dwyh.Size = new Size(431, 29);
            txtGmf_dwyh.TabIndex = 82;
            // 
            // txtGmf_dzyx
            // 
            txtGmf_dzyx.Location = new Point(178, 316);
            txtGmf_dzyx.Name = "txtGmf_dzyx";
            txtGmf_dzyx.Size = new Size(431, 29);
            txtGmf_dzyx.TabIndex = 81;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new Point(81, 320);
            label23.Name = "label23";
            label23.Size = new Size(74, 21);
            label23.TabIndex = 80;
            label23.Text = "接收邮箱";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new Point(81, 235);
            label44.Name = "label44";
            label44.Size = new Size(74, 21);
            label44.TabIndex = 79;
            label44.Text = "开户银行";
            // 
            // txtGmf_dwdz
            // 
            txtGmf_dwdz.Location = new Point(178, 86);
            txtGmf_dwdz.Multiline = true;
            txtGmf_dwdz.Name = "txtGmf_dwdz";
            txtGmf_dwdz.Size = new Size(431, 87);
            txtGmf_dwdz.TabIndex = 78;
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new Point(81, 89);
            label45.Name = "label45";
            label45.Size = new Size(74, 21);
            label45.TabIndex = 77;
            label45.Text = "单位地址";
            // 
            // txtGmf_mc
            // 
            txtGmf_mc.Location = new Point(178, 6);
            txtGmf_mc.Name = "txtGmf_mc";
            txtGmf_mc.Size = new Size(431, 29);
            txtGmf_mc.TabIndex = 32;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(81, 10);
            label22.Name = "label22";
            label22.Size = new Size(74, 21);
            label22.TabIndex = 31;
            label22.Text = "发票抬头";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(49, 47);
            label24.Name = "label24";
            label24.Size = new Size(106, 21);
            label24.TabIndex = 37;
            label24.Text = "纳税人识别号";
            // 
            // txtGmf_nssbh
            // 
            txtGmf_nssbh.Location = new Point(178, 43);
            txtGmf_nssbh.Name = "txtGmf_nssbh";
            txtGmf_nssbh.Size = new Size(431, 29);
            txtGmf_nssbh.TabIndex = 38;
            // 
            // chkNeedFp
            // 
            chkNeedFp.BorderStyle = BorderStyle.None;
            chkNeedFp.CheckOnClick = true;
            chkNeedFp.ColumnWidth = 80;
            chkNeedFp.FormattingEnabled = true;
            chkNeedFp.Location = new Point(10, 714);
            chkNeedFp.MultiColumn = true;
            chkNeedFp.Name = "chkNeedFp";
            chkNeedFp.Size = new Size(209, 24);
            chkNeedFp.TabIndex = 53;
            chkNeedFp.Visible = false;
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Location = new Point(81, 51);
            label57.Name = "label57";
            label57.Size = new Size(74, 21);
            label57.TabIndex = 52;
            label57.Text = "需要发票";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            label25.ForeColor = Color.FromArgb(51, 51, 51);
            label25.Location = new Point(17, 10);
            label25.Name = "label25";
            label25.Size = new Size(82, 24);
            label25.TabIndex = 7;
            label25.Text = "发票信息";
            // 
            // panel12
            // 
            panel12.BackColor = Color.White;
            panel12.Controls.Add(label80);
            panel12.Controls.Add(labSqd);
            panel12.Controls.Add(labsqdmb);
            panel12.Controls.Add(picSqd);
            panel12.Controls.Add(label19);
            panel12.Location = new Point(690, 90);
            panel12.Name = "panel12";
            panel12.Size = new Size(324, 607);
            panel12.TabIndex = 30;
            // 
            // label80
            // 
            label80.AutoSize = true;
            label80.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label80.ForeColor = Color.Red;
            label80.Location = new Point(12, 28);
            label80.Name = "label80";
            label80.Size = new Size(17, 21);
            label80.TabIndex = 109;
            label80.Text = "*";
            // 
            // labSqd
            // 
            labSqd.AutoSize = true;
            labSqd.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            labSqd.ForeColor = Color.Red;
            labSqd.Location = new Point(112, 498);
            labSqd.Name = "labSqd";
            labSqd.Size = new Size(100, 24);
            labSqd.TabIndex = 99;
            labSqd.Text = "生成申请单";
            labSqd.Click += new System.EventHandler(labSqd_Click);
            // 
            // labsqdmb
            // 
            labsqdmb.AutoSize = true;
            labsqdmb.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            labsqdmb.ForeColor = Color.Red;
            labsqdmb.Location = new Point(70, 454);
            labsqdmb.Name = "labsqdmb";
            labsqdmb.Size = new Size(172, 24);
            labsqdmb.TabIndex = 97;
            labsqdmb.Text = "业务申请单模板下载";
            labsqdmb.Click += new System.EventHandler(labsqdmb_Click);
            // 
            // picSqd
            // 
            picSqd.Image = global::LanveRia.Properties.Resources.icon_38;
            picSqd.Location = new Point(43, 78);
            picSqd.Name = "picSqd";
            picSqd.Size = new Size(239, 319);
            picSqd.SizeMode = PictureBoxSizeMode.Zoom;
            picSqd.TabIndex = 96;
            picSqd.TabStop = false;
            picSqd.Tag = "1";
            picSqd.Click += new System.EventHandler(picSqd_Click);
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            label19.ForeColor = Color.FromArgb(51, 51, 51);
            label19.Location = new Point(30, 24);
            label19.Name = "label19";
            label19.Size = new Size(266, 24);
            label19.TabIndex = 95;
            label19.Text = "业务申请单(支持上传png、jpg)";
            // 
            // panel2
            // 
            panel2.BackColor = Color.White;
            panel2.Controls.Add(label75);
            panel2.Controls.Add(label67);
            panel2.Controls.Add(panYq);
            panel2.Controls.Add(txtFreeMonth);
            panel2.Controls.Add(label37);
            panel2.Controls.Add(txtJine);
            panel2.Controls.Add(label59);
            panel2.Controls.Add(label6);
            panel2.Location = new Point(10, 90);
            panel2.Name = "panel2";
            panel2.Size = new Size(670, 160);
            panel2.TabIndex = 29;
            // 
            // label75
            // 
            label75.AutoSize = true;
            label75.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label75.ForeColor = Color.Red;
            label75.Location = new Point(154, 131);
            label75.Name = "label75";
            label75.Size = new Size(17, 21);
            label75.TabIndex = 111;
            label75.Text = "*";
            // 
            // label67
            // 
            label67.AutoSize = true;
            label67.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label67.ForeColor = Color.Red;
            label67.Location = new Point(154, 50);
            label67.Name = "label67";
            label67.Size = new Size(17, 21);
            label67.TabIndex = 109;
            label67.Text = "*";
            // 
            // panYq
            // 
            panYq.Controls.Add(label74);
            panYq.Controls.Add(cbYear);
            panYq.Controls.Add(label39);
            panYq.Location = new Point(4, 81);
            panYq.Name = "panYq";
            panYq.Size = new Size(664, 41);
            panYq.TabIndex = 108;
            // 
            // label74
            // 
            label74.AutoSize = true;
            label74.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label74.ForeColor = Color.Red;
            label74.Location = new Point(151, 10);
            label74.Name = "label74";
            label74.Size = new Size(17, 21);
            label74.TabIndex = 110;
            label74.Text = "*";
            // 
            // cbYear
            // 
            cbYear.BackColor = Color.White;
            cbYear.DropDownStyle = ComboBoxStyle.DropDownList;
            cbYear.DropDownWidth = 500;
            cbYear.FlatStyle = FlatStyle.Flat;
            cbYear.ForeColor = SystemColors.WindowText;
            cbYear.FormattingEnabled = true;
            cbYear.Location = new Point(178, 6);
            cbYear.Name = "cbYear";
            cbYear.Size = new Size(429, 29);
            cbYear.TabIndex = 104;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Location = new Point(70, 10);
            label39.Name = "label39";
            label39.Size = new Size(74, 21);
            label39.TabIndex = 103;
            label39.Text = "延期年限";
            // 
            // txtFreeMonth
            // 
            txtFreeMonth.BackColor = SystemColors.Control;
            txtFreeMonth.Enabled = false;
            txtFreeMonth.Location = new Point(182, 46);
            txtFreeMonth.Name = "txtFreeMonth";
            txtFreeMonth.ReadOnly = true;
            txtFreeMonth.Size = new Size(431, 29);
            txtFreeMonth.TabIndex = 106;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new Point(76, 50);
            label37.Name = "label37";
            label37.Size = new Size(74, 21);
            label37.TabIndex = 105;
            label37.Text = "剩余月份";
            // 
            // txtJine
            // 
            txtJine.BackColor = SystemColors.Control;
            txtJine.Enabled = false;
            txtJine.Location = new Point(182, 125);
            txtJine.Name = "txtJine";
            txtJine.ReadOnly = true;
            txtJine.Size = new Size(431, 29);
            txtJine.TabIndex = 102;
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Location = new Point(75, 129);
            label59.Name = "label59";
            label59.Size = new Size(74, 21);
            label59.TabIndex = 101;
            label59.Text = "合计金额";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            label6.ForeColor = Color.FromArgb(51, 51, 51);
            label6.Location = new Point(17, 16);
            label6.Name = "label6";
            label6.Size = new Size(82, 24);
            label6.TabIndex = 100;
            label6.Text = "延期信息";
            // 
            // panel6
            // 
            panel6.BackColor = Color.White;
            panel6.Controls.Add(labLineDw);
            panel6.Controls.Add(labHeadDw5);
            panel6.Controls.Add(labHeadDw4);
            panel6.Controls.Add(labHeadDw3);
            panel6.Controls.Add(labHeadDw2);
            panel6.Controls.Add(labHeadDw1);
            panel6.Dock = DockStyle.Top;
            panel6.Location = new Point(0, 0);
            panel6.Margin = new Padding(5);
            panel6.Name = "panel6";
            panel6.Size = new Size(1024, 80);
            panel6.TabIndex = 24;
            // 
            // labLineDw
            // 
            labLineDw.BackColor = Color.DodgerBlue;
            labLineDw.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labLineDw.ForeColor = Color.FromArgb(51, 51, 51);
            labLineDw.Location = new Point(39, 77);
            labLineDw.Name = "labLineDw";
            labLineDw.Size = new Size(117, 2);
            labLineDw.TabIndex = 6;
            // 
            // labHeadDw5
            // 
            labHeadDw5.AutoSize = true;
            labHeadDw5.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadDw5.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadDw5.Location = new Point(719, 26);
            labHeadDw5.Name = "labHeadDw5";
            labHeadDw5.Size = new Size(96, 28);
            labHeadDw5.TabIndex = 4;
            labHeadDw5.Text = "支付提交";
            // 
            // labHeadDw4
            // 
            labHeadDw4.AutoSize = true;
            labHeadDw4.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadDw4.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadDw4.Location = new Point(559, 26);
            labHeadDw4.Name = "labHeadDw4";
            labHeadDw4.Size = new Size(96, 28);
            labHeadDw4.TabIndex = 3;
            labHeadDw4.Text = "信息确认";
            // 
            // labHeadDw3
            // 
            labHeadDw3.AutoSize = true;
            labHeadDw3.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadDw3.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadDw3.Location = new Point(390, 26);
            labHeadDw3.Name = "labHeadDw3";
            labHeadDw3.Size = new Size(96, 28);
            labHeadDw3.TabIndex = 2;
            labHeadDw3.Text = "延期信息";
            // 
            // labHeadDw2
            // 
            labHeadDw2.AutoSize = true;
            labHeadDw2.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadDw2.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadDw2.Location = new Point(218, 26);
            labHeadDw2.Name = "labHeadDw2";
            labHeadDw2.Size = new Size(117, 28);
            labHeadDw2.TabIndex = 1;
            labHeadDw2.Text = "经办人信息";
            // 
            // labHeadDw1
            // 
            labHeadDw1.AutoSize = true;
            labHeadDw1.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadDw1.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadDw1.Location = new Point(50, 26);
            labHeadDw1.Name = "labHeadDw1";
            labHeadDw1.Size = new Size(96, 28);
            labHeadDw1.TabIndex = 0;
            labHeadDw1.Text = "锁内信息";
            // 
            // panKey
            // 
            panKey.Controls.Add(btnKey);
            panKey.Controls.Add(gbKeyInfo);
            panKey.Controls.Add(panel6);
            panKey.Dock = DockStyle.Fill;
            panKey.Location = new Point(0, 0);
            panKey.Name = "panKey";
            panKey.Size = new Size(1024, 768);
            panKey.TabIndex = 0;
            // 
            // btnKey
            // 
            btnKey.BackColor = Color.DodgerBlue;
            btnKey.FlatStyle = FlatStyle.Flat;
            btnKey.ForeColor = Color.White;
            btnKey.Location = new Point(395, 716);
            btnKey.Name = "btnKey";
            btnKey.Size = new Size(200, 36);
            btnKey.TabIndex = 28;
            btnKey.Text = "下一步";
            btnKey.UseVisualStyleBackColor = false;
            btnKey.Click += new System.EventHandler(btnDw_Click);
            // 
            // gbKeyInfo
            // 
            gbKeyInfo.BackColor = Color.White;
            gbKeyInfo.Controls.Add(panBgName);
            gbKeyInfo.Controls.Add(cbItem);
            gbKeyInfo.Controls.Add(label36);
            gbKeyInfo.Controls.Add(labKeyCertDate);
            gbKeyInfo.Controls.Add(labKeySerialNo);
            gbKeyInfo.Controls.Add(labKeyNo);
            gbKeyInfo.Controls.Add(txtKeyCusZjhm);
            gbKeyInfo.Controls.Add(txtKeyCusName);
            gbKeyInfo.Controls.Add(label7);
            gbKeyInfo.Controls.Add(panKeySeal);
            gbKeyInfo.Controls.Add(label29);
            gbKeyInfo.Controls.Add(label43);
            gbKeyInfo.Controls.Add(label48);
            gbKeyInfo.Controls.Add(label49);
            gbKeyInfo.Controls.Add(label52);
            gbKeyInfo.Controls.Add(label54);
            gbKeyInfo.Controls.Add(label61);
            gbKeyInfo.Controls.Add(label62);
            gbKeyInfo.Controls.Add(label63);
            gbKeyInfo.Controls.Add(label64);
            gbKeyInfo.Location = new Point(10, 90);
            gbKeyInfo.Name = "gbKeyInfo";
            gbKeyInfo.Size = new Size(1004, 610);
            gbKeyInfo.TabIndex = 27;
            // 
            // panBgName
            // 
            panBgName.Controls.Add(label32);
            panBgName.Controls.Add(txtNewName);
            panBgName.Controls.Add(txtNewName2);
            panBgName.Controls.Add(label33);
            panBgName.Location = new Point(6, 242);
            panBgName.Name = "panBgName";
            panBgName.Size = new Size(995, 38);
            panBgName.TabIndex = 29;
            panBgName.Visible = false;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.ForeColor = Color.FromArgb(51, 51, 51);
            label32.Location = new Point(502, 8);
            label32.Name = "label32";
            label32.Size = new Size(90, 21);
            label32.TabIndex = 12;
            label32.Text = "确认新名称";
            // 
            // txtNewName
            // 
            txtNewName.BackColor = Color.White;
            txtNewName.Location = new Point(161, 4);
            txtNewName.Name = "txtNewName";
            txtNewName.Size = new Size(316, 29);
            txtNewName.TabIndex = 11;
            // 
            // txtNewName2
            // 
            txtNewName2.BackColor = Color.White;
            txtNewName2.Location = new Point(612, 4);
            txtNewName2.Name = "txtNewName2";
            txtNewName2.Size = new Size(314, 29);
            txtNewName2.TabIndex = 13;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.ForeColor = Color.FromArgb(51, 51, 51);
            label33.Location = new Point(77, 8);
            label33.Name = "label33";
            label33.Size = new Size(58, 21);
            label33.TabIndex = 10;
            label33.Text = "新名称";
            // 
            // cbItem
            // 
            cbItem.FlatStyle = FlatStyle.Flat;
            cbItem.FormattingEnabled = true;
            cbItem.Location = new Point(166, 127);
            cbItem.Name = "cbItem";
            cbItem.Size = new Size(314, 29);
            cbItem.TabIndex = 135;
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new Point(75, 131);
            label36.Name = "label36";
            label36.Size = new Size(74, 21);
            label36.TabIndex = 134;
            label36.Text = "证书项目";
            // 
            // labKeyCertDate
            // 
            labKeyCertDate.AutoSize = true;
            labKeyCertDate.Location = new Point(161, 191);
            labKeyCertDate.Name = "labKeyCertDate";
            labKeyCertDate.Size = new Size(74, 21);
            labKeyCertDate.TabIndex = 131;
            labKeyCertDate.Text = "证书项目";
            // 
            // labKeySerialNo
            // 
            labKeySerialNo.AutoSize = true;
            labKeySerialNo.Location = new Point(615, 131);
            labKeySerialNo.Name = "labKeySerialNo";
            labKeySerialNo.Size = new Size(74, 21);
            labKeySerialNo.TabIndex = 130;
            labKeySerialNo.Text = "证书项目";
            // 
            // labKeyNo
            // 
            labKeyNo.AutoSize = true;
            labKeyNo.Location = new Point(615, 191);
            labKeyNo.Name = "labKeyNo";
            labKeyNo.Size = new Size(74, 21);
            labKeyNo.TabIndex = 128;
            labKeyNo.Text = "介质锁号";
            // 
            // txtKeyCusZjhm
            // 
            txtKeyCusZjhm.BorderStyle = BorderStyle.FixedSingle;
            txtKeyCusZjhm.Enabled = false;
            txtKeyCusZjhm.Location = new Point(615, 64);
            txtKeyCusZjhm.Name = "txtKeyCusZjhm";
            txtKeyCusZjhm.Size = new Size(314, 29);
            txtKeyCusZjhm.TabIndex = 127;
            // 
            // txtKeyCusName
            // 
            txtKeyCusName.BorderStyle = BorderStyle.FixedSingle;
            txtKeyCusName.Enabled = false;
            txtKeyCusName.Location = new Point(166, 64);
            txtKeyCusName.Name = "txtKeyCusName";
            txtKeyCusName.Size = new Size(316, 29);
            txtKeyCusName.TabIndex = 126;
            // 
            // label7
            // 
            label7.BackColor = Color.FromArgb(242, 242, 242);
            label7.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label7.ForeColor = Color.FromArgb(51, 51, 51);
            label7.Location = new Point(0, 360);
            label7.Name = "label7";
            label7.Size = new Size(1004, 1);
            label7.TabIndex = 125;
            // 
            // panKeySeal
            // 
            panKeySeal.Controls.Add(labKeySeal103);
            panKeySeal.Controls.Add(labKeySeal102);
            panKeySeal.Controls.Add(labKeySeal101);
            panKeySeal.Controls.Add(picKeySeal103);
            panKeySeal.Controls.Add(picKeySeal102);
            panKeySeal.Controls.Add(picKeySeal101);
            panKeySeal.Controls.Add(labKeySealDate);
            panKeySeal.Controls.Add(labKeySealProjectName);
            panKeySeal.Controls.Add(label9);
            panKeySeal.Controls.Add(label10);
            panKeySeal.Location = new Point(1, 295);
            panKeySeal.Name = "panKeySeal";
            panKeySeal.Size = new Size(1004, 271);
            panKeySeal.TabIndex = 124;
            // 
            // labKeySeal103
            // 
            labKeySeal103.AutoSize = true;
            labKeySeal103.Location = new Point(705, 73);
            labKeySeal103.Name = "labKeySeal103";
            labKeySeal103.Size = new Size(122, 21);
            labKeySeal103.TabIndex = 139;
            labKeySeal103.Text = "法定代表人签名";
            // 
            // labKeySeal102
            // 
            labKeySeal102.AutoSize = true;
            labKeySeal102.Location = new Point(429, 73);
            labKeySeal102.Name = "labKeySeal102";
            labKeySeal102.Size = new Size(122, 21);
            labKeySeal102.TabIndex = 138;
            labKeySeal102.Text = "法定代表人印鉴";
            // 
            // labKeySeal101
            // 
            labKeySeal101.AutoSize = true;
            labKeySeal101.Location = new Point(177, 73);
            labKeySeal101.Name = "labKeySeal101";
            labKeySeal101.Size = new Size(122, 21);
            labKeySeal101.TabIndex = 137;
            labKeySeal101.Text = "法定代表人公章";
            // 
            // picKeySeal103
            // 
            picKeySeal103.Location = new Point(686, 104);
            picKeySeal103.Name = "picKeySeal103";
            picKeySeal103.Size = new Size(160, 160);
            picKeySeal103.SizeMode = PictureBoxSizeMode.CenterImage;
            picKeySeal103.TabIndex = 136;
            picKeySeal103.TabStop = false;
            // 
            // picKeySeal102
            // 
            picKeySeal102.Location = new Point(410, 106);
            picKeySeal102.Name = "picKeySeal102";
            picKeySeal102.Size = new Size(160, 160);
            picKeySeal102.SizeMode = PictureBoxSizeMode.CenterImage;
            picKeySeal102.TabIndex = 135;
            picKeySeal102.TabStop = false;
            // 
            // picKeySeal101
            // 
            picKeySeal101.Location = new Point(158, 106);
            picKeySeal101.Name = "picKeySeal101";
            picKeySeal101.Size = new Size(160, 160);
            picKeySeal101.SizeMode = PictureBoxSizeMode.Zoom;
            picKeySeal101.TabIndex = 134;
            picKeySeal101.TabStop = false;
            // 
            // labKeySealDate
            // 
            labKeySealDate.AutoSize = true;
            labKeySealDate.Location = new Point(602, 22);
            labKeySealDate.Name = "labKeySealDate";
            labKeySealDate.Size = new Size(74, 21);
            labKeySealDate.TabIndex = 133;
            labKeySealDate.Text = "证书项目";
            labKeySealDate.Visible = false;
            // 
            // labKeySealProjectName
            // 
            labKeySealProjectName.AutoSize = true;
            labKeySealProjectName.Location = new Point(163, 22);
            labKeySealProjectName.Name = "labKeySealProjectName";
            labKeySealProjectName.Size = new Size(74, 21);
            labKeySealProjectName.TabIndex = 132;
            labKeySealProjectName.Text = "证书项目";
            labKeySealProjectName.Visible = false;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(70, 22);
            label9.Name = "label9";
            label9.Size = new Size(74, 21);
            label9.TabIndex = 127;
            label9.Text = "签章项目";
            label9.Visible = false;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(467, 22);
            label10.Name = "label10";
            label10.Size = new Size(106, 21);
            label10.TabIndex = 126;
            label10.Text = "签章到期时间";
            label10.Visible = false;
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new Point(40, 191);
            label29.Name = "label29";
            label29.Size = new Size(106, 21);
            label29.TabIndex = 122;
            label29.Text = "证书到期时间";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Location = new Point(506, 131);
            label43.Name = "label43";
            label43.Size = new Size(90, 21);
            label43.TabIndex = 116;
            label43.Text = "证书序列号";
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Location = new Point(522, 191);
            label48.Name = "label48";
            label48.Size = new Size(74, 21);
            label48.TabIndex = 113;
            label48.Text = "介质锁号";
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Location = new Point(522, 68);
            label49.Name = "label49";
            label49.Size = new Size(74, 21);
            label49.TabIndex = 112;
            label49.Text = "证件号码";
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Location = new Point(75, 68);
            label52.Name = "label52";
            label52.Size = new Size(74, 21);
            label52.TabIndex = 110;
            label52.Text = "用户名称";
            // 
            // label54
            // 
            label54.BackColor = Color.FromArgb(242, 242, 242);
            label54.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label54.ForeColor = Color.FromArgb(51, 51, 51);
            label54.Location = new Point(1, 290);
            label54.Name = "label54";
            label54.Size = new Size(1004, 1);
            label54.TabIndex = 108;
            // 
            // label61
            // 
            label61.BackColor = Color.FromArgb(242, 242, 242);
            label61.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label61.ForeColor = Color.FromArgb(51, 51, 51);
            label61.Location = new Point(1, 230);
            label61.Name = "label61";
            label61.Size = new Size(1004, 1);
            label61.TabIndex = 107;
            // 
            // label62
            // 
            label62.BackColor = Color.FromArgb(242, 242, 242);
            label62.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label62.ForeColor = Color.FromArgb(51, 51, 51);
            label62.Location = new Point(1, 170);
            label62.Name = "label62";
            label62.Size = new Size(1004, 1);
            label62.TabIndex = 106;
            // 
            // label63
            // 
            label63.BackColor = Color.FromArgb(242, 242, 242);
            label63.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label63.ForeColor = Color.FromArgb(51, 51, 51);
            label63.Location = new Point(1, 110);
            label63.Name = "label63";
            label63.Size = new Size(1004, 1);
            label63.TabIndex = 105;
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            label64.ForeColor = Color.FromArgb(51, 51, 51);
            label64.Location = new Point(30, 24);
            label64.Name = "label64";
            label64.Size = new Size(82, 24);
            label64.TabIndex = 104;
            label64.Text = "锁内信息";
            // 
            // gbJbrInfo
            // 
            gbJbrInfo.BackColor = Color.White;
            gbJbrInfo.Controls.Add(label58);
            gbJbrInfo.Controls.Add(label60);
            gbJbrInfo.Controls.Add(label65);
            gbJbrInfo.Controls.Add(label66);
            gbJbrInfo.Controls.Add(btnChangeTel);
            gbJbrInfo.Controls.Add(txtJbrTel);
            gbJbrInfo.Controls.Add(label8);
            gbJbrInfo.Controls.Add(txtJbrEmail);
            gbJbrInfo.Controls.Add(label14);
            gbJbrInfo.Controls.Add(txtJbrZjhm);
            gbJbrInfo.Controls.Add(txtJbrName);
            gbJbrInfo.Controls.Add(label16);
            gbJbrInfo.Controls.Add(label26);
            gbJbrInfo.Controls.Add(label13);
            gbJbrInfo.Location = new Point(10, 294);
            gbJbrInfo.Name = "gbJbrInfo";
            gbJbrInfo.Size = new Size(1004, 400);
            gbJbrInfo.TabIndex = 21;
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label58.ForeColor = Color.Red;
            label58.Location = new Point(273, 197);
            label58.Name = "label58";
            label58.Size = new Size(17, 21);
            label58.TabIndex = 67;
            label58.Text = "*";
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label60.ForeColor = Color.Red;
            label60.Location = new Point(273, 147);
            label60.Name = "label60";
            label60.Size = new Size(17, 21);
            label60.TabIndex = 66;
            label60.Text = "*";
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label65.ForeColor = Color.Red;
            label65.Location = new Point(273, 97);
            label65.Name = "label65";
            label65.Size = new Size(17, 21);
            label65.TabIndex = 65;
            label65.Text = "*";
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label66.ForeColor = Color.Red;
            label66.Location = new Point(273, 47);
            label66.Name = "label66";
            label66.Size = new Size(17, 21);
            label66.TabIndex = 64;
            label66.Text = "*";
            // 
            // btnChangeTel
            // 
            btnChangeTel.BackColor = Color.DodgerBlue;
            btnChangeTel.FlatStyle = FlatStyle.Flat;
            btnChangeTel.ForeColor = Color.White;
            btnChangeTel.Location = new Point(740, 37);
            btnChangeTel.Name = "btnChangeTel";
            btnChangeTel.Size = new Size(152, 36);
            btnChangeTel.TabIndex = 60;
            btnChangeTel.Text = "更换手机号";
            btnChangeTel.UseVisualStyleBackColor = false;
            btnChangeTel.Click += new System.EventHandler(btnChangeTel_Click);
            // 
            // txtJbrTel
            // 
            txtJbrTel.BackColor = SystemColors.Control;
            txtJbrTel.Enabled = false;
            txtJbrTel.Font = new Font("微软雅黑", 12F);
            txtJbrTel.Location = new Point(304, 42);
            txtJbrTel.Name = "txtJbrTel";
            txtJbrTel.ReadOnly = true;
            txtJbrTel.Size = new Size(429, 29);
            txtJbrTel.TabIndex = 58;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label8.ForeColor = Color.FromArgb(51, 51, 51);
            label8.Location = new Point(202, 45);
            label8.Name = "label8";
            label8.Size = new Size(74, 21);
            label8.TabIndex = 57;
            label8.Text = "手机号码";
            // 
            // txtJbrEmail
            // 
            txtJbrEmail.Location = new Point(304, 190);
            txtJbrEmail.Name = "txtJbrEmail";
            txtJbrEmail.Size = new Size(429, 29);
            txtJbrEmail.TabIndex = 56;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(202, 193);
            label14.Name = "label14";
            label14.Size = new Size(74, 21);
            label14.TabIndex = 55;
            label14.Text = "电子邮箱";
            // 
            // txtJbrZjhm
            // 
            txtJbrZjhm.Location = new Point(304, 139);
            txtJbrZjhm.Name = "txtJbrZjhm";
            txtJbrZjhm.Size = new Size(429, 29);
            txtJbrZjhm.TabIndex = 54;
            // 
            // txtJbrName
            // 
            txtJbrName.Location = new Point(304, 89);
            txtJbrName.Name = "txtJbrName";
            txtJbrName.Size = new Size(429, 29);
            txtJbrName.TabIndex = 52;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(202, 142);
            label16.Name = "label16";
            label16.Size = new Size(74, 21);
            label16.TabIndex = 53;
            label16.Text = "证件号码";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new Point(186, 92);
            label26.Name = "label26";
            label26.Size = new Size(90, 21);
            label26.TabIndex = 51;
            label26.Text = "经办人姓名";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            label13.ForeColor = Color.FromArgb(51, 51, 51);
            label13.Location = new Point(29, 24);
            label13.Name = "label13";
            label13.Size = new Size(100, 24);
            label13.TabIndex = 50;
            label13.Text = "经办人信息";
            // 
            // panel1
            // 
            panel1.BackColor = Color.White;
            panel1.Controls.Add(panHeadDw);
            panel1.Controls.Add(panHeadGr);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(5);
            panel1.Name = "panel1";
            panel1.Size = new Size(1024, 80);
            panel1.TabIndex = 19;
            // 
            // panHeadDw
            // 
            panHeadDw.Controls.Add(labHeadJbr1);
            panHeadDw.Controls.Add(labHeadJbr2);
            panHeadDw.Controls.Add(labHeadJbr3);
            panHeadDw.Controls.Add(labHeadJbr4);
            panHeadDw.Controls.Add(labHeadJbr5);
            panHeadDw.Controls.Add(labLineJbr);
            panHeadDw.Dock = DockStyle.Fill;
            panHeadDw.Location = new Point(0, 0);
            panHeadDw.Name = "panHeadDw";
            panHeadDw.Size = new Size(1024, 80);
            panHeadDw.TabIndex = 6;
            // 
            // labHeadJbr1
            // 
            labHeadJbr1.AutoSize = true;
            labHeadJbr1.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadJbr1.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadJbr1.Location = new Point(50, 26);
            labHeadJbr1.Name = "labHeadJbr1";
            labHeadJbr1.Size = new Size(96, 28);
            labHeadJbr1.TabIndex = 0;
            labHeadJbr1.Text = "锁内信息";
            // 
            // labHeadJbr2
            // 
            labHeadJbr2.AutoSize = true;
            labHeadJbr2.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadJbr2.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadJbr2.Location = new Point(218, 26);
            labHeadJbr2.Name = "labHeadJbr2";
            labHeadJbr2.Size = new Size(117, 28);
            labHeadJbr2.TabIndex = 1;
            labHeadJbr2.Text = "经办人信息";
            // 
            // labHeadJbr3
            // 
            labHeadJbr3.AutoSize = true;
            labHeadJbr3.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadJbr3.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadJbr3.Location = new Point(390, 26);
            labHeadJbr3.Name = "labHeadJbr3";
            labHeadJbr3.Size = new Size(96, 28);
            labHeadJbr3.TabIndex = 2;
            labHeadJbr3.Text = "延期信息";
            // 
            // labHeadJbr4
            // 
            labHeadJbr4.AutoSize = true;
            labHeadJbr4.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadJbr4.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadJbr4.Location = new Point(559, 26);
            labHeadJbr4.Name = "labHeadJbr4";
            labHeadJbr4.Size = new Size(96, 28);
            labHeadJbr4.TabIndex = 3;
            labHeadJbr4.Text = "信息确认";
            // 
            // labHeadJbr5
            // 
            labHeadJbr5.AutoSize = true;
            labHeadJbr5.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadJbr5.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadJbr5.Location = new Point(719, 26);
            labHeadJbr5.Name = "labHeadJbr5";
            labHeadJbr5.Size = new Size(96, 28);
            labHeadJbr5.TabIndex = 4;
            labHeadJbr5.Text = "支付提交";
            // 
            // labLineJbr
            // 
            labLineJbr.BackColor = Color.DodgerBlue;
            labLineJbr.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labLineJbr.ForeColor = Color.FromArgb(51, 51, 51);
            labLineJbr.Location = new Point(218, 78);
            labLineJbr.Name = "labLineJbr";
            labLineJbr.Size = new Size(117, 2);
            labLineJbr.TabIndex = 5;
            // 
            // panHeadGr
            // 
            panHeadGr.Dock = DockStyle.Fill;
            panHeadGr.Location = new Point(0, 0);
            panHeadGr.Name = "panHeadGr";
            panHeadGr.Size = new Size(1024, 80);
            panHeadGr.TabIndex = 7;
            // 
            // gbJbrSfz
            // 
            gbJbrSfz.BackColor = Color.White;
            gbJbrSfz.Controls.Add(btnJbrSfz2);
            gbJbrSfz.Controls.Add(btnJbrSfz1);
            gbJbrSfz.Controls.Add(label12);
            gbJbrSfz.Controls.Add(pictJbrSfz1);
            gbJbrSfz.Controls.Add(pictJbrSfz2);
            gbJbrSfz.Font = new Font("微软雅黑", 8F);
            gbJbrSfz.Location = new Point(10, 90);
            gbJbrSfz.Name = "gbJbrSfz";
            gbJbrSfz.Size = new Size(1004, 194);
            gbJbrSfz.TabIndex = 22;
            // 
            // btnJbrSfz2
            // 
            btnJbrSfz2.Image = global::LanveRia.Properties.Resources.微信图片_202205100855382;
            btnJbrSfz2.Location = new Point(587, 16);
            btnJbrSfz2.Name = "btnJbrSfz2";
            btnJbrSfz2.Size = new Size(122, 28);
            btnJbrSfz2.SizeMode = PictureBoxSizeMode.Zoom;
            btnJbrSfz2.TabIndex = 49;
            btnJbrSfz2.TabStop = false;
            btnJbrSfz2.Click += new System.EventHandler(btnJbrSfz2_Click);
            // 
            // btnJbrSfz1
            // 
            btnJbrSfz1.Image = global::LanveRia.Properties.Resources.微信图片_202205100855381;
            btnJbrSfz1.Location = new Point(228, 16);
            btnJbrSfz1.Name = "btnJbrSfz1";
            btnJbrSfz1.Size = new Size(122, 28);
            btnJbrSfz1.SizeMode = PictureBoxSizeMode.Zoom;
            btnJbrSfz1.TabIndex = 48;
            btnJbrSfz1.TabStop = false;
            btnJbrSfz1.Click += new System.EventHandler(btnJbrSfz1_Click);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            label12.ForeColor = Color.FromArgb(51, 51, 51);
            label12.Location = new Point(29, 24);
            label12.Name = "label12";
            label12.Size = new Size(100, 24);
            label12.TabIndex = 47;
            label12.Text = "经办人证件";
            // 
            // pictJbrSfz1
            // 
            pictJbrSfz1.Image = global::LanveRia.Properties.Resources.icon_35;
            pictJbrSfz1.Location = new Point(198, 58);
            pictJbrSfz1.Name = "pictJbrSfz1";
            pictJbrSfz1.Size = new Size(191, 120);
            pictJbrSfz1.SizeMode = PictureBoxSizeMode.Zoom;
            pictJbrSfz1.TabIndex = 14;
            pictJbrSfz1.TabStop = false;
            pictJbrSfz1.Tag = "1";
            // 
            // pictJbrSfz2
            // 
            pictJbrSfz2.Image = global::LanveRia.Properties.Resources.icon_36;
            pictJbrSfz2.Location = new Point(553, 58);
            pictJbrSfz2.Name = "pictJbrSfz2";
            pictJbrSfz2.Size = new Size(191, 120);
            pictJbrSfz2.SizeMode = PictureBoxSizeMode.Zoom;
            pictJbrSfz2.TabIndex = 15;
            pictJbrSfz2.TabStop = false;
            pictJbrSfz2.Tag = "1";
            // 
            // btnJbr
            // 
            btnJbr.BackColor = Color.DodgerBlue;
            btnJbr.FlatStyle = FlatStyle.Flat;
            btnJbr.ForeColor = Color.White;
            btnJbr.Location = new Point(544, 714);
            btnJbr.Name = "btnJbr";
            btnJbr.Size = new Size(200, 36);
            btnJbr.TabIndex = 23;
            btnJbr.Text = "下一步";
            btnJbr.UseVisualStyleBackColor = false;
            btnJbr.Click += new System.EventHandler(btnJbr_Click);
            // 
            // panJbr
            // 
            panJbr.Controls.Add(btnJbrPre);
            panJbr.Controls.Add(btnJbr);
            panJbr.Controls.Add(gbJbrSfz);
            panJbr.Controls.Add(panel1);
            panJbr.Controls.Add(gbJbrInfo);
            panJbr.Dock = DockStyle.Fill;
            panJbr.Location = new Point(0, 0);
            panJbr.Name = "panJbr";
            panJbr.Size = new Size(1024, 768);
            panJbr.TabIndex = 4;
            // 
            // btnJbrPre
            // 
            btnJbrPre.BackColor = Color.DodgerBlue;
            btnJbrPre.FlatStyle = FlatStyle.Flat;
            btnJbrPre.ForeColor = Color.White;
            btnJbrPre.Location = new Point(281, 714);
            btnJbrPre.Name = "btnJbrPre";
            btnJbrPre.Size = new Size(200, 36);
            btnJbrPre.TabIndex = 25;
            btnJbrPre.Text = "上一步";
            btnJbrPre.UseVisualStyleBackColor = false;
            // 
            // labLoading
            // 
            labLoading.Font = new Font("微软雅黑", 21F);
            labLoading.Location = new Point(25, 576);
            labLoading.Name = "labLoading";
            labLoading.Size = new Size(974, 36);
            labLoading.TabIndex = 3;
            labLoading.Text = "处理中，请稍后。。。";
            labLoading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panLoading
            // 
            panLoading.BackColor = Color.White;
            panLoading.Controls.Add(labLoading);
            panLoading.Controls.Add(picLoading);
            panLoading.Dock = DockStyle.Fill;
            panLoading.Location = new Point(0, 0);
            panLoading.Name = "panLoading";
            panLoading.Size = new Size(1024, 768);
            panLoading.TabIndex = 0;
            // 
            // picLoading
            // 
            picLoading.Image = global::LanveRia.Properties.Resources.loading;
            picLoading.Location = new Point(337, 156);
            picLoading.Name = "picLoading";
            picLoading.Size = new Size(350, 350);
            picLoading.SizeMode = PictureBoxSizeMode.Zoom;
            picLoading.TabIndex = 2;
            picLoading.TabStop = false;
            // 
            // panel18
            // 
            panel18.BackColor = Color.White;
            panel18.Controls.Add(labLineQr);
            panel18.Controls.Add(labHeadQr5);
            panel18.Controls.Add(labHeadQr4);
            panel18.Controls.Add(labHeadQr3);
            panel18.Controls.Add(labHeadQr2);
            panel18.Controls.Add(labHeadQr1);
            panel18.Dock = DockStyle.Top;
            panel18.Location = new Point(0, 0);
            panel18.Margin = new Padding(5);
            panel18.Name = "panel18";
            panel18.Size = new Size(1024, 80);
            panel18.TabIndex = 24;
            // 
            // labLineQr
            // 
            labLineQr.BackColor = Color.DodgerBlue;
            labLineQr.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labLineQr.ForeColor = Color.FromArgb(51, 51, 51);
            labLineQr.Location = new Point(546, 77);
            labLineQr.Name = "labLineQr";
            labLineQr.Size = new Size(117, 2);
            labLineQr.TabIndex = 6;
            // 
            // labHeadQr5
            // 
            labHeadQr5.AutoSize = true;
            labHeadQr5.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadQr5.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadQr5.Location = new Point(719, 26);
            labHeadQr5.Name = "labHeadQr5";
            labHeadQr5.Size = new Size(96, 28);
            labHeadQr5.TabIndex = 4;
            labHeadQr5.Text = "支付提交";
            // 
            // labHeadQr4
            // 
            labHeadQr4.AutoSize = true;
            labHeadQr4.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadQr4.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadQr4.Location = new Point(559, 26);
            labHeadQr4.Name = "labHeadQr4";
            labHeadQr4.Size = new Size(96, 28);
            labHeadQr4.TabIndex = 3;
            labHeadQr4.Text = "信息确认";
            // 
            // labHeadQr3
            // 
            labHeadQr3.AutoSize = true;
            labHeadQr3.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadQr3.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadQr3.Location = new Point(390, 26);
            labHeadQr3.Name = "labHeadQr3";
            labHeadQr3.Size = new Size(96, 28);
            labHeadQr3.TabIndex = 2;
            labHeadQr3.Text = "延期信息";
            // 
            // labHeadQr2
            // 
            labHeadQr2.AutoSize = true;
            labHeadQr2.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadQr2.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadQr2.Location = new Point(218, 26);
            labHeadQr2.Name = "labHeadQr2";
            labHeadQr2.Size = new Size(117, 28);
            labHeadQr2.TabIndex = 1;
            labHeadQr2.Text = "经办人信息";
            // 
            // labHeadQr1
            // 
            labHeadQr1.AutoSize = true;
            labHeadQr1.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            labHeadQr1.ForeColor = Color.FromArgb(51, 51, 51);
            labHeadQr1.Location = new Point(50, 26);
            labHeadQr1.Name = "labHeadQr1";
            labHeadQr1.Size = new Size(96, 28);
            labHeadQr1.TabIndex = 0;
            labHeadQr1.Text = "锁内信息";
            // 
            // panel17
            // 
            panel17.BackColor = Color.White;
            panel17.Controls.Add(panQrFp);
            panel17.Controls.Add(labNeedFp);
            panel17.Controls.Add(label38);
            panel17.Controls.Add(labYear);
            panel17.Controls.Add(label30);
            panel17.Controls.Add(labJine);
            panel17.Controls.Add(label42);
            panel17.Controls.Add(labItemName);
            panel17.Controls.Add(label34);
            panel17.Controls.Add(labPackName);
            panel17.Controls.Add(label35);
            panel17.Controls.Add(labCusZjhm);
            panel17.Controls.Add(label17);
            panel17.Controls.Add(labCusName);
            panel17.Controls.Add(lab);
            panel17.Controls.Add(label4);
            panel17.Controls.Add(label3);
            panel17.Controls.Add(label2);
            panel17.Controls.Add(label1);
            panel17.Controls.Add(label55);
            panel17.Location = new Point(10, 90);
            panel17.Name = "panel17";
            panel17.Size = new Size(1004, 602);
            panel17.TabIndex = 25;
            // 
            // panQrFp
            // 
            panQrFp.Controls.Add(labGmf_dzyx);
            panQrFp.Controls.Add(labGmf_dwyh);
            panQrFp.Controls.Add(labGmf_dwdz);
            panQrFp.Controls.Add(labGmf_nssbh);
            panQrFp.Controls.Add(labGmf_mc);
            panQrFp.Controls.Add(label31);
            panQrFp.Controls.Add(label53);
            panQrFp.Controls.Add(label51);
            panQrFp.Controls.Add(label40);
            panQrFp.Controls.Add(label50);
            panQrFp.Controls.Add(label47);
            panQrFp.Controls.Add(label46);
            panQrFp.Controls.Add(label41);
            panQrFp.Controls.Add(label56);
            panQrFp.Location = new Point(0, 298);
            panQrFp.Name = "panQrFp";
            panQrFp.Size = new Size(1004, 301);
            panQrFp.TabIndex = 118;
            panQrFp.Visible = false;
            // 
            // labGmf_dzyx
            // 
            labGmf_dzyx.AutoSize = true;
            labGmf_dzyx.Location = new Point(164, 252);
            labGmf_dzyx.Name = "labGmf_dzyx";
            labGmf_dzyx.Size = new Size(74, 21);
            labGmf_dzyx.TabIndex = 54;
            labGmf_dzyx.Text = "发票抬头";
            // 
            // labGmf_dwyh
            // 
            labGmf_dwyh.AutoSize = true;
            labGmf_dwyh.Location = new Point(164, 191);
            labGmf_dwyh.Name = "labGmf_dwyh";
            labGmf_dwyh.Size = new Size(74, 21);
            labGmf_dwyh.TabIndex = 53;
            labGmf_dwyh.Text = "发票抬头";
            // 
            // labGmf_dwdz
            // 
            labGmf_dwdz.AutoSize = true;
            labGmf_dwdz.Location = new Point(164, 131);
            labGmf_dwdz.Name = "labGmf_dwdz";
            labGmf_dwdz.Size = new Size(74, 21);
            labGmf_dwdz.TabIndex = 52;
            labGmf_dwdz.Text = "发票抬头";
            // 
            // labGmf_nssbh
            // 
            labGmf_nssbh.AutoSize = true;
            labGmf_nssbh.Location = new Point(164, 71);
            labGmf_nssbh.Name = "labGmf_nssbh";
            labGmf_nssbh.Size = new Size(74, 21);
            labGmf_nssbh.TabIndex = 51;
            labGmf_nssbh.Text = "发票抬头";
            // 
            // labGmf_mc
            // 
            labGmf_mc.AutoSize = true;
            labGmf_mc.Location = new Point(164, 15);
            labGmf_mc.Name = "labGmf_mc";
            labGmf_mc.Size = new Size(74, 21);
            labGmf_mc.TabIndex = 50;
            labGmf_mc.Text = "发票抬头";
            // 
            // label31
            // 
            label31.BackColor = Color.FromArgb(242, 242, 242);
            label31.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label31.ForeColor = Color.FromArgb(51, 51, 51);
            label31.Location = new Point(8, 232);
            label31.Name = "label31";
            label31.Size = new Size(1004, 1);
            label31.TabIndex = 49;
            // 
            // label53
            // 
            label53.BackColor = Color.FromArgb(242, 242, 242);
            label53.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label53.ForeColor = Color.FromArgb(51, 51, 51);
            label53.Location = new Point(0, 172);
            label53.Name = "label53";
            label53.Size = new Size(1004, 1);
            label53.TabIndex = 48;
            // 
            // label51
            // 
            label51.BackColor = Color.FromArgb(242, 242, 242);
            label51.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label51.ForeColor = Color.FromArgb(51, 51, 51);
            label51.Location = new Point(0, 112);
            label51.Name = "label51";
            label51.Size = new Size(1004, 1);
            label51.TabIndex = 47;
            // 
            // label40
            // 
            label40.BackColor = Color.FromArgb(242, 242, 242);
            label40.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label40.ForeColor = Color.FromArgb(51, 51, 51);
            label40.Location = new Point(0, 52);
            label40.Name = "label40";
            label40.Size = new Size(1004, 1);
            label40.TabIndex = 46;
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Location = new Point(74, 252);
            label50.Name = "label50";
            label50.Size = new Size(74, 21);
            label50.TabIndex = 45;
            label50.Text = "接收邮箱";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Location = new Point(74, 191);
            label47.Name = "label47";
            label47.Size = new Size(74, 21);
            label47.TabIndex = 43;
            label47.Text = "银行账号";
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Location = new Point(74, 131);
            label46.Name = "label46";
            label46.Size = new Size(74, 21);
            label46.TabIndex = 41;
            label46.Text = "地址电话";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new Point(42, 71);
            label41.Name = "label41";
            label41.Size = new Size(106, 21);
            label41.TabIndex = 39;
            label41.Text = "纳税人识别号";
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Location = new Point(74, 15);
            label56.Name = "label56";
            label56.Size = new Size(74, 21);
            label56.TabIndex = 33;
            label56.Text = "发票抬头";
            // 
            // labNeedFp
            // 
            labNeedFp.AutoSize = true;
            labNeedFp.Location = new Point(583, 250);
            labNeedFp.Name = "labNeedFp";
            labNeedFp.Size = new Size(74, 21);
            labNeedFp.TabIndex = 117;
            labNeedFp.Text = "办理年限";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new Point(493, 250);
            label38.Name = "label38";
            label38.Size = new Size(74, 21);
            label38.TabIndex = 116;
            label38.Text = "需要发票";
            // 
            // labYear
            // 
            labYear.AutoSize = true;
            labYear.Location = new Point(583, 188);
            labYear.Name = "labYear";
            labYear.Size = new Size(74, 21);
            labYear.TabIndex = 105;
            labYear.Text = "办理年限";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new Point(493, 188);
            label30.Name = "label30";
            label30.Size = new Size(74, 21);
            label30.TabIndex = 104;
            label30.Text = "延期年限";
            // 
            // labJine
            // 
            labJine.AutoSize = true;
            labJine.Location = new Point(164, 250);
            labJine.Name = "labJine";
            labJine.Size = new Size(42, 21);
            labJine.TabIndex = 103;
            labJine.Text = "金额";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new Point(74, 250);
            label42.Name = "label42";
            label42.Size = new Size(74, 21);
            label42.TabIndex = 101;
            label42.Text = "合计金额";
            // 
            // labItemName
            // 
            labItemName.AutoSize = true;
            labItemName.Location = new Point(596, 19);
            labItemName.Name = "labItemName";
            labItemName.Size = new Size(74, 21);
            labItemName.TabIndex = 94;
            labItemName.Text = "证书项目";
            labItemName.Visible = false;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new Point(506, 19);
            label34.Name = "label34";
            label34.Size = new Size(74, 21);
            label34.TabIndex = 92;
            label34.Text = "所属项目";
            label34.Visible = false;
            // 
            // labPackName
            // 
            labPackName.AutoSize = true;
            labPackName.Location = new Point(164, 188);
            labPackName.Name = "labPackName";
            labPackName.Size = new Size(74, 21);
            labPackName.TabIndex = 91;
            labPackName.Text = "办理产品";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new Point(74, 188);
            label35.Name = "label35";
            label35.Size = new Size(74, 21);
            label35.TabIndex = 90;
            label35.Text = "办理产品";
            // 
            // labCusZjhm
            // 
            labCusZjhm.AutoSize = true;
            labCusZjhm.Location = new Point(164, 130);
            labCusZjhm.Name = "labCusZjhm";
            labCusZjhm.Size = new Size(74, 21);
            labCusZjhm.TabIndex = 89;
            labCusZjhm.Text = "证件号码";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(74, 130);
            label17.Name = "label17";
            label17.Size = new Size(74, 21);
            label17.TabIndex = 86;
            label17.Text = "证件号码";
            // 
            // labCusName
            // 
            labCusName.AutoSize = true;
            labCusName.Location = new Point(164, 68);
            labCusName.Name = "labCusName";
            labCusName.Size = new Size(74, 21);
            labCusName.TabIndex = 82;
            labCusName.Text = "用户名称";
            // 
            // lab
            // 
            lab.AutoSize = true;
            lab.Location = new Point(74, 68);
            lab.Name = "lab";
            lab.Size = new Size(74, 21);
            lab.TabIndex = 81;
            lab.Text = "用户名称";
            // 
            // label4
            // 
            label4.BackColor = Color.FromArgb(242, 242, 242);
            label4.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label4.ForeColor = Color.FromArgb(51, 51, 51);
            label4.Location = new Point(0, 290);
            label4.Name = "label4";
            label4.Size = new Size(1004, 1);
            label4.TabIndex = 10;
            // 
            // label3
            // 
            label3.BackColor = Color.FromArgb(242, 242, 242);
            label3.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label3.ForeColor = Color.FromArgb(51, 51, 51);
            label3.Location = new Point(0, 230);
            label3.Name = "label3";
            label3.Size = new Size(1004, 1);
            label3.TabIndex = 9;
            // 
            // label2
            // 
            label2.BackColor = Color.FromArgb(242, 242, 242);
            label2.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label2.ForeColor = Color.FromArgb(51, 51, 51);
            label2.Location = new Point(0, 170);
            label2.Name = "label2";
            label2.Size = new Size(1004, 1);
            label2.TabIndex = 8;
            // 
            // label1
            // 
            label1.BackColor = Color.FromArgb(242, 242, 242);
            label1.Font = new Font("微软雅黑", 21F, FontStyle.Regular, GraphicsUnit.Pixel);
            label1.ForeColor = Color.FromArgb(51, 51, 51);
            label1.Location = new Point(0, 110);
            label1.Name = "label1";
            label1.Size = new Size(1004, 1);
            label1.TabIndex = 7;
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            label55.ForeColor = Color.FromArgb(51, 51, 51);
            label55.Location = new Point(29, 24);
            label55.Name = "label55";
            label55.Size = new Size(82, 24);
            label55.TabIndex = 7;
            label55.Text = "信息确认";
            // 
            // btnOrder
            // 
            btnOrder.BackColor = Color.DodgerBlue;
            btnOrder.FlatStyle = FlatStyle.Flat;
            btnOrder.ForeColor = Color.White;
            btnOrder.Location = new Point(536, 714);
            btnOrder.Name = "btnOrder";
            btnOrder.Size = new Size(200, 36);
            btnOrder.TabIndex = 28;
            btnOrder.Text = "下一步";
            btnOrder.UseVisualStyleBackColor = false;
            btnOrder.Click += new System.EventHandler(btnOrder_Click);
            // 
            // panQr
            // 
            panQr.Controls.Add(btnOrderPre);
            panQr.Controls.Add(btnOrder);
            panQr.Controls.Add(panel18);
            panQr.Controls.Add(panel17);
            panQr.Dock = DockStyle.Fill;
            panQr.Location = new Point(0, 0);
            panQr.Name = "panQr";
            panQr.Size = new Size(1024, 768);
            panQr.TabIndex = 0;
            // 
            // btnOrderPre
            // 
            btnOrderPre.BackColor = Color.DodgerBlue;
            btnOrderPre.FlatStyle = FlatStyle.Flat;
            btnOrderPre.ForeColor = Color.White;
            btnOrderPre.Location = new Point(288, 714);
            btnOrderPre.Name = "btnOrderPre";
            btnOrderPre.Size = new Size(200, 36);
            btnOrderPre.TabIndex = 32;
            btnOrderPre.Text = "上一步";
            btnOrderPre.UseVisualStyleBackColor = false;
            // 
            // timerPay
            // 
            timerPay.Interval = 1000;
            timerPay.Tick += new System.EventHandler(timerPay_Tick);
            // 
            // panTip
            // 
            panTip.BackColor = Color.White;
            panTip.Controls.Add(label18);
            panTip.Controls.Add(label11);
            panTip.Controls.Add(picKf);
            panTip.Controls.Add(btnClose);
            panTip.Dock = DockStyle.Fill;
            panTip.Location = new Point(0, 0);
            panTip.Name = "panTip";
            panTip.Size = new Size(1024, 768);
            panTip.TabIndex = 4;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("微软雅黑", 16F);
            label18.ForeColor = Color.Red;
            label18.Location = new Point(399, 118);
            label18.Name = "label18";
            label18.Size = new Size(233, 30);
            label18.TabIndex = 159;
            label18.Text = "延期申请已提交成功！";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("微软雅黑", 16F);
            label11.Location = new Point(222, 175);
            label11.Name = "label11";
            label11.Size = new Size(585, 30);
            label11.TabIndex = 158;
            label11.Text = "您可以微信扫码添加客服或在业务办理模块中了解审核进度";
            // 
            // picKf
            // 
            picKf.Location = new Point(362, 241);
            picKf.Name = "picKf";
            picKf.Size = new Size(300, 300);
            picKf.SizeMode = PictureBoxSizeMode.Zoom;
            picKf.TabIndex = 157;
            picKf.TabStop = false;
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.DodgerBlue;
            btnClose.ForeColor = Color.White;
            btnClose.Location = new Point(412, 579);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(190, 56);
            btnClose.TabIndex = 156;
            btnClose.Text = "关闭";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // panel5
            // 
            panel5.Controls.Add(radioButton2);
            panel5.Controls.Add(radioButton1);
            panel5.Location = new Point(178, 40);
            panel5.Name = "panel5";
            panel5.Size = new Size(433, 39);
            panel5.TabIndex = 113;
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(92, 7);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(76, 25);
            radioButton2.TabIndex = 1;
            radioButton2.Text = "不需要";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            radioButton1.Location = new Point(6, 8);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(60, 25);
            radioButton1.TabIndex = 0;
            radioButton1.TabStop = true;
            radioButton1.Text = "需要";
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // DeferSLForm
            // 
            this.AutoScaleDimensions = new SizeF(10F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(242, 242, 242);
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(panFp);
            this.Controls.Add(panQr);
            this.Controls.Add(panPay);
            this.Controls.Add(panTip);
            this.Controls.Add(panLoading);
            this.Controls.Add(panKey);
            this.Controls.Add(panJbr);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.FromArgb(51, 51, 51);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeferSLForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "水利延期申请";
            this.FormClosing += new FormClosingEventHandler(DeferSLForm_FormClosing);
            this.Load += new System.EventHandler(DeferSLForm_Load);
            this.Shown += new System.EventHandler(DeferSLForm_Shown);
            panPay.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picPay)).EndInit();
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            panFp.ResumeLayout(false);
            gbFpInfo.ResumeLayout(false);
            gbFpInfo.PerformLayout();
            panFpInfo.ResumeLayout(false);
            panFpInfo.PerformLayout();
            panel12.ResumeLayout(false);
            panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picSqd)).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panYq.ResumeLayout(false);
            panYq.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            panKey.ResumeLayout(false);
            gbKeyInfo.ResumeLayout(false);
            gbKeyInfo.PerformLayout();
            panBgName.ResumeLayout(false);
            panBgName.PerformLayout();
            panKeySeal.ResumeLayout(false);
            panKeySeal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picKeySeal103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picKeySeal102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picKeySeal101)).EndInit();
            gbJbrInfo.ResumeLayout(false);
            gbJbrInfo.PerformLayout();
            panel1.ResumeLayout(false);
            panHeadDw.ResumeLayout(false);
            panHeadDw.PerformLayout();
            gbJbrSfz.ResumeLayout(false);
            gbJbrSfz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(btnJbrSfz2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnJbrSfz1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictJbrSfz1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictJbrSfz2)).EndInit();
            panJbr.ResumeLayout(false);
            panLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(picLoading)).EndInit();
            panel18.ResumeLayout(false);
            panel18.PerformLayout();
            panel17.ResumeLayout(false);
            panel17.PerformLayout();
            panQrFp.ResumeLayout(false);
            panQrFp.PerformLayout();
            panQr.ResumeLayout(false);
            panTip.ResumeLayout(false);
            panTip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picKf)).EndInit();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel panPay;
        private Panel panel10;
        private Label labLineFp;
        private Label labHeadFp5;
        private Label labHeadFp4;
        private Label labHeadFp3;
        private Label labHeadFp2;
        private Label labHeadFp1;
        private Button btnFp;
        private Panel panFp;
        private Panel panel6;
        private Label labLineDw;
        private Label labHeadDw5;
        private Label labHeadDw4;
        private Label labHeadDw3;
        private Label labHeadDw2;
        private Label labHeadDw1;
        private Panel panKey;
        private Panel gbJbrInfo;
        private Panel panel1;
        private Label labLineJbr;
        private Label labHeadJbr5;
        private Label labHeadJbr4;
        private Label labHeadJbr3;
        private Label labHeadJbr2;
        private Label labHeadJbr1;
        private Panel gbJbrSfz;
        private Button btnJbr;
        private Panel panJbr;
        private PictureBox picLoading;
        private Label labLoading;
        private Panel panLoading;
        private Panel panel18;
        private Label labLineQr;
        private Label labHeadQr5;
        private Label labHeadQr4;
        private Label labHeadQr3;
        private Label labHeadQr2;
        private Label labHeadQr1;
        private Panel panel17;
        private Label label55;
        private Button btnOrder;
        private Panel panQr;
        private PictureBox pictJbrSfz1;
        private PictureBox pictJbrSfz2;
        private Label label12;
        private PictureBox btnJbrSfz1;
        private PictureBox btnJbrSfz2;
        private Label label13;
        private TextBox txtJbrEmail;
        private Label label14;
        private TextBox txtJbrZjhm;
        private TextBox txtJbrName;
        private Label label16;
        private Label label26;
        private Panel panHeadDw;
        private Panel panHeadGr;
        private Label label1;
        private Label label2;
        private Label label4;
        private Label label3;
        private Label labCusName;
        private Label lab;
        private Label labCusZjhm;
        private Label label17;
        private Label labPackName;
        private Label label35;
        private Label labItemName;
        private Label label34;
        private Label labJine;
        private Label label42;
        private Button btnKey;
        private Panel gbKeyInfo;
        private Label label48;
        private Label label49;
        private Label label52;
        private Label label61;
        private Label label62;
        private Label label63;
        private Label label64;
        private Panel panKeySeal;
        private Label label9;
        private Label labKeyNo;
        private TextBox txtKeyCusZjhm;
        private TextBox txtKeyCusName;
        private Label labKeySealProjectName;
        private PictureBox picKeySeal101;
        private PictureBox picKeySeal103;
        private PictureBox picKeySeal102;
        private Label labKeySeal103;
        private Label labKeySeal102;
        private Label labKeySeal101;
        private Panel panel3;
        private Panel panel4;
        private Label label68;
        private Label label69;
        private Label label70;
        private Label label71;
        private Label label72;
        private Label label73;
        private Label labKeyCertDate;
        private Label labKeySerialNo;
        private Label label7;
        private Label labKeySealDate;
        private Label label10;
        private Label label29;
        private Label label43;
        private Label label54;
        private PictureBox picPay;
        private Label lblYinLian;
        private Timer timerPay;
        private TextBox txtJbrTel;
        private Label label8;
        private Panel panel2;
        private Label label6;
        private Panel panTip;
        private Label label18;
        private Label label11;
        private PictureBox picKf;
        private Button btnClose;
        private Panel panel12;
        private PictureBox picSqd;
        private Label label19;
        private Label labsqdmb;
        private Panel gbFpInfo;
        private Panel panFpInfo;
        private TextBox txtGmf_dwdh;
        private Label label15;
        private Label label20;
        private TextBox txtGmf_dwzh;
        private TextBox txtGmf_dwyh;
        private TextBox txtGmf_dzyx;
        private Label label23;
        private Label label44;
        private TextBox txtGmf_dwdz;
        private Label label45;
        private TextBox txtGmf_mc;
        private Label label22;
        private Label label24;
        private TextBox txtGmf_nssbh;
        private CheckedListBox chkNeedFp;
        private Label label57;
        private Label label25;
        private TextBox txtJine;
        private Label label59;
        private Label label39;
        private TextBox txtFreeMonth;
        private Label label37;
        private Label labYear;
        private Label label30;
        private ComboBox cbItem;
        private Label label36;
        private Panel panBgName;
        private Label label32;
        private TextBox txtNewName;
        private TextBox txtNewName2;
        private Label label33;
        private Panel panYq;
        private ComboBox cbYear;
        private Label labSqd;
        private Button btnChangeTel;
        private Label label5;
        private Button btnJbrPre;
        private Button btnFpPre;
        private Button btnOrderPre;
        private Label labNeedFp;
        private Label label38;
        private Panel panQrFp;
        private Label labGmf_dzyx;
        private Label labGmf_dwyh;
        private Label labGmf_dwdz;
        private Label labGmf_nssbh;
        private Label labGmf_mc;
        private Label label31;
        private Label label53;
        private Label label51;
        private Label label40;
        private Label label50;
        private Label label47;
        private Label label46;
        private Label label41;
        private Label label56;
        private Label labRefresh;
        private Label label58;
        private Label label60;
        private Label label65;
        private Label label66;
        private Label label76;
        private Label label79;
        private Label label78;
        private Label label77;
        private Label label75;
        private Label label67;
        private Label label74;
        private Label label80;
        private Panel panel5;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
    }
}
