namespace LanveRia.Ywbl
{
    partial class BBSealSqForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BBSealSqForm));
            this.panel6 = new System.Windows.Forms.Panel();
            this.labLineDw = new System.Windows.Forms.Label();
            this.labHeadDw3 = new System.Windows.Forms.Label();
            this.labHeadDw2 = new System.Windows.Forms.Label();
            this.labHeadDw1 = new System.Windows.Forms.Label();
            this.panKey = new System.Windows.Forms.Panel();
            this.btnKey = new System.Windows.Forms.Button();
            this.gbKeyInfo = new System.Windows.Forms.Panel();
            this.labKeyItemName = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.labKeyCertDate = new System.Windows.Forms.Label();
            this.labKeySerialNo = new System.Windows.Forms.Label();
            this.labKeyNo = new System.Windows.Forms.Label();
            this.txtKeyCusZjhm = new System.Windows.Forms.TextBox();
            this.txtKeyCusName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panKeySeal = new System.Windows.Forms.Panel();
            this.labKeySeal103 = new System.Windows.Forms.Label();
            this.labKeySeal102 = new System.Windows.Forms.Label();
            this.labKeySeal101 = new System.Windows.Forms.Label();
            this.picKeySeal103 = new System.Windows.Forms.PictureBox();
            this.picKeySeal102 = new System.Windows.Forms.PictureBox();
            this.picKeySeal101 = new System.Windows.Forms.PictureBox();
            this.labKeySealDate = new System.Windows.Forms.Label();
            this.labKeySealProjectName = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.gbJbrInfo = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.btnChangeTel = new System.Windows.Forms.Button();
            this.txtBz = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtJbrTel = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtJbrEmail = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtJbrZjhm = new System.Windows.Forms.TextBox();
            this.txtJbrName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panHeadDw = new System.Windows.Forms.Panel();
            this.labHeadJbr1 = new System.Windows.Forms.Label();
            this.labHeadJbr2 = new System.Windows.Forms.Label();
            this.labHeadJbr3 = new System.Windows.Forms.Label();
            this.labLineJbr = new System.Windows.Forms.Label();
            this.panHeadGr = new System.Windows.Forms.Panel();
            this.gbJbrSfz = new System.Windows.Forms.Panel();
            this.btnJbrSfz2 = new System.Windows.Forms.PictureBox();
            this.btnJbrSfz1 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pictJbrSfz1 = new System.Windows.Forms.PictureBox();
            this.pictJbrSfz2 = new System.Windows.Forms.PictureBox();
            this.btnJbr = new System.Windows.Forms.Button();
            this.panJbr = new System.Windows.Forms.Panel();
            this.btnJbrPre = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.labsqdmb = new System.Windows.Forms.Label();
            this.picSqd = new System.Windows.Forms.PictureBox();
            this.label32 = new System.Windows.Forms.Label();
            this.labLoading = new System.Windows.Forms.Label();
            this.panLoading = new System.Windows.Forms.Panel();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.panel18 = new System.Windows.Forms.Panel();
            this.labLineQr = new System.Windows.Forms.Label();
            this.labHeadQr3 = new System.Windows.Forms.Label();
            this.labHeadQr2 = new System.Windows.Forms.Label();
            this.labHeadQr1 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.labPackName = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.labCusZjhm = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.labCusName = new System.Windows.Forms.Label();
            this.lab = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.btnOrder = new System.Windows.Forms.Button();
            this.panQr = new System.Windows.Forms.Panel();
            this.btnOrderPre = new System.Windows.Forms.Button();
            this.timerPay = new System.Windows.Forms.Timer(this.components);
            this.panTip = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.picKf = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel6.SuspendLayout();
            this.panKey.SuspendLayout();
            this.gbKeyInfo.SuspendLayout();
            this.panKeySeal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKeySeal103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKeySeal102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKeySeal101)).BeginInit();
            this.gbJbrInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panHeadDw.SuspendLayout();
            this.gbJbrSfz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnJbrSfz2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnJbrSfz1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictJbrSfz1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictJbrSfz2)).BeginInit();
            this.panJbr.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSqd)).BeginInit();
            this.panLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.panel18.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panQr.SuspendLayout();
            this.panTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKf)).BeginInit();
            this.SuspendLayout();
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.labLineDw);
            this.panel6.Controls.Add(this.labHeadDw3);
            this.panel6.Controls.Add(this.labHeadDw2);
            this.panel6.Controls.Add(this.labHeadDw1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1024, 80);
            this.panel6.TabIndex = 24;
            // 
            // labLineDw
            // 
            this.labLineDw.BackColor = System.Drawing.Color.DodgerBlue;
            this.labLineDw.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLineDw.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labLineDw.Location = new System.Drawing.Point(39, 77);
            this.labLineDw.Name = "labLineDw";
            this.labLineDw.Size = new System.Drawing.Size(117, 2);
            this.labLineDw.TabIndex = 6;
            // 
            // labHeadDw3
            // 
            this.labHeadDw3.AutoSize = true;
            this.labHeadDw3.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadDw3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labHeadDw3.Location = new System.Drawing.Point(390, 26);
            this.labHeadDw3.Name = "labHeadDw3";
            this.labHeadDw3.Size = new System.Drawing.Size(96, 28);
            this.labHeadDw3.TabIndex = 2;
            this.labHeadDw3.Text = "信息确认";
            // 
            // labHeadDw2
            // 
            this.labHeadDw2.AutoSize = true;
            this.labHeadDw2.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadDw2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labHeadDw2.Location = new System.Drawing.Point(218, 26);
            this.labHeadDw2.Name = "labHeadDw2";
            this.labHeadDw2.Size = new System.Drawing.Size(117, 28);
            this.labHeadDw2.TabIndex = 1;
            this.labHeadDw2.Text = "经办人信息";
            // 
            // labHeadDw1
            // 
            this.labHeadDw1.AutoSize = true;
            this.labHeadDw1.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadDw1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labHeadDw1.Location = new System.Drawing.Point(50, 26);
            this.labHeadDw1.Name = "labHeadDw1";
            this.labHeadDw1.Size = new System.Drawing.Size(96, 28);
            this.labHeadDw1.TabIndex = 0;
            this.labHeadDw1.Text = "锁内信息";
            // 
            // panKey
            // 
            this.panKey.Controls.Add(this.btnKey);
            this.panKey.Controls.Add(this.gbKeyInfo);
            this.panKey.Controls.Add(this.panel6);
            this.panKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panKey.Location = new System.Drawing.Point(0, 0);
            this.panKey.Name = "panKey";
            this.panKey.Size = new System.Drawing.Size(1024, 768);
            this.panKey.TabIndex = 0;
            // 
            // btnKey
            // 
            this.btnKey.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKey.ForeColor = System.Drawing.Color.White;
            this.btnKey.Location = new System.Drawing.Point(395, 716);
            this.btnKey.Name = "btnKey";
            this.btnKey.Size = new System.Drawing.Size(200, 36);
            this.btnKey.TabIndex = 28;
            this.btnKey.Text = "下一步";
            this.btnKey.UseVisualStyleBackColor = false;
            this.btnKey.Click += new System.EventHandler(this.btnDw_Click);
            // 
            // gbKeyInfo
            // 
            this.gbKeyInfo.BackColor = System.Drawing.Color.White;
            this.gbKeyInfo.Controls.Add(this.labKeyItemName);
            this.gbKeyInfo.Controls.Add(this.label36);
            this.gbKeyInfo.Controls.Add(this.labKeyCertDate);
            this.gbKeyInfo.Controls.Add(this.labKeySerialNo);
            this.gbKeyInfo.Controls.Add(this.labKeyNo);
            this.gbKeyInfo.Controls.Add(this.txtKeyCusZjhm);
            this.gbKeyInfo.Controls.Add(this.txtKeyCusName);
            this.gbKeyInfo.Controls.Add(this.label7);
            this.gbKeyInfo.Controls.Add(this.panKeySeal);
            this.gbKeyInfo.Controls.Add(this.label29);
            this.gbKeyInfo.Controls.Add(this.label43);
            this.gbKeyInfo.Controls.Add(this.label48);
            this.gbKeyInfo.Controls.Add(this.label49);
            this.gbKeyInfo.Controls.Add(this.label52);
            this.gbKeyInfo.Controls.Add(this.label54);
            this.gbKeyInfo.Controls.Add(this.label61);
            this.gbKeyInfo.Controls.Add(this.label62);
            this.gbKeyInfo.Controls.Add(this.label63);
            this.gbKeyInfo.Controls.Add(this.label64);
            this.gbKeyInfo.Location = new System.Drawing.Point(10, 90);
            this.gbKeyInfo.Name = "gbKeyInfo";
            this.gbKeyInfo.Size = new System.Drawing.Size(1004, 610);
            this.gbKeyInfo.TabIndex = 27;
            // 
            // labKeyItemName
            // 
            this.labKeyItemName.AutoSize = true;
            this.labKeyItemName.Location = new System.Drawing.Point(615, 252);
            this.labKeyItemName.Name = "labKeyItemName";
            this.labKeyItemName.Size = new System.Drawing.Size(74, 21);
            this.labKeyItemName.TabIndex = 135;
            this.labKeyItemName.Text = "证书项目";
            this.labKeyItemName.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(524, 252);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(74, 21);
            this.label36.TabIndex = 134;
            this.label36.Text = "证书项目";
            this.label36.Visible = false;
            // 
            // labKeyCertDate
            // 
            this.labKeyCertDate.AutoSize = true;
            this.labKeyCertDate.Location = new System.Drawing.Point(164, 191);
            this.labKeyCertDate.Name = "labKeyCertDate";
            this.labKeyCertDate.Size = new System.Drawing.Size(74, 21);
            this.labKeyCertDate.TabIndex = 131;
            this.labKeyCertDate.Text = "证书项目";
            // 
            // labKeySerialNo
            // 
            this.labKeySerialNo.AutoSize = true;
            this.labKeySerialNo.Location = new System.Drawing.Point(164, 130);
            this.labKeySerialNo.Name = "labKeySerialNo";
            this.labKeySerialNo.Size = new System.Drawing.Size(74, 21);
            this.labKeySerialNo.TabIndex = 130;
            this.labKeySerialNo.Text = "证书项目";
            // 
            // labKeyNo
            // 
            this.labKeyNo.AutoSize = true;
            this.labKeyNo.Location = new System.Drawing.Point(164, 252);
            this.labKeyNo.Name = "labKeyNo";
            this.labKeyNo.Size = new System.Drawing.Size(74, 21);
            this.labKeyNo.TabIndex = 128;
            this.labKeyNo.Text = "介质锁号";
            // 
            // txtKeyCusZjhm
            // 
            this.txtKeyCusZjhm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKeyCusZjhm.Enabled = false;
            this.txtKeyCusZjhm.Location = new System.Drawing.Point(615, 64);
            this.txtKeyCusZjhm.Name = "txtKeyCusZjhm";
            this.txtKeyCusZjhm.Size = new System.Drawing.Size(314, 29);
            this.txtKeyCusZjhm.TabIndex = 127;
            // 
            // txtKeyCusName
            // 
            this.txtKeyCusName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKeyCusName.Enabled = false;
            this.txtKeyCusName.Location = new System.Drawing.Point(166, 64);
            this.txtKeyCusName.Name = "txtKeyCusName";
            this.txtKeyCusName.Size = new System.Drawing.Size(316, 29);
            this.txtKeyCusName.TabIndex = 126;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label7.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label7.Location = new System.Drawing.Point(0, 360);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1004, 1);
            this.label7.TabIndex = 125;
            // 
            // panKeySeal
            // 
            this.panKeySeal.Controls.Add(this.labKeySeal103);
            this.panKeySeal.Controls.Add(this.labKeySeal102);
            this.panKeySeal.Controls.Add(this.labKeySeal101);
            this.panKeySeal.Controls.Add(this.picKeySeal103);
            this.panKeySeal.Controls.Add(this.picKeySeal102);
            this.panKeySeal.Controls.Add(this.picKeySeal101);
            this.panKeySeal.Controls.Add(this.labKeySealDate);
            this.panKeySeal.Controls.Add(this.labKeySealProjectName);
            this.panKeySeal.Controls.Add(this.label9);
            this.panKeySeal.Controls.Add(this.label10);
            this.panKeySeal.Location = new System.Drawing.Point(1, 295);
            this.panKeySeal.Name = "panKeySeal";
            this.panKeySeal.Size = new System.Drawing.Size(1004, 271);
            this.panKeySeal.TabIndex = 124;
            // 
            // labKeySeal103
            // 
            this.labKeySeal103.AutoSize = true;
            this.labKeySeal103.Location = new System.Drawing.Point(705, 73);
            this.labKeySeal103.Name = "labKeySeal103";
            this.labKeySeal103.Size = new System.Drawing.Size(122, 21);
            this.labKeySeal103.TabIndex = 139;
            this.labKeySeal103.Text = "法定代表人签名";
            // 
            // labKeySeal102
            // 
            this.labKeySeal102.AutoSize = true;
            this.labKeySeal102.Location = new System.Drawing.Point(429, 73);
            this.labKeySeal102.Name = "labKeySeal102";
            this.labKeySeal102.Size = new System.Drawing.Size(122, 21);
            this.labKeySeal102.TabIndex = 138;
            this.labKeySeal102.Text = "法定代表人印鉴";
            // 
            // labKeySeal101
            // 
            this.labKeySeal101.AutoSize = true;
            this.labKeySeal101.Location = new System.Drawing.Point(177, 73);
            this.labKeySeal101.Name = "labKeySeal101";
            this.labKeySeal101.Size = new System.Drawing.Size(122, 21);
            this.labKeySeal101.TabIndex = 137;
            this.labKeySeal101.Text = "法定代表人公章";
            // 
            // picKeySeal103
            // 
            this.picKeySeal103.Location = new System.Drawing.Point(686, 104);
            this.picKeySeal103.Name = "picKeySeal103";
            this.picKeySeal103.Size = new System.Drawing.Size(160, 160);
            this.picKeySeal103.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picKeySeal103.TabIndex = 136;
            this.picKeySeal103.TabStop = false;
            // 
            // picKeySeal102
            // 
            this.picKeySeal102.Location = new System.Drawing.Point(410, 106);
            this.picKeySeal102.Name = "picKeySeal102";
            this.picKeySeal102.Size = new System.Drawing.Size(160, 160);
            this.picKeySeal102.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picKeySeal102.TabIndex = 135;
            this.picKeySeal102.TabStop = false;
            // 
            // picKeySeal101
            // 
            this.picKeySeal101.Location = new System.Drawing.Point(158, 106);
            this.picKeySeal101.Name = "picKeySeal101";
            this.picKeySeal101.Size = new System.Drawing.Size(160, 160);
            this.picKeySeal101.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picKeySeal101.TabIndex = 134;
            this.picKeySeal101.TabStop = false;
            // 
            // labKeySealDate
            // 
            this.labKeySealDate.AutoSize = true;
            this.labKeySealDate.Location = new System.Drawing.Point(602, 22);
            this.labKeySealDate.Name = "labKeySealDate";
            this.labKeySealDate.Size = new System.Drawing.Size(74, 21);
            this.labKeySealDate.TabIndex = 133;
            this.labKeySealDate.Text = "证书项目";
            this.labKeySealDate.Visible = false;
            // 
            // labKeySealProjectName
            // 
            this.labKeySealProjectName.AutoSize = true;
            this.labKeySealProjectName.Location = new System.Drawing.Point(163, 22);
            this.labKeySealProjectName.Name = "labKeySealProjectName";
            this.labKeySealProjectName.Size = new System.Drawing.Size(74, 21);
            this.labKeySealProjectName.TabIndex = 132;
            this.labKeySealProjectName.Text = "证书项目";
            this.labKeySealProjectName.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(70, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 21);
            this.label9.TabIndex = 127;
            this.label9.Text = "签章项目";
            this.label9.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(467, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(106, 21);
            this.label10.TabIndex = 126;
            this.label10.Text = "签章到期时间";
            this.label10.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(39, 191);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(106, 21);
            this.label29.TabIndex = 122;
            this.label29.Text = "证书到期时间";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(55, 130);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(90, 21);
            this.label43.TabIndex = 116;
            this.label43.Text = "证书序列号";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(71, 252);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(74, 21);
            this.label48.TabIndex = 113;
            this.label48.Text = "介质锁号";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(522, 68);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(74, 21);
            this.label49.TabIndex = 112;
            this.label49.Text = "证件号码";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(71, 68);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(74, 21);
            this.label52.TabIndex = 110;
            this.label52.Text = "用户名称";
            // 
            // label54
            // 
            this.label54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label54.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label54.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label54.Location = new System.Drawing.Point(1, 290);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(1004, 1);
            this.label54.TabIndex = 108;
            // 
            // label61
            // 
            this.label61.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label61.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label61.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label61.Location = new System.Drawing.Point(1, 230);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(1004, 1);
            this.label61.TabIndex = 107;
            // 
            // label62
            // 
            this.label62.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label62.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label62.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label62.Location = new System.Drawing.Point(1, 170);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(1004, 1);
            this.label62.TabIndex = 106;
            // 
            // label63
            // 
            this.label63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label63.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label63.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label63.Location = new System.Drawing.Point(1, 110);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(1004, 1);
            this.label63.TabIndex = 105;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label64.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label64.Location = new System.Drawing.Point(30, 24);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(82, 24);
            this.label64.TabIndex = 104;
            this.label64.Text = "锁内信息";
            // 
            // gbJbrInfo
            // 
            this.gbJbrInfo.BackColor = System.Drawing.Color.White;
            this.gbJbrInfo.Controls.Add(this.label15);
            this.gbJbrInfo.Controls.Add(this.label33);
            this.gbJbrInfo.Controls.Add(this.label6);
            this.gbJbrInfo.Controls.Add(this.label30);
            this.gbJbrInfo.Controls.Add(this.label28);
            this.gbJbrInfo.Controls.Add(this.btnChangeTel);
            this.gbJbrInfo.Controls.Add(this.txtBz);
            this.gbJbrInfo.Controls.Add(this.label5);
            this.gbJbrInfo.Controls.Add(this.txtJbrTel);
            this.gbJbrInfo.Controls.Add(this.label8);
            this.gbJbrInfo.Controls.Add(this.txtJbrEmail);
            this.gbJbrInfo.Controls.Add(this.label14);
            this.gbJbrInfo.Controls.Add(this.txtJbrZjhm);
            this.gbJbrInfo.Controls.Add(this.txtJbrName);
            this.gbJbrInfo.Controls.Add(this.label16);
            this.gbJbrInfo.Controls.Add(this.label26);
            this.gbJbrInfo.Controls.Add(this.label13);
            this.gbJbrInfo.Location = new System.Drawing.Point(10, 294);
            this.gbJbrInfo.Name = "gbJbrInfo";
            this.gbJbrInfo.Size = new System.Drawing.Size(670, 400);
            this.gbJbrInfo.TabIndex = 21;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(129, 267);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 21);
            this.label15.TabIndex = 73;
            this.label15.Text = "*";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label33.ForeColor = System.Drawing.Color.Red;
            this.label33.Location = new System.Drawing.Point(129, 221);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(17, 21);
            this.label33.TabIndex = 72;
            this.label33.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(129, 171);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 21);
            this.label6.TabIndex = 71;
            this.label6.Text = "*";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label30.ForeColor = System.Drawing.Color.Red;
            this.label30.Location = new System.Drawing.Point(129, 121);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(17, 21);
            this.label30.TabIndex = 70;
            this.label30.Text = "*";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(129, 71);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(17, 21);
            this.label28.TabIndex = 69;
            this.label28.Text = "*";
            // 
            // btnChangeTel
            // 
            this.btnChangeTel.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnChangeTel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeTel.ForeColor = System.Drawing.Color.White;
            this.btnChangeTel.Location = new System.Drawing.Point(528, 63);
            this.btnChangeTel.Name = "btnChangeTel";
            this.btnChangeTel.Size = new System.Drawing.Size(126, 33);
            this.btnChangeTel.TabIndex = 63;
            this.btnChangeTel.Text = "更换手机号";
            this.btnChangeTel.UseVisualStyleBackColor = false;
            this.btnChangeTel.Click += new System.EventHandler(this.btnChangeTel_Click);
            // 
            // txtBz
            // 
            this.txtBz.Location = new System.Drawing.Point(168, 262);
            this.txtBz.Name = "txtBz";
            this.txtBz.Size = new System.Drawing.Size(354, 29);
            this.txtBz.TabIndex = 62;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(58, 265);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 21);
            this.label5.TabIndex = 61;
            this.label5.Text = "补发原因";
            // 
            // txtJbrTel
            // 
            this.txtJbrTel.BackColor = System.Drawing.SystemColors.Control;
            this.txtJbrTel.Enabled = false;
            this.txtJbrTel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtJbrTel.Location = new System.Drawing.Point(168, 66);
            this.txtJbrTel.Name = "txtJbrTel";
            this.txtJbrTel.ReadOnly = true;
            this.txtJbrTel.Size = new System.Drawing.Size(354, 29);
            this.txtJbrTel.TabIndex = 58;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label8.Location = new System.Drawing.Point(58, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 21);
            this.label8.TabIndex = 57;
            this.label8.Text = "手机号码";
            // 
            // txtJbrEmail
            // 
            this.txtJbrEmail.Location = new System.Drawing.Point(168, 214);
            this.txtJbrEmail.Name = "txtJbrEmail";
            this.txtJbrEmail.Size = new System.Drawing.Size(354, 29);
            this.txtJbrEmail.TabIndex = 56;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(58, 217);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 21);
            this.label14.TabIndex = 55;
            this.label14.Text = "电子邮箱";
            // 
            // txtJbrZjhm
            // 
            this.txtJbrZjhm.Location = new System.Drawing.Point(168, 163);
            this.txtJbrZjhm.Name = "txtJbrZjhm";
            this.txtJbrZjhm.Size = new System.Drawing.Size(354, 29);
            this.txtJbrZjhm.TabIndex = 54;
            // 
            // txtJbrName
            // 
            this.txtJbrName.Location = new System.Drawing.Point(168, 113);
            this.txtJbrName.Name = "txtJbrName";
            this.txtJbrName.Size = new System.Drawing.Size(354, 29);
            this.txtJbrName.TabIndex = 52;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(58, 166);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(74, 21);
            this.label16.TabIndex = 53;
            this.label16.Text = "证件号码";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(42, 116);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(90, 21);
            this.label26.TabIndex = 51;
            this.label26.Text = "经办人姓名";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label13.Location = new System.Drawing.Point(20, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 24);
            this.label13.TabIndex = 50;
            this.label13.Text = "经办人信息";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panHeadDw);
            this.panel1.Controls.Add(this.panHeadGr);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 80);
            this.panel1.TabIndex = 19;
            // 
            // panHeadDw
            // 
            this.panHeadDw.Controls.Add(this.labHeadJbr1);
            this.panHeadDw.Controls.Add(this.labHeadJbr2);
            this.panHeadDw.Controls.Add(this.labHeadJbr3);
            this.panHeadDw.Controls.Add(this.labLineJbr);
            this.panHeadDw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panHeadDw.Location = new System.Drawing.Point(0, 0);
            this.panHeadDw.Name = "panHeadDw";
            this.panHeadDw.Size = new System.Drawing.Size(1024, 80);
            this.panHeadDw.TabIndex = 6;
            // 
            // labHeadJbr1
            // 
            this.labHeadJbr1.AutoSize = true;
            this.labHeadJbr1.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadJbr1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labHeadJbr1.Location = new System.Drawing.Point(50, 26);
            this.labHeadJbr1.Name = "labHeadJbr1";
            this.labHeadJbr1.Size = new System.Drawing.Size(96, 28);
            this.labHeadJbr1.TabIndex = 0;
            this.labHeadJbr1.Text = "锁内信息";
            // 
            // labHeadJbr2
            // 
            this.labHeadJbr2.AutoSize = true;
            this.labHeadJbr2.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadJbr2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labHeadJbr2.Location = new System.Drawing.Point(218, 26);
            this.labHeadJbr2.Name = "labHeadJbr2";
            this.labHeadJbr2.Size = new System.Drawing.Size(117, 28);
            this.labHeadJbr2.TabIndex = 1;
            this.labHeadJbr2.Text = "经办人信息";
            // 
            // labHeadJbr3
            // 
            this.labHeadJbr3.AutoSize = true;
            this.labHeadJbr3.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadJbr3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labHeadJbr3.Location = new System.Drawing.Point(390, 26);
            this.labHeadJbr3.Name = "labHeadJbr3";
            this.labHeadJbr3.Size = new System.Drawing.Size(96, 28);
            this.labHeadJbr3.TabIndex = 2;
            this.labHeadJbr3.Text = "信息确认";
            // 
            // labLineJbr
            // 
            this.labLineJbr.BackColor = System.Drawing.Color.DodgerBlue;
            this.labLineJbr.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLineJbr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labLineJbr.Location = new System.Drawing.Point(218, 78);
            this.labLineJbr.Name = "labLineJbr";
            this.labLineJbr.Size = new System.Drawing.Size(117, 2);
            this.labLineJbr.TabIndex = 5;
            // 
            // panHeadGr
            // 
            this.panHeadGr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panHeadGr.Location = new System.Drawing.Point(0, 0);
            this.panHeadGr.Name = "panHeadGr";
            this.panHeadGr.Size = new System.Drawing.Size(1024, 80);
            this.panHeadGr.TabIndex = 7;
            // 
            // gbJbrSfz
            // 
            this.gbJbrSfz.BackColor = System.Drawing.Color.White;
            this.gbJbrSfz.Controls.Add(this.btnJbrSfz2);
            this.gbJbrSfz.Controls.Add(this.btnJbrSfz1);
            this.gbJbrSfz.Controls.Add(this.label12);
            this.gbJbrSfz.Controls.Add(this.pictJbrSfz1);
            this.gbJbrSfz.Controls.Add(this.pictJbrSfz2);
            this.gbJbrSfz.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.gbJbrSfz.Location = new System.Drawing.Point(10, 90);
            this.gbJbrSfz.Name = "gbJbrSfz";
            this.gbJbrSfz.Size = new System.Drawing.Size(670, 194);
            this.gbJbrSfz.TabIndex = 22;
            // 
            // btnJbrSfz2
            // 
            this.btnJbrSfz2.Image = global::LanveRia.Properties.Resources.微信图片_202205100855382;
            this.btnJbrSfz2.Location = new System.Drawing.Point(432, 21);
            this.btnJbrSfz2.Name = "btnJbrSfz2";
            this.btnJbrSfz2.Size = new System.Drawing.Size(122, 28);
            this.btnJbrSfz2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnJbrSfz2.TabIndex = 49;
            this.btnJbrSfz2.TabStop = false;
            this.btnJbrSfz2.Click += new System.EventHandler(this.btnJbrSfz2_Click);
            // 
            // btnJbrSfz1
            // 
            this.btnJbrSfz1.Image = global::LanveRia.Properties.Resources.微信图片_202205100855381;
            this.btnJbrSfz1.Location = new System.Drawing.Point(195, 21);
            this.btnJbrSfz1.Name = "btnJbrSfz1";
            this.btnJbrSfz1.Size = new System.Drawing.Size(122, 28);
            this.btnJbrSfz1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnJbrSfz1.TabIndex = 48;
            this.btnJbrSfz1.TabStop = false;
            this.btnJbrSfz1.Click += new System.EventHandler(this.btnJbrSfz1_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label12.Location = new System.Drawing.Point(20, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 24);
            this.label12.TabIndex = 47;
            this.label12.Text = "经办人证件";
            // 
            // pictJbrSfz1
            // 
            this.pictJbrSfz1.Image = global::LanveRia.Properties.Resources.icon_35;
            this.pictJbrSfz1.Location = new System.Drawing.Point(165, 63);
            this.pictJbrSfz1.Name = "pictJbrSfz1";
            this.pictJbrSfz1.Size = new System.Drawing.Size(191, 120);
            this.pictJbrSfz1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictJbrSfz1.TabIndex = 14;
            this.pictJbrSfz1.TabStop = false;
            this.pictJbrSfz1.Tag = "1";
            // 
            // pictJbrSfz2
            // 
            this.pictJbrSfz2.Image = global::LanveRia.Properties.Resources.icon_36;
            this.pictJbrSfz2.Location = new System.Drawing.Point(398, 63);
            this.pictJbrSfz2.Name = "pictJbrSfz2";
            this.pictJbrSfz2.Size = new System.Drawing.Size(191, 120);
            this.pictJbrSfz2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictJbrSfz2.TabIndex = 15;
            this.pictJbrSfz2.TabStop = false;
            this.pictJbrSfz2.Tag = "1";
            // 
            // btnJbr
            // 
            this.btnJbr.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnJbr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJbr.ForeColor = System.Drawing.Color.White;
            this.btnJbr.Location = new System.Drawing.Point(542, 710);
            this.btnJbr.Name = "btnJbr";
            this.btnJbr.Size = new System.Drawing.Size(200, 36);
            this.btnJbr.TabIndex = 23;
            this.btnJbr.Text = "下一步";
            this.btnJbr.UseVisualStyleBackColor = false;
            this.btnJbr.Click += new System.EventHandler(this.btnJbr_Click);
            // 
            // panJbr
            // 
            this.panJbr.Controls.Add(this.btnJbrPre);
            this.panJbr.Controls.Add(this.panel5);
            this.panJbr.Controls.Add(this.btnJbr);
            this.panJbr.Controls.Add(this.gbJbrSfz);
            this.panJbr.Controls.Add(this.panel1);
            this.panJbr.Controls.Add(this.gbJbrInfo);
            this.panJbr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panJbr.Location = new System.Drawing.Point(0, 0);
            this.panJbr.Name = "panJbr";
            this.panJbr.Size = new System.Drawing.Size(1024, 768);
            this.panJbr.TabIndex = 4;
            // 
            // btnJbrPre
            // 
            this.btnJbrPre.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnJbrPre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJbrPre.ForeColor = System.Drawing.Color.White;
            this.btnJbrPre.Location = new System.Drawing.Point(282, 710);
            this.btnJbrPre.Name = "btnJbrPre";
            this.btnJbrPre.Size = new System.Drawing.Size(200, 36);
            this.btnJbrPre.TabIndex = 33;
            this.btnJbrPre.Text = "上一步";
            this.btnJbrPre.UseVisualStyleBackColor = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.label27);
            this.panel5.Controls.Add(this.labsqdmb);
            this.panel5.Controls.Add(this.picSqd);
            this.panel5.Controls.Add(this.label32);
            this.panel5.Location = new System.Drawing.Point(688, 88);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(324, 607);
            this.panel5.TabIndex = 31;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label27.ForeColor = System.Drawing.Color.Red;
            this.label27.Location = new System.Drawing.Point(16, 27);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(17, 21);
            this.label27.TabIndex = 107;
            this.label27.Text = "*";
            // 
            // labsqdmb
            // 
            this.labsqdmb.AutoSize = true;
            this.labsqdmb.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labsqdmb.ForeColor = System.Drawing.Color.Red;
            this.labsqdmb.Location = new System.Drawing.Point(70, 454);
            this.labsqdmb.Name = "labsqdmb";
            this.labsqdmb.Size = new System.Drawing.Size(172, 24);
            this.labsqdmb.TabIndex = 97;
            this.labsqdmb.Text = "业务申请单模板下载";
            this.labsqdmb.Click += new System.EventHandler(this.labsqdmb_Click);
            // 
            // picSqd
            // 
            this.picSqd.Image = global::LanveRia.Properties.Resources.icon_38;
            this.picSqd.Location = new System.Drawing.Point(43, 78);
            this.picSqd.Name = "picSqd";
            this.picSqd.Size = new System.Drawing.Size(239, 319);
            this.picSqd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSqd.TabIndex = 96;
            this.picSqd.TabStop = false;
            this.picSqd.Tag = "1";
            this.picSqd.Click += new System.EventHandler(this.picSqd_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label32.Location = new System.Drawing.Point(30, 24);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(266, 24);
            this.label32.TabIndex = 95;
            this.label32.Text = "业务申请单(支持上传png、jpg)";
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
            // panLoading
            // 
            this.panLoading.BackColor = System.Drawing.Color.White;
            this.panLoading.Controls.Add(this.labLoading);
            this.panLoading.Controls.Add(this.picLoading);
            this.panLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panLoading.Location = new System.Drawing.Point(0, 0);
            this.panLoading.Name = "panLoading";
            this.panLoading.Size = new System.Drawing.Size(1024, 768);
            this.panLoading.TabIndex = 0;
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
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.White;
            this.panel18.Controls.Add(this.labLineQr);
            this.panel18.Controls.Add(this.labHeadQr3);
            this.panel18.Controls.Add(this.labHeadQr2);
            this.panel18.Controls.Add(this.labHeadQr1);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel18.Location = new System.Drawing.Point(0, 0);
            this.panel18.Margin = new System.Windows.Forms.Padding(5);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(1024, 80);
            this.panel18.TabIndex = 24;
            // 
            // labLineQr
            // 
            this.labLineQr.BackColor = System.Drawing.Color.DodgerBlue;
            this.labLineQr.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLineQr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labLineQr.Location = new System.Drawing.Point(380, 77);
            this.labLineQr.Name = "labLineQr";
            this.labLineQr.Size = new System.Drawing.Size(117, 2);
            this.labLineQr.TabIndex = 6;
            // 
            // labHeadQr3
            // 
            this.labHeadQr3.AutoSize = true;
            this.labHeadQr3.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadQr3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labHeadQr3.Location = new System.Drawing.Point(390, 26);
            this.labHeadQr3.Name = "labHeadQr3";
            this.labHeadQr3.Size = new System.Drawing.Size(96, 28);
            this.labHeadQr3.TabIndex = 2;
            this.labHeadQr3.Text = "信息确认";
            // 
            // labHeadQr2
            // 
            this.labHeadQr2.AutoSize = true;
            this.labHeadQr2.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadQr2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labHeadQr2.Location = new System.Drawing.Point(218, 26);
            this.labHeadQr2.Name = "labHeadQr2";
            this.labHeadQr2.Size = new System.Drawing.Size(117, 28);
            this.labHeadQr2.TabIndex = 1;
            this.labHeadQr2.Text = "经办人信息";
            // 
            // labHeadQr1
            // 
            this.labHeadQr1.AutoSize = true;
            this.labHeadQr1.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeadQr1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labHeadQr1.Location = new System.Drawing.Point(50, 26);
            this.labHeadQr1.Name = "labHeadQr1";
            this.labHeadQr1.Size = new System.Drawing.Size(96, 28);
            this.labHeadQr1.TabIndex = 0;
            this.labHeadQr1.Text = "锁内信息";
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.White;
            this.panel17.Controls.Add(this.labPackName);
            this.panel17.Controls.Add(this.label35);
            this.panel17.Controls.Add(this.labCusZjhm);
            this.panel17.Controls.Add(this.label17);
            this.panel17.Controls.Add(this.labCusName);
            this.panel17.Controls.Add(this.lab);
            this.panel17.Controls.Add(this.label3);
            this.panel17.Controls.Add(this.label2);
            this.panel17.Controls.Add(this.label1);
            this.panel17.Controls.Add(this.label55);
            this.panel17.Location = new System.Drawing.Point(10, 90);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(1004, 602);
            this.panel17.TabIndex = 25;
            // 
            // labPackName
            // 
            this.labPackName.AutoSize = true;
            this.labPackName.Location = new System.Drawing.Point(164, 188);
            this.labPackName.Name = "labPackName";
            this.labPackName.Size = new System.Drawing.Size(74, 21);
            this.labPackName.TabIndex = 91;
            this.labPackName.Text = "办理产品";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(74, 188);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(74, 21);
            this.label35.TabIndex = 90;
            this.label35.Text = "办理产品";
            // 
            // labCusZjhm
            // 
            this.labCusZjhm.AutoSize = true;
            this.labCusZjhm.Location = new System.Drawing.Point(164, 130);
            this.labCusZjhm.Name = "labCusZjhm";
            this.labCusZjhm.Size = new System.Drawing.Size(74, 21);
            this.labCusZjhm.TabIndex = 89;
            this.labCusZjhm.Text = "证件号码";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(71, 130);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 21);
            this.label17.TabIndex = 86;
            this.label17.Text = "证件号码";
            // 
            // labCusName
            // 
            this.labCusName.AutoSize = true;
            this.labCusName.Location = new System.Drawing.Point(164, 68);
            this.labCusName.Name = "labCusName";
            this.labCusName.Size = new System.Drawing.Size(74, 21);
            this.labCusName.TabIndex = 82;
            this.labCusName.Text = "用户名称";
            // 
            // lab
            // 
            this.lab.AutoSize = true;
            this.lab.Location = new System.Drawing.Point(74, 68);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(74, 21);
            this.lab.TabIndex = 81;
            this.lab.Text = "用户名称";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label3.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(0, 230);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1004, 1);
            this.label3.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label2.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(0, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1004, 1);
            this.label2.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(0, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1004, 1);
            this.label1.TabIndex = 7;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label55.Location = new System.Drawing.Point(29, 24);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(82, 24);
            this.label55.TabIndex = 7;
            this.label55.Text = "信息确认";
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrder.ForeColor = System.Drawing.Color.White;
            this.btnOrder.Location = new System.Drawing.Point(535, 710);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(200, 36);
            this.btnOrder.TabIndex = 28;
            this.btnOrder.Text = "确定";
            this.btnOrder.UseVisualStyleBackColor = false;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // panQr
            // 
            this.panQr.Controls.Add(this.btnOrderPre);
            this.panQr.Controls.Add(this.btnOrder);
            this.panQr.Controls.Add(this.panel17);
            this.panQr.Controls.Add(this.panel18);
            this.panQr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panQr.Location = new System.Drawing.Point(0, 0);
            this.panQr.Name = "panQr";
            this.panQr.Size = new System.Drawing.Size(1024, 768);
            this.panQr.TabIndex = 0;
            // 
            // btnOrderPre
            // 
            this.btnOrderPre.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnOrderPre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrderPre.ForeColor = System.Drawing.Color.White;
            this.btnOrderPre.Location = new System.Drawing.Point(289, 710);
            this.btnOrderPre.Name = "btnOrderPre";
            this.btnOrderPre.Size = new System.Drawing.Size(200, 36);
            this.btnOrderPre.TabIndex = 33;
            this.btnOrderPre.Text = "上一步";
            this.btnOrderPre.UseVisualStyleBackColor = false;
            // 
            // timerPay
            // 
            this.timerPay.Interval = 1000;
            this.timerPay.Tick += new System.EventHandler(this.timerPay_Tick);
            // 
            // panTip
            // 
            this.panTip.BackColor = System.Drawing.Color.White;
            this.panTip.Controls.Add(this.label18);
            this.panTip.Controls.Add(this.label11);
            this.panTip.Controls.Add(this.picKf);
            this.panTip.Controls.Add(this.btnClose);
            this.panTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTip.Location = new System.Drawing.Point(0, 0);
            this.panTip.Name = "panTip";
            this.panTip.Size = new System.Drawing.Size(1024, 768);
            this.panTip.TabIndex = 4;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(374, 118);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(277, 30);
            this.label18.TabIndex = 159;
            this.label18.Text = "签章补发申请已提交成功！";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.label11.Location = new System.Drawing.Point(222, 175);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(585, 30);
            this.label11.TabIndex = 158;
            this.label11.Text = "您可以微信扫码添加客服或在业务办理模块中了解审核进度";
            // 
            // picKf
            // 
            this.picKf.Location = new System.Drawing.Point(362, 241);
            this.picKf.Name = "picKf";
            this.picKf.Size = new System.Drawing.Size(300, 300);
            this.picKf.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picKf.TabIndex = 157;
            this.picKf.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(412, 579);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(190, 56);
            this.btnClose.TabIndex = 156;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // BBSealSqForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panJbr);
            this.Controls.Add(this.panQr);
            this.Controls.Add(this.panTip);
            this.Controls.Add(this.panLoading);
            this.Controls.Add(this.panKey);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BBSealSqForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "签章补发申请";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BBSealSqForm_FormClosing);
            this.Load += new System.EventHandler(this.BBSealSqForm_Load);
            this.Shown += new System.EventHandler(this.BBSealSqForm_Shown);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panKey.ResumeLayout(false);
            this.gbKeyInfo.ResumeLayout(false);
            this.gbKeyInfo.PerformLayout();
            this.panKeySeal.ResumeLayout(false);
            this.panKeySeal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKeySeal103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKeySeal102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKeySeal101)).EndInit();
            this.gbJbrInfo.ResumeLayout(false);
            this.gbJbrInfo.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panHeadDw.ResumeLayout(false);
            this.panHeadDw.PerformLayout();
            this.gbJbrSfz.ResumeLayout(false);
            this.gbJbrSfz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnJbrSfz2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnJbrSfz1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictJbrSfz1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictJbrSfz2)).EndInit();
            this.panJbr.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSqd)).EndInit();
            this.panLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panQr.ResumeLayout(false);
            this.panTip.ResumeLayout(false);
            this.panTip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKf)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label labLineDw;
        private System.Windows.Forms.Label labHeadDw3;
        private System.Windows.Forms.Label labHeadDw2;
        private System.Windows.Forms.Label labHeadDw1;
        private System.Windows.Forms.Panel panKey;
        private System.Windows.Forms.Panel gbJbrInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labLineJbr;
        private System.Windows.Forms.Label labHeadJbr3;
        private System.Windows.Forms.Label labHeadJbr2;
        private System.Windows.Forms.Label labHeadJbr1;
        private System.Windows.Forms.Panel gbJbrSfz;
        private System.Windows.Forms.Button btnJbr;
        private System.Windows.Forms.Panel panJbr;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label labLoading;
        private System.Windows.Forms.Panel panLoading;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label labLineQr;
        private System.Windows.Forms.Label labHeadQr3;
        private System.Windows.Forms.Label labHeadQr2;
        private System.Windows.Forms.Label labHeadQr1;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Button btnOrder;
        private System.Windows.Forms.Panel panQr;
        private System.Windows.Forms.PictureBox pictJbrSfz1;
        private System.Windows.Forms.PictureBox pictJbrSfz2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox btnJbrSfz1;
        private System.Windows.Forms.PictureBox btnJbrSfz2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtJbrEmail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtJbrZjhm;
        private System.Windows.Forms.TextBox txtJbrName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panHeadDw;
        private System.Windows.Forms.Panel panHeadGr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labCusName;
        private System.Windows.Forms.Label lab;
        private System.Windows.Forms.Label labCusZjhm;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label labPackName;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btnKey;
        private System.Windows.Forms.Panel gbKeyInfo;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Panel panKeySeal;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labKeyNo;
        private System.Windows.Forms.TextBox txtKeyCusZjhm;
        private System.Windows.Forms.TextBox txtKeyCusName;
        private System.Windows.Forms.Label labKeySealProjectName;
        private System.Windows.Forms.PictureBox picKeySeal101;
        private System.Windows.Forms.PictureBox picKeySeal103;
        private System.Windows.Forms.PictureBox picKeySeal102;
        private System.Windows.Forms.Label labKeySeal103;
        private System.Windows.Forms.Label labKeySeal102;
        private System.Windows.Forms.Label labKeySeal101;
        private System.Windows.Forms.Label labKeyCertDate;
        private System.Windows.Forms.Label labKeySerialNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labKeySealDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Timer timerPay;
        private System.Windows.Forms.TextBox txtJbrTel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panTip;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox picKf;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label labsqdmb;
        private System.Windows.Forms.PictureBox picSqd;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label labKeyItemName;
        private System.Windows.Forms.TextBox txtBz;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnChangeTel;
        private System.Windows.Forms.Button btnJbrPre;
        private System.Windows.Forms.Button btnOrderPre;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
    }
}
